/*
 * Spin edit repository item of the tree list cells for one number type (MaxRepositoryItemSpinEdit,
 * kept one per type by MaxRepositoryItemSpinEditMap): the same range and decimals as an
 * ExtendedSpinEditor of that type, drawn by MaxSpinEditViewInfo, which also shows the spin buttons
 * on unfocused cells while AlwaysDrawSpinButtons is set. Sibling of MaxRepositoryItemColorEdit.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MaxCustomControls
{
    internal class MaxRepositoryItemSpinEdit : RepositoryItemSpinEdit
    {
        public MaxRepositoryItemSpinEdit(Type numberType)
        {
            mNumberType = numberType;
            ExtendedSpinEditor.ApplyRange(this, numberType);
        }

        public Type NumberType
        {
            get { return mNumberType; }
        }

        public bool AlwaysDrawSpinButtons { get; set; }

        public override BaseEdit CreateEditor()
        {
            ExtendedSpinEditor editor = new ExtendedSpinEditor(mNumberType);
            editor.Properties.Assign(this);
            return editor;
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new MaxSpinEditViewInfo(this);
        }

        private readonly Type mNumberType;
    }
}
