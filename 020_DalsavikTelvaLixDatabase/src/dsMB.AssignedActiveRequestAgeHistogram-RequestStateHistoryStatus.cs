/*
 * Typed table and row classes give checked access to several request-reporting tables: an age
 * histogram of assigned active requests, assigned request counts by priority and by status, the
 * request priority table and the request state history status table. Each table builds its columns
 * from its schema when constructed and lazily caches an accessor object holding references to
 * those columns; the cache is dropped whenever the column collection changes. Each row lazily
 * builds its own accessor, which reads values through the schema's effective type conversion and
 * writes them straight into the cached columns. Parent and child navigation goes through the
 * relations exposed by Path.T, and new rows are created through the owning DBDataSet's DB object
 * so base rows are added as well.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.XAF.Database.Service;
    using System.ComponentModel;

    #region dsMB
	public partial class dsMB:XAFDataSet {
        #region AssignedActiveRequestAgeHistogramDataTable
		public partial class AssignedActiveRequestAgeHistogramDataTable:DBIDataTable {
			// Aggregated DBIColumnAccessors
            internal class FAccessor {
                /// <summary>
                /// Column references are looked up by name once and kept here, so row accessors can
                /// index a column directly instead of searching Columns on every read or write.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestAssigneeID;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestOpenDate;
                public readonly Libraries.DBILibrary.DBIDataColumn UnconvertedCount;
                public readonly Libraries.DBILibrary.DBIDataColumn ConvertedAllCompleteCount;
                public readonly Libraries.DBILibrary.DBIDataColumn ConvertedSomeIncompleteCount;
                /// <summary>
                /// Each lookup casts the entry that Columns returns for that name. A column stored
                /// under the name but not typed as DBIDataColumn throws InvalidCastException here,
                /// and a missing name leaves the field null.
                /// </summary>
                public FAccessor(AssignedActiveRequestAgeHistogramDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    RequestAssigneeID=(DBIDataColumn)t.Columns["RequestAssigneeID"];
                    RequestOpenDate=(DBIDataColumn)t.Columns["RequestOpenDate"];
                    UnconvertedCount=(DBIDataColumn)t.Columns["UnconvertedCount"];
                    ConvertedAllCompleteCount=(DBIDataColumn)t.Columns["ConvertedAllCompleteCount"];
                    ConvertedSomeIncompleteCount=(DBIDataColumn)t.Columns["ConvertedSomeIncompleteCount"];
                }
            }
		}
		#endregion
        #region AssignedActiveRequestAgeHistogramRow
        /// <summary>
        /// Typed row for the age histogram table, adding parent navigation and a lazily built field
        /// accessor on top of DataRow.
        /// </summary>
        [Invariant()]
		public class AssignedActiveRequestAgeHistogramRow:System.Data.DataRow {
			/// <summary>
			/// A DataRowBuilder comes only from the DataTable row-creation machinery, so rows of
			/// this type are made by their table rather than by callers.
			/// </summary>
			internal AssignedActiveRequestAgeHistogramRow(System.Data.DataRowBuilder rb) : base(rb) {}

			/// <summary>
			/// Follows the RequestAssigneeID relation from Path.T to the referenced assignee row
			/// and casts it to the typed assignee row.
			/// </summary>
			public dsMB.RequestAssigneeRow RequestAssigneeIDParentRow { get {
					return (dsMB.RequestAssigneeRow)Path.T.AssignedActiveRequestAgeHistogram.F.RequestAssigneeID.GetParentRow(this);
					}
				}
			// Type-safe accessors to the column values in the fields.
	        // Note that column names that contain a period . are named with the period replaced by an underscore since the field name is a C# variable.
            private AssignedActiveRequestAgeHistogramRow.FAccessor _F;
			/// <summary>
			/// The accessor is built on first use and then reused for the life of this row, since
			/// it only captures the row and its table.
			/// </summary>
			public AssignedActiveRequestAgeHistogramRow.FAccessor F { get {
					if (_F==null)
							_F=new AssignedActiveRequestAgeHistogramRow.FAccessor(this);
					return _F;
				}
			}
            #region F field accessor
            /// <summary>
            /// Per-row view that converts each column's stored value to its C# type on read and
            /// stores the given value on write.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly AssignedActiveRequestAgeHistogramDataTable this_table;
                private readonly AssignedActiveRequestAgeHistogramRow this_row;
                /// <summary>
                /// The table is captured once by casting the row's Table, so the row must belong to
                /// an AssignedActiveRequestAgeHistogramDataTable or construction throws.
                /// </summary>
                public FAccessor(AssignedActiveRequestAgeHistogramRow this_row) {
					this_table=(AssignedActiveRequestAgeHistogramDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                /// <summary>
                /// Id has a getter only, so this accessor cannot change a row's key. The raw value
                /// is passed with the target type to GenericAsNativeType on the column's schema
                /// type, and the result is unboxed to Guid.
                /// </summary>
                public System.Guid Id             { get { return (System.Guid)        Schema.T.AssignedActiveRequestAgeHistogram.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
                public System.Guid RequestAssigneeID { get { return (System.Guid)    Schema.T.AssignedActiveRequestAgeHistogram.F.RequestAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row],typeof(System.Guid)); } set { this_table.F.RequestAssigneeID[this_row]=value; }}
                /// <summary>
                /// The setter writes the value unconverted into the column, while the getter
                /// converts through the schema's effective type, so reading and writing take
                /// different paths.
                /// </summary>
                public System.DateTime RequestOpenDate { get { return (System.DateTime)    Schema.T.AssignedActiveRequestAgeHistogram.F.RequestOpenDate.EffectiveType.GenericAsNativeType(this_table.F.RequestOpenDate[this_row],typeof(System.DateTime)); } set { this_table.F.RequestOpenDate[this_row]=value; }}
                /// <summary>
                /// The (int) cast is an unbox, so it succeeds only when the conversion returns a
                /// boxed int; a boxed long or short would throw InvalidCastException.
                /// </summary>
                public int UnconvertedCount { get { return (int)     Schema.T.AssignedActiveRequestAgeHistogram.F.UnconvertedCount.EffectiveType.GenericAsNativeType(this_table.F.UnconvertedCount[this_row],typeof(int)); } set { this_table.F.UnconvertedCount[this_row]=value; }}
                public int ConvertedAllCompleteCount { get { return (int)     Schema.T.AssignedActiveRequestAgeHistogram.F.ConvertedAllCompleteCount.EffectiveType.GenericAsNativeType(this_table.F.ConvertedAllCompleteCount[this_row],typeof(int)); } set { this_table.F.ConvertedAllCompleteCount[this_row]=value; }}
                public int ConvertedSomeIncompleteCount { get { return (int)     Schema.T.AssignedActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount.EffectiveType.GenericAsNativeType(this_table.F.ConvertedSomeIncompleteCount[this_row],typeof(int)); } set { this_table.F.ConvertedSomeIncompleteCount[this_row]=value; }}
            }
            #endregion
        }
		#endregion
        #region AssignedRequestCountsByPriorityDataTable
        /// <summary>
        /// Typed table holding per-assignee request counts broken down by priority.
        /// </summary>
        [Invariant()]
		public class AssignedRequestCountsByPriorityDataTable:DBIDataTable {
			/// <summary>
			/// InitColumns creates the schema's columns before the handler is attached. After that,
			/// any add or remove of a column clears _F so the next F access looks the columns up
			/// again rather than using stale references.
			/// </summary>
			internal AssignedRequestCountsByPriorityDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(sender,ea)=>{_F=null;};
			}
			// Aggregated DBIColumnAccessors
            internal class FAccessor {
                /// <summary>
                /// Holds the four columns of this table, filled by name in the constructor below.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestAssigneeID;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestPriorityID;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestCount;
                public FAccessor(AssignedRequestCountsByPriorityDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    RequestAssigneeID=(DBIDataColumn)t.Columns["RequestAssigneeID"];
                    RequestPriorityID=(DBIDataColumn)t.Columns["RequestPriorityID"];
                    RequestCount=(DBIDataColumn)t.Columns["RequestCount"];
                }
            }
            /// <summary>
            /// Cached column accessor, null until first use and reset to null by the
            /// CollectionChanged handler.
            /// </summary>
            private AssignedRequestCountsByPriorityDataTable.FAccessor _F;
            /// <summary>
            /// Builds the accessor on demand, so the name lookups run once per column layout
            /// instead of once per access.
            /// </summary>
            internal AssignedRequestCountsByPriorityDataTable.FAccessor F {
                get {
                    if (_F==null)
							_F=new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable cloning and copying call CreateInstance, so returning this typed class
			/// with the same schema and server keeps copies of the same type and bound to the same
			/// server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new AssignedRequestCountsByPriorityDataTable(Schema,Server);
			}
			#region Rows accessors
			/// <summary>
			/// Browsable(false) keeps Count out of designer and property-grid listings.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count			{ get { return Rows.Count; } }
			/// <summary>
			/// The index goes straight to Rows, so an out-of-range index throws, and the cast
			/// assumes every row was made by NewRowFromBuilder.
			/// </summary>
			public AssignedRequestCountsByPriorityRow this[int index] { get { return (AssignedRequestCountsByPriorityRow)Rows[index]; } }
			/// <summary>
			/// DataRowCollection.Add throws if the row already belongs to this or another table.
			/// </summary>
			public void AddAssignedRequestCountsByPriorityRow(AssignedRequestCountsByPriorityRow row) { Rows.Add(row); }
			/// <summary>
			/// Delegates to the owning data set's DB object with this table's schema so that base
			/// rows are added together with the new row. The table must sit in a DBDataSet; with no
			/// DataSet the DB access fails.
			/// </summary>
			public AssignedRequestCountsByPriorityRow AddNewAssignedRequestCountsByPriorityRow() {
				return (AssignedRequestCountsByPriorityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AssignedRequestCountsByPriority);
			}
			#endregion
			/// <summary>
			/// DataTable.NewRow and row loading call this, so every row in the table is an
			/// AssignedRequestCountsByPriorityRow, which the casts in the indexer and accessors
			/// depend on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new AssignedRequestCountsByPriorityRow(builder);
			}
			/// <summary>
			/// Tells the DataTable machinery the row type, matching the rows created by
			/// NewRowFromBuilder.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(AssignedRequestCountsByPriorityRow);
			}
			/// <summary>
			/// DataRowCollection.Remove acts like Delete followed by AcceptChanges, so the row
			/// leaves no pending deletion to send back to the database.
			/// </summary>
			public void RemoveAssignedRequestCountsByPriorityRow(AssignedRequestCountsByPriorityRow row) {
				Rows.Remove(row);
			}
		}
		#endregion
        #region AssignedRequestCountsByPriorityRow
        [Invariant()]
		public class AssignedRequestCountsByPriorityRow:System.Data.DataRow {
			internal AssignedRequestCountsByPriorityRow(System.Data.DataRowBuilder rb) : base(rb) {}

			/// <summary>
			/// Resolves the assignee this count belongs to through the RequestAssigneeID relation
			/// in Path.T.
			/// </summary>
			public dsMB.RequestAssigneeRow RequestAssigneeIDParentRow { get {
					return (dsMB.RequestAssigneeRow)Path.T.AssignedRequestCountsByPriority.F.RequestAssigneeID.GetParentRow(this);
					}
				}
			/// <summary>
			/// Resolves the priority this count belongs to through the RequestPriorityID relation
			/// in Path.T.
			/// </summary>
			public dsMB.RequestPriorityRow RequestPriorityIDParentRow { get {
					return (dsMB.RequestPriorityRow)Path.T.AssignedRequestCountsByPriority.F.RequestPriorityID.GetParentRow(this);
					}
				}
			// Type-safe accessors to the column values in the fields.
	        // Note that column names that contain a period . are named with the period replaced by an underscore since the field name is a C# variable.
            private AssignedRequestCountsByPriorityRow.FAccessor _F;
			/// <summary>
			/// Lazily created and then reused, as with the other typed rows.
			/// </summary>
			public AssignedRequestCountsByPriorityRow.FAccessor F { get {
					if (_F==null)
							_F=new AssignedRequestCountsByPriorityRow.FAccessor(this);
					return _F;
				}
			}
            #region F field accessor
            [Invariant]
            public class FAccessor {
                private readonly AssignedRequestCountsByPriorityDataTable this_table;
                private readonly AssignedRequestCountsByPriorityRow this_row;
                public FAccessor(AssignedRequestCountsByPriorityRow this_row) {
					// The row must belong to an AssignedRequestCountsByPriorityDataTable, or this
					// cast throws.
					this_table=(AssignedRequestCountsByPriorityDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                /// <summary>
                /// Read-only key. Like every getter here it converts through the schema type, then
                /// unboxes.
                /// </summary>
                public System.Guid Id             { get { return (System.Guid)        Schema.T.AssignedRequestCountsByPriority.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
                public System.Guid RequestAssigneeID { get { return (System.Guid)    Schema.T.AssignedRequestCountsByPriority.F.RequestAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row],typeof(System.Guid)); } set { this_table.F.RequestAssigneeID[this_row]=value; }}
                public System.Guid RequestPriorityID { get { return (System.Guid)    Schema.T.AssignedRequestCountsByPriority.F.RequestPriorityID.EffectiveType.GenericAsNativeType(this_table.F.RequestPriorityID[this_row],typeof(System.Guid)); } set { this_table.F.RequestPriorityID[this_row]=value; }}
                /// <summary>
                /// Unboxing to int requires the conversion to produce exactly a boxed int.
                /// </summary>
                public int RequestCount { get { return (int)     Schema.T.AssignedRequestCountsByPriority.F.RequestCount.EffectiveType.GenericAsNativeType(this_table.F.RequestCount[this_row],typeof(int)); } set { this_table.F.RequestCount[this_row]=value; }}
            }
            #endregion
        }
		#endregion
        #region RequestPriorityDataTable
        /// <summary>
        /// Typed table for request priorities. Its rows are the parent side of the
        /// RequestPriorityID relations used by the count and request rows.
        /// </summary>
        [Invariant()]
		public class RequestPriorityDataTable:DBIDataTable {
			/// <summary>
			/// As with the other tables, columns come from the schema first, and any later column
			/// change clears the cached accessor.
			/// </summary>
			internal RequestPriorityDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(sender,ea)=>{_F=null;};
			}
			// Aggregated DBIColumnAccessors
            internal class FAccessor {
                /// <summary>
                /// Holds the six priority columns, filled by name in the constructor below.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn Code;
                public readonly Libraries.DBILibrary.DBIDataColumn Hidden;
                public readonly Libraries.DBILibrary.DBIDataColumn Desc;
                public readonly Libraries.DBILibrary.DBIDataColumn Comment;
                public readonly Libraries.DBILibrary.DBIDataColumn Rank;
                public FAccessor(RequestPriorityDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    Code=(DBIDataColumn)t.Columns["Code"];
                    Hidden=(DBIDataColumn)t.Columns["Hidden"];
                    Desc=(DBIDataColumn)t.Columns["Desc"];
                    Comment=(DBIDataColumn)t.Columns["Comment"];
                    Rank=(DBIDataColumn)t.Columns["Rank"];
                }
            }
            private RequestPriorityDataTable.FAccessor _F;
            internal RequestPriorityDataTable.FAccessor F {
                get {
                    if (_F==null)
							_F=new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Lets clones and copies of this table stay typed and keep the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestPriorityDataTable(Schema,Server);
			}
			#region Rows accessors
			[System.ComponentModel.Browsable(false)]
			public int Count			{ get { return Rows.Count; } }
			public RequestPriorityRow this[int index] { get { return (RequestPriorityRow)Rows[index]; } }
			public void AddRequestPriorityRow(RequestPriorityRow row) { Rows.Add(row); }
			/// <summary>
			/// New priority rows go through the data set's DB object with this table's schema, so
			/// the table must belong to a DBDataSet.
			/// </summary>
			public RequestPriorityRow AddNewRequestPriorityRow() {
				return (RequestPriorityRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.RequestPriority);
			}
			#endregion
			/// <summary>
			/// Makes every row in this table a RequestPriorityRow, which the indexer and child
			/// lookups rely on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new RequestPriorityRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(RequestPriorityRow);
			}
			/// <summary>
			/// Removes the row outright, with no deletion kept for a later update.
			/// </summary>
			public void RemoveRequestPriorityRow(RequestPriorityRow row) {
				Rows.Remove(row);
			}
		}
		#endregion
        #region RequestPriorityRow
        [Invariant()]
		public class RequestPriorityRow:System.Data.DataRow {
			internal RequestPriorityRow(System.Data.DataRowBuilder rb) : base(rb) {}


			/// <summary>
			/// The array cast needs the returned array's runtime element type to be
			/// AssignedRequestCountsByPriorityRow or a subtype; matching elements in a plain
			/// DataRow array would not be enough.
			/// </summary>
			public dsMB.AssignedRequestCountsByPriorityRow[] GetAssignedRequestCountsByPriorityRequestPriorityIDChildRows(){
    			return (dsMB.AssignedRequestCountsByPriorityRow[])Path.T.AssignedRequestCountsByPriority.F.RequestPriorityID.GetChildRows(this);
    		}
			/// <summary>
			/// Gets the request rows whose RequestPriorityID points at this priority, with the same
			/// array-type requirement on the cast.
			/// </summary>
			public dsMB.RequestRow[] GetRequestRequestPriorityIDChildRows(){
    			return (dsMB.RequestRow[])Path.T.Request.F.RequestPriorityID.GetChildRows(this);
    		}
			/// <summary>
			/// Gets the RequestCountsByPriority rows that reference this priority through
			/// RequestPriorityID.
			/// </summary>
			public dsMB.RequestCountsByPriorityRow[] GetRequestCountsByPriorityRequestPriorityIDChildRows(){
    			return (dsMB.RequestCountsByPriorityRow[])Path.T.RequestCountsByPriority.F.RequestPriorityID.GetChildRows(this);
    		}
			// Type-safe accessors to the column values in the fields.
	        // Note that column names that contain a period . are named with the period replaced by an underscore since the field name is a C# variable.
            private RequestPriorityRow.FAccessor _F;
			/// <summary>
			/// Built on first access and then reused for this row.
			/// </summary>
			public RequestPriorityRow.FAccessor F { get {
					if (_F==null)
							_F=new RequestPriorityRow.FAccessor(this);
					return _F;
				}
			}
            #region F field accessor
            [Invariant]
            public class FAccessor {
                private readonly RequestPriorityDataTable this_table;
                private readonly RequestPriorityRow this_row;
                public FAccessor(RequestPriorityRow this_row) {
					// The row must belong to a RequestPriorityDataTable, or this cast throws.
					this_table=(RequestPriorityDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                /// <summary>
                /// Read-only key, converted to Guid through the schema's effective type.
                /// </summary>
                public System.Guid Id             { get { return (System.Guid)        Schema.T.RequestPriority.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
                public string Code             { get { return (string)        Schema.T.RequestPriority.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string)); } set { this_table.F.Code[this_row]=value; }}
                /// <summary>
                /// Hidden is read as a nullable DateTime, and the setter stores the given value
                /// unconverted.
                /// </summary>
                public System.Nullable<System.DateTime> Hidden { get { return (System.Nullable<System.DateTime>)    Schema.T.RequestPriority.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>)); } set { this_table.F.Hidden[this_row]=value; }}
                public string Desc             { get { return (string)        Schema.T.RequestPriority.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(string)); } set { this_table.F.Desc[this_row]=value; }}
                public string Comment          { get { return (string)        Schema.T.RequestPriority.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string)); } set { this_table.F.Comment[this_row]=value; }}
                /// <summary>
                /// Rank is unboxed to short, so the conversion must return a boxed short; a boxed
                /// int would throw.
                /// </summary>
                public short Rank { get { return (short)     Schema.T.RequestPriority.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row],typeof(short)); } set { this_table.F.Rank[this_row]=value; }}
            }
            #endregion
        }
		#endregion
        #region AssignedRequestCountsByStatusDataTable
        /// <summary>
        /// Typed table holding per-assignee request counts broken down by request state history
        /// status.
        /// </summary>
        [Invariant()]
		public class AssignedRequestCountsByStatusDataTable:DBIDataTable {
			/// <summary>
			/// Same setup as the other tables: schema columns are created first, then later column
			/// changes reset the cached accessor.
			/// </summary>
			internal AssignedRequestCountsByStatusDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(sender,ea)=>{_F=null;};
			}
			// Aggregated DBIColumnAccessors
            internal class FAccessor {
                /// <summary>
                /// Holds the four count-by-status columns, filled by name in the constructor below.
                /// </summary>
                public readonly Libraries.DBILibrary.DBIDataColumn Id;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestAssigneeID;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestStateHistoryStatusID;
                public readonly Libraries.DBILibrary.DBIDataColumn RequestCount;
                public FAccessor(AssignedRequestCountsByStatusDataTable t) {
                    Id=(DBIDataColumn)t.Columns["Id"];
                    RequestAssigneeID=(DBIDataColumn)t.Columns["RequestAssigneeID"];
                    RequestStateHistoryStatusID=(DBIDataColumn)t.Columns["RequestStateHistoryStatusID"];
                    RequestCount=(DBIDataColumn)t.Columns["RequestCount"];
                }
            }
            /// <summary>
            /// Cached column accessor, cleared whenever the column collection changes.
            /// </summary>
            private AssignedRequestCountsByStatusDataTable.FAccessor _F;
            internal AssignedRequestCountsByStatusDataTable.FAccessor F {
                get {
                    if (_F==null)
							_F=new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones and copies typed and tied to the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new AssignedRequestCountsByStatusDataTable(Schema,Server);
			}
			#region Rows accessors
			[System.ComponentModel.Browsable(false)]
			public int Count			{ get { return Rows.Count; } }
			public AssignedRequestCountsByStatusRow this[int index] { get { return (AssignedRequestCountsByStatusRow)Rows[index]; } }
			public void AddAssignedRequestCountsByStatusRow(AssignedRequestCountsByStatusRow row) { Rows.Add(row); }
			/// <summary>
			/// Creates the row and its base rows through the owning DBDataSet's DB object.
			/// </summary>
			public AssignedRequestCountsByStatusRow AddNewAssignedRequestCountsByStatusRow() {
				return (AssignedRequestCountsByStatusRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AssignedRequestCountsByStatus);
			}
			#endregion
			/// <summary>
			/// Makes every row in the table an AssignedRequestCountsByStatusRow, as the casts
			/// elsewhere in this class require.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new AssignedRequestCountsByStatusRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(AssignedRequestCountsByStatusRow);
			}
			/// <summary>
			/// Removes the row outright rather than marking it deleted.
			/// </summary>
			public void RemoveAssignedRequestCountsByStatusRow(AssignedRequestCountsByStatusRow row) {
				Rows.Remove(row);
			}
		}
		#endregion
        #region AssignedRequestCountsByStatusRow
        [Invariant()]
		public class AssignedRequestCountsByStatusRow:System.Data.DataRow {
			internal AssignedRequestCountsByStatusRow(System.Data.DataRowBuilder rb) : base(rb) {}

			/// <summary>
			/// Resolves the assignee through the RequestAssigneeID relation in Path.T.
			/// </summary>
			public dsMB.RequestAssigneeRow RequestAssigneeIDParentRow { get {
					return (dsMB.RequestAssigneeRow)Path.T.AssignedRequestCountsByStatus.F.RequestAssigneeID.GetParentRow(this);
					}
				}
			/// <summary>
			/// Resolves the status row through the RequestStateHistoryStatusID relation in Path.T.
			/// </summary>
			public dsMB.RequestStateHistoryStatusRow RequestStateHistoryStatusIDParentRow { get {
					return (dsMB.RequestStateHistoryStatusRow)Path.T.AssignedRequestCountsByStatus.F.RequestStateHistoryStatusID.GetParentRow(this);
					}
				}
			// Type-safe accessors to the column values in the fields.
	        // Note that column names that contain a period . are named with the period replaced by an underscore since the field name is a C# variable.
            private AssignedRequestCountsByStatusRow.FAccessor _F;
			/// <summary>
			/// Built on first access and reused for this row.
			/// </summary>
			public AssignedRequestCountsByStatusRow.FAccessor F { get {
					if (_F==null)
							_F=new AssignedRequestCountsByStatusRow.FAccessor(this);
					return _F;
				}
			}
            #region F field accessor
            [Invariant]
            public class FAccessor {
                private readonly AssignedRequestCountsByStatusDataTable this_table;
                private readonly AssignedRequestCountsByStatusRow this_row;
                public FAccessor(AssignedRequestCountsByStatusRow this_row) {
					// The row must belong to an AssignedRequestCountsByStatusDataTable, or this
					// cast throws.
					this_table=(AssignedRequestCountsByStatusDataTable)this_row.Table;
                    this.this_row=this_row;
                }
                /// <summary>
                /// Read-only key, converted to Guid through the schema type.
                /// </summary>
                public System.Guid Id             { get { return (System.Guid)        Schema.T.AssignedRequestCountsByStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
                public System.Guid RequestAssigneeID { get { return (System.Guid)    Schema.T.AssignedRequestCountsByStatus.F.RequestAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row],typeof(System.Guid)); } set { this_table.F.RequestAssigneeID[this_row]=value; }}
                /// <summary>
                /// The status reference is converted to Guid on read and stored unconverted on
                /// write.
                /// </summary>
                public System.Guid RequestStateHistoryStatusID { get { return (System.Guid)    Schema.T.AssignedRequestCountsByStatus.F.RequestStateHistoryStatusID.EffectiveType.GenericAsNativeType(this_table.F.RequestStateHistoryStatusID[this_row],typeof(System.Guid)); } set { this_table.F.RequestStateHistoryStatusID[this_row]=value; }}
                /// <summary>
                /// The count is unboxed to int, so the conversion must return exactly an int.
                /// </summary>
                public int RequestCount { get { return (int)     Schema.T.AssignedRequestCountsByStatus.F.RequestCount.EffectiveType.GenericAsNativeType(this_table.F.RequestCount[this_row],typeof(int)); } set { this_table.F.RequestCount[this_row]=value; }}
            }
            #endregion
        }
		#endregion
        #region RequestStateHistoryStatusDataTable
        [Invariant()]
		public partial class RequestStateHistoryStatusDataTable:DBIDataTable {
			/// <summary>
			/// As with the other tables, schema columns come first, and any later column change
			/// drops the cached accessor.
			/// </summary>
			internal RequestStateHistoryStatusDataTable(DBI_Table tableSchema,IServer s) : base(tableSchema,s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged+=(sender,ea)=>{_F=null;};
			}
            /// <summary>
            /// Cached accessor of this table's columns, rebuilt on the next F access after a reset.
            /// </summary>
            private RequestStateHistoryStatusDataTable.FAccessor _F;
            internal RequestStateHistoryStatusDataTable.FAccessor F {
                get {
                    if (_F==null)
							_F=new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Keeps clones and copies typed and bound to the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestStateHistoryStatusDataTable(Schema,Server);
			}
			#region Rows accessors
			[System.ComponentModel.Browsable(false)]
			public int Count			{ get { return Rows.Count; } }
			/// <summary>
			/// Casts each stored row to the typed row class and throws for an index outside the row
			/// range.
			/// </summary>
			public RequestStateHistoryStatusRow this[int index] { get { return (RequestStateHistoryStatusRow)Rows[index]; } }
			public void AddRequestStateHistoryStatusRow(RequestStateHistoryStatusRow row) { Rows.Add(row); }
			/// <summary>
			/// Creation goes through the owning DBDataSet's DB object with this table's schema, so
			/// base rows are added too.
			/// </summary>
			public RequestStateHistoryStatusRow AddNewRequestStateHistoryStatusRow() {
				return (RequestStateHistoryStatusRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.RequestStateHistoryStatus);
			}
			#endregion
        }
		#endregion
	}
    #endregion
}
