/*
 * Checkable command that flips DisplayVertexCreases on the RichCreaseExplorerControl it is
 * attached to. Its checked state stays in step with the control because it subscribes to the
 * control's DisplayVertexCreasesChanged event whenever its Explorer is set. It always unsubscribes
 * from the previous control first, so a detached control no longer updates it. IsChecked reads the
 * flag straight from the control.
 */
using System;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseCreaseControls
{
    internal class ToggleDisplayVertexCreasesCommand : CheckableCommand
    {
        #region Private Variables

        private static string kCommandName = MaxCustomControlResources.DisplayVertexCreaseSetsText;

        #endregion

        /// <summary>
        /// Private, so instances are made only through Create.
        /// </summary>
        private ToggleDisplayVertexCreasesCommand()
        {
        }

        #region Explorer Framework Template Methods

        public static ToggleDisplayVertexCreasesCommand Create()
        {
            return new ToggleDisplayVertexCreasesCommand();
        }

        public override bool Cancelable
        {
            get { return false; }
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // Unsubscribes from the current explorer before it is replaced. Without this, the
                // old control would keep calling this command.
                var vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
                if (vRichExplorerControl != null)
                {
                    vRichExplorerControl.DisplayVertexCreasesChanged -= HandleShowVertexCreasesChanged;
                }
                
                base.Explorer = value;

                vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
                if (vRichExplorerControl != null)
                {
                    vRichExplorerControl.DisplayVertexCreasesChanged += HandleShowVertexCreasesChanged;
                }
            }
        } 

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            RichCreaseExplorerControl vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
            if (vRichExplorerControl != null)
            {
                // The property setter raises DisplayVertexCreasesChanged, which reaches
                // UpdateCheckedState through HandleShowVertexCreasesChanged. If the traversal is
                // not a crease traversal, the setter changes nothing and the check mark stays as
                // it is.
                vRichExplorerControl.DisplayVertexCreases = !vRichExplorerControl.DisplayVertexCreases;
            }
        }

        public override bool IsValid()
        {
            RichCreaseExplorerControl vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
            return vRichExplorerControl != null;
        }

        #endregion

        #region CheckableCommand Template Methods

        /// <summary>
        /// False when no rich crease explorer is attached, and otherwise the current value of its
        /// vertex crease flag.
        /// </summary>
        protected override bool IsChecked()
        {
            RichCreaseExplorerControl vRichExplorerControl = this.Explorer as RichCreaseExplorerControl;
            return vRichExplorerControl != null && vRichExplorerControl.DisplayVertexCreases;
        }

        #endregion

        #region Helper Functions

        private void HandleShowVertexCreasesChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        #endregion
    }
}
