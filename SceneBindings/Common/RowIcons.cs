/*
 * The small row icons of the bindings' ThumbnailIconProperty: one plain square per kind of row, made
 * once and shared.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SceneBindings
{
    internal static class RowIcons
    {
        public static readonly Size IconSize = new Size(16, 16);

        private static readonly Dictionary<Color, Image> sIcons = new Dictionary<Color, Image>();

        public static Image Get(Color color)
        {
            Image icon;
            if (!sIcons.TryGetValue(color, out icon))
            {
                Bitmap bitmap = new Bitmap(IconSize.Width, IconSize.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (SolidBrush brush = new SolidBrush(color))
                {
                    graphics.FillRectangle(brush, 2, 2, IconSize.Width - 4, IconSize.Height - 4);
                }
                sIcons[color] = icon = bitmap;
            }
            return icon;
        }
    }
}
