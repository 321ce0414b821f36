/*
 * How the scene explorer groups its items: by hierarchy or by layer.
 */
namespace MaxCustomControls.SceneExplorerControls
{
    public enum ViewType
    {
        /// <summary>
        /// by hierachy
        /// </summary>
        ByHierarchy,

        /// <summary>
        /// by layer
        /// </summary>
        ByLayer
    }
}
