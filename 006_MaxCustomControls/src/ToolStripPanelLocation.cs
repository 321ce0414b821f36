/*
 * The four sides where a tool strip panel can be placed.
 */
namespace MaxCustomControls
{
    internal enum ToolStripPanelLocation
    {
        Top,
        Left,
        Bottom,
        Right
    }
}
