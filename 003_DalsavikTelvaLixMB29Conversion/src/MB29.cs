/*
 * Gives typed access to four tables of a dataset: table classes that build and hand out their own
 * row type, and row classes whose properties read and write columns by name. Each table class
 * keeps a lazily built `FAccessor` that looks up its `DBIDataColumn` objects once. It drops that
 * cache whenever the table's column collection changes. Each row keeps its own lazily built
 * `FAccessor`, which reads a cell through the table's cached column and converts it with the
 * matching column's `EffectiveType` from `MB29.Schema`. New rows come from `DB.AddNewRowAndBases`
 * on the owning `DBDataSet`, so a table must belong to such a dataset before those methods are
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.MB29Conversion {
	public partial class MB29 : Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		public partial class BuildingsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// The new row is made by the dataset's `DB` object from the schema entry for this
			/// table, not by `NewRow`. The result is cast back to `BuildingsRow`, so the table has
			/// to sit inside a `DBDataSet`. A null `DataSet` or a different dataset type fails on
			/// the cast.
			/// </summary>
			public BuildingsRow AddNewBuildingsRow() {
				return (BuildingsRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet
					, MB29.Schema.T.Buildings
				);
			}
			/// <summary>
			/// `DataTable` calls this whenever it builds a row, including through `NewRow`, so
			/// every row in this table is a `BuildingsRow`. The row accessors below depend on that.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new BuildingsRow(builder);
			}
			/// <summary>
			/// Reports the row type to `DataTable` so that it matches what `NewRowFromBuilder`
			/// creates.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(BuildingsRow);
			}
			/// <summary>
			/// `DataRowCollection.Remove` acts like `Delete` followed by `AcceptChanges`: the row
			/// leaves the table and no pending deletion is kept for a later update.
			/// </summary>
			public void RemoveBuildingsRow(BuildingsRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds one column reference per field, looked up by name when the accessor is built.
			/// Row accessors read and write cells through these references instead of searching
			/// `Columns` on every access.
			/// </summary>
			internal class FAccessor {
					public readonly DBIDataColumn RECNO;
					public readonly DBIDataColumn Id;
					public readonly DBIDataColumn KEY;
					public readonly DBIDataColumn CODE;
					public readonly DBIDataColumn DESC;
					public readonly DBIDataColumn ADDRESS1;
					public readonly DBIDataColumn ADDRESS2;
					public readonly DBIDataColumn CITY;
					public readonly DBIDataColumn TERRITORY;
					public readonly DBIDataColumn COUNTRY;
					public readonly DBIDataColumn PCODE;
					public readonly DBIDataColumn HIDDEN;
				#pragma warning disable 618
				/// <summary>
				/// A name with no matching column yields null from `Columns[string]`, so that field
				/// stays null and only fails when a row accessor uses it. A column that is not a
				/// `DBIDataColumn` throws `InvalidCastException` here instead.
				/// </summary>
				public FAccessor(BuildingsDataTable t) {
					RECNO = (DBIDataColumn)t.Columns["RECNO"];
					Id = (DBIDataColumn)t.Columns["Id"];
					KEY = (DBIDataColumn)t.Columns["KEY"];
					CODE = (DBIDataColumn)t.Columns["CODE"];
					DESC = (DBIDataColumn)t.Columns["DESC"];
					ADDRESS1 = (DBIDataColumn)t.Columns["ADDRESS1"];
					ADDRESS2 = (DBIDataColumn)t.Columns["ADDRESS2"];
					CITY = (DBIDataColumn)t.Columns["CITY"];
					TERRITORY = (DBIDataColumn)t.Columns["TERRITORY"];
					COUNTRY = (DBIDataColumn)t.Columns["COUNTRY"];
					PCODE = (DBIDataColumn)t.Columns["PCODE"];
					HIDDEN = (DBIDataColumn)t.Columns["HIDDEN"];
				}
				#pragma warning restore 618
			}
		}
		/// <summary>
		/// Typed row for the buildings table. Each value is read and written through `F`, not
		/// through the row's own indexer.
		/// </summary>
		[Invariant]
		public class BuildingsRow : System.Data.DataRow {
			private BuildingsRow.FAccessor _F;
			/// <summary>
			/// Built on first use and then reused for the life of the row. Unlike the table's
			/// cache, it is never cleared.
			/// </summary>
			public FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			/// <summary>
			/// Internal, so rows are only made by the table's `NewRowFromBuilder`, which passes the
			/// builder along.
			/// </summary>
			internal BuildingsRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Per-row view that pairs this row with its table so each property can reach the
			/// table's cached column for that field.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly BuildingsDataTable this_table;
				private readonly BuildingsRow this_row;
				public FAccessor(BuildingsRow this_row) {
					// The table is captured once, when the accessor is built, and the cast assumes
					// the row belongs to a `BuildingsDataTable`.
					this_table = (BuildingsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public int? RECNO {
					get { 
						// Reads the cell through the table's cached `RECNO` column. It then
						// converts it with the schema type for `Buildings.RECNO`, asking for
						// `int?` so an empty value can come back as null.
						return (int?)Schema.T.Buildings.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(int?));
					}
					set {
						// Stores the value as given in the cell, null included, with no conversion
						// through the schema type.
						this_table.F.RECNO[this_row] = value;
					}
				}
				/// <summary>
				/// Read only, and converted to a non-nullable `Guid`. If the conversion returned
				/// null, the unboxing cast would throw `NullReferenceException`.
				/// </summary>
				public System.Guid Id {
					get { 
						return (System.Guid)Schema.T.Buildings.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public int? KEY {
					get { 
						return (int?)Schema.T.Buildings.F.KEY.EffectiveType.GenericAsNativeType(this_table.F.KEY[this_row], typeof(int?));
					}
					set {
						this_table.F.KEY[this_row] = value;
					}
				}
				public string CODE {
					get { 
						return (string)Schema.T.Buildings.F.CODE.EffectiveType.GenericAsNativeType(this_table.F.CODE[this_row], typeof(string));
					}
					set {
						this_table.F.CODE[this_row] = value;
					}
				}
				public string DESC {
					get { 
						return (string)Schema.T.Buildings.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(string));
					}
					set {
						this_table.F.DESC[this_row] = value;
					}
				}
				public string ADDRESS1 {
					get { 
						return (string)Schema.T.Buildings.F.ADDRESS1.EffectiveType.GenericAsNativeType(this_table.F.ADDRESS1[this_row], typeof(string));
					}
					set {
						this_table.F.ADDRESS1[this_row] = value;
					}
				}
				public string ADDRESS2 {
					get { 
						return (string)Schema.T.Buildings.F.ADDRESS2.EffectiveType.GenericAsNativeType(this_table.F.ADDRESS2[this_row], typeof(string));
					}
					set {
						this_table.F.ADDRESS2[this_row] = value;
					}
				}
				public string CITY {
					get { 
						return (string)Schema.T.Buildings.F.CITY.EffectiveType.GenericAsNativeType(this_table.F.CITY[this_row], typeof(string));
					}
					set {
						this_table.F.CITY[this_row] = value;
					}
				}
				public string TERRITORY {
					get { 
						return (string)Schema.T.Buildings.F.TERRITORY.EffectiveType.GenericAsNativeType(this_table.F.TERRITORY[this_row], typeof(string));
					}
					set {
						this_table.F.TERRITORY[this_row] = value;
					}
				}
				public string COUNTRY {
					get { 
						return (string)Schema.T.Buildings.F.COUNTRY.EffectiveType.GenericAsNativeType(this_table.F.COUNTRY[this_row], typeof(string));
					}
					set {
						this_table.F.COUNTRY[this_row] = value;
					}
				}
				public string PCODE {
					get { 
						return (string)Schema.T.Buildings.F.PCODE.EffectiveType.GenericAsNativeType(this_table.F.PCODE[this_row], typeof(string));
					}
					set {
						this_table.F.PCODE[this_row] = value;
					}
				}
				/// <summary>
				/// Same read path as the other fields, typed as `bool?`, so a true, false or empty
				/// cell maps to true, false or null.
				/// </summary>
				public bool? HIDDEN {
					get { 
						return (bool?)Schema.T.Buildings.F.HIDDEN.EffectiveType.GenericAsNativeType(this_table.F.HIDDEN[this_row], typeof(bool?));
					}
					set {
						this_table.F.HIDDEN[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for chargebacks. Its constructor, cache handling and row factory follow the
		/// same pattern used by every table in this dataset.
		/// </summary>
		[Invariant]
		public class ChargebacksDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private ChargebacksDataTable.FAccessor _F;
			internal ChargebacksDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Lets the schema create this table's columns before anything builds the column
				// cache that depends on them.
				Schema.InitColumns(this);
				// Any add or remove of a column clears the cached accessor. The next read of `F`
				// then looks the columns up again instead of keeping references to columns that
				// were removed.
				this.Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F = null;
				};
			}
			internal ChargebacksDataTable.FAccessor F {
				get {
					// Assigning the result of `??` back to `_F` caches the accessor on first
					// access. It stays cached until the collection-changed handler resets it to
					// null.
					return _F = _F??new FAccessor(this);
				}
			}
			/// <summary>
			/// `DataTable` uses this when it clones or copies the table, so the copy is also a
			/// `ChargebacksDataTable` built with the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ChargebacksDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property grids by `Browsable(false)`. It returns the live row count,
			/// including rows marked deleted that are still in `Rows`.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Typed positional access. An index outside 0 to `Count` - 1 throws from `Rows`, and
			/// the cast assumes every row was made by `NewRowFromBuilder`.
			/// </summary>
			public ChargebacksRow this[int index] {
				get {
					return ((ChargebacksRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Adds a row that already exists. `Rows.Add` throws if the row belongs to another
			/// table or is already in this one.
			/// </summary>
			public void AddChargebacksRow(ChargebacksRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Unlike `AddChargebacksRow`, this creates the row through the dataset's `DB` from the
			/// chargebacks schema entry, so the row comes out built rather than supplied.
			/// </summary>
			public ChargebacksRow AddNewChargebacksRow() {
				return (ChargebacksRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet
					, MB29.Schema.T.Chargebacks
				);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ChargebacksRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ChargebacksRow);
			}
			public void RemoveChargebacksRow(ChargebacksRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column cache for chargebacks. For example, `WOKEY`, `LABOR` and `MATERIAL` are read
			/// once here and then used by every `ChargebacksRow` accessor.
			/// </summary>
			internal class FAccessor {
					public readonly DBIDataColumn RECNO;
					public readonly DBIDataColumn Id;
					public readonly DBIDataColumn WOKEY;
					public readonly DBIDataColumn CHARGETO;
					public readonly DBIDataColumn LABOR;
					public readonly DBIDataColumn MATERIAL;
				#pragma warning disable 618
				public FAccessor(ChargebacksDataTable t) {
					RECNO = (DBIDataColumn)t.Columns["RECNO"];
					Id = (DBIDataColumn)t.Columns["Id"];
					WOKEY = (DBIDataColumn)t.Columns["WOKEY"];
					CHARGETO = (DBIDataColumn)t.Columns["CHARGETO"];
					LABOR = (DBIDataColumn)t.Columns["LABOR"];
					MATERIAL = (DBIDataColumn)t.Columns["MATERIAL"];
				}
				#pragma warning restore 618
			}
		}
		/// <summary>
		/// Typed row for chargebacks, with one property per cached column.
		/// </summary>
		[Invariant]
		public class ChargebacksRow : System.Data.DataRow {
			private ChargebacksRow.FAccessor _F;
			public FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			internal ChargebacksRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			[Invariant]
			public class FAccessor {
				private readonly ChargebacksDataTable this_table;
				private readonly ChargebacksRow this_row;
				public FAccessor(ChargebacksRow this_row) {
					this_table = (ChargebacksDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public int? RECNO {
					get { 
						return (int?)Schema.T.Chargebacks.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(int?));
					}
					set {
						this_table.F.RECNO[this_row] = value;
					}
				}
				/// <summary>
				/// Read only like the other `Id` fields, so the key can be read through the
				/// accessor but not changed.
				/// </summary>
				public System.Guid Id {
					get { 
						return (System.Guid)Schema.T.Chargebacks.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public int? WOKEY {
					get { 
						return (int?)Schema.T.Chargebacks.F.WOKEY.EffectiveType.GenericAsNativeType(this_table.F.WOKEY[this_row], typeof(int?));
					}
					set {
						this_table.F.WOKEY[this_row] = value;
					}
				}
				public string CHARGETO {
					get { 
						return (string)Schema.T.Chargebacks.F.CHARGETO.EffectiveType.GenericAsNativeType(this_table.F.CHARGETO[this_row], typeof(string));
					}
					set {
						this_table.F.CHARGETO[this_row] = value;
					}
				}
				/// <summary>
				/// `LABOR` and `MATERIAL` are converted as `int?`, so an empty cell reads as null
				/// rather than zero.
				/// </summary>
				public int? LABOR {
					get { 
						return (int?)Schema.T.Chargebacks.F.LABOR.EffectiveType.GenericAsNativeType(this_table.F.LABOR[this_row], typeof(int?));
					}
					set {
						this_table.F.LABOR[this_row] = value;
					}
				}
				public int? MATERIAL {
					get { 
						return (int?)Schema.T.Chargebacks.F.MATERIAL.EffectiveType.GenericAsNativeType(this_table.F.MATERIAL[this_row], typeof(int?));
					}
					set {
						this_table.F.MATERIAL[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for closing codes, which holds only the record number, `Id`, `CODE` and
		/// `DESC` columns.
		/// </summary>
		[Invariant]
		public class ClosingCodesDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private ClosingCodesDataTable.FAccessor _F;
			internal ClosingCodesDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// The columns must exist before `F` is first read, or every field of the new
				// accessor would be null.
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F = null;
				};
			}
			internal ClosingCodesDataTable.FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			protected override DataTable CreateInstance() {
				return new ClosingCodesDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ClosingCodesRow this[int index] {
				get {
					return ((ClosingCodesRow)(this.Rows[index]));
				}
			}
			public void AddClosingCodesRow(ClosingCodesRow row) {
				this.Rows.Add(row);
			}
			public ClosingCodesRow AddNewClosingCodesRow() {
				return (ClosingCodesRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet
					, MB29.Schema.T.ClosingCodes
				);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ClosingCodesRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ClosingCodesRow);
			}
			public void RemoveClosingCodesRow(ClosingCodesRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Four columns are cached here. A row's `CODE` or `DESC` read goes through these
			/// references.
			/// </summary>
			internal class FAccessor {
					public readonly DBIDataColumn RECNO;
					public readonly DBIDataColumn Id;
					public readonly DBIDataColumn CODE;
					public readonly DBIDataColumn DESC;
				#pragma warning disable 618
				public FAccessor(ClosingCodesDataTable t) {
					RECNO = (DBIDataColumn)t.Columns["RECNO"];
					Id = (DBIDataColumn)t.Columns["Id"];
					CODE = (DBIDataColumn)t.Columns["CODE"];
					DESC = (DBIDataColumn)t.Columns["DESC"];
				}
				#pragma warning restore 618
			}
		}
		/// <summary>
		/// Typed row for closing codes. Its accessor is created once, on the first read of `F`.
		/// </summary>
		[Invariant]
		public class ClosingCodesRow : System.Data.DataRow {
			private ClosingCodesRow.FAccessor _F;
			public FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			internal ClosingCodesRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			[Invariant]
			public class FAccessor {
				private readonly ClosingCodesDataTable this_table;
				private readonly ClosingCodesRow this_row;
				public FAccessor(ClosingCodesRow this_row) {
					this_table = (ClosingCodesDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// The conversion uses `Schema.T.ClosingCodes`, the schema of this table, so each
				/// value is interpreted by its own column's effective type.
				/// </summary>
				public int? RECNO {
					get { 
						return (int?)Schema.T.ClosingCodes.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(int?));
					}
					set {
						this_table.F.RECNO[this_row] = value;
					}
				}
				public System.Guid Id {
					get { 
						return (System.Guid)Schema.T.ClosingCodes.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string CODE {
					get { 
						return (string)Schema.T.ClosingCodes.F.CODE.EffectiveType.GenericAsNativeType(this_table.F.CODE[this_row], typeof(string));
					}
					set {
						this_table.F.CODE[this_row] = value;
					}
				}
				public string DESC {
					get { 
						return (string)Schema.T.ClosingCodes.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(string));
					}
					set {
						this_table.F.DESC[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for contacts, following the same construction and caching pattern as the
		/// tables above.
		/// </summary>
		[Invariant]
		public class ContactsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private ContactsDataTable.FAccessor _F;
			internal ContactsDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Resetting `_F` here keeps a later column change from leaving `F` pointing at
				// columns the table no longer holds.
				this.Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F = null;
				};
			}
			internal ContactsDataTable.FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			protected override DataTable CreateInstance() {
				return new ContactsDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ContactsRow this[int index] {
				get {
					return ((ContactsRow)(this.Rows[index]));
				}
			}
			public void AddContactsRow(ContactsRow row) {
				this.Rows.Add(row);
			}
			public ContactsRow AddNewContactsRow() {
				return (ContactsRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet
					, MB29.Schema.T.Contacts
				);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ContactsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ContactsRow);
			}
			public void RemoveContactsRow(ContactsRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Contacts have the most columns of these tables, such as the phone fields, `EMAIL`,
			/// `COMMENT` and `LANGID`. All of them are cached by name here.
			/// </summary>
			internal class FAccessor {
					public readonly DBIDataColumn RECNO;
					public readonly DBIDataColumn Id;
					public readonly DBIDataColumn KEY;
					public readonly DBIDataColumn CODE;
					public readonly DBIDataColumn BTEL;
					public readonly DBIDataColumn HTEL;
					public readonly DBIDataColumn PAGER;
					public readonly DBIDataColumn MOBILE;
					public readonly DBIDataColumn HIDDEN;
					public readonly DBIDataColumn EMAIL;
					public readonly DBIDataColumn COMMENT;
					public readonly DBIDataColumn LANGID;
				#pragma warning disable 618
				public FAccessor(ContactsDataTable t) {
					RECNO = (DBIDataColumn)t.Columns["RECNO"];
					Id = (DBIDataColumn)t.Columns["Id"];
					KEY = (DBIDataColumn)t.Columns["KEY"];
					CODE = (DBIDataColumn)t.Columns["CODE"];
					BTEL = (DBIDataColumn)t.Columns["BTEL"];
					HTEL = (DBIDataColumn)t.Columns["HTEL"];
					PAGER = (DBIDataColumn)t.Columns["PAGER"];
					MOBILE = (DBIDataColumn)t.Columns["MOBILE"];
					HIDDEN = (DBIDataColumn)t.Columns["HIDDEN"];
					EMAIL = (DBIDataColumn)t.Columns["EMAIL"];
					COMMENT = (DBIDataColumn)t.Columns["COMMENT"];
					LANGID = (DBIDataColumn)t.Columns["LANGID"];
				}
				#pragma warning restore 618
			}
		}
		[Invariant]
		public partial class ContactsRow : System.Data.DataRow {
			/// <summary>
			/// Lazily created per-row accessor, shared by all property reads and writes on this
			/// row.
			/// </summary>
			private ContactsRow.FAccessor _F;
			public FAccessor F {
				get {
					return _F = _F??new FAccessor(this);
				}
			}
			internal ContactsRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			[Invariant]
			public partial class FAccessor {
				private readonly ContactsDataTable this_table;
				private readonly ContactsRow this_row;
				/// <summary>
				/// Captures the owning table so each property can reach its cached column without
				/// casting `Table` again.
				/// </summary>
				public FAccessor(ContactsRow this_row) {
					this_table = (ContactsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public int? RECNO {
					get { 
						return (int?)Schema.T.Contacts.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(int?));
					}
					set {
						this_table.F.RECNO[this_row] = value;
					}
				}
				/// <summary>
				/// Read only. The cell is converted to a non-nullable `Guid` through the contacts
				/// schema type for `Id`.
				/// </summary>
				public System.Guid Id {
					get { 
						return (System.Guid)Schema.T.Contacts.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public int? KEY {
					get { 
						return (int?)Schema.T.Contacts.F.KEY.EffectiveType.GenericAsNativeType(this_table.F.KEY[this_row], typeof(int?));
					}
					set {
						this_table.F.KEY[this_row] = value;
					}
				}
				public string CODE {
					get { 
						return (string)Schema.T.Contacts.F.CODE.EffectiveType.GenericAsNativeType(this_table.F.CODE[this_row], typeof(string));
					}
					set {
						this_table.F.CODE[this_row] = value;
					}
				}
				/// <summary>
				/// A null written through this setter goes straight into the cell. Reading it back
				/// passes through `GenericAsNativeType` before it is returned as a string.
				/// </summary>
				public string BTEL {
					get { 
						return (string)Schema.T.Contacts.F.BTEL.EffectiveType.GenericAsNativeType(this_table.F.BTEL[this_row], typeof(string));
					}
					set {
						this_table.F.BTEL[this_row] = value;
					}
				}
			}
		}
	}
}
