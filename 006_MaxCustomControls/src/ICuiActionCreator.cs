namespace MaxCustomControls
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface to actions created by the CuiActionCreator class.
    /// </summary>
    public interface ICuiActionCreator
    {
        /// <summary>
        /// Takes the actions created with the AddAction method on this creator and makes them
        /// available to the core for use in the environment.
        /// </summary>
        /// <remarks>
        /// This method must create native Win32 "MaxCommandTable" entries for each action.
        /// the command identifier(or action id) for each command created must be unique, so it may be
        /// necessary to make sure there is no name collision when generating the CUI action ID.
        /// </remarks>
        IEnumerable<ICuiAction> BatchCreateActionItems();
    }
}
