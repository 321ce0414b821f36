/*
 * Filters of the material explorers: hide materials, hide maps, and hide the sub-materials and
 * maps below the topmost material of each slot. Built like CreaseFilterDescriptionRegistry; the
 * FilterKey names are the keys the saved filter states use.
 */
using ExplorerFramework;
using ManagedServices;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    internal class MaterialFilterDescriptionRegistry : FilterDescriptionRegistry
    {
        internal enum FilterKey
        {
            Materials,
            Texmaps,
            SubMaterialsAndMaps,
        }

        public MaterialFilterDescriptionRegistry()
        {
            bool light = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light;

            AddFilterDescription(FilterKey.Materials, new FilterDescription(
                MaxCustomControlResources.SelectAllMaterialsCommand,
                new PredicateFilterItem(IsMaterialPredicate.Evaluate),
                light ? MaxCustomControlResources.DisplayAllIconLight : MaxCustomControlResources.DisplayAllIconDark));

            AddFilterDescription(FilterKey.Texmaps, new FilterDescription(
                MaxCustomControlResources.SelectAllTexmapsCommand,
                new PredicateFilterItem(IsTexmapPredicate.Evaluate),
                light ? MaxCustomControlResources.DisplayAllIconLight : MaxCustomControlResources.DisplayAllIconDark));

            AddFilterDescription(FilterKey.SubMaterialsAndMaps, new FilterDescription(
                MaxCustomControlResources.CollapseTopmostMaterialNodeCommandName,
                new PredicateFilterItem(IsSubMaterialOrMap),
                light ? MaxCustomControlResources.DisplayNoneIconLight : MaxCustomControlResources.DisplayNoneIconDark));
        }

        private static bool IsSubMaterialOrMap(TraversalNode node)
        {
            return (IsMaterialPredicate.Evaluate(node) || IsTexmapPredicate.Evaluate(node)) &&
                   !IsTopmostMaterialNodePredicate.Evaluate(node);
        }
    }
}
