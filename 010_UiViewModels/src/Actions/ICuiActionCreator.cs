using System.Collections.Generic;


namespace UiViewModels.Actions
{
    public interface ICuiActionCreator
    {
        /// <summary>
        /// Returns a whole set of actions in one call.
        /// </summary>
        IEnumerable<ICuiAction> BatchCreateActionItems();
    }
}
