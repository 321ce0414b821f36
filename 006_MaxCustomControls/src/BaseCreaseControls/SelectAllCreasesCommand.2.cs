using System;
using ExplorerFramework;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Select all creases command
    /// </summary>
    internal class SelectAllCreasesCommand : Command
    {
        /// <summary>
        /// Name of this command
        /// </summary>
        private static string kCommandName;

        /// <summary>
        /// Factory method to create a command
        /// </summary>
        /// <returns>Command</returns>
        static public Command Create()
        {
            return new SelectAllCreasesCommand();
        }

        /// <summary>
        /// Static constructor to load the command name
        /// </summary>
        static SelectAllCreasesCommand()
        {
            // The name comes from resources, so it depends on the current culture when the type is
            // first used.
            kCommandName = MaxCustomControlResources.SelectAllCreasesCommand;
        }

        #region Properties

        /// <summary>
        /// Flag that tells the command engine whether or not the command
        /// is cancelable (register this command in the undo history). 
        /// </summary>
        override public bool Cancelable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// gets the name string this Command was instantiated with.
        /// </summary>
        override public string Name
        {
            get
            {
                return kCommandName;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// cancel this command. This command has
        /// no state to cancel so do nothing.
        /// </summary>
        override public void Cancel()
        {
        }

        /// <summary>
        /// execute the command. In this case, 
        /// for each valid creaset wrapper in the scene, select it.
        /// </summary>
        override public void Execute()
        {
            RichCreaseExplorerControl control = this.Explorer as RichCreaseExplorerControl;
            if (control != null)
            {
                // Nodes that IsCreasePredicate accepts are selected. If none match, the selection
                // is cleared and stays empty.
                Predicate<TraversalNode> predicate =
                    delegate(TraversalNode aNode)
                    {
                        return IsCreasePredicate.Evaluate(aNode);
                    };

                System.Collections.Generic.List<TraversalNode> nodes =
                    control.DataFacade.FindAll(predicate);

                // Clearing first makes the result replace the selection instead of adding to it.
                control.ClearNodeSelection();
                control.SelectNodes(nodes);
            }
        }

        /// <summary>
        /// this command is valid regardless of what is 
        /// currently selected
        /// </summary>
        /// <returns>True if the Explorer is a RichCreaseExplorerControl</returns>
        override public bool IsValid()
        {
            return this.Explorer is RichCreaseExplorerControl;
        }
        #endregion
    }
}
