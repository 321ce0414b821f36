using System;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Interop;
using System.ComponentModel;
using System.IO;
using System.Resources;

namespace CSharpUtilities
{  
    public class ExtendedResourceManager : ComponentResourceManager
    {
        #region Constructors

        public ExtendedResourceManager() { }

        public ExtendedResourceManager(Type type) : base (type) { }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates a MultiIcon from resource
        /// </summary>
        /// <param name="key">Resource key</param> 
        /// <returns>MultiIcon</returns>
        public MultiIcon GetMultiIcon(string key)
        {
            // The checks run in this order: a stored MultiIcon, then a raw stream, then an Icon.
            // Any other type, a missing key, or an exception from lookup or construction returns
            // null.
            try
            {
                object obj = GetObject(key);
                MultiIcon mi = obj as MultiIcon;
                if (mi != null)
                {
                    return mi;
                }
                MemoryStream ms = obj as MemoryStream;
                if (ms != null)
                {
                    return new MultiIcon(ms);
                }
                Icon ic = obj as Icon;
                if (ic != null)
                {
                    return new MultiIcon(ic);
                }
            }
            catch (Exception)
            {
                // do nothing and return null
            }
            return null;
        }

        /// <summary>
        /// Creates a System.Drawing.Icon from resource
        /// </summary>
        /// <param name="key">Resource key</param> 
        /// <returns>System.Drawing.Icon</returns>
        public Icon GetIcon(string key)
        {
            Icon icon = null;
            try
            {
                // A resource that exists but is not an Icon gives null instead of a cast
                // exception.
                icon = GetObject(key) as Icon;
            }
            catch(Exception)
            {}
            return icon;
        }
    
    
        /// <summary>
        /// Creates a System.Drawing.Image from resource
        /// </summary>
        /// <param name="key">Resource key</param> 
        /// <returns>System.Drawing.Image</returns>
        public Image GetImage(string key)
        {
            // Only icon resources produce an image. A resource stored as a Bitmap returns null
            // here.
            Icon icon = GetIcon(key);
            if (icon != null)
            {
                return icon.ToBitmap();
            }
            return null;
        }

        #endregion
    }
}
