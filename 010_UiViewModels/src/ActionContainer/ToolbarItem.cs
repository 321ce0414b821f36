using System;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Media;
using UiViewModels.Actions;

namespace UiViewModels.ActionContainer
{
    /// <summary>
    /// In XAML, the element's child content is assigned to Action.
    /// </summary>
    [ContentProperty("Action")]
    public class ToolbarItem : ViewModelBase
    {
        public static string
                  ActionPropertyName = "Action",
                  OwnerPropertyName = "Owner",
                  ImagePropertyName = "Image";
        private ICuiActionCommand mAction;
        public ICuiActionCommand Action
        {
            get
            {
                return this.mAction;
            }
            set
            {
                // Reference comparison, so assigning the same action object again raises nothing.
                if (value == this.mAction) return;
                this.mAction = value;
                this.RaisePropertyChanged(ActionPropertyName);
            }
        }

        private ToolbarPanel mOwner;
        public ToolbarPanel Owner
        {
            get
            {
                return this.mOwner;
            }
            set
            {
                if (value == this.mOwner) return;
                this.mOwner = value;
                this.RaisePropertyChanged(OwnerPropertyName);
            }
        }

        private ImageSource mImage;
        /// <summary>
        /// DefaultValue only informs designers and serializers; the field starts null anyway.
        /// </summary>
        [DefaultValue(null)]
        public ImageSource Image
        {
            get
            {
                return this.mImage;
            }
            set
            {
                if (value == this.mImage) return;
                this.mImage = value;
                this.RaisePropertyChanged(ImagePropertyName);
            }
        }
    }
}
