using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The text on the system clipboard; null when it holds none, and setting null or empty text clears it.
	/// </summary>
	internal class TextClipboardControl : UIClipboard<string> {
		public string Value {
			get {
				return Clipboard.ContainsText() ? Clipboard.GetText() : null;
			}
			set {
				if (string.IsNullOrEmpty(value))
					Clipboard.Clear();
				else
					Clipboard.SetText(value);
			}
		}
	}
	/// <summary>
	/// The image on the system clipboard; null when it holds none. Value gives it as the PNG bytes a blob column stores and takes
	/// an Image or such bytes.
	/// </summary>
	internal class ImageClipboardControl : UIClipboard<Image> {
		public object Value {
			get {
				Image image = ((UIClipboard<Image>)this).Value;
				if (image == null)
					return null;
				using (MemoryStream s = new MemoryStream()) {
					image.Save(s, ImageFormat.Png);
					return s.ToArray();
				}
			}
			set {
				((UIClipboard<Image>)this).Value = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : (Image)value;
			}
		}
		Image UIClipboard<Image>.Value {
			get {
				return Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
			}
			set {
				if (value == null)
					Clipboard.Clear();
				else
					Clipboard.SetImage(value);
			}
		}
	}
}
