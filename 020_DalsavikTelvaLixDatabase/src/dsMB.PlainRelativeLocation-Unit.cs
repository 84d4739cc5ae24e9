/*
 * Strongly typed DataTable and DataRow wrappers for the PostalAddress, TemplateTemporaryStorage
 * and Unit tables, plus two read-only column accessors for PlainRelativeLocation rows, all nested
 * in the dsMB dataset. Each table class creates its columns from its schema, then lazily builds an
 * FAccessor that looks up DBIDataColumn references by name, and it drops that cache whenever the
 * column set changes. Each row class lazily builds its own FAccessor. Its getters read the raw
 * column value through the table's accessor and convert it with the schema column's effective
 * type, while its setters store the value unconverted. Relation shortcuts find parent and child
 * rows through Path column definitions and cast them to the matching row types.
 */
using System;
using System.ComponentModel;

using System.Data;
using System.Data.Common;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///Represents a strongly-typed in-memory cache of data
	///</summary>
	public partial class dsMB : XAFDataSet {
		#region Typed Rows
		public partial class PlainRelativeLocationRow {
			#region Column Accessors

			public partial class FAccessor {
				/// <summary>
				/// Read-only: takes the stored Id value, converts it with the PlainRelativeLocation
				/// schema column's effective type, and casts the result to Guid.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PlainRelativeLocation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				} 
				/// <summary>
				/// Also read-only and converted the same way, through the RelativeLocationID schema
				/// column.
				/// </summary>
				public System.Guid RelativeLocationID {
					get {
						return (System.Guid)Schema.T.PlainRelativeLocation.F.RelativeLocationID.EffectiveType.GenericAsNativeType(this_table.F.RelativeLocationID[this_row],typeof(System.Guid));
					}
				} 
			}
			#endregion
		}
	/// <summary>
	///Represents strongly named DataTable class
	///</summary>
		[Invariant]
		public class PostalAddressDataTable : DBIDataTable {
			/// <summary>
			///Represents columns of the table
			///</summary>
			FAccessor _F;
			/// <summary>
			/// Built only inside this assembly. The schema table and server passed here are kept by
			/// the base class, and CreateInstance reuses them.
			/// </summary>
			internal PostalAddressDataTable(DBI_Table tableSchema, IServer s) :
				base(tableSchema, s) {
					// Columns must exist before F is first read, because FAccessor looks each one
					// up by name and keeps the reference.
					Schema.InitColumns(this);
					// Adding or removing any column discards the cached accessor. The next F read
					// then looks the names up again, so it never keeps a reference to a removed
					// column or misses one that was added.
					this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F=null;}
			;
			}

			/// <summary>
			/// Built on first use and cached. Row accessors go through this on every property read,
			/// so the ten name lookups happen once per column-set change, not once per read.
			/// </summary>
			internal FAccessor F {
				get {
				if (_F==null)
				_F = new FAccessor(this);
				return _F;
				}
			}

			/// <summary>
			/// DataTable calls this when it clones or copies the table. Passing the same Schema and
			/// Server ties the new instance to the same table definition and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PostalAddressDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from property browsers. It is a shortcut for Rows.Count, so it is 0 on an
			/// empty table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			#region Column Accessor
			/// <summary>
			/// The cast holds for rows this table created, because NewRowFromBuilder always makes a
			/// PostalAddressRow. An index outside 0 to Count-1 throws from Rows.
			/// </summary>
			public PostalAddressRow this[int index] {
				get { return (PostalAddressRow)Rows[index]; }
			}
			#endregion

			#region Row Constructor
			/// <summary>
			/// Appends a row already made for this table. DataRowCollection.Add rejects a row that
			/// belongs to another table or is already in the collection.
			/// </summary>
			public void AddPostalAddressRow(PostalAddressRow row) {
				this.Rows.Add(row);
			}


			/// <summary>
			/// Hands row creation to the owning dsMB's DB object, together with the PostalAddress
			/// schema table. The table must therefore sit inside a dsMB dataset. The returned row
			/// is cast back to the typed row.
			/// </summary>
			public PostalAddressRow AddNewPostalAddressRow() {
				return (PostalAddressRow)((dsMB)DataSet).DB.AddNewRowAndBases((dsMB)DataSet,dsMB.Schema.T.PostalAddress);
			}
			#endregion

			#region Row Type
			/// <summary>
			/// Overrides the DataTable row factory so that NewRow and loaded data produce
			/// PostalAddressRow instances, which the indexer and casts above rely on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PostalAddressRow(builder);
			}

			/// <summary>
			/// Reports the row class to DataTable and must stay consistent with NewRowFromBuilder.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(PostalAddressRow);
			}
			#endregion

			#region Row Remover
			/// <summary>
			/// Rows.Remove drops the row outright instead of marking it deleted, so a later update
			/// sees no pending delete for it.
			/// </summary>
			public void RemovePostalAddressRow(PostalAddressRow row) {
				this.Rows.Remove(row);
			}
			#endregion

			/// <summary>
			///Represents columns of the table
			///</summary>
			internal class FAccessor {
				#region Locals
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Address1;
				public readonly DBIDataColumn Address2;
				public readonly DBIDataColumn City;
				public readonly DBIDataColumn Territory;
				public readonly DBIDataColumn Country;
				public readonly DBIDataColumn PostalCode;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn LocationID;
				#endregion

				#region Constructor
				/// <summary>
				/// Each field gets the column found under its name. DataColumnCollection returns
				/// null for an unknown name, so a missing column leaves that field null rather than
				/// failing here.
				/// </summary>
				public FAccessor(PostalAddressDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Address1 = (DBIDataColumn)t.Columns["Address1"];
					Address2 = (DBIDataColumn)t.Columns["Address2"];
					City = (DBIDataColumn)t.Columns["City"];
					Territory = (DBIDataColumn)t.Columns["Territory"];
					Country = (DBIDataColumn)t.Columns["Country"];
					PostalCode = (DBIDataColumn)t.Columns["PostalCode"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					LocationID = (DBIDataColumn)t.Columns["LocationID"];
				}
				#endregion
			}
		}
	/// <summary>
	///Represents strongly named DataRow class
	///</summary>
		[Invariant]
		public class PostalAddressRow : System.Data.DataRow {
			#region Column Accessors

			FAccessor _F;
			/// <summary>
			/// Created on first use and kept for the row's lifetime. It is never reset, unlike the
			/// table's cache. That works because this accessor holds only the table and the row,
			/// and it fetches columns through the table's F on each access.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Reached through NewRowFromBuilder. The builder binds the new row to its table.
			/// </summary>
			internal PostalAddressRow(System.Data.DataRowBuilder rb) : base(rb) {
			}

			[Invariant]
			public class FAccessor {
				readonly PostalAddressDataTable this_table;
				readonly PostalAddressRow this_row;
				/// <summary>
				/// this_row.Table has to be a PostalAddressDataTable, which holds for rows made by
				/// that table's NewRowFromBuilder.
				/// </summary>
				public FAccessor(PostalAddressRow this_row) {
					this_table = ((PostalAddressDataTable)this_row.Table);
					this.this_row = this_row;
				}
				#region Row Columns
				/// <summary>
				/// Every getter follows the same steps: read the raw value through the table's
				/// column accessor, convert it with GenericAsNativeType using the schema column's
				/// effective type, then cast. The cast to a non-nullable Guid needs a non-null
				/// result.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PostalAddress.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				} 
				public string Code {
					get {
						return (string)Schema.T.PostalAddress.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string));
					}
					// Setters write the value straight into the column, without the effective-type
					// conversion that the getters apply on reading.
					set {
						this_table.F.Code[this_row] = value;
					}
				} 
				public string Address1 {
					get {
						return (string)Schema.T.PostalAddress.F.Address1.EffectiveType.GenericAsNativeType(this_table.F.Address1[this_row],typeof(string));
					}
					set {
						this_table.F.Address1[this_row] = value;
					}
				} 
				public string Address2 {
					get {
						return (string)Schema.T.PostalAddress.F.Address2.EffectiveType.GenericAsNativeType(this_table.F.Address2[this_row],typeof(string));
					}
					set {
						this_table.F.Address2[this_row] = value;
					}
				} 
				public string City {
					get {
						return (string)Schema.T.PostalAddress.F.City.EffectiveType.GenericAsNativeType(this_table.F.City[this_row],typeof(string));
					}
					set {
						this_table.F.City[this_row] = value;
					}
				} 
				public string Territory {
					get {
						return (string)Schema.T.PostalAddress.F.Territory.EffectiveType.GenericAsNativeType(this_table.F.Territory[this_row],typeof(string));
					}
					set {
						this_table.F.Territory[this_row] = value;
					}
				} 
				public string Country {
					get {
						return (string)Schema.T.PostalAddress.F.Country.EffectiveType.GenericAsNativeType(this_table.F.Country[this_row],typeof(string));
					}
					set {
						this_table.F.Country[this_row] = value;
					}
				} 
				public string PostalCode {
					get {
						return (string)Schema.T.PostalAddress.F.PostalCode.EffectiveType.GenericAsNativeType(this_table.F.PostalCode[this_row],typeof(string));
					}
					set {
						this_table.F.PostalCode[this_row] = value;
					}
				} 
				/// <summary>
				/// Declared as nullable DateTime, so a null result from the conversion passes the
				/// cast where a plain DateTime would not.
				/// </summary>
				public DateTime? Hidden {
					get {
						return (DateTime?)Schema.T.PostalAddress.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				} 
				/// <summary>
				/// Like Id, LocationID has no setter in this accessor, so it can only be read here.
				/// </summary>
				public System.Guid LocationID {
					get {
						return (System.Guid)Schema.T.PostalAddress.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row],typeof(System.Guid));
					}
				} 
				#endregion
				#region Relationship Properties
				#endregion

			}
			#endregion

			#region Relation Shortcuts
			/// <summary>
			/// Finds the Location row that this row's LocationID points to, through the Path
			/// relation definition. The result must be a LocationRow for the cast to succeed.
			/// </summary>
			public LocationRow LocationIDParentRow {
				get {
				return (LocationRow)Path.T.PostalAddress.F.LocationID.GetParentRow(this);
				}
			}


			#region Child Relation(s) 
			/// <summary>
			/// Returns the UnitReport rows whose UnitPostalAddressID refers to this row. The array
			/// cast needs GetChildRows to return an array whose runtime type is UnitReportRow[].
			/// </summary>
			public UnitReportRow[] GetUnitReportUnitPostalAddressIDChildRows() {
				return (UnitReportRow[])Path.T.UnitReport.F.UnitPostalAddressID.GetChildRows(this);
			}


			/// <summary>
			/// Same pattern, reached through the Location table's PostalAddressID column.
			/// </summary>
			public LocationRow[] GetLocationPostalAddressIDChildRows() {
				return (LocationRow[])Path.T.Location.F.PostalAddressID.GetChildRows(this);
			}
			#endregion
			#endregion
		}
	/// <summary>
	///Represents strongly named DataTable class
	///</summary>
		[Invariant]
		public class TemplateTemporaryStorageDataTable : DBIDataTable {
			/// <summary>
			///Represents columns of the table
			///</summary>
			FAccessor _F;
			/// <summary>
			/// Built the same way as PostalAddressDataTable: columns come from the schema first,
			/// then a collection-changed handler clears the cached accessor.
			/// </summary>
			internal TemplateTemporaryStorageDataTable(DBI_Table tableSchema, IServer s) :
				base(tableSchema, s) {
					Schema.InitColumns(this);
					this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F=null;}
			;
			}

			/// <summary>
			/// Cached like the other tables' accessors. Here it looks up four columns, and it is
			/// rebuilt after any column-set change.
			/// </summary>
			internal FAccessor F {
				get {
				if (_F==null)
				_F = new FAccessor(this);
				return _F;
				}
			}

			/// <summary>
			/// Keeps clones of this table bound to the same Schema and Server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new TemplateTemporaryStorageDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			#region Column Accessor
			/// <summary>
			/// The cast relies on NewRowFromBuilder producing TemplateTemporaryStorageRow.
			/// </summary>
			public TemplateTemporaryStorageRow this[int index] {
				get { return (TemplateTemporaryStorageRow)Rows[index]; }
			}
			#endregion

			#region Row Constructor
			public void AddTemplateTemporaryStorageRow(TemplateTemporaryStorageRow row) {
				this.Rows.Add(row);
			}


			/// <summary>
			/// Creation goes through the dsMB DB object with the TemplateTemporaryStorage schema
			/// table, so the table must belong to a dsMB dataset.
			/// </summary>
			public TemplateTemporaryStorageRow AddNewTemplateTemporaryStorageRow() {
				return (TemplateTemporaryStorageRow)((dsMB)DataSet).DB.AddNewRowAndBases((dsMB)DataSet,dsMB.Schema.T.TemplateTemporaryStorage);
			}
			#endregion

			#region Row Type
			/// <summary>
			/// Makes every row of this table a TemplateTemporaryStorageRow.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new TemplateTemporaryStorageRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(TemplateTemporaryStorageRow);
			}
			#endregion

			#region Row Remover
			/// <summary>
			/// Removes the row outright, so no pending delete remains for it.
			/// </summary>
			public void RemoveTemplateTemporaryStorageRow(TemplateTemporaryStorageRow row) {
				this.Rows.Remove(row);
			}
			#endregion

			/// <summary>
			///Represents columns of the table
			///</summary>
			internal class FAccessor {
				#region Locals
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContainingLocationID;
				public readonly DBIDataColumn LocationID;
				public readonly DBIDataColumn WorkOrderTemplateID;
				#endregion

				#region Constructor
				/// <summary>
				/// A name that is not in the collection leaves its field null.
				/// </summary>
				public FAccessor(TemplateTemporaryStorageDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ContainingLocationID = (DBIDataColumn)t.Columns["ContainingLocationID"];
					LocationID = (DBIDataColumn)t.Columns["LocationID"];
					WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
				}
				#endregion
			}
		}
	/// <summary>
	///Represents strongly named DataRow class
	///</summary>
		[Invariant]
		public class TemplateTemporaryStorageRow : System.Data.DataRow {
			#region Column Accessors

			FAccessor _F;
			/// <summary>
			/// Built once per row. It needs no reset because the columns are always fetched through
			/// the table's current F.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal TemplateTemporaryStorageRow(System.Data.DataRowBuilder rb) : base(rb) {
			}

			[Invariant]
			public class FAccessor {
				readonly TemplateTemporaryStorageDataTable this_table;
				readonly TemplateTemporaryStorageRow this_row;
				/// <summary>
				/// The cast requires the row to belong to a TemplateTemporaryStorageDataTable.
				/// </summary>
				public FAccessor(TemplateTemporaryStorageRow this_row) {
					this_table = ((TemplateTemporaryStorageDataTable)this_row.Table);
					this.this_row = this_row;
				}
				#region Row Columns
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.TemplateTemporaryStorage.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				} 
				/// <summary>
				/// ContainingLocationID can be written while LocationID cannot. Both are read
				/// through the TemplateTemporaryStorage schema conversion.
				/// </summary>
				public System.Guid ContainingLocationID {
					get {
						return (System.Guid)Schema.T.TemplateTemporaryStorage.F.ContainingLocationID.EffectiveType.GenericAsNativeType(this_table.F.ContainingLocationID[this_row],typeof(System.Guid));
					}
					set {
						this_table.F.ContainingLocationID[this_row] = value;
					}
				} 
				public System.Guid LocationID {
					get {
						return (System.Guid)Schema.T.TemplateTemporaryStorage.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row],typeof(System.Guid));
					}
				} 
				/// <summary>
				/// Writable. The getter's cast to a non-nullable Guid needs the conversion to
				/// return a value.
				/// </summary>
				public System.Guid WorkOrderTemplateID {
					get {
						return (System.Guid)Schema.T.TemplateTemporaryStorage.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row],typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				} 
				#endregion
				#region Relationship Properties
				#endregion

			}
			#endregion

			#region Relation Shortcuts
			/// <summary>
			/// LocationIDParentRow and ContainingLocationIDParentRow both reach Location rows, but
			/// through different columns, so they can return different rows.
			/// </summary>
			public LocationRow LocationIDParentRow {
				get {
				return (LocationRow)Path.T.TemplateTemporaryStorage.F.LocationID.GetParentRow(this);
				}
			}

			public LocationRow ContainingLocationIDParentRow {
				get {
				return (LocationRow)Path.T.TemplateTemporaryStorage.F.ContainingLocationID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Finds the parent row through the WorkOrderTemplateID relation definition and casts
			/// it to WorkOrderTemplateRow.
			/// </summary>
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
				return (WorkOrderTemplateRow)Path.T.TemplateTemporaryStorage.F.WorkOrderTemplateID.GetParentRow(this);
				}
			}


			#region Child Relation(s) 
			/// <summary>
			/// Returns the Location rows whose TemplateTemporaryStorageID refers back to this row.
			/// </summary>
			public LocationRow[] GetLocationTemplateTemporaryStorageIDChildRows() {
				return (LocationRow[])Path.T.Location.F.TemplateTemporaryStorageID.GetChildRows(this);
			}
			#endregion
			#endregion
		}
	/// <summary>
	///Represents strongly named DataTable class
	///</summary>
		[Invariant]
		public class UnitDataTable : DBIDataTable {
			/// <summary>
			///Represents columns of the table
			///</summary>
			FAccessor _F;
			/// <summary>
			/// Same construction pattern: columns from the schema, then any change to the column
			/// collection clears the cached accessor.
			/// </summary>
			internal UnitDataTable(DBI_Table tableSchema, IServer s) :
				base(tableSchema, s) {
					Schema.InitColumns(this);
					this.Columns.CollectionChanged+= delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {_F=null;}
			;
			}

			/// <summary>
			/// Builds the accessor on demand. For this table that means looking up twenty-one
			/// columns by name, done once per column-set change.
			/// </summary>
			internal FAccessor F {
				get {
				if (_F==null)
				_F = new FAccessor(this);
				return _F;
				}
			}

			/// <summary>
			/// Clones keep the same Schema and Server as the original.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new UnitDataTable(Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			#region Column Accessor
			/// <summary>
			/// The cast relies on NewRowFromBuilder producing UnitRow.
			/// </summary>
			public UnitRow this[int index] {
				get { return (UnitRow)Rows[index]; }
			}
			#endregion

			#region Row Constructor
			public void AddUnitRow(UnitRow row) {
				this.Rows.Add(row);
			}


			/// <summary>
			/// Passes creation to the dsMB DB object with the Unit schema table, so the table must
			/// sit inside a dsMB dataset.
			/// </summary>
			public UnitRow AddNewUnitRow() {
				return (UnitRow)((dsMB)DataSet).DB.AddNewRowAndBases((dsMB)DataSet,dsMB.Schema.T.Unit);
			}
			#endregion

			#region Row Type
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UnitRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(UnitRow);
			}
			#endregion

			#region Row Remover
			/// <summary>
			/// Rows.Remove takes the row out entirely instead of marking it deleted.
			/// </summary>
			public void RemoveUnitRow(UnitRow row) {
				this.Rows.Remove(row);
			}
			#endregion

			/// <summary>
			///Represents columns of the table
			///</summary>
			internal class FAccessor {
				#region Locals
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RelativeLocationID;
				public readonly DBIDataColumn UnitCategoryID;
				public readonly DBIDataColumn Make;
				public readonly DBIDataColumn Model;
				public readonly DBIDataColumn Serial;
				public readonly DBIDataColumn PurchaseDate;
				public readonly DBIDataColumn Drawing;
				public readonly DBIDataColumn PurchaseVendorID;
				public readonly DBIDataColumn OwnershipID;
				public readonly DBIDataColumn AssetCodeID;
				public readonly DBIDataColumn SystemCodeID;
				public readonly DBIDataColumn UnitUsageID;
				public readonly DBIDataColumn OriginalCost;
				public readonly DBIDataColumn ReplacementCost;
				public readonly DBIDataColumn ReplacementCostLastDate;
				public readonly DBIDataColumn TypicalLife;
				public readonly DBIDataColumn ScrapDate;
				public readonly DBIDataColumn ScrapValue;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn AccessCodeID;
				#endregion

				#region Constructor
				/// <summary>
				/// Each field holds the column found under its name, or null if the table has no
				/// such column.
				/// </summary>
				public FAccessor(UnitDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RelativeLocationID = (DBIDataColumn)t.Columns["RelativeLocationID"];
					UnitCategoryID = (DBIDataColumn)t.Columns["UnitCategoryID"];
					Make = (DBIDataColumn)t.Columns["Make"];
					Model = (DBIDataColumn)t.Columns["Model"];
					Serial = (DBIDataColumn)t.Columns["Serial"];
					PurchaseDate = (DBIDataColumn)t.Columns["PurchaseDate"];
					Drawing = (DBIDataColumn)t.Columns["Drawing"];
					PurchaseVendorID = (DBIDataColumn)t.Columns["PurchaseVendorID"];
					OwnershipID = (DBIDataColumn)t.Columns["OwnershipID"];
					AssetCodeID = (DBIDataColumn)t.Columns["AssetCodeID"];
					SystemCodeID = (DBIDataColumn)t.Columns["SystemCodeID"];
					UnitUsageID = (DBIDataColumn)t.Columns["UnitUsageID"];
					OriginalCost = (DBIDataColumn)t.Columns["OriginalCost"];
					ReplacementCost = (DBIDataColumn)t.Columns["ReplacementCost"];
					ReplacementCostLastDate = (DBIDataColumn)t.Columns["ReplacementCostLastDate"];
					TypicalLife = (DBIDataColumn)t.Columns["TypicalLife"];
					ScrapDate = (DBIDataColumn)t.Columns["ScrapDate"];
					ScrapValue = (DBIDataColumn)t.Columns["ScrapValue"];
					WorkOrderExpenseModelID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelID"];
					AccessCodeID = (DBIDataColumn)t.Columns["AccessCodeID"];
				}
				#endregion
			}
		}
	/// <summary>
	///Represents strongly named DataRow class
	///</summary>
		[Invariant]
		public partial class UnitRow : System.Data.DataRow {
			#region Column Accessors

			FAccessor _F;
			/// <summary>
			/// Created on first access and kept for the row's lifetime, because it always reaches
			/// columns through the table's F.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal UnitRow(System.Data.DataRowBuilder rb) : base(rb) {
			}

			[Invariant]
			public partial class FAccessor {
				readonly UnitDataTable this_table;
				readonly UnitRow this_row;
				/// <summary>
				/// The row's Table must be a UnitDataTable for this cast to hold.
				/// </summary>
				public FAccessor(UnitRow this_row) {
					this_table = ((UnitDataTable)this_row.Table);
					this.this_row = this_row;
				}
				#region Row Columns
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Unit.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
					}
				} 
				/// <summary>
				/// Read-only Guid, converted through the Unit schema's RelativeLocationID column.
				/// </summary>
				public System.Guid RelativeLocationID {
					get {
						return (System.Guid)Schema.T.Unit.F.RelativeLocationID.EffectiveType.GenericAsNativeType(this_table.F.RelativeLocationID[this_row],typeof(System.Guid));
					}
				} 
				/// <summary>
				/// Nullable Guid, so a null result from the conversion is returned as null rather
				/// than failing the cast.
				/// </summary>
				public System.Guid? UnitCategoryID {
					get {
						return (System.Guid?)Schema.T.Unit.F.UnitCategoryID.EffectiveType.GenericAsNativeType(this_table.F.UnitCategoryID[this_row],typeof(System.Guid?));
					}
					// The value is stored unconverted. Assigning null writes null through the
					// column indexer.
					set {
						this_table.F.UnitCategoryID[this_row] = value;
					}
				} 
				#endregion
				#region Relationship Properties
				#endregion

			}
			#endregion

			#region Relation Shortcuts
			/// <summary>
			/// Each shortcut below finds the parent through the matching Path column definition for
			/// this table and casts it to that parent's row type.
			/// </summary>
			public RelativeLocationRow RelativeLocationIDParentRow {
				get {
				return (RelativeLocationRow)Path.T.Unit.F.RelativeLocationID.GetParentRow(this);
				}
			}

			public UnitCategoryRow UnitCategoryIDParentRow {
				get {
				return (UnitCategoryRow)Path.T.Unit.F.UnitCategoryID.GetParentRow(this);
				}
			}

			public VendorRow PurchaseVendorIDParentRow {
				get {
				return (VendorRow)Path.T.Unit.F.PurchaseVendorID.GetParentRow(this);
				}
			}

			public OwnershipRow OwnershipIDParentRow {
				get {
				return (OwnershipRow)Path.T.Unit.F.OwnershipID.GetParentRow(this);
				}
			}

			public AssetCodeRow AssetCodeIDParentRow {
				get {
				return (AssetCodeRow)Path.T.Unit.F.AssetCodeID.GetParentRow(this);
				}
			}

			public SystemCodeRow SystemCodeIDParentRow {
				get {
				return (SystemCodeRow)Path.T.Unit.F.SystemCodeID.GetParentRow(this);
				}
			}

			public UnitUsageRow UnitUsageIDParentRow {
				get {
				return (UnitUsageRow)Path.T.Unit.F.UnitUsageID.GetParentRow(this);
				}
			}

			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow {
				get {
				return (WorkOrderExpenseModelRow)Path.T.Unit.F.WorkOrderExpenseModelID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Finds the parent row through AccessCodeID and casts it to AccessCodeRow.
			/// </summary>
			public AccessCodeRow AccessCodeIDParentRow {
				get {
				return (AccessCodeRow)Path.T.Unit.F.AccessCodeID.GetParentRow(this);
				}
			}


			#region Child Relation(s) 
			/// <summary>
			/// Returns the UnitReport rows whose UnitID refers to this unit.
			/// </summary>
			public UnitReportRow[] GetUnitReportUnitIDChildRows() {
				return (UnitReportRow[])Path.T.UnitReport.F.UnitID.GetChildRows(this);
			}


			/// <summary>
			/// Returns the RelativeLocation rows whose UnitID refers to this unit. The array cast
			/// needs the result's runtime type to be RelativeLocationRow[].
			/// </summary>
			public RelativeLocationRow[] GetRelativeLocationUnitIDChildRows() {
				return (RelativeLocationRow[])Path.T.RelativeLocation.F.UnitID.GetChildRows(this);
			}
			#endregion
			#endregion
		}

		#endregion
	}
}
