/*
 * Command registered by RichBooleanExplorerCommandTable under the SelectAllCommand resource name.
 * It is not cancelable and is valid only when attached to a RichBooleanExplorerControl.
 */
using ExplorerFramework;
using MaxBooleanBindings;

namespace MaxCustomControls.BaseBooleanControls
{
    class SelectAllBooleansCommand : Command
    {
        #region Private Variables

        private static string kCommandName = MaxCustomControlResources.SelectAllCommand;

        #endregion

        #region Explorer Framework Template Methods

        /// <summary>
        /// Factory the command table calls once to create the single instance it registers.
        /// </summary>
        public static Command Create()
        {
            return new SelectAllBooleansCommand();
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
            RichBooleanExplorerControl vRichExplorerControl = this.Explorer as RichBooleanExplorerControl;
            if( vRichExplorerControl != null )
            {
                var vSelectTheseNodes = vRichExplorerControl.DataFacade.FindAll( node => node is TraversalSceneNode );
                vRichExplorerControl.ClearNodeSelection();
                vRichExplorerControl.SelectNodes( vSelectTheseNodes );
            }
        }

        /// <summary>
        /// Validity depends only on the type of the attached explorer.
        /// </summary>
        public override bool IsValid()
        {
            return (Explorer is RichBooleanExplorerControl);
        }
        #endregion
    }
}
