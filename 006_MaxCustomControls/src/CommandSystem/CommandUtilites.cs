/*
 * Helpers that bind Explorer commands to a given ExplorerControl and wrap them in menu items.
 * CreateCommandsGroupMenuItem builds a parent item with the given caption. It then adds one
 * CommandMenuItem per command to that item's drop-down, each made by CreateCommandMenuItem.
 */
using System.Collections.Generic;
using ExplorerFramework;
using System.Windows.Forms;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Utility method for managing Explorer Caused commands.
    /// </summary>
    internal class CommandUtilites
    {
        /// <summary>
        /// Creates a command menu item by binding an ExplorerFramework Command and Explorer Control.
        /// </summary>
        /// <param name="command">The explorer framework command to create the menu item from</param>
        /// <param name="explorer">The explorer that the specified command should use to comnfigure itself</param>
        /// <returns>A CommandMenu item created from the Command and explorer control.</returns>
        internal static CommandMenuItem CreateCommandMenuItem(Command command, ExplorerControl explorer)
        {
            CommandMenuItem item = new CommandMenuItem();
            // The Explorer is set before the item receives the command, so the item sees a command
            // already bound to the control. The command object itself is changed, so a command
            // shared elsewhere now points at this explorer too.
            command.Explorer = explorer;
            item.Command = command;
            return item;
        }

        /// <summary>
        /// Utility method for building up a command group drop down menu for customizing column visiblity in a explorer control.
        /// </summary>
        /// <param name="MenuItemDescription">Description to use for the menu item that the commands are hosted from.</param>
        /// <param name="commands">Collection of commands to add to the drop down menu item of the group</param>
        /// <param name="explorer">Explorer Control that should be used to configure all the commands with</param>
        /// <returns></returns>
        internal static ToolStripMenuItem CreateCommandsGroupMenuItem(string MenuItemDescription, IEnumerable<Command> commands, ExplorerControl explorer)
        {
            // A null collection yields null rather than an empty menu, so callers must check the
            // result. An empty collection yields a menu item with no drop-down entries.
            if(commands == null)
            {
                return null;
            }
            ToolStripMenuItem groupMenuItem = new ToolStripMenuItem(MenuItemDescription);
            foreach(Command cmd in commands)
            {
                cmd.Explorer = explorer;
                // Entries are added in the order the collection yields them.
                CommandMenuItem column = CreateCommandMenuItem(cmd, explorer);
                groupMenuItem.DropDownItems.Add(column);
            }

            return groupMenuItem;
        }

    }//CommandUtilites class
}//namespace
