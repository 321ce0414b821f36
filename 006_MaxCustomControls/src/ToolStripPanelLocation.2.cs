using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Which edge of the host panel a tool strip docks to.
    /// </summary>
    internal enum ToolStripPanelLocation { Top, Left, Bottom, Right };
}
