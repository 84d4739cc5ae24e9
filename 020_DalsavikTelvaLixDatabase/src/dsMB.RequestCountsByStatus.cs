/*
 * Gives typed access to the RequestCountsByStatus query result, where each row pairs a request
 * state history status with an integer request count. The table class initialises its columns from
 * its schema and caches an FAccessor that holds those columns by name. The cache is cleared each
 * time the column collection changes and rebuilt on the next read. A row's FAccessor reads cells
 * through that cache, converts them through the schema field's effective type, and writes raw
 * values back on set. One parent-row property resolves the status key to its status row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	partial class dsMB {
		// This subclass represents a DataTable returned by a query
		[Invariant()]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710")]
		public class RequestCountsByStatusDataTable : DBIDataTable {
			/// <summary>
			/// Column lookup cache; reset by the handler below and rebuilt on demand.
			/// </summary>
			FAccessor _F;
			internal RequestCountsByStatusDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Keeps F in step with Columns: any add or remove drops the cached column objects.
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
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
			/// <summary>
			/// Used by DataTable to create an empty table of this type that shares the schema and
			/// server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RequestCountsByStatusDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public RequestCountsByStatusRow this[int index] {
				get {
					return (RequestCountsByStatusRow)Rows[index];
				}
			}
			public void AddRequestCountsByStatusRow(RequestCountsByStatusRow row) {
				Rows.Add(row);
			}
			public RequestCountsByStatusRow AddNewRequestCountsByStatusRow() {
				// Needs the DataSet to be a DBAccess.DBDataSet; the row comes from its DB object
				// for this table's schema entry.
				return (RequestCountsByStatusRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.RequestCountsByStatus);
			}
			/// <summary>
			/// Every new row is a RequestCountsByStatusRow, which keeps the indexer's cast valid.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestCountsByStatusRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(RequestCountsByStatusRow);
			}
			public void RemoveRequestCountsByStatusRow(RequestCountsByStatusRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RequestStateHistoryStatusID;
				public readonly DBIDataColumn RequestCount;
				/// <summary>
				/// Columns are looked up by name; a missing name leaves the field null.
				/// </summary>
				public FAccessor(RequestCountsByStatusDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RequestStateHistoryStatusID = (DBIDataColumn)t.Columns["RequestStateHistoryStatusID"];
					RequestCount = (DBIDataColumn)t.Columns["RequestCount"];
				}
			}
		}

		// This subclass represents a row returned within a DataTable returned by a query
		[Invariant()]
		public partial class RequestCountsByStatusRow : System.Data.DataRow {
			/// <summary>
			/// Row accessor, created on first use.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RequestCountsByStatusRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			// These properties hide the version of typed accessors in the base class to emit the correct type.
			public RequestStateHistoryStatusRow RequestStateHistoryStatusIDParentRow {
				get {
					// Resolves RequestStateHistoryStatusID through the Path table entry and casts
					// the parent to a RequestStateHistoryStatusRow.
					return (RequestStateHistoryStatusRow)Path.T.RequestCountsByStatus.F.RequestStateHistoryStatusID.GetParentRow(this);
				}
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:Nested types should not be visible", Justification = "Generated code: the table classes nest in the DataSet")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Generated code")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Generated code")]
			[Invariant()]
			public class FAccessor {
				readonly RequestCountsByStatusDataTable this_table;
				readonly RequestCountsByStatusRow this_row;
				/// <summary>
				/// The row's Table must be a RequestCountsByStatusDataTable or the cast throws.
				/// </summary>
				public FAccessor(RequestCountsByStatusRow this_row) {
					this_table = (RequestCountsByStatusDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						// No setter, so Id is read-only here.
						return (Guid)Schema.T.RequestCountsByStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Non-nullable: the getter's cast requires the converted value to be a Guid.
				/// </summary>
				public Guid RequestStateHistoryStatusID {
					get {
						return (Guid)Schema.T.RequestCountsByStatus.F.RequestStateHistoryStatusID.EffectiveType.GenericAsNativeType(this_table.F.RequestStateHistoryStatusID[this_row], typeof(Guid));
					}
					set {
						this_table.F.RequestStateHistoryStatusID[this_row] = value;
					}
				}
				public Int32 RequestCount {
					get {
						// Converted through the field's effective type to Int32; the setter stores
						// the int as given.
						return (Int32)Schema.T.RequestCountsByStatus.F.RequestCount.EffectiveType.GenericAsNativeType(this_table.F.RequestCount[this_row], typeof(Int32));
					}
					set {
						this_table.F.RequestCount[this_row] = value;
					}
				}
			}
		}
	}
}
