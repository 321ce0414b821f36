using System.Collections.Generic;
using System.Drawing;
using ExplorerFramework;
using ManagedServices;
using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;

namespace MaxCustomControls
{
    /// <summary>
    /// Wraps a <see cref="CommandToolStrip"/> and provides functionality related to Filters.
    /// </summary>
    internal class FilterToolbar : CommandToolStrip
    {
        /// <summary>
        /// Button images are chosen as the largest image in each icon that fits within 16x16.
        /// </summary>
        private readonly static Size ICON_SIZE = new Size(16, 16);
        private FilterDescriptionRegistry mFilterDescriptionRegistry;
        
        /// <summary>
        /// The registry supplies the filters whose button states are saved and loaded.
        /// </summary>
        public FilterToolbar(FilterDescriptionRegistry filterDescriptionRegistry)
            : base()
        {
            mFilterDescriptionRegistry = filterDescriptionRegistry;
        }

        /// <summary>
        /// Saves one entry per registered filter, keyed by the filter key's ToString. The stored
        /// value is the inverse of Filter.Enabled, so "True" means the filter is disabled and its
        /// objects are shown.
        /// </summary>
        public Dictionary<string, string> SaveFilterButtonStates()
        {
            Dictionary<string, string> stateDictionary = new Dictionary<string, string>();

            // Dictionary.Add throws if two keys have the same ToString text, so registry keys must
            // format uniquely.
            foreach (KeyValuePair<object, FilterDescription> pair in mFilterDescriptionRegistry)
                stateDictionary.Add(pair.Key.ToString(), (!pair.Value.Filter.Enabled).ToString());
            return stateDictionary;
        }

        /// <summary>
        /// Applies saved button states. Filters missing from the dictionary, or with unparsable
        /// values, keep their current Enabled state.
        /// </summary>
        public void LoadFilterButtonStates(Dictionary<string, string> stateDictionary)
        {
            foreach (KeyValuePair<object, FilterDescription> pair in mFilterDescriptionRegistry)
                if (stateDictionary.ContainsKey(pair.Key.ToString()))
                {
                    bool result = false;
                    // This inverts the value again, matching the inversion in
                    // SaveFilterButtonStates. For example, a stored "True" sets Enabled to false.
                    if (bool.TryParse(stateDictionary[pair.Key.ToString()], out result))
                        pair.Value.Filter.Enabled = !result;
                }
        }

        public FilterDescriptionRegistry FilterDescriptionRegistry
        {
            get
            {
                return mFilterDescriptionRegistry;
            }
        }
        
        /// <summary>
        /// Display All is backed by DisableAllFiltersCommand, because disabling every filter shows
        /// all objects.
        /// </summary>
        public void AddDisplayAllButton(string displayAllName)
        {
            Command command = DisableAllFiltersCommand.Create(displayAllName);
            AddCommandButton(
                command,
                ManagedServices.MaxColorManager.Instance.AppColorTheme == ManagedServices.MaxColorManager.ColorTheme.Light ? 
                    MaxCustomControlResources.DisplayAllIconLight.GetLargestImageNotLargerThan(ICON_SIZE) : 
                    MaxCustomControlResources.DisplayAllIconDark.GetLargestImageNotLargerThan(ICON_SIZE)                );
        }

        /// <summary>
        /// Display None is backed by EnableAllFiltersCommand, because enabling every filter hides
        /// all filtered objects.
        /// </summary>
        public void AddDisplayNoneButton(string displayNoneName)
        {
            Command command = EnableAllFiltersCommand.Create(displayNoneName);
            AddCommandButton(
                command,
                ManagedServices.MaxColorManager.Instance.AppColorTheme == ManagedServices.MaxColorManager.ColorTheme.Light ?
                    MaxCustomControlResources.DisplayNoneIconLight.GetLargestImageNotLargerThan(ICON_SIZE) :
                    MaxCustomControlResources.DisplayNoneIconDark.GetLargestImageNotLargerThan(ICON_SIZE));
        }

        /// <summary>
        /// Adds an Invert button; the icon is chosen for the current theme when the button is
        /// added.
        /// </summary>
        public void AddDisplayInvertButton(string displayInvertName)
        {
            Command command = InvertAllFiltersCommand.Create(displayInvertName);
            AddCommandButton(
                command,
                ManagedServices.MaxColorManager.Instance.AppColorTheme == ManagedServices.MaxColorManager.ColorTheme.Light ?
                    MaxCustomControlResources.DisplayInvertIconLight.GetLargestImageNotLargerThan(ICON_SIZE) :
                    MaxCustomControlResources.DisplayInvertIconDark.GetLargestImageNotLargerThan(ICON_SIZE));
        }

        /// <summary>
        /// Adds two buttons in this order: one toggles the advanced filter, the other opens its
        /// configuration.
        /// </summary>
        public void AddAdvancedFilterButtons()
        {
            Command toggleAdvancedFilterCommand = ToggleAdvancedFilterCommand.Create();
            AddCommandButton(
                toggleAdvancedFilterCommand,
                ManagedServices.MaxColorManager.Instance.AppColorTheme == ManagedServices.MaxColorManager.ColorTheme.Light ?
                    MaxCustomControlResources.AdvancedFilterToggleIconLight.GetLargestImageNotLargerThan(ICON_SIZE) :
                    MaxCustomControlResources.AdvancedFilterToggleIconDark.GetLargestImageNotLargerThan(ICON_SIZE));

            Command configAdvancedFilterCommand = ConfigAdvancedFilterCommand.Create();
            AddCommandButton(
                configAdvancedFilterCommand,
                ManagedServices.MaxColorManager.Instance.AppColorTheme == ManagedServices.MaxColorManager.ColorTheme.Light ?
                    MaxCustomControlResources.AdvancedFilterLaunchIconLight.GetLargestImageNotLargerThan(ICON_SIZE) :
                    MaxCustomControlResources.AdvancedFilterLaunchIconDark.GetLargestImageNotLargerThan(ICON_SIZE));
        }

        /// <summary>
        /// The solo hint text is appended to whatever tooltip AddCommandButton set for the filter.
        /// </summary>
        public void AddFilterButton(FilterDescription filterDescription)
        {
            AddCommandButton(
                ToggleFilterCommandCreator.Create(filterDescription),
                filterDescription.FilterToggleButtonIcon.GetLargestImageNotLargerThan(ICON_SIZE)).ToolTipText += MaxCustomControlResources.FilterSoloText;
        }
    }
}
