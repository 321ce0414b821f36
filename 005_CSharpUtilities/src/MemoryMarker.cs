using System.Security;

namespace CSharpUtilities
{
    /// <summary>
    /// It has no state or members, so an instance carries only its own identity.
    /// </summary>
    public class MemoryMarker
    {
        public MemoryMarker()
        {
        }
    }
}
