/*
 * Builds a filter toolbar with one button per registered filter description, then display-all,
 * none and invert buttons, then advanced filter buttons. It also loads frozen and hidden icons on
 * first use, matching the light or dark theme. Layout is suspended while buttons are added and is
 * computed once at the end.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ManagedServices;

namespace MaxCustomControls.SceneExplorerControls
{
	//Singleton for loading icons
	public class PropertyIconRegistry
	{
		private PropertyIconRegistry()
		{
			// The theme is read only when the single instance is created, so a later theme change
			// does not swap the cached icons.
			mFrozenIcon = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ? MaxCustomControlResources.FrozenIconLight : MaxCustomControlResources.FrozenIconDark;
			mHiddenIcon = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ? MaxCustomControlResources.HiddenIconLight : MaxCustomControlResources.HiddenIconDark;
		}

		static private PropertyIconRegistry instance;
		static public PropertyIconRegistry Instance
		{
			get
			{
				if (instance == null)
					instance = new PropertyIconRegistry();
				return (instance);
			}
		}

		private CSharpUtilities.MultiIcon mFrozenIcon;
		public CSharpUtilities.MultiIcon FrozenIcon { get { return mFrozenIcon; } }

		private CSharpUtilities.MultiIcon mHiddenIcon;
		public CSharpUtilities.MultiIcon HiddenIcon { get { return mHiddenIcon; } }
	}

	class SceneExplorerFilterToolbar : MaxCustomControls.FilterToolbar
	{
		public SceneExplorerFilterToolbar(FilterDescriptionRegistry filterDescriptionRegistry)
			: base(filterDescriptionRegistry)
		{
			InitializeComponent();
		}

		#region Helpers

		private void InitializeComponent()
		{
			// Eat all the layout & size events.
			this.SuspendLayout();

			GripStyle = ToolStripGripStyle.Hidden;

			foreach (KeyValuePair<object, FilterDescription> p in FilterDescriptionRegistry)
			{
				FilterDescription description = p.Value;

				AddFilterButton(description);
			}

			AddSeparator();

			AddDisplayAllButton(MaxCustomControlResources.DisplayAllText);
			AddDisplayNoneButton(MaxCustomControlResources.DisplayNoneText);
			AddDisplayInvertButton(MaxCustomControlResources.DisplayInvertText);

			AddSeparator();

			AddAdvancedFilterButtons();

			// Now I'm ready for all the layout & size changed events.
			ResumeLayout();

			// We waited until we were completely done until we calculated 
			// the layout.  This should use the cached values.
			PerformLayout();
		}
		#endregion
	}
}
