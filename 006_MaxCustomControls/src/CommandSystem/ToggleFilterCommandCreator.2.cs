using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Chooses the toggle command type from the filter's InvertDisplay flag.
    /// </summary>
    class ToggleFilterCommandCreator
    {
        public static Command Create(FilterDescription filterDescription)
        {
            // A null description throws here.
            if (!filterDescription.InvertDisplay)
            {
                return ToggleFilterCommand.Create(filterDescription.Description, filterDescription.Filter);
            }

            return InvertToggleFilterCommand.Create(filterDescription.Description, filterDescription.Filter);
        }
    }
}
