namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Base command for operator all filters: reset, enable all, disable all.
    /// </summary>
    internal abstract class OperateAllFiltersCommand : StubCommand
    {
        private string mName = string.Empty;

        /// <summary>
        /// The display name comes from the caller, so one subclass can appear under different
        /// labels.
        /// </summary>
        protected OperateAllFiltersCommand(string name)
        {
            this.mName = name;
        }

        public override string Name
        {
            get
            {
                return this.mName;
            }
        }

        /// <summary>
        /// Valid only while both the explorer's filter model and the registry can be reached.
        /// </summary>
        public override bool IsValid()
        {
            return this.FilterModel != null && this.FilterDescriptionRegistry != null;
        }

        /// <summary>
        /// Null when there is no explorer or it has no data facade.
        /// </summary>
        protected FilterModel FilterModel
        {
            get
            {
                if (this.Explorer == null)
                {
                    return null;
                }

                DataFacade dataFacade = this.Explorer.DataFacade;
                if (dataFacade == null)
                {
                    return null;
                }

                return dataFacade.FilterModel;
            }
        }

        /// <summary>
        /// Only an ExplorerControl supplies a registry; any other explorer yields null.
        /// </summary>
        protected FilterDescriptionRegistry FilterDescriptionRegistry
        {
            get
            {
                ExplorerControl explorerControl = this.Explorer as ExplorerControl;
                if (explorerControl != null)
                {
                    return explorerControl.FilterDescriptionRegistry;
                }

                return null;
            }
        }
    }
}
