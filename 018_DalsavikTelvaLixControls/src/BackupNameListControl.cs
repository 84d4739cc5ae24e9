/*
 * Shows a dialog that lists the backups recorded in an organization's database and returns the
 * file name of the one the user picks. The constructor builds the Select, Cancel and Refresh
 * buttons, adds a backup-time column and a name column to a single-selection list, and fills it
 * from the BackupFileName table. Select (or a double-click) closes the form with OK and Cancel
 * closes it with Cancel. Refresh reloads the rows, and the wrapping form's Value reads the chosen
 * row's file name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.DBILibrary.MSSql;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Hosts the list control as its form contents, and Value reads the selection back through
	/// FormContents, so it can be read after the dialog closes.
	/// </summary>
	internal class BackupNameListForm : TblForm {
		public BackupNameListForm(OrganizationInfo info)
			: base(new BackupNameListControl(info)) {
		}
		public String Value {
			get {
				return ((BackupNameListControl)FormContents).Value;
			}
		}
		public override string GetHelpContext() {
			return KB.HelpTopicKey("BackupList");
		}
		// Note: this Control has similar code to DatabaseNameListControl:
		// any bugs reported and/or fixed here are likely true in the other and
		// should be fixed in both.
		class BackupNameListControl : CenterPanel {
			public BackupNameListControl(OrganizationInfo info) {
				this.Info = info;

				SetupButtons();

				var col = new LeftColumnPanel(1, 0);
				var outer = Libraries.XAF.UI.MSWindows.Panel.NewCenterColumnPanel();
				var arranger = new Libraries.XAF.UI.MSWindows.Panel.ColumnPanelArrangerData(col);
				arranger.VerticalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(1);
				arranger.HorizontalJustification.SetException(-1, Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger.Justifications.JustifyToStart);


				listBox = new SingleSelectionListBox(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe, null, null, true, false);

				// The formatters come from the schema's own field types, so times and names
				// display the same way those fields do elsewhere.
				listBoxDateTimeColumn = listBox.AddColumn(dsMB.Schema.T.BackupFileName.F.LastBackupDate.EffectiveType.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("Backup Time"), false);
				listBoxNameColumn = listBox.AddColumn(dsMB.Schema.T.BackupFileName.F.FileName.EffectiveType.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("Name"), false);

				col.Add(listBox);
				col.Add(Buttons);
				outer.Add(col);
				this.Controls.Add(outer);
				// Double-click runs the same command as the Select button, so it also closes the
				// form with OK.
				listBox.DoubleClick = selectCommand;
				listBox.Notify += new Dalsavik.Libraries.XAF.UI.ControlNotification(listBox_Notify);
				RefreshBackupNameList();
				listBox_Notify();
			}
			public Dalsavik.Libraries.XAF.UI.CallDelegateCommand EscapeKeyCommand {
				get {
					return escapeKeyCommand;
				}
			}
			/// <summary>
			/// Returns an empty string when no row is selected. Otherwise it returns the FileName
			/// cell with null or DBNull mapped to empty and the result trimmed, so "  nightly.bak "
			/// becomes "nightly.bak".
			/// </summary>
			public String Value {
				get {
					if (listBox.Value != null) {
						DataRow selected = (DataRow)listBox.Value;

						return ConvertColumnValue(selected["FileName"]).Trim();
					}
					else
						return String.Empty;
				}
			}
			#region Setup Events
			private void SetupButtons() {
				Buttons = new ButtonRowPanel(Dalsavik.Libraries.Application.Instance.GetInterface<UIFactory>());
				// This command is exposed through EscapeKeyCommand and is not put on any button.
				// The Cancel button gets its own command that calls the same handler.
				escapeKeyCommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Cancel selection"), new EventHandler(EscapeKey_Handler));
				selectCommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Use the selected backup"), null, new EventHandler(Select_Click), true);
				Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Select"), selectCommand));
				Dalsavik.Libraries.XAF.UI.ICommand cancelcommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Cancel selection"), null, new EventHandler(EscapeKey_Handler), true);
				Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Cancel"), cancelcommand));
				Dalsavik.Libraries.XAF.UI.ICommand refreshcommand = new Dalsavik.Libraries.XAF.UI.CallDelegateCommand(KB.K("Refresh the list of backup names"), null, new EventHandler(Refresh_Click), true);
				Buttons.Add(new Dalsavik.Libraries.XAF.UI.MSWindows.Button(KB.K("Refresh"), refreshcommand));
			}

			/// <summary>
			/// Only null and DBNull become empty, and any other value must already be a string for
			/// the cast to succeed.
			/// </summary>
			private static string ConvertColumnValue(object i) {
				return (i == null || i == DBNull.Value) ? String.Empty : (string)i;
			}
			#endregion
			#region Common Events
			/// <summary>
			/// Setting DialogResult on the containing form closes it when it is shown as a modal
			/// dialog.
			/// </summary>
			void Select_Click(object sender, System.EventArgs args) {
				FindForm().DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			void Refresh_Click(object sender, System.EventArgs args) {
				RefreshBackupNameList();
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

			private void RefreshBackupNameList() {
				Dalsavik.TelvaLix.Database.MB3Client db = null;
				System.Data.DataSet tables = null;
				try {
					db = new Dalsavik.TelvaLix.Database.MB3Client(Info.Connection);
					// Rows with no LastBackupDate are excluded and the rest come newest first, and
					// the list keeps that order.
					tables = db.Session.ExecuteCommandReturningTable(new MSSqlLiteralCommandSpecification("SELECT LastBackupDate, FileName from BackupFileName where LastBackupDate IS NOT NULL ORDER BY LastBackupDate DESC"));
				} catch (System.Data.SqlClient.SqlException e) {
					// SQL failures are rethrown with the database and server names. The finally
					// block closes the connection before the list is touched, so a failed refresh
					// leaves the previous rows in place.
					throw new GeneralException(e, KB.K("Could not get a list of Backups for database '{0}' on server '{1}'"), Info.DBName, Info.DBServer);
				} finally {
					if (db != null)
						db.CloseDatabase();
				}
				// Cleared first so that a refresh replaces rows instead of adding duplicates.
				listBox.Clear();
				foreach (DataRow row in tables.Tables[0].Rows) {
					// Append must come before the SetValue calls, which fill the cells of the row
					// just appended.
					listBox.Append(row);
					// Converted to a native DateTime for the date formatter, and the query's WHERE
					// clause ensures the value is never null here.
					listBoxDateTimeColumn.SetValue(Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo.NonNullUniverse.GenericAsNativeType(row["LastBackupDate"], typeof(System.DateTime)));
					listBoxNameColumn.SetValue(row["FileName"]);
				}
			}
			#region Class Data
			/// <summary>
			/// Supplies the connection for the query and the names used in the error message.
			/// </summary>
			OrganizationInfo Info;
			protected CallDelegateCommand escapeKeyCommand;
			CallDelegateCommand selectCommand;
			#endregion

			#region Class widgets controls

			SingleSelectionListBox listBox;
			IListColumn listBoxNameColumn, listBoxDateTimeColumn;
			ButtonRowPanel Buttons;

			#endregion
		}
	}
}
