/// <summary>
/// Listens to a WPF element hosted in a native CUI frame on behalf of the frame. The bridge's native half keeps it
/// in a GC handle slot (SetListener, GetListener); no managed code calls a member of it.
/// </summary>
public class WPFManagedElementListener
{
}
