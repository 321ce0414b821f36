using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace UiViewModels.ActionContainer
{
    /// <summary>
    /// XAML child elements of a panel are added to Items.
    /// </summary>
    [ContentProperty("Items")]
    public class ToolbarPanel : ViewModelBase
    {
        /// <summary>
        /// Plain auto-property: assigning a new collection raises no change notification, although
        /// ItemsPropertyName exists.
        /// </summary>
        public ObservableCollection<ToolbarItem> Items { get; set; }

        public static string ItemsPropertyName = "Items";

        private Toolbar mOwner;
        public Toolbar Owner
        {
            get { return mOwner; }
            set
            {
                if (value == mOwner)
                    return;

                mOwner = value;
                RaisePropertyChanged(OwnerPropertyName);
            }
        }

        public static string OwnerPropertyName = "Owner";

        private string mName;
        public string Name
        {
            get { return mName; }
            set
            {
                if (value == mName)
                    return;

                mName = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public static string NamePropertyName = "Name";

        private bool mStripText;
        public bool StripText
        {
            get { return mStripText; }
            set
            {
                if (value == mStripText)
                    return;

                mStripText = value;
                RaisePropertyChanged(StripTextPropertyName);
            }
        }

        public static string StripTextPropertyName = "StripText";

        /// <summary>
        /// The owning ToolbarTab watches changes of this property to close the fly-outs of sibling
        /// panels.
        /// </summary>
        private bool mIsHover;
        public bool IsHover
        {
            get { return mIsHover; }
            set
            {
                if (value == mIsHover)
                    return;

                mIsHover = value;
                RaisePropertyChanged(IsHoverPropertyName);
            }
        }

        public static string IsHoverPropertyName = "IsHover";

        /// <summary>
        /// Works as a pulse: ToolbarTab flips it whenever a sibling's IsHover changes. Treat each
        /// change as a close request, whatever the new value.
        /// </summary>
        private bool mRequestCloseFlyout;
        public bool RequestCloseFlyout
        {
            get { return mRequestCloseFlyout; }
            set
            {
                if (value == mRequestCloseFlyout)
                    return;

                mRequestCloseFlyout = value;
                RaisePropertyChanged(RequestCloseFlyoutPropertyName);
            }
        }

        public static string RequestCloseFlyoutPropertyName = "RequestCloseFlyout";

        private bool mIsFlyoutMode;
        public bool IsFlyoutMode
        {
            get { return mIsFlyoutMode; }
            set
            {
                if (value == mIsFlyoutMode)
                    return;
                
                mIsFlyoutMode = value;
                RaisePropertyChanged(IsFlyoutModePropertyName);
            }
        }

        public static string IsFlyoutModePropertyName = "IsFlyoutMode";

        public ToolbarPanel()
        {
            // Items is never null after construction.
            Items = new ObservableCollection<ToolbarItem>();
        }
    }
}
