using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.IO;

namespace CSharpUtilities
{
	#region MultiIcon

	/// <summary>
	/// Icons are kept sorted by ascending area (width times height), so index 0 is the smallest and
	/// the last index is the largest. The getters below rely on this order.
	/// </summary>
	[Serializable]
	public class MultiIcon : MarshalByRefObject
	{
		public MultiIcon(string filepath)
		{
			if (IsPNGFile(filepath))
			{
				LoadPNGFile(filepath);
			}
			else
			{
				LoadIconFile(filepath);
			}

			// Sorting has to happen after loading, because the load replaces mIcons.
			Sort();
		}

		public MultiIcon(Stream stream)
		{
			mIcons = IconUtilities.LoadMultipleIcons(stream);
			Sort();
		}

		public MultiIcon(Icon[] icons)
		{
			mIcons = icons;
			Sort();
		}

		/// <summary>
		/// A failed or null conversion leaves the empty list; this constructor never throws.
		/// </summary>
		public MultiIcon(Bitmap bitmap)
		{
			try
			{
				Icon tmpBitMap = IconUtilities.FromBitmap(bitmap);

				if (tmpBitMap != null)
				{
					mIcons = new Icon[] {tmpBitMap};
				}
				else
				{
					mIcons = EMPTY_ICON_LIST;
				}
			}
			catch (Exception)
			{
				mIcons = EMPTY_ICON_LIST;
			}
		}

		public MultiIcon(Icon icon)
		{
			if (icon != null)
			{
				mIcons = new Icon[] {icon};
			}
			else
			{
				mIcons = EMPTY_ICON_LIST;
			}
		}

		/// <summary>
		/// Only icons from the PNG path have DestroyIconInfinalizer set. Icons made with
		/// Icon.FromHandle do not free their handle themselves, so it is released here.
		/// </summary>
		~MultiIcon()
		{
			if (DestroyIconInfinalizer)
			{
				for (int i = 0; i < mIcons.Length; i++)
				{
					DestroyIcon(mIcons[i].Handle);
				}
			}
		}

		public void Sort()
		{ Array.Sort(mIcons, mIconSizeAreaComparer); }

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern bool DestroyIcon(IntPtr handle);
		bool DestroyIconInfinalizer = false;

		public Icon[] Icons
		{ get { return mIcons; } }

		public Icon GetLargestIcon()
		{
			if (mIcons.Length != 0)
			{
				return mIcons[mIcons.Length - 1];
			}
			else
			{
				return null;
			}
		}

		public Image GetLargestImage()
		{ return ConvertIconToImage(GetLargestIcon()); }

		public Icon GetSmallestIcon()
		{
			if (mIcons.Length != 0)
			{
				return mIcons[0];
			}
			else
			{
				return null;
			}
		}

		public Image GetSmallestImage()
		{ return ConvertIconToImage(GetSmallestIcon()); }

		/// <summary>
		/// The limit is DPI-scaled first. Icons are then searched from largest to smallest by area,
		/// so a 32x8 icon (area 256) fits a 16x16 limit. If nothing fits, the smallest icon is
		/// returned, even if it exceeds the limit.
		/// </summary>
		public Icon GetLargestIconNotLargerThan(Size maximumSize)
		{
			Size scaledMaximumSize = DPIUtilities.DPIScaleSize(maximumSize);

			foreach (Icon icon in ((IEnumerable<Icon>)mIcons).Reverse())
			{
				if (mSizeAreaComparer.Compare(icon.Size, scaledMaximumSize) <= 0)
				{
					return icon;
				}
			}

			return GetSmallestIcon();
		}

		public Image GetLargestImageNotLargerThan(Size maximumSize)
		{ return ConvertIconToImage(GetLargestIconNotLargerThan(maximumSize)); }

		/// <summary>
		/// The minimum is compared by area without DPI scaling. If nothing is large enough, the
		/// largest icon is returned, which may be smaller than requested.
		/// </summary>
		public Icon GetSmallestIconNotSmallerThan(Size minimumSize)
		{
			foreach (Icon icon in mIcons)
			{
				if (mSizeAreaComparer.Compare(icon.Size, minimumSize) >= 0)
				{
					return icon;
				}
			}

			return GetLargestIcon();
		}

		public Image GetSmallestImageNotSmallerThan(Size minimumSize)
		{ return ConvertIconToImage(GetSmallestIconNotSmallerThan(minimumSize)); }

		public Icon GetDPIAwareIcon()
		{ return GetDPIAwareIcon(16, 16); }

