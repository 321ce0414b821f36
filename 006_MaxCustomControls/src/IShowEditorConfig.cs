/*
 * Lets an implementer decide whether a mouse click location falls in an accepted region.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MaxCustomControls
{
    interface IShowEditorConfig
    {
        bool IfMouseClickInAcceptedRegion(Point mouseClickLocation);
    }
}
