/*
 * Typed ADO.NET table and row classes for four tables of the dsMB data set: links between two work
 * order templates with a Depth, a self-referencing tree of template-inside rows, a tree-view table
 * that points into that tree twice, and labor demand template rows. Each table builds its columns
 * from its schema in the constructor. Each table also keeps a lazily built FAccessor holding the
 * columns looked up by name, and drops it whenever the column collection changes. Each row has its
 * own lazy FAccessor that reads a value through the table's current column and converts it with
 * the schema column's effective type to the native CLR type, while setters hand the value to the
 * column as given. New rows come from AddNew...Row, which asks the owning data set's DB to add the
 * row together with its base rows. Parent and child navigation goes through the Path column
 * descriptors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class WorkOrderTemplateContainmentDataTable : DBIDataTable {
			/// <summary>
			/// Columns are created from the schema before the handler is attached, when no accessor
			/// exists yet. After that, any change to Columns sets the cached accessor to null, so
			/// the next read of F looks every column up again by name instead of keeping references
			/// to removed columns.
			/// </summary>
			internal WorkOrderTemplateContainmentDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Builds the column accessor on first use and reuses it until the column collection
			/// changes. Row accessors read this property on every get and set, so they pick up a
			/// rebuilt accessor without being recreated themselves.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Holds direct references to the named columns, so reading a row value does not repeat
			/// a lookup by name. A name not present in Columns leaves its field null, since the
			/// string indexer of DataColumnCollection returns null for an unknown name.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ContainedWorkOrderTemplateID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ContainingWorkOrderTemplateID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Depth;
				public FAccessor(WorkOrderTemplateContainmentDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					ContainedWorkOrderTemplateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainedWorkOrderTemplateID"];
					ContainingWorkOrderTemplateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContainingWorkOrderTemplateID"];
					Depth = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Depth"];
				}
			}
			/// <summary>
			/// DataTable calls this when it needs a new empty table of the same type, as when
			/// cloning or copying. Passing the same schema and server keeps the copy bound to the
			/// same definition and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateContainmentDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from designers and property grids. The value equals Rows.Count, which also
			/// counts rows marked deleted whose deletion has not been accepted yet.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// The cast is unchecked, so it relies on NewRowFromBuilder having created every row of
			/// this table as a WorkOrderTemplateContainmentRow. An index outside 0 to Count - 1
			/// throws from Rows.
			/// </summary>
			public WorkOrderTemplateContainmentRow this[int index] {
				get {
					return (WorkOrderTemplateContainmentRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a row already created for this table. DataRowCollection.Add throws if the row
			/// belongs to a different table or is already in a table.
			/// </summary>
			public void AddWorkOrderTemplateContainmentRow(WorkOrderTemplateContainmentRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Creation goes through the owning data set's DB with this table's schema entry rather
			/// than through Rows.Add, so rows for the base tables are added as well. The table must
			/// sit inside a DBDataSet: another data set type fails the cast, and a table with no
			/// data set throws when DB is read on null.
			/// </summary>
			public WorkOrderTemplateContainmentRow AddNewWorkOrderTemplateContainmentRow() {
				return (WorkOrderTemplateContainmentRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateContainment);
			}

			/// <summary>
			/// DataTable calls this from NewRow and while loading, so every row comes out as the
			/// typed row class. The row constructor is internal, which makes this the usual way
			/// rows are made.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateContainmentRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(WorkOrderTemplateContainmentRow);
			}

			/// <summary>
			/// DataRowCollection.Remove takes the row out at once instead of marking it deleted, so
			/// no row in the Deleted state remains afterwards.
			/// </summary>
			public void RemoveWorkOrderTemplateContainmentRow(WorkOrderTemplateContainmentRow row) {
				this.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed row for a link between a containing and a contained work order template, carrying
		/// a Depth. Its F accessor is created on the first read and kept for the life of the row.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateContainmentRow : DataRow {
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;

			[Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplateContainmentDataTable this_table;
				private readonly WorkOrderTemplateContainmentRow this_row;

				/// <summary>
				/// Captures the row's table cast to the typed table. The cast throws if the row
				/// belongs to a table of another type.
				/// </summary>
				public FAccessor(WorkOrderTemplateContainmentRow this_row) {
					this_table = (WorkOrderTemplateContainmentDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// The key is read-only here and comes back as a byte array, unlike the Guid keys
				/// of the other three tables in this file. Each read takes the raw value through
				/// the table's column and converts it with the schema column's effective type.
				/// </summary>
				public byte[] Id {
					get {
						return (byte[])Schema.T.WorkOrderTemplateContainment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[]));
					}
				}

				/// <summary>
				/// The getter converts the stored value to Guid through the schema type. The setter
				/// passes the Guid to the column with no conversion.
				/// </summary>
				public System.Guid ContainedWorkOrderTemplateID {
					get {
						return (System.Guid)Schema.T.WorkOrderTemplateContainment.F.ContainedWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.ContainedWorkOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ContainedWorkOrderTemplateID[this_row] = value;
					}
				}

				public System.Guid ContainingWorkOrderTemplateID {
					get {
						return (System.Guid)Schema.T.WorkOrderTemplateContainment.F.ContainingWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.ContainingWorkOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ContainingWorkOrderTemplateID[this_row] = value;
					}
				}

				/// <summary>
				/// Depth is read as Int32 and written exactly as given, with no range check in this
				/// accessor.
				/// </summary>
				public System.Int32 Depth {
					get {
						return (System.Int32)Schema.T.WorkOrderTemplateContainment.F.Depth.EffectiveType.GenericAsNativeType(this_table.F.Depth[this_row], typeof(System.Int32));
					}
					set {
						this_table.F.Depth[this_row] = value;
					}
				}
			}

			internal WorkOrderTemplateContainmentRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Resolves the template row that ContainedWorkOrderTemplateID refers to through the
			/// Path descriptor for that column. The cast expects the parent to be a
			/// WorkOrderTemplateRow.
			/// </summary>
			public WorkOrderTemplateRow ContainedWorkOrderTemplateIDParentRow {
				get {
					return (WorkOrderTemplateRow)Path.T.WorkOrderTemplateContainment.F.ContainedWorkOrderTemplateID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Same lookup for the containing side. Both ends of a link are WorkOrderTemplateRow,
			/// so one template can appear as the container in some links and as the contained
			/// template in others.
			/// </summary>
			public WorkOrderTemplateRow ContainingWorkOrderTemplateIDParentRow {
				get {
					return (WorkOrderTemplateRow)Path.T.WorkOrderTemplateContainment.F.ContainingWorkOrderTemplateID.GetParentRow(this);
				}
			}
		}

		/// <summary>
		/// Same table pattern as above for template-inside rows, whose ParentID column refers back
		/// into this same table.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateInsideDataTable : DBIDataTable {
			internal WorkOrderTemplateInsideDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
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
			private FAccessor _F;
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TradeID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandTemplateID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public FAccessor(WorkOrderTemplateInsideDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					TableEnum = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					TradeID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TradeID"];
					DemandTemplateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandTemplateID"];
					ParentID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentID"];
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateInsideDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public WorkOrderTemplateInsideRow this[int index] {
				get {
					return (WorkOrderTemplateInsideRow)Rows[index];
				}
			}

			public void AddWorkOrderTemplateInsideRow(WorkOrderTemplateInsideRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// New rows go through AddNewRowAndBases with the WorkOrderTemplateInside schema entry.
			/// As above, the table must belong to a DBDataSet.
			/// </summary>
			public WorkOrderTemplateInsideRow AddNewWorkOrderTemplateInsideRow() {
				return (WorkOrderTemplateInsideRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateInside);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateInsideRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(WorkOrderTemplateInsideRow);
			}

			public void RemoveWorkOrderTemplateInsideRow(WorkOrderTemplateInsideRow row) {
				this.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed row for one node of a tree. TableEnum is an sbyte stored as given, and TradeID,
		/// DemandTemplateID and ParentID are optional references exposed as nullable Guids.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateInsideRow : DataRow {
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;

			[Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplateInsideDataTable this_table;
				private readonly WorkOrderTemplateInsideRow this_row;

				public FAccessor(WorkOrderTemplateInsideRow this_row) {
					this_table = (WorkOrderTemplateInsideDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only Guid key. Each column below has a setter that passes its value to the
				/// column as given.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.WorkOrderTemplateInside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				public System.SByte TableEnum {
					get {
						return (System.SByte)Schema.T.WorkOrderTemplateInside.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(System.SByte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}

				/// <summary>
				/// The cast to Nullable&lt;Guid&gt; accepts both a null object, which gives a null
				/// result, and a boxed Guid, which gives a value. For an unset reference the result
				/// depends on what the conversion returns.
				/// </summary>
				public System.Nullable<System.Guid> TradeID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateInside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.TradeID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> DemandTemplateID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateInside.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.DemandTemplateID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> ParentID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateInside.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
			}

			internal WorkOrderTemplateInsideRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}

			public TradeRow TradeIDParentRow {
				get {
					return (TradeRow)Path.T.WorkOrderTemplateInside.F.TradeID.GetParentRow(this);
				}
			}

			public DemandTemplateRow DemandTemplateIDParentRow {
				get {
					return (DemandTemplateRow)Path.T.WorkOrderTemplateInside.F.DemandTemplateID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Follows ParentID to the parent node in this same table, so the result is again a
			/// WorkOrderTemplateInsideRow. Reading it again on the result moves up the tree one
			/// level at a time.
			/// </summary>
			public WorkOrderTemplateInsideRow ParentIDParentRow {
				get {
					return (WorkOrderTemplateInsideRow)Path.T.WorkOrderTemplateInside.F.ParentID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Get a set of WorkOrderTemplateInsideRow rows defined by [ParentID] foreign key.
			/// </summary>
			public WorkOrderTemplateInsideRow[] GetWorkOrderTemplateInsideParentIDChildRows() {
				// The reverse of ParentIDParentRow. It returns the rows whose ParentID refers to
				// this row, which are the direct children and not deeper descendants.
				return (WorkOrderTemplateInsideRow[])Path.T.WorkOrderTemplateInside.F.ParentID.GetChildRows(this);
			}

			/// <summary>
			/// Get a set of WorkOrderTemplateInsideTreeViewRow rows defined by [FilterID] foreign key.
			/// </summary>
			public WorkOrderTemplateInsideTreeViewRow[] GetWorkOrderTemplateInsideTreeViewFilterIDChildRows() {
				// Returns tree-view rows whose FilterID refers to this row. The same row can also
				// be the DisplayID target of other tree-view rows, which the next method lists.
				return (WorkOrderTemplateInsideTreeViewRow[])Path.T.WorkOrderTemplateInsideTreeView.F.FilterID.GetChildRows(this);
			}

			/// <summary>
			/// Get a set of WorkOrderTemplateInsideTreeViewRow rows defined by [DisplayID] foreign key.
			/// </summary>
			public WorkOrderTemplateInsideTreeViewRow[] GetWorkOrderTemplateInsideTreeViewDisplayIDChildRows() {
				return (WorkOrderTemplateInsideTreeViewRow[])Path.T.WorkOrderTemplateInsideTreeView.F.DisplayID.GetChildRows(this);
			}
		}

		/// <summary>
		/// Table of rows that each point at two template-inside rows, one through FilterID and one
		/// through DisplayID, and carry an IsPrimary flag. Its construction and row handling follow
		/// the pattern of the tables above.
		/// </summary>
		[Invariant]
		public class WorkOrderTemplateInsideTreeViewDataTable : DBIDataTable {
			internal WorkOrderTemplateInsideTreeViewDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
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
			private FAccessor _F;
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DisplayID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn IsPrimary;
				public FAccessor(WorkOrderTemplateInsideTreeViewDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					FilterID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
					DisplayID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
					IsPrimary = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateInsideTreeViewDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public WorkOrderTemplateInsideTreeViewRow this[int index] {
				get {
					return (WorkOrderTemplateInsideTreeViewRow)Rows[index];
				}
			}

			public void AddWorkOrderTemplateInsideTreeViewRow(WorkOrderTemplateInsideTreeViewRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Creates the row and its base rows through the data set's DB using the
			/// WorkOrderTemplateInsideTreeView schema entry.
			/// </summary>
			public WorkOrderTemplateInsideTreeViewRow AddNewWorkOrderTemplateInsideTreeViewRow() {
				return (WorkOrderTemplateInsideTreeViewRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateInsideTreeView);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateInsideTreeViewRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(WorkOrderTemplateInsideTreeViewRow);
			}

			public void RemoveWorkOrderTemplateInsideTreeViewRow(WorkOrderTemplateInsideTreeViewRow row) {
				this.Rows.Remove(row);
			}
		}

		[Invariant]
		public class WorkOrderTemplateInsideTreeViewRow : DataRow {
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;

			[Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplateInsideTreeViewDataTable this_table;
				private readonly WorkOrderTemplateInsideTreeViewRow this_row;

				/// <summary>
				/// Binds the accessor to the row's typed table. Values are then read through that
				/// table's current column accessor on each call.
				/// </summary>
				public FAccessor(WorkOrderTemplateInsideTreeViewRow this_row) {
					this_table = (WorkOrderTemplateInsideTreeViewDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.WorkOrderTemplateInsideTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				public System.Nullable<System.Guid> FilterID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateInsideTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.FilterID[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> DisplayID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.WorkOrderTemplateInsideTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.DisplayID[this_row] = value;
					}
				}

				/// <summary>
				/// Read as Boolean through the schema column's effective type, and written exactly
				/// as given.
				/// </summary>
				public System.Boolean IsPrimary {
					get {
						return (System.Boolean)Schema.T.WorkOrderTemplateInsideTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(System.Boolean));
					}
					set {
						this_table.F.IsPrimary[this_row] = value;
					}
				}
			}

			internal WorkOrderTemplateInsideTreeViewRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Both navigation properties resolve into WorkOrderTemplateInside. FilterID and
			/// DisplayID are nullable, so a row can have no value in either column.
			/// </summary>
			public WorkOrderTemplateInsideRow FilterIDParentRow {
				get {
					return (WorkOrderTemplateInsideRow)Path.T.WorkOrderTemplateInsideTreeView.F.FilterID.GetParentRow(this);
				}
			}

			public WorkOrderTemplateInsideRow DisplayIDParentRow {
				get {
					return (WorkOrderTemplateInsideRow)Path.T.WorkOrderTemplateInsideTreeView.F.DisplayID.GetParentRow(this);
				}
			}
		}

		/// <summary>
		/// Table of labor demand template rows. Its column accessor holds Quantity along with the
		/// key and the two references.
		/// </summary>
		[Invariant]
		public class DemandLaborInsideTemplateDataTable : DBIDataTable {
			internal DemandLaborInsideTemplateDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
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
			private FAccessor _F;
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandTemplateID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LaborInsideID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public FAccessor(DemandLaborInsideTemplateDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					DemandTemplateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandTemplateID"];
					LaborInsideID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LaborInsideID"];
					Quantity = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new DemandLaborInsideTemplateDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DemandLaborInsideTemplateRow this[int index] {
				get {
					return (DemandLaborInsideTemplateRow)Rows[index];
				}
			}

			public void AddDemandLaborInsideTemplateRow(DemandLaborInsideTemplateRow row) {
				Rows.Add(row);
			}

			public DemandLaborInsideTemplateRow AddNewDemandLaborInsideTemplateRow() {
				// Creates the row and its base rows through the data set's DB using the
				// DemandLaborInsideTemplate schema entry, so the table must belong to a DBDataSet.
				return (DemandLaborInsideTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.DemandLaborInsideTemplate);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DemandLaborInsideTemplateRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(DemandLaborInsideTemplateRow);
			}

			public void RemoveDemandLaborInsideTemplateRow(DemandLaborInsideTemplateRow row) {
				this.Rows.Remove(row);
			}
		}

		[Invariant]
		public partial class DemandLaborInsideTemplateRow : DataRow {
			/// <summary>
			/// Lazy per-row accessor, built on the first read and then reused for as long as the
			/// row exists.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;

			[Invariant]
			public partial class FAccessor {
				private readonly DemandLaborInsideTemplateDataTable this_table;
				private readonly DemandLaborInsideTemplateRow this_row;

				public FAccessor(DemandLaborInsideTemplateRow this_row) {
					this_table = (DemandLaborInsideTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.DemandLaborInsideTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// DemandTemplateID can only be read through this accessor, while LaborInsideID
				/// below also has a setter.
				/// </summary>
				public System.Guid DemandTemplateID {
					get {
						return (System.Guid)Schema.T.DemandLaborInsideTemplate.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));
					}
				}

				public System.Guid LaborInsideID {
					get {
						return (System.Guid)Schema.T.DemandLaborInsideTemplate.F.LaborInsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborInsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.LaborInsideID[this_row] = value;
					}
				}
			}

			internal DemandLaborInsideTemplateRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}

			public DemandTemplateRow DemandTemplateIDParentRow {
				get {
					return (DemandTemplateRow)Path.T.DemandLaborInsideTemplate.F.DemandTemplateID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Resolves the labor row that LaborInsideID refers to, cast to LaborInsideRow.
			/// </summary>
			public LaborInsideRow LaborInsideIDParentRow {
				get {
					return (LaborInsideRow)Path.T.DemandLaborInsideTemplate.F.LaborInsideID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Get a set of DemandTemplateRow rows defined by [DemandLaborInsideTemplateID] foreign key.
			/// </summary>
			public DemandTemplateRow[] GetDemandTemplateDemandLaborInsideTemplateIDChildRows() {
				// Lists DemandTemplate rows whose DemandLaborInsideTemplateID refers to this row.
				// The two tables therefore point at each other: this row's DemandTemplateID names
				// a DemandTemplate, and DemandTemplate rows can name this row back.
				return (DemandTemplateRow[])Path.T.DemandTemplate.F.DemandLaborInsideTemplateID.GetChildRows(this);
			}
		}
	}
}
