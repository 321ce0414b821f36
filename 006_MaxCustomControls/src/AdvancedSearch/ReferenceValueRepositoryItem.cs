/*
 * Repository item that uses the first child control of a comparison control as its editor. It
 * falls back to a new BaseEdit when no control is given.
 */
using ExplorerFramework;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MaxCustomControls.AdvancedSearch
{
    internal class ReferenceValueRepositoryItem : RepositoryItem
    {
        private BaseEdit mEditor = new BaseEdit();

        public ReferenceValueRepositoryItem(ComparisonControlPrototypeBase inControl)
        {
            if (inControl != null && inControl.Controls[0] != null)
            {
                mEditor = inControl.Controls[0] as BaseEdit;
            }

        }

        /// <summary>
        /// Returns the same instance on every call, so all users share one editor.
        /// </summary>
        public override BaseEdit CreateEditor()
        {
            return mEditor;
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            // The view info comes from the shared editor's own Properties.
            return mEditor.Properties.CreateViewInfo();
        }
    }
}
