// Stand-in for CubicOrange.Windows.Forms.ActiveDirectory (the Active Directory object picker, not served as a package):
// only the members TelvaLix calls; it asks for a user name in a small dialog and returns it as the one selected object.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CubicOrange.Windows.Forms.ActiveDirectory {
	[Flags]
	public enum ObjectTypes { None = 0, Users = 0x1, Contacts = 0x8 }
	[Flags]
	public enum Locations { None = 0, LocalComputer = 0x1, JoinedDomain = 0x2, EnterpriseDomain = 0x4, GlobalCatalog = 0x8, ExternalDomain = 0x10, UserEntered = 0x40 }
	public class DirectoryObject {
		public DirectoryObject(string name, string path, string upn, object[] fetchedAttributes) {
			Name = name;
			Path = path;
			Upn = upn;
			FetchedAttributes = fetchedAttributes;
		}
		public string Name { get; }
		public string Path { get; }
		public string Upn { get; }
		public object[] FetchedAttributes { get; }
	}
	public class DirectoryObjectPickerDialog : CommonDialog {
		public bool MultiSelect { get; set; }
		public bool SkipDomainControllerCheck { get; set; }
		public ObjectTypes AllowedObjectTypes { get; set; }
		public ObjectTypes DefaultObjectTypes { get; set; }
		public Locations AllowedLocations { get; set; }
		public Locations DefaultLocations { get; set; }
		public List<string> AttributesToFetch { get; } = new List<string>();
		public DirectoryObject[] SelectedObjects { get; private set; } = new DirectoryObject[0];
		public override void Reset() {
			SelectedObjects = new DirectoryObject[0];
		}
		protected override bool RunDialog(IntPtr hwndOwner) {
			using (var form = new Form { Text = "Select User", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new System.Drawing.Size(300, 70), StartPosition = FormStartPosition.CenterParent })
			using (var name = new TextBox { Left = 10, Top = 10, Width = 280 })
			using (var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 130, Top = 40 })
			using (var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 215, Top = 40 }) {
				form.Controls.AddRange(new Control[] { name, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog(NativeWindow.FromHandle(hwndOwner)) != DialogResult.OK || name.Text.Trim().Length == 0)
					return false;
				string user = name.Text.Trim();
				SelectedObjects = new[] { new DirectoryObject(user, "WinNT://" + user, user, new object[AttributesToFetch.Count]) };
				return true;
			}
		}
	}
}
