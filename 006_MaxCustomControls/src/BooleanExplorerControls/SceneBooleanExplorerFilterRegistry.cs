/*
 * Adds nothing to BooleanFilterDescriptionRegistry; the scene explorer control creates this type
 * as its filter registry.
 */
using ExplorerFramework;
using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    internal class SceneBooleanExplorerFilterRegistry : BooleanFilterDescriptionRegistry
    {
    }
}
