/*
 * Shows the startup window where the user picks a saved maintenance organization definition and
 * then opens it or manages the list. The nested list box keeps a sorted in-memory copy of the
 * definitions held by MB3Client.SavedConnectionDefinitions. Each add, edit, delete or default
 * change is written to that store first, and then the rows are rebuilt. The panel's commands act
 * on the list's current Value, and the ones that need a selection share a disabler that
 * listBox_Notify keeps up to date. Create, restore and import run OrganizationEditForm through
 * RunNewOrganizationForm, then a creator callback that builds the database inside a ProgressForm,
 * and only then save the definition. Opening, upgrading and administration hand control over by
 * replacing the active application.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.MB29Conversion;
using static Dalsavik.TelvaLix.Database.MBUpgrader;
using Exception = System.Exception;
using ProgressForm = Dalsavik.Libraries.Presentation.MSWindows.ProgressForm;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// This is the open Action Window, which comes on the screen at startup.
	/// </summary>
	public class PickOrganizationMainForm : StatusForm
	{
		#region Main Window Control
		public class PickOrganizationControl : LeftColumnPanel {
			#region OrganizationsListBox and NamedOrganization
			/// <summary>
			/// Pairs a connection definition with the key it is stored under and the name users
			/// see. SaveName is the storage key and survives edits; DisplayName can change.
			/// </summary>
			private class NamedOrganization {
				public readonly MB3Client.MBConnectionDefinition ConnectionDefinition;
				public readonly string SaveName;
				public readonly string DisplayName;
				/// <summary>
				/// Reads the definition stored under saveName; DisplayName is filled through Load's
				/// out parameter.
				/// </summary>
				public NamedOrganization(string saveName, MB3Client.SavedConnectionDefinitions savedConnections) {
					SaveName = saveName;
					ConnectionDefinition = savedConnections.Load(saveName, out DisplayName);
				}
				/// <summary>
				/// Used for edits: keeping the original SaveName means a later save overwrites the
				/// same stored entry instead of adding one.
				/// </summary>
				public NamedOrganization(NamedOrganization original, string displayName, MB3Client.MBConnectionDefinition connectionDefinition) {
					SaveName = original.SaveName;
					DisplayName = displayName;
					ConnectionDefinition = connectionDefinition;
				}
				/// <summary>
				/// A brand-new definition gets a fresh GUID string as its save key, so storage keys
				/// stay distinct even when two display names match.
				/// </summary>
				public NamedOrganization(string displayName, MB3Client.MBConnectionDefinition connectionDefinition) {
					SaveName = System.Guid.NewGuid().ToString();
					DisplayName = displayName;
					ConnectionDefinition = connectionDefinition;
				}
				/// <summary>
				/// The list box shows entries by this text, and SortByOrganizationName also orders
				/// them by DisplayName.
				/// </summary>
				public override string ToString() {
					return DisplayName;
				}
			}
			/// <summary>
			/// A listbox for selecting an organization definition to open. 
			/// </summary>
			private class OrganizationsListBox : SingleSelectionListBox {
				#region Data
				/// <summary>
				/// Persistent store of definitions. Each mutating method below writes here before
				/// touching SortedContents.
				/// </summary>
				readonly MB3Client.SavedConnectionDefinitions SavedOrganizations;
				IListColumn listBoxNameColumn;
				IListColumn listBoxDBServerColumn;
				IListColumn listBoxDBNameColumn;
				IListColumn listBoxAppModeColumn;
				IListColumn listBoxDefaultColumn;
				/// <summary>
				/// Mirror of the stored definitions, kept in case-insensitive DisplayName order.
				/// Rows are appended in this order, so the indexer's i refers to a position in this
				/// list.
				/// </summary>
				readonly List<NamedOrganization> SortedContents = new List<NamedOrganization>();
				#endregion 
				public OrganizationsListBox()
					: base(ObjectTypeInfo.Universe, null, null, true, false) {
					// One string type is shared by the name, server and database columns.
					StringTypeInfo t = new StringTypeInfo(0, 48, 0, false, true, true);
					listBoxNameColumn = AddColumn(t.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("Maintenance Organization"), true);
					listBoxDBServerColumn = AddColumn(t.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("DataBase Server"), true);
					listBoxDBNameColumn = AddColumn(t.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), KB.K("DataBase Name"), true);
					listBoxAppModeColumn = AddColumn(new StringTypeInfo(0, 24, 0, false, true, true), KB.K("Start Mode"), true);
					// The Default column holds "X" for the preferred entry and a blank otherwise.
					listBoxDefaultColumn = AddColumn(new StringTypeInfo(0, 1, 0, true, false, false), KB.K("Default"), true);
					SavedOrganizations = new MB3Client.SavedConnectionDefinitions();
					// Every saved name is loaded once at construction and sorted before the first
					// refresh, so rows appear alphabetically from the start.
					foreach (string s in SavedOrganizations.GetConnectionNames()) {
						SortedContents.Add(new NamedOrganization(s, SavedOrganizations));
					}
					SortedContents.Sort(new SortByOrganizationName());
					RefreshOrganizationList();
				}

				/// <summary>
				/// Saves the given organization definition to disk. If we were given a new one, then its name had
				/// to have been unique so we would not reach this point in the code so just add it to the end.
				/// </summary>
				/// <param name="o">The organization definition to attempt to save.</param>
				public void AddAndSaveOrganization(NamedOrganization o, bool makePreferred) {
					// The store is written before the mirror changes. If makePreferred is set, the
					// PreferredOrganization setter already refreshes once, and the refresh below
					// rebuilds the rows again. Setting Value afterwards selects the new entry.
					SavedOrganizations.Save(o.SaveName, o.ConnectionDefinition, o.DisplayName);
					SortedContents.Add(o);
					SortedContents.Sort(new SortByOrganizationName());
					if (makePreferred)
						PreferredOrganization = o;
					RefreshOrganizationList();
					Value = o;
				}
				/// <summary>
				/// Saves the given organization definition to disk, replacing an existing organization with the same name.
				/// </summary>
				/// <param name="oldO">The organization with an unchanged name to replace.</param>
				/// <param name="displayName">The new display name of the organization.</param>
				/// <param name="connectionDefinition">The new organization definition to save.</param>
				public void ReSaveOrganization(NamedOrganization oldO, string displayName, MB3Client.MBConnectionDefinition connectionDefinition) {
					// Saving under the old SaveName replaces the stored entry in place.
					// NamedOrganization fields are readonly, so the old object is removed by
					// reference and a new one built from it takes its place.
					SavedOrganizations.Save(oldO.SaveName, connectionDefinition, displayName);
					SortedContents.Remove(oldO);
					NamedOrganization newO = new NamedOrganization(oldO, displayName, connectionDefinition);
					SortedContents.Add(newO);
					SortedContents.Sort(new SortByOrganizationName());
					RefreshOrganizationList();
					// Selects the replacement so the selection follows the edited entry through
					// the resort.
					Value = newO;
				}
				/// <summary>
				/// Removes the given organization definition from the list, but does not delete the organization from the DBMS.
				/// </summary>
				/// <param name="o">The organization to remove.</param>
				public void Delete(NamedOrganization o) {
					// The refresh that follows captures the removed object as the prior selection.
					// No row matches it, and the preferred fallback is not used because that prior
					// selection is not null, so no row is reselected here.
					SavedOrganizations.DeleteSavedConnection(o.SaveName);
					SortedContents.Remove(o);
					RefreshOrganizationList();
				}
				/// <summary>
				/// Gets an indication that the given organization is specified by the Saved Organizations file to be the "Default" one.
				/// </summary>
				/// <param name="o">The organization to check.</param>
				/// <returns>true if the organization is named as the default one.</returns>
				public bool IsPreferredOrganization(NamedOrganization o) {
					// The check goes by SaveName, so renaming an entry keeps its default status.
					return SavedOrganizations.IsPreferredOrganizationName(o.SaveName);
				}
				/// <summary>
				/// Attempts to make the given (in) organization the preferred one.
				/// </summary>
				public NamedOrganization PreferredOrganization {
					set {
						// Null clears the default. Rows are rebuilt so the "X" in the Default
						// column moves.
						SavedOrganizations.PreferredOrganizationName = value == null ? null : value.SaveName;
						RefreshOrganizationList();
					}
				}
				/// <summary>
				/// See similar member in <see cref="MB3Client.SavedConnectionDefinitions"/> for details. We expose this
				/// overly simply here to avoid repeated lookups of the same name in the SavedConnectionDefinitions
				/// </summary>
				public string LastSelectedOrganization {
					get {
						return SavedOrganizations.LastSelectedOrganizationName;
					}
					set {
						// An empty string is stored as null, so "no last selection" has one
						// representation.
						SavedOrganizations.LastSelectedOrganizationName = value == "" ? null : value;
					}
				}
				/// <summary>
				/// Gets the number of defined organizations.
				/// </summary>
				public int Count {
					get {
						return SortedContents.Count;
					}
				}
				/// <summary>
				/// Gets the i'th defined organization
				/// </summary>
				/// <param name="i"></param>
				/// <returns></returns>
				public NamedOrganization this[int i] {
					get {
						return SortedContents[i];
					}
				}
				/// <summary>
				/// Resets the available selections to the up-to-date list of known organizations.
				/// </summary>
				void RefreshOrganizationList() {
					// The selection is captured before Clear so the same object can be reselected
					// when it is appended again.
					NamedOrganization s = Value;
					Clear();
					for (int i = 0; i < SortedContents.Count; ++i) {
						NamedOrganization o = SortedContents[i];
						// Each entry is appended before its column values are set. The later test
						// reads (s == null && preferred) || o == s. With no earlier selection, the
						// preferred entry becomes selected; otherwise the previously selected
						// object is.
						bool preferred = IsPreferredOrganization(o);
						Append(o);
						listBoxNameColumn.SetValue(o.DisplayName);
						listBoxDBServerColumn.SetValue(o.ConnectionDefinition.DBServer);
						listBoxDBNameColumn.SetValue(o.ConnectionDefinition.DBName);
						listBoxAppModeColumn.SetValue(DatabaseEnums.ApplicationModeName(o.ConnectionDefinition.ApplicationMode).Translate());
						listBoxDefaultColumn.SetValue(preferred ? "X" : " ");
						// Remember what was selected before so we can keep it selected.
						if (s == null && preferred || o == s)
							Value = o;
					}
				}
				/// <summary>
				/// Hides the base Value with a typed version. The cast relies on only
				/// NamedOrganization objects being appended, which RefreshOrganizationList ensures.
				/// </summary>
				public new NamedOrganization Value {
					get {
						return (NamedOrganization)base.Value;
					}
					set {
						base.Value = value;
					}
				}
				#region SortByOrganizationName
				class SortByOrganizationName : IComparer<NamedOrganization> {
					public int Compare(NamedOrganization x, NamedOrganization y) {
						// The third argument makes the comparison ignore case, so "acme" and
						// "Acme" compare equal, and List.Sort does not fix their relative order.
						return string.Compare(x.DisplayName, y.DisplayName, true);
					}
				}
				#endregion
			}
			#endregion
			#region Layout constants
			/// <summary>
			/// Used for the left and right margins and for gutter exceptions 0 and -1.
			/// </summary>
			const int outerMargin = 0;
			#endregion
			#region Data
			ButtonRowPanel Buttons;
			/// <summary>
			/// One disabler shared by every command that needs a selected entry. listBox_Notify
			/// sets Enabled from whether Value is null.
			/// </summary>
			SettableDisablerProperties NeedSelectionDisabler;
			OrganizationsListBox OrganizationsList;
			/// <summary>
			/// A single OrganizationInfo is reused by every dialog. Each handler calls Clear before
			/// filling it, and RunNewOrganizationForm reads the dialog's results from it.
			/// </summary>
			OrganizationInfo Info = new OrganizationInfo();
			/// <summary>
			/// A line of asterisks plus a newline, used to separate blocks in the 2.9 import error
			/// log.
			/// </summary>
			string separator;
			#endregion
			#region Constructor
			/// <summary>
			/// Builds the button row, then the list, then picks an initial selection, then sets up
			/// arrangement and adds both children. The close caption and hint come from the caller.
			/// </summary>
			public PickOrganizationControl(Key closeButtonCaption, Key closeButtonHint)
				: base(3, outerMargin) {
				// Prepare the boilerplate longer parts
				separator = Strings.IFormat("*****************************************************************{0}", System.Environment.NewLine);

				#region Just the Buttons panel
				// We only have the permissiveness of the DropDownButton for Open Organization, since it is the
				// "default button" on this form.
				NeedSelectionDisabler = new SettableDisablerProperties(null, KB.K("An entry in the list must be selected"), false);
				Buttons = new ButtonRowPanel(Dalsavik.Libraries.Application.Instance.GetInterface<UIFactory>());
				// The first entry opens the selection in its own stored mode. One more entry per
				// TelvaLixApplication.Modes item opens it in that mode instead.
				DropDownButton openOrganizationButton = new DropDownButton(true);
				ICommand OcCommand = new CallDelegateCommand(KB.K("Open the selected maintenance organization"), Open_Click);
				// MultiCommandIfAllEnabled pairs the command with NeedSelectionDisabler, so the
				// entry is unavailable while nothing is selected.
				openOrganizationButton.AddCommand(KB.K("Open Organization"), new MultiCommandIfAllEnabled(OcCommand, NeedSelectionDisabler));
				foreach (TelvaLixApplication.ModeDefinition md in TelvaLixApplication.Modes) {
					// Each anonymous delegate captures mBinding, a local declared inside the loop
					// body, so each menu entry opens its own mode.
					TelvaLixApplication.ModeDefinition mBinding = md;
					ICommand mbCommand = new CallDelegateCommand(mBinding.Hint, delegate() { Open_Click(mBinding); });
					openOrganizationButton.AddCommand(DatabaseEnums.ApplicationModeName((DatabaseEnums.ApplicationModeID)md.AppMode), new MultiCommandIfAllEnabled(mbCommand, NeedSelectionDisabler));
				}
				Buttons.Add(openOrganizationButton);

				// Add the drop down creation menu
				DropDownButton newOrganizationMenu = new DropDownButton(true);
				// The creation entries need no selection and are not gated. Restore is gated
				// because it restores over the selected organization's database.
				newOrganizationMenu.AddCommand(KB.K("Add Existing Organization"), new CallDelegateCommand(KB.K("Add an existing maintenance organization to your list"), AddNew_Click));
				newOrganizationMenu.AddCommand(KB.K("Create New Organization"), new CallDelegateCommand(KB.K("Create a new maintenance organization and add it to your list"), Create_Click));
				newOrganizationMenu.AddCommand(KB.K("Import TelvaLix 2.9 Organization"), new CallDelegateCommand(KB.K("Create a maintenance organization from a TelvaLix 2.9 database and add it to your list"), Import29_Click));
				newOrganizationMenu.AddCommand(KB.K("Restore Organization"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Restore an organization from a database backup file"), Restore_Click), NeedSelectionDisabler));
				newOrganizationMenu.AddCommand(KB.K("Create New Organization from a Backup"), new CallDelegateCommand(KB.K("Create a new maintenance organization from a database backup file and add it to your list"), CreateFromBackup_Click));
				newOrganizationMenu.AddCommand(KB.K("Create Demonstration Organization"), new CallDelegateCommand(KB.K("Create a demonstration maintenance organization and add it to your list"), CreateDemonstration_Click));
				Buttons.Add(newOrganizationMenu);

				Buttons.Add(new Button(KB.K("Edit organization"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Modify this organization definition"), EditCurrentOrganization), NeedSelectionDisabler)));

				DropDownButton defaultMenu = new DropDownButton(true);
				defaultMenu.AddCommand(KB.K("Set Start Default"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Set an existing maintenance organization as the default one to try when starting the application"), SetPreferred_Click), NeedSelectionDisabler));
				defaultMenu.AddCommand(KB.K("Clear Start Default"), new CallDelegateCommand(KB.K("Do not try a default maintenance organization when starting the application"), ClearPreferred_Click));
				Buttons.Add(defaultMenu);

				Buttons.Add(new Button(KB.K("Remove from list"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Remove the maintenance organization from your list"), Delete_Click), NeedSelectionDisabler)));

				DropDownButton upgradeMenu = new DropDownButton(true);
				upgradeMenu.AddCommand(KB.K("Upgrade"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Upgrade the organization to the current database version"), Upgrade_Click), NeedSelectionDisabler));
				upgradeMenu.AddCommand(KB.K("Upgrade Server"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Upgrade the organization to the current database server version"), UpgradeServer_Click), NeedSelectionDisabler));
				Buttons.Add(upgradeMenu);
				Buttons.Add(new Button(closeButtonCaption, new CallDelegateCommand(closeButtonHint, CloseClicked)));
				#endregion
				// The Organization definitions available for running.
				this.OrganizationsList = new OrganizationsListBox();
				// A double-click runs the same command object as the default Open Organization
				// entry.
				this.OrganizationsList.DoubleClick = OcCommand;
				// The Notify handler keeps the disabler and the last-selected name in step with
				// the list.
				this.OrganizationsList.Notify += listBox_Notify;
				#region Perform remaining arranging in the LeftColumnPanel and get its size.
				// Select the last-selected item (or the first one if none was specified).
				if (OrganizationsList.Value == null && OrganizationsList.Count > 0) {
					NamedOrganization selection = OrganizationsList[0];
					if (OrganizationsList.LastSelectedOrganization != null) {
						// We know there's at least one in the list, so finding the named one if it exists will get us
						// its index. Otherwise we just pick the first one which is the right index to use in this case.
						for (int i = 0; i < OrganizationsList.Count; ++i)
							if (OrganizationsList[i].DisplayName == OrganizationsList.LastSelectedOrganization) {
								selection = OrganizationsList[i];
								break;
							}
					}
					OrganizationsList.Value = selection;
				}
				Panel.ColumnPanelArrangerData cpad = new Panel.ColumnPanelArrangerData(this);
				// Specify the gutters between the items at the same horizontal level
				cpad.VerticalGutters.DefaultValue = new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(3);
				// Specify the gutter at the left and right margins and between the panels at the same vertical
				// level. Note that ColumnPanelArrangerData leave all but these three gutters (and the bottom margin)
				// default to zero.
				cpad.HorizontalArranger.StartMargin = outerMargin;
				cpad.HorizontalArranger.EndMargin = outerMargin;
				// Gutter exceptions 0 and -1 get outerMargin, while other vertical gutters keep
				// the default of 3 set above.
				cpad.VerticalGutters.SetException(0, new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(outerMargin));
				cpad.VerticalGutters.SetException(-1, new Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(outerMargin));

				// The list is added before the buttons, which fixes their order in the column.
				Add(OrganizationsList);
				Add(Buttons);
				// Force a re-evaluation for the first time.
				listBox_Notify();
				#endregion
			}
			#endregion
			#region Support for Adding a New/Editing an existing Organization
			/// <summary>
			/// Receives the new NamedOrganization and the file path from the dialog
			/// (info.Filename), which callers treat as a backup or XML source.
			/// </summary>
			delegate void ActuallyCreateOrganization(NamedOrganization o, string input);
			/// <summary>
			/// Collects the existing display names and the modes this application knows, for the
			/// dialog to check and offer. After OK it runs the creator and then saves the
			/// definition. If the creator throws, the save lines are not reached, so the list and
			/// store stay unchanged.
			/// </summary>
			void RunNewOrganizationForm(OrganizationInfo info, ActuallyCreateOrganization organizationCreator) {
				string[] existingNames = new string[OrganizationsList.Count];
				// The array is filled from the end. An empty list gives an empty array.
				for (int i = OrganizationsList.Count; --i >= 0; )
					existingNames[i] = OrganizationsList[i].DisplayName;
				// Which ApplicationMode choices are known to this application?
				List<DatabaseEnums.ApplicationModeID> applicationModes = new List<DatabaseEnums.ApplicationModeID>();
				foreach (TelvaLixApplication.ModeDefinition md in TelvaLixApplication.Modes) {
					applicationModes.Add((DatabaseEnums.ApplicationModeID)md.AppMode);
				}
				if (OrganizationEditForm.Run(info, true, existingNames, applicationModes) == System.Windows.Forms.DialogResult.OK) {
					// A NamedOrganization with a new GUID key is built even for updates. In that
					// case it only feeds the creator and the optional open, while
					// ReSaveOrganization keeps the selected entry's old key.
					NamedOrganization newO = new NamedOrganization(info.Organization, info.Connection);
					if (organizationCreator != null) {
						try {
							// Allow the caller to do whatever is required to make the organization known
							organizationCreator(newO, info.Filename);
						}
						catch (GeneralException) {
							// GeneralException passes through unchanged. Any other exception is
							// wrapped with the database and server names.
							throw;
						}
						catch (Exception e) {
							throw new GeneralException(e, KB.K("Unable to create organization in database {0} on server {1}"), newO.ConnectionDefinition.DBName, newO.ConnectionDefinition.DBServer);
						}
					}
					// The update path replaces whatever entry is currently selected in the list.
					if (info.UpdateOrganization)
						OrganizationsList.ReSaveOrganization(OrganizationsList.Value, Info.Organization, Info.Connection);
					else
						OrganizationsList.AddAndSaveOrganization(newO, Info.MakeDefault);
					if (info.OpeninAdministration) {
						// Modes[3] is taken by position. This assumes TelvaLixApplication.Modes
						// has at least four entries.
						Dalsavik.Libraries.Application.ReplaceActiveApplication(TelvaLixApplication.CreateTelvaLixApplication(TelvaLixApplication.Modes[3], true, newO.DisplayName, newO.ConnectionDefinition));
					}
					
				}
			}
			#region Create a new database and optionally populate it.
			/// <summary>
			/// Fills a newly created database through the session CreateDatabase opened.
			/// </summary>
			delegate void PopulateDatabaseDelegate(Dalsavik.Libraries.DBILibrary.ISession session);
			/// <summary>
			/// Writes the minimal starting data at UpgradeInformation.LatestDBVersion under the
			/// name in Info. License keys are optional, and plain creation passes none.
			/// </summary>
			void SetMinimalData(MB3Client mb3db, params License[] licenseKeys) {
				DatabaseCreation.SetMinimalData(mb3db, UpgradeInformation.LatestDBVersion, Info.Organization, licenseKeys);
			}

			/// <summary>
			/// Imports a MB2.9 database.
			/// </summary>
			/// <param name="o"></param>
			StringBuilder Import29Organization(NamedOrganization o, string xmlInput, out Exception returnException) {
				Exception processingException = null;
				StringBuilder HistoryLogText = new StringBuilder();
				ProgressForm.RunProcess(KB.K("Importing new TelvaLix maintenance organization from 2.9 data"), 6, delegate(IProgressDisplay ipd) {
					// action starts null, so the ?? expression assigns and passes the anonymous
					// delegate in one step.
					PopulateDatabaseDelegate action = null;
					// The XML file is opened before CreateDatabase runs and stays open through the
					// populate step, so a missing file fails before any database exists.
					using (System.IO.FileStream xmlInputReader = new System.IO.FileStream(xmlInput, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
						CreateDatabase(ipd, o, action ?? (action = delegate(Dalsavik.Libraries.DBILibrary.ISession session) {
							MB3Client mb3db = null;
							MBConverter q;
							try {
								/*
								 * Setup MB3 Database schema
								 */
								mb3db = new MB3Client(o.ConnectionDefinition, session);
								ipd.Update(KB.K("Setting up initial organization information."), 4);
								SetMinimalData(mb3db);

								// The converter gets the SQL connection, a name made of "#", the
								// database name and a suffix, and the target database name.
								q = new MBConverter((SqlClient.Connection)o.ConnectionDefinition.ConnectionInformation, "#" + o.ConnectionDefinition.DBName + Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("ImportData"), o.ConnectionDefinition.DBName);

								// Setup local algorithm for errors from loading the xml file
								System.Xml.Schema.ValidationEventHandler val = delegate(object sender, System.Xml.Schema.ValidationEventArgs e) {
									HistoryLogText.Append(separator);
									HistoryLogText.Append(Strings.Format(KB.K("Line {0}, Position {1}{2}"), e.Exception.LineNumber, e.Exception.LinePosition, System.Environment.NewLine));
									HistoryLogText.AppendLine(e.Exception.Message);
								};
								try {
									// Load XML file into the 29 schema
									ipd.Update(KB.K("Loading TelvaLix 2.9 import data"), 5);
									q.Load29XMLData(xmlInputReader, val);
									// Convert loaded 29 data into MB31 database
									q.TableConverting += delegate(object source, Dalsavik.Libraries.DBILibrary.MSSql.TableConvertEventArgs e) {
										ipd.Update(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Strings.Format(KB.K("Import Conversion Step {0}{1}"), e.TableName, System.Environment.NewLine)), 6);
									};
									q.TableConverted += delegate(object source, Dalsavik.Libraries.DBILibrary.MSSql.TableConvertEventArgs e) {
										// Only steps that report messages add a block, so a clean
										// conversion leaves HistoryLogText empty.
										if (!string.IsNullOrEmpty(e.Messages)) {
											HistoryLogText.Append(separator);
											HistoryLogText.Append(Strings.Format(KB.K("Import Conversion Step {0} Errors{1}"), e.TableName, System.Environment.NewLine));
											HistoryLogText.Append(separator);
											HistoryLogText.Append(e.Messages);
										}
									};
									q.Convert29();
								}
								catch (Exception ex) {
									// The exception is caught here and stored, so CreateDatabase's
									// catch never sees it and the new database is kept. The caller
									// decides whether to drop it.
									processingException = ex;
									Libraries.Exception.AddContext(ex, new MessageExceptionContext(KB.K("Unable to load MB2.9 data from {0}"), xmlInput));
								}
							}
							finally {
								// Log History
								if (mb3db != null) {
									// Combines the exception text and the log. Example: no
									// exception and no messages log "imported" with no detail;
									// either one present logs "imported with errors" with the
									// combined text.
									StringBuilder sb = new StringBuilder();
									if (processingException != null) {
										sb.AppendLine(processingException.FullMessage(false));
									}
									sb.Append(HistoryLogText);
									if (sb.Length == 0) {
										UpgradeInformation.CreateCurrentVersionHandler(mb3db).LogHistory(mb3db, KB.K("TelvaLix 2.9 data imported").Translate(), null);
									}
									else {
										UpgradeInformation.CreateCurrentVersionHandler(mb3db).LogHistory(mb3db, KB.K("TelvaLix 2.9 data imported with errors").Translate(), sb.ToString());
									}
									// This closes the client; CreateDatabase still closes the
									// session in its own finally.
									mb3db.CloseDatabase();
								}
							}
						}));
					}
				});
				// The captured exception and log are read after RunProcess returns.
				returnException = processingException;
				return HistoryLogText;
			}
			/// <summary>
			/// Creates and populate the new database. The MB3 subclass provides <see cref="MB3Client.CreateNewDatabase"/>
			/// which returns a session using the appropriate database schema and newly created database.
			/// </summary>
			/// <param name="o">The organization being created.</param>
			/// <param name="populator">References the procedure to populate the database once created.</param>
			void CreateDatabase(IProgressDisplay ipd, NamedOrganization o, PopulateDatabaseDelegate populator) {
				ipd.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("Creating database {0} on database server {1}"), o.ConnectionDefinition.DBName, o.ConnectionDefinition.DBServer)), 1);
				Dalsavik.Libraries.DBILibrary.IServer s = o.ConnectionDefinition.ConnectionInformation.CreateServer();
				Dalsavik.Libraries.DBILibrary.ISession session = null;
				try {
					// And create the corresponding database on the DBMS
					ipd.Update(KB.K("Creating the organization."), 3);
					session = s.CreateDatabase(o.ConnectionDefinition.ConnectionInformation, dsMB.Schema);
					// The effective version comes from the upgrader entry just before the found
					// index. Example: index 3 uses ServerVersionUpgraders[2].ServerVersion, while
					// index 0 uses an empty Version, 0.0.
					int index = Libraries.DBAccess.DBVersionInformation.GetServerVersionUpgradersIndex(session.ServerVersion);
					System.Version sversion = index == 0 ? new System.Version() : Libraries.DBAccess.DBVersionInformation.ServerVersionUpgraders[index-1].ServerVersion;
					session.EffectiveDBServerVersion = sversion;
					string script = DatabaseCreation.GetPostTablesCreationScript(o.ConnectionDefinition.DBName);
					// A null script means there is nothing to run. Otherwise the script is split
					// into batches before execution.
					if (script != null) {
						session.ExecuteCommandBatches(Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.BuildBatchSpecificationListFromSqlScript(script));
					}
					populator(session);
				}
				catch (Exception e) {
					throw new GeneralException(e, KB.K("Unable to create the new maintenance organization"));
				}
				finally {
					if (session != null)
						session.CloseDatabase();
				}
			}
			/// <summary>
			/// Creates the database from a backup, then post-processes it. The inner finally closes
			/// the session before the outer catch runs. On any failure it tries to drop the
			/// database; if that also fails, the drop error is added as context to the original,
			/// which is always rethrown wrapped. Failures inside CreateDatabaseFromBackup itself
			/// fall outside this try.
			/// </summary>
			void CreateDatabaseFromRestore(IProgressDisplay ipd, NamedOrganization o, [Invariant]string restoreFileName) {
				ipd.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("Creating database {0} on database server {1}"), o.ConnectionDefinition.DBName, o.ConnectionDefinition.DBServer)), 1);
				Dalsavik.Libraries.DBILibrary.IServer s = o.ConnectionDefinition.ConnectionInformation.CreateServer();
				SqlClient session = (SqlClient)s.CreateDatabaseFromBackup(o.ConnectionDefinition.ConnectionInformation, restoreFileName, null, dsMB.Schema);
				try {
					try {
						PostprocessRestoredDatabase(session, ipd, o.ConnectionDefinition, restoreFileName);
					}
					finally {
						session.CloseDatabase();
					}
				}
				catch (Exception e) {
					// If restore or process fails then delete it
					try {
						s.DeleteDatabase(o.ConnectionDefinition.ConnectionInformation);
					}
					catch (Exception ex) {
						Libraries.Exception.AddContext(e, new MessageExceptionContext(KB.K("Unable to delete partially-created organization with error '{0}' after failure during creation"), ex.Message));
					}
					throw new GeneralException(e, KB.K("Unable to create the new maintenance organization"));
				}
			}
			/// <summary>
			/// This function restores a MB3 database from backup without creating a connection to it.
			/// It will retrieve the connection from the database to be restored and 
			/// check and see if it is valid for the connection information provided to it.
			/// The restore database will happen only if it passes all the checks.
			/// </summary>
			/// <param name="o"></param>
			void RestoreDatabase(IProgressDisplay ipd, NamedOrganization o, [Invariant]string restoreFileName) {
				IDisposable unfetteredAccess = null;
				XAFClient mb3DataBase = null;
				try {
					try {
						mb3DataBase = new XAFClient(o.ConnectionDefinition);
						DBVersionHandler upgrader = null;
						// Make sure it is a MB3 database before we actually restore it
						try {
							// Any GeneralException from the version check is replaced by "not a
							// telvalix database", which drops the original detail.
							upgrader = UpgradeInformation.CheckDBVersion(mb3DataBase, Dalsavik.Libraries.VersionInfo.ProductVersion, new Version(1, 0, 1, 0), null, KB.K("Restore TelvaLix Database").Translate());
						}
						catch (GeneralException) {
							throw new GeneralException(KB.K("'{0}' is not a telvalix database"), o.ConnectionDefinition.DBName);
						}
						unfetteredAccess = upgrader.GetUnfetteredDatabaseAccess(mb3DataBase);
					}
					catch (GeneralException) {
						throw;
					}
					catch (Exception ex) {
						throw new GeneralException(ex, KB.K("Could not open Database '{0}' on server {1}'"), o.ConnectionDefinition.DBName, o.ConnectionDefinition.DBServer);
					}
				}
				finally {
					// The checking client is closed whether or not the check succeeded, before the
					// restore begins.
					if (mb3DataBase != null) {
						mb3DataBase.CloseDatabase();
					}
				}
				ipd.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("Restoring database {0} on database server {1}"), o.ConnectionDefinition.DBName, o.ConnectionDefinition.DBServer)), 1);
				Dalsavik.Libraries.DBILibrary.IServer s = o.ConnectionDefinition.ConnectionInformation.CreateServer();
				SqlClient session = (SqlClient)s.RestoreOverExistingDatabase(o.ConnectionDefinition.ConnectionInformation, restoreFileName, null, dsMB.Schema);
				try {
					try {
						PostprocessRestoredDatabase(session, ipd, o.ConnectionDefinition, restoreFileName);
					}
					catch (Exception e) {
						throw new GeneralException(e, KB.K("Unable to restore database"));
					}
				}
				finally {
					// The session is closed before the unfettered access handle is released.
					session.CloseDatabase();
					if (unfetteredAccess != null)
						unfetteredAccess.Dispose();
				}
			}
			void PostprocessRestoredDatabase(SqlClient db, IProgressDisplay ipd, DBClient.Connection connection, [Invariant]string restoreFileName) {
				ipd.Update(KB.K("Checking the restored database"), 3);
				XAFClient mb3DataBase = new XAFClient(connection, db);
				DBVersionHandler upgrader = UpgradeInformation.CheckDBVersion(mb3DataBase, VersionInfo.ProductVersion, new Version(1, 0, 1, 0), null, KB.K("Restore TelvaLix Database").Translate());
				// adjust all permissions of all users
				ipd.Update(KB.K("Updating server permissions for TelvaLix users in restored database"), 4);
				StringBuilder errorMessages = new StringBuilder();
				// Older databases skip the permission refresh entirely and log a plain success.
				if (upgrader.CurrentVersion >= new Version(1, 0, 0, 389)) {
					using (var ds = new dsMB(mb3DataBase)) {
						mb3DataBase.ViewAdditionalVariables(ds, dsMB.Schema.Variables[GeneralKeyBuilder.I("ManageServerSecurity")]);
						if ((bool)ds.DataVariables[GeneralKeyBuilder.I("ManageServerSecurity")].Value) {
							DateTime utcNow = DateTime.Now;
							var idToUserName = new Dictionary<string, List<UserPermissionsRefreshError>>();
							// Only rows whose Hidden is null, meaning visible users, are loaded
							// and cycled.
							mb3DataBase.ViewOnlyRows(ds, dsMB.Schema.T.User, new Dalsavik.Libraries.DBILibrary.SqlExpression(dsMB.Path.T.User.F.Hidden).IsNull(), null, null);
							foreach (dsMB.UserRow r in ds.T.User.Rows) {
								r.F.Hidden = utcNow;
							}
							// First pass, set them all to hidden, which should revoke all permissions
							try {
								// Triggers on the user table are off only for the bulk hiding
								// update. They are turned back on in finally even when that update
								// fails.
								db.ExecuteCommand(new MSSqlLiteralCommandSpecification("disable trigger all on [user]"));
								mb3DataBase.Update(ds, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
							}
							finally {
								db.ExecuteCommand(new MSSqlLiteralCommandSpecification("enable trigger all on [user]"));
							}
							// And now do the real update
							foreach (dsMB.UserRow r in ds.T.User.Rows) {
								// Users are unhidden one row and one Update at a time, so one
								// failing user does not stop the rest. A failing row's change is
								// rejected so later Update calls do not resend it.
								r.F.Hidden = null;
								try {
									mb3DataBase.Update(ds, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
								}
								catch (Exception e) {
									r.RejectChanges();
									var err = new UserPermissionsRefreshError(r, e);
									List<UserPermissionsRefreshError> exist;
									// Errors are grouped by their full message text, so users who
									// fail the same way are reported together.
									if (!idToUserName.TryGetValue(err.KeyText, out exist)) {
										idToUserName.Add(err.KeyText, exist = new List<UserPermissionsRefreshError>());
									}
									exist.Add(err);
								}
							}
							if (idToUserName.Count > 0) {
								// With one distinct error, its exception is shown with the
								// affected users as context. With several, each message is
								// followed by its user list.
								if (idToUserName.Count == 1) {
									foreach (var r in idToUserName.Values) {
										var exception = r[0].ExceptionObject;
										Libraries.Exception.AddContext(exception, new MessageExceptionContext(GeneralKeyBuilder.T(BuildUserList(r))));
										errorMessages.AppendLine(exception.FullMessage(false));
									}
								}
								else {
									foreach (var r in idToUserName.Values) {
										errorMessages.AppendLine(r[0].KeyText);
										errorMessages.AppendLine(BuildUserList(r));
									}
								}
							}
						}
					}
				}
				Key notify;
				string text = Strings.Format(KB.K("Restore source '{0}'"), restoreFileName);
				if (errorMessages.Length > 0) {
					notify = KB.K("Database restored from backup with errors");
					upgrader.LogHistory(mb3DataBase, notify.Translate(), Strings.IFormat("{0}{1}{2}", text, System.Environment.NewLine, errorMessages));
				}
				else {
					notify = KB.K("Database restored from backup");
					upgrader.LogHistory(mb3DataBase, notify.Translate(), text);
				}
				Dalsavik.Libraries.Presentation.MSWindows.Application.Instance.DisplayInfo(new GeneralException(notify).WithContext(new MessageExceptionContext(GeneralKeyBuilder.T(text))).WithContext(new MessageExceptionContext(GeneralKeyBuilder.T(errorMessages.ToString()))));
			}
			string BuildUserList(List<UserPermissionsRefreshError> entry) {
				System.Text.StringBuilder sb = new System.Text.StringBuilder(Strings.Format(KB.K("The error occurred while trying to update:"), entry[0].UserName, entry[0].ScopeName));
				for (int i=0; i < entry.Count; ++i) {
					sb.AppendLine(i==0?"":",");
					if (String.IsNullOrEmpty(entry[i].ScopeName)) {
						sb.Append(Strings.Format(KB.K("user '{0}' with no scope"), entry[i].UserName));
					}
					else
						sb.Append(Strings.Format(KB.K("user '{0}' in scope '{1}'"), entry[i].UserName, entry[i].ScopeName));
				}
				return sb.ToString();
			}
			/// <summary>
			/// One failed user refresh. KeyText is the full message, which
			/// PostprocessRestoredDatabase uses as the grouping key.
			/// </summary>
			class UserPermissionsRefreshError {
				public readonly string KeyText;
				public readonly Exception ExceptionObject;
				public readonly string ScopeName;
				public readonly string UserName;
				public UserPermissionsRefreshError(dsMB.UserRow r, Exception ex) {
					ExceptionObject = ex;
					KeyText = ExceptionObject.FullMessage(false);
					string[] name = r.F.AuthenticationCredential.Split('\\');
					ScopeName = name.Length > 1 ? name[0] : null;
					UserName = name[name.Length - 1];
				}
			}
			#endregion
			#region Add New and Create New Functions
			/// <summary>
			/// Passes no creator, so only the definition is saved, and it becomes the default.
			/// </summary>
			void AddNew_Click() {
				Info.Clear();
				Info.Title = KB.K("Add Existing Organization");
				Info.Desc = KB.K("Add an existing maintenance organization to the list");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.NewExisting");
				Info.MakeDefault = true;
				RunNewOrganizationForm(Info, null);
			}
			/// <summary>
			/// Fills in a database name when Info has none, asks for database creation, makes the
			/// result the default, and opens it in administration afterwards.
			/// </summary>
			void Create_Click() {
				Info.Clear();
				Info.Title = KB.K("Create a New Organization");
				Info.Desc = KB.K("Create and add a maintenance organization to the list");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.NewEmpty");
				if (Info.DBName == "")
					Info.DBName = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("TelvaLix");
				Info.CreateDatabase = true;
				Info.MakeDefault = true;
				Info.OpeninAdministration = true;
				RunNewOrganizationForm(Info, CreateOrganization);
			}
			void CreateOrganization(NamedOrganization o, string restoreFileName) {
				// A four-step progress window. CreateDatabase handles steps 1 and 3, and the
				// populator reports step 4 before writing minimal data.
				ProgressForm.RunProcess(KB.K("Creating new TelvaLix maintenance organization"), 4, delegate(IProgressDisplay ipd) {
					CreateDatabase(ipd, o, delegate(Dalsavik.Libraries.DBILibrary.ISession session) {
						ipd.Update(KB.K("Setting up initial organization information."), 4);
						MB3Client mb3db = null;
						try {
							mb3db = new MB3Client(o.ConnectionDefinition, session);
							SetMinimalData(mb3db);
						}
						finally {
							if (mb3db != null)
								mb3db.CloseDatabase();
						}
					});
				});
			}
			/// <summary>
			/// Allows the user to restore a previously backed up database into the given organization.
			/// </summary>			
			void Restore_Click() {
				NamedOrganization o = OrganizationsList.Value;
				Info.Clear();
				Info.Title = KB.K("Restore an Organization");
				Info.Desc = KB.K("Restore an organization from a backup file");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.NewRestore");
				Info.SourceLabel = KB.K("Restore Data");
				Info.SourceTip = KB.K("File path for the backup file from TelvaLix Advanced");
				Info.Organization = o.DisplayName;
				Info.Connection = o.ConnectionDefinition;
				Info.UpdateOrganization = true;
				RunNewOrganizationForm(Info, delegate(NamedOrganization oF, string restoreFileName) {
					ProgressForm.RunProcess(KB.K("Restoring a TelvaLix maintenance organization"), 4, delegate(IProgressDisplay ipd) {
						RestoreDatabase(ipd, oF, restoreFileName);
					});
				});
			}
			/// <summary>
			/// Creates a new database from a .bak file and adds it as a new entry. Failures drop
			/// the partly created database inside CreateDatabaseFromRestore.
			/// </summary>
			void CreateFromBackup_Click() {
				Info.Clear();
				Info.Title = KB.K("Create from Backup");
				Info.Desc = KB.K("Create a new organization using data from a backup file and add the maintenance organization to the list");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.CreateFromBackup");
				Info.SourceLabel = KB.K("Restore Data");
				Info.SourceTip = KB.K("File path for the backup file from TelvaLix Advanced");
				Info.Filetype = KB.K("SQL backup from TelvaLix Advanced (*.bak)|*.bak|All Files (*.*)|*.*");
				Info.CreateDatabase = true;
				RunNewOrganizationForm(Info, delegate(NamedOrganization oF, string restoreFileName) {
					ProgressForm.RunProcess(KB.K("Restoring a TelvaLix maintenance organization"), 4, delegate(IProgressDisplay ipd) {
						CreateDatabaseFromRestore(ipd, oF, restoreFileName);
					});
				});
			}
			/// <summary>
			/// Set up like Create_Click, but the creator writes licenses with the minimal data, and
			/// OpeninAdministration is not set here.
			/// </summary>
			void CreateDemonstration_Click() {
				Info.Clear();
				Info.Title = KB.K("Create a New Organization");
				Info.Desc = KB.K("Create and add a maintenance organization to the list");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.NewDemonstration");
				if (Info.DBName == "")
					Info.DBName = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("TelvaLix");
				Info.CreateDatabase = true;
				Info.MakeDefault = true;
				RunNewOrganizationForm(Info, CreateDemonstration);
			}
			void CreateDemonstration(NamedOrganization o, string restoreFileName) {
				ProgressForm.RunProcess(KB.K("Creating new demonstration TelvaLix maintenance organization"), 4, delegate(IProgressDisplay ipd) {
					CreateDatabase(ipd, o, delegate(Dalsavik.Libraries.DBILibrary.ISession session) {
						ipd.Update(KB.K("Setting up demonstration organization information."), 4);
						MB3Client mb3db = null;
						try {
							mb3db = new MB3Client(o.ConnectionDefinition, session);
							// The licenses are written together with the minimal data in the same
							// SetMinimalData call.
							SetMinimalData(mb3db,
								new License("LICENSE-KEY-PLACEHOLDER-1"),
								new License("LICENSE-KEY-PLACEHOLDER-2"),
								new License("LICENSE-KEY-PLACEHOLDER-3"),
								new License("LICENSE-KEY-PLACEHOLDER-4"),
								new License("LICENSE-KEY-PLACEHOLDER-5"),
								new License("LICENSE-KEY-PLACEHOLDER-6"),
								new License("LICENSE-KEY-PLACEHOLDER-7")
								);
						}
						finally {
							if (mb3db != null)
								mb3db.CloseDatabase();
						}
					});
				});
			}
			#endregion
			#region Import 2.9 Organization
			/// <summary>
			/// Imports a MB2.9 organization.
			/// </summary>
			void Import29_Click() {
				Info.Clear();
				Info.Title = KB.K("Import a New Organization");
				Info.Desc = KB.K("Create and add a maintenance organization to the list from imported data");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.NewImport29");
				Info.SourceLabel = KB.K("2.9 Export Data");
				Info.SourceTip = KB.K("File path for the XML data exported from TelvaLix 2.9");
				Info.Filetype = KB.K("Xml export data from MB2.9 (*.XML)|*.XML|Xml export data from MB2.9 (*.*)|*.*");
				if (Info.DBName == "")
					Info.DBName = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("TelvaLix");
				Info.CreateDatabase = true;
				Info.LocalFile = true;
				Info.MakeDefault = true;
				RunNewOrganizationForm(Info, CreateImport29Organization);
			}
			/// <summary>
			/// Merges the import log into the returned exception; an empty exception is created
			/// just to carry the log when none was raised. On any problem the user chooses.
			/// Answering No drops the database and throws, so RunNewOrganizationForm saves nothing.
			/// Otherwise the method returns and the definition is saved with the database kept.
			/// </summary>
			void CreateImport29Organization(NamedOrganization o, string input) {
				Exception e;
				StringBuilder sb = Import29Organization(o, input, out e);
				if (sb.Length > 0) {
					e = e ?? new Exception();
					Libraries.Exception.AddContext(e, new MessageExceptionContext(GeneralKeyBuilder.T(sb.ToString())));
				}
				if (e != null && Ask.Question(KB.K("Import conversion has possible errors. Do you wish to keep the database and review the Administration Database History").Translate()) == Ask.Result.No) {
					o.ConnectionDefinition.ConnectionInformation.CreateServer().DeleteDatabase(o.ConnectionDefinition.ConnectionInformation);
					throw new GeneralException(e, KB.K("Unable to import organization into database {0} on server {1}"), o.ConnectionDefinition.DBName, o.ConnectionDefinition.DBServer);
				}
			}
			#endregion
			#region Open, Edit, Delete, Upgrade functions
			/// <summary>
			/// Allows the user to run the selected organization in its default mode
			/// </summary>
			void Open_Click() {
				NamedOrganization s = OrganizationsList.Value;
				int appMode = (int)s.ConnectionDefinition.ApplicationMode;
				TelvaLixApplication.ModeDefinition foundMode = null;
				foreach (TelvaLixApplication.ModeDefinition md in TelvaLixApplication.Modes) {
					if (md.AppMode == appMode) {
						foundMode = md;
						break;
					}
				}
				if (foundMode == null) {
					throw new GeneralException(KB.K("Application mode {0} is unknown"), s.ConnectionDefinition.ApplicationMode);
				}
				Open_Click(foundMode);
			}
			/// <summary>
			/// Allows the user to run the selected organization in the specified mode
			/// </summary>
			/// <param name="pAppModeDefinition">The application mode to open.</param>
			void Open_Click(TelvaLixApplication.ModeDefinition pAppModeDefinition) {
				NamedOrganization s = OrganizationsList.Value;
				// The negated CompactBrowsers flag is passed as the second argument when building
				// the application that replaces this one.
				Dalsavik.Libraries.Application.ReplaceActiveApplication(TelvaLixApplication.CreateTelvaLixApplication(pAppModeDefinition, !s.ConnectionDefinition.CompactBrowsers, s.DisplayName, s.ConnectionDefinition));
			}
			/// <summary>
			/// Allows the definition of the current organization to be edited
			/// </summary>
			void EditCurrentOrganization() {
				NamedOrganization s = OrganizationsList.Value;
				Info.Clear();
				Info.Title = KB.K("Edit organization");
				Info.Desc = KB.K("Modify the definition of an existing organization");
				Info.HelpContextKey = KB.HelpTopicKey("Organization.Edit");
				Info.Organization = s.DisplayName;
				Info.Connection = s.ConnectionDefinition;
				Info.UpdateOrganization = true;
				RunNewOrganizationForm(Info, null);
			}
			/// <summary>
			/// Deletes the selected organization from the list (and the user may make a new entry
			/// with the same name) but no changes are made to any databases.
			/// </summary>
			void Delete_Click() {
				OrganizationsList.Delete(OrganizationsList.Value);
			}
			/// <summary>
			/// Hands the selected organization to UpgraderApplication, which replaces the active
			/// application.
			/// </summary>
			void Upgrade_Click() {
				NamedOrganization s = OrganizationsList.Value;
				Dalsavik.Libraries.Application.ReplaceActiveApplication(new UpgraderApplication(s.DisplayName, s.ConnectionDefinition));
			}
			/// <summary>
			/// Same hand-off as Upgrade_Click, but to UpgradeServerApplication.
			/// </summary>
			void UpgradeServer_Click() {
				NamedOrganization s = OrganizationsList.Value;
				Dalsavik.Libraries.Application.ReplaceActiveApplication(new UpgradeServerApplication(s.DisplayName, s.ConnectionDefinition));
			}
			void SetPreferred_Click() {
				OrganizationsList.PreferredOrganization = OrganizationsList.Value;
			}
			void ClearPreferred_Click() {
				OrganizationsList.PreferredOrganization=null;
			}
			#endregion
			#region Helper functions
			void CloseClicked() {
				((System.Windows.Forms.Form)ContainingForm)
					// At any time before our event handling is complete and we return, closing the form
					// from within this event handler will cause the form to terminate and return to the
					// Main Program the desired combination of Application (even if it raises an exception)
					// and status (the Next Application to run or no next application).
					.Close();
			}
			void listBox_Notify() {
				NeedSelectionDisabler.Enabled = OrganizationsList.Value != null;
				// Whitespace-only names are not recorded as the last selection.
				if (OrganizationsList.Value != null && !String.IsNullOrWhiteSpace(OrganizationsList.Value.DisplayName))
					OrganizationsList.LastSelectedOrganization = OrganizationsList.Value.DisplayName;
			}
			#endregion
		}
		#endregion
		#region Class Methods
		/// <summary>
		/// Reuses the size of the last closed instance when there is one, so reopening the picker
		/// restores its previous size.
		/// </summary>
		protected override System.Drawing.Size InitialPreferredSize {
			get {
				if (myFormerSize.HasValue)
					return myFormerSize.Value;
				return base.InitialPreferredSize;
			}
		}
		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);
			myFormerSize = this.Size;
		}
		/// <summary>
		/// Static, so the remembered size is shared by all instances in the process.
		/// </summary>
		static Nullable<System.Drawing.Size> myFormerSize = null;
		#endregion
		#region Generate the Menus
		/// <summary>
		/// The Session menu has only Exit, which closes the form just as the panel's close button
		/// does.
		/// </summary>
		private MenuItem sessionMenu() {
			return new SubMenuItem(KB.K("Session"),
				null, null,
				new MenuItem[]{
					new CommandMenuItem(KB.K("Exit"), new CallDelegateCommand(KB.K("Close this window"), Exit_Click))
				});
		}
		private MenuItem helpMenu() {
			return new SubMenuItem(KB.K("Help"),
				null, null,
				new MenuItem[]{
					new CommandMenuItem(KB.K("Contents"), new CallDelegateCommand(KB.K("Go to Help Table of Contents"), HelpContents_Click)),
					new CommandMenuItem(KB.K("Help Index"), new CallDelegateCommand(KB.K("Go to Help Index"), HelpIndex_Click)),
					new SeparatorMenuItem(),
					new CommandMenuItem(KB.K("About..."), new CallDelegateCommand(KB.K("Show information about this application"), About_Click))
				});
		}
		#endregion
		/// <summary>
		/// Builds the panel with an Exit caption for its close button, then sets the title and the
		/// Session and Help menus.
		/// </summary>
		public  PickOrganizationMainForm() : base(new PickOrganizationControl(KB.K("Exit"), KB.K("Exit from this application"))) {
			Text = KB.K("Select TelvaLix Organization").Translate();
			this.Menu = new Dalsavik.Libraries.XAF.UI.MSWindows.MainMenu(new MenuItem[] { 
				sessionMenu(),
				helpMenu()
			});
		}
		#region Menu and Toolbar Event Handlers
		private void Exit_Click(object sender, EventArgs ea) {
			Close();
		}
		#region HelpMenu Click handlers
		private void HelpContents_Click(object sender, EventArgs e) {
			Dalsavik.Libraries.Presentation.MSWindows.Application.Instance.GetInterface<Dalsavik.Libraries.Application.IHelp>().ShowTopic(KB.HelpTopicKey("TableOfContents"));
		}
		private void HelpIndex_Click(object sender, EventArgs e) {
			Dalsavik.Libraries.Presentation.MSWindows.Application.Instance.GetInterface<Dalsavik.Libraries.Application.IHelp>().ShowTopic(KB.HelpTopicKey("Index"));
		}
		/// <summary>
		/// Tell the user about this program
		/// </summary>
		private void About_Click(object sender, EventArgs e) {
			// Shows the about form modally over this window.
			new MBAboutForm(null, Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("TelvaLix")).ShowModal(this);
		}
		#endregion
		#endregion
		#region StatusForm members
		/// <summary>
		/// The help topic shown for this window as a whole.
		/// </summary>
		public override string GetHelpContext() {
			return KB.HelpTopicKey("Main.PickOrganization");
		}
		#endregion
	}
	#endregion
}
