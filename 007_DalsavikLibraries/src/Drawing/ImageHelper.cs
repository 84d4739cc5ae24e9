using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Dalsavik.Libraries.Drawing {
	/// <summary>
	/// This class exists so that code using it can be Linux compatible.  It effectively wraps the System.Drawing namespace as System.Drawing is not operational on Linux. 
	/// Accessing System.Drawing directly in unsupported code paths can cause hard JIT errors on Linux.
	/// </summary>
	public static class ImageHelper {
		/// <summary>
		/// Extract a piece of an image.
		/// </summary>
		/// <param name="bitmap">A bitmap from which to extract a smaller image</param>
		/// <param name="start">The point at which to start in the larger image</param>
		/// <param name="area">Size of resulting image</param>
		public static Bitmap ExtractBitmap(Bitmap bitmap, Point start, Size area) {
			// The rectangle must lie within the bitmap, or Clone throws.
			var r = new Rectangle(start, area);
			return bitmap.Clone(r, bitmap.PixelFormat);
		}

		/// <summary>
		/// Cross-platform cast of an Image to Icon
		/// </summary>
		/// <param name="imageIn">An Image</param>
		/// <returns>imageIn as an Icon iff imageIn is a Bitmap</returns>
		public static Icon ConvertImageToIcon(Image imageIn) {
			// Any Image that is not a Bitmap gives null.
			if (!(imageIn is Bitmap))
				return null;
			else {
				IntPtr hIcon = ((Bitmap)imageIn).GetHicon();
				try {
					using (var temp = Icon.FromHandle(hIcon))
						return (Icon)temp.Clone();
				}
				finally {
					// Mono has no user32; its handle is not a native icon.
					if (Type.GetType("Mono.Runtime") == null)
						DestroyIcon(hIcon);
				}
			}
		}

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// Compose a primary icon over a secondary icon
		/// </summary>
		/// <param name="primaryIcon">The forground icon</param>
		/// <param name="secondaryIcon">The background icon</param>
		/// <param name="width">Width of resulting image</param>
		/// <param name="height">Length of resulting image</param>
		/// <param name="primaryScale">The scale factor to apply to the primary icon</param>
		/// <param name="secondaryScale">The scale factor to apply to the secondary icon</param>
		public static Bitmap ComposeImage(Icon primaryIcon, Icon secondaryIcon, int width, int height, double primaryScale, double secondaryScale) {
			// A null primary icon gives null and no bitmap is created.
			if (primaryIcon == null)
				return null;

			// The caller owns the returned bitmap and must dispose it.
			Bitmap bitmap = new Bitmap(width,height);
			using (var newPicture = Graphics.FromImage(bitmap)) {
				if (secondaryIcon != null) {
					// The primary icon is anchored bottom-left and the secondary top-right. For a
					// 32x32 image with scales 0.75 and 0.5 the rectangles are (0,8,24,24) and
					// (16,0,16,16).
					newPicture.DrawIcon(primaryIcon,
						new Rectangle(0, (int)(height * (1 - primaryScale)), (int)(width * primaryScale), (int)(height * primaryScale))
					);
					newPicture.DrawIcon(secondaryIcon, 
						new Rectangle((int)(width * (1 - secondaryScale)), 0, (int)(width * secondaryScale), (int)(height * secondaryScale))
					);
				}
				else {
					// Without a secondary icon the scales are ignored. The icon is centred and
					// never drawn larger than its own size: a 32 icon on a 48 canvas sits at
					// offset 8.
					var w = Math.Min(width, primaryIcon.Width);
					var h = Math.Min(height, primaryIcon.Height);
					newPicture.DrawIcon(primaryIcon,
						new Rectangle((width - w) / 2, (height - h) / 2, w, h)
					);
				}
			}

			return bitmap;
		}

		/// <summary>
		/// Resize an Image in proportion.
		/// </summary>
		/// <param name="source">Source image</param>
		/// <param name="maxW">Maximum width of resulting image</param>
		/// <param name="maxH">Maximum height of resulting image</param>
		public static Image ImageFitProportional(Image source, int maxW, int maxH) {
			// A zero source dimension is treated as 1 so the ratio never divides by zero.
			float a = (float)maxW / (float)(source.Width == 0 ? 1 : source.Width);
			float b = (float)maxH / (float)(source.Height == 0 ? 1 : source.Height);

			// The image is only ever shrunk, by the smaller ratio. A 200x100 image fitted to
			// 100x100 gives a=0.5 and b=1, so the result is 100x50.
			if (a <= b && a < 1)
				return new Bitmap(source, maxW, (int)(source.Height * a));	// Image scale matches maxW best
			else if (b < a && b < 1)
				return new Bitmap(source, (int)(source.Width * b), maxH);	// Image scale matches maxH best
			else
				return new Bitmap(source);	// Image fits within maxW x maxH. Return copy as new image.
		}
	}
}
