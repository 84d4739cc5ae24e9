/*
 * Shows a dialog listing the SQL Server instances found on the network, with Select, Cancel and
 * Refresh buttons. The user's choice comes back as a server name string. The dialog reads the
 * servers through a ServerList, which queries SqlDataSourceEnumerator only when the list has never
 * been loaded or a refresh is forced. Each row is held as a ServerInfo whose Name joins the server
 * and instance as "server\instance". Select and Cancel close the dialog by setting DialogResult on
 * the containing form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Database;
using Button = Dalsavik.Libraries.XAF.UI.MSWindows.Button;
using Label = Dalsavik.Libraries.XAF.UI.MSWindows.Label;
using Panel = Dalsavik.Libraries.XAF.UI.MSWindows.Panel;
using ProgressForm = Dalsavik.Libraries.Presentation.MSWindows.ProgressForm;

namespace Dalsavik.TelvaLix.Controls {
	public class DatabaseServerListForm : TblForm {
		public DatabaseServerListForm (OrganizationInfo info)
			: base(new DatabaseServerListControl (info.DatabaseServerList)) {
		}

		/// <summary>
		/// Casts FormContents back to the control built in the constructor. Returns the selected
		/// server's Name, or an empty string when nothing is selected.
		/// </summary>
		public string Result {
			get {
				return ((DatabaseServerListControl)(this.FormContents)).Result;
			}
		}

		public override string GetHelpContext ()
		{
			return KB.HelpTopicKey ("DatabaseServerList");
		}

		class DatabaseServerListControl : CenterPanel {
			SingleSelectionListBox listBox;
			IListColumn listBoxServerColumn;
			IListColumn listBoxVersionColumn;
			ButtonRowPanel Buttons;
			protected CallDelegateCommand escapeKeyCommand;
			CallDelegateCommand selectCommand;
			/// <summary>
			/// The constructor always replaces this initial list with the one passed in.
			/// </summary>
			ServerList Servers = new ServerList();

			internal DatabaseServerListControl (ServerList servers) {
				Servers = servers;
				// Must run first, because Buttons is added to the panel below and selectCommand is
				// assigned to DoubleClick. Either would be null if this call came later.
				SetupButtons ();
				var vPanel = new LeftColumnPanel (3, 0);
				var scRegion = Panel.NewCenterColumnPanel ();
				Panel.ColumnPanelArrangerData panelData = new Panel.ColumnPanelArrangerData (vPanel);
				panelData.VerticalGutters.DefaultValue = new OneDimensionalArrangerInformation (3); // Leave some space between controls.
				panelData.HorizontalJustification.SetException (-1, JustifyingOneDimensionalArranger.Justifications.JustifyToStart); // Do not expand to the panel width.
				listBox = new SingleSelectionListBox (ObjectTypeInfo.Universe, null, null, true, false);
				StringTypeInfo sType = new StringTypeInfo (0, 48, 0, false, true, true);
				StringTypeInfo vType = new StringTypeInfo (0, 32, 0, false, true, true);
				listBoxServerColumn = listBox.AddColumn (sType.GetTypeFormatter (Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K ("Server"), false);
				listBoxVersionColumn = listBox.AddColumn (vType.GetTypeFormatter (Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K ("Version"), false);
				vPanel.Add (listBox);
				vPanel.Add (Label.NewCenter (Dalsavik.Libraries.Translation.GeneralKeyBuilder.T (Strings.Format (KB.K ("Because of Server configurations, permissions and firewall settings")))));
				vPanel.Add (Label.NewCenter (Dalsavik.Libraries.Translation.GeneralKeyBuilder.T (Strings.Format (KB.K ("some database servers may not be shown")))));
				vPanel.Add (Buttons);
				scRegion.Add (vPanel);
				Controls.Add (scRegion);

				// A double-click runs the same command as the Select button, so it closes the
				// dialog with OK.
				listBox.DoubleClick =  selectCommand ;
				listBox.Notify += new ControlNotification (listBox_Notify);

				// Passing false reuses any list already loaded and queries the network only if it
				// was never loaded or is marked for update.
				PopulateList (false);
				listBox_Notify ();
			}

			public CallDelegateCommand EscapeKeyCommand {
				get {
					return escapeKeyCommand;
				}
			}

			void SetupButtons () {
				Buttons = new ButtonRowPanel (Dalsavik.Libraries.Application.Instance.GetInterface<UIFactory> ());
				escapeKeyCommand = new CallDelegateCommand (KB.K ("Cancel selection"),
												new EventHandler (EscapeKey_Handler));
				// Closes the dialog with OK. Result then reads whichever row is selected at that
				// moment.
				selectCommand = new CallDelegateCommand (KB.K ("Use the selected database server"), null, new EventHandler ((e,a)=>FindForm ().DialogResult=System.Windows.Forms.DialogResult.OK), true);
				Buttons.Add (new Button(KB.K ("Select"), selectCommand));
				// Shares EscapeKey_Handler with escapeKeyCommand, so the button and the Escape key
				// behave the same way.
				var cancelCommand = new CallDelegateCommand (KB.K ("Cancel selection"), null,  new EventHandler (EscapeKey_Handler), true);
				Buttons.Add (new Button (KB.K ("Cancel"), cancelCommand));
				// Passing true makes Refresh re-query the network even when a list is already
				// cached.
				var refreshCommand = new CallDelegateCommand (KB.K ("Refresh the list of database servers"), null, new EventHandler ((e, a) => PopulateList (true)), true);
				Buttons.Add (new Button (KB.K ("Refresh"), refreshCommand));
			}

			/// <summary>
			/// Clears the rows before refreshing, so a repeated call never leaves duplicates. Each
			/// server's column values are set right after its row is appended.
			/// </summary>
			void PopulateList (bool forceUpdate) {
				listBox.Clear ();
				Servers.Refresh (forceUpdate);
				foreach (var i in Servers) {
					listBox.Append (i);
					listBoxServerColumn.SetValue (i.Name);
					listBoxVersionColumn.SetValue (i.Version);
				}
			}

			void EscapeKey_Handler (object sender, EventArgs args) {
				Form form = FindForm ();
				form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}

			void listBox_Notify () {
				var selectedDatabase = listBox.Value;
			}

			public string Result {
				get {
					if (listBox.Value != null)
						return ((ServerInfo)listBox.Value).Name;
					else
						return string.Empty;
				}
			}
		}
	}

	public class ServerInfo {
		internal string ServerName;
		internal string InstanceName;
		internal string Version;
		internal DatabasesOnServer Databases;

		/// <summary>
		/// For example, ServerName "db01" with InstanceName "sqlexpress" gives "db01\sqlexpress".
		/// An empty InstanceName gives just "db01".
		/// </summary>
		internal string Name {
			get {
				return InstanceName.Length == 0 ? ServerName : Strings.IFormat ("{0}\\{1}", ServerName, InstanceName);
			}
			// Null, empty or whitespace input throws. The value is then trimmed and split on
			// backslashes, so "a\b\c" gives three parts and throws. The parts themselves are not
			// trimmed further.
			set {
				// expect it in the form of "name", or "name\instance"
				Key errorMessage = KB.K ("Database Server must be formatted as 'Name' or 'Name\\Instance'");
				if (value == null) {
					throw new GeneralException(errorMessage);
				}
				string trimmed = value.Trim ();
				if (trimmed == "") {
					throw new GeneralException (errorMessage);
				}
				string[] check = value.Trim().Split ('\\');
				if (check.Length > 2) {
					throw new GeneralException (errorMessage);
				}
				ServerName = check[0];
				InstanceName = (check.Length == 2) ? check[1] : "";
			}
		}
		/// <summary>
		/// Compares against the composed Name, ignoring case and using ordinal rules.
		/// </summary>
		internal bool Equals ([Invariant] string t) {
			return Name.Equals (t, StringComparison.OrdinalIgnoreCase);
		}
	}
	public class ServerList : IEnumerable<ServerInfo> {
		internal List<ServerInfo> info;    // lazily instantiated object for efficiency
		internal bool ForceUpdate;
		/// <summary>
		/// The first access creates an empty list and sets ForceUpdate, so the next Refresh
		/// performs a real query.
		/// </summary>
		internal List<ServerInfo> Info {
			get {
				if (info == null) {
					info = new List<ServerInfo> ();
					ForceUpdate = true;
				}
				return info;
			}
		}
		/// <summary>
		/// Returns early only when a list exists and neither the ForceUpdate flag nor the argument
		/// asks for an update.
		/// </summary>
		internal void Refresh (bool forceupdate) {
			if (info != null && ForceUpdate == false && forceupdate == false)
				return;
			DataTable dataSourceTable = null;
			// The enumerator call runs inside a one-step progress display. Its result reaches
			// dataSourceTable through the closure.
			ProgressForm.RunProcess (KB.K ("Obtaining list of database servers"), 1,
				delegate (IProgressDisplay pd) {
					pd.Update (KB.K ("Making inquiry for database servers."), 1);
					dataSourceTable = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources ();
				});
			// The whole list is replaced, which drops any entries Find added earlier. Server and
			// instance names are lowercased so that Find's lowercase comparison matches, and rows
			// are sorted by the composed Name.
			info = new List<ServerInfo> ();
			foreach (var s in (from r in dataSourceTable.Rows.Cast<DataRow> ()

							 select new {
								 r = r,
								 s = new ServerInfo {
										ServerName = ConvertColumnValue (r["ServerName"]).Trim ().ToLowerInvariant (),
										InstanceName = (     ConvertColumnValue ( r["InstanceName"]).Trim().ToLowerInvariant()),
										Version = (ConvertColumnValue (r["Version"])).Trim ()
									 }
							 }).OrderBy (r => r.s.Name).Select (r => r.s)) {
				info.Add (s);
			}
		}

		/// <summary>
		/// A null or DBNull value becomes an empty string. Any other value is cast directly, so a
		/// non-string value throws.
		/// </summary>
		internal static string ConvertColumnValue (object i) {
			if (i == null || i == DBNull.Value)
				return string.Empty;
			else
				return (string)i;
		}
		/// <summary>
		/// Input such as " DB01\SQLEXPRESS " becomes "db01\sqlexpress" and is matched exactly
		/// against Name. If it is not found, a new entry is built through the Name setter, which
		/// throws on a malformed name. The new entry is appended, and ForceUpdate is set so the
		/// next Refresh re-queries. Reading Info first guarantees info is non-null before the Add.
		/// </summary>
		public ServerInfo Find ([Invariant] string server) {
			string t = server.Trim().ToLowerInvariant();
			var ret = Info.Find (r => r.Name == t);
			if (ret != null)
				return ret;
			ForceUpdate = true;
			ret = new ServerInfo { Name = t };
			info.Add (ret);
			return ret;
		}
		/// <summary>
		/// Reads the field rather than Info, so enumerating an unloaded list yields nothing and
		/// neither creates the list nor triggers a query.
		/// </summary>
		public IEnumerator<ServerInfo> GetEnumerator () {
			if (info != null)
				foreach (var i in info)
					yield return i;
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
			if (info != null)
				foreach (var i in info)
					yield return i;
		}
	}
}
