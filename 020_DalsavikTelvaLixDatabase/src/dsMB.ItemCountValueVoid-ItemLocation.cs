/*
 * Typed DataTable and DataRow wrappers for item issues, item issue codes and item locations, plus
 * navigation and a field accessor for item count value void rows. Each table creates its columns
 * from its schema and keeps a lazily built column accessor F that finds its columns by name; that
 * cache is dropped whenever the column collection changes. Each row keeps its own lazily built
 * accessor F, which reads a cell through its table's F and converts the raw value with the schema
 * column's effective type, while setters store the value as given. Parent and child navigation
 * goes through Path relations, and new rows are made through the owning DBDataSet's DB.
 */
using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class ItemCountValueVoidRow : System.Data.DataRow {
			/// <summary>
			/// Parent lookup goes through the Path relation for the AccountingTransactionID column,
			/// and the result is cast to the typed row; each of these one-line navigators relies on
			/// the relation returning rows of the matching typed class.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (AccountingTransactionRow)Path.T.ItemCountValueVoid.F.AccountingTransactionID.GetParentRow(this); } }
			public VoidCodeRow VoidCodeIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (VoidCodeRow)Path.T.ItemCountValueVoid.F.VoidCodeID.GetParentRow(this); } }
			/// <summary>
			/// VoidedItemCountValueID and the first child lookup below both link to ItemCountValue,
			/// in opposite directions: this row points at a voided value, while the child rows are
			/// values whose VoidingItemCountValueVoidID points back at this row.
			/// </summary>
			public ItemCountValueRow VoidedItemCountValueIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemCountValueRow)Path.T.ItemCountValueVoid.F.VoidedItemCountValueID.GetParentRow(this); } }
			public ItemCountValueRow[] GetItemCountValueVoidingItemCountValueVoidIDChildRows() { return (ItemCountValueRow[])Path.T.ItemCountValue.F.VoidingItemCountValueVoidID.GetChildRows(this); }
			/// <summary>
			/// Child rows here are accounting transactions whose ItemCountValueVoidID refers to
			/// this row, the reverse of AccountingTransactionIDParentRow above.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionItemCountValueVoidIDChildRows() { return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ItemCountValueVoidID.GetChildRows(this); }

			/// <summary>
			/// Typed per-row view; each property reads one cell through the table's column accessor
			/// and converts it with the schema column's effective type.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Both references are captured at construction, so an accessor stays bound to the
				/// row and table it was built for.
				/// </summary>
				private readonly ItemCountValueVoidDataTable
					this_table;
				private readonly ItemCountValueVoidRow
					this_row;

				public FAccessor(ItemCountValueVoidRow this_row) {
					// The cast holds only when the row lives in an ItemCountValueVoidDataTable;
					// any other table type makes it throw InvalidCastException when the accessor
					// is built.
					this_table = (ItemCountValueVoidDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Id and AccountingTransactionID have no setter, so they cannot be changed through
				/// this accessor.
				/// </summary>
				public System.Guid Id {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemCountValueVoid.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				public System.Guid AccountingTransactionID {
					get {
						return
							(System.Guid)
							((TypedObject) Schema.T.ItemCountValueVoid.F.AccountingTransactionID).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Example: a cell holding a Guid comes back from GenericAsNativeType as an object
				/// and is unboxed to Guid; VoidedItemCountValueID below follows the same path.
				/// </summary>
				public System.Guid VoidCodeID {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemCountValueVoid.F.VoidCodeID).EffectiveType.GenericAsNativeType(this_table.F.VoidCodeID[this_row], typeof(System.Guid));
					}

					// Setting writes the value straight into the column with no effective-type
					// conversion, so only reads go through the schema type.
					set {
						this_table.F.VoidCodeID[this_row] = value;
					}
				}

				public System.Guid VoidedItemCountValueID {
					get {
						return
							(System.Guid)
							((TypedObject) Schema.T.ItemCountValueVoid.F.VoidedItemCountValueID).EffectiveType.GenericAsNativeType(this_table.F.VoidedItemCountValueID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.VoidedItemCountValueID[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table for item issue rows; it ties row creation, typed indexing and the cached
		/// column accessor to ItemIssueRow.
		/// </summary>
		[Invariant]
		public class ItemIssueDataTable : DBIDataTable {
			/// <summary>
			/// Column accessor cache, built on first use of F and reset to null by the
			/// column-change handler.
			/// </summary>
			private FAccessor _F;

			internal ItemIssueDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the handler below is attached, so
				// creating them does not itself fire the cache reset.
				Schema.InitColumns(this);
				// Dropping the cache on any column add or remove keeps F from holding stale
				// DBIDataColumn references; the next F access looks the names up again against the
				// current columns.
				Columns.CollectionChanged += (sender, ea) => { _F = null; };
			}

			/// <summary>
			/// Example: the first F read builds an accessor holding all eleven column references;
			/// later reads reuse it until a column change sets _F back to null.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance, so clones come back as
			/// ItemIssueDataTable with the same schema and server, and their columns are set up by
			/// the constructor.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new ItemIssueDataTable(Schema, Server);
			}

			/// <summary>
			/// Count mirrors Rows.Count; Browsable(false) keeps it out of designer and property
			/// grid listings.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count { [System.Diagnostics.DebuggerStepThrough] get { return Rows.Count; } }

			/// <summary>
			/// The cast holds because NewRowFromBuilder only creates ItemIssueRow instances for
			/// this table.
			/// </summary>
			public ItemIssueRow this[int index] { [System.Diagnostics.DebuggerStepThrough] get { return (ItemIssueRow)Rows[index]; } }

			/// <summary>
			/// Adds an already-built row; AddNewItemIssueRow is the path that creates one through
			/// the database layer.
			/// </summary>
			public void AddItemIssueRow(ItemIssueRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// The table must belong to a DBDataSet, since both the DataSet cast and its DB are
			/// used; the new row is made by AddNewRowAndBases for the ItemIssue schema table rather
			/// than by NewRow.
			/// </summary>
			public ItemIssueRow AddNewItemIssueRow() {
				return (ItemIssueRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemIssue);
			}

			/// <summary>
			/// NewRow and row loading go through this builder hook, which is what makes every row
			/// in the table an ItemIssueRow.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ItemIssueRow(builder);
			}

			/// <summary>
			/// Lets the DataTable build row arrays typed as ItemIssueRow.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(ItemIssueRow);
			}

			/// <summary>
			/// Rows.Remove detaches the row at once instead of marking it Deleted as DataRow.Delete
			/// would, so no pending delete is kept for it.
			/// </summary>
			public void RemoveItemIssueRow(ItemIssueRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Column references resolved by name once per accessor; a name absent from Columns
			/// leaves its field null, because the DataColumnCollection string indexer returns null
			/// for unknown names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn
					Id;
				public readonly DBIDataColumn
					AccountingTransactionID;
				public readonly DBIDataColumn
					ItemLocationID;
				public readonly DBIDataColumn
					ItemIssueCodeID;
				public readonly DBIDataColumn
					EmployeeID;
				public readonly DBIDataColumn
					Quantity;
				public readonly DBIDataColumn
					CorrectionID;
				public readonly DBIDataColumn
					CorrectedQuantity;
				public readonly DBIDataColumn
					CorrectedCost;
				public readonly DBIDataColumn
					TotalQuantity;
				public readonly DBIDataColumn
					TotalCost;

				/// <summary>
				/// Each lookup casts to DBIDataColumn, which holds when Schema.InitColumns created
				/// the columns as that type.
				/// </summary>
				public FAccessor(ItemIssueDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					ItemIssueCodeID = (DBIDataColumn)t.Columns["ItemIssueCodeID"];
					EmployeeID = (DBIDataColumn)t.Columns["EmployeeID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
					TotalQuantity = (DBIDataColumn)t.Columns["TotalQuantity"];
					TotalCost = (DBIDataColumn)t.Columns["TotalCost"];
				}
			}
		}


		/// <summary>
		/// Typed row for item issues; values go through F, and links to transactions, locations,
		/// codes, employees and other issues go through Path.
		/// </summary>
		[Invariant]
		public class ItemIssueRow : System.Data.DataRow {
			/// <summary>
			/// Per-row accessor cache, never reset; because it holds the table rather than its
			/// columns, it still sees column changes through this_table.F.
			/// </summary>
			private FAccessor _F;

			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Internal, so rows come from code in this assembly such as the table's
			/// NewRowFromBuilder.
			/// </summary>
			internal ItemIssueRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			public AccountingTransactionRow AccountingTransactionIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (AccountingTransactionRow)Path.T.ItemIssue.F.AccountingTransactionID.GetParentRow(this); } }
			public ItemLocationRow ItemLocationIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemLocationRow)Path.T.ItemIssue.F.ItemLocationID.GetParentRow(this); } }
			public ItemIssueCodeRow ItemIssueCodeIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemIssueCodeRow)Path.T.ItemIssue.F.ItemIssueCodeID.GetParentRow(this); } }
			public EmployeeRow EmployeeIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (EmployeeRow)Path.T.ItemIssue.F.EmployeeID.GetParentRow(this); } }
			/// <summary>
			/// CorrectionID points back into ItemIssue itself, so the parent is another issue row
			/// and the child rows below are the issues whose CorrectionID names this row.
			/// </summary>
			public ItemIssueRow CorrectionIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemIssueRow)Path.T.ItemIssue.F.CorrectionID.GetParentRow(this); } }
			public ItemIssueRow[] GetItemIssueCorrectionIDChildRows() { return (ItemIssueRow[])Path.T.ItemIssue.F.CorrectionID.GetChildRows(this); }
			/// <summary>
			/// Accounting transactions whose ItemIssueID refers to this issue.
			/// </summary>
			public AccountingTransactionRow[] GetAccountingTransactionItemIssueIDChildRows() { return (AccountingTransactionRow[])Path.T.AccountingTransaction.F.ItemIssueID.GetChildRows(this); }

			/// <summary>
			/// Per-row typed view over ItemIssue cells; Id, AccountingTransactionID and the
			/// corrected and total figures have only getters, while the rest can also be set.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ItemIssueDataTable
					this_table;
				private readonly ItemIssueRow
					this_row;

				public FAccessor(ItemIssueRow this_row) {
					// The cast holds for rows built by an ItemIssueDataTable.
					this_table = (ItemIssueDataTable) this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemIssue.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				public System.Guid AccountingTransactionID {
					get {
						return
							(System.Guid)
							((TypedObject) Schema.T.ItemIssue.F.AccountingTransactionID).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
					}
				}

				public System.Guid ItemLocationID {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemIssue.F.ItemLocationID).EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}

				public System.Guid ItemIssueCodeID {
					get {
						return
							(System.Guid)
							((TypedObject) Schema.T.ItemIssue.F.ItemIssueCodeID).EffectiveType.GenericAsNativeType(this_table.F.ItemIssueCodeID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.ItemIssueCodeID[this_row] = value;
					}
				}

				/// <summary>
				/// EmployeeID is the one nullable Guid here; the cast to Guid? accepts a null
				/// result from the conversion.
				/// </summary>
				public System.Guid? EmployeeID {
					get {
						return
							(System.Guid?) ((TypedObject) Schema.T.ItemIssue.F.EmployeeID).EffectiveType.GenericAsNativeType(this_table.F.EmployeeID[this_row], typeof(System.Guid?));
					}

					set {
						this_table.F.EmployeeID[this_row] = value;
					}
				}

				/// <summary>
				/// Example: with 5 in the Quantity cell, the getter converts it with typeof(int)
				/// and returns 5; setting 5 boxes it and stores it unchanged.
				/// </summary>
				public int Quantity {
					get {
						return
							(int) ((TypedObject) Schema.T.ItemIssue.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));
					}

					set {
						this_table.F.Quantity[this_row] = value;
					}
				}

				/// <summary>
				/// The same column drives CorrectionIDParentRow and
				/// GetItemIssueCorrectionIDChildRows on the row.
				/// </summary>
				public System.Guid CorrectionID {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemIssue.F.CorrectionID).EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}

				/// <summary>
				/// The casts to int? and decimal? accept a null result, so CorrectedQuantity and
				/// CorrectedCost can read back empty, unlike the totals below.
				/// </summary>
				public int? CorrectedQuantity {
					get {
						return
							(int?)
							((TypedObject) Schema.T.ItemIssue.F.CorrectedQuantity).EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(int?));
					}
				}

				public decimal? CorrectedCost {
					get {
						return
							(decimal?)
							((TypedObject) Schema.T.ItemIssue.F.CorrectedCost).EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(decimal?));
					}
				}

				/// <summary>
				/// TotalQuantity and TotalCost are read-only through this accessor and use
				/// non-nullable casts.
				/// </summary>
				public int TotalQuantity {
					get {
						return
							(int)
							((TypedObject) Schema.T.ItemIssue.F.TotalQuantity).EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(int));
					}
				}

				public decimal TotalCost {
					get {
						return
							(decimal)
							((TypedObject) Schema.T.ItemIssue.F.TotalCost).EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal));
					}
				}
			}
		}

		/// <summary>
		/// Typed table for item issue codes, built the same way as the item issue table:
		/// schema-created columns, a cached column accessor and typed row creation.
		/// </summary>
		[Invariant]
		public class ItemIssueCodeDataTable : DBIDataTable {
			private FAccessor _F;

			internal ItemIssueCodeDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Any column change forces the six column names to be looked up again on the next
				// F access.
				Columns.CollectionChanged += (sender, ea) => { _F = null; };
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Keeps cloned tables typed as ItemIssueCodeDataTable with the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new ItemIssueCodeDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count { [System.Diagnostics.DebuggerStepThrough] get { return Rows.Count; } }

			public ItemIssueCodeRow this[int index] { [System.Diagnostics.DebuggerStepThrough] get { return (ItemIssueCodeRow)Rows[index]; } }

			public void AddItemIssueCodeRow(ItemIssueCodeRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// The table must sit in a DBDataSet whose DB creates the row for the ItemIssueCode
			/// schema table.
			/// </summary>
			public ItemIssueCodeRow AddNewItemIssueCodeRow() {
				return (ItemIssueCodeRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemIssueCode);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ItemIssueCodeRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ItemIssueCodeRow);
			}

			/// <summary>
			/// Removes the row outright rather than marking it deleted.
			/// </summary>
			public void RemoveItemIssueCodeRow(ItemIssueCodeRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Six column references looked up by name when the accessor is built.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn
					Id;
				public readonly DBIDataColumn
					Code;
				public readonly DBIDataColumn
					Hidden;
				public readonly DBIDataColumn
					Desc;
				public readonly DBIDataColumn
					Comment;
				public readonly DBIDataColumn
					CostCenterID;

				public FAccessor(ItemIssueCodeDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					CostCenterID = (DBIDataColumn)t.Columns["CostCenterID"];
				}
			}
		}

		/// <summary>
		/// Typed row for item issue codes; links out to a cost center and in from the item issues
		/// that use the code.
		/// </summary>
		[Invariant]
		public class ItemIssueCodeRow : System.Data.DataRow {
			/// <summary>
			/// Built once on first F access; it reaches columns through its table's F on each read,
			/// so column changes on the table are still seen.
			/// </summary>
			private FAccessor _F;

			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal ItemIssueCodeRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			public CostCenterRow CostCenterIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (CostCenterRow)Path.T.ItemIssueCode.F.CostCenterID.GetParentRow(this); } }
			/// <summary>
			/// Item issues whose ItemIssueCodeID refers to this code.
			/// </summary>
			public ItemIssueRow[] GetItemIssueItemIssueCodeIDChildRows() { return (ItemIssueRow[])Path.T.ItemIssue.F.ItemIssueCodeID.GetChildRows(this); }

			[Invariant]
			public class FAccessor {
				private readonly ItemIssueCodeDataTable
					this_table;
				private readonly ItemIssueCodeRow
					this_row;

				/// <summary>
				/// The cast holds for rows built by an ItemIssueCodeDataTable.
				/// </summary>
				public FAccessor(ItemIssueCodeRow this_row) {
					this_table = (ItemIssueCodeDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Only Id is read-only here; Code, Hidden, Desc, Comment and CostCenterID all have
				/// setters.
				/// </summary>
				public System.Guid Id {
					get {
						return
							(System.Guid) ((TypedObject) Schema.T.ItemIssueCode.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Strings pass through GenericAsNativeType with typeof(string); the cast to string
				/// accepts a null result.
				/// </summary>
				public string Code {
					get {
						return
							(string) ((TypedObject) Schema.T.ItemIssueCode.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}

					set {
						this_table.F.Code[this_row] = value;
					}
				}

				/// <summary>
				/// Hidden reads as a nullable DateTime, so the cast accepts a null result as well
				/// as a date.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return
							(System.DateTime?)
							((TypedObject) Schema.T.ItemIssueCode.F.Hidden).EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}

					set {
						this_table.F.Hidden[this_row] = value;
					}
				}

				public string Desc {
					get {
						return
							(string) ((TypedObject) Schema.T.ItemIssueCode.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}

					set {
						this_table.F.Desc[this_row] = value;
					}
				}

				public string Comment {
					get {
						return
							(string) ((TypedObject) Schema.T.ItemIssueCode.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}

					set {
						this_table.F.Comment[this_row] = value;
					}
				}

				/// <summary>
				/// The cost center link is a non-nullable Guid and is the column behind
				/// CostCenterIDParentRow.
				/// </summary>
				public System.Guid CostCenterID {
					get {
						return
							(System.Guid)
							((TypedObject) Schema.T.ItemIssueCode.F.CostCenterID).EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(System.Guid));
					}

					set {
						this_table.F.CostCenterID[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Typed table for item locations, with the same column cache, cloning and row creation
		/// pattern as the other tables here.
		/// </summary>
		[Invariant]
		public class ItemLocationDataTable : DBIDataTable {
			private FAccessor _F;

			internal ItemLocationDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Column changes clear the cache, so the eight column references are looked up
				// again on next use.
				Columns.CollectionChanged += (sender, ea) => { _F = null; };
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Clones stay ItemLocationDataTable with the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new ItemLocationDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count { [System.Diagnostics.DebuggerStepThrough] get { return Rows.Count; } }

			public ItemLocationRow this[int index] { [System.Diagnostics.DebuggerStepThrough] get { return (ItemLocationRow)Rows[index]; } }

			/// <summary>
			/// Adds a row built elsewhere; AddNewItemLocationRow creates one through the database
			/// layer instead.
			/// </summary>
			public void AddItemLocationRow(ItemLocationRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// The table must be inside a DBDataSet; AddNewRowAndBases is passed the ItemLocation
			/// schema table.
			/// </summary>
			public ItemLocationRow AddNewItemLocationRow() {
				return (ItemLocationRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ItemLocation);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ItemLocationRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ItemLocationRow);
			}

			/// <summary>
			/// Detaches the row immediately, with no Deleted state left behind.
			/// </summary>
			public void RemoveItemLocationRow(ItemLocationRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Column references for ItemLocation, including the ActualItemLocationID and
			/// TemplateItemLocationID links.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn
					Id;
				public readonly DBIDataColumn
					Code;
				public readonly DBIDataColumn
					Hidden;
				public readonly DBIDataColumn
					ItemID;
				public readonly DBIDataColumn
					LocationID;
				public readonly DBIDataColumn
					ItemPriceID;
				public readonly DBIDataColumn
					ActualItemLocationID;
				public readonly DBIDataColumn
					TemplateItemLocationID;

				/// <summary>
				/// Name lookups run once per accessor; a name missing from Columns leaves its field
				/// null.
				/// </summary>
				public FAccessor(ItemLocationDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					ItemID = (DBIDataColumn)t.Columns["ItemID"];
					LocationID = (DBIDataColumn)t.Columns["LocationID"];
					ItemPriceID = (DBIDataColumn)t.Columns["ItemPriceID"];
					ActualItemLocationID = (DBIDataColumn)t.Columns["ActualItemLocationID"];
					TemplateItemLocationID = (DBIDataColumn)t.Columns["TemplateItemLocationID"];
				}
			}
		}

		[Invariant]
		public partial class ItemLocationRow : System.Data.DataRow {
			/// <summary>
			/// Lazily created row accessor, kept for the life of the row.
			/// </summary>
			private FAccessor _F;

			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Internal, so rows come from the table's NewRowFromBuilder within this assembly.
			/// </summary>
			internal ItemLocationRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Each parent lookup uses the Path relation for one ItemLocation column and casts to
			/// the matching typed row.
			/// </summary>
			public ItemRow ItemIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemRow)Path.T.ItemLocation.F.ItemID.GetParentRow(this); } }
			public LocationRow LocationIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (LocationRow)Path.T.ItemLocation.F.LocationID.GetParentRow(this); } }
			public ItemPriceRow ItemPriceIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ItemPriceRow)Path.T.ItemLocation.F.ItemPriceID.GetParentRow(this); } }
			/// <summary>
			/// ActualItemLocationID points from this row to an ActualItemLocation row, while
			/// ActualItemLocation rows also point back through their own ItemLocationID, which the
			/// child lookup below reads.
			/// </summary>
			public ActualItemLocationRow ActualItemLocationIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (ActualItemLocationRow)Path.T.ItemLocation.F.ActualItemLocationID.GetParentRow(this); } }
			public TemplateItemLocationRow TemplateItemLocationIDParentRow { [System.Diagnostics.DebuggerStepThrough] get { return (TemplateItemLocationRow)Path.T.ItemLocation.F.TemplateItemLocationID.GetParentRow(this); } }
			/// <summary>
			/// Child lookups return rows of other tables whose ItemLocationID refers to this
			/// location, cast to typed arrays.
			/// </summary>
			public ExternalTagRow[] GetExternalTagItemLocationIDChildRows() { return (ExternalTagRow[])Path.T.ExternalTag.F.ItemLocationID.GetChildRows(this); }
			public ActualItemLocationRow[] GetActualItemLocationItemLocationIDChildRows() { return (ActualItemLocationRow[])Path.T.ActualItemLocation.F.ItemLocationID.GetChildRows(this); }
			public RationalizedInventoryActivityDeltasRow[] GetRationalizedInventoryActivityDeltasItemLocationIDChildRows() { return (RationalizedInventoryActivityDeltasRow[])Path.T.RationalizedInventoryActivityDeltas.F.ItemLocationID.GetChildRows(this); }
		}
	}
}
