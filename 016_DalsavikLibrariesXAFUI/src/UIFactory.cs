using System.Drawing;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Literal values
	/// </summary>
	public static class UIFactorySettings {
		/// <summary>
		/// The standard colour used for displaying a data control's value that is inherited or in default state
		/// </summary>
		public static readonly Color SettingIndicatorForegroundColour = Color.DarkBlue;
	}
	/// <summary>
	/// Defines the display name and file pattern to use for display of a fileopen / fileselect dialog
	/// </summary>
	public struct UIFileSelectorPattern {
		/// <summary>
		/// The text to display as a description nex to the filter buttons in a file open / save dialog
		/// </summary>
		public readonly string DisplayName;
		/// <summary>
		/// Defines the patterns to be persisted and filtered against top the actual pathname of the file dialog to locate files
		/// that match this pattern. Typically *.*.
		/// </summary>
		public readonly string FilePattern;
		public UIFileSelectorPattern(Translation.Key displayName, [Translation.Invariant] string filePattern) {
			// The display name is translated once when the pattern is built, so a later language
			// change does not affect it.
			DisplayName = displayName.Translate();
			FilePattern = filePattern;
		}
	}
	/// <summary>
	/// Holds information about the file selected by the user for access to a file
	/// </summary>
	public struct UISelectedFileInformation {
		/// <summary>
		/// The filename with its path as determined by the dialog for "open file" or "save as".
		/// </summary>
		public readonly string Pathname;
		/// <summary>
		/// The file selector pattern that was used to limit the display of files in the directory.
		/// </summary>
		public readonly int FileSelectorPatternIndex;
		/// <summary>
		/// The pattern index refers to the position of the chosen pattern in the list offered to
		/// the dialog.
		/// </summary>
		public UISelectedFileInformation([Translation.Invariant] string pathname, int fileSelectorPatternIndex) {
			Pathname = pathname;
			FileSelectorPatternIndex = fileSelectorPatternIndex;
		}
	}
}
