/*
 * A command that asks an ExplorerControl to open its column customization. Because it inherits
 * StubCommand, it cannot be cancelled and reports itself valid even without an Explorer. Execute
 * does nothing unless the Explorer is an ExplorerControl.
 */
using System;
using ExplorerFramework;


namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for launching the ColumnCustomizationDialog in an ExplorerControl
    /// </summary>
    internal class LaunchColumnChooserCommand : StubCommand
    {
        /// <summary>
        /// Starts empty and is replaced with the resource text by the static constructor, before
        /// any instance can read it.
        /// </summary>
        private static string kCommandName = String.Empty;

        /// <summary>
        /// Factory for LaunchColumnChooserCommands
        /// </summary>
        /// <returns>A new LaunchColumnChooserCommand</returns>
        public static Command Create() 
        {
            return new LaunchColumnChooserCommand();
        }

        public override String Name
        {
            get { return kCommandName; }
        }


        public override void Execute()
        {
            // we need an ExplorerControl to call LaunchColumnCustomization
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            // Any other Explorer, or none, leaves the command with no effect.
            if ( explorerControl != null )
            {
                explorerControl.LaunchColumnCustomization();
            }
        }

        /// <summary>
        /// Private Constructor.
        /// </summary>
        private LaunchColumnChooserCommand() : base() 
        { 
        }
        
        static LaunchColumnChooserCommand()
        {
            kCommandName = String.Empty;
            kCommandName = MaxCustomControlResources.ColumnChooserText;
        }

    }//LaunchColumnChooserCommand class
}//namespace
