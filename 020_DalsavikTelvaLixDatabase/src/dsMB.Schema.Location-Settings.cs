/*
 * Describes the columns of a set of database tables, one descriptor class per table, each nested
 * in the schema singleton. Each descriptor passes its table name and a factory lambda to its base
 * class; the base holds that lambda, which builds the matching typed data table from a table
 * schema and a second argument. Each SetupVariables override looks up the table's columns by name
 * in Columns, caches them in private fields, and only then builds the FAccessor struct exposed as
 * F. The F properties read those cached fields on every call, so F is usable only after
 * SetupVariables has run on its table.
 */
using System.ComponentModel;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class SchemaClass : DBI_Database {
			/// <summary>
			/// Returns whatever _T holds at the moment of the call; no accessor is built here.
			/// </summary>
			public TAccessor T { get { return _T; } }
			public VAccessor V { get { return vstruct; } }
			/// <summary>
			/// Created once during static initialization of SchemaClass; readonly, so every caller
			/// shares this one schema object and it cannot be replaced later.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass();
			/// <summary>
			/// Descriptor for the "Location" table; its SetupVariables resolves ten columns, among
			/// them three ID columns and a template storage ID.
			/// </summary>
			public class DBI_Location : DBI_Table {
				// accessors
				public FAccessor F;
				/// <summary>
				/// Holds only a reference to the owning table, so copying F copies that reference
				/// and every copy reads the same live fields. A default FAccessor, which is what F
				/// is before SetupVariables assigns it, has a null table reference, and any
				/// property then throws NullReferenceException.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// The argument is not checked; passing null would make every property below
					/// throw on access.
					/// </summary>
					public FAccessor(DBI_Location this_table) {
						this.this_table = this_table;
					}
					private DBI_Location this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column GISLocation { get { return this_table.__GISLocation; } }
					public DBI_Column GISZoom { get { return this_table.__GISZoom; } }
					public DBI_Column RelativeLocationID { get { return this_table.__RelativeLocationID; } }
					public DBI_Column TemporaryStorageID { get { return this_table.__TemporaryStorageID; } }
					public DBI_Column PostalAddressID { get { return this_table.__PostalAddressID; } }
					public DBI_Column TemplateTemporaryStorageID { get { return this_table.__TemplateTemporaryStorageID; } }
				}
				// plain tables
				internal DBI_Location()
					: base("Location", (tableSchema, s) => new LocationDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				/// <summary>
				/// These column fields are null until SetupVariables fills them; the F properties
				/// return them as they stand, null included.
				/// </summary>
				private DBI_Column __Code;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				private DBI_Column __GISLocation;
				private DBI_Column __GISZoom;
				private DBI_Column __RelativeLocationID;
				private DBI_Column __TemporaryStorageID;
				private DBI_Column __PostalAddressID;
				private DBI_Column __TemplateTemporaryStorageID;

				/// <summary>
				/// Looks up each column by its exact name string in Columns, so a renamed column
				/// must be renamed in the string as well. F is assigned last: if any lookup throws,
				/// F stays default and unusable instead of exposing a partly filled set.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__Code = Columns["Code"]; 
					__Desc = Columns["Desc"]; 
					__Comment = Columns["Comment"]; 
					__GISLocation = Columns["GISLocation"]; 
					__GISZoom = Columns["GISZoom"]; 
					__RelativeLocationID = Columns["RelativeLocationID"]; 
					__TemporaryStorageID = Columns["TemporaryStorageID"]; 
					__PostalAddressID = Columns["PostalAddressID"]; 
					__TemplateTemporaryStorageID = Columns["TemplateTemporaryStorageID"];
					// Built after all ten fields are set, so once F is non-default every one of
					// its properties has had its lookup run.
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "BackupFileName" table, with six columns resolved in
			/// SetupVariables.
			/// </summary>
			public class DBI_BackupFileName : DBI_Table {
				// accessors
				public FAccessor F;
				/// <summary>
				/// Same shape as the Location accessor: each property dereferences the table at
				/// call time, so it throws while F is still default.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_BackupFileName this_table) {
						this.this_table = this_table;
					}
					private DBI_BackupFileName this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column LastBackupDate { get { return this_table.__LastBackupDate; } }
					public DBI_Column FileName { get { return this_table.__FileName; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column Message { get { return this_table.__Message; } }
					public DBI_Column DatabaseVersion { get { return this_table.__DatabaseVersion; } }
				}
				// plain tables
				internal DBI_BackupFileName()
					: base("BackupFileName", (tableSchema, s) => new BackupFileNameDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __LastBackupDate;
				private DBI_Column __FileName;
				private DBI_Column __Comment;
				private DBI_Column __Message;
				private DBI_Column __DatabaseVersion;

				/// <summary>
				/// Caches the six columns by name before creating F; the lookups do not depend on
				/// each other, so their order matters only relative to the final F assignment.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__LastBackupDate = Columns["LastBackupDate"]; 
					__FileName = Columns["FileName"]; 
					__Comment = Columns["Comment"]; 
					__Message = Columns["Message"]; 
					__DatabaseVersion = Columns["DatabaseVersion"];
					// Assigned after the lookups for the same reason as in the Location
					// descriptor: a failed lookup leaves F default.
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "Session" table; four columns, resolved by name in
			/// SetupVariables.
			/// </summary>
			public class DBI_Session : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// Stores the table reference only; column values are read later through it,
					/// not copied here.
					/// </summary>
					public FAccessor(DBI_Session this_table) {
						this.this_table = this_table;
					}
					private DBI_Session this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column ApplicationID { get { return this_table.__ApplicationID; } }
					public DBI_Column ClientName { get { return this_table.__ClientName; } }
					public DBI_Column Creation { get { return this_table.__Creation; } }
				}
				// plain tables
				internal DBI_Session()
					: base("Session", (tableSchema, s) => new SessionDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __ApplicationID;
				private DBI_Column __ClientName;
				private DBI_Column __Creation;

				/// <summary>
				/// Resolves the four Session columns by name, then creates F last so that F never
				/// exists alongside unset fields.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__ApplicationID = Columns["ApplicationID"]; 
					__ClientName = Columns["ClientName"]; 
					__Creation = Columns["Creation"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "UserMessageKey" table, with four columns.
			/// </summary>
			public class DBI_UserMessageKey : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UserMessageKey this_table) {
						this.this_table = this_table;
					}
					private DBI_UserMessageKey this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Context { get { return this_table.__Context; } }
					public DBI_Column Key { get { return this_table.__Key; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
				// plain tables
				internal DBI_UserMessageKey()
					: base("UserMessageKey", (tableSchema, s) => new UserMessageKeyDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __Context;
				private DBI_Column __Key;
				private DBI_Column __Comment;

				/// <summary>
				/// Fills the four column fields from Columns by name; if "Key" or "Context" were
				/// missing from Columns, the outcome depends on that indexer, and F would not be
				/// assigned if it throws.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__Context = Columns["Context"]; 
					__Key = Columns["Key"]; 
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "UserMessageTranslation" table; one of its four columns is named
			/// UserMessageKeyID.
			/// </summary>
			public class DBI_UserMessageTranslation : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UserMessageTranslation this_table) {
						this.this_table = this_table;
					}
					private DBI_UserMessageTranslation this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column UserMessageKeyID { get { return this_table.__UserMessageKeyID; } }
					public DBI_Column LanguageLCID { get { return this_table.__LanguageLCID; } }
					public DBI_Column Translation { get { return this_table.__Translation; } }
				}
				// plain tables
				internal DBI_UserMessageTranslation()
					: base("UserMessageTranslation", (tableSchema, s) => new UserMessageTranslationDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __UserMessageKeyID;
				private DBI_Column __LanguageLCID;
				private DBI_Column __Translation;

				/// <summary>
				/// Resolves the four columns by their exact names, then creates F as the final
				/// step.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__UserMessageKeyID = Columns["UserMessageKeyID"]; 
					__LanguageLCID = Columns["LanguageLCID"]; 
					__Translation = Columns["Translation"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "Permission" table, with three columns.
			/// </summary>
			public class DBI_Permission : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_Permission this_table) {
						this.this_table = this_table;
					}
					private DBI_Permission this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public DBI_Column PermissionPathPattern { get { return this_table.__PermissionPathPattern; } }
				}
				// plain tables
				internal DBI_Permission()
					: base("Permission", (tableSchema, s) => new PermissionDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __PermissionPathPattern;

				/// <summary>
				/// Fills the three fields and then F, in the same order as the other descriptors.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__PrincipalID = Columns["PrincipalID"]; 
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "Principal" table; besides Id it resolves RoleID, UserID and
			/// CustomRoleID.
			/// </summary>
			public class DBI_Principal : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_Principal this_table) {
						this.this_table = this_table;
					}
					private DBI_Principal this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column RoleID { get { return this_table.__RoleID; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column CustomRoleID { get { return this_table.__CustomRoleID; } }
				}
				// plain tables
				internal DBI_Principal()
					: base("Principal", (tableSchema, s) => new PrincipalDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __RoleID;
				private DBI_Column __UserID;
				private DBI_Column __CustomRoleID;

				/// <summary>
				/// Caches the four Principal columns by name and assigns F only after all four
				/// lookups.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__RoleID = Columns["RoleID"]; 
					__UserID = Columns["UserID"]; 
					__CustomRoleID = Columns["CustomRoleID"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "Role" table, with six columns, including its own PrincipalID
			/// column.
			/// </summary>
			public class DBI_Role : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_Role this_table) {
						this.this_table = this_table;
					}
					private DBI_Role this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column RoleName { get { return this_table.__RoleName; } }
					public DBI_Column RoleDesc { get { return this_table.__RoleDesc; } }
					public DBI_Column RoleComment { get { return this_table.__RoleComment; } }
				}
				// plain tables
				internal DBI_Role()
					: base("Role", (tableSchema, s) => new RoleDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __Code;
				private DBI_Column __RoleName;
				private DBI_Column __RoleDesc;
				private DBI_Column __RoleComment;

				/// <summary>
				/// Six name lookups followed by creation of F; adding a column means adding a
				/// field, a lookup here and a property on FAccessor.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__PrincipalID = Columns["PrincipalID"]; 
					__Code = Columns["Code"]; 
					__RoleName = Columns["RoleName"]; 
					__RoleDesc = Columns["RoleDesc"]; 
					__RoleComment = Columns["RoleComment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "User" table, with seven columns resolved in SetupVariables.
			/// </summary>
			public class DBI_User : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_User this_table) {
						this.this_table = this_table;
					}
					private DBI_User this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public DBI_Column AuthenticationCredential { get { return this_table.__AuthenticationCredential; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column ContactID { get { return this_table.__ContactID; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
				// plain tables
				internal DBI_User()
					: base("User", (tableSchema, s) => new UserDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __AuthenticationCredential;
				private DBI_Column __Hidden;
				private DBI_Column __ContactID;
				private DBI_Column __Desc;
				private DBI_Column __Comment;

				/// <summary>
				/// Resolves all seven User columns by name, then creates F; until this runs,
				/// reading any F property throws because F still holds a null table reference.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__PrincipalID = Columns["PrincipalID"]; 
					__AuthenticationCredential = Columns["AuthenticationCredential"]; 
					__Hidden = Columns["Hidden"]; 
					__ContactID = Columns["ContactID"]; 
					__Desc = Columns["Desc"]; 
					__Comment = Columns["Comment"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "UserRole" table, with three columns.
			/// </summary>
			public class DBI_UserRole : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UserRole this_table) {
						this.this_table = this_table;
					}
					private DBI_UserRole this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column PrincipalID { get { return this_table.__PrincipalID; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
				}
				// plain tables
				internal DBI_UserRole()
					: base("UserRole", (tableSchema, s) => new UserRoleDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __PrincipalID;
				private DBI_Column __UserID;

				/// <summary>
				/// Three name lookups, then F, keeping the same lookup-then-accessor order as every
				/// other descriptor here.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__PrincipalID = Columns["PrincipalID"]; 
					__UserID = Columns["UserID"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "UserPermission" table; its three columns include
			/// PermissionPathPattern, the same column name the Permission table uses.
			/// </summary>
			public class DBI_UserPermission : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_UserPermission this_table) {
						this.this_table = this_table;
					}
					private DBI_UserPermission this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column PermissionPathPattern { get { return this_table.__PermissionPathPattern; } }
				}
				// plain tables
				internal DBI_UserPermission()
					: base("UserPermission", (tableSchema, s) => new UserPermissionDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __UserID;
				private DBI_Column __PermissionPathPattern;

				/// <summary>
				/// Fills the three fields before F so that F is only created once every lookup has
				/// run.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__UserID = Columns["UserID"]; 
					__PermissionPathPattern = Columns["PermissionPathPattern"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "License" table, the widest here after Location, with eight
			/// columns.
			/// </summary>
			public class DBI_License : DBI_Table {
				// accessors
				public FAccessor F;
				/// <summary>
				/// Note that the column property named License sits on a struct nested in
				/// DBI_License; callers reach it as F.License.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_License this_table) {
						this.this_table = this_table;
					}
					private DBI_License this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column License { get { return this_table.__License; } }
					public DBI_Column ApplicationID { get { return this_table.__ApplicationID; } }
					public DBI_Column Expiry { get { return this_table.__Expiry; } }
					public DBI_Column ExpiryModel { get { return this_table.__ExpiryModel; } }
					public DBI_Column LicenseCount { get { return this_table.__LicenseCount; } }
					public DBI_Column LicenseModel { get { return this_table.__LicenseModel; } }
					public DBI_Column LicenseID { get { return this_table.__LicenseID; } }
				}
				// plain tables
				internal DBI_License()
					: base("License", (tableSchema, s) => new LicenseDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __License;
				private DBI_Column __ApplicationID;
				private DBI_Column __Expiry;
				private DBI_Column __ExpiryModel;
				private DBI_Column __LicenseCount;
				private DBI_Column __LicenseModel;
				private DBI_Column __LicenseID;

				/// <summary>
				/// Resolves the eight License columns by name; F is assigned last, so it stays
				/// default if any lookup throws.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__License = Columns["License"]; 
					__ApplicationID = Columns["ApplicationID"]; 
					__Expiry = Columns["Expiry"]; 
					__ExpiryModel = Columns["ExpiryModel"]; 
					__LicenseCount = Columns["LicenseCount"]; 
					__LicenseModel = Columns["LicenseModel"]; 
					__LicenseID = Columns["LicenseID"];
					F = new FAccessor(this);
				}
			}
			/// <summary>
			/// Descriptor for the "DatabaseHistory" table, with four columns.
			/// </summary>
			public class DBI_DatabaseHistory : DBI_Table {
				// accessors
				public FAccessor F;
				[Invariant]
				public struct FAccessor {
					public FAccessor(DBI_DatabaseHistory this_table) {
						this.this_table = this_table;
					}
					private DBI_DatabaseHistory this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column Subject { get { return this_table.__Subject; } }
					public DBI_Column Description { get { return this_table.__Description; } }
				}
				// plain tables
				internal DBI_DatabaseHistory()
					: base("DatabaseHistory", (tableSchema, s) => new DatabaseHistoryDataTable(tableSchema, s)) {
				}
				// table vars
				private DBI_Column __Id;
				private DBI_Column __EntryDate;
				private DBI_Column __Subject;
				private DBI_Column __Description;

				/// <summary>
				/// Caches the four columns and then builds F, matching the order used throughout
				/// the schema.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"]; 
					__EntryDate = Columns["EntryDate"]; 
					__Subject = Columns["Subject"]; 
					__Description = Columns["Description"];
					F = new FAccessor(this);
				}
			}
			public partial class DBI_Settings : DBI_Table {
				/// <summary>
				/// Registers the "Settings" name and its data table factory with the base; this
				/// part of the class declares no F accessor or SetupVariables.
				/// </summary>
				internal DBI_Settings()
					: base("Settings", (tableSchema, s) => new SettingsDataTable(tableSchema, s)) {
				}
			}
		}
	}
}
