/*
 * Shows a modal dialog that collects organization settings into a shared OrganizationInfo:
 * database server, database name, optionally an organization name, a compact-browsers flag and a
 * startup mode, and optionally a backup or file source. The outer form stacks a description label,
 * the edit panel and OK/Cancel buttons, with OK tied to the panel's ControlsValid disabler. The
 * inner panel builds each input and wires its Notify handler to copy the value into the
 * OrganizationInfo, writing "" while the value is invalid. It also records each control so
 * controlChanged can recompute validity. Initial values are assigned only after every control and
 * handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using System.IO;
using Dalsavik.Libraries.DBAccess;
using Label = Dalsavik.Libraries.XAF.UI.MSWindows.Label;
using Button = Dalsavik.Libraries.XAF.UI.MSWindows.Button;
using ComboBox = Dalsavik.Libraries.XAF.UI.MSWindows.ComboBox;


namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Form for entering or editing source and destination information for creating or editing an organization
	/// </summary>
	public class OrganizationEditForm : TblForm {
		readonly Dalsavik.Libraries.XAF.UI.MSWindows.Panel ButtonPanel;
		readonly OrganizationEditPanel ControlPanel;
		readonly string HelpContextKey;

		/// <summary>
		/// Private constructor; callers go through Run, which also disposes the form.
		/// </summary>
		OrganizationEditForm(OrganizationInfo info, bool checkUserAccess, IEnumerable<string> forbiddenNames, IEnumerable<DatabaseEnums.ApplicationModeID> allowedStartupModes)
			: base(Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewCenterColumnPanel()) {
			HelpContextKey = info.HelpContextKey;
			Text = info.Title.Translate();
			FormContents.Add(new Label(info.Desc));
			FormContents.Add(this.ControlPanel = new OrganizationEditPanel(info, checkUserAccess, forbiddenNames, allowedStartupModes));
			FormContents.Add(this.ButtonPanel = Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewCenterRowPanel());
			// OK pairs the close command with the panel's ControlsValid disabler, so closing with
			// OK is tied to the panel's current validity.
			Button okButton = new Button(KB.K("OK"), new MultiCommandIfAllEnabled(new CloseFormCommand(this, UIDialogResult.OK), this.ControlPanel.ControlsValid));
			ButtonPanel.Add(okButton);
			AcceptButton = okButton;
			Button cancelButton = new Button(KB.K("Cancel"), UIDialogResult.Cancel);
			ButtonPanel.Add(cancelButton);
			CancelButton = cancelButton;
		}
		/// <summary>
		/// Public interface to running this form
		/// </summary>
		/// <param name="info">An OrganizationInfo object that will be updated for valid data on return from Run. If updating not allowed, this is viewed only</param>
		/// <param name="checkUserAccess">If true, the use of an existing database will validate that access to the database is already available (that is, does not popup a login prompt)</param>
		/// <param name="forbiddenNames">A list of Organization names that cannot be selected because they are already in use</param>
		/// <param name="allowedStartupModes">A list of allowed startup modes, or if null no selector is shown</param>
		public static DialogResult Run(OrganizationInfo info, bool checkUserAccess, IEnumerable<string> forbiddenNames, IEnumerable<DatabaseEnums.ApplicationModeID> allowedStartupModes) {
			// The form is disposed as soon as ShowDialog returns; only the dialog result leaves
			// this method, and the edited values live on in info.
			using (OrganizationEditForm o = new OrganizationEditForm(info, checkUserAccess, forbiddenNames, allowedStartupModes))
				return o.ShowDialog();
		}
		public override string GetHelpContext() {
			return HelpContextKey;
		}
		class OrganizationEditPanel : Dalsavik.Libraries.XAF.UI.MSWindows.Panel {
			StringEditControl OrganizationNameControl;
			ContextualStatusDataControlWrapper OrganizationNameWrapper;
			readonly bool CheckUserAccess;
			StringEditControlWithPickButton ServerControl;
			StringEditControlWithPickButton DatabaseNameControl;
			ContextualStatusDataControlWrapper DatabaseNameWrapper;
			DatabaseFileNameControl FileNameControl;
			StringEditControlWithPickButton BackupNameControl;
			ContextualStatusDataControlWrapper SourceWrapper;
			OrganizationInfo Info;
			readonly Set<string> ForbiddenNames;
			List<IBasicDataControl> ListOfControls = new List<IBasicDataControl>();
			/// <summary>
			/// Starts disabled (false) and carries the message shown while disabled; controlChanged
			/// is the only code that changes Enabled afterwards.
			/// </summary>
			readonly SettableDisablerProperties pControlsValid = new SettableDisablerProperties(null, KB.K("There is some invalid data in this form"), false);
			/// <summary>
			/// Collects every labelled row built by AddControl; it is added to this panel only at
			/// the end of the constructor.
			/// </summary>
			LabelledControlPanel LCP = new LabelledControlPanel(true, (Key[])null);
			public OrganizationEditPanel(OrganizationInfo info, bool checkUserAccess, IEnumerable<string> forbiddenNames, IEnumerable<DatabaseEnums.ApplicationModeID> allowedStartupModes)
				: base(null) {
				CheckUserAccess = checkUserAccess;
				Info = info;
				// When updating, the organization's own current name must not count as taken,
				// otherwise keeping the name would be rejected.
				bool removeSameName = info.UpdateOrganization;
				// removeSameName stays true until the first case-insensitive match with
				// Info.Organization, which is dropped. After that the flag is false and every
				// later entry passes. Example: names "Acme", "acme", "Beta" with organization
				// "ACME" give the set {acme, beta}. Entries are lowercased so the lookup on the
				// name control can ignore case.
				ForbiddenNames = new Dalsavik.Libraries.Collections.Set<string>(from s in forbiddenNames
																				where !removeSameName || (removeSameName = string.Compare(s, Info.Organization, true) != 0)
																				select s.ToLower());
				SetupLeftColumnPanel();
				ServerControl = AddControl(new StringEditControlWithPickButton(new StringTypeInfo(1, null, 0, false, true, true), 0, null, null), null,
					KB.K("Database Server"));
				ServerControl.AddPickAction(KB.K("Select from available database servers"), Libraries.XAF.UI.MSWindows.Resources.Images.PickWithBrowserBitmap, new CallDelegateCommand(BrowseServersHandler));
				ServerControl.Notify += delegate() {
					// An invalid server value is stored as "" rather than leaving the previous
					// value in Info.
					Info.DBServer = ServerControl.ValueStatus != null ? "" : ServerControl.Value;
				};
				DatabaseNameControl = new StringEditControlWithPickButton(new StringTypeInfo(1, null, 0, false, true, true), 0, null, null);
				DatabaseNameControl.AddPickAction(KB.K("Select from available databases on selected SQL Server"), Libraries.XAF.UI.MSWindows.Resources.Images.PickWithBrowserBitmap, new CallDelegateCommand(BrowseDatabasesHandler));
				DatabaseNameWrapper = new ContextualStatusDataControlWrapper(DatabaseNameControl);
				DatabaseNameWrapper.UnderlyingControlEarlyNotify +=
					delegate() {
						// If the underlying control already reports an error, such as a missing
						// required value, that error stands and the file-name check is skipped.
						if (DatabaseNameControl.ValueStatus != null)
							return;
						string db = DatabaseNameControl.Value;
						// The database name must not contain characters that are invalid in a file
						// name; the wrapper's contextual status marks it invalid.
						if (db.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
							DatabaseNameWrapper.SetContextualValueStatus(new GeneralException(KB.K("Database name must follow the syntax of a file name")));
						else
							DatabaseNameWrapper.SetContextualValueStatus(null);
					};
				DatabaseNameWrapper.Notify +=
					delegate() {
						Info.DBName = DatabaseNameWrapper.ValueStatus != null ? "" : (string)DatabaseNameWrapper.Value;
					};
				AddControl(DatabaseNameControl, DatabaseNameWrapper,
					KB.K("Database Name"));
				// The organization name row exists only when a label is supplied; otherwise
				// OrganizationNameControl stays null, and later code checks for that.
				Key key = info.OrganizationLabel;
				if (key != null) {
					OrganizationNameControl = new Dalsavik.Libraries.Presentation.MSWindows.StringEditControl(new StringTypeInfo(1, null, 0, false, true, true), 0, null, null);
					OrganizationNameWrapper = new ContextualStatusDataControlWrapper(OrganizationNameControl);
					OrganizationNameWrapper.UnderlyingControlEarlyNotify +=
						delegate() {
							if (OrganizationNameControl == null || OrganizationNameControl.ValueStatus != null)
								return;
							string organizationName = OrganizationNameControl.Value;
							// Info.Organization is written only when the name is not in
							// ForbiddenNames. A rejected name leaves the previous
							// Info.Organization in place instead of blanking it.
							if (ForbiddenNames.Contains(organizationName.ToLower()))
								OrganizationNameWrapper.SetContextualValueStatus(new GeneralException(KB.K("You already have an organization with this name")));
							else {
								OrganizationNameWrapper.SetContextualValueStatus(null);
								Info.Organization = organizationName;
							}
						};
					AddControl(OrganizationNameControl, OrganizationNameWrapper,
						key);
				}
				BoolCheckboxControl compactBrowsersControl = null;
				ComboBox startupModeControl = null;
				// Both the compact-browsers checkbox and the startup mode selector appear only
				// when a list of allowed modes is given.
				if (allowedStartupModes != null) {
					compactBrowsersControl = new BoolCheckboxControl(BoolTypeInfo.NonNullUniverse, null, null, KB.K("Make browsers smaller by not showing details for selected record by default"));
					compactBrowsersControl.Notify += delegate() {
						Info.CompactBrowsers = compactBrowsersControl.Value;
					};
					AddControl(compactBrowsersControl, compactBrowsersControl, null);
					startupModeControl = new ComboBox(new IntegralTypeInfo(false, 0, 42), null, null, false, false);
					IListColumn modeName = startupModeControl.AddColumn(StringTypeInfo.NonNullUniverse.GetTypeFormatter(System.Globalization.CultureInfo.CurrentCulture));
					// Each allowed mode becomes one row whose value is the enum's int and whose
					// visible text is its display name.
					foreach (DatabaseEnums.ApplicationModeID modeID in allowedStartupModes) {
						startupModeControl.Append((int)modeID);
						modeName.SetValue(DatabaseEnums.ApplicationModeName(modeID));
					}
					// Placeholder selection; it is replaced by Info.Mode once all controls are
					// built.
					startupModeControl.Value = 1;
					startupModeControl.Notify += delegate() {
						// Converts the combo's stored integral value back to an int and then to
						// the enum.
						Info.Mode = (DatabaseEnums.ApplicationModeID)(int)IntegralTypeInfo.AsNativeType(startupModeControl.Value, typeof(int));
					};
					AddControl(startupModeControl, startupModeControl, KB.K("Default TelvaLix mode"));
				}
				ControlNotification n;
				IInputControl control;
				// A source row is added only when a source label is given. With no Filetype the
				// source is a backup name chosen from a list; otherwise it is a database file
				// name. Either way, once the underlying value is valid, its handler clears the
				// wrapper's contextual status.
				if (Info.SourceLabel != null) {
					if (Info.Filetype == null) {
						BackupNameControl = new StringEditControlWithPickButton(new StringTypeInfo(1, null, 0, false, true, true), 0, null, null);
						BackupNameControl.AddPickAction(KB.K("Select from available backups"), Libraries.XAF.UI.MSWindows.Resources.Images.PickWithBrowserBitmap, new CallDelegateCommand(BrowseBackupsHandler));
						n = delegate() {
							if (BackupNameControl.ValueStatus != null)
								return;
							SourceWrapper.SetContextualValueStatus(null);
						};
						control = BackupNameControl;
					} else {
						FileNameControl = new DatabaseFileNameControl(Info);
						n = delegate() {
							if (FileNameControl.ValueStatus != null)
								return;
							SourceWrapper.SetContextualValueStatus(null);
						};
						control = FileNameControl;
					}
					SourceWrapper = new ContextualStatusDataControlWrapper(control);
					SourceWrapper.UnderlyingControlEarlyNotify += n;
					SourceWrapper.Notify +=
						delegate() {
							Info.Filename = SourceWrapper.ValueStatus != null ? "" : (string)SourceWrapper.Value;
						};
					AddControl(control, SourceWrapper,
						Info.SourceLabel);
					// Set after the wrapper and its handlers exist, so the initial file name goes
					// through the same wiring as user edits.
					SourceWrapper.Value = Info.Filename;
				}
				// Initial values are assigned only now, after every control, wrapper and handler
				// has been attached.
				DatabaseNameControl.Value = Info.DBName;
				if (compactBrowsersControl != null)
					compactBrowsersControl.Value = Info.CompactBrowsers;
				if (startupModeControl != null)
					startupModeControl.Value = (int)Info.Mode;
				ServerControl.Value = Info.DBServer;
				if (OrganizationNameControl != null)
					OrganizationNameControl.Value = Info.Organization;
				Add(LCP);
			}
			/// <summary>
			/// Registers the validity-tracked value, the wrapper when one is given, so contextual
			/// errors such as a forbidden name also disable OK. A null label yields an unlabelled
			/// row. Returns the control for chaining.
			/// </summary>
			CT AddControl<CT>(CT control, IBasicDataControl controlvalue, Key label)
				where CT : IContainable, IControl, IBasicDataControl {
				if (controlvalue == null)
					controlvalue = control;
				var feedbackWrapper = new FeedbackProviderWrapper(control, controlvalue);
				controlvalue.Notify += this.controlChanged;
				ListOfControls.Add(controlvalue);
				LCP.AddControl(label, feedbackWrapper);
				return control;
			}
			private void BrowseServersHandler(object sender, EventArgs e) {
				using (DatabaseServerListForm dlg = new DatabaseServerListForm(this.Info)) {
					dlg.Text = KB.K("Available SQL servers").Translate();
					if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
						// The result is written into the text edit, so a cancelled browse leaves
						// the current server untouched.
						this.ServerControl.TextEdit.Value = dlg.Result;
					}
				}
			}

			private void BrowseDatabasesHandler(object sender, EventArgs e) {
				string server = null;
				try {
					// A blank server makes Value throw NonnullValueRequiredException; server then
					// stays null, meaning no server is selected.
					server = this.ServerControl.Value;
				} catch (NonnullValueRequiredException) {
					// blank string and null equivalent
				}
				// A null svr lets the list control span every known server rather than a single
				// one.
				ServerInfo svr = null;
				if (server != null)
					svr = server == null ? null : this.Info.DatabaseServerList.Find(server);
				// When creating a database, all databases are offered; otherwise only existing
				// TelvaLix databases are listed.
				using (var dlg = new DatabaseNameListForm(new DatabaseNameListControl(svr, this.Info.DatabaseServerList, !this.Info.CreateDatabase, CheckUserAccess))) {
					if (server != null)
						dlg.Text = Strings.Format(this.Info.CreateDatabase ? KB.K("View all databases on server '{0}'") : KB.K("Existing TelvaLix databases on server '{0}'"), server);
					else
						dlg.Text = Strings.Format(this.Info.CreateDatabase ? KB.K("View all databases all servers") : KB.K("Existing TelvaLix databases all servers"));
					if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
						this.DatabaseNameControl.TextEdit.Value = dlg.ServerDatabase.Name;
						if (this.OrganizationNameControl != null)
							this.OrganizationNameControl.Value = dlg.ServerDatabase.OrganizationName;
						// When no server was chosen beforehand, the server is filled from the
						// picked database so the pair stays consistent.
						if (server == null)
							ServerControl.Value = dlg.ServerDatabase.DBServer;
					}
				}
			}

			private void BrowseBackupsHandler(object sender, EventArgs e) {
				using (var dlg = new BackupNameListForm(Info)) {
					// The title uses the values already copied into Info, so an invalid server or
					// database appears as blank here.
					dlg.Text = Dalsavik.Libraries.Strings.Format(KB.K("Backups done within TelvaLix on server '{0}' for database '{1}'"), Info.DBServer, Info.DBName);
					if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
						this.BackupNameControl.TextEdit.Value = dlg.Value;
				}
			}

			public IDisablerProperties ControlsValid {
				get {
					return pControlsValid;
				}
			}

			/// <summary>
			/// Any control with a non-null ValueStatus disables OK; only when every registered
			/// control is valid, or none is registered, does it become enabled.
			/// </summary>
			void controlChanged() {
				// determine if any controls are not valid.
				foreach (var c in ListOfControls)
					if (c.ValueStatus != null) {
						pControlsValid.Enabled = false;
						return;
					}
				pControlsValid.Enabled = true;
			}


		}
	}
}
