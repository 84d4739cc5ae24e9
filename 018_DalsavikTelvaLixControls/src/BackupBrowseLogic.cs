namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Provides the specialization of <see cref="BrowseLogic"/> for Backup file entities,
	/// </summary>
	public class BackupBrowseLogic : Dalsavik.Libraries.Presentation.BrowseLogic {
		/// <summary>
		/// Constructor for the specialization of <see cref="BrowseLogic"/> for Backup file entities
		/// </summary>
		public BackupBrowseLogic(Libraries.Presentation.IBrowseUI/*!*/ control, Libraries.DBAccess.XAFClient/*!*/ db, bool takeDBCustody, Libraries.Presentation.Tbl/*!*/ tbl, Libraries.Presentation.Settings.Container settingsContainer, BrowseOptions/*!*/ structure)
			: base(control, db, takeDBCustody, tbl, settingsContainer, structure) {
		}

		/// <summary>
		/// Overridden to include commands specific to Backup file entities.
		/// </summary>
		protected override void CreateCustomBrowserCommands() {
			// Keep the base commands first; the Backup command is added after them.
			base.CreateCustomBrowserCommands();
			// The delegate command is registered for view index 0 only.
			Dalsavik.Libraries.Presentation.BrowseLogic.PerViewCommand cmd = new Dalsavik.Libraries.Presentation.BrowseLogic.PerViewCommand(this);
			cmd.AddCommand(new Libraries.XAF.UI.CallDelegateCommand(
				KB.K("Backup the organization data to a file"),
				PerformTheBackup
				), 0);
			// Backup is enabled only when the delegate command, the non-deleted-record check and
			// the Create right on the backup file table are all enabled.
			Commands.AddCommand(KB.K("Backup"),
				null,
				new Libraries.XAF.UI.MultiCommandIfAllEnabled(
					cmd,
					new NeedNonDeletedRecordClass(this, ref RowContentChanged),
					TInfo.GetPermissionBasedDisabler(DB.Session, Libraries.DBILibrary.TableOperationRightsGroup.TableOperation.Create)
				), null);

		}
		/// <summary>
		/// 	Cause a backup of the database to the specified file.
		/// </summary>
		private void PerformTheBackup() {
			try {
				// The unfettered access is held only for the backup and released by the using
				// block, even when the backup throws.
				using (var old = ((Libraries.GroupedInterface<Libraries.IApplicationInterfaceGroup>)Libraries.Presentation.MSWindows.Application.Instance).GetInterface<Libraries.DBAccess.IApplicationWithSingleDatabaseConnection>().VersionHandler.GetUnfetteredDatabaseAccess(DB)) {
					Database.MB3Client db = (Database.MB3Client)DB;
					// The target file name comes from the selected record's FileName field.
					string fileName = (string)GetTblPathDisplaySource(Database.dsMB.Path.T.BackupFileName.F.FileName, -1).GetValue();
					db.BackupDatabase(fileName);
				}
			} catch (System.Exception ex) {
				// Errors are shown to the user rather than rethrown, so the list refresh below
				// still runs.
				Dalsavik.Libraries.Application.Instance.DisplayError(ex);
			}
			// Runs after success or failure, so the list always reflects the backup attempt.
			SetAllOutOfDate();

		}
	}
}
