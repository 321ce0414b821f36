/*
 * Contract for saving and restoring a customization state object.
 */
namespace MaxCustomControls
{
    public interface ISerializable
    {
        ICustomizationState SaveState();

        bool LoadState(ICustomizationState stateToLoad);
    }
}
