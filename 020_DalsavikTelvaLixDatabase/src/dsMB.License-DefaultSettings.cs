/*
 * Defines typed table and row wrappers for the License, DatabaseHistory, Settings, SettingsName
 * and DefaultSettings tables inside the dsMB dataset. Each table builds its columns from its
 * schema in the constructor and lazily caches an accessor holding the column objects, looked up by
 * name. Any later change to the column collection drops that cache, so the next read rebuilds it.
 * Each row exposes its own lazily built accessor: getters read a cell through the table's cached
 * column and convert it to a CLR type via the schema column's effective type, while setters write
 * the value straight back to the cell. New rows are created through the dataset's DB object, and
 * Settings and SettingsName rows reach related rows through Path relation objects.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class LicenseDataTable : DBIDataTable {
			/// <summary>
			/// Cache of column references for this table; it stays null until F is first read and
			/// is set back to null whenever the Columns collection changes.
			/// </summary>
			private FAccessor _F;

			/// <summary>
			/// The handler is attached only after InitColumns has run, so the columns installed
			/// here do not fire it; any later add, remove or clear of a column fires it.
			/// </summary>
			internal LicenseDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Install the column definitions
				Schema.InitColumns(this);
				// This allows us to reset to the empty state in case the columns change any other way than via our F accessor
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					// Clearing the cache here means F never returns column objects that were
					// removed or replaced; the next F read looks every column up again by name.
					_F = null;
				};
			}

			internal FAccessor F {
				// Builds the accessor on first use and reuses it; for example, after a column is
				// added, the next two F reads create one new accessor and then share it.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// DataTable cloning and copying call CreateInstance, so this override makes a clone a
			/// LicenseDataTable with the same schema and server, with its columns installed by the
			/// constructor, rather than a plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new LicenseDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public LicenseRow this[int index] {
				get {
					// An index outside 0 to Count-1 throws from the row collection; the cast holds
					// because NewRowFromBuilder makes every row of this table a LicenseRow.
					return ((LicenseRow)(Rows[index]));
				}
			}

			public void AddLicenseRow(LicenseRow row) {
				// The row must have come from this table, for example via NewRow; the row
				// collection rejects a row that already belongs to another table.
				Rows.Add(row);
			}

			public LicenseRow AddNewLicenseRow() {
				// Row creation is handed to the dataset's DB object together with the License
				// schema table, and the result is cast back, so the table must sit inside a dsMB
				// dataset; with no DataSet the DB access throws.
				return ((LicenseRow)(((dsMB)this.DataSet).DB.AddNewRowAndBases((dsMB)this.DataSet, (dsMB.Schema.T.License))));
			}

			/// <summary>
			/// DataTable calls this whenever it builds a row (NewRow, loading, cloning), which is
			/// what lets the indexer and the row accessors cast rows to LicenseRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new LicenseRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to DataTable, matching the rows NewRowFromBuilder
			/// produces.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(LicenseRow);
			}

			public void RemoveLicenseRow(LicenseRow row) {
				// Remove detaches the row outright instead of marking it deleted, so no pending
				// deletion remains in the table for a later save.
				Rows.Remove(row);
			}

			/// <summary>
			/// Holds one column object per License column, fetched once by name, so row accessors
			/// index cells directly instead of searching the column collection on every read or
			/// write.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn License;
				public readonly DBIDataColumn ApplicationID;
				public readonly DBIDataColumn Expiry;
				public readonly DBIDataColumn ExpiryModel;
				public readonly DBIDataColumn LicenseCount;
				public readonly DBIDataColumn LicenseModel;
				public readonly DBIDataColumn LicenseID;
				public FAccessor(LicenseDataTable t) {
					// The column collection returns null for a name it lacks, so a missing column
					// leaves its field null and the first cell access through it fails rather than
					// this constructor.
					Id = ((DBIDataColumn)t.Columns["Id"]);
					License = ((DBIDataColumn)t.Columns["License"]);
					ApplicationID = ((DBIDataColumn)t.Columns["ApplicationID"]);
					Expiry = ((DBIDataColumn)t.Columns["Expiry"]);
					ExpiryModel = ((DBIDataColumn)t.Columns["ExpiryModel"]);
					LicenseCount = ((DBIDataColumn)t.Columns["LicenseCount"]);
					LicenseModel = ((DBIDataColumn)t.Columns["LicenseModel"]);
					LicenseID = ((DBIDataColumn)t.Columns["LicenseID"]);
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class LicenseRow : DataRow {
			/// <summary>
			/// Per-row accessor cache; unlike the table cache nothing resets it, so it keeps the
			/// table captured when it was first built.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal LicenseRow(DataRowBuilder rb)
				: base(rb) {
			}

			[Invariant]
			public class FAccessor {
				private readonly LicenseDataTable this_table;
				private readonly LicenseRow this_row;
				/// <summary>
				/// The cast requires the row to belong to a LicenseDataTable; the table reference
				/// is captured once and reused by every property below.
				/// </summary>
				public FAccessor(LicenseRow this_row) {
					this_table = (LicenseDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						// Id has a getter only. It reads the raw cell through the table's cached
						// column and asks the schema column's effective type to convert it to
						// Guid; the unboxing cast then needs a non-null result.
						return ((Guid)(Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
				public string License {
					get {
						return ((string)(Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string))));
					}
					set {
						// Setters store the value through the column indexer with no schema
						// conversion, unlike the getters, which always convert on the way out.
						this_table.F.License[this_row] = value;
					}
				}
				public int ApplicationID {
					get {
						return ((int)(Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int))));
					}
					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				public DateTime? Expiry {
					get {
						// The target type is DateTime?, so a null result from the conversion casts
						// to an empty value, whereas the non-nullable getters such as ExpiryModel
						// would throw on null.
						return ((DateTime?)(Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(DateTime?))));
					}
					set {
						this_table.F.Expiry[this_row] = value;
					}
				}
				public short ExpiryModel {
					get {
						// Converted to short; a null conversion result makes this unboxing cast
						// throw.
						return ((short)(Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(short))));
					}
					set {
						this_table.F.ExpiryModel[this_row] = value;
					}
				}
				public long LicenseCount {
					get {
						// LicenseCount and LicenseID are read as long, so the conversion must
						// yield a boxed long, not an int, for the cast to succeed.
						return ((long)(Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(long))));
					}
					set {
						this_table.F.LicenseCount[this_row] = value;
					}
				}
				public short LicenseModel {
					get {
						return ((short)(Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(short))));
					}
					set {
						this_table.F.LicenseModel[this_row] = value;
					}
				}
				public long LicenseID {
					get {
						return ((long)(Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(long))));
					}
					set {
						this_table.F.LicenseID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class DatabaseHistoryDataTable : DBIDataTable {
			/// <summary>
			/// Same caching scheme as the License table: column references built on demand and
			/// dropped on any column change.
			/// </summary>
			private FAccessor _F;

			internal DatabaseHistoryDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Install the column definitions
				Schema.InitColumns(this);
				// This allows us to reset to the empty state in case the columns change any other way than via our F accessor
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					// Resets the column cache so stale column objects are never handed to row
					// accessors.
					_F = null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new DatabaseHistoryDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public DatabaseHistoryRow this[int index] {
				get {
					return ((DatabaseHistoryRow)(Rows[index]));
				}
			}

			public void AddDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Add(row);
			}

			public DatabaseHistoryRow AddNewDatabaseHistoryRow() {
				// Delegates creation to the dataset's DB object with the DatabaseHistory schema
				// table; the returned row must be a DatabaseHistoryRow for the cast to succeed.
				return ((DatabaseHistoryRow)(((dsMB)this.DataSet).DB.AddNewRowAndBases((dsMB)this.DataSet, (dsMB.Schema.T.DatabaseHistory))));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DatabaseHistoryRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(DatabaseHistoryRow);
			}

			public void RemoveDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Column references for the four DatabaseHistory columns, looked up by name when the
			/// table's F is first read after construction or after a column change.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn EntryDate;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public FAccessor(DatabaseHistoryDataTable t) {
					Id = ((DBIDataColumn)t.Columns["Id"]);
					EntryDate = ((DBIDataColumn)t.Columns["EntryDate"]);
					Subject = ((DBIDataColumn)t.Columns["Subject"]);
					Description = ((DBIDataColumn)t.Columns["Description"]);
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class DatabaseHistoryRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal DatabaseHistoryRow(DataRowBuilder rb)
				: base(rb) {
			}

			[Invariant]
			public class FAccessor {
				private readonly DatabaseHistoryDataTable this_table;
				private readonly DatabaseHistoryRow this_row;
				public FAccessor(DatabaseHistoryRow this_row) {
					// Requires the row to belong to a DatabaseHistoryDataTable; the captured table
					// supplies the cached columns for every property.
					this_table = (DatabaseHistoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return ((Guid)(Schema.T.DatabaseHistory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
				public DateTime EntryDate {
					get {
						// EntryDate is a non-nullable DateTime, so an entry whose conversion
						// yields null makes this getter throw rather than return a default.
						return ((DateTime)(Schema.T.DatabaseHistory.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(DateTime))));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				public string Subject {
					get {
						return ((string)(Schema.T.DatabaseHistory.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string))));
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}
				public string Description {
					get {
						return ((string)(Schema.T.DatabaseHistory.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string))));
					}
					set {
						this_table.F.Description[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class SettingsDataTable : DBIDataTable {
			/// <summary>
			/// Column cache for Settings, rebuilt lazily after any column change, as in the other
			/// tables.
			/// </summary>
			private FAccessor _F;

			internal SettingsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Install the column definitions
				Schema.InitColumns(this);
				// This allows us to reset to the empty state in case the columns change any other way than via our F accessor
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					_F = null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new SettingsDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public SettingsRow this[int index] {
				get {
					return ((SettingsRow)(Rows[index]));
				}
			}

			public void AddSettingsRow(SettingsRow row) {
				Rows.Add(row);
			}

			public SettingsRow AddNewSettingsRow() {
				// New Settings rows go through the dataset's DB object with the Settings schema
				// table, so the table must belong to a dsMB dataset.
				return ((SettingsRow)(((dsMB)this.DataSet).DB.AddNewRowAndBases((dsMB)this.DataSet, (dsMB.Schema.T.Settings))));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new SettingsRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(SettingsRow);
			}

			public void RemoveSettingsRow(SettingsRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Column references for the six Settings columns; SettingsNameID and UserID are the
			/// columns the row's parent-row properties navigate through.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn SettingsNameID;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn Value;
				public readonly DBIDataColumn Version;
				public FAccessor(SettingsDataTable t) {
					Id = ((DBIDataColumn)t.Columns["Id"]);
					SettingsNameID = ((DBIDataColumn)t.Columns["SettingsNameID"]);
					Code = ((DBIDataColumn)t.Columns["Code"]);
					UserID = ((DBIDataColumn)t.Columns["UserID"]);
					Value = ((DBIDataColumn)t.Columns["Value"]);
					Version = ((DBIDataColumn)t.Columns["Version"]);
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class SettingsRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal SettingsRow(DataRowBuilder rb)
				: base(rb) {
			}

			public SettingsNameRow SettingsNameIDParentRow {
				get {
					// Resolves the referenced SettingsName row through the Path relation on the
					// SettingsNameID column; the cast needs the result to be a SettingsNameRow.
					return ((SettingsNameRow)(Path.T.Settings.F.SettingsNameID.GetParentRow(this)));
				}
			}

			public UserRow UserIDParentRow {
				get {
					// UserID is nullable, so a settings row may have no user; a null from
					// GetParentRow passes through the cast as null.
					return ((UserRow)(Path.T.Settings.F.UserID.GetParentRow(this)));
				}
			}

			public DefaultSettingsRow[] GetDefaultSettingsSettingsIDChildRows() {
				// Array casts are checked on the runtime array type, so this succeeds only when
				// GetChildRows returns a DefaultSettingsRow array; a plain DataRow array would
				// throw even if every element were a DefaultSettingsRow.
				return (DefaultSettingsRow[])(Path.T.DefaultSettings.F.SettingsID.GetChildRows(this));
			}

			public SettingsAdministrationRow[] GetSettingsAdministrationSettingsIDChildRows() {
				// Same relation pattern as the previous method, following SettingsAdministration
				// rows whose SettingsID refers to this row; the same runtime array type rule
				// applies.
				return (SettingsAdministrationRow[])(Path.T.SettingsAdministration.F.SettingsID.GetChildRows(this));
			}

			[Invariant]
			public class FAccessor {
				private readonly SettingsDataTable this_table;
				private readonly SettingsRow this_row;
				public FAccessor(SettingsRow this_row) {
					this_table = (SettingsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return ((Guid)(Schema.T.Settings.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
				public Guid SettingsNameID {
					get {
						return ((Guid)(Schema.T.Settings.F.SettingsNameID.EffectiveType.GenericAsNativeType(this_table.F.SettingsNameID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.SettingsNameID[this_row] = value;
					}
				}
				public string Code {
					get {
						return ((string)(Schema.T.Settings.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string))));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public Guid? UserID {
					get {
						// Read as Guid?, so a settings row with no user yields an empty value here
						// instead of throwing.
						return ((Guid?)(Schema.T.Settings.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid?))));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public byte[] Value {
					get {
						// The stored value is a byte array; a null conversion result casts to
						// null, since byte[] is a reference type.
						return ((byte[])(Schema.T.Settings.F.Value.EffectiveType.GenericAsNativeType(this_table.F.Value[this_row], typeof(byte[]))));
					}
					set {
						this_table.F.Value[this_row] = value;
					}
				}
				public string Version {
					get {
						return ((string)(Schema.T.Settings.F.Version.EffectiveType.GenericAsNativeType(this_table.F.Version[this_row], typeof(string))));
					}
					set {
						this_table.F.Version[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class SettingsNameDataTable : DBIDataTable {
			/// <summary>
			/// Column cache for SettingsName; only Id and Code are held.
			/// </summary>
			private FAccessor _F;

			internal SettingsNameDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Install the column definitions
				Schema.InitColumns(this);
				// This allows us to reset to the empty state in case the columns change any other way than via our F accessor
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					_F = null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new SettingsNameDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public SettingsNameRow this[int index] {
				get {
					return ((SettingsNameRow)(Rows[index]));
				}
			}

			public void AddSettingsNameRow(SettingsNameRow row) {
				Rows.Add(row);
			}

			public SettingsNameRow AddNewSettingsNameRow() {
				// Creation goes through the dataset's DB object with the SettingsName schema
				// table, and the result is cast to SettingsNameRow.
				return ((SettingsNameRow)(((dsMB)this.DataSet).DB.AddNewRowAndBases((dsMB)this.DataSet, (dsMB.Schema.T.SettingsName))));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new SettingsNameRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(SettingsNameRow);
			}

			public void RemoveSettingsNameRow(SettingsNameRow row) {
				Rows.Remove(row);
			}

			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public FAccessor(SettingsNameDataTable t) {
					Id = ((DBIDataColumn)t.Columns["Id"]);
					Code = ((DBIDataColumn)t.Columns["Code"]);
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class SettingsNameRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal SettingsNameRow(DataRowBuilder rb)
				: base(rb) {
			}

			public SettingsRow[] GetSettingsSettingsNameIDChildRows() {
				// Returns the Settings rows whose SettingsNameID refers to this row, following the
				// relation Settings rows use for SettingsNameIDParentRow.
				return (SettingsRow[])(Path.T.Settings.F.SettingsNameID.GetChildRows(this));
			}

			public DefaultSettingsRow[] GetDefaultSettingsSettingsNameIDChildRows() {
				// Follows the DefaultSettings relation on SettingsNameID; the result must be a
				// DefaultSettingsRow array at runtime for the cast to hold.
				return (DefaultSettingsRow[])(Path.T.DefaultSettings.F.SettingsNameID.GetChildRows(this));
			}

			public SettingsAdministrationRow[] GetSettingsAdministrationSettingsNameIDChildRows() {
				return (SettingsAdministrationRow[])(Path.T.SettingsAdministration.F.SettingsNameID.GetChildRows(this));
			}

			[Invariant]
			public class FAccessor {
				private readonly SettingsNameDataTable this_table;
				private readonly SettingsNameRow this_row;
				public FAccessor(SettingsNameRow this_row) {
					// Requires the row to belong to a SettingsNameDataTable; the cast fails for a
					// row of any other table type.
					this_table = (SettingsNameDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return ((Guid)(Schema.T.SettingsName.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
				public string Code {
					get {
						// Code is converted to string; a null result is returned as null, not as
						// an empty string.
						return ((string)(Schema.T.SettingsName.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string))));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class DefaultSettingsDataTable : DBIDataTable {
			/// <summary>
			/// Column cache for DefaultSettings, reset by the column-change handler below like
			/// every table here.
			/// </summary>
			private FAccessor _F;

			internal DefaultSettingsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Install the column definitions
				Schema.InitColumns(this);
				// This allows us to reset to the empty state in case the columns change any other way than via our F accessor
				Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					_F = null;
				};
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new DefaultSettingsDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public DefaultSettingsRow this[int index] {
				get {
					return ((DefaultSettingsRow)(Rows[index]));
				}
			}

			public void AddDefaultSettingsRow(DefaultSettingsRow row) {
				Rows.Add(row);
			}

			public DefaultSettingsRow AddNewDefaultSettingsRow() {
				// New DefaultSettings rows come from the dataset's DB object with the
				// DefaultSettings schema table; the cast requires a DefaultSettingsRow back.
				return ((DefaultSettingsRow)(((dsMB)this.DataSet).DB.AddNewRowAndBases((dsMB)this.DataSet, (dsMB.Schema.T.DefaultSettings))));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DefaultSettingsRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(DefaultSettingsRow);
			}

			public void RemoveDefaultSettingsRow(DefaultSettingsRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Column references for DefaultSettings; SettingsNameID and SettingsID are the columns
			/// that SettingsName and Settings rows follow to find their DefaultSettings children.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn SettingsNameID;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn SettingsID;
				public FAccessor(DefaultSettingsDataTable t) {
					Id = ((DBIDataColumn)t.Columns["Id"]);
					SettingsNameID = ((DBIDataColumn)t.Columns["SettingsNameID"]);
					UserID = ((DBIDataColumn)t.Columns["UserID"]);
					// Looked up by name like the rest; if the column is absent the field is null,
					// and a later read through it fails.
					SettingsID = ((DBIDataColumn)t.Columns["SettingsID"]);
				}
			}
		}
	}
}
