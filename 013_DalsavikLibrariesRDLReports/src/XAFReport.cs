/*
 * Holds shared settings for bar code images in reports: the image format (PNG), its MIME string
 * and a fixed height constant.
 */
using Dalsavik.Libraries;
using System.Drawing.Imaging;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDLReports {
	public static class XAFReport {

		public static ImageFormat BarCodeImageFormat = ImageFormat.Png;
		public static string BarCodeImageFormatMIME = Translation.GeneralKeyBuilder.I("image/png");
		public const double BarCodeHeight = 0.25;
	}
}
