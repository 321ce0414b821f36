using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

namespace MaxCustomControls
{
    internal class MaxTreeListViewInfo : TreeListViewInfo
    {
        /// <summary>
        /// Starts dirty so the first layout computes the indents.
        /// </summary>
        private bool mMaxColumnIndentDirty = true;
        public MaxTreeListViewInfo(TreeList treeList)
            : base(treeList)
        {
        }

        public void SetMaxColumnIndentDirty()
        {
            mMaxColumnIndentDirty = true;
        }

        /// <summary>
        /// Skips the base calculation until SetMaxColumnIndentDirty is called, so callers must mark
        /// the view dirty whenever the tree structure changes.
        /// </summary>
        public override void CalcMaxIndents()
        {
            if (mMaxColumnIndentDirty)
            {
                base.CalcMaxIndents();
                mMaxColumnIndentDirty = false;
            }
        }
    }
}
