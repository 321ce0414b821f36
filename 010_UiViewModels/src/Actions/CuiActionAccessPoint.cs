using System;

namespace UiViewModels.Actions
{
    public abstract class CuiActionAccessPoint
    {
        /// <summary>
        /// Method name kept as a string, so renaming that method does not update it.
        /// </summary>
        public static readonly String SingletonMethodAccessPoint = "GetInstanceOfAction";
    }
}
