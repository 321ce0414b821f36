namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to configure enabling all filters.
    /// </summary>
    internal class EnableAllFiltersCommand : OperateAllFiltersCommand
    {
        public static Command Create(string name)
        {
            return new EnableAllFiltersCommand(name);
        }

        /// <summary>
        /// Enables every filter in the registry; does nothing if either the filter model or the
        /// registry is unavailable.
        /// </summary>
        public override void Execute()
        {
            FilterModel filterModel = this.FilterModel;
            FilterDescriptionRegistry filterDescriptionRegistry = this.FilterDescriptionRegistry;

            if (filterModel != null && filterDescriptionRegistry != null)
            {
                filterModel.EnableFilterList(filterDescriptionRegistry.AllFilters);
            }
        }

        private EnableAllFiltersCommand(string name) : base(name)
        {
        }
    }
}
