namespace MaxCustomControls
{
    using System;
    using System.Windows.Forms;
    using CSharpUtilities;
    using ExplorerFramework;
    using ManagedServices;

    /// <summary>
    /// A filter toggle implemented as a ToolStripButton.
    /// </summary>
    public class FilterToggleButton : ToolStripButton, ICheckable, CuiUpdatable
    {
        /// <summary>
        /// CheckOnClick makes each click flip Checked. The helper turns that change into enabling
        /// or disabling the filter.
        /// </summary>
        public FilterToggleButton(Predicate<TraversalNode> filter,
                                  FilterModel model) 
            : base()
        {
            this.CheckOnClick = true;
            this.mFilterToggleHelper = new FilterToggleHelper(this, filter, model);
        }

        public Predicate<TraversalNode> Filter
        {
            get 
            {
                return this.mFilterToggleHelper.Filter;
            }
        }

        public FilterModel FilterModel
        {
            get
            {
                return this.mFilterToggleHelper.FilterModel;
            }
        }

        /// <summary>
        /// Takes colours from the shared CuiUpdater so the button follows the UI colour scheme.
        /// </summary>
        public virtual void UpdateColors()
        {
            this.BackColor = CuiUpdater.GetInstance().GetControlColor();
            this.ForeColor = CuiUpdater.GetInstance().GetTextColor();
        }






        #region ICheckable

        /// <summary>
        /// Explicit ICheckable members pass straight through to ToolStripButton.Checked and
        /// CheckedChanged.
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

        #endregion


        private FilterToggleHelper mFilterToggleHelper;

    }
}
