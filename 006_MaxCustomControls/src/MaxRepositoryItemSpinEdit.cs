/*
 * Numeric cell editors for the tree. The map builds one MaxRepositoryItemSpinEdit for each type
 * listed in ExtendedSpinEditor.kSupportedNumberTypes, so callers look up an editor by a value's
 * type. The view info decides when spin buttons are drawn, applies the item's display format, and
 * turns values too large for decimal into an out-of-range message.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MaxCustomControls
{
    class MaxRepositoryItemSpinEditMap
    {
        /// <summary>
        /// If the supported-type list repeats a type, the later editor overwrites the earlier one,
        /// so there is at most one editor per type.
        /// </summary>
        Dictionary<Type, MaxRepositoryItemSpinEdit> mRepositoryItemMap = new Dictionary<Type, MaxRepositoryItemSpinEdit>();

        public MaxRepositoryItemSpinEditMap()
        {
            foreach (Type type in ExtendedSpinEditor.kSupportedNumberTypes)
            {
                mRepositoryItemMap[type] = new MaxRepositoryItemSpinEdit(type);
            }
        }

        public IEnumerable<MaxRepositoryItemSpinEdit> RepositoryItemList
        {
            get { return mRepositoryItemMap.Values; }
        }

        /// <summary>
        /// Returns false for a type that is not in the supported list, leaving repositoryItem null.
        /// </summary>
        public bool TryGetValue(Type type, out MaxRepositoryItemSpinEdit repositoryItem)
        {
            return mRepositoryItemMap.TryGetValue(type, out repositoryItem);
        }
    }

    class MaxSpinEditViewInfo : BaseSpinEditViewInfo
    {
        public MaxSpinEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        protected override bool IsDrawButtons
        {
            get
            {
                // The normal case draws buttons only while the cell is editable and focused.
                // Otherwise AlwaysDrawSpinButtons can force them, even on a read-only or unfocused
                // cell.
                if (base.IsDrawButtons && (!Item.ReadOnly && Focused))
                {
                    return true;
                }
                MaxRepositoryItemSpinEdit repositoryItem = Item as MaxRepositoryItemSpinEdit;
                return (repositoryItem != null && repositoryItem.AlwaysDrawSpinButtons);
            }
        }

        protected override string GetDisplayText()
        {
            if ((Item != null) && (Item.DisplayFormat != null))
            {
                // Copied into Format before base formatting, so the item's display format wins
                // over any format already on the view info.
                Format = Item.DisplayFormat;
            }
            return base.GetDisplayText();
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                try
                {
                    // Null and empty text skip the range test and are passed through as they are.
                    if ((value != null) && !string.IsNullOrEmpty(value.ToString()))
                    {
                        // This conversion only tests the range, and its result is discarded. For
                        // example, a double of 1e30 exceeds decimal's maximum of about 7.9e28,
                        // throws OverflowException, and shows the out-of-range text instead of the
                        // number. A FormatException from non-numeric text is not caught here.
                        Convert.ToDecimal(value);
                    }

                    base.EditValue = value;
                }
                catch (OverflowException)
                {
                    ShowErrorIcon = true;
                    ShowTextToolTip = true;
                    base.EditValue = MaxCustomControlResources.ValueOutOfRange;
                }
            }
        }
    }
}
