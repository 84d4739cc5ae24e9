using Dalsavik.Libraries.DBAccess;
using System;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary.MSSql;

// This is a partial class, so we can add specializations in separate files:
namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	/// Typed DataSet standing for a constrained view of a portion of the TelvaLix database.
	/// </summary>
	///
	public partial class dsMB : XAFDataSet {
		#region Generated Code!
		/// <summary>
		/// Specialization of <see cref="DBI_Path"/> to access row tables that are constrained by the declared primary key
		/// in the <see cref="dsMB"/> dataset.
		/// </summary>
		public partial class PathClass {
			#region Generated Code!
			/// <summary>
			/// Use this only to access the class <see cref="PathClass"/>'s static members.
			/// </summary>
			public static readonly PathClass Instance = new PathClass();
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.Location"/>.
			/// </summary>
			[Invariant]
			public class PathToLocationRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Column paths are cached here, on the row path, rather than in FAccessor. Each
				/// one stays null until its accessor property is first read. After that, the same
				/// PathToField instance is returned for as long as this row path lives.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToField _GISLocation;
				private PathToField _GISZoom;
				/// <summary>
				/// Foreign key columns are held as typed link paths instead of plain PathToField.
				/// This lets callers follow the reference into the target table, for example
				/// F.RelativeLocationID.F.
				/// </summary>
				private PathToRelativeLocationLink _RelativeLocationID;
				private PathToTemporaryStorageLink _TemporaryStorageID;
				private PathToPostalAddressLink _PostalAddressID;
				private PathToTemplateTemporaryStorageLink _TemplateTemporaryStorageID;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// The accessor is built on first use and kept, so every read of F on this
						// path returns the same FAccessor instance.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToLocationRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToLocationRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToLocationRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The base path owns the cached column paths. This accessor only reads and
					/// fills them, so it keeps no column state of its own.
					/// </summary>
					private readonly PathToLocationRow _BasePath;
					public
					FAccessor(PathToLocationRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField
					Id {
						get {
							// Lazy creation. The column path is rooted at the base path and is
							// made only when first asked for. Later reads return the stored
							// instance, so repeated references to one column give the same object.
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Location.F.Id
								);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField
					Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new PathToField(this._BasePath, Schema.T.Location.F.Code
								);
							}
							return this._BasePath._Code;
						}
					}
					public PathToField
					Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new PathToField(this._BasePath, Schema.T.Location.F.Desc
								);
							}
							return this._BasePath._Desc;
						}
					}
					public PathToField
					Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.Location.F.Comment
								);
							}
							return this._BasePath._Comment;
						}
					}
					public PathToField
					GISLocation {
						get {
							if (this._BasePath._GISLocation == null) {
								this._BasePath._GISLocation = new PathToField(this._BasePath, Schema.T.Location.F.GISLocation
								);
							}
							return this._BasePath._GISLocation;
						}
					}
					public PathToField
					GISZoom {
						get {
							if (this._BasePath._GISZoom == null) {
								this._BasePath._GISZoom = new PathToField(this._BasePath, Schema.T.Location.F.GISZoom
								);
							}
							return this._BasePath._GISZoom;
						}
					}
					/// <summary>
					/// Unlike the plain columns above, this returns a link path, which can be
					/// followed to the referenced row's own columns.
					/// </summary>
					public PathToRelativeLocationLink
					RelativeLocationID {
						get {
							if (this._BasePath._RelativeLocationID == null) {
								this._BasePath._RelativeLocationID = new PathToRelativeLocationLink(this._BasePath, Schema.T.Location.F.RelativeLocationID
								);
							}
							return this._BasePath._RelativeLocationID;
						}
					}
					/// <summary>
					/// Link path for the temporary storage reference. It is created lazily and
					/// cached on the base path like the other columns.
					/// </summary>
					public PathToTemporaryStorageLink
					TemporaryStorageID {
						get {
							if (this._BasePath._TemporaryStorageID == null) {
								this._BasePath._TemporaryStorageID = new PathToTemporaryStorageLink(this._BasePath, Schema.T.Location.F.TemporaryStorageID
								);
							}
							return this._BasePath._TemporaryStorageID;
						}
					}
					/// <summary>
					/// Link path for the postal address reference. It is created lazily and cached
					/// on the base path.
					/// </summary>
					public PathToPostalAddressLink
					PostalAddressID {
						get {
							if (this._BasePath._PostalAddressID == null) {
								this._BasePath._PostalAddressID = new PathToPostalAddressLink(this._BasePath, Schema.T.Location.F.PostalAddressID
								);
							}
							return this._BasePath._PostalAddressID;
						}
					}
					/// <summary>
					/// Link path for the template temporary storage reference. It is created lazily
					/// and cached on the base path.
					/// </summary>
					public PathToTemplateTemporaryStorageLink
					TemplateTemporaryStorageID {
						get {
							if (this._BasePath._TemplateTemporaryStorageID == null) {
								this._BasePath._TemplateTemporaryStorageID = new PathToTemplateTemporaryStorageLink(this._BasePath, Schema.T.Location.F.TemplateTemporaryStorageID
								);
							}
							return this._BasePath._TemplateTemporaryStorageID;
						}
					}
				}
				#endregion Generated Code!
			}
			/// <summary>
			/// Classes for traversing links from one table to a row of <see cref="Schema.T.Location"/>
			/// </summary>
			[Invariant]
			public class PathToLocationLink : DBI_Path {
				#region Generated Code!
				/// <summary>
				/// Stays null until L is first read, then holds the single LAccessor for this link
				/// path.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Define possible paths that start with a linkage link of this type.
				/// They all will end with a link to a <see cref="Schema.T.Location"/> row.
				/// </summary>
				public LAccessor L {
					get {
						// Creates the link accessor on first use. Later reads return the same
						// instance.
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return this._L;
					}
				}

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public PathToLocationRow.FAccessor F {
					get {
						// Goes through the referenced row path, so link.F.Code and
						// link.PathToReferencedRow.F.Code lead to the same accessor on the
						// referenced row.
						return this.PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// A convenient path to the actual value of a sequence of links to reference columns ending in a referenced row
				/// </summary>
				public new PathToLocationRow PathToReferencedRow {
					get {
						// This cast holds only because NewPathToRow below creates a
						// PathToLocationRow. If that override ever returned another type, this
						// property would throw InvalidCastException.
						return (PathToLocationRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// Constructor for creating paths starting with <i>rootPath</i> that end in linking columns.
				/// </summary>
				/// <param name="rootPath">The <see cref="DBI_PathToRow"/> representing the source of the link.</param>
				/// <param name="c">The <see cref="DBI_Column"/> representing the start of the link.</param>
				internal
				PathToLocationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Creates a <see cref="PathToLocationRow"/> of the appropriate type for this path.
				/// </summary>
				/// <param name="rootTableSchema">The <see cref="DBI_Table"/> for the referenced table.</param>
				/// <param name="columns">The <see cref="DBI_Columns"/> for the set of columns for which data will be requested.</param>
				/// <returns>The <see cref="PathToLocationRow"/></returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Uses the constructor that takes a column list, so only the requested columns
					// of the referenced row are carried, not the whole row.
					return new PathToLocationRow(rootTableSchema, columns);
				}
				#endregion Generated Code!
			}
			#region Generated Code!
			/// <summary>
			/// Classes for constructing link lists to a row of <see cref="Schema.T.Location"/>
			/// </summary>
			public class LinkToLocation {
				/// <summary>
				/// Path to the Location row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToLocationRow Id;

				/// <summary>
				/// A class for carrying linkages from some columns in some row to a row in Location.
				/// </summary>
				/// <param name="referencing_path">The DBI_Path to the reference column.</param>
				public LinkToLocation(DBI_Path referencing_path) {
					// The path is built through the referenced table's Id column. Following the
					// link therefore matches on the Location primary key.
					this.Id = new PathToLocationRow(referencing_path.PathThroughLinkage(Schema.T.Location.F.Id
					));
				}
			}
			#endregion Generated Code!
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.BackupFileName"/>.
			/// </summary>
			[Invariant]
			public class PathToBackupFileNameRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Backing fields for the BackupFileName column paths. Each stays null until first
				/// requested through F.
				/// </summary>
				private PathToField _Id;
				private PathToField _LastBackupDate;
				private PathToField _FileName;
				private PathToField _Comment;
				private PathToField _Message;
				private PathToField _DatabaseVersion;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// Creates the accessor on first use and reuses it afterwards.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToBackupFileNameRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToBackupFileNameRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToBackupFileNameRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Holds the row path whose cached column fields this accessor fills.
					/// </summary>
					private readonly PathToBackupFileNameRow _BasePath;
					public
					FAccessor(PathToBackupFileNameRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField
					Id {
						get {
							// Lazy creation rooted at the base path. Repeated reads return the
							// same path object.
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.BackupFileName.F.Id
								);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField
					LastBackupDate {
						get {
							if (this._BasePath._LastBackupDate == null) {
								this._BasePath._LastBackupDate = new PathToField(this._BasePath, Schema.T.BackupFileName.F.LastBackupDate
								);
							}
							return this._BasePath._LastBackupDate;
						}
					}
					public PathToField
					FileName {
						get {
							if (this._BasePath._FileName == null) {
								this._BasePath._FileName = new PathToField(this._BasePath, Schema.T.BackupFileName.F.FileName
								);
							}
							return this._BasePath._FileName;
						}
					}
					public PathToField
					Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.BackupFileName.F.Comment
								);
							}
							return this._BasePath._Comment;
						}
					}
					public PathToField
					Message {
						get {
							if (this._BasePath._Message == null) {
								this._BasePath._Message = new PathToField(this._BasePath, Schema.T.BackupFileName.F.Message
								);
							}
							return this._BasePath._Message;
						}
					}
					public PathToField
					DatabaseVersion {
						get {
							if (this._BasePath._DatabaseVersion == null) {
								this._BasePath._DatabaseVersion = new PathToField(this._BasePath, Schema.T.BackupFileName.F.DatabaseVersion
								);
							}
							return this._BasePath._DatabaseVersion;
						}
					}
				}
				#endregion Generated Code!
			}
			/// <summary>
			/// Classes for traversing links from one table to a row of <see cref="Schema.T.BackupFileName"/>
			/// </summary>
			[Invariant]
			public class PathToBackupFileNameLink : DBI_Path {
				#region Generated Code!
				/// <summary>
				/// Stays null until L is first read.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Define possible paths that start with a linkage link of this type.
				/// They all will end with a link to a <see cref="Schema.T.BackupFileName"/> row.
				/// </summary>
				public LAccessor L {
					get {
						// Creates the link accessor once, then returns the cached instance.
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return this._L;
					}
				}

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public PathToBackupFileNameRow.FAccessor F {
					get {
						// Delegates to the referenced row's accessor, so column paths reached
						// through the link are the referenced row's cached ones.
						return this.PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// A convenient path to the actual value of a sequence of links to reference columns ending in a referenced row
				/// </summary>
				public new PathToBackupFileNameRow PathToReferencedRow {
					get {
						// Valid only while NewPathToRow returns a PathToBackupFileNameRow.
						// Otherwise this cast throws.
						return (PathToBackupFileNameRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// Constructor for creating paths starting with <i>rootPath</i> that end in linking columns.
				/// </summary>
				/// <param name="rootPath">The <see cref="DBI_PathToRow"/> representing the source of the link.</param>
				/// <param name="c">The <see cref="DBI_Column"/> representing the start of the link.</param>
				internal
				PathToBackupFileNameLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Creates a <see cref="PathToBackupFileNameRow"/> of the appropriate type for this path.
				/// </summary>
				/// <param name="rootTableSchema">The <see cref="DBI_Table"/> for the referenced table.</param>
				/// <param name="columns">The <see cref="DBI_Columns"/> for the set of columns for which data will be requested.</param>
				/// <returns>The <see cref="PathToBackupFileNameRow"/></returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Passes the requested column list so that only those columns of the
					// referenced BackupFileName row are transferred.
					return new PathToBackupFileNameRow(rootTableSchema, columns);
				}
				#endregion Generated Code!
			}
			#region Generated Code!
			/// <summary>
			/// Classes for constructing link lists to a row of <see cref="Schema.T.BackupFileName"/>
			/// </summary>
			public class LinkToBackupFileName {
				/// <summary>
				/// Path to the BackupFileName row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToBackupFileNameRow Id;

				/// <summary>
				/// Path to the BackupFileName row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToBackupFileNameRow FileName;

				/// <summary>
				/// A class for carrying linkages from some columns in some row to a row in BackupFileName.
				/// </summary>
				/// <param name="referencing_path">The DBI_Path to the reference column.</param>
				public LinkToBackupFileName(DBI_Path referencing_path) {
					// Two separate row paths are built from the same referencing path. This one
					// goes through the Id column.
					this.Id = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.Id
					));
					// This one goes through the FileName column, so a link can reach a
					// BackupFileName row by its file name as well as by its Id. The two paths are
					// separate objects.
					this.FileName = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.FileName
					));
				}
			}
			#endregion Generated Code!
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.Session"/>.
			/// </summary>
			[Invariant]
			public class PathToSessionRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Backing fields for the Session column paths. Each is null until first requested.
				/// </summary>
				private PathToField _Id;
				private PathToField _ApplicationID;
				private PathToField _ClientName;
				private PathToField _Creation;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// Creates the accessor on first use and reuses it afterwards.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToSessionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToSessionRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToSessionRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Row path whose cached column fields this accessor fills.
					/// </summary>
					private readonly PathToSessionRow _BasePath;
					public
					FAccessor(PathToSessionRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField
					Id {
						get {
							// Lazy creation rooted at the base path. Later reads return the stored
							// path.
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.Session.F.Id
								);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField
					ApplicationID {
						get {
							if (this._BasePath._ApplicationID == null) {
								this._BasePath._ApplicationID = new PathToField(this._BasePath, Schema.T.Session.F.ApplicationID
								);
							}
							return this._BasePath._ApplicationID;
						}
					}
					public PathToField
					ClientName {
						get {
							if (this._BasePath._ClientName == null) {
								this._BasePath._ClientName = new PathToField(this._BasePath, Schema.T.Session.F.ClientName
								);
							}
							return this._BasePath._ClientName;
						}
					}
					public PathToField
					Creation {
						get {
							if (this._BasePath._Creation == null) {
								this._BasePath._Creation = new PathToField(this._BasePath, Schema.T.Session.F.Creation
								);
							}
							return this._BasePath._Creation;
						}
					}
				}
				#endregion Generated Code!
			}
			/// <summary>
			/// Classes for traversing links from one table to a row of <see cref="Schema.T.Session"/>
			/// </summary>
			[Invariant]
			public class PathToSessionLink : DBI_Path {
				#region Generated Code!
				/// <summary>
				/// Stays null until L is first read.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Define possible paths that start with a linkage link of this type.
				/// They all will end with a link to a <see cref="Schema.T.Session"/> row.
				/// </summary>
				public LAccessor L {
					get {
						// Creates the link accessor once and returns it on every later read.
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return this._L;
					}
				}

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public PathToSessionRow.FAccessor F {
					get {
						// Reaches the referenced Session row's accessor, so its cached column
						// paths are shared.
						return this.PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// A convenient path to the actual value of a sequence of links to reference columns ending in a referenced row
				/// </summary>
				public new PathToSessionRow PathToReferencedRow {
					get {
						// Depends on NewPathToRow producing a PathToSessionRow. Any other type
						// would make this cast throw.
						return (PathToSessionRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// Constructor for creating paths starting with <i>rootPath</i> that end in linking columns.
				/// </summary>
				/// <param name="rootPath">The <see cref="DBI_PathToRow"/> representing the source of the link.</param>
				/// <param name="c">The <see cref="DBI_Column"/> representing the start of the link.</param>
				internal
				PathToSessionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Creates a <see cref="PathToSessionRow"/> of the appropriate type for this path.
				/// </summary>
				/// <param name="rootTableSchema">The <see cref="DBI_Table"/> for the referenced table.</param>
				/// <param name="columns">The <see cref="DBI_Columns"/> for the set of columns for which data will be requested.</param>
				/// <returns>The <see cref="PathToSessionRow"/></returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Only the requested columns of the referenced Session row are carried.
					return new PathToSessionRow(rootTableSchema, columns);
				}
				#endregion Generated Code!
			}
			#region Generated Code!
			/// <summary>
			/// Classes for constructing link lists to a row of <see cref="Schema.T.Session"/>
			/// </summary>
			public class LinkToSession {
				/// <summary>
				/// Path to the Session row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToSessionRow Id;

				/// <summary>
				/// A class for carrying linkages from some columns in some row to a row in Session.
				/// </summary>
				/// <param name="referencing_path">The DBI_Path to the reference column.</param>
				public LinkToSession(DBI_Path referencing_path) {
					// Follows the link by the Session primary key column.
					this.Id = new PathToSessionRow(referencing_path.PathThroughLinkage(Schema.T.Session.F.Id
					));
				}
			}
			#endregion Generated Code!
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.UserMessageKey"/>.
			/// </summary>
			[Invariant]
			public class PathToUserMessageKeyRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Backing fields for the UserMessageKey column paths. Each is null until first
				/// requested.
				/// </summary>
				private PathToField _Id;
				private PathToField _Context;
				private PathToField _Key;
				private PathToField _Comment;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// Creates the accessor on first use and reuses it afterwards.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToUserMessageKeyRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToUserMessageKeyRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToUserMessageKeyRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Row path whose cached column fields this accessor fills.
					/// </summary>
					private readonly PathToUserMessageKeyRow _BasePath;
					public
					FAccessor(PathToUserMessageKeyRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField
					Id {
						get {
							// Lazy creation rooted at the base path. Repeated reads give the same
							// object.
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.UserMessageKey.F.Id
								);
							}
							return this._BasePath._Id;
						}
					}
					public PathToField
					Context {
						get {
							if (this._BasePath._Context == null) {
								this._BasePath._Context = new PathToField(this._BasePath, Schema.T.UserMessageKey.F.Context
								);
							}
							return this._BasePath._Context;
						}
					}
					public PathToField
					Key {
						get {
							if (this._BasePath._Key == null) {
								this._BasePath._Key = new PathToField(this._BasePath, Schema.T.UserMessageKey.F.Key
								);
							}
							return this._BasePath._Key;
						}
					}
					public PathToField
					Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new PathToField(this._BasePath, Schema.T.UserMessageKey.F.Comment
								);
							}
							return this._BasePath._Comment;
						}
					}
				}
				#endregion Generated Code!
			}
			/// <summary>
			/// Classes for traversing links from one table to a row of <see cref="Schema.T.UserMessageKey"/>
			/// </summary>
			[Invariant]
			public class PathToUserMessageKeyLink : DBI_Path {
				#region Generated Code!
				/// <summary>
				/// Stays null until L is first read.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Define possible paths that start with a linkage link of this type.
				/// They all will end with a link to a <see cref="Schema.T.UserMessageKey"/> row.
				/// </summary>
				public LAccessor L {
					get {
						// Creates the link accessor once and returns the cached instance
						// afterwards.
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return this._L;
					}
				}

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public PathToUserMessageKeyRow.FAccessor F {
					get {
						// Delegates to the referenced UserMessageKey row's accessor.
						return this.PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// A convenient path to the actual value of a sequence of links to reference columns ending in a referenced row
				/// </summary>
				public new PathToUserMessageKeyRow PathToReferencedRow {
					get {
						// The cast relies on the NewPathToRow override below returning a
						// PathToUserMessageKeyRow.
						return (PathToUserMessageKeyRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// Constructor for creating paths starting with <i>rootPath</i> that end in linking columns.
				/// </summary>
				/// <param name="rootPath">The <see cref="DBI_PathToRow"/> representing the source of the link.</param>
				/// <param name="c">The <see cref="DBI_Column"/> representing the start of the link.</param>
				internal
				PathToUserMessageKeyLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Creates a <see cref="PathToUserMessageKeyRow"/> of the appropriate type for this path.
				/// </summary>
				/// <param name="rootTableSchema">The <see cref="DBI_Table"/> for the referenced table.</param>
				/// <param name="columns">The <see cref="DBI_Columns"/> for the set of columns for which data will be requested.</param>
				/// <returns>The <see cref="PathToUserMessageKeyRow"/></returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Only the requested columns of the referenced UserMessageKey row are carried.
					return new PathToUserMessageKeyRow(rootTableSchema, columns);
				}
				#endregion Generated Code!
			}
			#region Generated Code!
			/// <summary>
			/// Classes for constructing link lists to a row of <see cref="Schema.T.UserMessageKey"/>
			/// </summary>
			public class LinkToUserMessageKey {
				/// <summary>
				/// Path to the UserMessageKey row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToUserMessageKeyRow Id;

				/// <summary>
				/// A class for carrying linkages from some columns in some row to a row in UserMessageKey.
				/// </summary>
				/// <param name="referencing_path">The DBI_Path to the reference column.</param>
				public LinkToUserMessageKey(DBI_Path referencing_path) {
					// Follows the link by the UserMessageKey primary key column.
					this.Id = new PathToUserMessageKeyRow(referencing_path.PathThroughLinkage(Schema.T.UserMessageKey.F.Id
					));
				}
			}
			#endregion Generated Code!
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.UserMessageTranslation"/>.
			/// </summary>
			[Invariant]
			public class PathToUserMessageTranslationRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Held as a link path, so a translation row path can be followed to its key row,
				/// as in F.UserMessageKeyID.F.Key.
				/// </summary>
				private PathToUserMessageKeyLink _UserMessageKeyID;
				private PathToField _LanguageLCID;
				private PathToField _Translation;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// Creates the accessor on first use and reuses it afterwards.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToUserMessageTranslationRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToUserMessageTranslationRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToUserMessageTranslationRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Row path whose cached column fields this accessor fills.
					/// </summary>
					private readonly PathToUserMessageTranslationRow _BasePath;
					public
					FAccessor(PathToUserMessageTranslationRow basePath) {
						this._BasePath = basePath;
					}
					public PathToField
					Id {
						get {
							// Lazy creation rooted at the base path. Repeated reads give the same
							// object.
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new PathToField(this._BasePath, Schema.T.UserMessageTranslation.F.Id
								);
							}
							return this._BasePath._Id;
						}
					}
					public PathToUserMessageKeyLink
					UserMessageKeyID {
						get {
							// Builds the link path into UserMessageKey on first use and caches it
							// on the base path.
							if (this._BasePath._UserMessageKeyID == null) {
								this._BasePath._UserMessageKeyID = new PathToUserMessageKeyLink(this._BasePath, Schema.T.UserMessageTranslation.F.UserMessageKeyID
								);
							}
							return this._BasePath._UserMessageKeyID;
						}
					}
					public PathToField
					LanguageLCID {
						get {
							if (this._BasePath._LanguageLCID == null) {
								this._BasePath._LanguageLCID = new PathToField(this._BasePath, Schema.T.UserMessageTranslation.F.LanguageLCID
								);
							}
							return this._BasePath._LanguageLCID;
						}
					}
					public PathToField
					Translation {
						get {
							if (this._BasePath._Translation == null) {
								this._BasePath._Translation = new PathToField(this._BasePath, Schema.T.UserMessageTranslation.F.Translation
								);
							}
							return this._BasePath._Translation;
						}
					}
				}
				#endregion Generated Code!
			}
			/// <summary>
			/// Classes for traversing links from one table to a row of <see cref="Schema.T.UserMessageTranslation"/>
			/// </summary>
			[Invariant]
			public class PathToUserMessageTranslationLink : DBI_Path {
				#region Generated Code!
				/// <summary>
				/// Stays null until L is first read.
				/// </summary>
				private LAccessor _L;

				/// <summary>
				/// Define possible paths that start with a linkage link of this type.
				/// They all will end with a link to a <see cref="Schema.T.UserMessageTranslation"/> row.
				/// </summary>
				public LAccessor L {
					get {
						// Creates the link accessor once and returns the cached instance
						// afterwards.
						if (this._L == null) {
							this._L = new LAccessor(this);
						}
						return this._L;
					}
				}

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public PathToUserMessageTranslationRow.FAccessor F {
					get {
						// Delegates to the referenced UserMessageTranslation row's accessor.
						return this.PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// A convenient path to the actual value of a sequence of links to reference columns ending in a referenced row
				/// </summary>
				public new PathToUserMessageTranslationRow PathToReferencedRow {
					get {
						// The cast relies on the NewPathToRow override below returning a
						// PathToUserMessageTranslationRow.
						return (PathToUserMessageTranslationRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// Constructor for creating paths starting with <i>rootPath</i> that end in linking columns.
				/// </summary>
				/// <param name="rootPath">The <see cref="DBI_PathToRow"/> representing the source of the link.</param>
				/// <param name="c">The <see cref="DBI_Column"/> representing the start of the link.</param>
				internal
				PathToUserMessageTranslationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Creates a <see cref="PathToUserMessageTranslationRow"/> of the appropriate type for this path.
				/// </summary>
				/// <param name="rootTableSchema">The <see cref="DBI_Table"/> for the referenced table.</param>
				/// <param name="columns">The <see cref="DBI_Columns"/> for the set of columns for which data will be requested.</param>
				/// <returns>The <see cref="PathToUserMessageTranslationRow"/></returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// Only the requested columns of the referenced UserMessageTranslation row are
					// carried.
					return new PathToUserMessageTranslationRow(rootTableSchema, columns);
				}
				#endregion Generated Code!
			}
			#region Generated Code!
			/// <summary>
			/// Classes for constructing link lists to a row of <see cref="Schema.T.UserMessageTranslation"/>
			/// </summary>
			public class LinkToUserMessageTranslation {
				/// <summary>
				/// Path to the UserMessageTranslation row whose link is referenced by the referencing_path provided to the constructor.
				/// </summary>
				public readonly PathToUserMessageTranslationRow Id;

				/// <summary>
				/// A class for carrying linkages from some columns in some row to a row in UserMessageTranslation.
				/// </summary>
				/// <param name="referencing_path">The DBI_Path to the reference column.</param>
				public LinkToUserMessageTranslation(DBI_Path referencing_path) {
					// Follows the link by the UserMessageTranslation primary key column.
					this.Id = new PathToUserMessageTranslationRow(referencing_path.PathThroughLinkage(Schema.T.UserMessageTranslation.F.Id
					));
				}
			}
			#endregion Generated Code!
			/// <summary>
			/// Specialization of <see cref="DBI_PathToRow"/> to access rows of the table <see cref="Schema.T.Permission"/>.
			/// </summary>
			[Invariant]
			public partial class PathToPermissionRow : DBI_PathToRow {
				#region Generated Code!
				/// <summary>
				/// Access paths rooted at the current path that state the component that holds each column's value.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Backing fields for the Permission column paths. They stay null until first
				/// requested.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// Held as a link path to Principal, so a permission row path can be followed into
				/// the principal row.
				/// </summary>
				private PathToPrincipalLink _PrincipalID;
				private PathToField _PermissionPathPattern;

				/// <summary>
				/// Access paths rooted at the table row that state the component that holds each column's value.
				/// </summary>
				public FAccessor F {
					get {
						// Creates the accessor on first use and reuses it afterwards.
						if (this._F == null) {
							this._F = new FAccessor(this);
						}
						return this._F;
					}
				}

				/// <summary>
				/// Constructor that supplies columns whose data is to be retrieved from a database
				/// without the rest of the columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				/// <param name="cols">Array of <see cref="DBI_Column"/> for the columns that are to be transferred when
				/// this table row is instantiated from a database result set.</param>
				internal
				PathToPermissionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructor that supplies all columns in the row
				/// </summary>
				/// <param name="t">The <see cref="DBI_Table"/> representing the target table.</param>
				internal
				PathToPermissionRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructor that supplies the path represented by <i>p</i>, treating it as rooted at a table row.
				/// </summary>
				/// <param name="p">The <see cref="DBI_PathToRow"/> that identifies that path to use to identify values from rows of the given table.</param>
				internal
				PathToPermissionRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Implementation class providing access paths that state the component that holds each column's value.
				/// </summary>
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Row path that this partial accessor reads from and whose cached column
					/// fields it fills.
					/// </summary>
					private readonly PathToPermissionRow _BasePath;
				}
				#endregion Generated Code!
			}
			#endregion Generated Code!
		}
		#endregion Generated Code!
	} // dsMB
} // namespace
