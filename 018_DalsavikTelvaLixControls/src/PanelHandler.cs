using System;
using System.Linq;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The editor modes a CompositeView's panel allows, as CompositeView.EditorAccess arguments.
	/// </summary>
	public static class PanelHandler {
		/// <summary>Only the given modes stay accessible; with none, the panel only shows the record.</summary>
		public static CompositeView.ICtorArg AllowedEditorModes(params EdtMode[] modes) {
			return (CompositeView.ICtorArg)CompositeView.EditorAccess(false, Enum.GetValues(typeof(EdtMode)).Cast<EdtMode>().Where(m => m < EdtMode.Max && Array.IndexOf(modes, m) < 0).ToArray());
		}
		public static CompositeView.ICtorArg DisallowedEditorModes(params EdtMode[] modes) {
			return (CompositeView.ICtorArg)CompositeView.EditorAccess(false, modes);
		}
	}
	/// <summary>
	/// A custom panel's context-free New: the given modes are not offered outside the panel's context.
	/// </summary>
	public static class PanelContextFreeNewOption {
		public static CompositeView.ICtorArg CustomPanelOnlyArgs(params EdtMode[] modes) {
			return Array.IndexOf(modes, EdtMode.New) >= 0 ? CompositeView.SetAllowContextFreeNew(false) : PanelHandler.DisallowedEditorModes(modes);
		}
	}
}
