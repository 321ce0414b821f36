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
                new PredicateFilterItem(IsMapOrEmptyMapSlot),
                light ? MaxCustomControlResources.DisplayAllIconLight : MaxCustomControlResources.DisplayAllIconDark));

            AddFilterDescription(FilterKey.SubMaterialsAndMaps, new FilterDescription(
                MaxCustomControlResources.CollapseTopmostMaterialNodeCommandName,
                new PredicateFilterItem(IsSubMaterialOrMap),
                light ? MaxCustomControlResources.DisplayNoneIconLight : MaxCustomControlResources.DisplayNoneIconDark));
        }

        private static bool IsMapOrEmptyMapSlot(TraversalNode node)
        {
            // An empty map slot's row is neither a material or map row nor an object row.
            return IsTexmapPredicate.Evaluate(node) || (node.ParentNode != null &&
                   !(node is TraversalMaterialBaseNode) && !IsObjectsNodePredicate.Evaluate(node));
        }

        private static bool IsSubMaterialOrMap(TraversalNode node)
        {
            // Every row of a material's tree below its topmost material, empty map slots included.
            return node.ParentNode != null && !IsObjectsNodePredicate.Evaluate(node) &&
                   !IsTopmostMaterialNodePredicate.Evaluate(node);
        }
    }
}
