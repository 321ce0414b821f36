using NUnit.Framework;
using System;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;

namespace CSharpUtilities
{
    [TestFixture]
    public class IconUtilitiesTest
    {
        [Test]
        public void TestFromBitmap()
        {
            Icon singleIcon = mResourceManager.GetIcon("TestSingleIcon");
            Assert.IsNotNull(singleIcon);

            Bitmap bitmap = singleIcon.ToBitmap();
            Icon convertedIcon = IconUtilities.FromBitmap(bitmap);
            Assert.IsNotNull(convertedIcon);

            Bitmap convertedBitmap = convertedIcon.ToBitmap();
            Assert.IsTrue(IsEqualBitmap(bitmap, convertedBitmap));
        }

        [Test]
        public void TestLoadMultipleIcons()
        {
            // load the test icon as a multi-icon
            Icon singleIcon = mResourceManager.GetIcon("TestSingleIcon");
            Assert.IsNotNull(singleIcon);

            using (MemoryStream stream = new MemoryStream())
            {
                singleIcon.Save(stream);
                stream.Flush();
                // Save leaves the position at the end of the stream; without rewinding, the loader
                // would start reading past the saved data.
                stream.Position = 0;

                Icon[] icons = IconUtilities.LoadMultipleIcons(stream);
                Assert.IsNotNull(icons);
                // A single-image icon must come back as exactly one entry.
                Assert.IsTrue(icons.Length == 1);

                Assert.IsTrue(IsEqualIcon(singleIcon, icons[0]));
            }
        }

        /// <summary>
        /// Icons are compared by their rendered bitmaps, so two icons with the same pixels count as
        /// equal even if their stored data differs.
        /// </summary>
        private static bool IsEqualIcon(Icon lhs, Icon rhs)
        {
            if (Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            if (lhs == null || rhs == null)
            {
                return false;
            }

            Bitmap lhsBitmap = lhs.ToBitmap();
            Bitmap rhsBitmap = rhs.ToBitmap();
            return IsEqualBitmap(lhsBitmap, rhsBitmap);
        }

        private static bool IsEqualBitmap(Bitmap lhs, Bitmap rhs)
        {
            if (Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            if (lhs == null || rhs == null)
            {
                return false;
            }

            // Format and size are checked first, so the pixel loop never reads outside either
            // bitmap.
            if(lhs.PixelFormat != rhs.PixelFormat)
            {
                return false;
            }

            if(lhs.Width != rhs.Width)
            {
                return false;
            }

            if(lhs.Height != rhs.Height)
            {
                return false;
            }

            for (int i = 0; i < lhs.Width; i++)
            {
                for (int j = 0; j < lhs.Height; j++)
                {
                    // GetPixel is slow, so this is only suitable for small test images.
                    if (lhs.GetPixel(i, j) != rhs.GetPixel(i, j))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private ExtendedResourceManager mResourceManager = new ExtendedResourceManager(typeof(ExtendedResourceManagerTestResources));
    }
}
