using System.Collections.Generic;
using System.Windows.Forms;

using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Builds menu items that are bound to commands and to an explorer.
    /// </summary>
    class CommandUtilites
    {
        internal static CommandMenuItem CreateCommandMenuItem(Command command, ExplorerControl explorer)
        {
            CommandMenuItem menuItem = new CommandMenuItem();
            // The explorer is set before the command is attached, so the item sees a command that
            // is already bound.
            command.Explorer = explorer;
            menuItem.Command = command;
            return menuItem;
        }

        // Called to create a dropdown menu tool strip menu item hub for a list of menu items
        // The hub becomes part of the Edit menu, and each of the items become dropdown entries
        internal static ToolStripMenuItem CreateCommandsGroupMenuItem(string MenuItemDescription, IEnumerable<Command> commands, ExplorerControl explorer)
        {
            // A null list gives a null item rather than an empty group; an empty list gives a
            // group with no entries.
            if (commands == null)
            {
                return null;
            }

            ToolStripMenuItem groupTemp = new ToolStripMenuItem(MenuItemDescription);
            foreach (Command command in commands)
            {
                // Also set inside CreateCommandMenuItem, so the explorer is assigned twice.
                command.Explorer = explorer;
                CommandMenuItem menuItem = CreateCommandMenuItem(command, explorer);
                groupTemp.DropDownItems.Add(menuItem);
            }

            return groupTemp;
        }
    }
}
