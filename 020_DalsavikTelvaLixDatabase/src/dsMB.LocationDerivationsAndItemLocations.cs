/*
 * Gives typed access to one table of the dsMB data set. Each row holds an Id, a TableEnum value
 * and three optional references: a containing Location, a Location and an ItemLocation. The table
 * class makes rows of the typed row class and caches column handles in a table-level accessor.
 * Each row reads and writes its fields through a row-level accessor that converts stored values
 * with the schema's effective column types. Rows can also find their referenced parent rows and
 * the ItemLocationContainment and ItemLocationAndContainers rows that refer back to them. New rows
 * come from AddNewLocationDerivationsAndItemLocationsRow, which needs the table to belong to a
 * DBDataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	using System.Data;

	/// <summary>
	///Represents the strongly named DataSet class.
	///</summary>
	public partial class dsMB {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class LocationDerivationsAndItemLocationsDataTable: DBIDataTable {
			/// <summary>
			/// Cached column handles, built on the first use of F and dropped whenever the column
			/// collection changes.
			/// </summary>
			private FAccessor _F;
			internal LocationDerivationsAndItemLocationsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clears the cache on any column change, because FAccessor holds column objects
				// looked up by name and would otherwise keep stale or null references.
				Columns.CollectionChanged+=delegate{_F=null;};
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// table.
			///</summary>
			internal FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			/// <summary>
			/// DataTable clone operations call this, so copies keep this typed class together with
			/// the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new LocationDerivationsAndItemLocationsDataTable(Schema, Server);
			}
			/// <summary>
			/// Hides the base Count to report the number of rows, and keeps it out of designer
			/// property lists.
			/// </summary>
			[Browsable(false)]
			public new int Count { get   { return Rows.Count;} }
			public LocationDerivationsAndItemLocationsRow this[int index] { get   { return (LocationDerivationsAndItemLocationsRow)Rows[index];} }
			public void AddLocationDerivationsAndItemLocationsRow(LocationDerivationsAndItemLocationsRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Hands creation to the data set's DB object, passing this table's schema entry, and
			/// casts the result. The table must belong to a DBDataSet: with no DataSet the cast
			/// yields null and the DB access throws, and another DataSet type fails the cast.
			/// </summary>
			public LocationDerivationsAndItemLocationsRow AddNewLocationDerivationsAndItemLocationsRow() {
				return (LocationDerivationsAndItemLocationsRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.LocationDerivationsAndItemLocations);
			}

			/// <summary>
			/// DataTable calls this each time it creates a row, so every row here is a
			/// LocationDerivationsAndItemLocationsRow and the casts in the indexer and the
			/// accessors hold.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new LocationDerivationsAndItemLocationsRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(LocationDerivationsAndItemLocationsRow);
			}
			public void RemoveLocationDerivationsAndItemLocationsRow(LocationDerivationsAndItemLocationsRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Looks up each column once by name; a name missing from Columns leaves that field
			/// null.
			/// </summary>
			internal new class FAccessor {
				public readonly Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Libraries.DBILibrary.DBIDataColumn ContainingLocationID;
				public readonly Libraries.DBILibrary.DBIDataColumn LocationID;
				public readonly Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public FAccessor(LocationDerivationsAndItemLocationsDataTable t) {
					Id=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					TableEnum=(Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					ContainingLocationID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainingLocationID"];
					LocationID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationID"];
					ItemLocationID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class LocationDerivationsAndItemLocationsRow: DataRow {
			/// <summary>
			/// Per-row accessor, created on the first use of F and kept for the life of the row.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row.
			///</summary>
			public FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			internal LocationDerivationsAndItemLocationsRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each parent lookup goes through the matching column description in Path and casts
			/// the result to the referenced row type.
			/// </summary>
			public LocationRow ContainingLocationIDParentRow { get   { return (LocationRow)Path.T.LocationDerivationsAndItemLocations.F.ContainingLocationID.GetParentRow(this); } }
			public LocationRow LocationIDParentRow { get   { return (LocationRow)Path.T.LocationDerivationsAndItemLocations.F.LocationID.GetParentRow(this); } }
			public ItemLocationRow ItemLocationIDParentRow { get   { return (ItemLocationRow)Path.T.LocationDerivationsAndItemLocations.F.ItemLocationID.GetParentRow(this); } }
			/// <summary>
			/// Returns the rows of another table whose named column refers to this row, again
			/// through Path. The two ItemLocationContainment methods differ only in which column is
			/// matched, and so do the two ItemLocationAndContainers methods.
			/// </summary>
			public ItemLocationContainmentRow[] GetItemLocationContainmentContainedLocationIDChildRows() {
				return (ItemLocationContainmentRow[])Path.T.ItemLocationContainment.F.ContainedLocationID.GetChildRows(this);
			}
			public ItemLocationContainmentRow[] GetItemLocationContainmentContainingLocationIDChildRows() {
				return (ItemLocationContainmentRow[])Path.T.ItemLocationContainment.F.ContainingLocationID.GetChildRows(this);
			}
			public ItemLocationAndContainersRow[] GetItemLocationAndContainersFilterIDChildRows() {
				return (ItemLocationAndContainersRow[])Path.T.ItemLocationAndContainers.F.FilterID.GetChildRows(this);
			}
			public ItemLocationAndContainersRow[] GetItemLocationAndContainersDisplayIDChildRows() {
				return (ItemLocationAndContainersRow[])Path.T.ItemLocationAndContainers.F.DisplayID.GetChildRows(this);
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row. This row refers to the columns of the whole table or the base of the current foreign key
			///</summary>
			[Invariant]
			public class FAccessor {
				readonly LocationDerivationsAndItemLocationsDataTable this_table;
				readonly LocationDerivationsAndItemLocationsRow this_row;
				public FAccessor(LocationDerivationsAndItemLocationsRow this_row) {
					// Captures the row's table once; its table-level F supplies the column handles
					// used as indexers below.
					this_table=(LocationDerivationsAndItemLocationsDataTable)this_row.Table;
					this.this_row=this_row;
				}
				public Guid Id {
					get {
						// Reads the raw cell and passes it through the schema column's effective
						// type to get a native Guid. Id has no setter, so it cannot be changed
						// through this accessor.
						return (Guid)Schema.T.LocationDerivationsAndItemLocations.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]/*M:T:Guid Nullable=False*/,typeof(Guid));
					}
				}
				public sbyte TableEnum {
					get {
						// Converted through the schema column's effective type, then cast to
						// sbyte.
						return (sbyte)Schema.T.LocationDerivationsAndItemLocations.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row]/*M:T:Short Nullable=False*/,typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row]=value;
					}
				}
				public Guid? ContainingLocationID {
					get {
						return (Guid?)Schema.T.LocationDerivationsAndItemLocations.F.ContainingLocationID.EffectiveType.GenericAsNativeType(this_table.F.ContainingLocationID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						// Setters store the value in the column as given, without the
						// effective-type conversion the getters apply.
						this_table.F.ContainingLocationID[this_row]=value;
					}
				}
				public Guid? LocationID {
					get {
						return (Guid?)Schema.T.LocationDerivationsAndItemLocations.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.LocationID[this_row]=value;
					}
				}
				public Guid? ItemLocationID {
					get {
						return (Guid?)Schema.T.LocationDerivationsAndItemLocations.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row]/*M:T:Guid Nullable=True*/,typeof(Guid?));
					}
					set {
						this_table.F.ItemLocationID[this_row]=value;
					}
				}
			}
		}
	}
}
