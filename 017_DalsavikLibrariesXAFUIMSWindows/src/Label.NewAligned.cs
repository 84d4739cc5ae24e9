/*
 * Factory methods that build a Label from a text key and fix its text alignment at the top edge,
 * differing only in horizontal placement: left, center or right.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; // For DesignerCategory attribute
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.Style;

	public partial class Label {

		public static Label NewLeft(Key textKey) {
			// The object initializer runs after the Label(Key) constructor, so TextAlign is set
			// once the translated text is already assigned.
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopLeft,
			};
		}
		public static Label NewCenter(Key textKey) {
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopCenter,
			};
		}
		public static Label NewRight(Key textKey) {
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopRight,
			};
		}

		#region IArrangeableProvider Members
		#endregion
		#region IControl Members

		#endregion
	}
}
