using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace UiViewModels.ViewportTabs
{
    /// <summary>
    /// A saved viewport arrangement, made of a layout plus a viewport type per pane, with commands
    /// to create a tab from it or delete it.
    /// </summary>
    public class ViewportPreset : ViewModelBase
    {
        /// <summary>
        /// Four entries match the largest pane count in ViewportLayout, so the list is long enough
        /// for every layout.
        /// </summary>
        public ViewportPreset()
        {
            this.TypesInLayout = new ObservableCollection<ViewportTab.ViewportType>();
            this.TypesInLayout.Add(ViewportTab.ViewportType.Viewport3d);
            this.TypesInLayout.Add(ViewportTab.ViewportType.Viewport3d);
            this.TypesInLayout.Add(ViewportTab.ViewportType.Viewport3d);
            this.TypesInLayout.Add(ViewportTab.ViewportType.Viewport3d);
        }

        public static readonly string
            NamePropertyName = "Name",
            CreateViewportFromPresetCommandPropertyName = "CreateViewportFromPresetCommand",
            DeletePresetCommandPropertyName = "DeletePresetCommand",
            LayoutPropertyName = "Layout",
            TypesInLayoutPropertyName = "TypesInLayout",
            IndexPropertyName = "Index",
            IsEditingPropertyName = "IsEditing";

        private string mName;
        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                if (this.mName == value) return;
                this.mName = value;
                this.RaisePropertyChanged(NamePropertyName);
            }
        }

        private ICommand mCreateViewportFromPresetCommand;
        public ICommand CreateViewportFromPresetCommand
        {
            get
            {
                return this.mCreateViewportFromPresetCommand;
            }
            set
            {
                if (value == this.mCreateViewportFromPresetCommand) return;
                this.mCreateViewportFromPresetCommand = value;
                this.RaisePropertyChanged(CreateViewportFromPresetCommandPropertyName);
            }
        }

        private ICommand mDeletePresetCommand;
        public ICommand DeletePresetCommand
        {
            get
            {
                return this.mDeletePresetCommand;
            }
            set
            {
                if (value == this.mDeletePresetCommand) return;
                this.mDeletePresetCommand = value;
                this.RaisePropertyChanged(DeletePresetCommandPropertyName);
            }
        }

        private ViewportTab.ViewportLayout mLayout;
        public ViewportTab.ViewportLayout Layout
        {
            get
            {
                return this.mLayout;
            }
            set
            {
                // The field starts at 0, which matches no ViewportLayout member until a layout is
                // assigned.
                if (value == this.mLayout) return;
                this.mLayout = value;
                this.RaisePropertyChanged(LayoutPropertyName);
            }
        }

        private ObservableCollection<ViewportTab.ViewportType> mTypesInLayout;
        public ObservableCollection<ViewportTab.ViewportType> TypesInLayout
        {
            get
            {
                return this.mTypesInLayout;
            }
            set
            {
                // Replacing the collection notifies. Adding or changing entries reaches views only
                // through the collection's own events.
                if (value == this.mTypesInLayout) return;
                this.mTypesInLayout = value;
                this.RaisePropertyChanged(TypesInLayoutPropertyName);
            }
        }

        private int mIndex;
        public int Index
        {
            get
            {
                return this.mIndex;
            }
            set
            {
                if (this.mIndex == value) return;
                this.mIndex = value;
                this.RaisePropertyChanged(IndexPropertyName);
            }
        }

        private bool mIsEditing = false;
        /// <summary>
        /// DefaultValue only informs designers and serializers. The field initializer is what makes
        /// the value false.
        /// </summary>
        [DefaultValue(false)]
        public bool IsEditing
        {
            get
            {
                return this.mIsEditing;
            }
            set
            {
                if (this.mIsEditing == value) return;
                this.mIsEditing = value;
                this.RaisePropertyChanged(IsEditingPropertyName);
            }
        }
    }
}
