/*
 * Sets up the default layout of the Material Explorer form and of its two child panels, the scene
 * material explorer and the selected material explorer. The form constructor first applies its own
 * defaults, then runs the raw-properties hook, then creates both child states with their default
 * values and attaches them under names taken from MaterialExplorerDialog. Each class applies its
 * values in a virtual LoadDefaults called from its constructor, so a subclass can override the
 * defaults; C# runs such an override before the subclass's own constructor body.
 */
using System.Collections.Generic;

using MaxCustomControls;
using MaxCustomControls.BaseMaterialControls;
using MaxMaterialBindings;
using CSharpUtilities;

namespace MaxCustomControls.MaterialExplorerControls
{
	/// <summary>
	/// Customization state for the Material Explorer form.
	/// </summary>
	public class DefaultMaterialExplorerCustomizationState : MaterialExplorerCustomizationState
	{
		public DefaultMaterialExplorerCustomizationState()
		{
			// Defaults come first, then the hook, which is empty here, so an override of
			// LoadRawProperties can replace any default.
			LoadDefaults();
			LoadRawProperties();

			DefaultSceneMaterialExplorerState sceneMaterialState = new DefaultSceneMaterialExplorerState();
			// Each child takes its state name from MaterialExplorerDialog's constants.
			sceneMaterialState.StateName = MaterialExplorerDialog.SceneMaterialExplorerStateName;

			this.AddChild(sceneMaterialState);

			DefaultSelectedMaterialExplorerState selectedMaterialState = new DefaultSelectedMaterialExplorerState();
			selectedMaterialState.StateName = MaterialExplorerDialog.SelectedMaterialExplorerStateName;

			this.AddChild(selectedMaterialState);
		}

		protected virtual void LoadDefaults()
		{
			FormSize = new System.Drawing.Size(524, 735);
			FormLocation = new System.Drawing.Point(148, 82);
			SplitterDistance = 426;
		}

		protected virtual void LoadRawProperties() { }
	}

	/// <summary>
	/// Default customization state for the Scene Material Explorer (meant to be child of MaterialExplorerCustomizationState).
	/// </summary>
	public class DefaultSceneMaterialExplorerState : SceneMaterialExplorerState
	{
		public DefaultSceneMaterialExplorerState()
		{
			LoadDefaults();
		}

		protected virtual void LoadDefaults()
		{
			// VisibleColumns and ColumnWidth match by position: Name 184, Type 50,
			// ShowMapInViewport 181, MaterialID 73.
			this.VisibleColumns = new string[4]
			{
				NameProperty.GetName(), 
				TypeProperty.GetName(),
				ShowMapInViewportProperty.GetName(),
				MaterialIDProperty.GetName()
			};
			this.ColumnWidth = new int[] { 184, 50, 181, 73 };
			this.SelectChildren = false;
			this.EditingEnabled = true;
			this.ShowHierarchy = true;
			this.DisplayThumbnail = true;
			this.ThumbnailType = ThumbnailIconType.SmallThumbnailIcons;
			this.DisplayObjects = true;
			this.SortStrategy = SceneMaterialSortStrategy.ByMaterialName;
			this.TraversalEmptyMaps = false;

			// Every toolbar except the view selector is shown in the scene panel.
			FindToolbarState.Visible = true;
			ViewSelectorToolbarState.Visible = false;
			SelectionToolbarState.Visible = true;
			ToolsToolbarState.Visible = true;
			FilterToolbarState.Visible = true;

			// Filter values are strings, bool.TrueString or bool.FalseString, keyed by FilterKey
			// names; a new dictionary replaces any earlier filters.
			FilterStates = new Dictionary<string, string>();
			FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Texmaps.ToString()] = bool.TrueString;
			FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Materials.ToString()] = bool.TrueString;
			FilterStates[MaterialFilterDescriptionRegistry.FilterKey.SubMaterialsAndMaps.ToString()] = bool.FalseString;
		}
	}

	/// <summary>
	/// Default customization state for the Selected Material Explorer (meant to be child of MaterialExplorerCustomizationState).
	/// </summary>
	public class DefaultSelectedMaterialExplorerState : SelectedMaterialExplorerState
	{
		public DefaultSelectedMaterialExplorerState()
		{
			LoadDefaults();
		}

		protected virtual void LoadDefaults()
		{
			this.VisibleColumns = new string[3]
			{
				NameProperty.GetName(), 
				MapChannelProperty.GetName(),
				TextureSizeProperty.GetName(),
			};
			// Matches VisibleColumns by position: Name 157, MapChannel 167, TextureSize 188.
			this.ColumnWidth = new int[] { 157, 167, 188 };
			this.DisplayThumbnail = true;
			this.ThumbnailType = ThumbnailIconType.SmallThumbnailIcons;
			this.SyncToMaterialExplorer = true;
			this.SyncToMaterialLevel = true;

			// All five toolbars are hidden in the selected-material panel.
			FindToolbarState.Visible = false;
			ViewSelectorToolbarState.Visible = false;
			SelectionToolbarState.Visible = false;
			ToolsToolbarState.Visible = false;
			FilterToolbarState.Visible = false;

			TraversalEmptyMaps = false;

			// Only Texmaps and Materials get an entry here; there is no SubMaterialsAndMaps entry
			// as in the scene state.
			FilterStates = new Dictionary<string, string>();
			FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Texmaps.ToString()] = bool.TrueString;
			FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Materials.ToString()] = bool.TrueString;
		}
	}
}
