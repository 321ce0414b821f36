/*
 * The layout half of the scene explorer's object-type filter toolbar: a label, one toggle button per
 * object type (FilterKey), whose filter hides the rows of that type while it is enabled (the button
 * unchecked), then the display all / none / invert buttons, then the advanced filter's enable and
 * configure buttons, which follow the advanced filter's Enabled and Valid flags.
 */
using System;
using System.Windows.Forms;
using ExplorerFramework;
using ManagedServices;

namespace MaxCustomControls.SceneExplorerControls
{
    internal partial class FilterToolbar
    {
        private void InitializeComponentLocal()
        {
            SuspendLayout();
            GripStyle = ToolStripGripStyle.Hidden;
            bool light = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light;

            mLabel = new ToolStripLabel("Display:");
            Items.Add(mLabel);

            foreach (FilterKey key in Enum.GetValues(typeof(FilterKey)))
            {
                string typeName = key.ToString();
                AddFilterButton(key, node => IsOfObjectType(node, typeName),
                                light ? MaxCustomControlResources.ToggleDisplayObjectsIconLight : MaxCustomControlResources.ToggleDisplayObjectsIconDark,
                                typeName);
            }

            mFilterSeparator = new ToolStripSeparator();
            Items.Add(mFilterSeparator);
            mDisplayAllButton = AddCommandButton(MaxCustomControlResources.DisplayAllText,
                light ? MaxCustomControlResources.DisplayAllIconLight : MaxCustomControlResources.DisplayAllIconDark, HandleDisplayAll);
            mDisplayNoneButton = AddCommandButton(MaxCustomControlResources.DisplayNoneText,
                light ? MaxCustomControlResources.DisplayNoneIconLight : MaxCustomControlResources.DisplayNoneIconDark, HandleDisplayNone);
            mDisplayInvertButton = AddCommandButton(MaxCustomControlResources.DisplayInvertText,
                light ? MaxCustomControlResources.DisplayInvertIconLight : MaxCustomControlResources.DisplayInvertIconDark, HandleDisplayInvert);

            mAdvancedFilterSeparator = new ToolStripSeparator();
            Items.Add(mAdvancedFilterSeparator);
            mAdvancedFilterEnableButton = AddCommandButton(MaxCustomControlResources.EnableAdvancedFilterMenuItemText,
                light ? MaxCustomControlResources.AdvancedFilterToggleIconLight : MaxCustomControlResources.AdvancedFilterToggleIconDark, null);
            mAdvancedFilterEnableButton.CheckOnClick = true;
            mAdvancedFilterEnableButton.CheckedChanged += HandleAdvancedFilterEnableButtonCheckedChanged;
            mAdvancedFilterConfigButton = AddCommandButton(MaxCustomControlResources.ConfigureAdvancedFilterText,
                light ? MaxCustomControlResources.AdvancedFilterLaunchIconLight : MaxCustomControlResources.AdvancedFilterLaunchIconDark,
                HandleAdvancedFilterConfigButtonClick);

            if (mAdvancedFilter != null)
            {
                mAdvancedFilter.EnabledChanged += HandleAdvancedFilterEnableChanged;
                mAdvancedFilter.ValidChanged += HandleAdvancedFilterValidChanged;
                mAdvancedFilterEnableButton.Checked = mAdvancedFilter.Enabled;
                mAdvancedFilterEnableButton.Enabled = mAdvancedFilter.Valid;
            }
            else
            {
                mAdvancedFilterEnableButton.Enabled = false;
                mAdvancedFilterConfigButton.Enabled = false;
            }
            ResumeLayout(false);
        }

        private ToolStripButton AddCommandButton(string text, CSharpUtilities.MultiIcon icon, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            button.ImageScaling = ToolStripItemImageScaling.None;
            button.ToolTipText = text;
            if (icon != null)
            {
                button.Image = icon.GetLargestImageNotLargerThan(ICON_SIZE);
            }
            if (click != null)
            {
                button.Click += click;
            }
            Items.Add(button);
            return button;
        }

        private bool IsOfObjectType(TraversalNode node, string typeName)
        {
            object objectType = mObjectTypeProperty.GetValue(node);
            return objectType != null && string.Equals(objectType.ToString(), typeName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
