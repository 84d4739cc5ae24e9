using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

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
		public partial class PermanentStorageDataTable: DBIDataTable {
			/// <summary>
			/// Built lazily and reset when columns change, so it always matches the current column
			/// set.
			/// </summary>
			private FAccessor _F;
			internal PermanentStorageDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns come from the schema before the change handler is attached.
				Schema.InitColumns(this);
				Columns.CollectionChanged+=delegate{_F=null;};
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// table.
			///</summary>
			internal FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			/// <summary>
			/// Lets Clone and Copy keep the typed table, schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PermanentStorageDataTable(Schema, Server);
			}
			[Browsable(false)]
			public new int Count { get   { return Rows.Count;} }
			public PermanentStorageRow this[int index] { get   { return (PermanentStorageRow)Rows[index];} }
			public void AddPermanentStorageRow(PermanentStorageRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Adds the new row along with its base rows through the database layer;
			/// AddPermanentStorageRow only attaches an existing row.
			/// </summary>
			public PermanentStorageRow AddNewPermanentStorageRow() {
				return (PermanentStorageRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PermanentStorage);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PermanentStorageRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PermanentStorageRow);
			}
			public void RemovePermanentStorageRow(PermanentStorageRow row) {
				this.Rows.Remove(row);
			}
			internal new class FAccessor {
				public readonly Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Libraries.DBILibrary.DBIDataColumn RelativeLocationID;
				public readonly Libraries.DBILibrary.DBIDataColumn Rank;
				/// <summary>
				/// Looks up columns by name; a name not in the schema gives a null field.
				/// </summary>
				public FAccessor(PermanentStorageDataTable t) {
					Id=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RelativeLocationID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["RelativeLocationID"];
					Rank=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Rank"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class PermanentStorageRow: DataRow {
			private FAccessor _F;
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row.
			///</summary>
			public FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			internal PermanentStorageRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each permanent storage refers to exactly one relative location; RelativeLocationID
			/// is not nullable.
			/// </summary>
			public RelativeLocationRow RelativeLocationIDParentRow { get   { return (RelativeLocationRow)Path.T.PermanentStorage.F.RelativeLocationID.GetParentRow(this); } }
			/// <summary>
			/// The reverse link: relative location rows whose PermanentStorageID points at this
			/// row; empty when none.
			/// </summary>
			public RelativeLocationRow[] GetRelativeLocationPermanentStorageIDChildRows() {
				return (RelativeLocationRow[])Path.T.RelativeLocation.F.PermanentStorageID.GetChildRows(this);
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row. This row refers to the columns of the whole table or the base of the current foreign key
			///</summary>
			[Invariant]
			public class FAccessor {
				readonly PermanentStorageDataTable this_table;
				readonly PermanentStorageRow this_row;
				public FAccessor(PermanentStorageRow this_row) {
					this_table=(PermanentStorageDataTable)this_row.Table;
					this.this_row=this_row;
				}
				public Guid Id {
					get {
						return (Guid)Schema.T.PermanentStorage.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]/*M:T:Guid Nullable=False*/,typeof(Guid));
					}
				}
				/// <summary>
				/// Read-only and non-nullable: the link is fixed once the row exists.
				/// </summary>
				public Guid RelativeLocationID {
					get {
						return (Guid)Schema.T.PermanentStorage.F.RelativeLocationID.EffectiveType.GenericAsNativeType(this_table.F.RelativeLocationID[this_row]/*M:T:Guid Nullable=False*/,typeof(Guid));
					}
				}
				/// <summary>
				/// Null means no rank is set, which is distinct from rank zero.
				/// </summary>
				public short? Rank {
					get {
						return (short?)Schema.T.PermanentStorage.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row]/*M:T:Short Nullable=True*/,typeof(short?));
					}
					set {
						this_table.F.Rank[this_row]=value;
					}
				}
			}
		}
	}
}
