/*
 * Overrides only whether the DevExpress combo box view info draws its buttons; layout and painting
 * otherwise stay with the base class.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MaxCustomControls.BaseMaterialControls
{
    // This viewInfo on a repository does not draw buttons if it's ReadOnly or not focused.
    // This is done so when our combo box control is using this viewInfo, we can indicate its
    // readonly and unfocuses states.
    class RepositoryCustomizedComboBoxViewInfo : ComboBoxViewInfo
    {
        public RepositoryCustomizedComboBoxViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        protected override bool IsDrawButtons
        {
            get
            {
                // All three must hold; the casts read ReadOnly from the repository item and the
                // focus state from the base view info.
                return base.IsDrawButtons &&
                    !((RepositoryItem)Item).ReadOnly &&
                    ((BaseControlViewInfo)this).Focused;
            }
        }
    }
}
