/*
 * Command that replaces the explorer's selection with every item whose data satisfies
 * IsCreasePredicate. It is not cancelable and is valid only when attached to a
 * RichCreaseExplorerControl.
 */
using ExplorerFramework;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    internal class SelectAllCreasesCommand : Command
    {
        #region Private Variables

        /// <summary>
        /// The display name is read from resources once, when the type is initialized.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.SelectAllCreasesCommand;

        #endregion

        #region Explorer Framework Template Methods

        public static Command Create()
        {
            return new SelectAllCreasesCommand();
        }

        public override bool Cancelable
        {
            get { return false; }
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            RichCreaseExplorerControl vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
            if( vRichExplorerControl != null )
            {
                // The matching items are collected before the selection is cleared.
                var vSelectTheseNodes = vRichExplorerControl.DataFacade.FindAll( IsCreasePredicate.Evaluate );

                // Clearing first means items selected before the command do not stay selected next
                // to the creases.
                vRichExplorerControl.ClearNodeSelection();
                vRichExplorerControl.SelectNodes( vSelectTheseNodes );
            }
        }

        public override bool IsValid()
        {
            return (Explorer is RichCreaseExplorerControl);
        }
        #endregion
    }
}
