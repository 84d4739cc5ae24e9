using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Holds the hidden-feature set for menus, table leaf nodes, list columns and report columns,
	/// plus the abstract settings store that subclasses must supply.
	/// </summary>
	public abstract class ApplicationWithCustomizations : GroupedInterface<IApplicationInterfaceGroup>, IApplicationWithCustomizations {
		public ApplicationWithCustomizations(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			// Register ourselves as the IApplicationWithCustomizations implementation for a Singleton application.
			RegisterService<IApplicationWithCustomizations>(this);
			// Starts empty, so every node reads as visible until something hides it.
			HiddenFeatures = new VisabilityCustomizations();
			// The enabler starts enabled, so customization commands are available until something
			// disables them.
			pEnabler = new SettableDisablerProperties();
			pEnabler.Enabled = true;
		}

		public void FormCustomizationChanged() {
			FormCustomizationChangeNotify?.Invoke();
		}

		public Right ChangeCustomizationRight {
			get {
				return Application.Instance.GetInterface<ITblDrivenApplication>().ChangeGlobalSettingsRight;
			}
		}
		private bool GetVisibility(string nodePath) {
			// By default every node, whether it has a customization entry or not, is visible.
			return !HiddenFeatures.Contains(nodePath);
		}
		/// <summary>
		/// Showing removes the key and hiding adds it, so only hidden nodes are ever stored; a node
		/// never hidden needs no entry.
		/// </summary>
		private void SetVisibility([Invariant]string nodePath, bool visible) {
			if(visible)
				HiddenFeatures.Remove(nodePath);
			else
				HiddenFeatures.Add(nodePath);
		}
		// Type or Category of item (in this case, the table's Tbl). Followed by nodes of the type
		private const string TblLeafNodePrefix = "T:";

		/// <summary>
		/// Each kind of node gets its own prefix, so the same path used as a table node and as a
		/// list column is stored as two separate keys, e.g. "T:" + path and "L:" + path.
		/// </summary>
		public bool GetTblLeafNodeVisibility([Invariant]string nodePath) {
			return GetVisibility(GeneralKeyBuilder.I(TblLeafNodePrefix) + nodePath);
		}
		public void SetTblLeafNodeVisibility([Invariant]string nodePath, bool visible) {
			SetVisibility(GeneralKeyBuilder.I(TblLeafNodePrefix) + nodePath, visible);
		}

		// Type or category of item (in this case, the list's Column)
		private const string ListColumnPrefix = "L:";

		public bool GetListColumnVisibility([Invariant]string nodePath) {
			return GetVisibility(GeneralKeyBuilder.I(ListColumnPrefix) + nodePath);
		}
		public void SetListColumnVisibility([Invariant]string nodePath, bool visible) {
			SetVisibility(GeneralKeyBuilder.I(ListColumnPrefix) + nodePath, visible);
		}

		// Type or category of item (in this case, the report's Column)
		private const string ReportLeafNodePrefix = "R:";

		public bool GetReportLeafNodeVisibility([Invariant]string nodePath) {
			return GetVisibility(GeneralKeyBuilder.I(ReportLeafNodePrefix) + nodePath);
		}
		public void SetReportLeafNodeVisibility([Invariant]string nodePath, bool visible) {
			SetVisibility(GeneralKeyBuilder.I(ReportLeafNodePrefix) + nodePath, visible);
		}

		// Type or category of item (in this case, the drop-down menu).
		private const string MainMenuPrefix = "M:";
		// Nodes along the path to the node are of the type and followed by the path to that item.

		public bool GetMainMenuVisibility([Invariant]string nodePath) {
			// Every node along a menu path carries the same "M:" prefix, so hiding a parent menu
			// and hiding one of its items are independent entries.
			return GetVisibility(GeneralKeyBuilder.I(MainMenuPrefix) + nodePath);
		}
		public void SetMainMenuVisibility([Invariant]string nodePath, bool visible) {
			SetVisibility(GeneralKeyBuilder.I(MainMenuPrefix) + nodePath, visible);
		}
		public SettableDisablerProperties Enabler {
			get {
				return pEnabler;
			}
		}
		/// <summary>
		/// The instances for the Visible properties of menu items and table leaf nodes 
		/// </summary>
		public VisabilityCustomizations HiddenFeatures;
		readonly SettableDisablerProperties pEnabler;
		public abstract bool SupportsSettings { get; }
		public abstract bool SupportsPersonalSettings { get;}
		/// <summary>
		/// Settings are read as an enumeration: start with a settings name, then call
		/// NextSettingsEnumeration until it returns false, reading the enumeration sources for each
		/// row.
		/// </summary>
		public abstract void StartSettingsEnumeration(string settingsName);
		public abstract bool NextSettingsEnumeration();
		public abstract DataFlow.Source SettingsEnumerationID { get; }
		public abstract DataFlow.Source SettingsEnumerationCode { get; }
		public abstract DataFlow.Source SettingsEnumerationIsGlobal { get; }
		public abstract DataFlow.Source SettingsEnumerationIsDefault { get; }
		/// <summary>
		/// The returned stream holds the saved settings; the version and global flag come back
		/// through the out parameters.
		/// </summary>
		public abstract Stream GetSettings(object id, out Version version, out bool isGlobal);
		public abstract object CreateSettings(string settingsName, string Code, bool isGlobal);
		/// <summary>
		/// The stream returned here is written to, and EndSaveSettings finishes the save.
		/// </summary>
		public abstract Stream SaveSettings(object id);
		public abstract void EndSaveSettings();
		public abstract void SaveDefault(object id);
		public abstract void ClearDefault(string settingsName);
		public abstract void DeleteSettings(object id);
		public abstract void RefreshSettings();

		public event UserChangeNotification FormCustomizationChangeNotify;
		public abstract event SettingsChangedHander SettingsChanged;
	}
	/// <summary>
	/// Keeps a single last-update filter and tells weakly held listeners when it changes;
	/// subclasses supply the SQL condition.
	/// </summary>
	public abstract class ApplicationWithLastUpdateFilter : GroupedInterface<IApplicationInterfaceGroup>, IApplicationWithLastUpdateFilter {
		public ApplicationWithLastUpdateFilter(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			// Register ourselves as the IApplicationWithLastUpdateFilter implementation for a Singleton application.
			RegisterService<IApplicationWithLastUpdateFilter>(this);
			// Listeners are held through a weak event, so subscribing alone does not keep a form
			// alive.
			LastUpdateFilterChangeNotify = new WeakEvent<UserChangeNotification>();
		}
		public WeakEvent<UserChangeNotification> LastUpdateFilterChangeNotify { get; private set; }
		public void LastUpdateFilterChanged() {
			// Notify anything interested (not saying which filter it is but of course everyone knows we only know about one!
			LastUpdateFilterChangeNotify.ForEach(h => { h(); });
		}
		abstract public Dalsavik.Libraries.DBILibrary.SqlExpression GetLastUpdateFilter(Dalsavik.Libraries.DBILibrary.SqlExpression lastUpdatePathExpression);
	}

	public class ApplicationWithSingleDatabaseConnection : GroupedInterface<IApplicationInterfaceGroup>, Dalsavik.Libraries.DBAccess.IApplicationWithSingleDatabaseConnection {
		public ApplicationWithSingleDatabaseConnection(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			// Register ourselves as the IApplicationWithSingleDatabaseConnection implementation for a Singleton application.
			RegisterService<IApplicationWithSingleDatabaseConnection>(this);
		}
		XAFClient DBSession;
		public string OrganizationName { get; private set; } = string.Empty;
		StringBuilder pLicenseMessage = new StringBuilder();
		public string LicenseMessage {
			get {
				return pLicenseMessage.ToString();
			}
		}
		public ulong OrganizationId { get; private set; }
		/// <summary>
		/// A null organization name leaves the current name unchanged, but the session is always
		/// replaced, even by null.
		/// </summary>
		public void SetAppAndOrganizationAndSession(string organizationName, XAFClient session) {
			if(organizationName != null)
				OrganizationName = organizationName;
			DBSession = session;
		}

		DBVersionHandler pVersionHandler;
		public void SetVersionHandler(DBVersionHandler handler) {
			pVersionHandler = handler;
		}
		public void CheckLicensesAndSetFeatureGroups(Licensing.LicenseRequirement[][] requiredLicenses, Licensing.ILicenseEnabledFeature[] featureGroupLicensing, Licensing.ILicensedObjectSet licensedObject, IEnumerable<Licensing.License> licenses, int? licenseId, int expiryWarningDays) {
			// All feature groups are disabled first, so only features the license check turns back
			// on stay enabled.
			SettableFeatureGroup.SetAllDisabled();
			// License warnings are appended to pLicenseMessage, which is never cleared here, so
			// repeated checks accumulate text.
			Licensing.LicenseManager.CheckLicensesAndEnableFeatures(requiredLicenses, featureGroupLicensing, licensedObject, licenses, licenseId, expiryWarningDays, pLicenseMessage);
			// The organization id is taken from the first license only; with no licenses it keeps
			// its previous value.
			if(licenses.Any())
				OrganizationId = licenses.First().LicenseID;
			// A warning is shown only when the license check produced message text.
			if(pLicenseMessage.Length > 0) {
				string str = Strings.Format(KB.K("License warnings{0}{1}"), Environment.NewLine, pLicenseMessage.ToString());
				Application.Instance.DisplayInfo(new GeneralException(GeneralKeyBuilder.T(str)));
			}
		}
		protected Guid? pUserRecordID = new Guid?();
		/// <summary>
		/// Used to close the database session at the time fo window closure
		/// In the future we may also want to worry about connections remaining open after closing
		///		forms. Since we only support having one form open at a time we may want normally
		///		only to open a session when necessary and close is soon as the current activity is done,
		///		and thereby discard global transactions which for now are still being used.
		/// </summary>
		public void CloseDatabaseSession() {
			if(DBSession!=null) {
				DBSession.CloseDatabase();
				// Clearing the field makes a second close call do nothing.
				DBSession = null;
			}
		}

		public XAFClient Session {
			get {
				return DBSession;
			}
		}

		public DBVersionHandler VersionHandler {
			get {
				return pVersionHandler;
			}
		}

		Guid? pUserRecordIDForPermissions;

		public bool IsAnonymousLogin {
			get {
				// A login counts as anonymous until InitializeUserId stores an identified user.
				return !pUserRecordID.HasValue;
			}
		}

		public Guid UserRecordID {
			get {
				if (pUserRecordID.HasValue)
					return pUserRecordID.Value;
				throw new GeneralException(KB.K("No authenticated user record is available"));
			}
		}

		/// <summary>
		/// This can differ from UserRecordID, because permissions may be loaded for another user
		/// through SetUserRecordIDForPermissionsAndLoadPermissions.
		/// </summary>
		public Guid UserRecordIDForPermissions {
			get {
				if (pUserRecordIDForPermissions.HasValue)
					return pUserRecordIDForPermissions.Value;
				throw new GeneralException(KB.K("No authenticated user record is available"));
			}
		}


		/// <summary>
		/// Needs the version handler and session set first. UserRecordID throws if IdentifyUser
		/// returns no user, so permissions are then never loaded.
		/// </summary>
		public void InitializeUserId() {
			// Identify who we are and record it.
			pUserRecordID = VersionHandler.IdentifyUser(Session);
			SetUserRecordIDForPermissionsAndLoadPermissions(UserRecordID, true);
		}

		public event UserChangeNotification UserForPermissionsChangeNotify;
		public event UserChangeNotification PermissionsReloadNotify;

		public void SetUserRecordIDForPermissionsAndLoadPermissions(Guid userRecordID, bool applyAdminAccess) {
			// The id is stored before reloading, because ReloadPermissions reads it back through
			// UserRecordIDForPermissions.
			pUserRecordIDForPermissions = userRecordID;
			ReloadPermissions(applyAdminAccess);

			UserForPermissionsChangeNotify?.Invoke();
		}
		public void ReloadPermissions(bool applyAdminAccess) {
			PermissionsManager manager = (PermissionsManager)GetInterface<ITblDrivenApplication>().PermissionsManager;
			// Existing permissions are cleared first, so grants left over from a previous user are
			// not kept.
			manager.ResetPermissions();
			// As we interpret the granted permissions, we need to dig up the corresponding comments from the permission definitions and
			// enter them in the permissions manager.
			// Load permissions regardless - this can set the admin access flag even if no actual permissions are loaded.
			VersionHandler.LoadPermissions(Session, UserRecordIDForPermissions, applyAdminAccess, (string pattern, bool grant) => { manager.SetPermission(pattern, grant); });
			// Listeners are told only after every pattern has been applied to the manager.
			PermissionsReloadNotify?.Invoke();
		}
	}
}
