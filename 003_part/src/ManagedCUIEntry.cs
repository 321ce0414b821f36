using System;
using UiViewModels.Actions;

/// <summary>
/// An entry of the host's CUI frame system that the bridge's native half keeps in a GC handle slot (GetEntry).
/// </summary>
public class ManagedCUIEntry
{
}

/// <summary>
/// An entry for a piece of managed dockable content. CreateFrameForEntry reads its content type to choose WPF or
/// Windows Forms hosting, and its content for the frame's window title.
/// </summary>
public class ManagedCUIContentEntry : ManagedCUIEntry
{
	public ManagedCUIContentEntry(ICuiDockableContent content)
	{
		CuiDockableContent = content;
		ContentType = content.ContentType;
	}

	public ICuiDockableContent CuiDockableContent { get; private set; }

	/// <summary>
	/// The type of the object the content creates, taken from the content.
	/// </summary>
	public Type ContentType { get; private set; }
}
