using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows;

namespace CSharpUtilities
{
    public class IconTools
    {
        /// <summary>
        /// conversion from Icon to ImageSource
        /// </summary>
        /// <param name="aIcon"></param>
        /// <returns></returns>
        public static ImageSource ConvertIconToImageSource(Icon aIcon)
        {
            // An empty rectangle and default size options convert the whole icon at its own size.
            return Imaging.CreateBitmapSourceFromHIcon(aIcon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

    }
}
