using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///		Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		///		Represents strongly named DataRow class.
		/// </summary>
		public partial class ItemRestockingRow : System.Data.DataRow {
			#region F Column Accessors
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				/// <summary>
				/// The DataTable holding the DataRow being accessed by this class.
				/// </summary>
				private readonly ItemRestockingDataTable this_table;
				/// <summary>
				/// The DataRow object being accessed by this class.
				/// </summary>
				private readonly ItemRestockingRow this_row;
				/// <summary>
				/// Construct the in-memory value accessor for the ItemRestockingRow.
				/// </summary>
				/// <param name="this_row"></param>
				public FAccessor(ItemRestockingRow this_row) {
					// The row's table is read once here. A row's Table never changes, so the
					// cached reference stays valid, and the cast fails at once for a row outside
					// an ItemRestockingDataTable.
					this_table = (ItemRestockingDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Gets the value of the "Id" column.
				/// </summary>
				/// <value>byte[]</value>
				public byte[] Id => (byte[])Schema.T.ItemRestocking.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[]));
				/// <summary>
				/// Gets or sets the value of the "ItemID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> ItemID {
					// Reads go through the column's EffectiveType, which converts the stored value
					// to the requested native type. Writes store the value as given with no
					// matching conversion, so what is set and what is read back are only
					// guaranteed equal after that conversion.
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestocking.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.ItemID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "ItemLocationID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> ItemLocationID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestocking.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.ItemLocationID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "ItemPriceID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> ItemPriceID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestocking.F.ItemPriceID.EffectiveType.GenericAsNativeType(this_table.F.ItemPriceID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.ItemPriceID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "AccountingTransactionID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> AccountingTransactionID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestocking.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.AccountingTransactionID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "ParentID" column.
				/// </summary>
				/// <value>byte[]</value>
				public byte[] ParentID {
					// The id is handed back as the byte[] reference that GenericAsNativeType
					// returns, so changing its contents from the caller is not shown to go through
					// the setter.
					get => (byte[])Schema.T.ItemRestocking.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(byte[]));
					set => this_table.F.ParentID[this_row] = value;
				}
			}
			#endregion
			#region Parent Row Accessors
			/// <summary>
			/// Gets the row pointed at by the "ItemID" relationship.
			/// </summary>
			/// <value>A ItemRow containing the extract.</value>
			public ItemRow ItemIDParentRow => (ItemRow)Path.T.ItemRestocking.F.ItemID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "ItemLocationID" relationship.
			/// </summary>
			/// <value>A ItemLocationRow containing the extract.</value>
			public ItemLocationRow ItemLocationIDParentRow => (ItemLocationRow)Path.T.ItemRestocking.F.ItemLocationID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "ItemPriceID" relationship.
			/// </summary>
			/// <value>A ItemPriceRow containing the extract.</value>
			public ItemPriceRow ItemPriceIDParentRow => (ItemPriceRow)Path.T.ItemRestocking.F.ItemPriceID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "AccountingTransactionID" relationship.
			/// </summary>
			/// <value>A AccountingTransactionRow containing the extract.</value>
			public AccountingTransactionRow AccountingTransactionIDParentRow => (AccountingTransactionRow)Path.T.ItemRestocking.F.AccountingTransactionID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "ParentID" relationship.
			/// </summary>
			/// <value>A ItemRestockingRow containing the extract.</value>
			public ItemRestockingRow ParentIDParentRow => (ItemRestockingRow)Path.T.ItemRestocking.F.ParentID.GetParentRow(this);
			#endregion
			#region Child Row Accessors
			/// <summary>
			/// Gets the rows of the "ParentID" relationship.
			/// </summary>
			/// <value>A ItemRestockingRow containing the extract.</value>
			public ItemRestockingRow[] GetItemRestockingParentIDChildRows() => (ItemRestockingRow[])Path.T.ItemRestocking.F.ParentID.GetChildRows(this);
			#endregion
		}
		/// <summary>
		///		Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ItemRestockingReportDataTable : DBIDataTable {
			#region F Column Accessors
			/// <summary>
			/// Return the accessor class for "column value" expressions for DBTableExtractWithLayout. in a misc file adjunct
			/// to this file, define a public property and/or method that creates and returns an F Accessor with accessible
			/// knowledge of the "DataTable being accessed".
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// These are readonly and set only in the constructor. A changed column layout is
				/// picked up by building a new accessor, not by updating these fields.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ShortStockedItemLocationID;
				public readonly DBIDataColumn SupplyingItemLocationID;
				public readonly DBIDataColumn ItemPriceID;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn SupplyHidden;
				public readonly DBIDataColumn SupplyLastUpdate;
				/// <summary>
				/// Construct the accessor for the ItemRestockingReportDataTable.
				/// </summary>
				/// <param name="t"></param>
				public FAccessor(ItemRestockingReportDataTable t) {
					// Column names must match the schema's exactly. A mismatch is not reported
					// here and leaves the field null.
					Id = (DBIDataColumn)t.Columns["Id"];
					ShortStockedItemLocationID = (DBIDataColumn)t.Columns["ShortStockedItemLocationID"];
					SupplyingItemLocationID = (DBIDataColumn)t.Columns["SupplyingItemLocationID"];
					ItemPriceID = (DBIDataColumn)t.Columns["ItemPriceID"];
					AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					SupplyHidden = (DBIDataColumn)t.Columns["SupplyHidden"];
					SupplyLastUpdate = (DBIDataColumn)t.Columns["SupplyLastUpdate"];
				}
			}
			/// <summary>
			/// Null until first read and reset to null whenever Columns changes. Read it only
			/// through F.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			internal FAccessor F {
				// A single instance is shared by all readers until Columns changes and clears it.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			/// <summary>
			///	Create the dataset-specific branch on creation of a new instance of the ItemRestockingReportDataTable.
			/// </summary>
			/// <param name="tableSchema">The <c>tableSchema</c> to associate with this instance.</param>
			/// <param name="s">The <c>IServer</c> to associate with this instance.</param>
			internal ItemRestockingReportDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns must exist before F is first read, because FAccessor finds each one by
				// name. A name not present makes the Columns indexer return null, and that null is
				// stored in the field without complaint.
				Schema.InitColumns(this);
				// Each FAccessor looks up its columns by name once and keeps those column objects.
				// Any add or remove on Columns therefore drops the cached accessor, so the next
				// read of F builds a new one against the current column set. Without this, F would
				// go on handing out a column that is no longer in the table, or miss one added
				// later.
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) { _F = null; };
			}
			protected override DataTable CreateInstance() {
				// DataTable calls this when it clones or copies the table. Passing the same Schema
				// and Server makes the copy the same typed table with its columns initialized, so
				// rows and F keep working on the copy.
				return new ItemRestockingReportDataTable(Schema, Server);
			}
			#region GetItemRestockingReportRows
			/// <summary>
			/// Keeps Count out of designer and property-grid listings of the table.
			/// </summary>
			[Browsable(false)]
			public int Count => Rows.Count;
			/// <summary>
			/// The cast throws InvalidCastException for any row that is not an
			/// ItemRestockingReportRow, and Rows throws for an index outside 0 to Count - 1.
			/// </summary>
			public ItemRestockingReportRow this[int index] => (ItemRestockingReportRow)Rows[index];
			/// <summary>
			/// Rows.Add throws if the row already belongs to a table, including this one, so the
			/// same row cannot be added twice.
			/// </summary>
			public void AddItemRestockingReportRow(ItemRestockingReportRow row) => Rows.Add(row);
			/// <summary>
			/// The new row is created through the owning DB rather than NewRow. The table must
			/// already belong to a DBDataSet: a null DataSet fails with NullReferenceException, and
			/// any other DataSet type fails the cast with InvalidCastException. The returned row is
			/// cast to the typed row class.
			/// </summary>
			public ItemRestockingReportRow AddNewItemRestockingReportRow() => (ItemRestockingReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.ItemRestockingReport);
			/// <summary>
			/// NewRow and row loading go through this, so every row in the table is an
			/// ItemRestockingReportRow. The casts in the indexer, in the row's FAccessor and in
			/// AddNew depend on that.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ItemRestockingReportRow(builder);
			/// <summary>
			/// Reports the typed row class to DataTable, and must agree with the type
			/// NewRowFromBuilder returns.
			/// </summary>
			protected override Type GetRowType() => typeof(ItemRestockingReportRow);
			/// <summary>
			/// Removes the row from the collection outright rather than marking it deleted, so no
			/// delete of it is kept for later updating.
			/// </summary>
			public void RemoveItemRestockingReportRow(ItemRestockingReportRow row) => Rows.Remove(row);
			#endregion
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ItemRestockingReportRow : System.Data.DataRow {
			#region F Column Accessors
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				/// <summary>
				/// The DataTable holding the DataRow being accessed by this class.
				/// </summary>
				private readonly ItemRestockingReportDataTable this_table;
				/// <summary>
				/// The DataRow object being accessed by this class.
				/// </summary>
				private readonly ItemRestockingReportRow this_row;
				/// <summary>
				/// Construct the in-memory value accessor for the ItemRestockingReportRow.
				/// </summary>
				/// <param name="this_row"></param>
				public FAccessor(ItemRestockingReportRow this_row) {
					// Casting here fails straight away if the row came from any other table type,
					// rather than on first column read.
					this_table = (ItemRestockingReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Gets the value of the "Id" column.
				/// </summary>
				/// <value>byte[]</value>
				public byte[] Id => (byte[])Schema.T.ItemRestockingReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[]));
				/// <summary>
				/// Gets or sets the value of the "ShortStockedItemLocationID" column.
				/// </summary>
				/// <value>Guid</value>
				public global::System.Guid ShortStockedItemLocationID {
					// Unlike the other ids this one is a plain Guid. If GenericAsNativeType
					// returns null for an empty value, unboxing into Guid throws
					// NullReferenceException, so a caller must not read it before a value is set.
					get => (global::System.Guid)Schema.T.ItemRestockingReport.F.ShortStockedItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ShortStockedItemLocationID[this_row], typeof(global::System.Guid));
					set => this_table.F.ShortStockedItemLocationID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "SupplyingItemLocationID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> SupplyingItemLocationID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestockingReport.F.SupplyingItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.SupplyingItemLocationID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.SupplyingItemLocationID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "ItemPriceID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> ItemPriceID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestockingReport.F.ItemPriceID.EffectiveType.GenericAsNativeType(this_table.F.ItemPriceID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.ItemPriceID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "AccountingTransactionID" column.
				/// </summary>
				/// <value>Nullable(Guid)</value>
				public global::System.Nullable<global::System.Guid> AccountingTransactionID {
					get => (global::System.Nullable<global::System.Guid>)Schema.T.ItemRestockingReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					set => this_table.F.AccountingTransactionID[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "SupplyHidden" column.
				/// </summary>
				/// <value>Nullable(Date)</value>
				public global::System.Nullable<global::System.DateTime> SupplyHidden {
					// Stored as a nullable DateTime, so an empty column is read as null rather
					// than as a default date.
					get => (global::System.Nullable<global::System.DateTime>)Schema.T.ItemRestockingReport.F.SupplyHidden.EffectiveType.GenericAsNativeType(this_table.F.SupplyHidden[this_row], typeof(global::System.Nullable<global::System.DateTime>));
					set => this_table.F.SupplyHidden[this_row] = value;
				}
				/// <summary>
				/// Gets or sets the value of the "SupplyLastUpdate" column.
				/// </summary>
				/// <value>Nullable(Date)</value>
				public global::System.Nullable<global::System.DateTime> SupplyLastUpdate {
					get => (global::System.Nullable<global::System.DateTime>)Schema.T.ItemRestockingReport.F.SupplyLastUpdate.EffectiveType.GenericAsNativeType(this_table.F.SupplyLastUpdate[this_row], typeof(global::System.Nullable<global::System.DateTime>));
					set => this_table.F.SupplyLastUpdate[this_row] = value;
				}
			}
			/// <summary>
			/// One accessor is cached for each row. It needs no invalidation of its own because it
			/// reads the columns through the table's F on every access, and the table's F is
			/// rebuilt when the columns change.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			public FAccessor F {
				get {
					// Created on first use, so rows that never read F never allocate an accessor.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// Rows are made only through the table's NewRowFromBuilder, so every row of this type
			/// belongs to an ItemRestockingReportDataTable.
			/// </summary>
			internal ItemRestockingReportRow(DataRowBuilder rb)
				: base(rb) {
			}
			#region Parent Row Accessors
			/// <summary>
			/// Gets the row pointed at by the "ShortStockedItemLocationID" relationship.
			/// </summary>
			/// <value>A ItemLocationRow containing the extract.</value>
			public ItemLocationRow ShortStockedItemLocationIDParentRow => (ItemLocationRow)Path.T.ItemRestockingReport.F.ShortStockedItemLocationID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "SupplyingItemLocationID" relationship.
			/// </summary>
			/// <value>A ItemLocationRow containing the extract.</value>
			public ItemLocationRow SupplyingItemLocationIDParentRow => (ItemLocationRow)Path.T.ItemRestockingReport.F.SupplyingItemLocationID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "ItemPriceID" relationship.
			/// </summary>
			/// <value>A ItemPriceRow containing the extract.</value>
			public ItemPriceRow ItemPriceIDParentRow => (ItemPriceRow)Path.T.ItemRestockingReport.F.ItemPriceID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "AccountingTransactionID" relationship.
			/// </summary>
			/// <value>A AccountingTransactionRow containing the extract.</value>
			public AccountingTransactionRow AccountingTransactionIDParentRow => (AccountingTransactionRow)Path.T.ItemRestockingReport.F.AccountingTransactionID.GetParentRow(this);
			#endregion
		}
		/// <summary>
		///		Represents the strongly named DataTable class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderTemplateDataTable : DBIDataTable {
			#region F Column Accessors
			/// <summary>
			/// Return the accessor class for "column value" expressions for DBTableExtractWithLayout. in a misc file adjunct
			/// to this file, define a public property and/or method that creates and returns an F Accessor with accessible
			/// knowledge of the "DataTable being accessed".
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Readonly and filled once in the constructor by name lookup. Any column missing
				/// at that time stays null in this instance until it is replaced.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn ContainingWorkOrderTemplateID;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public readonly DBIDataColumn ClosingComment;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn WorkCategoryID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn ProjectID;
				public readonly DBIDataColumn WorkOrderPriorityID;
				public readonly DBIDataColumn CloseCodeID;
				public readonly DBIDataColumn Duration;
				public readonly DBIDataColumn GenerateLeadTime;
				public readonly DBIDataColumn Downtime;
				public readonly DBIDataColumn SelectPrintFlag;
				public readonly DBIDataColumn DemandCount;
				/// <summary>
				/// Construct the accessor for the WorkOrderTemplateDataTable.
				/// </summary>
				/// <param name="t"></param>
				public FAccessor(WorkOrderTemplateDataTable t) {
					// Lookup is by exact column name. An unknown name stores null without any
					// error.
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					ContainingWorkOrderTemplateID = (DBIDataColumn)t.Columns["ContainingWorkOrderTemplateID"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					Subject = (DBIDataColumn)t.Columns["Subject"];
					Description = (DBIDataColumn)t.Columns["Description"];
					ClosingComment = (DBIDataColumn)t.Columns["ClosingComment"];
					WorkOrderExpenseModelID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelID"];
					WorkCategoryID = (DBIDataColumn)t.Columns["WorkCategoryID"];
					AccessCodeID = (DBIDataColumn)t.Columns["AccessCodeID"];
					ProjectID = (DBIDataColumn)t.Columns["ProjectID"];
					WorkOrderPriorityID = (DBIDataColumn)t.Columns["WorkOrderPriorityID"];
					CloseCodeID = (DBIDataColumn)t.Columns["CloseCodeID"];
					Duration = (DBIDataColumn)t.Columns["Duration"];
					GenerateLeadTime = (DBIDataColumn)t.Columns["GenerateLeadTime"];
					Downtime = (DBIDataColumn)t.Columns["Downtime"];
					SelectPrintFlag = (DBIDataColumn)t.Columns["SelectPrintFlag"];
					DemandCount = (DBIDataColumn)t.Columns["DemandCount"];
				}
			}
			/// <summary>
			/// Cleared by the Columns.CollectionChanged handler, so it is null whenever the columns
			/// have changed since it was last built.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			internal FAccessor F {
				// Lazily rebuilt after the CollectionChanged handler clears it, so column lookups
				// happen once for each column layout rather than on every read.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			/// <summary>
			///	Create the dataset-specific branch on creation of a new instance of the WorkOrderTemplateDataTable.
			/// </summary>
			/// <param name="tableSchema">The <c>tableSchema</c> to associate with this instance.</param>
			/// <param name="s">The <c>IServer</c> to associate with this instance.</param>
			internal WorkOrderTemplateDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// This has to run before anything reads F. FAccessor resolves every column by name
				// at construction, and a column that is not yet present would be cached as null
				// until Columns next changes.
				Schema.InitColumns(this);
				// The accessor keeps the column objects it found at build time, so any change to
				// Columns discards it and the next read of F rebuilds it by name. Removing this
				// handler would leave F pointing at stale or missing columns after the schema's
				// columns are altered.
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) { _F = null; };
			}
			protected override DataTable CreateInstance() {
				// DataTable calls this during Clone and Copy. Building through the typed
				// constructor gives the copy the same schema, server and column setup, and so the
				// same typed rows.
				return new WorkOrderTemplateDataTable(Schema, Server);
			}
			#region GetWorkOrderTemplateRows
			/// <summary>
			/// Hidden from designers and property grids.
			/// </summary>
			[Browsable(false)]
			public int Count => Rows.Count;
			/// <summary>
			/// Index must be in 0 to Count - 1. The cast relies on NewRowFromBuilder having
			/// produced only WorkOrderTemplateRow instances.
			/// </summary>
			public WorkOrderTemplateRow this[int index] => (WorkOrderTemplateRow)Rows[index];
			/// <summary>
			/// Fails if the row is already in a table, so a row cannot be added twice.
			/// </summary>
			public void AddWorkOrderTemplateRow(WorkOrderTemplateRow row) => Rows.Add(row);
			/// <summary>
			/// Needs the table to sit inside a DBDataSet. A table with no DataSet, or one in
			/// another DataSet type, fails before any row is made. Row creation is handed to the DB
			/// with this table's schema entry.
			/// </summary>
			public WorkOrderTemplateRow AddNewWorkOrderTemplateRow() => (WorkOrderTemplateRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet), dsMB.Schema.T.WorkOrderTemplate);
			/// <summary>
			/// Makes every row the table creates a WorkOrderTemplateRow. The typed indexer and the
			/// row's F accessor cast to that type and would throw on a plain DataRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new WorkOrderTemplateRow(builder);
			/// <summary>
			/// Must name the same class that NewRowFromBuilder constructs.
			/// </summary>
			protected override Type GetRowType() => typeof(WorkOrderTemplateRow);
			/// <summary>
			/// Takes the row out of the collection at once instead of marking it deleted.
			/// </summary>
			public void RemoveWorkOrderTemplateRow(WorkOrderTemplateRow row) => Rows.Remove(row);
			#endregion
		}
		/// <summary>
		///		Represents strongly named DataRow class.
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant]
		public partial class WorkOrderTemplateRow : System.Data.DataRow {
			#region F Column Accessors
			/// <summary>
			/// The FAccessor type for this row is declared in another part of this partial class,
			/// and this property only caches one instance for each row.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Return the accessor class for "column value" expressions on EvaluationMode.RowIsInMemory (non-db) values.
			/// Provide a name that ends in "_" to avoid conflicts with public property names.
			/// </summary>
			public FAccessor F {
				get {
					// Built lazily and then kept for the life of the row, since the row's table
					// does not change.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			#endregion
			/// <summary>
			/// Reached only from WorkOrderTemplateDataTable.NewRowFromBuilder, which ties every
			/// such row to that table type.
			/// </summary>
			internal WorkOrderTemplateRow(DataRowBuilder rb)
				: base(rb) {
			}
			#region Parent Row Accessors
			/// <summary>
			/// Gets the row pointed at by the "ContainingWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateRow containing the extract.</value>
			public WorkOrderTemplateRow ContainingWorkOrderTemplateIDParentRow => (WorkOrderTemplateRow)Path.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "WorkOrderExpenseModelID" relationship.
			/// </summary>
			/// <value>A WorkOrderExpenseModelRow containing the extract.</value>
			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow => (WorkOrderExpenseModelRow)Path.T.WorkOrderTemplate.F.WorkOrderExpenseModelID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "WorkCategoryID" relationship.
			/// </summary>
			/// <value>A WorkCategoryRow containing the extract.</value>
			public WorkCategoryRow WorkCategoryIDParentRow => (WorkCategoryRow)Path.T.WorkOrderTemplate.F.WorkCategoryID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "AccessCodeID" relationship.
			/// </summary>
			/// <value>A AccessCodeRow containing the extract.</value>
			public AccessCodeRow AccessCodeIDParentRow => (AccessCodeRow)Path.T.WorkOrderTemplate.F.AccessCodeID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "ProjectID" relationship.
			/// </summary>
			/// <value>A ProjectRow containing the extract.</value>
			public ProjectRow ProjectIDParentRow => (ProjectRow)Path.T.WorkOrderTemplate.F.ProjectID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "WorkOrderPriorityID" relationship.
			/// </summary>
			/// <value>A WorkOrderPriorityRow containing the extract.</value>
			public WorkOrderPriorityRow WorkOrderPriorityIDParentRow => (WorkOrderPriorityRow)Path.T.WorkOrderTemplate.F.WorkOrderPriorityID.GetParentRow(this);
			/// <summary>
			/// Gets the row pointed at by the "CloseCodeID" relationship.
			/// </summary>
			/// <value>A CloseCodeRow containing the extract.</value>
			public CloseCodeRow CloseCodeIDParentRow => (CloseCodeRow)Path.T.WorkOrderTemplate.F.CloseCodeID.GetParentRow(this);
			#endregion
			#region Child Row Accessors
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderExtrasRow containing the extract.</value>
			public WorkOrderExtrasRow[] GetWorkOrderExtrasWorkOrderTemplateIDChildRows() => (WorkOrderExtrasRow[])Path.T.WorkOrderExtras.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "ContainingWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateRow containing the extract.</value>
			public WorkOrderTemplateRow[] GetWorkOrderTemplateContainingWorkOrderTemplateIDChildRows() => (WorkOrderTemplateRow[])Path.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "ContainedWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateContainmentRow containing the extract.</value>
			public WorkOrderTemplateContainmentRow[] GetWorkOrderTemplateContainmentContainedWorkOrderTemplateIDChildRows() => (WorkOrderTemplateContainmentRow[])Path.T.WorkOrderTemplateContainment.F.ContainedWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "ContainingWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateContainmentRow containing the extract.</value>
			public WorkOrderTemplateContainmentRow[] GetWorkOrderTemplateContainmentContainingWorkOrderTemplateIDChildRows() => (WorkOrderTemplateContainmentRow[])Path.T.WorkOrderTemplateContainment.F.ContainingWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateStorageRow containing the extract.</value>
			public WorkOrderTemplateStorageRow[] GetWorkOrderTemplateStorageWorkOrderTemplateIDChildRows() => (WorkOrderTemplateStorageRow[])Path.T.WorkOrderTemplateStorage.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateMiscellaneousRow containing the extract.</value>
			public WorkOrderTemplateMiscellaneousRow[] GetWorkOrderTemplateMiscellaneousWorkOrderTemplateIDChildRows() => (WorkOrderTemplateMiscellaneousRow[])Path.T.WorkOrderTemplateMiscellaneous.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateReportRow containing the extract.</value>
			public WorkOrderTemplateReportRow[] GetWorkOrderTemplateReportWorkOrderTemplateIDChildRows() => (WorkOrderTemplateReportRow[])Path.T.WorkOrderTemplateReport.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplatePurchaseOrderTemplateRow containing the extract.</value>
			public WorkOrderTemplatePurchaseOrderTemplateRow[] GetWorkOrderTemplatePurchaseOrderTemplateWorkOrderTemplateIDChildRows() => (WorkOrderTemplatePurchaseOrderTemplateRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplate.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "BaseWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateWithContainersRow containing the extract.</value>
			public WorkOrderTemplateWithContainersRow[] GetWorkOrderTemplateWithContainersBaseWorkOrderTemplateIDChildRows() => (WorkOrderTemplateWithContainersRow[])Path.T.WorkOrderTemplateWithContainers.F.BaseWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplateWithContainersRow containing the extract.</value>
			public WorkOrderTemplateWithContainersRow[] GetWorkOrderTemplateWithContainersWorkOrderTemplateIDChildRows() => (WorkOrderTemplateWithContainersRow[])Path.T.WorkOrderTemplateWithContainers.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A DemandTemplateRow containing the extract.</value>
			public DemandTemplateRow[] GetDemandTemplateWorkOrderTemplateIDChildRows() => (DemandTemplateRow[])Path.T.DemandTemplate.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "LinkedWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplatePurchaseOrderTemplateLinkageRow containing the extract.</value>
			public WorkOrderTemplatePurchaseOrderTemplateLinkageRow[] GetWorkOrderTemplatePurchaseOrderTemplateLinkageLinkedWorkOrderTemplateIDChildRows() => (WorkOrderTemplatePurchaseOrderTemplateLinkageRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "LinkedWorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplatePurchaseOrderTemplateViewRow containing the extract.</value>
			public WorkOrderTemplatePurchaseOrderTemplateViewRow[] GetWorkOrderTemplatePurchaseOrderTemplateViewLinkedWorkOrderTemplateIDChildRows() => (WorkOrderTemplatePurchaseOrderTemplateViewRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedWorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A WorkOrderTemplatePurchaseOrderTemplateViewRow containing the extract.</value>
			public WorkOrderTemplatePurchaseOrderTemplateViewRow[] GetWorkOrderTemplatePurchaseOrderTemplateViewWorkOrderTemplateIDChildRows() => (WorkOrderTemplatePurchaseOrderTemplateViewRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A TemplateTemporaryStorageRow containing the extract.</value>
			public TemplateTemporaryStorageRow[] GetTemplateTemporaryStorageWorkOrderTemplateIDChildRows() => (TemplateTemporaryStorageRow[])Path.T.TemplateTemporaryStorage.F.WorkOrderTemplateID.GetChildRows(this);
			/// <summary>
			/// Gets the rows of the "WorkOrderTemplateID" relationship.
			/// </summary>
			/// <value>A ScheduledWorkOrderRow containing the extract.</value>
			public ScheduledWorkOrderRow[] GetScheduledWorkOrderWorkOrderTemplateIDChildRows() => (ScheduledWorkOrderRow[])Path.T.ScheduledWorkOrder.F.WorkOrderTemplateID.GetChildRows(this);
			#endregion
		}
	}
}
