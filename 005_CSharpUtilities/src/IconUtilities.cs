using System;
using System.Drawing;
using System.IO;

namespace CSharpUtilities
{
    /// <summary>
    /// Icon helpers that System.Drawing lacks.
    /// </summary>
    public static class IconUtilities
    {
        private const int IconDirSize = 6;
        private const int IconDirEntrySize = 16;

        /// <summary>
        /// Splits an .ico stream into one Icon per image it holds.
        /// </summary>
        public static Icon[] LoadMultipleIcons(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            byte[] data = reader.ReadBytes((int)(stream.Length - stream.Position));

            int count = BitConverter.ToUInt16(data, 4);
            Icon[] icons = new Icon[count];
            for (int i = 0; i < count; i++)
            {
                int entry = IconDirSize + i * IconDirEntrySize;
                int size = BitConverter.ToInt32(data, entry + 8);
                int offset = BitConverter.ToInt32(data, entry + 12);

                // One-image icon: the header with a count of 1, this entry pointing just past it,
                // then the image bytes.
                byte[] single = new byte[IconDirSize + IconDirEntrySize + size];
                Array.Copy(data, 0, single, 0, 4);
                single[4] = 1;
                Array.Copy(data, entry, single, IconDirSize, 12);
                BitConverter.GetBytes(IconDirSize + IconDirEntrySize).CopyTo(single, IconDirSize + 12);
                Array.Copy(data, offset, single, IconDirSize + IconDirEntrySize, size);

                icons[i] = new Icon(new MemoryStream(single));
            }
            return icons;
        }

        public static Icon FromBitmap(Bitmap bitmap)
        {
            return Icon.FromHandle(bitmap.GetHicon());
        }
    }
}
