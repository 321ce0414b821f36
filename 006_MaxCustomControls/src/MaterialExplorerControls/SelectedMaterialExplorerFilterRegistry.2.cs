using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.Resources;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// A Registry holding all the filters that could be useful in the SelectedMaterialExplorerControl.  This class is NOT
    /// thread-safe.
    internal class SelectedMaterialExplorerFilterRegistry : MaterialFilterDescriptionRegistry
    {
        /// <summary>
        /// Adds no filters of its own; it only provides a distinct type for the selection view.
        /// </summary>
        public SelectedMaterialExplorerFilterRegistry()
        {
        }
    }
}
