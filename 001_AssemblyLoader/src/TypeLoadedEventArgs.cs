using System;

namespace AssemblyLoader
{
/// <summary>
/// This class provides a event arguments that contains a type.
/// </summary>
public class TypeLoadedEventArgs : EventArgs
{
	/// <summary>
	/// Construct the event.
	/// </summary>
	/// <param name="type">Type with which this event is associated with.</param>
	public TypeLoadedEventArgs(Type type)
		: base()
	{
		// A null type is stored as given; no check is made here.
		LoadedType = type;
	}

	/// <summary>
	/// Retrieves the type that is being loaded.
	/// </summary>
	public Type LoadedType { get; set; }
}
} // namespace AssemblyLoader
