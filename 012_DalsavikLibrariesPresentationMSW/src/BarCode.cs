/*
 * Wraps a third-party barcode generator so reports can get barcode images as bytes. The
 * constructor maps the library's own symbology value onto the generator's settings.
 * ImageFromString then sets the code on that one generator and renders it in the report's barcode
 * image format. Dispose releases the generator.
 */
using System;

using Neodynamic.WinControls.BarcodeProfessional;

using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BarCode : BarCodeBase,IDisposable {
		readonly Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional BarCoder;

		static BarCode() {
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseKey = GeneralKeyBuilder.I("");
			Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional.LicenseOwner = GeneralKeyBuilder.I("Dalsavik Ltd-Standard Edition-OEM Team License");
		}

		public BarCode(BarCodeSymbology symbology, bool includeCodeInDisplay)
			: base(symbology) {
			BarCoder = new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();
			BarCoder.BarHeight = 0.25;
			BarCoder.DisplayCode = includeCodeInDisplay;
			// For None the generator keeps its default symbology, but it is never used, because
			// ImageFromString returns before rendering.
			switch (Symbology) {
			case BarCodeSymbology.None:
				break;
			case BarCodeSymbology.Code_128:
				BarCoder.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128;
				BarCoder.Code128CharSet = Neodynamic.WinControls.BarcodeProfessional.Code128.Auto;
				break;
			case BarCodeSymbology.Code_39:
				BarCoder.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39;
				BarCoder.Extended = true;
				BarCoder.AddChecksum = false;
				break;
			case BarCodeSymbology.Code_93:
				BarCoder.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code93;
				BarCoder.Extended = true;
				BarCoder.AddChecksum = false;
				break;
			case BarCodeSymbology.GS1_128:
				BarCoder.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128;
				break;
			}
		}

		public override byte[] ImageFromString(string code) {
			// A null result means no image, so callers must handle null.
			if (Symbology == BarCodeSymbology.None || code == null)
				return null;	// Rather than generate an exception here, we will carry on.
			try {
				BarCoder.Code = code;
				return BarCoder.GetBarcodeImage(Dalsavik.Libraries.RDLReports.XAFReport.BarCodeImageFormat);
			}
			catch (Exception) {
				return null;
			}
		}

		protected virtual void Dispose(bool disposing) {
			// The class has no finalizer, so a call with false does nothing.
			if (disposing)
				BarCoder.Dispose();
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
