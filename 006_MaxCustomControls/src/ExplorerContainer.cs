/*
 * Provides a base form for an explorer window that wires the embedded ExplorerControl to hotkeys,
 * find options, selection commands, toolbar toggles and the drag-and-drop command. Derived forms
 * must override ExplorerControl, because the base property throws and almost every handler here
 * uses it. The constructor hooks closing, activation and key-down events. Key-down messages are
 * captured in ProcessKeyPreview so that RouteKeyEventToApplication can later pass their raw
 * parameters to the application through AppSDK. Paint messages skip the base WndProc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ManagedServices;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using CSharpUtilities;

namespace MaxCustomControls
{
    public class ExplorerContainer : MaxForm
    {
        /// <summary>
        /// Holds the lParam and wParam of the last WM_KEYDOWN seen by ProcessKeyPreview until
        /// RouteKeyEventToApplication sends them on and clears them.
        /// </summary>
        private IntPtr mKeyEventLParam;
        private IntPtr mKeyEventWParam;
        /// <summary>
        /// Starts true and is cleared after the first visible activation, so the find field gets
        /// focus automatically only once.
        /// </summary>
        private bool mSetFindFocusOnce = true;
        private NodeCommandEventHandler mNodeDragAndDropCommandHandler = new NodeCommandEventHandler();

        private const uint WM_PAINT = 0x000F;
        private const int WM_KEYDOWN = 0x0100;

        protected ExplorerContainer()
        {
            FormClosing += new FormClosingEventHandler(HandleClosing);

            Activated += new EventHandler(HandleActivated);
            KeyDown += new KeyEventHandler(HandleHotkey);
        }

        protected virtual void HandleHotkey(object sender, KeyEventArgs e)
        {
            // Only unhandled Ctrl combinations are looked at. Ctrl+F moves focus to the find field
            // and is marked handled; other Ctrl keys are left unhandled so other handlers still
            // see them.
            if (!e.Handled && e.Control)
            {
                bool changeHandled = true;

                if (e.KeyCode == Keys.F)
                {
                    ExplorerControl.SetFocusToFindField();
                }
                else
                {
                    changeHandled = false;
                }

                e.Handled = changeHandled;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ExplorerControl ExplorerControl
        {
            // Throws in both accessors, so any handler here fails unless a derived form overrides
            // this property.
            get { throw new NotImplementedException("Must be overridden and implemented in a derived class."); }
            set { throw new NotImplementedException("Must be overridden and implemented in a derived class."); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ExplorerFramework.NodeCommand DragAndDropNodeCommand
        {
            get
            {
                if (null == mNodeDragAndDropCommandHandler)
                {
                    return null;
                }

                return mNodeDragAndDropCommandHandler.NodeCommand;
            }

            set
            {
                // Acts only when the new command differs from the current one. The new command
                // inherits the old command's Explorer, or this form's ExplorerControl when there
                // was no earlier command.
                if (null != mNodeDragAndDropCommandHandler && mNodeDragAndDropCommandHandler.NodeCommand != value)
                {
                    ExplorerFramework.NodeCommand existingCommand = mNodeDragAndDropCommandHandler.NodeCommand;
                    mNodeDragAndDropCommandHandler.NodeCommand = value;

                    if (null != value && existingCommand != null)
                    {
                        mNodeDragAndDropCommandHandler.NodeCommand.Explorer = existingCommand.Explorer;
                    }
                    else if (null != value)
                    {
                        mNodeDragAndDropCommandHandler.NodeCommand.Explorer = ExplorerControl;
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected virtual NodeCommandEventHandler DragAndDropCommandHandler
        {
            get
            {
                return mNodeDragAndDropCommandHandler;
            }
            set
            {
                mNodeDragAndDropCommandHandler = value;
            }
        }

        protected void HandleSelectChildrenCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem selectChildrenMenuItem = sender as ToolStripMenuItem;
            // Writes SelectChildren only when it differs from the menu item's check state, which
            // avoids setting the same value again.
            if (null != selectChildrenMenuItem &&
                ExplorerControl.SelectChildren != selectChildrenMenuItem.Checked)
            {
                ExplorerControl.SelectChildren = selectChildrenMenuItem.Checked;
            }
        }

        protected void HandleInvertSelectionClick(object sender, EventArgs e)
        {
            ExplorerControl.InvertSelection();
        }

        protected void HandleSelectNoneClick(object sender, EventArgs e)
        {
            ExplorerControl.ClearNodeSelection();
        }

        protected void HandleSelectAllClick(object sender, EventArgs e)
        {
            ExplorerControl.SelectAll();
        }

        protected void HandleFindCaseSensitiveCheckedChanged(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.FindHandler)
            {
                return;
            }
            // Expects the sender to be a ToolStripMenuItem, because it casts directly instead of
            // using as.
            ToolStripMenuItem findCaseSensitiveMenuItem = (ToolStripMenuItem)sender;
            ExplorerControl.FindHandler.IsCaseSensitive = findCaseSensitiveMenuItem.Checked;
        }

        protected void HandleFindUsingRegularExpressionsClicked(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.FindHandler)
            {
                return;
            }

            // Toggles between Regex and Simple. Choosing Regex while Wildcard is active switches
            // straight to Regex, so the two modes never apply together.
            if (FindStyle.Regex == ExplorerControl.FindHandler.FindStyleOption)
            {
                ExplorerControl.FindHandler.FindStyleOption = FindStyle.Simple;
            }
            else
            {
                ExplorerControl.FindHandler.FindStyleOption = FindStyle.Regex;
            }
        }

        protected void HandleFindUsingWildcardsClicked(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.FindHandler)
            {
                return;
            }
            // Mirrors the regex toggle: a second click returns to Simple, and a click from Regex
            // switches to Wildcard.
            if (FindStyle.Wildcard == ExplorerControl.FindHandler.FindStyleOption)
            {
                ExplorerControl.FindHandler.FindStyleOption = FindStyle.Simple;
            }
            else
            {
                ExplorerControl.FindHandler.FindStyleOption = FindStyle.Wildcard;
            }
        }

        protected void UpdateFindStyleOptionMenuItems(
            ToolStripMenuItem findUsingRegularExpressionsMenuItem, 
            ToolStripMenuItem findUsingWildcardsMenuItem)
        {
            if (null == ExplorerControl || null == ExplorerControl.FindHandler)
            {
                return;
            }
            
            // Syncs both menu checks to the current find style; Simple, and any unlisted value,
            // clears both checks.
            switch (ExplorerControl.FindHandler.FindStyleOption)
            {
                case FindStyle.Regex:
                    findUsingRegularExpressionsMenuItem.Checked = true;
                    findUsingWildcardsMenuItem.Checked = false;
                    break;
                case FindStyle.Wildcard:
                    findUsingRegularExpressionsMenuItem.Checked = false;
                    findUsingWildcardsMenuItem.Checked = true;
                    break;
                case FindStyle.Simple:
                default:
                    findUsingRegularExpressionsMenuItem.Checked = false;
                    findUsingWildcardsMenuItem.Checked = false;
                    break;
            }
        }

        internal void HandleShowFindToolbarCheckedChanged(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.FindToolBar)
            {
                return;
            }

            // Each toolbar toggle below copies the menu item's Checked state to the toolbar's
            // visibility, and ignores senders that are not menu items.
            ToolStripMenuItem showFindToolBarMenuItem = sender as ToolStripMenuItem;
            if (null != showFindToolBarMenuItem)
            {
                ExplorerControl.FindToolBar.Visible = showFindToolBarMenuItem.Checked;
            }
        }

        internal void HandleShowViewSelectorToolbarCheckedChanged(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.ViewSelectorToolBar)
            {
                return;
            }

            ToolStripMenuItem showViewSelectorToolBarMenuItem = sender as ToolStripMenuItem;
            if (null != showViewSelectorToolBarMenuItem)
            {
                ExplorerControl.ViewSelectorToolBar.Visible = showViewSelectorToolBarMenuItem.Checked;
            }
        }

        internal void HandleShowSelectionToolbarCheckedChanged(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.SelectionToolBar)
            {
                return;
            }

            ToolStripMenuItem showSelectionToolBarMenuItem = sender as ToolStripMenuItem;
            if (null != showSelectionToolBarMenuItem)
            {
                ExplorerControl.SelectionToolBar.Visible = showSelectionToolBarMenuItem.Checked;
            }
        }

        internal void HandleShowToolsToolbarCheckedChanged(object sender, EventArgs e)
        {
            if (null == ExplorerControl || null == ExplorerControl.ToolsToolBar)
            {
                return;
            }

            ToolStripMenuItem showCommandsToolBarMenuItem = sender as ToolStripMenuItem;
            if (null != showCommandsToolBarMenuItem)
            {
                ExplorerControl.ToolsToolBar.Visible = showCommandsToolBarMenuItem.Checked;
            }
        }

        internal void AddCommandsGroupToMenuItem(
            ToolStripMenuItem menuItem, 
            Explorer explorer, 
            IEnumerable<ExplorerFramework.Command> commands)
        {
            if (null == menuItem || null == commands)
            {
                return;
            }
            // Changes each command by assigning the given explorer to it, then wraps it in a
            // CommandMenuItem and appends it in enumeration order.
            foreach (ExplorerFramework.Command command in commands)
            {
                command.Explorer = explorer;
                var explorerCommand = new CommandSystem.CommandMenuItem();
                explorerCommand.Command = command;
                menuItem.DropDownItems.Add(explorerCommand);
            }
        }

        private void HandleClosing(Object sender, FormClosingEventArgs e)
        {
            // Unhooks itself first, so the view-modified request runs once even if closing is
            // raised again.
            FormClosing -= new FormClosingEventHandler(HandleClosing);

            if (null != ExplorerControl)
            {
                ExplorerControl.RequestViewModified();
            }
        }

        private void HandleActivated(object sender, EventArgs e)
        {
            // Application.DoEvents runs pending messages before focus moves to the find field.
            // Because ExplorerControl is not checked for null here, the override must return a
            // control by the time the form first becomes visible.
            if (Visible && mSetFindFocusOnce)
            {
                Application.DoEvents();
                ExplorerControl.SetFocusToFindField();
                mSetFindFocusOnce = false;
            }
        }

        internal void HandleMenuStripMouseDown(object sender, MouseEventArgs e)
        {
            // Shows the view menu only for a right click on a visible form whose handle AppSDK
            // reports as an extended viewport, at the mouse position in the sender's coordinates.
            if (Visible && AppSDK.IsExtendedViewport(Handle) && MouseButtons.Right == e.Button)
            {
                AppSDK.PutUpViewMenu(Handle, e.X, e.Y);
            }
        }

        internal void RouteKeyEventToApplication(object sender, CSharpUtilities.RoutedKeyEventArgs e)
        {
            // Forwards only key-down events, using the parameters saved by ProcessKeyPreview, and
            // then clears them so they are not sent again.
            if (WM_KEYDOWN == (int)e.Event)
            {
                AppSDK.TranslateAndDispatchMessageToApplication(e.Event, mKeyEventLParam, mKeyEventWParam);

                mKeyEventLParam = IntPtr.Zero;
                mKeyEventWParam = IntPtr.Zero;
            }
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Saves the raw key-down parameters before normal key handling continues; the message
            // itself is not changed.
            if (WM_KEYDOWN == m.Msg)
            {
                mKeyEventLParam = m.LParam;
                mKeyEventWParam = m.WParam;
            }

            return base.ProcessKeyPreview(ref m);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_PAINT goes straight to the default window procedure, so the base classes' WndProc
            // paint handling does not run for this form; every other message takes the normal
            // path.
            if (m.Msg == WM_PAINT)
            {
                DefWndProc(ref m);

                return;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
