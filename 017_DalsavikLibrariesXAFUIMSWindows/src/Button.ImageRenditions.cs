using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A Button is similar to a Toolbar button in that
	/// it can have one of several "renditions" which may consist
	/// of a Caption (NOT our "CaptionedControl" but just a text string) or a Glyph (an image).
	/// Each Rendition has an "action".
	/// A Button can have its output displayed to the user as any one of the set of  its renditions.
	/// </summary>
	public partial class Button {
		#region Rendition support
		private partial class Rendition {
			public Rendition(Image image, XAF.UI.ICommand command) {
				CaptionText = null;
				Command = command;
				CaptionImage = image;
			}
		}

		#endregion
		/// <summary>
		/// Create a Button with a single Rendition-Command pair.
		/// </summary>
		public Button(Image image, XAF.UI.ICommand command)
			: this() {
			AddRendition(image, command);
		}
		/// <summary>
		/// Adds another rendition-command pair. The first one added becomes the default.
		/// </summary>
		public void AddRendition(Image image, XAF.UI.ICommand command) {
			// Order of calls matters here. Add to lists, add command watch, re-enable and paint caption if this is the first item.
			Renditions.Add(new Rendition(image, command));
			WatchCommandEnabling(command);
			// Make sure it is painted first time around
			if (Renditions.Count == 1)
				CurrentRenditionIndex = 0;
		}

		#region Internal Root Control Support
		#endregion
		#region IStyledObject members
		#endregion
		#region IContainable members
		#endregion
		#region IInternalFocusControl members
		#endregion
		#region IArrangeableProvider members
		#endregion
	}
}
