/*
 * Stand-in for the host's MaxPlus scripting SDK: the UI scale settings and the helper that turns
 * an image file into native icon handles. The host reads its scale from the display settings;
 * here the scale is 1 (no scaling).
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Autodesk.Max.MaxPlus
{
    public static class UISettings
    {
        /// <summary>
        /// The scale factor of a monitor; -1 means all monitors. This stand-in has one factor.
        /// </summary>
        public static float GetUIScaleFactor(int monitorID)
        {
            return 1.0f;
        }

        public static float GetUIUserScaleFactor()
        {
            return 1.0f;
        }
    }

    /// <summary>
    /// A native icon handle.
    /// </summary>
    public class HICONWrapper
    {
        private readonly IntPtr mHIcon;

        public HICONWrapper(IntPtr hIcon)
        {
            mHIcon = hIcon;
        }

        public IntPtr GetHICON()
        {
            return mHIcon;
        }
    }

    public class HICONWrapperList
    {
        private readonly List<HICONWrapper> mItems = new List<HICONWrapper>();

        public int GetCount()
        {
            return mItems.Count;
        }

        public HICONWrapper GetItem(int index)
        {
            return mItems[index];
        }

        public void Add(HICONWrapper item)
        {
            mItems.Add(item);
        }
    }

    public static class QtHelpers
    {
        /// <summary>
        /// Adds to the list one icon handle per resolution of the image file; this stand-in reads
        /// the single image the file holds. The caller owns the handles.
        /// </summary>
        public static void CreateHIconsFromMultiResIcon(HICONWrapperList list, string fileName)
        {
            using (Bitmap bitmap = new Bitmap(fileName))
            {
                list.Add(new HICONWrapper(bitmap.GetHicon()));
            }
        }
    }
}
