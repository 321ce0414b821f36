/*
 * Contract for controls that can refresh their colours.
 */
namespace MaxCustomControls
{
    public interface CuiUpdatable
    {
        void UpdateColors();
    }
}
