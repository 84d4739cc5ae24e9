/*
 * Typed table and row classes for four tables of the dsMB data set: request state history
 * statuses, request transitions, access codes and e-mail requests. Each table looks up its columns
 * by name once and keeps them in a cached column accessor. The three table constructors shown here
 * throw that cache away whenever the column collection changes. Each row lazily builds its own
 * field accessor, which goes back through its table's column accessor on every read and write, so
 * it always sees the table's current columns. Getters convert the stored value through the schema
 * column's effective type, setters store the value as given, and parent and child navigation goes
 * through dsMB.Path relations whose results are cast to the typed row classes.
 */
namespace Dalsavik.TelvaLix.Database {
	using global::System;
	using global::System.IO;
	using global::System.Data;
	using global::Dalsavik.Libraries.DBILibrary;
	using global::Dalsavik.Libraries.DBAccess;
	using global::Dalsavik.Libraries.Translation;
	using global::Dalsavik.Libraries.XAF.Database.Layout;
	using global::Dalsavik.Libraries.XAF.Database.Service;
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region RequestStateHistoryStatus
	
		public partial class RequestStateHistoryStatusDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// DataTable.NewRow and row loading call this factory, so every row in this table is a
			/// RequestStateHistoryStatusRow; the casts in the row accessor and the child-row
			/// methods rely on that.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new dsMB.RequestStateHistoryStatusRow(builder);
			}
			/// <summary>
			/// DataTable uses this type when it builds arrays of its rows, so those arrays come out
			/// typed as RequestStateHistoryStatusRow rather than plain DataRow.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(dsMB.RequestStateHistoryStatusRow);
			}
			/// <summary>
			/// Resolves each column by name once so that per-row reads avoid a string lookup.
			/// DataColumnCollection returns null for an unknown name, so a renamed or absent column
			/// leaves its field null, and the first read or write through that field fails.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;

				public FAccessor(RequestStateHistoryStatusDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
			/// <summary>
			/// DataRowCollection.Remove takes the row out of the table entirely, unlike
			/// DataRow.Delete, which leaves the row in place with state Deleted.
			/// </summary>
			public void RemoveRequestStateHistoryStatusRow(RequestStateHistoryStatusRow row) {
				this.Rows.Remove(row);
			}
		}
	
		[Invariant]
		public class RequestStateHistoryStatusRow : global::System.Data.DataRow {
			/// <summary>
			/// Created on the first use of F and kept for the row's lifetime; it stores only the
			/// row and its table, not column objects, so a refreshed table-level column cache is
			/// picked up without rebuilding this.
			/// </summary>
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			internal RequestStateHistoryStatusRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each child-row method asks the relation on the child table's foreign-key column for
			/// the rows whose key equals this row's Id, then casts the returned array to the typed
			/// row array.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.AssignedRequestCountsByStatusRow[] GetAssignedRequestCountsByStatusRequestStateHistoryStatusIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.AssignedRequestCountsByStatusRow[])(dsMB.Path.T.AssignedRequestCountsByStatus.F.RequestStateHistoryStatusID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.RequestCountsByStatusRow[] GetRequestCountsByStatusRequestStateHistoryStatusIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.RequestCountsByStatusRow[])(dsMB.Path.T.RequestCountsByStatus.F.RequestStateHistoryStatusID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.RequestStateHistoryRow[] GetRequestStateHistoryRequestStateHistoryStatusIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.RequestStateHistoryRow[])(dsMB.Path.T.RequestStateHistory.F.RequestStateHistoryStatusID.GetChildRows(this)));
			}
			[Invariant]
			public class FAccessor {
				private readonly RequestStateHistoryStatusDataTable this_table;
				private readonly RequestStateHistoryStatusRow this_row;
			
				public FAccessor(RequestStateHistoryStatusRow this_row) {
					// A row made by NewRowFromBuilder reports its table even before it is added to
					// the Rows collection, so this cast holds for detached rows as well.
					this.this_table = (RequestStateHistoryStatusDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Id has no setter. The stored value is converted to Guid by the schema type, and
				/// if that conversion returns null, the unboxing cast throws instead of yielding a
				/// default Guid.
				/// </summary>
				public Guid Id { get {
					return (Guid)dsMB.Schema.T.RequestStateHistoryStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
				}}
				#region Code
			
				/// <summary>
				/// The getter converts through the schema column type, but the setter writes the
				/// value straight into the column with no conversion or validation here.
				/// </summary>
				public string Code { get {
					return (string)dsMB.Schema.T.RequestStateHistoryStatus.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
				} set {
					this_table.F.Code[this_row] = value;
				}}
				#endregion Code
				/// <summary>
				/// Declared as a nullable DateTime, so an unset value comes back as null rather
				/// than throwing the way the non-nullable Guid getters do.
				/// </summary>
				public System.DateTime? Hidden { get {
					return (System.DateTime?)dsMB.Schema.T.RequestStateHistoryStatus.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
				} set {
					this_table.F.Hidden[this_row] = value;
				}}
				#region Desc
			
				public string Desc { get {
					return (string)dsMB.Schema.T.RequestStateHistoryStatus.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
				} set {
					this_table.F.Desc[this_row] = value;
				}}
				#endregion Desc
				#region Comment
			
				public string Comment { get {
					return (string)dsMB.Schema.T.RequestStateHistoryStatus.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
				} set {
					this_table.F.Comment[this_row] = value;
				}}
				#endregion Comment
			}
		}

		#endregion RequestStateHistoryStatus
		#region ManageRequestTransition
	
		[Invariant]
		public class ManageRequestTransitionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cached column accessor for this table; the constructor's CollectionChanged handler
			/// resets it to null so the next use of F rebuilds it from the current columns.
			/// </summary>
			private ManageRequestTransitionDataTable.FAccessor _F;

			internal ManageRequestTransitionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the handler is attached, so building
				// them does not trigger the cache reset; nothing is cached yet at that point
				// anyway.
				this.Schema.InitColumns(this);
				// Any later add or remove of a column clears the cache. Without this, F would keep
				// returning column objects that may no longer belong to the table.
				Columns.CollectionChanged += new global::System.ComponentModel.CollectionChangeEventHandler((object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; });
			}
			internal FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			/// <summary>
			/// DataTable.Clone and Copy create the new table through this override. Passing the
			/// same schema and server keeps the copy typed and bound to the same schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new ManageRequestTransitionDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Hidden from property grids and designers; it simply mirrors Rows.Count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Throws for an index outside 0..Count-1. The cast holds because NewRowFromBuilder
			/// only ever creates ManageRequestTransitionRow instances.
			/// </summary>
			public ManageRequestTransitionRow this[int index] {
				get {
					return ((ManageRequestTransitionRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Adds a row the caller has already built and filled; no other rows are created.
			/// </summary>
			public void AddManageRequestTransitionRow(ManageRequestTransitionRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Unlike AddManageRequestTransitionRow, this creates the row through the owning data
			/// set's DB service, together with rows for any base tables. It needs the table to
			/// belong to a DBDataSet: with no data set, the call fails at .DB.
			/// </summary>
			public ManageRequestTransitionRow AddNewManageRequestTransitionRow() {
				return ((ManageRequestTransitionRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.ManageRequestTransition)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ManageRequestTransitionRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(ManageRequestTransitionRow);
			}
			/// <summary>
			/// Holds one column reference for each of the five columns this table's row accessor
			/// reads and writes; each is looked up by its exact column name.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestStateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderStateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ChangeToRequestStateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CommentToRequestorUserMessageKeyID;

				public FAccessor(ManageRequestTransitionDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RequestStateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestStateID"];
					WorkOrderStateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderStateID"];
					ChangeToRequestStateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ChangeToRequestStateID"];
					CommentToRequestorUserMessageKeyID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CommentToRequestorUserMessageKeyID"];
				}
			}
			/// <summary>
			/// The row leaves the collection outright rather than being marked Deleted.
			/// </summary>
			public void RemoveManageRequestTransitionRow(ManageRequestTransitionRow row) {
				this.Rows.Remove(row);
			}
		}
	
		[Invariant]
		public class ManageRequestTransitionRow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Built on first access and then reused; all state it holds comes from this row.
			/// </summary>
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			internal ManageRequestTransitionRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// The parent is found through the relation on RequestStateID, and the result is cast
			/// to the typed RequestStateRow.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.RequestStateRow RequestStateIDParentRow {
				get {
					return ((Dalsavik.TelvaLix.Database.dsMB.RequestStateRow)(dsMB.Path.T.ManageRequestTransition.F.RequestStateID.GetParentRow(this)));
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.WorkOrderStateRow WorkOrderStateIDParentRow {
				get {
					return ((Dalsavik.TelvaLix.Database.dsMB.WorkOrderStateRow)(dsMB.Path.T.ManageRequestTransition.F.WorkOrderStateID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// A second relation to the same RequestState table, through a separate key column, so
			/// the current state and the target state of a transition resolve independently.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.RequestStateRow ChangeToRequestStateIDParentRow {
				get {
					return ((Dalsavik.TelvaLix.Database.dsMB.RequestStateRow)(dsMB.Path.T.ManageRequestTransition.F.ChangeToRequestStateID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// The key behind this parent is declared Guid? in the accessor below, unlike the three
			/// non-nullable state keys.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.UserMessageKeyRow CommentToRequestorUserMessageKeyIDParentRow {
				get {
					return ((Dalsavik.TelvaLix.Database.dsMB.UserMessageKeyRow)(dsMB.Path.T.ManageRequestTransition.F.CommentToRequestorUserMessageKeyID.GetParentRow(this)));
				}
			}
			[Invariant]
			public class FAccessor {
				private readonly ManageRequestTransitionDataTable this_table;
				private readonly ManageRequestTransitionRow this_row;
			
				public FAccessor(ManageRequestTransitionRow this_row) {
					// The row's table must be a ManageRequestTransitionDataTable; rows created by
					// this table's NewRowFromBuilder always satisfy this.
					this.this_table = (ManageRequestTransitionDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public Guid Id { get {
					return (Guid)dsMB.Schema.T.ManageRequestTransition.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
				}}
				/// <summary>
				/// Foreign keys are exposed as raw Guid values. Setting one changes only the key
				/// column; the ParentRow properties read the relation again on each call, so they
				/// reflect the new key.
				/// </summary>
				public System.Guid RequestStateID { get {
					return (Guid)dsMB.Schema.T.ManageRequestTransition.F.RequestStateID.EffectiveType.GenericAsNativeType(this_table.F.RequestStateID[this_row], typeof(Guid));
				} set {
					this_table.F.RequestStateID[this_row] = value;
				}}
				public System.Guid WorkOrderStateID { get {
					return (Guid)dsMB.Schema.T.ManageRequestTransition.F.WorkOrderStateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateID[this_row], typeof(Guid));
				} set {
					this_table.F.WorkOrderStateID[this_row] = value;
				}}
				/// <summary>
				/// The target request state for the transition; it is stored in its own column,
				/// separate from RequestStateID.
				/// </summary>
				public System.Guid ChangeToRequestStateID { get {
					return (Guid)dsMB.Schema.T.ManageRequestTransition.F.ChangeToRequestStateID.EffectiveType.GenericAsNativeType(this_table.F.ChangeToRequestStateID[this_row], typeof(Guid));
				} set {
					this_table.F.ChangeToRequestStateID[this_row] = value;
				}}
				/// <summary>
				/// Nullable key: the getter converts to Guid?, so a missing value is returned as
				/// null rather than causing an unboxing failure.
				/// </summary>
				public System.Nullable<Guid> CommentToRequestorUserMessageKeyID { get {
					return (System.Guid?)dsMB.Schema.T.ManageRequestTransition.F.CommentToRequestorUserMessageKeyID.EffectiveType.GenericAsNativeType(this_table.F.CommentToRequestorUserMessageKeyID[this_row], typeof(System.Guid?));
				} set {
					this_table.F.CommentToRequestorUserMessageKeyID[this_row] = value;
				}}
			}
		}

		#endregion ManageRequestTransition
		#region AccessCode
	
		[Invariant]
		public class AccessCodeDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Same lazy cache pattern as the other tables: it is null until F is first used and
			/// reset by the column-change handler.
			/// </summary>
			private AccessCodeDataTable.FAccessor _F;

			internal AccessCodeDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// Keeps F consistent after schema-driven or manual column changes, such as columns
				// added or removed after construction.
				Columns.CollectionChanged += new global::System.ComponentModel.CollectionChangeEventHandler((object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; });
			}
			internal FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			protected override global::System.Data.DataTable CreateInstance() {
				// Used by DataTable.Clone and Copy so that copies stay AccessCodeDataTable
				// instances with the same schema and server.
				return new AccessCodeDataTable(this.Schema, this.Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Throws for an index outside 0..Count-1.
			/// </summary>
			public AccessCodeRow this[int index] {
				get {
					return ((AccessCodeRow)(this.Rows[index]));
				}
			}
			public void AddAccessCodeRow(AccessCodeRow row) {
				this.Rows.Add(row);
			}
			public AccessCodeRow AddNewAccessCodeRow() {
				// Goes through the DBDataSet's DB.AddNewRowAndBases with the AccessCode schema
				// table, so related base-table rows are created too; the table must sit inside a
				// DBDataSet.
				return ((AccessCodeRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.AccessCode)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new AccessCodeRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(AccessCodeRow);
			}
			/// <summary>
			/// Column names must match the schema exactly. An unmatched name leaves a null field
			/// here, and the first use of that field fails.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;

				public FAccessor(AccessCodeDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
			public void RemoveAccessCodeRow(AccessCodeRow row) {
				this.Rows.Remove(row);
			}
		}
	
		[Invariant]
		public class AccessCodeRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			internal AccessCodeRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Seven child lookups follow, one for each table that has an AccessCodeID column. Each
			/// returns the rows of that table that point at this access code.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.RequestRow[] GetRequestAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.RequestRow[])(dsMB.Path.T.Request.F.AccessCodeID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.WorkOrderRow[] GetWorkOrderAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.WorkOrderRow[])(dsMB.Path.T.WorkOrder.F.AccessCodeID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.WorkOrderTemplateRow[] GetWorkOrderTemplateAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.WorkOrderTemplateRow[])(dsMB.Path.T.WorkOrderTemplate.F.AccessCodeID.GetChildRows(this)));
			}
			/// <summary>
			/// Report and forecast tables such as this one are reached through the same
			/// AccessCodeID relation pattern as the editable tables above.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.MaintenanceForecastReportRow[] GetMaintenanceForecastReportAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.MaintenanceForecastReportRow[])(dsMB.Path.T.MaintenanceForecastReport.F.AccessCodeID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.ExistingAndForecastResourcesRow[])(dsMB.Path.T.ExistingAndForecastResources.F.AccessCodeID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.ResolvedWorkOrderTemplateRow[])(dsMB.Path.T.ResolvedWorkOrderTemplate.F.AccessCodeID.GetChildRows(this)));
			}
			public Dalsavik.TelvaLix.Database.dsMB.UnitRow[] GetUnitAccessCodeIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.UnitRow[])(dsMB.Path.T.Unit.F.AccessCodeID.GetChildRows(this)));
			}
			[Invariant]
			public class FAccessor {
				private readonly AccessCodeDataTable this_table;
				private readonly AccessCodeRow this_row;
			
				public FAccessor(AccessCodeRow this_row) {
					// Captured once; a row stays with the table that built it, so caching the
					// table here is consistent.
					this.this_table = (AccessCodeDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public Guid Id { get {
					return (Guid)dsMB.Schema.T.AccessCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
				}}
				#region Code
			
				/// <summary>
				/// The setter bypasses the schema type conversion and stores the value as given.
				/// </summary>
				public string Code { get {
					return (string)dsMB.Schema.T.AccessCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
				} set {
					this_table.F.Code[this_row] = value;
				}}
				#endregion Code
				/// <summary>
				/// Returns null when the stored value converts to null; the setter stores a
				/// DateTime or null as passed.
				/// </summary>
				public System.DateTime? Hidden { get {
					return (System.DateTime?)dsMB.Schema.T.AccessCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
				} set {
					this_table.F.Hidden[this_row] = value;
				}}
				#region Desc
			
				public string Desc { get {
					return (string)dsMB.Schema.T.AccessCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
				} set {
					this_table.F.Desc[this_row] = value;
				}}
				#endregion Desc
				#region Comment
			
				public string Comment { get {
					return (string)dsMB.Schema.T.AccessCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
				} set {
					this_table.F.Comment[this_row] = value;
				}}
				#endregion Comment
			}
		}

		#endregion AccessCode
		#region EmailRequest
	
		[Invariant]
		public class EmailRequestDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cache for the twelve column references below; it is reset whenever the column
			/// collection changes.
			/// </summary>
			private EmailRequestDataTable.FAccessor _F;

			internal EmailRequestDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// The reset matters because FAccessor holds direct column references that would
				// otherwise go stale.
				Columns.CollectionChanged += new global::System.ComponentModel.CollectionChangeEventHandler((object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; });
			}
			internal FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			protected override global::System.Data.DataTable CreateInstance() {
				// Keeps clones and copies typed as EmailRequestDataTable with the same schema and
				// server.
				return new EmailRequestDataTable(this.Schema, this.Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public EmailRequestRow this[int index] {
				get {
					return ((EmailRequestRow)(this.Rows[index]));
				}
			}
			public void AddEmailRequestRow(EmailRequestRow row) {
				this.Rows.Add(row);
			}
			public EmailRequestRow AddNewEmailRequestRow() {
				// Creates the row with its base rows through the data set's DB service rather than
				// with Rows.Add; the table must belong to a DBDataSet.
				return ((EmailRequestRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.EmailRequest)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new EmailRequestRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(EmailRequestRow);
			}
			/// <summary>
			/// Resolves all twelve e-mail request columns by name, including the header, message,
			/// subject and dates that this row accessor does not wrap as properties.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestorEmailAddress;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestorEmailDisplayName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ProcessingState;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ProcessedDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn MailHeader;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn MailMessage;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PreferredLanguage;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Subject;

				public FAccessor(EmailRequestDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RequestorEmailAddress = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestorEmailAddress"];
					RequestorEmailDisplayName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestorEmailDisplayName"];
					ProcessingState = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ProcessingState"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					ReceiveDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiveDate"];
					ProcessedDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ProcessedDate"];
					MailHeader = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MailHeader"];
					MailMessage = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MailMessage"];
					RequestID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];
					PreferredLanguage = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PreferredLanguage"];
					Subject = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Subject"];
				}
			}
			/// <summary>
			/// The row is taken out of the collection entirely rather than being marked Deleted.
			/// </summary>
			public void RemoveEmailRequestRow(EmailRequestRow row) {
				this.Rows.Remove(row);
			}
		}
	
		[Invariant]
		public partial class EmailRequestRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

			internal EmailRequestRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Resolves the request row linked through RequestID and casts it to the typed
			/// RequestRow.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.RequestRow RequestIDParentRow {
				get {
					return ((Dalsavik.TelvaLix.Database.dsMB.RequestRow)(dsMB.Path.T.EmailRequest.F.RequestID.GetParentRow(this)));
				}
			}
			/// <summary>
			/// Returns every EmailPart row whose EmailRequestID matches this request.
			/// </summary>
			public Dalsavik.TelvaLix.Database.dsMB.EmailPartRow[] GetEmailPartEmailRequestIDChildRows() {
				return ((Dalsavik.TelvaLix.Database.dsMB.EmailPartRow[])(dsMB.Path.T.EmailPart.F.EmailRequestID.GetChildRows(this)));
			}
			[Invariant]
			public partial class FAccessor {
				private readonly EmailRequestDataTable this_table;
				private readonly EmailRequestRow this_row;
			
				public FAccessor(EmailRequestRow this_row) {
					// Valid for detached rows too, because a row keeps the table that created it.
					this.this_table = (EmailRequestDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only; the conversion result is unboxed to Guid, which throws if it is null.
				/// </summary>
				public Guid Id { get {
					return (Guid)dsMB.Schema.T.EmailRequest.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
				}}
				/// <summary>
				/// The getter converts through the schema type, and the setter stores the given
				/// string as is.
				/// </summary>
				public string RequestorEmailAddress { get {
					return (string)dsMB.Schema.T.EmailRequest.F.RequestorEmailAddress.EffectiveType.GenericAsNativeType(this_table.F.RequestorEmailAddress[this_row], typeof(string));
				} set {
					this_table.F.RequestorEmailAddress[this_row] = value;
				}}
				/// <summary>
				/// Same pattern as the address: the getter converts the stored value to string, and
				/// the setter stores the value unchanged.
				/// </summary>
				public string RequestorEmailDisplayName { get {
					return (string)dsMB.Schema.T.EmailRequest.F.RequestorEmailDisplayName.EffectiveType.GenericAsNativeType(this_table.F.RequestorEmailDisplayName[this_row], typeof(string));
				} set {
					this_table.F.RequestorEmailDisplayName[this_row] = value;
				}}
			}
		}

		#endregion EmailRequest
	}
}
