using System.Windows.Forms;

namespace MaxCustomControls.AdvancedSearch
{
    /// <summary>
    /// Raised when the search form finishes; a null predicate in the args means clear the
    /// selection.
    /// </summary>
    public delegate void FinishEventHandler(object sender, FinishEventArgs e);
}
