/*
 * A menu item that runs its command when clicked and reports any failure through
 * UI.Command.InvokeCommandWithErrorDisplay. The command is handed to the base class as its
 * disabler properties and read back by a cast. The item can rebuild itself as a menu item or a
 * tool-strip item from the same text, command, shortcut and image.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implementation class for UI command menu items, the SelectableMenuItem is used as part of the Make process.
	/// </summary>
	internal class CommandMenuItem : SelectableMenuItem {
		public CommandMenuItem(Key menuText, ICommand? command, Shortcut shortcut = Shortcut.None, Image? image = null) : base(menuText, command, image) {
			this.Shortcut = shortcut;
		}
		protected CommandMenuItem() {
		}

		public override IContainableMenuItem MakeAsMenuItem() => new CommandMenuItem(this.TextKey, this.Command, this.Shortcut, this.Image);

		public override IContainableMenuItem MakeAsToolStripMenuItem() => new CommandToolStripMenuItem(this.TextKey, this.Image, this.Command, (Keys)this.Shortcut);

		protected override bool DefaultEnabling {
			get {
				return false;
			}
		}
		protected override void OnClick(EventArgs e) {
			UI.Command.InvokeCommandWithErrorDisplay(this.Command);
		}
		internal ICommand? Command {
			get {
				// The public constructor passes the command as the base's disabler properties,
				// which is why this cast recovers it. A null command gives null.
				return (ICommand?)this.DisablerProperties;
			}
		}
	}
}