		/// <summary>
		/// Passing -1 for a dimension means the smallest icon's dimension is used. For example, if
		/// DPIScaleDimension maps 16 to 24 and the icons are 16, 32 and 48 square, then 48 exceeds
		/// 24, 32x32 is the first icon with an area of at least 576, and it is scaled to 24x24.
		/// </summary>
		public Icon GetDPIAwareIcon(int refWidth, int refHeight)
		{
			if (mIcons.Length == 0)
			{
				return null;
			}

			// Use the smallest icon if no width was passed
			if (refWidth == -1)
			{
				refWidth = GetSmallestIcon().Size.Width;
			}

			// Use the smallest icon if no height was passed
			if (refHeight == -1)
			{
				refHeight = GetSmallestIcon().Size.Height;
			}

			// Scale the dimensions to take the resolution into account
			refWidth = DPIUtilities.DPIScaleDimension(refWidth);
			refHeight = DPIUtilities.DPIScaleDimension(refHeight);

			Size refSize = new Size(refWidth, refHeight);

			// If the largest icon is smaller than the ref dimensions return it
			if (IsSizeLessOrEqual(GetLargestIcon().Size, refSize))
			{
				return GetLargestIcon();
			}

			// Otherwise use the smallest icon that is larger than the ref dimension
			Icon dpiAwareIcon = GetSmallestIconNotSmallerThan(refSize);

			// Perfect fit
			if (dpiAwareIcon.Size.Width == refWidth && dpiAwareIcon.Size.Height == refHeight)
			{
				return dpiAwareIcon;
			}

			// Not perfect fit, resize the icon
			return ScaleIcon(dpiAwareIcon, refSize);
		}

		public Image GetDPIAwareImage()
		{ return ConvertIconToImage(GetDPIAwareIcon()); }

		public static Image ConvertIconToImage(Icon icon) => icon?.ToBitmap();

		private Icon[] mIcons = EMPTY_ICON_LIST;

		static private SizeAreaComparer mSizeAreaComparer = new SizeAreaComparer();
		static private IconSizeAreaComparer mIconSizeAreaComparer = new IconSizeAreaComparer();
		private static readonly Icon[] EMPTY_ICON_LIST = new Icon[0];

		public static Icon ScaleIcon(Icon originalIcon, Size finalSize)
		{
			if (originalIcon != null)
			{
				return new Icon(originalIcon, finalSize);
			}
			else
			{
				return null;
			}
		}

		private void LoadIconFile(String filepath)
		{
			if (File.Exists(filepath))
			{
				try
				{
					byte[] bytes = null;
					// The whole file is read into memory before parsing. A missing file or any
					// load error leaves mIcons as the empty list.
					using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
					{
						bytes = new byte[fileStream.Length];

						fileStream.Read(bytes, 0, (int)fileStream.Length);
					}

					using (MemoryStream memoryStream = new MemoryStream(bytes))
					{
						mIcons = IconUtilities.LoadMultipleIcons(memoryStream);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private void LoadPNGFile(string fileName)
		{
			if (!IsPNGFile(fileName))
			{
				string extension = Path.GetExtension(fileName).ToLower();
				throw new ArgumentException("extension is: " + extension + " expected: .png");
			}

			Autodesk.Max.MaxPlus.HICONWrapperList iconList = new Autodesk.Max.MaxPlus.HICONWrapperList();
			Autodesk.Max.MaxPlus.QtHelpers.CreateHIconsFromMultiResIcon(iconList, fileName);
			mIcons = new Icon[iconList.GetCount()];

			for (int i = 0; i < iconList.GetCount(); i++)
			{
				IntPtr iconPtr = iconList.GetItem(i).GetHICON();
				mIcons[i] = Icon.FromHandle(iconPtr);
			}

			// The handles were created here, so the finalizer must destroy them.
			DestroyIconInfinalizer = true;
		}

		private bool IsPNGFile(string fileName)
		{ return Path.GetExtension(fileName).ToLower().Equals(".png"); }

		private static bool IsSizeLessOrEqual(Size lhs, Size rhs)
		{ return lhs.Width <= rhs.Width && lhs.Height <= rhs.Height; }

		private static bool IsSizeGreaterOrEqual(Size lhs, Size rhs)
		{ return lhs.Width >= rhs.Width && lhs.Height >= rhs.Height; }

		private class SizeAreaComparer : IComparer<Size>
		{
			/// <summary>
			/// Sizes with equal area compare as equal; for example, 32x8 ties with 16x16.
			/// </summary>
			public int Compare(Size lhs, Size rhs) =>
				(lhs.Width * lhs.Height).CompareTo(rhs.Width * rhs.Height);
		}

		private class IconSizeAreaComparer : IComparer<Icon>
		{
			public int Compare(Icon lhs, Icon rhs) =>
				(lhs.Size.Width * lhs.Size.Height).CompareTo(rhs.Size.Width * rhs.Size.Height);
		}
	}

	#endregion

	#region PairList

	/// <summary>
	/// Both Create methods keep list order, so index i in either result belongs to the same pair.
	/// </summary>
	public class PairList<TFirst, TSecond> : List<Pair<TFirst, TSecond>>
	{
		public List<TFirst> CreateListOfFirstValues()
		{
			List<TFirst> firstValues = new List<TFirst>(Count);
			foreach (Pair<TFirst, TSecond> pair in this)
			{
				firstValues.Add(pair.First);
			}

			return firstValues;
		}

		public List<TSecond> CreateListOfSecondValues()
		{
			List<TSecond> secondValues = new List<TSecond>(Count);
			foreach (Pair<TFirst, TSecond> pair in this)
			{
				secondValues.Add(pair.Second);
			}

			return secondValues;
		}
	}

	#endregion
}
