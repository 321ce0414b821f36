using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.ViewportTabs
{
    /// <summary>
    /// One viewport tab, holding its layout, the viewport type per pane, its commands and its state
    /// flags.
    /// </summary>
    public class ViewportTab : ViewModelBase
    {
        #region Nested Types
        public enum ViewportType
        {
            Viewport3d,
            ExtendedViewport
        }

        /// <summary>
        /// The low four bits hold the pane count given by the name's digit, and the bits above hold
        /// a layout number. For example, VP_LAYOUT_3VL = 3&lt;&lt;4|3 = 51, so 51 &amp; 15 = 3
        /// panes and 51 &gt;&gt; 4 = 3, while VP_LAYOUT_2HT = 3&lt;&lt;4|2 = 50. Layout numbers
        /// repeat across pane counts, so only the whole value is unique.
        /// </summary>
        public enum ViewportLayout
        {
            VP_LAYOUT_1     = 1,
            VP_LAYOUT_2V    = 1 << 4 | 2,
            VP_LAYOUT_2H    = 2 << 4 | 2,
            VP_LAYOUT_2HT   = 3 << 4 | 2,
            VP_LAYOUT_2HB   = 4 << 4 | 2,
            VP_LAYOUT_3VL   = 3 << 4 | 3,
            VP_LAYOUT_3VR   = 4 << 4 | 3,
            VP_LAYOUT_3HT   = 5 << 4 | 3,
            VP_LAYOUT_3HB   = 6 << 4 | 3,
            VP_LAYOUT_4     = 7 << 4 | 4,
            VP_LAYOUT_4VL   = 8 << 4 | 4,
            VP_LAYOUT_4VR   = 9 << 4 | 4,
            VP_LAYOUT_4HT   = 10 << 4 | 4,
            VP_LAYOUT_4HB   = 11 << 4 | 4,
            VP_LAYOUT_1C    = 12 << 4 | 1,
        }

        /// <summary>
        /// NoStatus is 0, so a new tab starts with no status.
        /// </summary>
        public enum ViewportTabStatus
        {
            NoStatus,
            PresetIsCreated,
            PresetIsNotCreated
        }
        #endregion

        #region Public Properties
        public static readonly string
            NamePropertyName = "Name",
            ViewIndexPropertyName = "ViewIndex",
            TypesInLayoutPropertyName = "TypesInLayout",
            CurrentLayoutPropertyName = "CurrentLayout",
            CommandPropertyName = "Command",
            DeleteCommandPropertyName = "DeleteCommand",
            CreatePresetCommandPropertyName = "CreatePresetCommand",
            IsActivePropertyName = "IsActive",
            IsHighlightPropertyName = "IsHighlight",
            IsLockedPropertyName = "IsLocked",
            IsEditingPropertiesName = "IsEditingProperties";

        private string mName;
        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                if (value == this.mName) return;
                this.mName = value;
                this.RaisePropertyChanged(NamePropertyName);
            }
        }

        private int mViewIndex;
        public int ViewIndex
        {
            get
            {
                return this.mViewIndex;
            }
            set
            {
                if (value == this.mViewIndex) return;
                this.mViewIndex = value;
                this.RaisePropertyChanged(ViewIndexPropertyName);
            }
        }

        /// <summary>
        /// Replacing the collection notifies. In-place edits reach views only through the
        /// collection's own events.
        /// </summary>
        private ObservableCollection<ViewportType> mTypesInLayout;
        public ObservableCollection<ViewportType> TypesInLayout
        {
            get
            {
                return this.mTypesInLayout;
            }
            set
            {
                if (value == this.mTypesInLayout) return;
                this.mTypesInLayout = value;
                this.RaisePropertyChanged(TypesInLayoutPropertyName);
            }
        }

        /// <summary>
        /// Starts at 0, which matches no ViewportLayout member until a layout is assigned.
        /// </summary>
        private ViewportLayout mCurrentLayout;
        public ViewportLayout CurrentLayout
        {
            get
            {
                return this.mCurrentLayout;
            }
            set
            {
                if (this.mCurrentLayout == value) return;
                this.mCurrentLayout = value;
                this.RaisePropertyChanged(CurrentLayoutPropertyName);
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Connect viewport and corresponding tab
        /// </summary>
        private ICommand mCommand;
        public ICommand Command
        {
            get
            {
                return this.mCommand;
            }
            set
            {
                if (value == this.mCommand) return;
                this.mCommand = value;
                this.RaisePropertyChanged(CommandPropertyName);
            }
        }

        /// <summary>
        /// Delete Command <--> Delete a viewport
        /// </summary>
        private ICommand mDeleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                return this.mDeleteCommand;
            }
            set
            {
                if (value == this.mDeleteCommand) return;
                this.mDeleteCommand = value;
                this.RaisePropertyChanged(DeleteCommandPropertyName);
            }
        }

        private ICommand mCreatePresetCommand;
        public ICommand CreatePresetCommand
        {
            get
            {
                return this.mCreatePresetCommand;
            }
            set
            {
                if (value == this.mCreatePresetCommand) return;
                this.mCreatePresetCommand = value;
                this.RaisePropertyChanged(CreatePresetCommandPropertyName);
            }
        }
        #endregion

        #region Flags
        private bool mIsActive;
        public bool IsActive
        {
            get
            {
                return this.mIsActive;
            }
            set
            {
                if (value == this.mIsActive) return;
                this.mIsActive = value;
                // Any change of IsActive, in either direction, clears IsHighlight, and that
                // notification fires before IsActive's own.
                this.IsHighlight = false;
                this.RaisePropertyChanged( IsActivePropertyName);
            }
        }

        private bool mIsHighlight;
        public bool IsHighlight
        {
            get
            {
                return this.mIsHighlight;
            }
            set
            {
                if (this.mIsHighlight != value)
                {
                    this.mIsHighlight = value;
                    this.RaisePropertyChanged(IsHighlightPropertyName);
                }
            }
        }

        private bool mIsLocked;
        public bool IsLocked
        {
            get
            {
                return this.mIsLocked;
            }
            set
            {
                if (value == this.mIsLocked) return;
                this.mIsLocked = value;
                this.RaisePropertyChanged( IsLockedPropertyName);
            }
        }

        #endregion

        #region Viewport Properties
        /// <summary>
        /// One static instance is shared by all tabs. The property below has no setter and never
        /// notifies.
        /// </summary>
        private static ICommand sShowPopupCommand = new ShowEditingPopupCommand();

        private bool mIsEditingProperties;
        public bool IsEditingProperties
        {
            get
            {
                return this.mIsEditingProperties;
            }
            set
            {
                if (value == this.mIsEditingProperties) return;
                this.mIsEditingProperties = value;
                this.RaisePropertyChanged(IsEditingPropertiesName);
            }
        }

        public ICommand ShowEditingPopupCommand
        {
            get
            {
                return sShowPopupCommand;
            }
        }

        public static readonly string StatusName = "Status";
        private ViewportTabStatus mStatus;
        public ViewportTabStatus Status
        {
            get
            {
                return this.mStatus;
            }
            set
            {
                if (value == mStatus) return;
                mStatus = value;
                this.RaisePropertyChanged(StatusName);
            }
        }
        #endregion
    }
}
