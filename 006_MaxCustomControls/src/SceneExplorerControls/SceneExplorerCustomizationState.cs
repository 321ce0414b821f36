/*
 * Saved state of a scene (layer) explorer: everything ExplorerCustomizationState keeps, plus the
 * hidden/frozen display flags, the object-type filter states, the influence and dependant options,
 * find options, selection sync, the extra toolbars, the toolbar layout, the view organisation, the
 * dock state, and the state of the window that holds the explorer (TopLevelControlState, saved as
 * a child state). RawProperties carries the object-type filter buttons' own states. Dictionaries
 * are written as "key=value" pairs joined by the value separator; values are made write-safe the
 * way CustomizationUtilities does for the other states.
 */
using System;
using System.Collections.Generic;
using ExplorerFramework;

namespace MaxCustomControls.SceneExplorerControls
{
    /// <summary>
    /// Round-trips the explorer's settings through a flat string dictionary. SaveProperties adds
    /// one entry per ScenePropertyKeys member on top of the base entries, and LoadProperties reads
    /// them back by the same key names.
    /// </summary>
    public class SceneExplorerCustomizationState : ExplorerCustomizationState
    {
        /// <summary>
        /// Each member's name, from ToString, is the dictionary key it is saved under, and
        /// LoadProperties maps keys back with Enum.TryParse. Renaming a member therefore makes
        /// saved values under the old name be skipped on load.
        /// </summary>
        public enum ScenePropertyKeys
        {
            ShowFrozen,
            ShowHidden,
            RawProperties,
            ObjectTypeFilterStates,
            DisplayInfluences,
            DisplayDependants,
            SelectInfluences,
            SelectDependants,
            FindStyleOption,
            FindCaseSensitive,
            SyncSelection,
            DisplayToolbarState,
            ContainerToolbarState,
            DynamicsToolbarState,
            FilterSelectionSetEnabled,
            OrganizeViewBy,
            DockState,
            ToolBarLayout,
        }

        /// <summary>
        /// Registering the form state as a child named "TopLevelControl" lets it be saved and
        /// loaded as a child state. The TopLevelControlState getter later finds it by that same
        /// name.
        /// </summary>
        public SceneExplorerCustomizationState()
        {
            StateName = SceneExplorerStateName;
            mTopLevelControlState.StateName = TopLevelControlStateName;
            AddChild(mTopLevelControlState);
        }

