/*
 * Supplies the POLine table's typed row access and row lifecycle. It provides a lazily built
 * column accessor, an indexer and Add/Remove wrappers over Rows, and overrides that make the
 * framework create POLineRow instances.
 */
using System;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		/// <summary>
		/// This lists costs and manually entered text for itemized items to be included in purchase orders.
		/// </summary>
		[Invariant]
		public partial class POLineDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal FAccessor F {
				get {
					// Built on first use and cleared by the Columns handler in the constructor, so
					// it is rebuilt after the column set changes.
					if (_F==null) {
						_F=new FAccessor(this);
					}
					return _F;
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public POLineRow this[int index] { 
				get {
					return (POLineRow)Rows[index];
				}
			}
			public void AddPOLineRow(POLineRow row) {
				Rows.Add(row);
			}
			public POLineRow AddNewPOLineRow() {
				// Creation is delegated to the data set's DB with the POLine schema table, and the
				// result is cast to POLineRow.
				return (POLineRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.POLine);
			}
			protected override System.Data.DataTable CreateInstance() {
				return new POLineDataTable(Schema, Server);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new POLineRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(POLineRow);
			}
			public void RemovePOLineRow(POLineRow row) {
				Rows.Remove(row);
			}
			/* Constructor used by underlying framework code only */
			internal POLineDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clearing _F forces the next F access to look up the columns by name again.
				Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea){_F=null;};
			}
		}
	}
}
