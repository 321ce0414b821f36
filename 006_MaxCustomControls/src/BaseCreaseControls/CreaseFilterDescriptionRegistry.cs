/*
 * Registers the two crease filters, one keeping vertex creases and one keeping edge creases. Each
 * is a predicate filter with display text and an icon picked from the light or dark theme when the
 * registry is built. They are stored under FilterKey members, whose names are also the keys of the
 * saved FilterStates, and exposed through properties for toolbar buttons and toggle commands.
 */
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;
using MaxCustomControls.CreaseExplorerControls;
using ExplorerFramework;
using ManagedServices;

namespace MaxCustomControls.BaseCreaseControls {
    /// <summary>
    /// The registry of available filters for crease explorer controls.
    /// </summary>
    internal class CreaseFilterDescriptionRegistry
        : FilterDescriptionRegistry {
        /// <summary>
        /// Keys available.
        /// </summary>
        internal enum FilterKey {
            /// <summary>
            /// Renaming a member changes the key that filter states are saved under, so previously
            /// saved settings would no longer match.
            /// </summary>
            VertexCreases,
            EdgeCreases,
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreaseFilterDescriptionRegistry() {
            mVertexCreasesFilter = new FilterDescription(
                MaxCustomControlResources.ShowVertexCreasesText,
                new PredicateFilterItem(IsVertexCreasePredicate.Evaluate),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                        ? MaxCustomControlResources.ShowVertexCreasesIconLight
                        : MaxCustomControlResources.ShowVertexCreasesIconDark);

            mEdgeCreasesFilter = new FilterDescription(
                MaxCustomControlResources.ShowEdgeCreasesText,
                new PredicateFilterItem(IsEdgeCreasePredicate.Evaluate),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                        ? MaxCustomControlResources.ShowEdgeCreasesIconLight
                        : MaxCustomControlResources.ShowEdgeCreasesIconDark);

            // Registration follows the FilterKey order; the control adds its filter buttons in the
            // same vertex-then-edge order.
            AddFilterDescription(FilterKey.VertexCreases, mVertexCreasesFilter);
            AddFilterDescription(FilterKey.EdgeCreases, mEdgeCreasesFilter);
        }

        /// <summary>
        /// VertexCreasesFilter accessor.
        /// </summary>
        public FilterDescription VertexCreasesFilter {
            get {
                return mVertexCreasesFilter;
            }
        }

        /// <summary>
        /// EdgeCreasesFilter accessor.
        /// </summary>
        public FilterDescription EdgeCreasesFilter {
            get {
                return mEdgeCreasesFilter;
            }
        }

        private FilterDescription mVertexCreasesFilter;
        private FilterDescription mEdgeCreasesFilter;
    }
}