        public bool ShowFrozen { get; set; }
        public bool ShowHidden { get; set; }
        /// <summary>
        /// Starts empty rather than null, so SaveDictionary has something to enumerate.
        /// LoadProperties replaces the whole dictionary instead of merging into it.
        /// </summary>
        public Dictionary<string, string> RawProperties { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> ObjectTypeFilterStates { get; set; } = new Dictionary<string, string>();
        public bool DisplayInfluences { get; set; }
        public bool DisplayDependants { get; set; }
        public bool SelectInfluences { get; set; }
        public bool SelectDependants { get; set; }
        public FindStyle FindStyleOption { get; set; }
        public bool FindCaseSensitive { get; set; }
        public bool SyncSelection { get; set; }
        public bool FilterSelectionSetEnabled { get; set; }
        public ViewType OrganizeViewBy { get; set; }
        /// <summary>
        /// Saved with int.ToString and read back with int.Parse, so a non-numeric saved value
        /// leaves the current value unchanged.
        /// </summary>
        public int DockState { get; set; }
        /// <summary>
        /// No initializer, so a state that was never set saves the enum's default member name.
        /// </summary>
        internal ToolBarLayout ToolBarLayout { get; set; }
        /// <summary>
        /// The three toolbar states start as fresh objects so SaveProperties can call ToString on
        /// them. On load, each is replaced by whatever MaxToolStripState.TryParse returns.
        /// </summary>
        internal MaxToolStripState DisplayToolbarState { get; set; } = new MaxToolStripState();
        internal MaxToolStripState ContainerToolbarState { get; set; } = new MaxToolStripState();
        internal MaxToolStripState DynamicsToolbarState { get; set; } = new MaxToolStripState();

        /// <summary>
        /// The state of the window that holds the explorer; it is the child named "TopLevelControl".
        /// </summary>
        public FormCustomizationState TopLevelControlState
        {
            get
            {
                // The child is looked up by name on every read, so a child registered under that
                // name after construction takes precedence.
                FormCustomizationState child = GetChildByName(TopLevelControlStateName) as FormCustomizationState;
                // Falls back to the constructor's own form state when no child of that name is a
                // FormCustomizationState.
                return child ?? mTopLevelControlState;
            }
        }

        /// <summary>
        /// Starts from the base dictionary and then sets all 18 scene keys, overwriting any base
        /// entry of the same name. Booleans are written as "True"/"False" and enums as member
        /// names.
        /// </summary>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> result = base.SaveProperties();
            // The inherited separator characters become one string, which is what the toolbar
            // states' ToString takes.
            string separator = new string(kValueSeparator);
            result[ScenePropertyKeys.ShowFrozen.ToString()] = ShowFrozen.ToString();
            result[ScenePropertyKeys.ShowHidden.ToString()] = ShowHidden.ToString();
            result[ScenePropertyKeys.RawProperties.ToString()] = SaveDictionary(RawProperties);
            result[ScenePropertyKeys.ObjectTypeFilterStates.ToString()] = SaveDictionary(ObjectTypeFilterStates);
            result[ScenePropertyKeys.DisplayInfluences.ToString()] = DisplayInfluences.ToString();
            result[ScenePropertyKeys.DisplayDependants.ToString()] = DisplayDependants.ToString();
            result[ScenePropertyKeys.SelectInfluences.ToString()] = SelectInfluences.ToString();
            result[ScenePropertyKeys.SelectDependants.ToString()] = SelectDependants.ToString();
            result[ScenePropertyKeys.FindStyleOption.ToString()] = FindStyleOption.ToString();
            result[ScenePropertyKeys.FindCaseSensitive.ToString()] = FindCaseSensitive.ToString();
            result[ScenePropertyKeys.SyncSelection.ToString()] = SyncSelection.ToString();
            result[ScenePropertyKeys.DisplayToolbarState.ToString()] = DisplayToolbarState.ToString(separator);
            result[ScenePropertyKeys.ContainerToolbarState.ToString()] = ContainerToolbarState.ToString(separator);
            result[ScenePropertyKeys.DynamicsToolbarState.ToString()] = DynamicsToolbarState.ToString(separator);
            result[ScenePropertyKeys.FilterSelectionSetEnabled.ToString()] = FilterSelectionSetEnabled.ToString();
            result[ScenePropertyKeys.OrganizeViewBy.ToString()] = OrganizeViewBy.ToString();
            result[ScenePropertyKeys.DockState.ToString()] = DockState.ToString();
            result[ScenePropertyKeys.ToolBarLayout.ToString()] = ToolBarLayout.ToString();
            return result;
        }

        /// <summary>
        /// Returns false on null input or when the base load fails, and in both cases leaves every
        /// scene property untouched.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }

