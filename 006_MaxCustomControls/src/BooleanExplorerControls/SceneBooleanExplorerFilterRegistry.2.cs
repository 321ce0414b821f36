using ExplorerFramework;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// SceneBooleanExplorerFilterRegistry is used to gather up filterable properties and traversal types for use in a filter control.
	/// </summary>
	internal class SceneBooleanExplorerFilterRegistry : BooleanFilterDescriptionRegistry
	{
		public SceneBooleanExplorerFilterRegistry()
			: base() 
        {
		}
    }
}
