/*
 * Gives typed access to the rows of the RequestAssignmentByAssignee query result, where each row
 * links an assignment to a request and a contact. The table class builds its columns from its
 * schema and caches an FAccessor that holds those column objects, looked up by name. Each row
 * caches its own FAccessor. That accessor reads a cell through the table's cached column and turns
 * it into a native type through the schema field's effective type. Setters write the raw value
 * back through the same column, and the parent-row properties follow the three foreign-key fields
 * to their related rows.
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
		public class RequestAssignmentByAssigneeDataTable : DBIDataTable {
			/// <summary>
			/// Column lookup cache: built on first read of F and cleared whenever the column
			/// collection changes.
			/// </summary>
			FAccessor _F;
			internal RequestAssignmentByAssigneeDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Clearing the cache when columns are added or removed stops F from handing out
				// column objects the table no longer holds; the next read of F rebuilds it.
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
			/// DataTable calls this when it needs an empty table of the same type (for example when
			/// cloning), so the copy shares this table's schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new RequestAssignmentByAssigneeDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts without a check; an index outside 0..Count-1 throws from Rows.
			/// </summary>
			public RequestAssignmentByAssigneeRow this[int index] {
				get {
					return (RequestAssignmentByAssigneeRow)Rows[index];
				}
			}
			public void AddRequestAssignmentByAssigneeRow(RequestAssignmentByAssigneeRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The DataSet must be a DBAccess.DBDataSet or the cast throws; the row is created by
			/// that dataset's DB object from this table's schema entry, not by NewRow.
			/// </summary>
			public RequestAssignmentByAssigneeRow AddNewRequestAssignmentByAssigneeRow() {
				return (RequestAssignmentByAssigneeRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.RequestAssignmentByAssignee);
			}
			/// <summary>
			/// DataTable calls this for every new row, so each row in this table is a
			/// RequestAssignmentByAssigneeRow and the indexer cast holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestAssignmentByAssigneeRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(RequestAssignmentByAssigneeRow);
			}
			public void RemoveRequestAssignmentByAssigneeRow(RequestAssignmentByAssigneeRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RequestAssignmentID;
				public readonly DBIDataColumn RequestID;
				public readonly DBIDataColumn ContactID;
				/// <summary>
				/// A name missing from Columns yields null here, which then fails only when that
				/// column is used.
				/// </summary>
				public FAccessor(RequestAssignmentByAssigneeDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RequestAssignmentID = (DBIDataColumn)t.Columns["RequestAssignmentID"];
					RequestID = (DBIDataColumn)t.Columns["RequestID"];
					ContactID = (DBIDataColumn)t.Columns["ContactID"];
				}
			}
		}

		// This subclass represents a row returned within a DataTable returned by a query
		[Invariant()]
		public partial class RequestAssignmentByAssigneeRow : System.Data.DataRow {
			/// <summary>
			/// Built on first use and kept for the row's lifetime; it reads the table's F on each
			/// call, so it picks up a rebuilt column cache.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RequestAssignmentByAssigneeRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			// These properties hide the version of typed accessors in the base class to emit the correct type.
			public RequestAssignmentRow RequestAssignmentIDParentRow {
				get {
					// Looks up the parent through the Path table entry for RequestAssignmentID and
					// casts it to the typed parent row.
					return (RequestAssignmentRow)Path.T.RequestAssignmentByAssignee.F.RequestAssignmentID.GetParentRow(this);
				}
			}
			public RequestRow RequestIDParentRow {
				get {
					return (RequestRow)Path.T.RequestAssignmentByAssignee.F.RequestID.GetParentRow(this);
				}
			}
			public ContactRow ContactIDParentRow {
				get {
					return (ContactRow)Path.T.RequestAssignmentByAssignee.F.ContactID.GetParentRow(this);
				}
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:Nested types should not be visible", Justification = "Generated code: the table classes nest in the DataSet")]
			[Invariant()]
			public class FAccessor {
				readonly RequestAssignmentByAssigneeDataTable this_table;
				readonly RequestAssignmentByAssigneeRow this_row;
				/// <summary>
				/// The cast throws unless the row's Table is a
				/// RequestAssignmentByAssigneeDataTable.
				/// </summary>
				public FAccessor(RequestAssignmentByAssigneeRow this_row) {
					this_table = (RequestAssignmentByAssigneeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Has no setter, so Id can't be changed through this accessor.
				/// </summary>
				public Guid Id {
					get {
						// Reads the raw cell through the table's cached column, then asks the
						// schema field's effective type to convert it to Guid; the non-nullable
						// cast needs a value back.
						return (Guid)Schema.T.RequestAssignmentByAssignee.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Nullable, unlike Id, so an assignment row can carry no RequestAssignmentID.
				/// </summary>
				public Guid? RequestAssignmentID {
					get {
						return (Guid?)Schema.T.RequestAssignmentByAssignee.F.RequestAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssignmentID[this_row], typeof(Guid?));
					}
					set {
						// Stores the Guid? as given, with no conversion; the getter converts on
						// the way out.
						this_table.F.RequestAssignmentID[this_row] = value;
					}
				}
				public Guid? RequestID {
					get {
						return (Guid?)Schema.T.RequestAssignmentByAssignee.F.RequestID.EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}
				public Guid? ContactID {
					get {
						return (Guid?)Schema.T.RequestAssignmentByAssignee.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(Guid?));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
			}
		}
	}
}
