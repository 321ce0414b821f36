using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Holds one shared spin edit repository item for each supported number type, created once when
    /// the map is built.
    /// </summary>
    internal class MaxRepositoryItemSpinEditMap
    {
        Dictionary<Type, MaxRepositoryItemSpinEdit> mRepositoryItemMap;
        public MaxRepositoryItemSpinEditMap()
        {
            mRepositoryItemMap = new Dictionary<Type, MaxRepositoryItemSpinEdit>();
            foreach (var type in ExtendedSpinEditor.kSupportedNumberTypes)
            {
                mRepositoryItemMap[type] = new MaxRepositoryItemSpinEdit(type);
            }

        }

        public IEnumerable<MaxRepositoryItemSpinEdit> RepositoryItemList
        {
            get
            {
                return mRepositoryItemMap.Values;
            }
        }

        /// <summary>
        /// Returns false for any type not in ExtendedSpinEditor.kSupportedNumberTypes.
        /// </summary>
        public bool TryGetValue(Type type, out MaxRepositoryItemSpinEdit repositoryItem)
        {
            return mRepositoryItemMap.TryGetValue(type, out repositoryItem);
        }
    }
}
