using System.Drawing;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// The class of image objects that can be loaded into an ImageDisplay object.
	/// </summary>
	public class ImageWithTip
	{
		public readonly Key Tip;
		public readonly Image Image;
		private string pTranslatedTip;

		/// <summary>
		/// Gets the tip in its translated form.
		/// </summary>
		public string TranslatedTip
		{
			[return: Translated]
			get
			{
				// Translated once and cached; a null Tip yields null every time, and later
				// language changes are not reflected.
				if (pTranslatedTip == null && Tip != null)
				{
					pTranslatedTip = Tip.Translate();
				}
				return pTranslatedTip;
			}
		}

		/// <summary>
		/// Initializes an <see cref="ImageWithTip"/>.
		/// </summary>
		/// <param name="image">The image to cache.</param>
		/// <param name="tip">A tip for the image.</param>
		public ImageWithTip(Image image, Dalsavik.Libraries.Translation.Key tip)
		{
			Image = image;
			Tip = tip;
		}
	} //end ImageWithTip

	/// <summary>
	/// The class to hold the ImageWithTip objects that can be loaded into an ImageDisplay object.
	/// </summary>
	public class ImageList : List<ImageWithTip>
	{
		/// <summary>
		/// The size of the images in the list.
		/// </summary>
		public Size ImageSize { get; set; }
	} //end ImageList
}
