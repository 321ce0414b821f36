using System.Windows.Forms;
using System.Drawing;

namespace MaxCustomControls
{
    internal interface IShowEditorConfig
    {
        /// <summary>
        /// Returns true when the click location should open the editor.
        /// </summary>
        bool IfMouseClickInAcceptedRegion(Point mouseClickLocation);
    }
}
