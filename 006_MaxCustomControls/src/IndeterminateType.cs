/*
 * Two kinds of indeterminate state: check and bylayer.
 */
namespace MaxCustomControls
{
    enum IndeterminateType
    {
        check,
        bylayer
    };

}
