/*
 * Builds typed paths over the License, DatabaseHistory, Settings, SettingsName, DefaultSettings
 * and SettingsAdministration tables, so callers can name columns and follow foreign keys through
 * typed properties instead of raw DBI_Column objects. For each table there is a row-path class, a
 * link class and a LinkTo class. The row path's nested FAccessor creates a PathToField or link
 * path for a column on first access and caches it in a private field of the row path. The link
 * class wraps a DBI_Path for a foreign-key column and exposes the referenced row under its own
 * type. The LinkTo class builds row paths from a referencing path through a chosen column. A chain
 * such as F.SettingsID.F.Value on a settings-administration row path goes from row path to link,
 * then to the referenced row's FAccessor, then to a field.
 */
using System;
using System.ComponentModel;

using Dalsavik.Libraries;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class PathClass {
			public partial class PathToLicenseRow : DBI_PathToRow {
				/// <summary>
				/// Constructor matching the NewPathToRow override in PathToLicenseLink, which
				/// passes the table and column array it receives, so the referenced end of a
				/// License link is built as this typed class.
				/// </summary>
				internal PathToLicenseRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToLicenseRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				/// Wraps an existing row path, as LinkToLicense does with the untyped path returned
				/// by PathThroughLinkage.
				/// </summary>
				internal PathToLicenseRow(DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// FAccessor keeps no cache of its own: each property stores its result in a field
				/// of the row path it was given. A column's PathToField is therefore created once
				/// per row path, however many FAccessor objects reach it.
				/// </summary>
				[Invariant]public class FAccessor {
					private readonly PathToLicenseRow _BasePath;
					public FAccessor(PathToLicenseRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// The first read builds the PathToField from this row path and the License Id
					/// column and stores it in _Id. Later reads return that same object, so callers
					/// can rely on reference identity.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.License.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField License {
						get {
							if (_BasePath._License == null)
								_BasePath._License = new PathToField(_BasePath, Schema.T.License.F.License);
							return _BasePath._License;
						}
					}
					public PathToField ApplicationID {
						get {
							if (_BasePath._ApplicationID == null)
								_BasePath._ApplicationID = new PathToField(_BasePath, Schema.T.License.F.ApplicationID);
							return _BasePath._ApplicationID;
						}
					}
					public PathToField Expiry {
						get {
							if (_BasePath._Expiry == null)
								_BasePath._Expiry = new PathToField(_BasePath, Schema.T.License.F.Expiry);
							return _BasePath._Expiry;
						}
					}

					public PathToField ExpiryModel {
						get {
							if (_BasePath._ExpiryModel == null)
								_BasePath._ExpiryModel = new PathToField(_BasePath, Schema.T.License.F.ExpiryModel);
							return _BasePath._ExpiryModel;
						}
					}
					public PathToField LicenseCount {
						get {
							if (_BasePath._LicenseCount == null)
								_BasePath._LicenseCount = new PathToField(_BasePath, Schema.T.License.F.LicenseCount);
							return _BasePath._LicenseCount;
						}
					}
					public PathToField LicenseModel {
						get {
							if (_BasePath._LicenseModel == null)
								_BasePath._LicenseModel = new PathToField(_BasePath, Schema.T.License.F.LicenseModel);
							return _BasePath._LicenseModel;
						}
					}
					public PathToField LicenseID {
						get {
							if (_BasePath._LicenseID == null)
								_BasePath._LicenseID = new PathToField(_BasePath, Schema.T.License.F.LicenseID);
							return _BasePath._LicenseID;
						}
					}
				}
			}
			[Invariant]
			public class PathToLicenseLink : DBI_Path {
				private LAccessor _L;
				/// <summary>
				/// Created on first read and kept in _L, so each link path hands out a single
				/// LAccessor.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Goes through PathToReferencedRow, so the fields returned belong to the License
				/// row the link points at, not to the row that holds the link column.
				/// </summary>
				public dsMB.PathClass.PathToLicenseRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The new keyword hides the base property only to narrow its type. The cast throws
				/// InvalidCastException if the base returns a row path of another class; the
				/// NewPathToRow override below is what produces PathToLicenseRow.
				/// </summary>
				public new dsMB.PathClass.PathToLicenseRow PathToReferencedRow { get { return (PathToLicenseRow)base.PathToReferencedRow; } }
				internal PathToLicenseLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory hook overridden so the referenced end of this link is a PathToLicenseRow
				/// rather than a plain DBI_PathToRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToLicenseRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Offers two linkage targets, the License Id column and the License column. Each
			/// produces its own row path from the same referencing path, and both are fixed at
			/// construction.
			/// </summary>
			public class LinkToLicense {
				public readonly dsMB.PathClass.PathToLicenseRow Id;
				public readonly dsMB.PathClass.PathToLicenseRow License;
				public LinkToLicense(DBI_Path referencing_path) {
					// PathThroughLinkage yields the untyped row path reached through the named
					// column. The copy constructor then wraps it in the typed class.
					Id = new dsMB.PathClass.PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.Id));
					License = new dsMB.PathClass.PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.License));
				}
			}
			/// <summary>
			/// Row path for DatabaseHistory. None of its columns is a link, so every FAccessor
			/// property returns a PathToField.
			/// </summary>
			[Invariant]
			public class PathToDatabaseHistoryRow : DBI_PathToRow {
				/// <summary>
				/// These slots start null and are filled on demand, _F by the F property and the
				/// rest by FAccessor, which writes into them directly.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _EntryDate;
				private PathToField _Subject;
				private PathToField _Description;
				/// <summary>
				/// Creates the FAccessor on first read. Because FAccessor caches into this object's
				/// fields, any PathToField already made is reused by every accessor.
				/// </summary>
				public FAccessor F { get { if(_F==null) _F=new FAccessor(this);return _F; } }
				internal PathToDatabaseHistoryRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToDatabaseHistoryRow(DBI_Table t) : base(t) {
				}
				internal PathToDatabaseHistoryRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]public class FAccessor {
					private readonly PathToDatabaseHistoryRow _BasePath;
					public FAccessor(PathToDatabaseHistoryRow basePath) { _BasePath = basePath; }
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField EntryDate {
						get {
							if (_BasePath._EntryDate == null)
								_BasePath._EntryDate = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.EntryDate);
							return _BasePath._EntryDate;
						}
					}
					public PathToField Subject {
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Subject);
							return _BasePath._Subject;
						}
					}
					public PathToField Description {
						get {
							if (_BasePath._Description == null)
								_BasePath._Description = new PathToField(_BasePath, Schema.T.DatabaseHistory.F.Description);
							return _BasePath._Description;
						}
					}
				}
			}
			[Invariant]
			public class PathToDatabaseHistoryLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the referenced PathToDatabaseHistoryRow. That row path caches its
				/// own FAccessor in _F, so this property holds no state of its own.
				/// </summary>
				public dsMB.PathClass.PathToDatabaseHistoryRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new dsMB.PathClass.PathToDatabaseHistoryRow PathToReferencedRow { get { return (PathToDatabaseHistoryRow)base.PathToReferencedRow; } }
				internal PathToDatabaseHistoryLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Supplies the typed row class whose type the PathToReferencedRow cast above
					// depends on.
					return new PathToDatabaseHistoryRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Only the Id column is offered as a linkage target for DatabaseHistory.
			/// </summary>
			public class LinkToDatabaseHistory {
				public readonly dsMB.PathClass.PathToDatabaseHistoryRow Id;
				public LinkToDatabaseHistory(DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToDatabaseHistoryRow(referencing_path.PathThroughLinkage(Schema.T.DatabaseHistory.F.Id));
				}
			}
			/// <summary>
			/// Row path for Settings. Two columns are foreign keys, so their slots hold link paths
			/// to SettingsName and User rather than PathToField, and callers can continue into the
			/// referenced row.
			/// </summary>
			[Invariant]
			public class PathToSettingsRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToSettingsNameLink _SettingsNameID;
				private PathToField _Code;
				private PathToUserLink _UserID;
				private PathToField _Value;
				private PathToField _Version;
				public FAccessor F { get { if(_F==null) _F=new FAccessor(this);return _F; } }
				internal PathToSettingsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToSettingsRow(DBI_Table t) : base(t) {
				}
				internal PathToSettingsRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]public class FAccessor {
					private readonly PathToSettingsRow _BasePath;
					public FAccessor(PathToSettingsRow basePath) { _BasePath = basePath; }
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Settings.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// The link is created with this row path as its root and the SettingsNameID
					/// column. Reading .F on it moves to the SettingsName row's Id and Code fields.
					/// </summary>
					public PathToSettingsNameLink SettingsNameID {
						get {
							if (_BasePath._SettingsNameID == null)
								_BasePath._SettingsNameID = new PathToSettingsNameLink(_BasePath, Schema.T.Settings.F.SettingsNameID);
							return _BasePath._SettingsNameID;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Settings.F.Code);
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Same lazy pattern as SettingsNameID, but the result is a link toward the
					/// User table rather than a plain field.
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.Settings.F.UserID);
							return _BasePath._UserID;
						}
					}
					public PathToField Value {
						get {
							if (_BasePath._Value == null)
								_BasePath._Value = new PathToField(_BasePath, Schema.T.Settings.F.Value);
							return _BasePath._Value;
						}
					}
					public PathToField Version {
						get {
							if (_BasePath._Version == null)
								_BasePath._Version = new PathToField(_BasePath, Schema.T.Settings.F.Version);
							return _BasePath._Version;
						}
					}
				}
			}
			[Invariant]
			public class PathToSettingsLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the PathToSettingsRow that the NewPathToRow override creates. That
				/// row path's F is cached in its own _F field.
				/// </summary>
				public dsMB.PathClass.PathToSettingsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new dsMB.PathClass.PathToSettingsRow PathToReferencedRow { get { return (PathToSettingsRow)base.PathToReferencedRow; } }
				internal PathToSettingsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSettingsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Settings can be reached only through its Id column from a referencing path.
			/// </summary>
			public class LinkToSettings {
				public readonly dsMB.PathClass.PathToSettingsRow Id;
				public LinkToSettings(DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToSettingsRow(referencing_path.PathThroughLinkage(Schema.T.Settings.F.Id));
				}
			}
			/// <summary>
			/// Row path for SettingsName, holding only the plain Id and Code columns. Settings,
			/// DefaultSettings and SettingsAdministration each reach it through a
			/// PathToSettingsNameLink.
			/// </summary>
			[Invariant]
			public class PathToSettingsNameRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				public FAccessor F { get { if(_F==null) _F=new FAccessor(this);return _F; } }
				internal PathToSettingsNameRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToSettingsNameRow(DBI_Table t) : base(t) {
				}
				internal PathToSettingsNameRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]public class FAccessor {
					private readonly PathToSettingsNameRow _BasePath;
					public FAccessor(PathToSettingsNameRow basePath) { _BasePath = basePath; }
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SettingsName.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.SettingsName.F.Code);
							return _BasePath._Code;
						}
					}
				}
			}
			[Invariant]
			public class PathToSettingsNameLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Example: settingsRow.F.SettingsNameID.F.Code passes through this property to
				/// name the Code column of the setting's name row.
				/// </summary>
				public dsMB.PathClass.PathToSettingsNameRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new dsMB.PathClass.PathToSettingsNameRow PathToReferencedRow { get { return (PathToSettingsNameRow)base.PathToReferencedRow; } }
				internal PathToSettingsNameLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSettingsNameRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Unlike LinkToSettings, this offers two linkage targets, Id and Code. Each builds a
			/// separate row path from the same referencing path.
			/// </summary>
			public class LinkToSettingsName {
				public readonly dsMB.PathClass.PathToSettingsNameRow Id;
				public readonly dsMB.PathClass.PathToSettingsNameRow Code;
				public LinkToSettingsName(DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToSettingsNameRow(referencing_path.PathThroughLinkage(Schema.T.SettingsName.F.Id));
					Code = new dsMB.PathClass.PathToSettingsNameRow(referencing_path.PathThroughLinkage(Schema.T.SettingsName.F.Code));
				}
			}
			/// <summary>
			/// Row path for DefaultSettings. Every column except Id is a foreign key, to
			/// SettingsName, User and Settings. Since a Settings row has its own SettingsName and
			/// User links, one target table can be reached by more than one route, and each route
			/// is a distinct path object.
			/// </summary>
			[Invariant]
			public class PathToDefaultSettingsRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToSettingsNameLink _SettingsNameID;
				private PathToUserLink _UserID;
				private PathToSettingsLink _SettingsID;
				public FAccessor F { get { if(_F==null) _F=new FAccessor(this);return _F; } }
				internal PathToDefaultSettingsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToDefaultSettingsRow(DBI_Table t) : base(t) {
				}
				internal PathToDefaultSettingsRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]public class FAccessor {
					private readonly PathToDefaultSettingsRow _BasePath;
					public FAccessor(PathToDefaultSettingsRow basePath) { _BasePath = basePath; }
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DefaultSettings.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToSettingsNameLink SettingsNameID {
						get {
							if (_BasePath._SettingsNameID == null)
								_BasePath._SettingsNameID = new PathToSettingsNameLink(_BasePath, Schema.T.DefaultSettings.F.SettingsNameID);
							return _BasePath._SettingsNameID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.DefaultSettings.F.UserID);
							return _BasePath._UserID;
						}
					}
					/// <summary>
					/// Lets a default-settings path continue into the Settings row. For example,
					/// F.SettingsID.F.Value names the Value column of the settings row that this
					/// default refers to.
					/// </summary>
					public PathToSettingsLink SettingsID {
						get {
							if (_BasePath._SettingsID == null)
								_BasePath._SettingsID = new PathToSettingsLink(_BasePath, Schema.T.DefaultSettings.F.SettingsID);
							return _BasePath._SettingsID;
						}
					}
				}
			}
			[Invariant]
			public class PathToDefaultSettingsLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public dsMB.PathClass.PathToDefaultSettingsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new dsMB.PathClass.PathToDefaultSettingsRow PathToReferencedRow { get { return (PathToDefaultSettingsRow)base.PathToReferencedRow; } }
				internal PathToDefaultSettingsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDefaultSettingsRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// As with Settings, only the Id column is offered as a linkage target.
			/// </summary>
			public class LinkToDefaultSettings {
				public readonly dsMB.PathClass.PathToDefaultSettingsRow Id;
				public LinkToDefaultSettings(DBI_Path referencing_path) {
					Id = new dsMB.PathClass.PathToDefaultSettingsRow(referencing_path.PathThroughLinkage(Schema.T.DefaultSettings.F.Id));
				}
			}
			[Invariant]
			public partial class PathToSettingsAdministrationRow : DBI_PathToRow {
				/// <summary>
				/// Cache slot for the FAccessor. The slots below are filled lazily by FAccessor,
				/// each holding a PathToField or a link path for one column.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Typed as a link back to this same table, so the parent hierarchy can be followed
				/// one level per access.
				/// </summary>
				private PathToSettingsAdministrationLink _ParentID;
				private PathToUserLink _UserID;
				private PathToSettingsNameLink _SettingsNameID;
				private PathToSettingsLink _SettingsID;
				private PathToField _IsDefault;
				private PathToField _Size;
				/// <summary>
				/// Same lazy creation as the other row paths. A second read returns the accessor
				/// stored in _F.
				/// </summary>
				public FAccessor F { get { if(_F==null) _F=new FAccessor(this);return _F; } }
				internal PathToSettingsAdministrationRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToSettingsAdministrationRow(DBI_Table t) : base(t) {
				}
				internal PathToSettingsAdministrationRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]public partial class FAccessor {
					private readonly PathToSettingsAdministrationRow _BasePath;
					public FAccessor(PathToSettingsAdministrationRow basePath) { _BasePath = basePath; }
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SettingsAdministration.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Self-referencing link. F.ParentID.F gives an FAccessor for the parent row's
					/// path, whose ParentID can be read in turn. Because the link is made only on
					/// first read, constructing this row path does not also create a parent link.
					/// </summary>
					public PathToSettingsAdministrationLink ParentID {
						get {
							if (_BasePath._ParentID == null)
								_BasePath._ParentID = new PathToSettingsAdministrationLink(_BasePath, Schema.T.SettingsAdministration.F.ParentID);
							return _BasePath._ParentID;
						}
					}
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.SettingsAdministration.F.UserID);
							return _BasePath._UserID;
						}
					}
					/// <summary>
					/// Gives the administration row a direct route to SettingsName, separate from
					/// the route through SettingsID and the Settings row's own SettingsNameID.
					/// </summary>
					public PathToSettingsNameLink SettingsNameID {
						get {
							if (_BasePath._SettingsNameID == null)
								_BasePath._SettingsNameID = new PathToSettingsNameLink(_BasePath, Schema.T.SettingsAdministration.F.SettingsNameID);
							return _BasePath._SettingsNameID;
						}
					}
					/// <summary>
					/// Reaches the Settings row. For example, F.SettingsID.F.Version names that
					/// row's Version column.
					/// </summary>
					public PathToSettingsLink SettingsID {
						get {
							if (_BasePath._SettingsID == null)
								_BasePath._SettingsID = new PathToSettingsLink(_BasePath, Schema.T.SettingsAdministration.F.SettingsID);
							return _BasePath._SettingsID;
						}
					}
				}
			}
		}
	}
}
