using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using UiViewModels.Actions;

/// <summary>
/// Presents Windows Forms dockable content as WPF dockable content, so that a native CUI frame can host it like any
/// WPF element: the content it creates is a WindowsFormsHost holding the control the wrapped content creates.
/// Everything else is the wrapped content's.
/// </summary>
public class WinFormsCuiContentAdapter : ICuiDockableContent
{
	private readonly ICuiDockableContent content;

	public WinFormsCuiContentAdapter(ICuiDockableContent content)
	{
		this.content = content;
	}

	public Type ContentType
	{
		get { return typeof(WindowsFormsHost); }
	}

	public object CreateDockableContent()
	{
		return new WindowsFormsHost { Child = (Control)content.CreateDockableContent() };
	}

	/// <summary>
	/// Takes the host returned by CreateDockableContent and hands its control to the wrapped content.
	/// </summary>
	public void SetContentDockMode(object dockableContent, DockStates.Dock dockMode)
	{
		content.SetContentDockMode(((WindowsFormsHost)dockableContent).Child, dockMode);
	}

	public string WindowTitle { get { return content.WindowTitle; } }
	public bool InvalidateOnMoved { get { return content.InvalidateOnMoved; } }
	public bool DestroyOnClose { get { return content.DestroyOnClose; } set { content.DestroyOnClose = value; } }
	public DockStates.Dock DockingModes { get { return content.DockingModes; } }
	public bool DocksMaximized { get { return content.DocksMaximized; } }
	public bool NeedsKeyboardFocus { get { return content.NeedsKeyboardFocus; } }
	public bool IsMainContent { get { return content.IsMainContent; } }
	public string ActionText { get { return content.ActionText; } }
	public string Category { get { return content.Category; } }
	public string InternalActionText { get { return content.InternalActionText; } }
	public string InternalCategory { get { return content.InternalCategory; } }
	public string ButtonText { get { return content.ButtonText; } }
	public string MenuText { get { return content.MenuText; } }
	public bool IsVisible { get { return content.IsVisible; } }
	public bool IsEnabled { get { return content.IsEnabled; } }
	public bool IsChecked { get { return content.IsChecked; } }

	public event EventHandler<EventArgs> ResettingConfiguration
	{
		add { content.ResettingConfiguration += value; }
		remove { content.ResettingConfiguration -= value; }
	}

	public event EventHandler<CuiDockableContentConfigEventArgs> SavingConfiguration
	{
		add { content.SavingConfiguration += value; }
		remove { content.SavingConfiguration -= value; }
	}

	public event EventHandler<CuiDockableContentConfigEventArgs> LoadingConfiguration
	{
		add { content.LoadingConfiguration += value; }
		remove { content.LoadingConfiguration -= value; }
	}
}
