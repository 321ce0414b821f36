namespace SceneExplorerView
{
  using ManagedServices;

  /***************************************************************************
   * The AssemblyEntry class is an internal helper class to define the entry constants and utility routines.
   * This class is not intended for removal or expansion.
   */
  public abstract class AssemblyEntry
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public AssemblyEntry()
    {
    }

  }
}
