/*
 * Gives the selected-material view its own filter registry type, adding nothing to the base
 * registry.
 */
namespace MaxCustomControls.MaterialExplorerControls
{
    using MaxCustomControls.BaseMaterialControls;

    internal class SelectedMaterialExplorerFilterRegistry : MaterialFilterDescriptionRegistry
    {
        public SelectedMaterialExplorerFilterRegistry()
        {
        }
    }
}
