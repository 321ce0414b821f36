namespace MaxCustomControls.SceneExplorerControls
{
    using System;

    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;

    using CSharpUtilities;
    using ExplorerFramework;
    using ManagedServices;
    using SceneExplorer;
    using MaxCustomControls.AdvancedSearch;

    using Resources = SceneExplorer.Resources;

    internal partial class FilterToolbar : ToolStrip, CuiUpdatable
    {
        /// <summary>
        /// The names of these keys are the keys saved in the customization state. Renaming a member
        /// breaks loading of states saved earlier.
        /// </summary>
        internal enum FilterKey
        {
            Geometry,
            Shape,
            Light,
            Camera,
            Helper,
            SpaceWarp,
            Group,
            Xref,
            Bone
        }        
        
        private static readonly Size ICON_SIZE = new Size(24, 24);

        /// <summary>
        /// The model must be set before InitializeComponentLocal runs, because the filter buttons
        /// built there register with FilterModel.
        /// </summary>
        public FilterToolbar( ExplorerFramework.FilterModel model, AdvancedFilter advancedFilter )
        {
            this.mModel = model;
            this.mAdvancedFilter = advancedFilter;            

            this.InitializeComponentLocal();
        }

        public FilterModel FilterModel
        {
            get
            {
                return this.mModel;
            }
        }

        public virtual void UpdateColors()
        {
            this.BackColor = CuiUpdater.GetInstance().GetControlColor();
            this.ForeColor = CuiUpdater.GetInstance().GetTextColor();
			
            this.mAdvancedFilterEnableButton.BackColor = CuiUpdater.GetInstance().GetControlColor();
            this.mAdvancedFilterEnableButton.ForeColor = CuiUpdater.GetInstance().GetTextColor();
            
            this.mAdvancedFilterConfigButton.BackColor = CuiUpdater.GetInstance().GetControlColor();
            this.mAdvancedFilterConfigButton.ForeColor = CuiUpdater.GetInstance().GetTextColor();
        }



        private void HandleAdvancedFilterEnableChanged( object sender,
													            EventArgs e )
        {			
            // The toolbar works without an advanced filter. Every advanced-filter handler returns
            // early when it is null.
            if( this.mAdvancedFilter == null )
            {
                return;
            }
            this.mAdvancedFilterEnableButton.Checked = this.mAdvancedFilter.Enabled;
        }

        private void HandleAdvancedFilterValidChanged( object sender, 
                                                            EventArgs e )
        {
            if( this.mAdvancedFilter == null )
            {
                return;
            }
            this.mAdvancedFilterEnableButton.Enabled = this.mAdvancedFilter.Valid;           
        }

        private void HandleAdvancedFilterEnableButtonCheckedChanged( object sender, 
                                                                        EventArgs e )
        {
            if( this.mAdvancedFilter == null )
            {
                return;
            }

            // An invalid filter is never enabled from the button. The inequality check stops the
            // feedback loop with HandleAdvancedFilterEnableChanged, which sets the button back
            // from the filter.
            if( this.mAdvancedFilter.Valid && 
                this.mAdvancedFilter.Enabled != this.mAdvancedFilterEnableButton.Checked )
            {
                this.mAdvancedFilter.Enabled = this.mAdvancedFilterEnableButton.Checked;	
            }
        }
        private void HandleAdvancedFilterConfigButtonClick( object sender, 
                                                                EventArgs e )
        {
            if( this.mAdvancedFilter == null )
            {
                return;
            }
            this.mAdvancedFilter.ShowModal();
        }

        /// <summary>
        /// A checked button means its filter is disabled. Disabling every type filter therefore
        /// shows all objects.
        /// </summary>
        internal void HandleDisplayAll( object sender, EventArgs e )
        {
            this.FilterModel.DisableFilterList( GetFilterList() );
        }

        /// <summary>
        /// Enabling every type filter hides all objects of the listed types.
        /// </summary>
        internal void HandleDisplayNone( object sender, EventArgs e )
        {
            this.FilterModel.EnableFilterList( GetFilterList() );
        }

        internal void HandleDisplayInvert( object sender, EventArgs e )
        {
            this.FilterModel.InvertFilterList( GetFilterList() );
        }

        private void AddFilterButton(   FilterKey key,
                                        Predicate<TraversalNode> predicate,
                                        MultiIcon icon,
                                        string text )
        {
            FilterToggleButton button = new FilterToggleButton( predicate, FilterModel );
            if (icon != null)
            {
                button.Image = icon.GetLargestImageNotLargerThan( ICON_SIZE );
            }
            button.ImageScaling = ToolStripItemImageScaling.None;
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            button.ToolTipText = text;
            // The indexer lets a later call with the same key replace the map entry. The earlier
            // button still stays in Items.
            this.mFilterButtonMap[key] = button;
            this.Items.Add( button );
        }

        public void SaveFilterButtonStates( SceneExplorerCustomizationState state )
        {
            // This replaces any RawProperties already in the state, so only the button states are
            // kept. Values are written in the form "True" or "False".
            state.RawProperties = new Dictionary<string, string>();
            foreach( KeyValuePair<FilterKey, FilterToggleButton> entry in this.mFilterButtonMap )
            {
                state.RawProperties.Add( entry.Key.ToString(), entry.Value.Checked.ToString() );
            }
        }

        public void LoadFilterButtonStates( SceneExplorerCustomizationState state )
        {
            // Keys that are missing or hold values that do not parse leave the button as it is.
            // Setting Checked fires the helper, which updates the model.
            foreach( KeyValuePair<FilterKey, FilterToggleButton> entry in this.mFilterButtonMap )
            {
                if( state.RawProperties.ContainsKey( entry.Key.ToString() ) )
                {
                    bool value = false;
                    if( bool.TryParse( state.RawProperties[ entry.Key.ToString() ], 
                                       out value ) )
                    {
                        entry.Value.Checked = value;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the filters of all buttons in the map for the bulk show, hide and invert
        /// commands.
        /// </summary>
        private List<Predicate<TraversalNode>> GetFilterList()
        {
            List<Predicate<TraversalNode>> list =
                new List<Predicate<TraversalNode>>( this.mFilterButtonMap.Count );
            foreach (KeyValuePair<FilterKey, FilterToggleButton> pair in this.mFilterButtonMap)
            {
                list.Add( pair.Value.Filter );
            }

            return list;
        }

        private ToolStripLabel mLabel;
        private ExplorerFramework.FilterModel mModel;
        private PropertyDescriptor mObjectTypeProperty = ObjectTypeProperty.Create();
        private ToolStripButton mDisplayAllButton;
        private ToolStripButton mDisplayNoneButton;
        private ToolStripButton mDisplayInvertButton;
        private ToolStripSeparator mFilterSeparator;
        private Dictionary<FilterKey, FilterToggleButton> mFilterButtonMap =
            new Dictionary<FilterKey, FilterToggleButton>();
        private AdvancedFilter mAdvancedFilter;
        private ToolStripSeparator mAdvancedFilterSeparator;
        private ToolStripButton mAdvancedFilterConfigButton;
        private ToolStripButton mAdvancedFilterEnableButton;
    }
}
