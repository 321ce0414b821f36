namespace MaxCustomControls.AdvancedSearch
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using ExplorerFramework;

    /// <summary>
    /// Offers the properties usable in conditions and looks up comparison prototypes for them.
    /// </summary>
    class ConditionHelper
    {
        public ConditionHelper(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            this.mDataFacade = dataFacade;
            this.mComparisonManager = comparisonManager;

            var pDescriptor = dataFacade.GetItemProperties();

            foreach (PropertyDescriptor p in pDescriptor)
            {
                // The key and parent fields describe the tree structure, so they are left out of
                // the selectable properties.
                if (dataFacade.KeyFieldName != p.Name && dataFacade.ParentFieldName != p.Name)
                {
                    this.mPropertyDescriptionList.Add(p);
                }
            }
        }

        public DataFacade DataFacade
        {
            get
            {
                return this.mDataFacade;
            }
        }

        public ComparisonControlManager ComparisonControlManager
        {
            get
            {
                return this.mComparisonManager;
            }
        }

        public List<PropertyDescriptor> PropertyCollection
        {
            get
            {
                return this.mPropertyDescriptionList;
            }
        }

        /// <summary>
        /// Returns the first match by display name, or null when none matches.
        /// </summary>
        public PropertyDescriptor GetPropertyDescriptorByDisplayName(string propertyName)
        {
            foreach (var pd in this.mPropertyDescriptionList)
            {
                if (pd.DisplayName == propertyName)
                {
                    return pd;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a clone, so the editor can change its value without altering the shared
        /// prototype. Null when no operator text matches.
        /// </summary>
        public ComparisonControlPrototypeBase GetComparisonControlByOperatorText(PropertyDescriptor currentProperty, string operatorText)
        {
            foreach (var comparator in this.mComparisonManager.GetAvailableComparisons(currentProperty.PropertyType))
            {
                if (comparator.OperatorText == operatorText)
                {
                    return comparator.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Same order as PropertyCollection, so an index into this array also selects that
        /// descriptor.
        /// </summary>
        public string[] GetPropertyDisplayNamesList()
        {
            var s = new string[this.PropertyCollection.Count];
            var i = 0;
            foreach (var p in this.PropertyCollection)
            {
                s[i] = p.DisplayName;
                i++;
            }
            return s;
        }

        /// <summary>
        /// Uses the first comparison for the type as the default; with no comparison for the type,
        /// the [0] index throws.
        /// </summary>
        public ComparisonControlPrototypeBase GetFirstComparison(System.Type propertyType)
        {
            return this.mComparisonManager.GetAvailableComparisons(propertyType)[0];
        }

        /// <summary>
        /// With no condition or no property selected, an empty list is returned instead of null.
        /// </summary>
        public ReadOnlyCollection<ComparisonControlPrototypeBase> GetAvailableComparisons(Condition condition)
        {
            if (condition == null || condition.CurrentProperty == null)
            {
                return new ReadOnlyCollection<ComparisonControlPrototypeBase>(new List<ComparisonControlPrototypeBase>());
            }
            var columnType = condition.CurrentProperty.PropertyType;

            return this.mComparisonManager.GetAvailableComparisons(columnType);
        }

        private ComparisonControlManager mComparisonManager;
        private DataFacade mDataFacade;
        private List<PropertyDescriptor> mPropertyDescriptionList = new List<PropertyDescriptor>();
    }
}
