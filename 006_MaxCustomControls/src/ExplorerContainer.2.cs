using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using CSharpUtilities;
using ManagedServices;

namespace MaxCustomControls
{
	/// <summary>
	/// This class is a helper for developers to derive from so they can easily use the Scene Explorer
	/// within a modeless (dockable) dialog. It could be used within a modal dialog as well, but there
	/// isn't a lot of benefit to doing so.
	/// </summary>
	/// <remarks>
	/// This class doesn't require that you use it directly, it instead isolates for you a standard
	/// modeless setup you can use when creating your own dialog around the Scene Explorer. It was
	/// originally created to encapsulate all the work done in the SceneExplorer plugin
	/// (which uses it).
	///	Note that using this class does require that you use ExplorerContainerDockManager
	/// to get it registered with 3dsMax, and there are instructions in that class for doing
	/// that.
	/// </remarks>
	public class ExplorerContainer : MaxForm
	{
		#region Constructors

		/// <summary>
		/// Constructor - only protected to ensure no one attempts to instantiate the class.
		/// </summary>
		protected ExplorerContainer()
			: base()
		{
			// setup our closing handler
			FormClosing += new FormClosingEventHandler(HandleClosing);

			// Get called when the form is activated
			Activated += new EventHandler(HandleActivated);

			// process all hot keys at the form level
			KeyDown += new KeyEventHandler(HandleHotkey);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The current explorer (an <see cref="ExplorerControl"/>).
		/// </summary>
		/// <remarks>
		/// The intent is that this class can be derived to provide access to a standard
		/// <see cref="ExplorerControl"/> that will be setup and used to create a control
		/// the user can then insert into their dialog. The control this method returns must support
		/// being supplied as a parent for the <see cref="Explorer"/>.
		/// An example using an DevExpress TreeList is shown below:
		/// </remarks>
		/// <example>
		/// <code>
		/// /// <summary>
		/// /// The current explorer (an ExplorerControl).
		/// /// </summary>
		/// [MAXDescription("$Name_Parameter(IDS_EXPLORER_CONTROL)", VisibilityDefault = "no", AccessType = AccessType.read, Animatable = false)]
		/// public override ExplorerControl ExplorerControl
		/// {
		///     get
		///     {
		///         // Create the Explorer and an ExplorerTreeList (which is based
		///         // on TreeList) on demand.
		///         if (mExplorerControl == null)
		///         {
		///             mExplorerControl = new ExplorerControl();
		///             mTreeList = new ExplorerTreeList(mExplorerControl);
		/// 
		///             // Initialize the explorer's properties, we have the scene
		///             // traversal and the scene explorer node converter.
		///             mExplorerControl.Converter = new MaxNodeConverter();
		/// 
		///             // Set the parent of the ExplorerControl equal to a docked
		///             // control for better appearance, it will recusively search
		///             // for the first Container (in this case ExplorerTreeList).
		///             mExplorerControl.SetParent(pnlExplorerDock);
		///         }
		/// 
		///         return mExplorerControl;
		///     }
		/// }
		/// </code>
		/// </example>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual ExplorerControl ExplorerControl
		{
			// The base property always throws, so a derived class must override it. Every handler
			// below that touches ExplorerControl throws on the base class, even where it checks
			// for null.
			get { throw new NotImplementedException("Must be overridden and implemented in a derived class."); }
			set { throw new NotImplementedException( "Must be overridden and implemented in a derived class." ); }
		}

		/// <summary>
		/// This can be used to specialize the behavior of a dragged node when you handle the NodeDragDrop event.
		/// You need to supply a valid NodeCommand. This node command will have pertinent information pushed into
		/// it as you use it (things like source explorer, current move location, etc). You can then use these to
		/// check on the current state of the dragging and to do any additional processing you want.
		/// </summary>
		/// <remarks>
		/// This must be re-implemented for a derived class to work.
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual NodeCommand DragAndDropNodeCommand
		{
			// Returns null when no drag-and-drop handler is set. Otherwise it returns whatever
			// command the handler holds.
			get
			{
				if (mNodeDragAndDropCommandHandler == null)
				{
					return null;
				}

				return mNodeDragAndDropCommandHandler.NodeCommand;
			}
			set
			{
				// Only a real change is applied, and only when a handler exists. The new command
				// then takes the explorer from the old command, or from ExplorerControl if there
				// was no old command.
				if (mNodeDragAndDropCommandHandler != null &&
					mNodeDragAndDropCommandHandler.NodeCommand != value)
				{
					NodeCommand oldNodeCommand = mNodeDragAndDropCommandHandler.NodeCommand;
					mNodeDragAndDropCommandHandler.NodeCommand = value;
					if (value != null && oldNodeCommand != null)
					{
						// Store off the explorer in the old node command
						mNodeDragAndDropCommandHandler.NodeCommand.Explorer = oldNodeCommand.Explorer;
					}
					else if (value != null)
					{
						// Store off explorer info (as opposed to setting it to null). That way
						// we don't have to worry about if the user forgets to set the explorer in the node command.
						mNodeDragAndDropCommandHandler.NodeCommand.Explorer = this.ExplorerControl as ExplorerFramework.Explorer;
					}
				}
			}
		}

		#endregion

		#region Public and Protected Methods

		/// <summary>
		/// This is called when a hot key is pressed. The default implmentation currently handles
		/// the ctrl-F hot key to move the focus to the find field. This function can be reimplemented to do
		/// more when certain keys are pressed.
		/// </summary>
		/// <param name="sender">The sender of the key press.</param>
		/// <param name="e">Information about the key stroke.</param>
		protected virtual void HandleHotkey( object sender, KeyEventArgs e )
		{
			// Keystrokes already consumed elsewhere are left alone.
			if (e.Handled == false)
			{
				if (e.Control == true)
				{
					// Assume the key is consumed. The default case clears this so any unhandled
					// Ctrl combination keeps propagating.
					bool handled = true;
					switch (e.KeyCode)
					{
						// if the user typed ctrl-F move the input focus to the find text box
						case Keys.F:
							{
								this.ExplorerControl.SetFocusToFindField();
								break;
							}
						default:
							{
								// not handled, so reset it back
								handled = false;
								break;
							}
					}
					e.Handled = handled;
				}
			}
		}

		#endregion

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

		#region Public and Protected Menu Handling Methods

		/// <summary>
		/// Invoked when the selct children check item in the view menu is clicked.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleSelectChildrenCheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem menu = sender as ToolStripMenuItem;
			if (menu != null)
			{
				// The setter is only called when the value actually differs from the menu state.
				if (this.ExplorerControl.SelectChildren != menu.Checked)
				{
					this.ExplorerControl.SelectChildren = menu.Checked;
				}
			}

		}

