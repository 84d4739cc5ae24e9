/*
 * Holds a command's image, caption key and tip key, with one shared all-null Empty instance
 * standing for no command.
 */
using System.Drawing;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	public class CommandIdentification {
		public static readonly CommandIdentification Empty = new CommandIdentification(null, null, null);
		public CommandIdentification(Bitmap image, Key caption, Key tipWhenEnabled) {
			Image = image;
			Caption = caption;
			Tip = tipWhenEnabled;
		}
		public readonly Bitmap Image;
		public readonly Key Caption;
		public readonly Key Tip;
		public bool IsEmpty {
			get {
				// Reference comparison, so a separately built all-null instance is not empty.
				return (this == Empty);
			}
		}
	}
}
