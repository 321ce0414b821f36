using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Media;

namespace UiViewModels.ActionContainer
{
    /// <summary>
    /// XAML child elements of a tab are added to Panels.
    /// </summary>
    [ContentProperty("Panels")]
    public class ToolbarTab : ViewModelBase
    {
        public Toolbar Toolbar { get; set; }

        private ObservableCollection<ToolbarPanel> mPanels;
        public ObservableCollection<ToolbarPanel> Panels
        {
            get { return mPanels; }
            set
            {
                if (value == mPanels)
                    return;

                mPanels = value;
                RaisePropertyChanged(PanelsPropertyName);
            }
        }

        public static string PanelsPropertyName = "Panels";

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

        private ImageSource mImage;
        [DefaultValue((ImageSource)null)]
        public ImageSource Image
        {
            get { return mImage; }
            set
            {
                if (value == mImage)
                    return;
                
                mImage = value;
                RaisePropertyChanged(ImagePropertyName);
            }
        }

        public static string ImagePropertyName = "Image";

        private bool mIsBrowsing;
        public bool IsBrowsing
        {
            get { return mIsBrowsing; }
            set
            {
                if (value == mIsBrowsing)
                    return;

                mIsBrowsing = value;
                RaisePropertyChanged(IsBrowsingPropertyName);
            }
        }

        public static string IsBrowsingPropertyName = "IsBrowsing";

        private readonly List<ToolbarPanel> mHookedPanels = new List<ToolbarPanel>();

        /// <summary>
        /// Hover tracking is wired only to the collection created here, for panels added to it
        /// afterwards.
        /// </summary>
        public ToolbarTab()
        {
            Panels = new ObservableCollection<ToolbarPanel>();
            Panels.CollectionChanged += Panels_CollectionChanged;
        }

        /// <summary>
        /// Only Add, Remove and Reset are handled; panels arriving through Replace get no hover
        /// handler.
        /// </summary>
        private void Panels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ToolbarPanel item in e.NewItems)
                {
                    item.PropertyChanged += item_PropertyChanged;
                    mHookedPanels.Add(item);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (ToolbarPanel item in e.OldItems)
                {
                    item.PropertyChanged -= item_PropertyChanged;
                    mHookedPanels.Remove(item);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (ToolbarPanel item in mHookedPanels)
                {
                    item.PropertyChanged -= item_PropertyChanged;
                }
                mHookedPanels.Clear();
                foreach (ToolbarPanel item in (ObservableCollection<ToolbarPanel>)sender)
                {
                    item.PropertyChanged += item_PropertyChanged;
                    mHookedPanels.Add(item);
                }
            }
        }

        /// <summary>
        /// Any IsHover change on one panel, entering or leaving, signals every other panel of this
        /// tab to close its fly-out. With panels A, B and C, hovering A toggles B and C once, and
        /// leaving A toggles them again.
        /// </summary>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ToolbarPanel.IsHoverPropertyName)
            {
                ToolbarPanel panel = (ToolbarPanel)sender;

                foreach (ToolbarPanel otherPanel in Panels)
                {
                    if (panel != otherPanel)
                    {
                        // The flag is toggled rather than set, so every call raises
                        // PropertyChanged. Listeners must react to the change itself; the true or
                        // false value carries no meaning.
                        otherPanel.RequestCloseFlyout = !otherPanel.RequestCloseFlyout;
                    }
                }
            }
        }

        public static string IsHoverPropertyName = "IsHover";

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
    }
}
