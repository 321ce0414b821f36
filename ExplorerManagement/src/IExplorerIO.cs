/*
 * Writes an explorer's customization state (its properties and its named children) to a store, and reads one back
 * into a state whose children already exist. Both return whether the operation succeeded.
 */
using MaxCustomControls;

namespace ExplorerManagement
{
    public interface IExplorerIO
    {
        bool WriteCustomizationState(ICustomizationState state);

        bool ReadCustomizationState(ICustomizationState state);
    }
}
