/*
 * Typed in-memory tables and rows for several request-related record sets and for email parts, all
 * built on DBIDataTable. Each table sets up its columns from its schema and caches references to
 * them by name in an accessor, which it discards whenever the column set changes. Each row has its
 * own accessor. Its properties read the raw column value, convert it through the schema field's
 * effective type to a CLR type and cast it, and they write values back unchanged. Rows are created
 * only through the table's row builder, and AddNew calls go through the owning DBDataSet's
 * database object. Parent-row properties follow schema paths to related request-state and history
 * rows.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
	public partial class RequestExtrasRow : System.Data.DataRow {
		#pragma warning restore 1591

		public partial class FAccessor {
			#pragma warning disable 1591
			/// <summary>
			/// Reads the stored value for this accessor's row through the table's cached column,
			/// asks the RequestExtras schema field's effective type to convert it to TimeSpan?,
			/// then casts the result. The setter stores the value as given, with no conversion
			/// back. Every property in these accessors follows this read and write pattern for its
			/// own field.
			/// </summary>
			public System.TimeSpan? InNewDuration { 
				get {
					return (System.TimeSpan?)Schema.T.RequestExtras.F.InNewDuration.EffectiveType.GenericAsNativeType(this_table.F.InNewDuration[this_row], typeof(System.TimeSpan?));
				}
				set {
					this_table.F.InNewDuration[this_row]=value;
				}
			}
			public System.TimeSpan? InProgressDuration { 
				get {
					return (System.TimeSpan?)Schema.T.RequestExtras.F.InProgressDuration.EffectiveType.GenericAsNativeType(this_table.F.InProgressDuration[this_row], typeof(System.TimeSpan?));
				}
				set {
					this_table.F.InProgressDuration[this_row]=value;
				}
			}
			public System.TimeSpan? Lifetime { 
				get {
					return (System.TimeSpan?)Schema.T.RequestExtras.F.Lifetime.EffectiveType.GenericAsNativeType(this_table.F.Lifetime[this_row], typeof(System.TimeSpan?));
				}
				set {
					this_table.F.Lifetime[this_row]=value;
				}
			}
			/// <summary>
			/// The target type is nullable Int32, so when the conversion returns null the cast
			/// gives null instead of throwing.
			/// </summary>
			public System.Int32? CountOfLinkedWorkOrders { 
				get {
					return (System.Int32?)Schema.T.RequestExtras.F.CountOfLinkedWorkOrders.EffectiveType.GenericAsNativeType(this_table.F.CountOfLinkedWorkOrders[this_row], typeof(System.Int32?));
				}
				set {
					this_table.F.CountOfLinkedWorkOrders[this_row]=value;
				}
			}
			/// <summary>
			/// Casting a null object to string gives null, so a null conversion result passes
			/// straight through to the caller.
			/// </summary>
			public string RequestAssigneesAsText { 
				get {
					return (string)Schema.T.RequestExtras.F.RequestAssigneesAsText.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneesAsText[this_row], typeof(string));
				}
				set {
					this_table.F.RequestAssigneesAsText[this_row]=value;
				}
			}
			#pragma warning restore 1591
		}
	}
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed table for request state transitions. It adds lazy column lookup, typed indexing and
	/// typed row creation on top of DBIDataTable.
	/// </summary>
	[Invariant]
	public class RequestStateTransitionDataTable : DBIDataTable {
		#pragma warning restore 1591
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		/// <summary>
		/// The schema is kept by the base class and is used again by CreateInstance and by the
		/// accessors' conversions.
		/// </summary>
		internal RequestStateTransitionDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
		#pragma warning restore 1591
			// Columns must exist before F is first read. The accessor looks them up by name, and
			// DataColumnCollection returns null for a missing name, which would leave that
			// accessor field null.
			Schema.InitColumns(this);
			// Adding or removing a column drops the cached accessor, so the next F read looks
			// every column up again. Without this, F would keep returning column references from
			// the earlier column set.
			Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F=null;
			};
		}
		#pragma warning disable 1591
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		internal FAccessor F {
			get {
				// Built on first use and reused until the column-change handler clears it.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// DataTable.Clone and Copy create the new table through this method. A clone is therefore
		/// again this typed table with the same schema and server, not a plain DataTable.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new RequestStateTransitionDataTable(Schema, Server);
		}
		#pragma warning disable 1591
		/// <summary>
		/// Count equals Rows.Count. Browsable(false) keeps it out of designer property lists.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return Rows.Count;
			}
		}
		/// <summary>
		/// Casts the row at index to the typed row. DataRowCollection throws
		/// IndexOutOfRangeException for any index outside 0 to Count-1.
		/// </summary>
		public new RequestStateTransitionRow this[int index] {
			get {
				return (RequestStateTransitionRow)Rows[index];
			}
		}
		/// <summary>
		/// DataRowCollection.Add throws ArgumentException if the row already belongs to this or
		/// another table.
		/// </summary>
		public void AddRequestStateTransitionRow(RequestStateTransitionRow row) {
			Rows.Add(row);
		}
		/// <summary>
		/// Needs the table to sit in a DBDataSet. With no DataSet, the cast yields null and reading
		/// DB throws NullReferenceException. A DataSet of another type throws InvalidCastException.
		/// The row comes from the database object for the RequestStateTransition schema table and
		/// is cast back to the typed row.
		/// </summary>
		public new RequestStateTransitionRow AddNewRequestStateTransitionRow() {
			return (RequestStateTransitionRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RequestStateTransition));
		}
		/// <summary>
		/// DataTable.NewRow builds rows through this override, so each row in the table is a
		/// RequestStateTransitionRow. The indexer and the row accessor's table cast rely on that.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
			return new RequestStateTransitionRow(builder);
		}
		/// <summary>
		/// DataTable uses this type when it creates row arrays for this table.
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(RequestStateTransitionRow);
		}
		/// <summary>
		/// DataRowCollection.Remove takes the row out of the collection entirely, unlike
		/// DataRow.Delete, which leaves it in place marked Deleted.
		/// </summary>
		public void RemoveRequestStateTransitionRow(RequestStateTransitionRow row) {
			Rows.Remove(row);
		}
		/// <summary>
		/// Holds one column reference per field, captured by name when the accessor is built. A
		/// name missing at that moment leaves its field null until the accessor is rebuilt.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn Operation;
			public readonly DBIDataColumn OperationHint;
			public readonly DBIDataColumn CanTransitionWithoutUI;
			public readonly DBIDataColumn CopyStatusFromPrevious;
			public readonly DBIDataColumn FromStateID;
			public readonly DBIDataColumn ToStateID;
			public readonly DBIDataColumn Rank;
			public readonly DBIDataColumn RightName;
			public FAccessor(RequestStateTransitionDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				Operation = (DBIDataColumn)t.Columns["Operation"];
				OperationHint = (DBIDataColumn)t.Columns["OperationHint"];
				CanTransitionWithoutUI = (DBIDataColumn)t.Columns["CanTransitionWithoutUI"];
				CopyStatusFromPrevious = (DBIDataColumn)t.Columns["CopyStatusFromPrevious"];
				FromStateID = (DBIDataColumn)t.Columns["FromStateID"];
				ToStateID = (DBIDataColumn)t.Columns["ToStateID"];
				Rank = (DBIDataColumn)t.Columns["Rank"];
				RightName = (DBIDataColumn)t.Columns["RightName"];
			}
		}
	} // end of class RequestStateTransitionDataTable
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed row for a state transition. It reaches its values through F and its two linked request
	/// states through the parent-row properties.
	/// </summary>
	[Invariant]
	public class RequestStateTransitionRow : System.Data.DataRow {
		#pragma warning restore 1591
		// ReSharper disable InconsistentNaming
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		public FAccessor F {
			get {
				// Cached per row and never reset. This holds up after column changes because the
				// accessor stores only the row and its table and goes through this_table.F on
				// every read or write.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// Internal, so rows are made only by the table's NewRowFromBuilder.
		/// </summary>
		internal RequestStateTransitionRow(System.Data.DataRowBuilder rb) : base(rb) {
			// ReSharper restore ReplaceWithSingleCallToSingleOrDefault
		}
		#pragma warning disable 1591
		/// <summary>
		/// Follows the FromStateID path to the referenced RequestStateRow and casts it.
		/// </summary>
		public RequestStateRow FromStateIDParentRow { 
			get {
				return (RequestStateRow)Path.T.RequestStateTransition.F.FromStateID.GetParentRow(this);
			} 
		}
		/// <summary>
		/// Uses a separate path from FromStateIDParentRow, so the same request-state table can be
		/// reached through either end of a transition.
		/// </summary>
		public RequestStateRow ToStateIDParentRow { 
			get {
				return (RequestStateRow)Path.T.RequestStateTransition.F.ToStateID.GetParentRow(this);
			} 
		}
		#pragma warning restore 1591

		[Invariant()]
		public class FAccessor {
			private readonly RequestStateTransitionDataTable this_table;
			private readonly RequestStateTransitionRow this_row;
			/// <summary>
			/// DataRow.Table is the table that built the row, and only
			/// RequestStateTransitionDataTable builds this row type, so this cast matches.
			/// </summary>
			public FAccessor(RequestStateTransitionRow this_row) {
				this_table = (RequestStateTransitionDataTable)this_row.Table;
				this.this_row = this_row;
			}
			#pragma warning disable 1591
			/// <summary>
			/// Has a getter only, so Id cannot be written through the accessor. The cast unboxes to
			/// a non-nullable Guid, so a null conversion result would throw NullReferenceException.
			/// </summary>
			public System.Guid Id { 
				get {
					return (System.Guid)Schema.T.RequestStateTransition.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				}
			}
			/// <summary>
			/// Converted with typeof(SimpleKey) as the target. The setter writes the SimpleKey
			/// value into the column unconverted.
			/// </summary>
			public SimpleKey Operation { 
				get {
					return (SimpleKey)Schema.T.RequestStateTransition.F.Operation.EffectiveType.GenericAsNativeType(this_table.F.Operation[this_row], typeof(SimpleKey));
				}
				set {
					this_table.F.Operation[this_row]=value;
				}
			}
			public SimpleKey OperationHint { 
				get {
					return (SimpleKey)Schema.T.RequestStateTransition.F.OperationHint.EffectiveType.GenericAsNativeType(this_table.F.OperationHint[this_row], typeof(SimpleKey));
				}
				set {
					this_table.F.OperationHint[this_row]=value;
				}
			}
			/// <summary>
			/// Non-nullable Boolean, so a null conversion result would throw when unboxed, as it
			/// would for the other non-nullable fields.
			/// </summary>
			public System.Boolean CanTransitionWithoutUI { 
				get {
					return (System.Boolean)Schema.T.RequestStateTransition.F.CanTransitionWithoutUI.EffectiveType.GenericAsNativeType(this_table.F.CanTransitionWithoutUI[this_row], typeof(System.Boolean));
				}
				set {
					this_table.F.CanTransitionWithoutUI[this_row]=value;
				}
			}
			public System.Boolean CopyStatusFromPrevious { 
				get {
					return (System.Boolean)Schema.T.RequestStateTransition.F.CopyStatusFromPrevious.EffectiveType.GenericAsNativeType(this_table.F.CopyStatusFromPrevious[this_row], typeof(System.Boolean));
				}
				set {
					this_table.F.CopyStatusFromPrevious[this_row]=value;
				}
			}
			public System.Guid FromStateID { 
				get {
					return (System.Guid)Schema.T.RequestStateTransition.F.FromStateID.EffectiveType.GenericAsNativeType(this_table.F.FromStateID[this_row], typeof(System.Guid));
				}
				set {
					this_table.F.FromStateID[this_row]=value;
				}
			}
			public System.Guid ToStateID { 
				get {
					return (System.Guid)Schema.T.RequestStateTransition.F.ToStateID.EffectiveType.GenericAsNativeType(this_table.F.ToStateID[this_row], typeof(System.Guid));
				}
				set {
					this_table.F.ToStateID[this_row]=value;
				}
			}
			/// <summary>
			/// Rank is an Int16, so it holds values from -32768 to 32767.
			/// </summary>
			public System.Int16 Rank { 
				get {
					return (System.Int16)Schema.T.RequestStateTransition.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row], typeof(System.Int16));
				}
				set {
					this_table.F.Rank[this_row]=value;
				}
			}
			/// <summary>
			/// String field, so a null conversion result comes back as null.
			/// </summary>
			public string RightName { 
				get {
					return (string)Schema.T.RequestStateTransition.F.RightName.EffectiveType.GenericAsNativeType(this_table.F.RightName[this_row], typeof(string));
				}
				set {
					this_table.F.RightName[this_row]=value;
				}
			}
			#pragma warning restore 1591
		}
	}
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed table linking a request state history record to the one before it, through three
	/// columns.
	/// </summary>
	[Invariant]
	public class RequestStateHistoryReportDataTable : DBIDataTable {
		#pragma warning restore 1591
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		/// <summary>
		/// Builds its columns and resets its cached accessor on column changes, in the same order
		/// as the transition table.
		/// </summary>
		internal RequestStateHistoryReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
		#pragma warning restore 1591
			Schema.InitColumns(this);
			Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F=null;
			};
		}
		#pragma warning disable 1591
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		internal FAccessor F {
			get {
				// Lazily built, and rebuilt after the column-change handler clears it.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// Keeps clones and copies typed, with the same schema and server.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new RequestStateHistoryReportDataTable(Schema, Server);
		}
		#pragma warning disable 1591
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return Rows.Count;
			}
		}
		/// <summary>
		/// Casts the row at index. An index outside 0 to Count-1 throws IndexOutOfRangeException.
		/// </summary>
		public new RequestStateHistoryReportRow this[int index] {
			get {
				return (RequestStateHistoryReportRow)Rows[index];
			}
		}
		public void AddRequestStateHistoryReportRow(RequestStateHistoryReportRow row) {
			Rows.Add(row);
		}
		/// <summary>
		/// Fails unless the table belongs to a DBDataSet: a missing DataSet makes the DB read
		/// throw, and a DataSet of another type fails the cast.
		/// </summary>
		public new RequestStateHistoryReportRow AddNewRequestStateHistoryReportRow() {
			return (RequestStateHistoryReportRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RequestStateHistoryReport));
		}
		/// <summary>
		/// Makes DataTable.NewRow produce this typed row.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
			return new RequestStateHistoryReportRow(builder);
		}
		protected override System.Type GetRowType() {
			return typeof(RequestStateHistoryReportRow);
		}
		/// <summary>
		/// Removes the row from the collection outright rather than marking it Deleted.
		/// </summary>
		public void RemoveRequestStateHistoryReportRow(RequestStateHistoryReportRow row) {
			Rows.Remove(row);
		}
		/// <summary>
		/// Caches the Id and the two history-link columns by name.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn RequestStateHistoryID;
			public readonly DBIDataColumn PreviousRequestStateHistoryID;
			public FAccessor(RequestStateHistoryReportDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				RequestStateHistoryID = (DBIDataColumn)t.Columns["RequestStateHistoryID"];
				PreviousRequestStateHistoryID = (DBIDataColumn)t.Columns["PreviousRequestStateHistoryID"];
			}
		}
	} // end of class RequestStateHistoryReportDataTable
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed history-report row with two parent links into the same history table.
	/// </summary>
	[Invariant]
	public class RequestStateHistoryReportRow : System.Data.DataRow {
		#pragma warning restore 1591
		// ReSharper disable InconsistentNaming
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		public FAccessor F {
			get {
				// Cached for the row's lifetime, and it looks up columns through the table's
				// current accessor each time.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		internal RequestStateHistoryReportRow(System.Data.DataRowBuilder rb) : base(rb) {
			// ReSharper restore ReplaceWithSingleCallToSingleOrDefault
		}
		#pragma warning disable 1591
		/// <summary>
		/// Resolves RequestStateHistoryID through its schema path to the history row it refers to.
		/// </summary>
		public RequestStateHistoryRow RequestStateHistoryIDParentRow { 
			get {
				return (RequestStateHistoryRow)Path.T.RequestStateHistoryReport.F.RequestStateHistoryID.GetParentRow(this);
			} 
		}
		/// <summary>
		/// Same parent row type, reached through the PreviousRequestStateHistoryID path instead.
		/// </summary>
		public RequestStateHistoryRow PreviousRequestStateHistoryIDParentRow { 
			get {
				return (RequestStateHistoryRow)Path.T.RequestStateHistoryReport.F.PreviousRequestStateHistoryID.GetParentRow(this);
			} 
		}
		#pragma warning restore 1591

		[Invariant()]
		public class FAccessor {
			private readonly RequestStateHistoryReportDataTable this_table;
			private readonly RequestStateHistoryReportRow this_row;
			public FAccessor(RequestStateHistoryReportRow this_row) {
				// The cast holds because only RequestStateHistoryReportDataTable builds this row
				// type.
				this_table = (RequestStateHistoryReportDataTable)this_row.Table;
				this.this_row = this_row;
			}
			#pragma warning disable 1591
			/// <summary>
			/// Read-only through the accessor. A null conversion result would throw when unboxed to
			/// Guid.
			/// </summary>
			public System.Guid Id { 
				get {
					return (System.Guid)Schema.T.RequestStateHistoryReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				}
			}
			public System.Guid RequestStateHistoryID { 
				get {
					return (System.Guid)Schema.T.RequestStateHistoryReport.F.RequestStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.RequestStateHistoryID[this_row], typeof(System.Guid));
				}
				set {
					this_table.F.RequestStateHistoryID[this_row]=value;
				}
			}
			/// <summary>
			/// Nullable Guid, so a null conversion result stays null, unlike the non-nullable
			/// RequestStateHistoryID above.
			/// </summary>
			public System.Guid? PreviousRequestStateHistoryID { 
				get {
					return (System.Guid?)Schema.T.RequestStateHistoryReport.F.PreviousRequestStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.PreviousRequestStateHistoryID[this_row], typeof(System.Guid?));
				}
				set {
					this_table.F.PreviousRequestStateHistoryID[this_row]=value;
				}
			}
			#pragma warning restore 1591
		}
	}
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed table with an Id, a 64-bit SpoiledValue and a string FormattedValue.
	/// </summary>
	[Invariant]
	public class RequestSequenceCounterDataTable : DBIDataTable {
		#pragma warning restore 1591
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		/// <summary>
		/// Sets up its columns from the schema first, then clears the cached accessor whenever the
		/// column set changes.
		/// </summary>
		internal RequestSequenceCounterDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
		#pragma warning restore 1591
			Schema.InitColumns(this);
			Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F=null;
			};
		}
		#pragma warning disable 1591
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		internal FAccessor F {
			get {
				// Lazily built column accessor, reset by the constructor's handler.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// Clones and copies stay typed with this table's schema and server.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new RequestSequenceCounterDataTable(Schema, Server);
		}
		#pragma warning disable 1591
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return Rows.Count;
			}
		}
		/// <summary>
		/// Typed row at index. An out-of-range index throws IndexOutOfRangeException.
		/// </summary>
		public new RequestSequenceCounterRow this[int index] {
			get {
				return (RequestSequenceCounterRow)Rows[index];
			}
		}
		public void AddRequestSequenceCounterRow(RequestSequenceCounterRow row) {
			Rows.Add(row);
		}
		/// <summary>
		/// The new row comes from the DBDataSet's database object for the RequestSequenceCounter
		/// schema table, so the table must belong to a DBDataSet.
		/// </summary>
		public new RequestSequenceCounterRow AddNewRequestSequenceCounterRow() {
			return (RequestSequenceCounterRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.RequestSequenceCounter));
		}
		/// <summary>
		/// Makes NewRow return this table's row type.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
			return new RequestSequenceCounterRow(builder);
		}
		protected override System.Type GetRowType() {
			return typeof(RequestSequenceCounterRow);
		}
		/// <summary>
		/// Takes the row out of the collection instead of marking it Deleted.
		/// </summary>
		public void RemoveRequestSequenceCounterRow(RequestSequenceCounterRow row) {
			Rows.Remove(row);
		}
		/// <summary>
		/// Column references for the three fields, looked up by name once per accessor instance.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn SpoiledValue;
			public readonly DBIDataColumn FormattedValue;
			public FAccessor(RequestSequenceCounterDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				SpoiledValue = (DBIDataColumn)t.Columns["SpoiledValue"];
				FormattedValue = (DBIDataColumn)t.Columns["FormattedValue"];
			}
		}
	} // end of class RequestSequenceCounterDataTable
	#pragma warning restore 1591

	#pragma warning disable 1591
	[Invariant]
	public class RequestSequenceCounterRow : System.Data.DataRow {
		#pragma warning restore 1591
		// ReSharper disable InconsistentNaming
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		public FAccessor F {
			get {
				// Built on first use, and it reads columns through the table's accessor on every
				// call.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		internal RequestSequenceCounterRow(System.Data.DataRowBuilder rb) : base(rb) {
			// ReSharper restore ReplaceWithSingleCallToSingleOrDefault
		}
		#pragma warning disable 1591

		[Invariant()]
		public class FAccessor {
			private readonly RequestSequenceCounterDataTable this_table;
			private readonly RequestSequenceCounterRow this_row;
			/// <summary>
			/// Pairs the row with its owning table, which is always a
			/// RequestSequenceCounterDataTable because that table builds these rows.
			/// </summary>
			public FAccessor(RequestSequenceCounterRow this_row) {
				this_table = (RequestSequenceCounterDataTable)this_row.Table;
				this.this_row = this_row;
			}
			#pragma warning disable 1591
			/// <summary>
			/// No setter, so the accessor cannot change Id. Unboxing to Guid throws if the
			/// conversion returns null.
			/// </summary>
			public System.Guid Id { 
				get {
					return (System.Guid)Schema.T.RequestSequenceCounter.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
				}
			}
			/// <summary>
			/// Converted to a non-nullable Int64 before casting, so a null conversion result would
			/// throw.
			/// </summary>
			public System.Int64 SpoiledValue { 
				get {
					return (System.Int64)Schema.T.RequestSequenceCounter.F.SpoiledValue.EffectiveType.GenericAsNativeType(this_table.F.SpoiledValue[this_row], typeof(System.Int64));
				}
				set {
					this_table.F.SpoiledValue[this_row]=value;
				}
			}
			/// <summary>
			/// String field, so a null conversion result comes back as null.
			/// </summary>
			public string FormattedValue { 
				get {
					return (string)Schema.T.RequestSequenceCounter.F.FormattedValue.EffectiveType.GenericAsNativeType(this_table.F.FormattedValue[this_row], typeof(string));
				}
				set {
					this_table.F.FormattedValue[this_row]=value;
				}
			}
			#pragma warning restore 1591
		}
	}
	#pragma warning restore 1591

	#pragma warning disable 1591
	/// <summary>
	/// Typed table for email parts, with twelve columns reached through its accessor.
	/// </summary>
	[Invariant]
	public class EmailPartDataTable : DBIDataTable {
		#pragma warning restore 1591
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		/// <summary>
		/// Same setup as the other tables: schema columns first, then the handler that discards the
		/// accessor on column changes.
		/// </summary>
		internal EmailPartDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
		#pragma warning restore 1591
			Schema.InitColumns(this);
			Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_F=null;
			};
		}
		#pragma warning disable 1591
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		internal FAccessor F {
			get {
				// Lazily built, and rebuilt after any column change.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// Keeps clones and copies as EmailPartDataTable with the same schema and server.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new EmailPartDataTable(Schema, Server);
		}
		#pragma warning disable 1591
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return Rows.Count;
			}
		}
		/// <summary>
		/// Casts the row at index to EmailPartRow. An index outside 0 to Count-1 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public new EmailPartRow this[int index] {
			get {
				return (EmailPartRow)Rows[index];
			}
		}
		public void AddEmailPartRow(EmailPartRow row) {
			Rows.Add(row);
		}
		/// <summary>
		/// Requires the table to be inside a DBDataSet, whose database object creates the row for
		/// the EmailPart schema table.
		/// </summary>
		public new EmailPartRow AddNewEmailPartRow() {
			return (EmailPartRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.EmailPart));
		}
		/// <summary>
		/// DataTable.NewRow goes through here, so every row is an EmailPartRow.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
			return new EmailPartRow(builder);
		}
		protected override System.Type GetRowType() {
			return typeof(EmailPartRow);
		}
		/// <summary>
		/// Removes the row from the collection outright rather than leaving it marked Deleted.
		/// </summary>
		public void RemoveEmailPartRow(EmailPartRow row) {
			Rows.Remove(row);
		}
		/// <summary>
		/// Caches the twelve email-part columns by name. Any name absent when the accessor is built
		/// leaves that field null.
		/// </summary>
		internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn ParentID;
			public readonly DBIDataColumn EmailRequestID;
			public readonly DBIDataColumn ContentType;
			public readonly DBIDataColumn ContentTypeDisposition;
			public readonly DBIDataColumn ContentEncoding;
			public readonly DBIDataColumn Header;
			public readonly DBIDataColumn ContentLength;
			public readonly DBIDataColumn Name;
			public readonly DBIDataColumn FileName;
			public readonly DBIDataColumn Order;
			public readonly DBIDataColumn Content;
			public FAccessor(EmailPartDataTable t) {
				Id = (DBIDataColumn)t.Columns["Id"];
				ParentID = (DBIDataColumn)t.Columns["ParentID"];
				EmailRequestID = (DBIDataColumn)t.Columns["EmailRequestID"];
				ContentType = (DBIDataColumn)t.Columns["ContentType"];
				ContentTypeDisposition = (DBIDataColumn)t.Columns["ContentTypeDisposition"];
				ContentEncoding = (DBIDataColumn)t.Columns["ContentEncoding"];
				Header = (DBIDataColumn)t.Columns["Header"];
				ContentLength = (DBIDataColumn)t.Columns["ContentLength"];
				Name = (DBIDataColumn)t.Columns["Name"];
				FileName = (DBIDataColumn)t.Columns["FileName"];
				Order = (DBIDataColumn)t.Columns["Order"];
				Content = (DBIDataColumn)t.Columns["Content"];
			}
		}
	} // end of class EmailPartDataTable
	#pragma warning restore 1591

	#pragma warning disable 1591
	[Invariant]
	public partial class EmailPartRow : System.Data.DataRow {
		#pragma warning restore 1591
		// ReSharper disable InconsistentNaming
		// ReSharper disable ReplaceWithSingleCallToSingleOrDefault
		#pragma warning disable 1591
		private FAccessor _F;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="F", Justification="Naming Standard External to Team TelvaLix")]
		public FAccessor F {
			get {
				// Created on first read and kept for the row's lifetime.
				return _F ?? (_F=new FAccessor(this));
			}
		}
		#pragma warning restore 1591
		/// <summary>
		/// Internal, so email-part rows come only from the table's NewRowFromBuilder.
		/// </summary>
		internal EmailPartRow(System.Data.DataRowBuilder rb) : base(rb) {
			// ReSharper restore ReplaceWithSingleCallToSingleOrDefault
		}
	}
	#pragma warning restore 1591
	}
}