		/// <summary>
		/// Invoked when the invert selection menu item is clicked in the node menu. Override this to handle it
		/// differently.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleInvertSelectionClick(object sender, EventArgs e)
		{
			this.ExplorerControl.InvertSelection();
		}

		/// <summary>
		/// Invoked when the unselect all menu item is clicked in the node menu. Override this to handle it
		/// differently.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleSelectNoneClick(object sender, EventArgs e)
		{
			this.ExplorerControl.ClearNodeSelection();
		}

		/// <summary>
		/// Invoked when the select all menu item is clicked in the node menu. Override this to handle it
		/// differently.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleSelectAllClick(object sender, EventArgs e)
		{
			this.ExplorerControl.SelectAll();
		}

		/// <summary>
		/// Invoked when the find → case sensitive menu item is clicked in the node menu. Override this to handle it
		/// differently.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleFindCaseSensitiveCheckedChanged(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null && this.ExplorerControl.FindHandler != null)
			{
				// A direct cast, so sender must be a ToolStripMenuItem or this throws
				// InvalidCastException.
				ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
				this.ExplorerControl.FindHandler.IsCaseSensitive = menuItem.Checked;
			}
		}

		/// <summary>
		/// Invoked when find → use regular expressions is checked or unchecked. When checked it
		/// turns on use of regular expressions as the find query string style, when unchecked it resets
		/// the find query string style to simple find.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleFindUsingRegularExpressionsClicked(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null && this.ExplorerControl.FindHandler != null)
			{
				// This toggles from the handler's current style, not from the menu's checked
				// state. Regex goes to Simple; any other style goes to Regex.
				if (FindStyle.Regex == this.ExplorerControl.FindHandler.FindStyleOption)
					this.ExplorerControl.FindHandler.FindStyleOption = FindStyle.Simple;
				else
					this.ExplorerControl.FindHandler.FindStyleOption = FindStyle.Regex;
			}
		}

		/// <summary>
		/// Invoked when find → use wildcards is checked or unchecked. When checked it
		/// turns on use of wildcards as the find query string style, when unchecked it resets
		/// the find query string style to simple find.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		protected void HandleFindUsingWildcardsClicked(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null && this.ExplorerControl.FindHandler != null)
			{
				// Same toggle as for regular expressions. Wildcards goes to Simple; any other
				// style goes to Wildcards.
				if (FindStyle.Wildcards == this.ExplorerControl.FindHandler.FindStyleOption)
					this.ExplorerControl.FindHandler.FindStyleOption = FindStyle.Simple;
				else
					this.ExplorerControl.FindHandler.FindStyleOption = FindStyle.Wildcards;
			}
		}

		/// <summary>
		/// Invoked from within the context menu opens event.
		/// </summary>
		/// <param name="findUsingRegularExpressionsMenuItem"></param>
		/// <param name="findUsingWildcardsMenuItem"></param>
		protected void UpdateFindStyleOptionMenuItems(ToolStripMenuItem findUsingRegularExpressionsMenuItem, ToolStripMenuItem findUsingWildcardsMenuItem)
		{
			if (this.ExplorerControl != null && this.ExplorerControl.FindHandler != null)
			{
				// At most one of the two items ends up checked. Simple, or any unknown style,
				// clears both.
				switch (this.ExplorerControl.FindHandler.FindStyleOption)
				{
					case FindStyle.Regex:
						{
							findUsingRegularExpressionsMenuItem.Checked = true;
							findUsingWildcardsMenuItem.Checked = false;
							break;
						}
					case FindStyle.Wildcards:
						{
							findUsingRegularExpressionsMenuItem.Checked = false;
							findUsingWildcardsMenuItem.Checked = true;
							break;
						}
					case FindStyle.Simple:
					default:
						{
							findUsingRegularExpressionsMenuItem.Checked = false;
							findUsingWildcardsMenuItem.Checked = false;
							break;
						}
				}
			}
		}

		/// <summary>
		/// Handles when the find toolbar menu checkmark is check or uncheck. This will turn on/off the appropriate find toolbar on the
		/// on the explorer.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		internal void HandleShowFindToolbarCheckedChanged(object sender, EventArgs e)
		{
			// Neither a missing toolbar nor a sender that is not a menu item changes anything.
			if (this.ExplorerControl != null &&
				this.ExplorerControl.FindToolBar != null)
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem != null)
				{
					this.ExplorerControl.FindToolBar.Visible = menuItem.Checked;
				}
			}
		}

		/// <summary>
		/// Handles when the view selector toolbar menu checkmark is check or uncheck. This will turn on/off 
		/// the appropriate view selector toolbar on the explorer.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		internal void HandleShowViewSelectorToolbarCheckedChanged(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null &&
				this.ExplorerControl.ViewSelectorToolBar != null)
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem != null)
				{
					this.ExplorerControl.ViewSelectorToolBar.Visible = menuItem.Checked;
				}
			}
		}

		/// <summary>
		/// Handles when the selection toolbar menu checkmark is check or uncheck. This will turn on/off 
		/// the appropriate selection toolbar on the explorer.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		internal void HandleShowSelectionToolbarCheckedChanged(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null &&
				this.ExplorerControl.SelectionToolBar != null)
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem != null)
				{
					this.ExplorerControl.SelectionToolBar.Visible = menuItem.Checked;
				}
			}
		}

		/// <summary>
		/// Handles when the tools toolbar menu checkmark is check or uncheck. This will turn on/off 
		/// the appropriate tools toolbar on the explorer.
		/// </summary>
		/// <param name="sender">The object responsible for generating the event with the value.</param>
		/// <param name="e">The event arguments bound to the event.</param>
		internal void HandleShowToolsToolbarCheckedChanged(object sender, EventArgs e)
		{
			if (this.ExplorerControl != null &&
				this.ExplorerControl.ToolsToolBar != null)
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem != null)
				{
					this.ExplorerControl.ToolsToolBar.Visible = menuItem.Checked;
				}
			}
		}

		/// <summary>
		/// Adds a group of commands to the supplied menu item, it will create a <see cref="CommandMenuItem"/>
		/// for each command.
		/// </summary>
		/// <param name="menuItem">The menu to add the commands to.</param>
		/// <param name="explorer">The explorer all the commands should reference when adding the menu items.</param>
		/// <param name="commands">The collection of commands to add to the menu.</param>
		internal void AddCommandsGroupToMenuItem(ToolStripMenuItem menuItem, Explorer explorer, IEnumerable<Command> commands)
		{
			// don't bother if we don't have both valid data
			if (menuItem != null && commands != null)
			{
				// add each command to the file menu
				foreach (Command command in commands)
				{
					// This overwrites each command's Explorer, so all commands in the group point
					// to the supplied explorer. Items are appended in enumeration order.
					command.Explorer = explorer;
					CommandMenuItem menu = new CommandMenuItem();
					menu.Command = command;

					// add the item to the menu
					menuItem.DropDownItems.Add(menu);
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Closing asks the explorer to report its view as modified.
		/// </summary>
		private void HandleClosing(object sender, FormClosingEventArgs e)
		{
			// remove this closing handler, so extra calls wont be caused by derived classes that call
			// this base's handler.
			FormClosing -= new FormClosingEventHandler(HandleClosing);

			if(ExplorerControl != null)
			{
				ExplorerControl.RequestViewModified();
			}
		}

		private void HandleActivated(object sender, EventArgs e)
		{
			if (Visible == true)
			{
				// On certain versions of 3dsMax we should set the findbox focus only once.
				if (mSetFindFocusOnce == true)
				{
					// this is because the SceneExplorer plug-in docks itself to the right and
					// doesn't become visible until after this event, so we call DoEvents to
					// let the message pump update and then prior to setting the focus we check 
					// if the dialog is visible.
					Application.DoEvents();
					
					this.ExplorerControl.SetFocusToFindField();
					// Cleared only after the first activation while visible. Activations while
					// hidden leave the one-time focus pending.
					mSetFindFocusOnce = false;
				}
			}
		}

		internal void HandleMenuStripMouseDown(object sender, MouseEventArgs e)
		{
			// Only a right click opens the viewport menu, and only while visible in an extended
			// viewport. It opens at the click coordinates relative to the form.
			if ( Visible && AppSDK.IsExtendedViewport( Handle ) && (e.Button == MouseButtons.Right))
			{
				// pop up the viewport menu, where x and y are the current coordinates being displayed
				AppSDK.PutUpViewMenu( Handle, e.X, e.Y );
			}
		}

		internal void RouteKeyEventToApplication(object sender, RoutedKeyEventArgs e)
		{
			// Only key down events (WM_KEYDOWN) will get routed
			if (0x0100 == (int)e.Event)
			{
				// Note, this logic is extracted from the ProcessKeyPreview function
				// to pass some key events up to 3dsmax. These events are sent to this form
				// first, and manually processed after they fail ProcessKeyPreview.
				AppSDK.TranslateAndDispatchMessageToApplication(e.Event, mKeyEventLParam, mKeyEventWParam);

				// Cleared after dispatch so a later routed event does not reuse stale key
				// parameters.
				mKeyEventLParam = IntPtr.Zero;
				mKeyEventWParam = IntPtr.Zero;
			}
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// Only the key down case (WM_KEYDOWN) is handled at this point.
			if (0x0100 == m.Msg)
			{
				// Store this off to use in the manual processing attempt post the
				// IsKeyInput Function. If this function returns false, this message will
				// never hit the WndProc of this specific control.
				mKeyEventLParam = m.LParam;
				// Captured before the base call, whatever it returns. A later
				// RouteKeyEventToApplication needs these values because the message may never
				// reach WndProc.
				mKeyEventWParam = m.WParam;
			}

			// Return normally.
			return base.ProcessKeyPreview(ref m);
		}

		protected override void WndProc(ref Message m)
		{
			// fix problem of dialog painting over the entire area, see:
			// "JIRA 5: Scene Explorer Floating and Container dock into main 3dsmax panel displays as a white square"
			if (WM_PAINT == m.Msg)
			{
				// WM_PAINT goes straight to the default window procedure, bypassing the Form's
				// paint processing. All other messages take the normal path.
				DefWndProc(ref m);
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		#endregion

		#region Private Fields

		private IntPtr			mKeyEventLParam;
		private IntPtr			mKeyEventWParam;

		private NodeCommandEventHandler		mNodeDragAndDropCommandHandler = new NodeCommandEventHandler();

		/// <summary>
		/// True until the first visible activation, then set false for good.
		/// </summary>
		private bool			mSetFindFocusOnce = true;															// field focus only assigns for the initial max environment load, not each and every time

		#endregion

		#region Constants

		private const uint WM_PAINT = 0x0000000F;

		#endregion
	}
}
