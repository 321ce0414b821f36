using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;


namespace CSharpUtilities
{
    /// <summary>
    /// Static wrappers over the MaxPlus UI settings. Every scaling call reads the current factor
    /// again, so a factor change applies to later calls.
    /// </summary>
    public class DPIUtilities
    {
        #region Public Methods

        /// <summary>
        /// Return the DPI scaling factor for the given Monitor ID. Defaults to the dpi of the active Monitor
        /// </summary>
        /// <returns></returns>
        public static float GetUIScaleFactor(int monitorID)
        {
            return Autodesk.Max.MaxPlus.UISettings.GetUIScaleFactor(monitorID);
        }

        /// <summary>
        /// Return the DPI scaling factor considering all monitors
        /// </summary>
        /// <returns></returns>
        public static float GetUIScaleFactor()
        {
            return GetUIScaleFactor(-1);
        }

        /// <summary>
        /// Get the user DPI scaling factor
        /// </summary>
        /// <returns></returns>
        public static float GetUIUserScaleFactor()
        {
            return Autodesk.Max.MaxPlus.UISettings.GetUIUserScaleFactor();
        }

        /// <summary>
        /// Scale the dimension by the UI DPI Scale Factor
        /// </summary>
        /// <param name="measureToScale"></param>
        /// <returns></returns>
        public static int DPIScaleDimension(int measureToScale)
        {
            // Ceiling rounds up, so a scaled size is never smaller than the exact product. For
            // example, 15 at 1.25 gives 18.75 and becomes 19, and -15 gives -18. Convert.ToInt32
            // throws OverflowException if the product exceeds the int range.
            return Convert.ToInt32(Math.Ceiling((double)(measureToScale * GetUIScaleFactor())));
        }

        /// <summary>
        /// Return the provided size multiplied by the DPI Scale Factor
        /// </summary>
        /// <param name="sizeToScale"></param>
        /// <returns></returns>
        public static System.Drawing.Size DPIScaleSize(System.Drawing.Size sizeToScale) 
        {
            // Width and height are rounded up independently, so each may gain up to one pixel.
            return new System.Drawing.Size(DPIScaleDimension(sizeToScale.Width), DPIScaleDimension(sizeToScale.Height));
        }

        /// <summary>
        /// Return the provided width and height multiplied by the DPI Scale Factor
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static System.Drawing.Size DPIScaleSize(int width, int height) 
        {
            return new System.Drawing.Size(DPIScaleDimension(width), DPIScaleDimension(height));
        }

        #endregion
    }
}
