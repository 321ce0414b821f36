using System.Windows.Forms;

namespace MaxCustomControls
{        
    ///<summary>
    ///The enum indicate that what is the indeterminate checkbox's inderminate looks like.
    ///</summary>
    internal enum IndeterminateType
    {
        ///<summary>
        ///Use a checkbox (CheckState.Indeterminate) to represent that we don't know the value of the objects.
        ///</summary>
        check,

        ///<summary>
        ///Use a BylayerPanel(CheckState.Indeterminate) to represent that we don't know the value of the objects.
        ///</summary>
        bylayer
    }
}
