/*
 * Supplies typed row and table wrappers for three dataset tables: child-row navigation and field
 * accessors for the Request table, and complete table and row classes for PermanentItemLocation
 * and ActualItemLocation. Each table keeps a lazily built FAccessor that looks up its
 * DBIDataColumn objects by name. It drops that cache whenever the column collection changes, so
 * the next use looks the columns up again. Each row keeps its own FAccessor that indexes those
 * table columns with the row. On reads, the accessor converts the raw value through the schema
 * field's EffectiveType.GenericAsNativeType; on writes, it stores the value unconverted. Parent
 * and child navigation goes through the static Path.T relation descriptors, and the result is cast
 * to the typed row or row array.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Security.Permissions;
using System.Xml.Schema;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class RequestRow : System.Data.DataRow {
			/// <summary>
			/// Finds the RequestedWorkOrder rows whose RequestID column refers to this request,
			/// through the relation descriptor in Path.T. The array cast succeeds only if the
			/// returned array's runtime element type is RequestedWorkOrderRow or a subtype;
			/// otherwise it throws InvalidCastException.
			/// </summary>
			public TelvaLix.Database.dsMB.RequestedWorkOrderRow[] GetRequestedWorkOrderRequestIDChildRows() {
				return ((RequestedWorkOrderRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestedWorkOrder.F.RequestID.GetChildRows(this)));
			}
			/// <summary>
			/// Same pattern as the other child getters here, keyed on the RequestExtras table's
			/// RequestID column.
			/// </summary>
			public TelvaLix.Database.dsMB.RequestExtrasRow[] GetRequestExtrasRequestIDChildRows() {
				return ((RequestExtrasRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestExtras.F.RequestID.GetChildRows(this)));
			}
			/// <summary>
			/// Returns this request's state history rows. CurrentRequestStateHistoryID in the
			/// accessor below is a separate scalar column and is not derived from this array.
			/// </summary>
			public TelvaLix.Database.dsMB.RequestStateHistoryRow[] GetRequestStateHistoryRequestIDChildRows() {
				return ((RequestStateHistoryRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestStateHistory.F.RequestID.GetChildRows(this)));
			}
			public TelvaLix.Database.dsMB.RequestReportRow[] GetRequestReportRequestIDChildRows() {
				return ((RequestReportRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestReport.F.RequestID.GetChildRows(this)));
			}
			public TelvaLix.Database.dsMB.EmailRequestRow[] GetEmailRequestRequestIDChildRows() {
				return ((EmailRequestRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.EmailRequest.F.RequestID.GetChildRows(this)));
			}
			/// <summary>
			/// Last child getter of RequestRow: each one names the child table and the foreign-key
			/// column, and only the table and column differ between them.
			/// </summary>
			public TelvaLix.Database.dsMB.RequestAcknowledgementRow[] GetRequestAcknowledgementRequestIDChildRows() {
				return ((RequestAcknowledgementRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAcknowledgement.F.RequestID.GetChildRows(this)));
			}
			[InvariantAttribute()]
			public partial class FAccessor {
				/// <summary>
				/// The owning table is cast and stored once, so every getter can reach the table's
				/// cached column set through this_table.F without recasting.
				/// </summary>
				private readonly RequestDataTable this_table;
				private readonly RequestRow this_row;
				public FAccessor(RequestRow this_row) {
					// The row must belong to a RequestDataTable; any other table makes this cast
					// throw InvalidCastException when the accessor is first built.
					this.this_table = ((RequestDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has only a getter, so this accessor cannot change a request's key.
				/// </summary>
				public System.Guid Id {
					get {
						// Reads the raw cell through the table's column indexer, converts it to
						// the native type with the schema field's EffectiveType, then unboxes it.
						// If the converted value is null, unboxing to the non-nullable Guid
						// throws, so this getter expects the column to hold a value.
						return ((System.Guid)(Schema.T.Request.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this.this_row], typeof(System.Guid))));
					}
				}
				public string Number {
					get {
						return ((string)(Schema.T.Request.F.Number.EffectiveType.GenericAsNativeType(this_table.F.Number[this.this_row], typeof(string))));
					}
					set {
						// Writes go straight into the column for this row with no EffectiveType
						// conversion, which means conversion happens only on the read path.
						this_table.F.Number[this.this_row] = value;
					}
				}
				public string Subject {
					get {
						return ((string)(Schema.T.Request.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this.this_row], typeof(string))));
					}
					set {
						this_table.F.Subject[this.this_row] = value;
					}
				}
				public string Description {
					get {
						return ((string)(Schema.T.Request.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this.this_row], typeof(string))));
					}
					set {
						this_table.F.Description[this.this_row] = value;
					}
				}
				public string Comment {
					get {
						return ((string)(Schema.T.Request.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this.this_row], typeof(string))));
					}
					set {
						this_table.F.Comment[this.this_row] = value;
					}
				}
				/// <summary>
				/// Read-only through this accessor; no setter exists for it in this class.
				/// </summary>
				public System.Guid CurrentRequestStateHistoryID {
					get {
						return ((System.Guid)(Schema.T.Request.F.CurrentRequestStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.CurrentRequestStateHistoryID[this.this_row], typeof(System.Guid))));
					}
				}
				public System.Guid RequestorID {
					get {
						return ((System.Guid)(Schema.T.Request.F.RequestorID.EffectiveType.GenericAsNativeType(this_table.F.RequestorID[this.this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.RequestorID[this.this_row] = value;
					}
				}
				/// <summary>
				/// Because the target type is Nullable&lt;Guid&gt;, a null result from the
				/// conversion unboxes to a Guid? without a value instead of throwing.
				/// </summary>
				public System.Nullable<System.Guid> UnitLocationID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.Request.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
					set {
						// A Guid? with no value boxes to a null reference. Assigning null here
						// therefore passes null, not an empty Guid, to the column indexer.
						this_table.F.UnitLocationID[this.this_row] = value;
					}
				}
				public System.Nullable<System.Guid> AccessCodeID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.Request.F.AccessCodeID.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
					set {
						this_table.F.AccessCodeID[this.this_row] = value;
					}
				}
				public System.Nullable<System.Guid> RequestPriorityID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.Request.F.RequestPriorityID.EffectiveType.GenericAsNativeType(this_table.F.RequestPriorityID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
					set {
						this_table.F.RequestPriorityID[this.this_row] = value;
					}
				}
				/// <summary>
				/// Non-nullable bool, so the stored value must convert to true or false for the
				/// getter to succeed.
				/// </summary>
				public bool SelectPrintFlag {
					get {
						return ((bool)(Schema.T.Request.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this.this_row], typeof(bool))));
					}
					set {
						this_table.F.SelectPrintFlag[this.this_row] = value;
					}
				}
				/// <summary>
				/// Nullable date: null means no value, and it is written back unconverted like
				/// every other setter.
				/// </summary>
				public System.Nullable<System.DateTime> LastRequestorAcknowledgementDate {
					get {
						return ((System.Nullable<System.DateTime>)(Schema.T.Request.F.LastRequestorAcknowledgementDate.EffectiveType.GenericAsNativeType(this_table.F.LastRequestorAcknowledgementDate[this.this_row], typeof(System.Nullable<System.DateTime>))));
					}
					set {
						this_table.F.LastRequestorAcknowledgementDate[this.this_row] = value;
					}
				}
				public string LastRequestorAcknowledgementError {
					get {
						return ((string)(Schema.T.Request.F.LastRequestorAcknowledgementError.EffectiveType.GenericAsNativeType(this_table.F.LastRequestorAcknowledgementError[this.this_row], typeof(string))));
					}
					set {
						this_table.F.LastRequestorAcknowledgementError[this.this_row] = value;
					}
				}
			}
		}
		[InvariantAttribute()]
		public partial class PermanentItemLocationDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Cached column accessor. It stays null until F is first read and is reset to null by
			/// the column-change handler in the constructor.
			/// </summary>
			FAccessor _F = null;
			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance, so the clone is built with the same
			/// schema and server and gets the same columns from InitColumns.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return (new PermanentItemLocationDataTable(this.Schema, this.Server));
			}
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Typed indexer over Rows. An out-of-range index throws from DataRowCollection before
			/// the cast runs.
			/// </summary>
			public TelvaLix.Database.dsMB.PermanentItemLocationRow this[int index] {
				get {
					return ((PermanentItemLocationRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Rows.Add throws if the row already belongs to a table, including this one.
			/// </summary>
			public void AddPermanentItemLocationRow(TelvaLix.Database.dsMB.PermanentItemLocationRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Creation goes through the owning DBDataSet's DB object rather than DataTable.NewRow.
			/// The table must therefore sit inside a DBDataSet, because the DataSet cast and the
			/// .DB access come before any row is made.
			/// </summary>
			public PermanentItemLocationRow AddNewPermanentItemLocationRow() {
				return ((PermanentItemLocationRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.PermanentItemLocation)));
			}
			/// <summary>
			/// Overriding this makes NewRow and related DataTable machinery build
			/// PermanentItemLocationRow instances, which the typed casts elsewhere rely on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PermanentItemLocationRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PermanentItemLocationRow);
			}
			/// <summary>
			/// DataRowCollection.Remove takes the row out of the collection immediately, so no
			/// pending deletion is left to send on a later update.
			/// </summary>
			public void RemovePermanentItemLocationRow(TelvaLix.Database.dsMB.PermanentItemLocationRow row) {
				this.Rows.Remove(row);
			}
			internal PermanentItemLocationDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the handler below is attached. Adding
				// them therefore does not fire the reset, and the cache is still null at this
				// point anyway.
				this.Schema.InitColumns(this);
				// Any change to the column collection drops the cached FAccessor. Without this, F
				// would keep DBIDataColumn references to columns that were removed or replaced.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null;
					return;
				}
				;
			}
			internal FAccessor F {
				get {
					// Lazy creation: the name lookups in FAccessor run once after each reset, not
					// on every field read.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Holds one DBIDataColumn reference per column, resolved by name, so the row accessors
			/// index the column objects directly instead of looking up names on each access.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Maximum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Minimum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ActualItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ExternalTag;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CurrentItemCountValueID;
				public FAccessor(PermanentItemLocationDataTable t) {
					// DataColumnCollection returns null for an unknown name, and casting null
					// succeeds. A missing column therefore leaves its field null, and the failure
					// shows up only when a row accessor uses it.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Id"]);
					Maximum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Maximum"]);
					Minimum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Minimum"]);
					ActualItemLocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"ActualItemLocationID"]);
					ExternalTag = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"ExternalTag"]);
					CurrentItemCountValueID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"CurrentItemCountValueID"]);
				}
			}
		}
		[InvariantAttribute()]
		public partial class PermanentItemLocationRow : System.Data.DataRow {
			/// <summary>
			/// Per-row accessor cache. Unlike the table's cache, nothing resets it, so it keeps the
			/// table reference captured at creation.
			/// </summary>
			FAccessor _F = null;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal constructor: typed rows come from the table's NewRowFromBuilder, not from
			/// outside code.
			/// </summary>
			internal PermanentItemLocationRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Resolves the ActualItemLocation row this permanent location points to via its
			/// ActualItemLocationID, using the Path.T relation descriptor.
			/// </summary>
			public global::Dalsavik.TelvaLix.Database.dsMB.ActualItemLocationRow ActualItemLocationIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.ActualItemLocationRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.PermanentItemLocation.F.ActualItemLocationID.GetParentRow(this));
				}
			}
			/// <summary>
			/// CurrentItemCountValueID is nullable in the accessor below, so this relation may have
			/// no parent to return.
			/// </summary>
			public global::Dalsavik.TelvaLix.Database.dsMB.ItemCountValueRow CurrentItemCountValueIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.ItemCountValueRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.PermanentItemLocation.F.CurrentItemCountValueID.GetParentRow(this));
				}
			}
			/// <summary>
			/// ItemLocationReport rows that refer to this permanent location through their
			/// PermanentItemLocationID column.
			/// </summary>
			public TelvaLix.Database.dsMB.ItemLocationReportRow[] GetItemLocationReportPermanentItemLocationIDChildRows() {
				return ((ItemLocationReportRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemLocationReport.F.PermanentItemLocationID.GetChildRows(this)));
			}
			/// <summary>
			/// This navigates the reverse direction: ActualItemLocation rows whose
			/// PermanentItemLocationID points here. ActualItemLocationIDParentRow above follows
			/// this row's own foreign key.
			/// </summary>
			public TelvaLix.Database.dsMB.ActualItemLocationRow[] GetActualItemLocationPermanentItemLocationIDChildRows() {
				return ((ActualItemLocationRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualItemLocation.F.PermanentItemLocationID.GetChildRows(this)));
			}
			[InvariantAttribute()]
			public partial class FAccessor {
				private readonly PermanentItemLocationDataTable this_table;
				private readonly PermanentItemLocationRow this_row;
				public FAccessor(PermanentItemLocationRow this_row) {
					// The cast ties the accessor to PermanentItemLocationDataTable; the
					// this_table.F column cache is then reached through it.
					this.this_table = ((PermanentItemLocationDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return ((System.Guid)(Schema.T.PermanentItemLocation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this.this_row], typeof(System.Guid))));
					}
				}
				/// <summary>
				/// Maximum and Minimum are non-nullable ints with setters. Nothing in this accessor
				/// checks that Minimum does not exceed Maximum.
				/// </summary>
				public int Maximum {
					get {
						return ((int)(Schema.T.PermanentItemLocation.F.Maximum.EffectiveType.GenericAsNativeType(this_table.F.Maximum[this.this_row], typeof(int))));
					}
					set {
						this_table.F.Maximum[this.this_row] = value;
					}
				}
				public int Minimum {
					get {
						return ((int)(Schema.T.PermanentItemLocation.F.Minimum.EffectiveType.GenericAsNativeType(this_table.F.Minimum[this.this_row], typeof(int))));
					}
					set {
						this_table.F.Minimum[this.this_row] = value;
					}
				}
				/// <summary>
				/// Read-only through this accessor even though the same column exists in the
				/// table's column set.
				/// </summary>
				public System.Guid ActualItemLocationID {
					get {
						return ((System.Guid)(Schema.T.PermanentItemLocation.F.ActualItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ActualItemLocationID[this.this_row], typeof(System.Guid))));
					}
				}
				public string ExternalTag {
					get {
						return ((string)(Schema.T.PermanentItemLocation.F.ExternalTag.EffectiveType.GenericAsNativeType(this_table.F.ExternalTag[this.this_row], typeof(string))));
					}
					set {
						this_table.F.ExternalTag[this.this_row] = value;
					}
				}
				/// <summary>
				/// Nullable and read-only here; it is the key behind
				/// CurrentItemCountValueIDParentRow.
				/// </summary>
				public System.Nullable<System.Guid> CurrentItemCountValueID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.PermanentItemLocation.F.CurrentItemCountValueID.EffectiveType.GenericAsNativeType(this_table.F.CurrentItemCountValueID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
				}
			}
		}
		[InvariantAttribute()]
		public partial class ActualItemLocationDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache with the same lifecycle as in PermanentItemLocationDataTable: built
			/// lazily and cleared on any column collection change.
			/// </summary>
			FAccessor _F = null;
			/// <summary>
			/// Keeps the schema and server when DataTable cloning builds a new instance.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return (new ActualItemLocationDataTable(this.Schema, this.Server));
			}
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public TelvaLix.Database.dsMB.ActualItemLocationRow this[int index] {
				get {
					return ((ActualItemLocationRow)(this.Rows[index]));
				}
			}
			public void AddActualItemLocationRow(TelvaLix.Database.dsMB.ActualItemLocationRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Same precondition as the permanent table: the containing DataSet must be a DBDataSet
			/// so its DB can build the row from the ActualItemLocation schema.
			/// </summary>
			public ActualItemLocationRow AddNewActualItemLocationRow() {
				return ((ActualItemLocationRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ActualItemLocation)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActualItemLocationRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ActualItemLocationRow);
			}
			public void RemoveActualItemLocationRow(TelvaLix.Database.dsMB.ActualItemLocationRow row) {
				this.Rows.Remove(row);
			}
			internal ActualItemLocationDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns are initialised from the schema first, and only then is the cache-reset
				// handler hooked up.
				this.Schema.InitColumns(this);
				// Clears the cached column references whenever columns are added or removed, so
				// the next F read looks them up by name again.
				this.Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null;
					return;
				}
				;
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Resolves all 14 ActualItemLocation columns by name in one pass. Any name missing
			/// from the table leaves its field null.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveMinimum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EffectiveMaximum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OnHand;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OnOrder;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OnReserve;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Available;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Shortage;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitCost;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalCost;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermanentItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TemporaryItemLocationID;
				public FAccessor(ActualItemLocationDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Id"]);
					ItemLocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"ItemLocationID"]);
					CostCenterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"CostCenterID"]);
					EffectiveMinimum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"EffectiveMinimum"]);
					EffectiveMaximum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"EffectiveMaximum"]);
					OnHand = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"OnHand"]);
					OnOrder = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"OnOrder"]);
					OnReserve = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"OnReserve"]);
					Available = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Available"]);
					Shortage = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"Shortage"]);
					UnitCost = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"UnitCost"]);
					TotalCost = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"TotalCost"]);
					PermanentItemLocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"PermanentItemLocationID"]);
					TemporaryItemLocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns[@"TemporaryItemLocationID"]);
				}
			}
		}
		[InvariantAttribute()]
		public partial class ActualItemLocationRow : System.Data.DataRow {
			/// <summary>
			/// Per-row lazy accessor cache, never reset once built.
			/// </summary>
			FAccessor _F = null;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ActualItemLocationRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent ItemLocation row found through this row's ItemLocationID, which the accessor
			/// exposes as a non-nullable Guid.
			/// </summary>
			public global::Dalsavik.TelvaLix.Database.dsMB.ItemLocationRow ItemLocationIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.ItemLocationRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualItemLocation.F.ItemLocationID.GetParentRow(this));
				}
			}
			public global::Dalsavik.TelvaLix.Database.dsMB.CostCenterRow CostCenterIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.CostCenterRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualItemLocation.F.CostCenterID.GetParentRow(this));
				}
			}
			/// <summary>
			/// PermanentItemLocationID and TemporaryItemLocationID are both nullable in the
			/// accessor, so either of these parent lookups may have nothing to resolve.
			/// </summary>
			public global::Dalsavik.TelvaLix.Database.dsMB.PermanentItemLocationRow PermanentItemLocationIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.PermanentItemLocationRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualItemLocation.F.PermanentItemLocationID.GetParentRow(this));
				}
			}
			public global::Dalsavik.TelvaLix.Database.dsMB.TemporaryItemLocationRow TemporaryItemLocationIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.TemporaryItemLocationRow)(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualItemLocation.F.TemporaryItemLocationID.GetParentRow(this));
				}
			}
			public TelvaLix.Database.dsMB.ItemLocationReportRow[] GetItemLocationReportActualItemLocationIDChildRows() {
				return ((ItemLocationReportRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemLocationReport.F.ActualItemLocationID.GetChildRows(this)));
			}
			/// <summary>
			/// PermanentItemLocation rows whose ActualItemLocationID points at this row. This is
			/// the opposite direction of PermanentItemLocationIDParentRow above.
			/// </summary>
			public TelvaLix.Database.dsMB.PermanentItemLocationRow[] GetPermanentItemLocationActualItemLocationIDChildRows() {
				return ((PermanentItemLocationRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.PermanentItemLocation.F.ActualItemLocationID.GetChildRows(this)));
			}
			public TelvaLix.Database.dsMB.TemporaryItemLocationRow[] GetTemporaryItemLocationActualItemLocationIDChildRows() {
				return ((TemporaryItemLocationRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.TemporaryItemLocation.F.ActualItemLocationID.GetChildRows(this)));
			}
			/// <summary>
			/// ItemLocation rows whose ActualItemLocationID column refers to this row, which is
			/// separate from the ItemLocationIDParentRow lookup above.
			/// </summary>
			public TelvaLix.Database.dsMB.ItemLocationRow[] GetItemLocationActualItemLocationIDChildRows() {
				return ((ItemLocationRow[])(global::Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemLocation.F.ActualItemLocationID.GetChildRows(this)));
			}
			[InvariantAttribute()]
			public partial class FAccessor {
				private readonly ActualItemLocationDataTable this_table;
				private readonly ActualItemLocationRow this_row;
				public FAccessor(ActualItemLocationRow this_row) {
					// The row's Table must be an ActualItemLocationDataTable, or building the
					// accessor throws InvalidCastException.
					this.this_table = ((ActualItemLocationDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return ((System.Guid)(Schema.T.ActualItemLocation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this.this_row], typeof(System.Guid))));
					}
				}
				public System.Guid ItemLocationID {
					get {
						return ((System.Guid)(Schema.T.ActualItemLocation.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this.this_row], typeof(System.Guid))));
					}
				}
				/// <summary>
				/// CostCenterID is the only field with a setter in this accessor; every other
				/// property here is read-only.
				/// </summary>
				public System.Guid CostCenterID {
					get {
						return ((System.Guid)(Schema.T.ActualItemLocation.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this.this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.CostCenterID[this.this_row] = value;
					}
				}
				/// <summary>
				/// Quantity fields from EffectiveMinimum through Shortage are non-nullable ints, so
				/// each must hold a convertible value or the unboxing cast throws.
				/// </summary>
				public int EffectiveMinimum {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.EffectiveMinimum.EffectiveType.GenericAsNativeType(this_table.F.EffectiveMinimum[this.this_row], typeof(int))));
					}
				}
				public int EffectiveMaximum {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.EffectiveMaximum.EffectiveType.GenericAsNativeType(this_table.F.EffectiveMaximum[this.this_row], typeof(int))));
					}
				}
				public int OnHand {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.OnHand.EffectiveType.GenericAsNativeType(this_table.F.OnHand[this.this_row], typeof(int))));
					}
				}
				public int OnOrder {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.OnOrder.EffectiveType.GenericAsNativeType(this_table.F.OnOrder[this.this_row], typeof(int))));
					}
				}
				public int OnReserve {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.OnReserve.EffectiveType.GenericAsNativeType(this_table.F.OnReserve[this.this_row], typeof(int))));
					}
				}
				public int Available {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.Available.EffectiveType.GenericAsNativeType(this_table.F.Available[this.this_row], typeof(int))));
					}
				}
				public int Shortage {
					get {
						return ((int)(Schema.T.ActualItemLocation.F.Shortage.EffectiveType.GenericAsNativeType(this_table.F.Shortage[this.this_row], typeof(int))));
					}
				}
				/// <summary>
				/// UnitCost unboxes to decimal? and can come back without a value, while TotalCost
				/// below is a plain decimal and needs a value.
				/// </summary>
				public System.Nullable<decimal> UnitCost {
					get {
						return ((System.Nullable<decimal>)(Schema.T.ActualItemLocation.F.UnitCost.EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this.this_row], typeof(System.Nullable<decimal>))));
					}
				}
				public decimal TotalCost {
					get {
						return ((decimal)(Schema.T.ActualItemLocation.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this.this_row], typeof(decimal))));
					}
				}
				/// <summary>
				/// The two location keys are nullable, so a row can carry either one, both or
				/// neither as far as this accessor is concerned.
				/// </summary>
				public System.Nullable<System.Guid> PermanentItemLocationID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.ActualItemLocation.F.PermanentItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.PermanentItemLocationID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
				}
				public System.Nullable<System.Guid> TemporaryItemLocationID {
					get {
						return ((System.Nullable<System.Guid>)(Schema.T.ActualItemLocation.F.TemporaryItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.TemporaryItemLocationID[this.this_row], typeof(System.Nullable<System.Guid>))));
					}
				}
			}
		}
	}
}
