using MaxCustomControls.CommandSystem;
using ExplorerFramework;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Checkable command to enable/disable 
    /// the vertex creases 
    /// </summary>
    internal class ToggleDisplayVertexCreasesCommand : CheckableCommand
    {
        /// <summary>
        /// Name of the command
        /// </summary>
        private static string kCommandName;

        /// <summary>
        /// Factory method for ToggleDisplayVertexCreasesCommand
        /// </summary>
        /// <returns>New ToggleDisplayVertexCreasesCommand</returns>
        static public ToggleDisplayVertexCreasesCommand Create()
        {
            return new ToggleDisplayVertexCreasesCommand();
        }

        /// <summary>
        /// static constructor to initialize the fields
        /// </summary>
        static ToggleDisplayVertexCreasesCommand()
        {
            kCommandName =
                MaxCustomControlResources.DisplayVertexCreaseSetsText;
        }

        /// <summary>
        /// Use the factory method to create this command
        /// </summary>
        private ToggleDisplayVertexCreasesCommand()
        {
        }

        #region Properties

        /// <summary>
        /// Flag that tells the command engine whether or not the command
        /// is cancelable (register this command in the undo history). 
        /// Always return false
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

        /// <summary>
        /// Gets or sets the explorer that the command is associated with
        /// </summary>
        override public ExplorerFramework.Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            // The handler is moved from the old explorer to the new one, so the checked state
            // follows only the current explorer and the old explorer holds no reference to this
            // command.
            set
            {
                // Remove this command as a listener from the previous
                // explorer
                RichCreaseExplorerControl oldExplorer = this.Explorer
                    as RichCreaseExplorerControl;
                if (oldExplorer != null)
                {
                    // Removal works with a new delegate because delegate equality compares the
                    // target and the method.
                    oldExplorer.DisplayVertexCreasesChanged -=
                        new System.EventHandler(this.HandleShowVertexCreasesChanged);
                }

                base.Explorer = value;

                // Register the command as a listener in the new
                // explorer
                RichCreaseExplorerControl newExplorer = this.Explorer
                    as RichCreaseExplorerControl;
                if (newExplorer != null)
                {
                    newExplorer.DisplayVertexCreasesChanged +=
                        new System.EventHandler(this.HandleShowVertexCreasesChanged);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// cancel this command. This command has no 
        /// state to cancel so do nothing.
        /// </summary>
        override public void Cancel()
        {
            // do nothing
        }

        /// <summary>
        /// Command executed when the command is activated.
        /// In this case toggle DisplayVertexCreases
        /// </summary>
        override public void Execute()
        {
            RichCreaseExplorerControl control = this.Explorer as RichCreaseExplorerControl;
            if (control != null)
            {
                // The property setter does nothing when the traversal is not a crease traversal,
                // so the toggle then has no effect.
                control.DisplayVertexCreases = !control.DisplayVertexCreases;
            }
        }

        /// <summary>
        /// This command is valid if the Explorer this command is associated
        /// with is of type RichCreaseExplorerControl
        /// </summary>
        /// <returns>True if the Explorer is a RichCreaseExplorerControl</returns>
        override public bool IsValid()
        {
            RichCreaseExplorerControl control = this.Explorer as RichCreaseExplorerControl;
            return control != null;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Check whether DisplayVertexCreases is true
        /// </summary>
        /// <returns>True if DisplayVertexCreases is true</returns>
        protected override bool IsChecked()
        {
            RichCreaseExplorerControl control = this.Explorer as RichCreaseExplorerControl;
            return control != null && control.DisplayVertexCreases;
        }

        #endregion
        #region Private methods
        /// <summary>
        /// Update the checked state when DisplayVertexCreases is changed
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event args</param>
        private void HandleShowVertexCreasesChanged(object sender, System.EventArgs e)
        {
            UpdateCheckedState();
        }
        #endregion
    }
}
