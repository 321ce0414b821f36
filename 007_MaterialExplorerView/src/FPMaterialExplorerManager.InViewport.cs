namespace MaterialExplorerView
{
	internal partial class FPMaterialExplorerManager
	{
		/// <summary>
		/// Whether the Material Explorer is hosted in an extended viewport, where script may not close it.
		/// </summary>
		public bool IsMaterialExplorerInViewport()
		{
			return MaterialExplorerManager.GetManager().IsMaterialExplorerInViewport();
		}
	}
}
