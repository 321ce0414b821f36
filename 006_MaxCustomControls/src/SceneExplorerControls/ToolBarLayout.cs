/*
 * Horizontal or vertical arrangement for a tool bar.
 */
namespace MaxCustomControls.SceneExplorerControls
{
    enum ToolBarLayout
    {
        Horizontal,
        Vertical
    }
}
