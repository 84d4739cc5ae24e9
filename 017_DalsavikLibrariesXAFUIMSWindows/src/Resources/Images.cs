using System.Drawing;
using System.IO;

namespace Dalsavik.Libraries.XAF.UI.MSWindows.Resources {
	/// <summary>
	/// The images this assembly carries as embedded resources.
	/// </summary>
	public static class Images {
		private static Stream Resource(string name) {
			return typeof(Images).Assembly.GetManifestResourceStream("Dalsavik.Libraries.XAF.UI.MSWindows.Resources." + name);
		}
		public static Bitmap PickWithBrowserBitmap { get { return new Bitmap(Resource("PickWithBrowserBitmap.png")); } }
		public static Image WaitingAnimation { get { return Image.FromStream(Resource("WaitingAnimation.png")); } }
		public static Icon WaitingUserAcknowledgement { get { return new Icon(Resource("WaitingUserAcknowledgement.ico")); } }
	}
}
