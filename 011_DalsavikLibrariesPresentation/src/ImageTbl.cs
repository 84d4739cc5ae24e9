using System.Drawing;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Provide an image as a Tbl attribute
	/// </summary>
	public class ImageTbl : Tbl.IAttr {
		private ImageWithTip pImage;
		/// <summary>
		/// Every icon built by the Icon constructors is composed into a 20 by 16 frame, so icons
		/// from different tables line up in one column.
		/// </summary>
		public const int iconWidth=20;
		public const int iconHeight=16;

		/// <summary>
		/// Scales differ so the smaller second icon stays visibly smaller when drawn over the main
		/// one, e.g. 0.7 versus 0.6 of the 20x16 frame.
		/// </summary>
		public const double primaryIconScale = 0.7;
		public const double secondaryIconScale = 0.6;

		/// <summary>
		/// Create an ImageTbl attribute link to a canned image
		/// </summary>
		/// <param name="image">[IN/NRO] The Image</param>
		/// <param name="tip">[IN/NRO] The tip text</param>
		public ImageTbl(Image image, Key tip) {
			// All three constructors end here, so the tooltip is always kept together with
			// whichever picture was built.
			pImage = new ImageWithTip(image, tip);
		}
		/// <summary>
		/// Create an ImageTbl attribute link to a Icon to be rescaled and resized to the icon format
		/// </summary>
		/// <param name="icon">[IN/NRO] The Icon</param>
		/// <param name="tip">[IN/NRO] The tip text</param>
		public ImageTbl(Icon icon, Key tip)
			: this(ImageHelper.ComposeImage(icon, null, iconWidth, iconHeight, 0d, 0d), tip) {
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageTbl"/> class.
		/// </summary>
		/// <param name="primaryIcon">The primary icon.</param>
		/// <param name="secondaryIcon">The secondary icon.</param>
		/// <param name="tip">The tip.</param>
		public ImageTbl(Icon primaryIcon, Icon secondaryIcon, Key tip)
			: this(ImageHelper.ComposeImage(primaryIcon, secondaryIcon, iconWidth, iconHeight, primaryIconScale, secondaryIconScale), tip) {
		}

		/// <summary>
		/// Search for and return any ImageTbl attribute on the given table, otherwise return null
		/// </summary>
		/// <param name="t">[IN/RO] the table</param>
		/// <returns>[IN/RO] The ImageTbl attribute found for the given table, or null if none is found</returns>
		public static ImageTbl Find(Tbl t) {
			// Returns null when the table carries no ImageTbl, so callers must check before using
			// ImageWithTip.
			return t.GetAttr<ImageTbl>();
		}
		/// <summary>
		/// Provide the attribute definition data for the ImageTbl to the Tbl.
		/// </summary>
		/// <param name="tbl">[IN/RO]The Tbl instance to which the attribute relates (not used by this implementation)</param>
		public void AssignToTbl(Tbl tbl) {
		}
		/// <summary>
		/// Return <see cref="ImageWithTip"/>  that was created when this <see cref="ImageTbl"/> 
		/// was created.
		/// </summary>
		public ImageWithTip ImageWithTip { get { return pImage; } }
	}
}
