using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Arranger Interface for a fixed size image.
	/// </summary>
	internal class ImageArranger : MSWindowsHelper {
		/// <summary>
		/// Create an Arranger Helper on an Image display control.
		/// </summary>
		/// <param name="c">The Control.</param>
		public ImageArranger(PictureBox c)
			: base(c) {
			Control = c;
			// The control's notification invalidates the cached information just as setting
			// ImageSpace does.
			Control.Notify += ImageChanged;
		}
		/// <summary>
		/// Helper method that is called when the image changes.<br></br>
		/// This will invalidate the ArrangerInformation assigned to the owner of the helper.
		/// </summary>
		private void ImageChanged() {
			InvalidateArrangerInformation();
		}
		/// <summary>
		/// Image Size, set by the PictureBox on Change.
		/// </summary>
		public Size ImageSpace {
			set {
				// Stored before invalidating so the next calculation sees the new size.
				pImageSize = value;
				ImageChanged();
			}
		}
		/// <summary>
		/// Calculate the Arranger Information from the image in its native size.
		/// </summary>
		protected override ArrangerInformation CalculateArrangerInformation() {
			Size result = Size.Empty;
			// With no image the result stays Size.Empty; otherwise it equals the image size, since
			// adding to and taking the maximum over an empty size change nothing.
			if (pImageSize != Size.Empty) {
				result.Height += pImageSize.Height;
				if (result.Width < pImageSize.Width)
					result.Width = pImageSize.Width;
			}
			return new ArrangerInformation(result);
		}
		/// <summary>
		/// Add type-specific detail to the default information from our base class.
		/// </summary>
		public override string DebuggingIdentifier { get {
			return base.DebuggingIdentifier;
		} }
		private readonly PictureBox Control;
		private Size pImageSize = Size.Empty;
	}
}
