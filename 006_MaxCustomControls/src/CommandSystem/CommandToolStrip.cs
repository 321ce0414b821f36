/*
 * Builds a toolbar of command buttons and keeps every command it hosts pointed at the same
 * Explorer. Adding or inserting a button first registers its command. Registering gives the
 * command the current Explorer and records it once in a list. Setting the Explorer later walks
 * that list, so commands added before the Explorer was known still receive it. Each button takes
 * its name, text and tooltip from the command's Name. An optional icon size turns off auto sizing
 * and is passed through DPIUtilities.DPIScaleDimension.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Class for creating a ToolStrip and adding commands to it
    /// </summary>
    internal class CommandToolStrip : MaxToolStrip
    {
        ///<summary>
        /// Explorer object that owns this toolstrip and all its commands
        /// </summary>
        private Explorer mExplorer = null;
        /// <summary>
        /// Every command registered through this toolstrip, each held once. The Explorer setter
        /// walks this list, so commands added before the Explorer was assigned are updated too.
        /// </summary>
        private List<Command> mAllCommands = new List<Command>();

        ///<summary>
        /// Inherited Constructor
        /// </summary>
        public CommandToolStrip()
        {
        }

        ///<summary>
        /// Whenever this is set we need to set the explorer of all our commands
        /// </summary>
        public Explorer Explorer
        {
            get { return mExplorer; }
            // Null is passed on like any other value, so clearing the toolstrip's Explorer also
            // clears it on every registered command.
            set
            {
                mExplorer = value;
                foreach (Command c in mAllCommands)
                c.Explorer = value;
            }

        }

        /// <summary>
        /// Create a CommandButton that is associated with a specific
        /// command and add it to this toolstrip
        /// </summary>
        /// <param name="command">Associated command</param>
        /// <param name="icon">Icon resource that will become the button icon</param>
        /// <param name="iconSize">(Optional) If set, the image will be resized to this size</param>
        /// <returns>The new button</returns>
        public CommandToolStripButton AddCommandButton(Command command, Image icon, Size? iconSize = null)
        {
            // Registering first means the command already carries the current Explorer, possibly
            // null, before the button is bound to it.
            RegisterCommand(command);
            CommandToolStripButton b = new CommandToolStripButton();

            b.Name = command.Name;
            b.Command = command;
            b.Text = command.Name;
            b.ToolTipText = command.Name;
            b.Image = icon;
            // A missing size becomes the marker (-1, -1). Only the width is compared with the
            // marker, so any supplied width other than -1 switches the button to a fixed size.
            Size s = iconSize ?? new Size(-1, -1);
            if (s.Width != -1)
            {
                // AutoSize is turned off so the toolstrip keeps the scaled width and height
                // instead of measuring the button itself.
                int w = DPIUtilities.DPIScaleDimension(s.Width);
                int h = DPIUtilities.DPIScaleDimension(s.Height);
                b.AutoSize = false;
                b.Width = w;
                b.Height = h;
            }
            Items.Add(b);

            return b;
        }

        /// <summary>
        /// Create a CommandButton that is associated with a specific
        /// command and insert it into this toolstrip
        /// </summary>
        /// <param name="index">Index at which to insert command into toolbar</param>
        /// <param name="command">Associated command</param>
        /// <param name="icon">Icon resource that will become the button icon</param>
        public void InsertCommandButton(int index, Command command, Image icon)
        {
            // An index outside 0..Items.Count is ignored: the command is not registered and no
            // button is made. An index equal to Items.Count appends at the end. Unlike
            // AddCommandButton, this takes no icon size and returns nothing.
            if (index >= 0 && index <= Items.Count)
            {
                RegisterCommand(command);
                CommandToolStripButton b = new CommandToolStripButton();

                b.Name = command.Name;
                b.Command = command;
                b.Text = command.Name;
                b.ToolTipText = command.Name;
                b.Image = icon;

                Items.Insert(index, b);
            }
        }

        /// <summary>
        /// Associates the command with this command bar and adds it to the list
        /// </summary>
        /// <param name="command">the command</param>
        private void RegisterCommand(Command command)
        {
            // The Explorer is assigned even when the command is already listed, so registering it
            // again rebinds it to this toolstrip's Explorer. The Contains test keeps a command
            // shared by two buttons from being listed twice.
            command.Explorer = mExplorer;
            if (!mAllCommands.Contains(command))
            {
                mAllCommands.Add(command);
            }

        }
    }//CommandToolStrip class

}//namespace
