using System.Drawing;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This class contains various static methods relating to the resources available for
	/// integration into the GUI, e.g. icons and bitmaps.
	/// </summary>
	public class ResourcesX {
		/// <summary>
		/// Overlay one (typically small) bitmap onto another (typically normal size) bitmap. The small one can overlap the larger one and
		/// extend off edges, but that's not as likely as the intention is to indicate a subset of something that doesn't apply to the main form.
		/// </summary>
		/// <param name="primaryIcon">The main icon/image.</param>
		/// <param name="secondaryIcon">the overlay icon/image.</param>
		/// <param name="width">The width of the output image.</param>
		/// <param name="height">The height of the output image.</param>
		/// <param name="primaryScale">(0..1) The fraction of the primary image to superimpose in the bottom-left corner.</param>
		/// <param name="secondaryScale">(0..1) The fraction of the secondary image to superimpose in the top-right corner.</param>
		/// <returns>A new bitmap composed of the primary image scaled by primaryScale, with the secondary image scaled by secondaryScale overlaid in the top-right corner; without a secondary image, the primary image is centered.</returns>
		public static Bitmap ComposeImage(Icon primaryIcon, Icon secondaryIcon, int width, int height, double primaryScale, double secondaryScale) {
			// The caller owns and must dispose the returned bitmap.
			Bitmap result = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(result)) {
				if (secondaryIcon != null) {
					// Primary goes bottom-left: with height 32 and scale 0.75, it is drawn at y=8
					// with size 24x24.
					g.DrawIcon(primaryIcon, new Rectangle(0, (int)(height * (1 - primaryScale)), (int)(width * primaryScale), (int)(height * primaryScale)));
					// Secondary goes top-right: with width 32 and scale 0.5, it is drawn at x=16
					// with size 16x16.
					g.DrawIcon(secondaryIcon, new Rectangle((int)(width * (1 - secondaryScale)), 0, (int)(width * secondaryScale), (int)(height * secondaryScale)));
				}
				else {
					// Without an overlay the icon is never scaled up; it is clipped to the output
					// size and centered.
					var wi = System.Math.Min(width, primaryIcon.Width);
					var hi = System.Math.Min(height, primaryIcon.Height);
					// Integer halving puts an odd leftover pixel on the right and bottom.
					g.DrawIcon(primaryIcon, new Rectangle((width - wi) / 2, (height - hi) / 2, wi, hi));
				}
			}
			return result;
		}
	} // class ResourcesX
} // namespace
