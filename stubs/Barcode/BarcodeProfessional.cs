// Stand-in for Neodynamic.WinControls.BarcodeProfessional (commercial, not served as a package): only the members
// TelvaLix calls. It draws the barcode through ZXing.Net: Code128, Code39, Code93 and GS1-128 (Code128 with the
// GS1 FNC1 start). Code39 switches to the full-ASCII (extended) form by itself when the code needs it, so Extended
// is only kept; ZXing adds no Code39 checksum.
// The licence properties are only kept (the stand-in has no licence check of its own).
using System;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;

namespace Neodynamic.WinControls.BarcodeProfessional {
	public enum Symbology { Code128, Code39, Code93, GS1_128 }
	public enum Code128 { Auto }	// ZXing picks the Code128 character sets itself
	public class BarcodeProfessional : IDisposable {
		public static string LicenseKey { get; set; }
		public static string LicenseOwner { get; set; }
		/// <summary>Bar height in inches (the 1D codes); drawn at 96 dpi.</summary>
		public double BarHeight { get; set; } = 1;
		/// <summary>Whether the code's text is drawn under the bars (1D codes).</summary>
		public bool DisplayCode { get; set; } = true;
		public Symbology Symbology { get; set; } = Symbology.Code128;
		public Code128 Code128CharSet { get; set; }
		public bool Extended { get; set; }
		public bool AddChecksum { get; set; } = true;
		public string Code { get; set; } = "";

		/// <summary>The barcode for <see cref="Code"/> as an image file in the given format.</summary>
		public byte[] GetBarcodeImage(ImageFormat format) {
			var writer = new BarcodeWriter {
				Format = Symbology == Symbology.Code39 ? BarcodeFormat.CODE_39 : Symbology == Symbology.Code93 ? BarcodeFormat.CODE_93 : BarcodeFormat.CODE_128,
				Options = new EncodingOptions { Height = (int)(BarHeight * 96), PureBarcode = !DisplayCode, Margin = 10, GS1Format = Symbology == Symbology.GS1_128 }
			};
			using (var bitmap = writer.Write(Code))
			using (var stream = new MemoryStream()) {
				bitmap.Save(stream, format);
				return stream.ToArray();
			}
		}
		public void Dispose() {
		}
	}
}
