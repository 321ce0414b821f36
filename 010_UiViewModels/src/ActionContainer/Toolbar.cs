using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;

namespace UiViewModels.ActionContainer
{
    /// <summary>
    /// In XAML, child elements become entries in Tabs.
    /// </summary>
    [ContentProperty("Tabs")]
    public class Toolbar : ViewModelBase
    {
        public static string
                  TabsPropertyName = "Tabs",
                  TitlePropertyName = "Title",
                  IsBrowseModePropertyName = "IsBrowseMode";

        public Toolbar()
        {
            // Assigning through the setter hooks CollectionChanged on the new collection.
            this.Tabs = new ObservableCollection<ToolbarTab>();
            this.IsBrowseMode = false;
        }

        private readonly List<ToolbarTab> mHookedTabs = new List<ToolbarTab>();
        private ObservableCollection<ToolbarTab> mTabs;
        public ObservableCollection<ToolbarTab> Tabs
        {
            get
            {
                return this.mTabs;
            }
            set
            {
                if (value == this.mTabs) return;

                // Moves the handler from the old collection to the new one, so a replaced
                // collection no longer drives this toolbar.
                if (this.mTabs != null)
                {
                    this.mTabs.CollectionChanged -= this.DetectPanelChanges;
                }
                this.mTabs = value;
                if (this.mTabs != null)
                {
                    this.mTabs.CollectionChanged += this.DetectPanelChanges;
                }
                this.RehookTabs();

                this.RaisePropertyChanged(TabsPropertyName);
            }
        }

        private void DetectPanelChanges(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removed tabs lose the browse-mode handler and their Toolbar back-reference; added
            // tabs below get both.
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (ToolbarTab item in e.OldItems)
                {
                    item.PropertyChanged -= this.CheckForBrowseMode;
                    item.Toolbar = null;
                    this.mHookedTabs.Remove(item);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (ToolbarTab item in e.NewItems)
                {
                    item.PropertyChanged += this.CheckForBrowseMode; ;
                    item.Toolbar = this;
                    this.mHookedTabs.Add(item);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.RehookTabs();
            }
        }

        private void RehookTabs()
        {
            foreach (ToolbarTab item in this.mHookedTabs)
            {
                item.PropertyChanged -= this.CheckForBrowseMode;
                item.Toolbar = null;
            }
            this.mHookedTabs.Clear();
            if (this.mTabs == null) return;
            foreach (ToolbarTab item in this.mTabs)
            {
                item.PropertyChanged += this.CheckForBrowseMode;
                item.Toolbar = this;
                this.mHookedTabs.Add(item);
            }
        }

        private void CheckForBrowseMode(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ToolbarTab.IsBrowsingPropertyName)
            {
                this.CheckForBrowseMode();
            }
        }

        /// <summary>
        /// Only ever sets IsBrowseMode to true. ResetBrowseMode is the path back to false. Tabs
        /// must not be null here.
        /// </summary>
        public void CheckForBrowseMode()
        {
            if (this.Tabs.Any(item => item.IsBrowsing))
            {
                this.IsBrowseMode = true;
            }
        }

        private string mTitle;
        public string Title
        {
            get
            {
                return this.mTitle;
            }
            set
            {
                if (value == this.mTitle) return;
                this.mTitle = value;
                this.RaisePropertyChanged(TitlePropertyName);
            }
        }

        private bool mIsBrowseMode;
        public bool IsBrowseMode
        {
            get
            {
                return this.mIsBrowseMode;
            }
            set
            {
                if (value == this.mIsBrowseMode) return;
                this.mIsBrowseMode = value;
                this.RaisePropertyChanged( IsBrowseModePropertyName);
            }
        }

        public void ResetBrowseMode()
        {
            this.IsBrowseMode = false;
            foreach (var tab in this.Tabs)
            {
                tab.IsBrowsing = false;
            }
        }
    }
}
