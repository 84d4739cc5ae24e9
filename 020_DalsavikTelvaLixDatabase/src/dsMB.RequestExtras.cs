/*
 * Gives typed access to the RequestExtras query result, which holds one request's key together
 * with derived dates, durations, a linked work order count and assignee text. The table class
 * initialises its columns from its schema and caches an FAccessor holding those columns by name,
 * clearing the cache whenever the column set changes. Each row's FAccessor reads a cell through
 * the table's cached column, converts it with the matching schema field's effective type, and
 * writes values back through the same column. The row accessor declared here reads Id, RequestID
 * and five nullable dates, while the table accessor also resolves the duration, count and text
 * columns.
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
		public class RequestExtrasDataTable : DBIDataTable {
			/// <summary>
			/// Column lookup cache shared by every row accessor of this table.
			/// </summary>
			FAccessor _F;
			internal RequestExtrasDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Drops the cache on any change to Columns so that F never returns columns from an
				// older column set.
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
			/// DataTable calls this for empty copies, which keep this table's schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RequestExtrasDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public RequestExtrasRow this[int index] {
				get {
					return (RequestExtrasRow)Rows[index];
				}
			}
			public void AddRequestExtrasRow(RequestExtrasRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The DataSet must be a DBAccess.DBDataSet; the row is created by its DB object for
			/// the RequestExtras schema entry.
			/// </summary>
			public RequestExtrasRow AddNewRequestExtrasRow() {
				return (RequestExtrasRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.RequestExtras);
			}
			/// <summary>
			/// Each new row is a RequestExtrasRow, which makes the indexer's cast hold.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestExtrasRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(RequestExtrasRow);
			}
			public void RemoveRequestExtrasRow(RequestExtrasRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RequestID;
				public readonly DBIDataColumn CreatedDate;
				public readonly DBIDataColumn InProgressDate;
				public readonly DBIDataColumn EndedDateIfEnded;
				public readonly DBIDataColumn EarliestInProgressDate;
				public readonly DBIDataColumn EarliestEndDate;
				public readonly DBIDataColumn InNewDuration;
				public readonly DBIDataColumn InProgressDuration;
				public readonly DBIDataColumn Lifetime;
				public readonly DBIDataColumn CountOfLinkedWorkOrders;
				public readonly DBIDataColumn RequestAssigneesAsText;
				/// <summary>
				/// Twelve lookups by name; any name missing from Columns leaves its field null.
				/// </summary>
				public FAccessor(RequestExtrasDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RequestID = (DBIDataColumn)t.Columns["RequestID"];
					CreatedDate = (DBIDataColumn)t.Columns["CreatedDate"];
					InProgressDate = (DBIDataColumn)t.Columns["InProgressDate"];
					EndedDateIfEnded = (DBIDataColumn)t.Columns["EndedDateIfEnded"];
					EarliestInProgressDate = (DBIDataColumn)t.Columns["EarliestInProgressDate"];
					EarliestEndDate = (DBIDataColumn)t.Columns["EarliestEndDate"];
					InNewDuration = (DBIDataColumn)t.Columns["InNewDuration"];
					InProgressDuration = (DBIDataColumn)t.Columns["InProgressDuration"];
					Lifetime = (DBIDataColumn)t.Columns["Lifetime"];
					CountOfLinkedWorkOrders = (DBIDataColumn)t.Columns["CountOfLinkedWorkOrders"];
					RequestAssigneesAsText = (DBIDataColumn)t.Columns["RequestAssigneesAsText"];
				}
			}
		}

		// This subclass represents a row returned within a DataTable returned by a query
		[Invariant()]
		public partial class RequestExtrasRow : System.Data.DataRow {
			/// <summary>
			/// Created on first use and kept for the row.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RequestExtrasRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			// These properties hide the version of typed accessors in the base class to emit the correct type.
			public RequestRow RequestIDParentRow {
				get {
					// Follows RequestID through the Path table entry to the RequestRow it
					// describes.
					return (RequestRow)Path.T.RequestExtras.F.RequestID.GetParentRow(this);
				}
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:Nested types should not be visible", Justification = "Generated code: the table classes nest in the DataSet")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Generated code")]
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Generated code")]
			[Invariant()]
			public partial class FAccessor {
				readonly RequestExtrasDataTable this_table;
				readonly RequestExtrasRow this_row;
				/// <summary>
				/// The cast throws unless the row's Table is a RequestExtrasDataTable.
				/// </summary>
				public FAccessor(RequestExtrasRow this_row) {
					this_table = (RequestExtrasDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only; the conversion must yield a Guid.
				/// </summary>
				public Guid Id {
					get {
						return (Guid)Schema.T.RequestExtras.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Non-nullable: every RequestExtras row is expected to carry a request key, and
				/// the cast fails if the conversion gives none.
				/// </summary>
				public Guid RequestID {
					get {
						return (Guid)Schema.T.RequestExtras.F.RequestID.EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(Guid));
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable like the other dates, so a request with no creation date reads back as
				/// null rather than throwing.
				/// </summary>
				public DateTime? CreatedDate {
					get {
						// The same raw-cell-then-convert path as the other properties, asking the
						// effective type for DateTime?.
						return (DateTime?)Schema.T.RequestExtras.F.CreatedDate.EffectiveType.GenericAsNativeType(this_table.F.CreatedDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.CreatedDate[this_row] = value;
					}
				}
				public DateTime? InProgressDate {
					get {
						return (DateTime?)Schema.T.RequestExtras.F.InProgressDate.EffectiveType.GenericAsNativeType(this_table.F.InProgressDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.InProgressDate[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable, and the name says it holds a value only for ended requests; the getter
				/// returns whatever the cell holds, converted.
				/// </summary>
				public DateTime? EndedDateIfEnded {
					get {
						return (DateTime?)Schema.T.RequestExtras.F.EndedDateIfEnded.EffectiveType.GenericAsNativeType(this_table.F.EndedDateIfEnded[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.EndedDateIfEnded[this_row] = value;
					}
				}
				/// <summary>
				/// Read and written through its own column, separate from InProgressDate.
				/// </summary>
				public DateTime? EarliestInProgressDate {
					get {
						return (DateTime?)Schema.T.RequestExtras.F.EarliestInProgressDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestInProgressDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.EarliestInProgressDate[this_row] = value;
					}
				}
				/// <summary>
				/// Setters here store the value unconverted; only the getters pass through the
				/// effective type.
				/// </summary>
				public DateTime? EarliestEndDate {
					get {
						return (DateTime?)Schema.T.RequestExtras.F.EarliestEndDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestEndDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.EarliestEndDate[this_row] = value;
					}
				}
			}
		}
	}
}
