using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using System.Windows.Interop;

namespace UiViewModels.ViewportTabs
{
    public class Viewports : ViewModelBase
    {
        public static readonly string ViewsPropertyName = "Views";

        private ObservableCollection<ViewportTab> mViews;
        public ObservableCollection<ViewportTab> Views
        {
            get { return mViews; }
            set
            {
                if (value == mViews)
                    return;

                mViews = value;
                RaisePropertyChanged(ViewsPropertyName);
            }
        }

        public static readonly string PresetsPropertyName = "Presets";


        private ObservableCollection<ViewportPreset> mPreset;
        /// <summary>
        /// Order matters: handlers leave the old collection first, then attach to the new one, then
        /// all its presets take the current editing state.
        /// </summary>
        public ObservableCollection<ViewportPreset> Presets
        {
            get { return mPreset; }
            set
            {
                if (value == mPreset)
                    return;

                // Must run before mPreset is replaced, because it reads Presets to find the
                // collection to unhook.
                RemovePresetHandlers();

                mPreset = value;

                AddPresetHandlers();
                SynchEditingPresets();

                RaisePropertyChanged(PresetsPropertyName);
            }
        }

        private void AddPresetHandlers()
        {
            if (Presets == null)
                return;

            Presets.CollectionChanged += SynchPresetsOnCollectionChanged;
        }

        private void RemovePresetHandlers()
        {
            if (Presets == null)
                return;

            Presets.CollectionChanged -= SynchPresetsOnCollectionChanged;
        }

        /// <summary>
        /// Any collection change pushes the flag onto all presets again, so newly added presets
        /// match the current mode.
        /// </summary>
        private void SynchPresetsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SynchEditingPresets();
        }

        public static readonly string CanCreateMoreViewsPropertyName = "CanCreateMoreViews";

        private bool mCanCreateMoreViews;
        public bool CanCreateMoreViews
        {
            get { return mCanCreateMoreViews; }
            set
            {
                if (value == mCanCreateMoreViews)
                    return;

                mCanCreateMoreViews = value;
                RaisePropertyChanged(CanCreateMoreViewsPropertyName);
            }
        }

        public static readonly string IsInAddingPropertyName = "IsInAdding";

        private bool mIsInAdding;
        public bool IsInAdding
        {
            get { return mIsInAdding; }
            set
            {
                if (value == mIsInAdding)
                    return;

                mIsInAdding = value;
                // Leaving adding mode also ends preset editing. Entering it does not start
                // editing.
                if(!IsInAdding)
                {
                    IsEditingPresets = false;
                }

                RaisePropertyChanged(IsInAddingPropertyName);
            }
        }

        public static readonly string IsEditingPresetsPropertyName = "IsEditingPresets";

        private bool mIsEditingPresets;
        public bool IsEditingPresets
        {
            get { return mIsEditingPresets; }
            set
            {
                if (value == mIsEditingPresets)
                    return;

                mIsEditingPresets = value;

                // Runs before the notification, so listeners already see every preset updated.
                SynchEditingPresets();

                RaisePropertyChanged(IsEditingPresetsPropertyName);
            }
        }

        /// <summary>
        /// Does nothing while Presets is null. The constructor never sets Presets, so it stays null
        /// until assigned.
        /// </summary>
        private void SynchEditingPresets()
        {
            if (Presets != null)
            {
                foreach (ViewportPreset vp in Presets)
                {
                    vp.IsEditing = IsEditingPresets;
                }
            }
        }

        public static readonly string CreateCommandPropertyName = "CreateCommand";

        private ICommand mCreateCommand;
        public ICommand CreateCommand
        {
            get { return mCreateCommand; }
            set
            {
                if (value == mCreateCommand)
                    return;

                mCreateCommand = value;
                RaisePropertyChanged(CreateCommandPropertyName);
            }
        }

        public static readonly string CreatePresetCommandPropertyName = "CreatePresetCommand";

        private ICommand mCreatePresetCommand;
        public ICommand CreatePresetCommand
        {
            get { return mCreatePresetCommand; }
            set
            {
                if (value == mCreatePresetCommand)
                    return;

                mCreatePresetCommand = value;
                RaisePropertyChanged(CreatePresetCommandPropertyName);
            }
        }

        public static readonly string MainWindowHwndPropertyName = "MainWindowHwnd";

        private IntPtr mMainWindowHwnd;
        public IntPtr MainWindowHwnd
        {
            get { return mMainWindowHwnd; }
            set
            {
                if (value == mMainWindowHwnd)
                    return;

                mMainWindowHwnd = value;
                RaisePropertyChanged(MainWindowHwndPropertyName);
            }
        }

        public Viewports()
        {
            Views = new ObservableCollection<ViewportTab>();
            IsEditingPresets = false;
        }
    }
}
