/*
 * Supplies the first-run settings of the scene boolean explorer panel: only the name column, 100
 * wide, with the hierarchy shown, objects displayed and items sorted by name. The find, selection
 * and tools toolbars are shown, the view-selector and filter toolbars are hidden, and no filters
 * are saved.
 */
using System.Collections.Generic;
using MaxBooleanBindings;

namespace MaxCustomControls.BooleanExplorerControls
{
    public class DefaultSceneBooleanExplorerState : SceneBooleanExplorerState
    {
        public DefaultSceneBooleanExplorerState() : base()
        {
            // LoadDefaults is virtual and is called from the constructor, so a subclass override
            // runs before that subclass's own constructor body.
            LoadDefaults();
        }

        protected virtual void LoadDefaults()
        {
            this.VisibleColumns                             = new string[] { NameProperty.GetName() };
            this.ColumnWidth                                = new int[] { 100 };
            this.SelectChildren                             = false;
            this.EditingEnabled                             = true;
            this.ShowHierarchy                              = true;
            this.DisplayObjects                             = true;
            this.SortStrategy                               = SceneBooleanSortStrategy.Name;
            this.FindToolbarState.Visible                   = true;
            this.ViewSelectorToolbarState.Visible           = false;
            this.SelectionToolbarState.Visible              = true;
            this.ToolsToolbarState.Visible                  = true;
            this.FilterToolbarState.Visible                 = false;
            this.FilterStates                               = new Dictionary<string, string>();
        }
    }
}
