/*
 * Gives typed, column-by-column access to two tables of the dsMB dataset: the
 * existing-and-forecast resources table and the resolved work order template table. Each table
 * keeps an accessor object that holds its column references, so cells can be read without a name
 * lookup each time. For resource rows, a per-row accessor reads each raw cell through the table's
 * accessor and passes it to the schema column's effective type, which converts it to a CLR type.
 * Parent-row properties follow foreign-key paths on the shared path object. The resolved template
 * table builds its column accessor lazily and drops it whenever its column set changes.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Collections.Generic;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using System.Data;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.Translation;

	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class ExistingAndForecastResourcesDataTable : DBIDataTable {
			/// <summary>
			/// Rows.Add attaches the row to this table. A row created by a different table, or one
			/// already attached to a table, is rejected with an exception.
			/// </summary>
			public void AddExistingAndForecastResourcesRow(ExistingAndForecastResourcesRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Hands row creation to the DB object of the owning dataset, passing that dataset and
			/// this table's schema entry, then casts the result to the typed row. A table that is
			/// not inside a DBDataSet fails at the first cast, and a result of another row type
			/// fails at the second.
			/// </summary>
			public ExistingAndForecastResourcesRow AddNewExistingAndForecastResourcesRow() {
				return (ExistingAndForecastResourcesRow) ((DBDataSet) DataSet).DB.AddNewRowAndBases(((DBDataSet) DataSet), dsMB.Schema.T.ExistingAndForecastResources);
			}

			/// <summary>
			/// DataTable calls this factory whenever it builds a row, so every row in this table is
			/// an ExistingAndForecastResourcesRow. The typed casts elsewhere in this file depend on
			/// that.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ExistingAndForecastResourcesRow(builder);
			}

			/// <summary>
			/// Tells DataTable which row class it creates, and must match the factory above.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(ExistingAndForecastResourcesRow);
			}

			/// <summary>
			/// DataRowCollection.Remove takes the row out entirely instead of marking it Deleted,
			/// so no pending delete is left for a later update to send.
			/// </summary>
			public void RemoveExistingAndForecastResourcesRow(ExistingAndForecastResourcesRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Holds this table's columns, each resolved once by its exact schema name. Row
			/// accessors index cells through these fields rather than by string.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn DemandID;
				public readonly DBIDataColumn DemandTemplateID;
				public readonly DBIDataColumn PMGenerationDetailID;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public readonly DBIDataColumn ClosingComment;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn WorkCategoryID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn ProjectID;
				public readonly DBIDataColumn WorkOrderPriorityID;
				public readonly DBIDataColumn CloseCodeID;
				public readonly DBIDataColumn StartDateEstimate;
				public readonly DBIDataColumn EndDateEstimate;
				public readonly DBIDataColumn Downtime;
				public readonly DBIDataColumn SelectPrintFlag;
				public readonly DBIDataColumn GenerateLeadTime;
				public readonly DBIDataColumn QuantityTime;
				public readonly DBIDataColumn QuantityCount;
				public readonly DBIDataColumn TradeID;
				public readonly DBIDataColumn EmployeeID;
				public readonly DBIDataColumn VendorID;
				public readonly DBIDataColumn ItemLocationID;

				/// <summary>
				/// A name missing from the column collection yields null, and casting null
				/// succeeds, so that field stays null until it is used. A column that exists but is
				/// not a DBIDataColumn throws InvalidCastException here instead.
				/// </summary>
				public FAccessor(ExistingAndForecastResourcesDataTable t) {
					Id = (DBIDataColumn) t.Columns["Id"];
					DemandID = (DBIDataColumn) t.Columns["DemandID"];
					DemandTemplateID = (DBIDataColumn) t.Columns["DemandTemplateID"];
					PMGenerationDetailID = (DBIDataColumn) t.Columns["PMGenerationDetailID"];
					Code = (DBIDataColumn) t.Columns["Code"];
					UnitLocationID = (DBIDataColumn) t.Columns["UnitLocationID"];
					Subject = (DBIDataColumn) t.Columns["Subject"];
					Description = (DBIDataColumn) t.Columns["Description"];
					ClosingComment = (DBIDataColumn) t.Columns["ClosingComment"];
					WorkOrderExpenseModelID = (DBIDataColumn) t.Columns["WorkOrderExpenseModelID"];
					WorkCategoryID = (DBIDataColumn) t.Columns["WorkCategoryID"];
					AccessCodeID = (DBIDataColumn) t.Columns["AccessCodeID"];
					ProjectID = (DBIDataColumn) t.Columns["ProjectID"];
					WorkOrderPriorityID = (DBIDataColumn) t.Columns["WorkOrderPriorityID"];
					CloseCodeID = (DBIDataColumn) t.Columns["CloseCodeID"];
					StartDateEstimate = (DBIDataColumn) t.Columns["StartDateEstimate"];
					EndDateEstimate = (DBIDataColumn) t.Columns["EndDateEstimate"];
					Downtime = (DBIDataColumn) t.Columns["Downtime"];
					SelectPrintFlag = (DBIDataColumn) t.Columns["SelectPrintFlag"];
					GenerateLeadTime = (DBIDataColumn) t.Columns["GenerateLeadTime"];
					QuantityTime = (DBIDataColumn) t.Columns["QuantityTime"];
					QuantityCount = (DBIDataColumn) t.Columns["QuantityCount"];
					TradeID = (DBIDataColumn) t.Columns["TradeID"];
					EmployeeID = (DBIDataColumn) t.Columns["EmployeeID"];
					VendorID = (DBIDataColumn) t.Columns["VendorID"];
					ItemLocationID = (DBIDataColumn) t.Columns["ItemLocationID"];
				}
			}
		}

		[Invariant]
		public class ExistingAndForecastResourcesRow : DataRow {
			/// <summary>
			/// Per-row accessor cache, created on the first use of F and reused after that.
			/// </summary>
			FAccessor _F;
			public FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}

			internal ExistingAndForecastResourcesRow(DataRowBuilder rb)
			: base(rb) {
			}

			/// <summary>
			/// Follows the DemandID foreign-key path from the shared path object and casts what it
			/// finds to the parent row type. The other ParentRow properties below work the same
			/// way, each on its own key column.
			/// </summary>
			public DemandRow DemandIDParentRow {
				get { return (DemandRow) dsMB.Path.T.ExistingAndForecastResources.F.DemandID.GetParentRow(this); }
			}
			public DemandTemplateRow DemandTemplateIDParentRow {
				get { return (DemandTemplateRow) dsMB.Path.T.ExistingAndForecastResources.F.DemandTemplateID.GetParentRow(this); }
			}
			public PMGenerationDetailRow PMGenerationDetailIDParentRow {
				get { return (PMGenerationDetailRow) dsMB.Path.T.ExistingAndForecastResources.F.PMGenerationDetailID.GetParentRow(this); }
			}
			/// <summary>
			/// UnitLocationID is the only key column in this row with a non-nullable getter. Its
			/// parent lookup still goes through the same path call as the others.
			/// </summary>
			public LocationRow UnitLocationIDParentRow {
				get { return (LocationRow) dsMB.Path.T.ExistingAndForecastResources.F.UnitLocationID.GetParentRow(this); }
			}
			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow {
				get { return (WorkOrderExpenseModelRow) dsMB.Path.T.ExistingAndForecastResources.F.WorkOrderExpenseModelID.GetParentRow(this); }
			}
			public WorkCategoryRow WorkCategoryIDParentRow {
				get { return (WorkCategoryRow) dsMB.Path.T.ExistingAndForecastResources.F.WorkCategoryID.GetParentRow(this); }
			}
			public AccessCodeRow AccessCodeIDParentRow {
				get { return (AccessCodeRow) dsMB.Path.T.ExistingAndForecastResources.F.AccessCodeID.GetParentRow(this); }
			}
			public ProjectRow ProjectIDParentRow {
				get { return (ProjectRow) dsMB.Path.T.ExistingAndForecastResources.F.ProjectID.GetParentRow(this); }
			}
			public WorkOrderPriorityRow WorkOrderPriorityIDParentRow {
				get { return (WorkOrderPriorityRow) dsMB.Path.T.ExistingAndForecastResources.F.WorkOrderPriorityID.GetParentRow(this); }
			}
			public CloseCodeRow CloseCodeIDParentRow {
				get { return (CloseCodeRow) dsMB.Path.T.ExistingAndForecastResources.F.CloseCodeID.GetParentRow(this); }
			}
			public TradeRow TradeIDParentRow {
				get { return (TradeRow) dsMB.Path.T.ExistingAndForecastResources.F.TradeID.GetParentRow(this); }
			}
			public EmployeeRow EmployeeIDParentRow {
				get { return (EmployeeRow) dsMB.Path.T.ExistingAndForecastResources.F.EmployeeID.GetParentRow(this); }
			}
			public VendorRow VendorIDParentRow {
				get { return (VendorRow) dsMB.Path.T.ExistingAndForecastResources.F.VendorID.GetParentRow(this); }
			}
			public ItemLocationRow ItemLocationIDParentRow {
				get { return (ItemLocationRow) dsMB.Path.T.ExistingAndForecastResources.F.ItemLocationID.GetParentRow(this); }
			}

			/// <summary>
			/// Typed view of one row's cells. Getters convert through the schema, and setters store
			/// the given value as is.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Taken from the row's Table when the accessor is built. The row caches this
				/// accessor, so it keeps pointing at that table afterwards.
				/// </summary>
				readonly ExistingAndForecastResourcesDataTable this_table;
				readonly ExistingAndForecastResourcesRow this_row;
				public FAccessor(ExistingAndForecastResourcesRow this_row) {
					this_table = (ExistingAndForecastResourcesDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Has a getter only, so Id cannot be written through this accessor. The cell is
				/// converted to a byte array like every other column.
				/// </summary>
				public byte[] Id {
					get { return (byte[]) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[])); }
				}

				/// <summary>
				/// Reads the raw cell through the table accessor's DemandID column. It then asks
				/// the schema column's effective type to convert that value to Guid? before the
				/// cast. The setter skips this conversion and writes the value straight into the
				/// cell.
				/// </summary>
				public Guid? DemandID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.DemandID).EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(Guid?)); }
					set { this_table.F.DemandID[this_row] = value; }
				}
				public Guid? DemandTemplateID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.DemandTemplateID).EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(Guid?)); }
					set { this_table.F.DemandTemplateID[this_row] = value; }
				}
				public Guid? PMGenerationDetailID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.PMGenerationDetailID).EffectiveType.GenericAsNativeType(this_table.F.PMGenerationDetailID[this_row], typeof(Guid?)); }
					set { this_table.F.PMGenerationDetailID[this_row] = value; }
				}
				/// <summary>
				/// Strings are reference types, so a null produced by the conversion is returned as
				/// null rather than throwing.
				/// </summary>
				public string Code {
					get { return (string) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				/// <summary>
				/// Unlike the nullable ID getters, this one unboxes to Guid. If the conversion
				/// yields null, the cast throws NullReferenceException instead of returning a
				/// value.
				/// </summary>
				public Guid UnitLocationID {
					get { return (Guid) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.UnitLocationID).EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(Guid)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}
				public string Subject {
					get { return (string) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.Subject).EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string)); }
					set { this_table.F.Subject[this_row] = value; }
				}
				public string Description {
					get { return (string) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.Description).EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string)); }
					set { this_table.F.Description[this_row] = value; }
				}
				public string ClosingComment {
					get { return (string) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.ClosingComment).EffectiveType.GenericAsNativeType(this_table.F.ClosingComment[this_row], typeof(string)); }
					set { this_table.F.ClosingComment[this_row] = value; }
				}
				public Guid? WorkOrderExpenseModelID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.WorkOrderExpenseModelID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row], typeof(Guid?)); }
					set { this_table.F.WorkOrderExpenseModelID[this_row] = value; }
				}
				public Guid? WorkCategoryID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.WorkCategoryID).EffectiveType.GenericAsNativeType(this_table.F.WorkCategoryID[this_row], typeof(Guid?)); }
					set { this_table.F.WorkCategoryID[this_row] = value; }
				}
				public Guid? AccessCodeID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.AccessCodeID).EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this_row], typeof(Guid?)); }
					set { this_table.F.AccessCodeID[this_row] = value; }
				}
				public Guid? ProjectID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.ProjectID).EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row], typeof(Guid?)); }
					set { this_table.F.ProjectID[this_row] = value; }
				}
				public Guid? WorkOrderPriorityID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.WorkOrderPriorityID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(Guid?)); }
					set { this_table.F.WorkOrderPriorityID[this_row] = value; }
				}
				public Guid? CloseCodeID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.CloseCodeID).EffectiveType.GenericAsNativeType(this_table.F.CloseCodeID[this_row], typeof(Guid?)); }
					set { this_table.F.CloseCodeID[this_row] = value; }
				}
				/// <summary>
				/// Non-nullable like UnitLocationID: a null result from the conversion makes this
				/// unboxing cast throw. EndDateEstimate below behaves the same way.
				/// </summary>
				public DateTime StartDateEstimate {
					get { return (DateTime) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.StartDateEstimate).EffectiveType.GenericAsNativeType(this_table.F.StartDateEstimate[this_row], typeof(DateTime)); }
					set { this_table.F.StartDateEstimate[this_row] = value; }
				}
				public DateTime EndDateEstimate {
					get { return (DateTime) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.EndDateEstimate).EffectiveType.GenericAsNativeType(this_table.F.EndDateEstimate[this_row], typeof(DateTime)); }
					set { this_table.F.EndDateEstimate[this_row] = value; }
				}
				/// <summary>
				/// The TimeSpan? getters here and below return null when the conversion yields
				/// null, and the setters accept null.
				/// </summary>
				public TimeSpan? Downtime {
					get { return (TimeSpan?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.Downtime).EffectiveType.GenericAsNativeType(this_table.F.Downtime[this_row], typeof(TimeSpan?)); }
					set { this_table.F.Downtime[this_row] = value; }
				}
				public bool? SelectPrintFlag {
					get { return (bool?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.SelectPrintFlag).EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row], typeof(bool?)); }
					set { this_table.F.SelectPrintFlag[this_row] = value; }
				}
				public TimeSpan? GenerateLeadTime {
					get { return (TimeSpan?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.GenerateLeadTime).EffectiveType.GenericAsNativeType(this_table.F.GenerateLeadTime[this_row], typeof(TimeSpan?)); }
					set { this_table.F.GenerateLeadTime[this_row] = value; }
				}
				public TimeSpan? QuantityTime {
					get { return (TimeSpan?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.QuantityTime).EffectiveType.GenericAsNativeType(this_table.F.QuantityTime[this_row], typeof(TimeSpan?)); }
					set { this_table.F.QuantityTime[this_row] = value; }
				}
				/// <summary>
				/// Converted to int? so that an empty count can be told apart from zero.
				/// </summary>
				public int? QuantityCount {
					get { return (int?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.QuantityCount).EffectiveType.GenericAsNativeType(this_table.F.QuantityCount[this_row], typeof(int?)); }
					set { this_table.F.QuantityCount[this_row] = value; }
				}
				public Guid? TradeID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.TradeID).EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(Guid?)); }
					set { this_table.F.TradeID[this_row] = value; }
				}
				public Guid? EmployeeID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.EmployeeID).EffectiveType.GenericAsNativeType(this_table.F.EmployeeID[this_row], typeof(Guid?)); }
					set { this_table.F.EmployeeID[this_row] = value; }
				}
				public Guid? VendorID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.VendorID).EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(Guid?)); }
					set { this_table.F.VendorID[this_row] = value; }
				}
				public Guid? ItemLocationID {
					get { return (Guid?) ((Dalsavik.Libraries.XAF.Database.Layout.TypedObject) dsMB.Schema.T.ExistingAndForecastResources.F.ItemLocationID).EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(Guid?)); }
					set { this_table.F.ItemLocationID[this_row] = value; }
				}
			}
		}

		[Invariant]
		public partial class ResolvedWorkOrderTemplateDataTable : DBIDataTable {

			private FAccessor _F;
			/// <summary>
			/// InitColumns fills the column collection from the table schema before the handler
			/// below is attached. Any F built later therefore sees those columns.
			/// </summary>
			internal ResolvedWorkOrderTemplateDataTable(DBI_Table tableSchema, IServer s)
			: base(tableSchema, s) {
				Schema.InitColumns(this);

				// Force F to be recreated lazily, to get the right columns for our row type
				Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					// Setting _F to null is enough: the next read of F rebuilds the accessor
					// against the current columns.
					this._F = null;
				};
			}

			/// <summary>
			/// Hides the base F with this table's own accessor type. It is rebuilt lazily after the
			/// constructor's handler clears it.
			/// </summary>
			internal new FAccessor F {
				get {
					_F = _F ?? new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable uses this when it clones itself. Passing the same schema and server makes
			/// the copy run the same column setup as this constructor.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new ResolvedWorkOrderTemplateDataTable(this.Schema, this.Server);
			}

			/// <summary>
			/// Hidden from property browsers. It counts every entry in Rows, including rows marked
			/// Deleted that have not yet been accepted.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public new int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// DataRowCollection throws for an index outside 0 to Count minus 1. The cast relies on
			/// the row factory below to make every row this type.
			/// </summary>
			public ResolvedWorkOrderTemplateRow this[int index] {
				get {
					return ((ResolvedWorkOrderTemplateRow) (this.Rows[index]));
				}
			}

			/// <summary>
			/// Fails with an exception for a row that belongs to another table or is already
			/// attached.
			/// </summary>
			public void AddResolvedWorkOrderTemplateRow(ResolvedWorkOrderTemplateRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Same delegation to the dataset's DB object as for the resources table, but with the
			/// resolved template schema entry. It needs the table to be inside a DBDataSet.
			/// </summary>
			public ResolvedWorkOrderTemplateRow AddNewResolvedWorkOrderTemplateRow() {
				return (ResolvedWorkOrderTemplateRow) ((DBDataSet) DataSet).DB.AddNewRowAndBases(((DBDataSet) DataSet), dsMB.Schema.T.ResolvedWorkOrderTemplate);
			}

			/// <summary>
			/// Row factory DataTable calls for each new row. It keeps the indexer's cast valid.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ResolvedWorkOrderTemplateRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ResolvedWorkOrderTemplateRow);
			}

			/// <summary>
			/// Removes the row outright rather than leaving a Deleted row behind.
			/// </summary>
			public void RemoveResolvedWorkOrderTemplateRow(ResolvedWorkOrderTemplateRow row) {
				this.Rows.Remove(row);
			}

			internal partial class FAccessor {
				/// <summary>
				/// Column references for the resolved template table. F drops and rebuilds this
				/// object after any column change, so an instance kept across such a change may
				/// point at stale columns.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn ResolvedWorkOrderTemplateID;
				public readonly DBIDataColumn Duration;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public readonly DBIDataColumn ClosingComment;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn WorkCategoryID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn ProjectID;
				public readonly DBIDataColumn WorkOrderPriorityID;
				public readonly DBIDataColumn CloseCodeID;
				public readonly DBIDataColumn Downtime;
				public readonly DBIDataColumn SelectPrintFlag;
				public readonly DBIDataColumn GenerateLeadTime;
			}
		}
	}
}
