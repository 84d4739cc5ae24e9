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
		public partial class PlainRelativeLocationDataTable: DBIDataTable {
			/// <summary>
			/// Lazily built, cleared on any column change so the cached columns stay current.
			/// </summary>
			private FAccessor _F;
			internal PlainRelativeLocationDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are initialised from the schema before the invalidation handler is
				// added.
				Schema.InitColumns(this);
				Columns.CollectionChanged+=delegate{_F=null;};
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// table.
			///</summary>
			internal FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			/// <summary>
			/// Keeps Clone and Copy typed, with the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PlainRelativeLocationDataTable(Schema, Server);
			}
			[Browsable(false)]
			public new int Count { get   { return Rows.Count;} }
			public PlainRelativeLocationRow this[int index] { get   { return (PlainRelativeLocationRow)Rows[index];} }
			public void AddPlainRelativeLocationRow(PlainRelativeLocationRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Creates the row and its base rows through the database layer, not just this table's
			/// row.
			/// </summary>
			public PlainRelativeLocationRow AddNewPlainRelativeLocationRow() {
				return (PlainRelativeLocationRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PlainRelativeLocation);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PlainRelativeLocationRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(PlainRelativeLocationRow);
			}
			public void RemovePlainRelativeLocationRow(PlainRelativeLocationRow row) {
				this.Rows.Remove(row);
			}
			internal new class FAccessor {
				public readonly Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Libraries.DBILibrary.DBIDataColumn RelativeLocationID;
				/// <summary>
				/// Name lookup; a column absent from the schema leaves the field null.
				/// </summary>
				public FAccessor(PlainRelativeLocationDataTable t) {
					Id=(Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RelativeLocationID=(Libraries.DBILibrary.DBIDataColumn)t.Columns["RelativeLocationID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class PlainRelativeLocationRow: DataRow {
			private FAccessor _F;
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row.
			///</summary>
			public FAccessor F { get   { if (_F==null) _F=new FAccessor(this); return _F;} }
			internal PlainRelativeLocationRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent relative location for this row, or null if the link is empty or the parent is
			/// not loaded.
			/// </summary>
			public RelativeLocationRow RelativeLocationIDParentRow { get   { return (RelativeLocationRow)Path.T.PlainRelativeLocation.F.RelativeLocationID.GetParentRow(this); } }
			/// <summary>
			/// Relative location rows whose PlainRelativeLocationID refers back to this row; empty
			/// when none.
			/// </summary>
			public RelativeLocationRow[] GetRelativeLocationPlainRelativeLocationIDChildRows() {
				return (RelativeLocationRow[])Path.T.RelativeLocation.F.PlainRelativeLocationID.GetChildRows(this);
			}
			/// <summary>
			///Accessor class for the fields (columns) of the data
			/// row. This row refers to the columns of the whole table or the base of the current foreign key
			///</summary>
			[Invariant]
			public partial class FAccessor {
				readonly PlainRelativeLocationDataTable this_table;
				readonly PlainRelativeLocationRow this_row;
				/// <summary>
				/// The row must already be in a PlainRelativeLocationDataTable, or the cast throws.
				/// </summary>
				public FAccessor(PlainRelativeLocationRow this_row) {
					this_table=(PlainRelativeLocationDataTable)this_row.Table;
					this.this_row=this_row;
				}
			}
		}
	}
}
