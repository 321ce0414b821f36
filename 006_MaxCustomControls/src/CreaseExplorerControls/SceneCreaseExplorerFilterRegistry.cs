using ManagedServices;
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// Filter registry for the crease explorer control.
    /// </summary>
    internal class SceneCreaseExplorerFilterRegistry
        : CreaseFilterDescriptionRegistry {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SceneCreaseExplorerFilterRegistry() {
        }
    }
}
