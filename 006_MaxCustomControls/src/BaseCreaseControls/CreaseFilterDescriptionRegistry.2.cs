using ExplorerFramework;
using ManagedServices;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Registers the vertex and edge crease filters that the crease explorer can toggle.
    /// </summary>
    class CreaseFilterDescriptionRegistry : FilterDescriptionRegistry
    {
        internal enum FilterKey
        {
            VertexCreases,
            EdgeCreases,
        };

        FilterDescription mVertexCreasesFilter;
        FilterDescription mEdgeCreasesFilter;

        public CreaseFilterDescriptionRegistry()
        {
            // The icon is picked once from the color theme at construction, so a later theme
            // change does not update it.
            mVertexCreasesFilter = new FilterDescription(
                MaxCustomControlResources.ShowVertexCreasesText,
                new PredicateFilterItem(IsVertexCreasePredicate.Evaluate),
                (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light) ?
                MaxCustomControlResources.ShowVertexCreasesIconLight : MaxCustomControlResources.ShowVertexCreasesIconDark);

            mEdgeCreasesFilter = new FilterDescription(
                MaxCustomControlResources.ShowEdgeCreasesText,
                new PredicateFilterItem(IsEdgeCreasePredicate.Evaluate),
                (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light) ?
                MaxCustomControlResources.ShowEdgeCreasesIconLight : MaxCustomControlResources.ShowEdgeCreasesIconDark);

            // Filters are looked up by FilterKey, so each key is registered exactly once.
            AddFilterDescription(FilterKey.VertexCreases, mVertexCreasesFilter);
            AddFilterDescription(FilterKey.EdgeCreases, mEdgeCreasesFilter);
        }

        public FilterDescription VertexCreasesFilter
        {
            get { return mVertexCreasesFilter; }
        }

        public FilterDescription EdgeCreasesFilter
        {
            get { return mEdgeCreasesFilter; }
        }
    }
}
