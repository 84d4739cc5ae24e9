using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.Translation;

using XAF = Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Additional user interface table objects.
	/// </summary>
	/// <remarks>
	/// TableObject identification of gui tables. Since we can have multiple presentation
	/// implementations, we need some way to let the user ask for a particular GUI implementation rather than
	/// just some default.
	/// </remarks>
	public class TId : Tbl.TblIdentification {
		/// <summary>
		/// The string identifier is translatable under the TableObjects context.
		/// </summary>
		protected TId([Context("TableObjects", Translatable = true)]string ident, System.Drawing.Icon primaryIcon = null, System.Drawing.Icon secondaryIcon = null)
			: base(ident, primaryIcon, secondaryIcon) {
		}
		protected TId(Key ident, System.Drawing.Icon primaryIcon = null, System.Drawing.Icon secondaryIcon = null)
			: base(ident, primaryIcon, secondaryIcon) {
		}
		protected TId([Context("TableObjects", Translatable = true)]string ident, System.Drawing.Image image)
			: base(ident, image) {
		}

		/// <summary>
		/// Fixed identifiers so settings screens can be asked for by this GUI implementation rather
		/// than a default one.
		/// </summary>
		public static readonly TId Settings = new TId("Settings");
		public static readonly TId SettingsGlobalUser = new TId("Global Settings", ImagesEx.GlobalBitmap);
		public static readonly TId Theme = new TId("Theme");
	}
}
