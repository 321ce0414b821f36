using CSharpUtilities;

namespace MaxCustomControls
{
    internal class ExtendedResourceManager
    {
        private static CSharpUtilities.ExtendedResourceManager sExtendedResourceManager;

        public static MultiIcon GetMultiIcon(string key)
        {
            return sExtendedResourceManager.GetMultiIcon(key);
        }

        static ExtendedResourceManager()
        {
            // Built once, on first use of the class, so GetMultiIcon always has a manager to use.
            sExtendedResourceManager = new CSharpUtilities.ExtendedResourceManager(typeof(MaxCustomControlResources));
        }
    }
}
