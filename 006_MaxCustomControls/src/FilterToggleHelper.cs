namespace MaxCustomControls
{
    using System;

    using ExplorerFramework;

    /// <summary>
    /// Ties a checkable control to a filter in the model. Checked means the filter is disabled, so
    /// objects of that type are shown.
    /// </summary>
    internal class FilterToggleHelper
    {
        public FilterToggleHelper(ICheckable toggleControl, Predicate<TraversalNode> filter, FilterModel model)
        {
            this.mToggleControl = toggleControl;
            this.mFilter = filter;
            this.mModel = model;

            // This subscribes to the model and the control and is never unsubscribed, so the model
            // keeps the helper and the control alive.
            this.mModel.AddFilter(filter);
            this.mModel.FilterChanged += this.HandleFilterChanged;
            this.mToggleControl.CheckedChanged += this.HandleCheckChanged;
            // Sets the control from the model's current state. That fires CheckedChanged and so
            // writes the same state back to the model.
            this.HandleFilterChanged(this, new FilterEventArgs(this.mFilter));
        }

        public Predicate<TraversalNode> Filter
        {
            get 
            {
                return this.mFilter;
            }
        }

        public FilterModel FilterModel
        {
            get
            {
                return this.mModel;
            }
        }

        public void HandleFilterChanged(object sender, FilterEventArgs e)
        {
            // Events about other filters are ignored.
            if (e.IsFilterChanged(this.mFilter))
            {
                this.mToggleControl.Checked = (!this.mModel.IsFilterEnabled(this.mFilter));
            }
        }

        public void HandleCheckChanged(object sender, EventArgs e)
        {
            if (this.mToggleControl.Checked)
            {
                this.mModel.DisableFilter(this.mFilter);
            }
            else
            {
                this.mModel.EnableFilter(this.mFilter);
            }
        }

        
        
        
        
        private ICheckable mToggleControl;
        private FilterModel mModel;
        private Predicate<TraversalNode> mFilter;
    }
}