            // Every entry of the set is visited, including the base class's own keys. Those are
            // not ScenePropertyKeys names, so they are skipped.
            foreach (KeyValuePair<string, string> pair in aPropertySet)
            {
                ScenePropertyKeys key;
                // TryParse here is case-sensitive, so a key only matches when it is written
                // exactly as SaveProperties writes it.
                if (!Enum.TryParse(pair.Key, out key))
                {
                    continue;
                }
                string value = pair.Value;
                // A value that throws ArgumentException or FormatException only skips its own key.
                // The remaining keys still load, and the method still returns true.
                try
                {
                    switch (key)
                    {
                        case ScenePropertyKeys.ShowFrozen: ShowFrozen = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.ShowHidden: ShowHidden = CustomizationUtilities.LoadBoolean(value); break;
                        // Both dictionaries are replaced with freshly parsed ones, so entries
                        // missing from the saved text are gone after the load.
                        case ScenePropertyKeys.RawProperties: RawProperties = LoadDictionary(value); break;
                        case ScenePropertyKeys.ObjectTypeFilterStates: ObjectTypeFilterStates = LoadDictionary(value); break;
                        case ScenePropertyKeys.DisplayInfluences: DisplayInfluences = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.DisplayDependants: DisplayDependants = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.SelectInfluences: SelectInfluences = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.SelectDependants: SelectDependants = CustomizationUtilities.LoadBoolean(value); break;
                        // Enum.Parse is called with ignoreCase set to true, so "contains" and
                        // "Contains" give the same member. An unknown name throws
                        // ArgumentException and the old value is kept.
                        case ScenePropertyKeys.FindStyleOption: FindStyleOption = (FindStyle)Enum.Parse(typeof(FindStyle), value, true); break;
                        case ScenePropertyKeys.FindCaseSensitive: FindCaseSensitive = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.SyncSelection: SyncSelection = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.DisplayToolbarState: DisplayToolbarState = MaxToolStripState.TryParse(value, kValueSeparator); break;
                        case ScenePropertyKeys.ContainerToolbarState: ContainerToolbarState = MaxToolStripState.TryParse(value, kValueSeparator); break;
                        case ScenePropertyKeys.DynamicsToolbarState: DynamicsToolbarState = MaxToolStripState.TryParse(value, kValueSeparator); break;
                        case ScenePropertyKeys.FilterSelectionSetEnabled: FilterSelectionSetEnabled = CustomizationUtilities.LoadBoolean(value); break;
                        case ScenePropertyKeys.OrganizeViewBy: OrganizeViewBy = (ViewType)Enum.Parse(typeof(ViewType), value, true); break;
                        case ScenePropertyKeys.DockState: DockState = int.Parse(value); break;
                        case ScenePropertyKeys.ToolBarLayout: ToolBarLayout = (ToolBarLayout)Enum.Parse(typeof(ToolBarLayout), value, true); break;
                    }
                }
                catch (ArgumentException)
                {
                }
                catch (FormatException)
                {
                }
            }
            // True means only that the input and the base load were accepted; individual values
            // may still have been skipped.
            return true;
        }

        /// <summary>
        /// Each key and value is made write-safe before "=" joins them, and the pairs are then
        /// joined by the separator. For example, {Light: True, Camera: False} gives "Light=True",
        /// the separator, then "Camera=False". An empty dictionary gives an empty string.
        /// </summary>
        private static string SaveDictionary(Dictionary<string, string> values)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                pairs.Add(CustomizationUtilities.ConvertValueToWriteSafe(pair.Key) + "=" +
                          CustomizationUtilities.ConvertValueToWriteSafe(pair.Value));
            }
            return string.Join(new string(kValueSeparator), pairs.ToArray());
        }

        /// <summary>
        /// Reverses SaveDictionary. Empty pieces are dropped, and each remaining piece is split at
        /// its first "=", so "Light=True" gives key "Light" and value "True". A repeated key keeps
        /// its last value.
        /// </summary>
        private static Dictionary<string, string> LoadDictionary(string value)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in value.Split(kValueSeparator, StringSplitOptions.RemoveEmptyEntries))
            {
                int split = pair.IndexOf('=');
                // Pieces with no "=" (split -1) or with an empty key (split 0) are skipped.
                if (split > 0)
                {
                    result[CustomizationUtilities.ConvertWriteSafeToValue(pair.Substring(0, split))] =
                        CustomizationUtilities.ConvertWriteSafeToValue(pair.Substring(split + 1));
                }
            }
            return result;
        }

        /// <summary>
        /// These names are used both to register and to look up states, so changing one breaks the
        /// match with states saved under the old name.
        /// </summary>
        private static readonly string SceneExplorerStateName = "SceneExplorer";
        private static readonly string TopLevelControlStateName = "TopLevelControl";

        /// <summary>
        /// Created with the instance, so the child exists before the constructor body runs.
        /// </summary>
        private readonly FormCustomizationState mTopLevelControlState = new FormCustomizationState();
    }
}
