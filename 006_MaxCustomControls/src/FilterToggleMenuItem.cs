namespace MaxCustomControls
{
    using System;
    using System.Windows.Forms;

    using ExplorerFramework;

    /// <summary>
    /// Menu-item form of a filter toggle. FilterToggleHelper keeps the item's check state and the
    /// filter in the model in step.
    /// </summary>
    public class FilterToggleMenuItem : ToolStripMenuItem, ICheckable
    {
        public FilterToggleMenuItem(Predicate<TraversalNode> filter,
                                    FilterModel model)
        {
            // The helper registers the filter with the model and sets the initial check state, so
            // the item is in sync once it is built.
            mFilterToggleHelper = new FilterToggleHelper(this, filter, model);
        }

        public Predicate<TraversalNode> Filter
        {
            get 
            {
                return mFilterToggleHelper.Filter;
            }
        }

        public FilterModel FilterModel
        {
            get
            {
                return mFilterToggleHelper.FilterModel;
            }
        }

        /// <summary>
        /// Explicit ICheckable members pass straight through to ToolStripMenuItem.Checked and
        /// CheckedChanged, so the helper drives the real menu state.
        /// </summary>
        bool ICheckable.Checked
        {
            get
            {
                return this.Checked;
            }
            set
            {
                this.Checked = value;
            }
        }

        event EventHandler ICheckable.CheckedChanged
        {
            add
            {
                this.CheckedChanged += value;
            }
            remove
            {
                this.CheckedChanged -= value;
            }
        }


        private FilterToggleHelper mFilterToggleHelper;

    }
}
