using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.TelvaLix.Controls
{
	/// <summary>
	/// Provide a list of databases on one database server or on all available database servers
	/// </summary>
	/// <remarks>
	/// Note: this Control has similar code to BackupNameListControl: any
	/// bugs reported and/or fixed in one is likely true in the other and should
	/// be fixed in both.
	/// </remarks>
	public class DatabaseNameListControl : CenterPanel {
		/// <summary>
		/// The login name lowercased and split on the backslash; element 0 is passed as the
		/// domain-side argument and element 1 as the user-side one, so a name without a backslash
		/// leaves no element 1 and indexing it throws.
		/// </summary>
		readonly string[] splitUser;
		//If this is true, then the only databases returned are the ones that the CURRENT logged in user has permission Access Rights to.
		readonly bool CheckUserAccess;
		ServerInfo Server;
		ServerList Servers;

		internal ServerDatabase ServerDatabase {
			get {
				return (ServerDatabase)listBox.Value;
			}
		}

		readonly bool AllowSelect = true;

		/// <summary>
		/// A null server lists every server in the list; a non-null server restricts the list to
		/// that one server and hides the server column. Passing allowselect as false makes the
		/// dialog view-only, with no Select button, and it starts in details mode.
		/// </summary>
		public DatabaseNameListControl(ServerInfo server, ServerList servers, bool allowselect, bool checkUserAccess) {
			string User=Dalsavik.Libraries.Application.Instance.GetInterface<Dalsavik.Libraries.Application.IUserInformation>().UserName;
			this.splitUser = User.ToLowerInvariant().Split('\\');
			Server = server;
			Servers = servers;
			CheckUserAccess = checkUserAccess;
			AllowSelect = allowselect;

			SetupButtons(allowselect);

			var col = new LeftColumnPanel(1, 0);
			var outer = Libraries.XAF.UI.MSWindows.Panel.NewCenterColumnPanel();
			var arranger = new Libraries.XAF.UI.MSWindows.Panel.ColumnPanelArrangerData(col);
            arranger.VerticalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(1);
			arranger.HorizontalJustification.SetException(-1, Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.JustifyToStart);

			listBox = new SingleSelectionListBox(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe, null, null, true, false);
			var serverTypeInfo = new Dalsavik.Libraries.TypeInfo.StringTypeInfo(0, 64, 0, false, true, true);
			var organizationTypeInfo = new Dalsavik.Libraries.TypeInfo.StringTypeInfo(0, 120, 0, false, true, true);
			listBoxServerColumn = listBox.AddColumn(serverTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("Database Server"), false);
			listBoxNameColumn = listBox.AddColumn(serverTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), AllowSelect?KB.K("TelvaLix Databases"): KB.K("Database Name"), false);
			listBoxOrganizationName = listBox.AddColumn(organizationTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("Organization Name"), false);
			listBoxVersionColumn = listBox.AddColumn(serverTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("TelvaLix Database Version"), false);
			listBoxPermissionColumn = listBox.AddColumn(serverTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(KB.K("Access Allowed for '{0}'"), User)), false);

			col.Add(listBox);
			col.Add(Dalsavik.Libraries.XAF.UI.MSWindows.Label.NewCenter(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(KB.K("Because of Server configurations, permissions and firewall settings")))));
			col.Add(Dalsavik.Libraries.XAF.UI.MSWindows.Label.NewCenter(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(KB.K("some databases may not be shown")))));
			col.Add(Buttons);
			outer.Add(col);
			this.Controls.Add(outer);
			if (server != null)
				listBoxServerColumn.Visible = false;
			listBox.DoubleClick = selectCommand;
			listBox.Notify += new Dalsavik.Libraries.XAF.UI.ControlNotification(listBox_Notify);
			// This must run after SetupButtons and after the version and permission columns exist,
			// because the setter writes the button text and toggles those columns.
			Details = !allowselect;
			// Databases already gathered for the single server are reused, so the server is only
			// queried again when nothing has been gathered or Refresh cleared it.
			if (Server == null || Server.Databases == null)
				RefreshDatabaseNameList();
			PopulateList();
			listBox_Notify();
		}
		public Dalsavik.Libraries.XAF.UI.CallDelegateCommand EscapeKeyCommand {
			get {
				return escapeKeyCommand;
			}
		}

		#region Setup Events
		void SetupButtons(bool allowselect)
		{
			Buttons = new ButtonRowPanel(Dalsavik.Libraries.Application.Instance.GetInterface<UIFactory>());
			escapeKeyCommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(allowselect ? KB.K("Cancel selection") : KB.K("Cancel View"), new EventHandler(EscapeKey_Handler));
			if (allowselect) {
				selectCommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Use the selected database"), null, delegate () { FindForm().DialogResult = System.Windows.Forms.DialogResult.OK; }, true);
				Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Select"), selectCommand));
			}
			detailsCommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Show/Hide Details of All Databases"), null, new EventHandler(Details_Click), true);
			Buttons.Add(detailsButton = new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K(""), detailsCommand));
			Dalsavik.Libraries.XAF.UI.ICommand cancelcommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(allowselect?KB.K("Cancel selection"):KB.K("Cancel View"), null, new EventHandler(EscapeKey_Handler), true);
			Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Cancel"), cancelcommand));
			Dalsavik.Libraries.XAF.UI.ICommand refreshcommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Refresh the list of databases"), null, new EventHandler(Refresh_Click), true);
			Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Refresh"), refreshcommand));
		}

		void Refresh_Click(object sender, System.EventArgs args) {
			// Clearing the cached database lists forces RefreshDatabaseNameList to query every
			// affected server again instead of reusing earlier results.
			if (Server!=null)
				Server.Databases = null;
			else 
				foreach (ServerInfo serv in Servers) 
					serv.Databases = null;
			RefreshDatabaseNameList();
			PopulateList();
		}
		#endregion
		#region Common Events
		void Details_Click(object sender, System.EventArgs args) {
			Details ^= true;
			PopulateList();
		}
		#endregion
		#region Details button status support
		private bool details;
		private bool Details {
			get {
				return details;
			}
			set {
				details = value;
				detailsButton.Text = (details == false) ? KB.K("Show All Databases").Translate() : KB.K("Show TelvaLix Databases").Translate();
				listBoxVersionColumn.Visible=details;
				listBoxPermissionColumn.Visible = details;
			}
		}
		#endregion

		#region EscapeKey_Handler
		void EscapeKey_Handler(object sender, System.EventArgs args) {
			Form f = FindForm();
			f.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		#endregion

		void listBox_Notify() {
			var selected = listBox.Value;
		}

		/// <summary>
		/// Queries each server whose database list is still null, showing progress. Cancelling sets
		/// quit, which stops the loop at the next server and is handed to each query as a stop
		/// test. Servers left unqueried keep a null list.
		/// </summary>
		private void RefreshDatabaseNameList() {
			bool quit = false;
			if (Server==null)
				Servers.Refresh(false);
			// The progress total is 1 for a single server and otherwise the number of servers,
			// matching the count passed to pd.Update for each server.
			Dalsavik.Libraries.Presentation.MSWindows.ProgressForm.RunProcess(AllowSelect?KB.K("Obtaining list of TelvaLix databases"):KB.K("Obtaining a list of databases"), Server != null ? 1 : Servers.Count(), delegate (Dalsavik.Libraries.IProgressDisplay pd) {
				var message = AllowSelect ? KB.K("Making inquiry for TelvaLix databases on database server '{0}'") : KB.K("Making inquiry for databases on database server '{0}'");
				if (Server!=null) {
					pd.Update(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(message, Server.Name)), 1);
					if (Server.Databases==null)
						Server.Databases = new DatabasesOnServer(Server.Name, false, CheckUserAccess, splitUser[1], splitUser[0], () => quit);
				}
				else {
					int count = 0;
					foreach (ServerInfo serv in Servers) {
						if (quit)
							break;
						pd.Update(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(message, serv.Name)), ++count);
						if (serv.Databases==null)
							serv.Databases = new DatabasesOnServer(serv.Name, true, CheckUserAccess, splitUser[1], splitUser[0], () => quit);
					}
				}
				// After a cancel, details mode is switched on, so rows that are not TelvaLix
				// databases or lack access, along with the servers marked as not examined, are
				// still listed.
				if (quit)
					Details = true;
			}, delegate { quit = true; });
			PopulateList();
		}
		/// <summary>
		/// Rebuilds the rows from the cached lists without querying again. In the single-server
		/// case Server.Databases must be non-null. For all servers, the rows are sorted by database
		/// name across servers, and servers never queried come last as placeholder rows.
		/// </summary>
		private void PopulateList() {
			listBox.Clear();
			if (Server != null) {
				foreach (ServerDatabase row in Server.Databases.OrderBy((i) => i.Name))
					populaterow(row);
			} else {
				foreach (ServerDatabase row in
					Servers.Where((i) => i.Databases != null).OrderBy((i) => i.Name).Select((i) => new { s = i, d = i.Databases }).Where((a) => a.d != null).SelectMany((a) => a.d.Select((m) => new { s = a.s, d = a.d, m = m })).OrderBy((a) => a.m.Name).Select((a) => a.m)
					) {
					populaterow(row);
				}
				//now the servers that we didn't examine at all.
				string nottestedyet = KB.K("Not Examined Yet").Translate();
				// A placeholder row carries a version string, so it passes the TelvaLix-version
				// filter even when details mode is off.
				foreach (ServerInfo serv in Servers.Where((i) => i.Databases == null))
					populaterow(new ServerDatabase { DBServer = serv.Name, TelvaLixVersion = nottestedyet });
			}
		}
		/// <summary>
		/// Outside details mode, a row is skipped when it has no TelvaLix version, or, when access
		/// checking is on, unless access is known and true. An unknown access value shows as an
		/// empty cell.
		/// </summary>
		private void populaterow(ServerDatabase d) {
			string version = d.TelvaLixVersion;
			if (String.IsNullOrEmpty(version)) {
				if (details == false)
					return;	//ignore this - not a TelvaLix database
				version = KB.K("Not TelvaLix").Translate();
			}
			if (details ==false && CheckUserAccess) {
				if (!(d.Access.HasValue && d.Access.Value ))
					return;	//User doesn't have access to this, no reason to list it for them
			}
			listBox.Append(d);
			listBoxServerColumn.SetValue(d.DBServer);
			listBoxNameColumn.SetValue(d.Name);
			listBoxOrganizationName.SetValue(d.OrganizationName);
			listBoxVersionColumn.SetValue(version);
			listBoxPermissionColumn.SetValue(d.Access == null ? "" : d.Access.Value ? KB.K("Yes").Translate() : KB.K("No").Translate());
		}
		#region Class Data
		protected CallDelegateCommand escapeKeyCommand;
		CallDelegateCommand selectCommand;
		CallDelegateCommand detailsCommand;
		#endregion

		#region Class widgets controls

		SingleSelectionListBox listBox;
		IListColumn listBoxServerColumn, listBoxNameColumn, listBoxOrganizationName, listBoxVersionColumn, listBoxPermissionColumn;
		ButtonRowPanel Buttons;

		Dalsavik.Libraries.XAF.UI.MSWindows.Button detailsButton;
		#endregion
	}
	/// <summary>
	/// One database on a database server, with the TelvaLix version and organization name it records (null if it is not a
	/// TelvaLix database) and whether the user may use it (null when not checked).
	/// </summary>
	public class ServerDatabase {
		internal string DBServer;
		internal string Name;
		internal string OrganizationName;
		internal string TelvaLixVersion;
		internal bool? Access;
	}
	/// <summary>
	/// The databases on one server. With ignoreErrors a server that cannot be examined just gives no databases;
	/// with checkUserAccess a TelvaLix database allows access when its User table holds the user's credential (domain\user or user).
	/// </summary>
	internal class DatabasesOnServer : System.Collections.Generic.List<ServerDatabase> {
		internal DatabasesOnServer(string serverName, bool ignoreErrors, bool checkUserAccess, string userName, string domainName, Func<bool> quit) {
			System.Collections.Generic.IEnumerable<Libraries.DBILibrary.MSSql.SqlClient.Connection> databases;
			try {
				databases = Libraries.DBILibrary.MSSql.SqlClient.SqlServer.ListDatabaseNames(serverName);
			}
			catch (System.Exception) when (ignoreErrors) {
				return;
			}
			foreach (var c in databases) {
				if (quit())
					break;
				var d = new ServerDatabase { DBServer = serverName, Name = c.DBName };
				Add(d);
				Libraries.DBILibrary.MSSql.SqlClient session = null;
				try {
					session = new Libraries.DBILibrary.MSSql.SqlClient(c, c.CreateServer(), new Libraries.DBILibrary.DBI_Database());
					DataRow v = session.ExecuteCommandReturningTable(new Libraries.DBILibrary.MSSql.MSSqlLiteralCommandSpecification("SELECT dbo._vgetDBVersion(), dbo._vgetOrganizationName()")).Tables[0].Rows[0];
					d.TelvaLixVersion = v[0] as string;
					d.OrganizationName = v[1] as string;
					if (checkUserAccess) {
						var credentials = session.ExecuteCommandReturningTable(new Libraries.DBILibrary.MSSql.MSSqlLiteralCommandSpecification("SELECT AuthenticationCredential FROM [User] WHERE Hidden IS NULL")).Tables[0].Rows.Cast<DataRow>().Select(r => (r[0] as string ?? "").ToLowerInvariant());
						d.Access = credentials.Contains(Strings.IFormat("{0}\\{1}", domainName, userName)) || credentials.Contains(domainName);
					}
				}
				catch (System.Exception) {
					// not a TelvaLix database, or one this user cannot open
				}
				finally {
					if (session != null)
						session.CloseDatabase();
				}
			}
		}
	}
}
