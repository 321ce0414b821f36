using System.Windows.Forms;

namespace MaxCustomControls.SceneExplorerControls
{
    /// <summary>
    /// Orientation in which toolbar buttons are laid out.
    /// </summary>
    internal enum ToolBarLayout { Horizontal, Vertical };
}
