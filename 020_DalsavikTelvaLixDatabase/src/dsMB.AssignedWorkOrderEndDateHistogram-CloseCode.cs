namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// the DBIDataTable subclass that nails down the row type for AssignedWorkOrderEndDateHistogram
		/// </summary>
		public partial class AssignedWorkOrderEndDateHistogramDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Columns are created from the schema before the handler below is attached, so
			/// building the initial columns does not reset the accessor.
			/// </summary>
			internal AssignedWorkOrderEndDateHistogramDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Cause creation of column objects
				this.Schema.InitColumns(this);
				// The table accessor holds column objects taken when it was built. If a column is
				// added or removed it could point at a column that is gone, so the cache is
				// dropped and rebuilt on next use.
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					// A change in the Columns invalidates our cached access object
					this._F = null;
				};
			}
			/// <summary>
			/// Built lazily on first use and again after any change to Columns. All row accessors
			/// read and write through these cached column objects.
			/// </summary>
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override global::System.Data.DataTable CreateInstance() {
				// DataTable.Clone and Copy call this, so a copy stays this typed class with the
				// same schema and server instead of a plain DataTable.
				return new AssignedWorkOrderEndDateHistogramDataTable(Schema, Server);
			}
			///  Count of how many <see cref="AssignedWorkOrderEndDateHistogramRow"/> objects are in this collection.
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// Typed access to the Table's Rows collection.
			/// </summary>
			/// <param name="index">The row index - 0 based</param>
			/// <remarks>This method makes the object behave like a collection.</remarks>
			public AssignedWorkOrderEndDateHistogramRow this[int index] {
				get {
					// Rows[index] throws IndexOutOfRangeException outside 0 to Count - 1. The cast
					// holds because every row is made by NewRowFromBuilder.
					return (AssignedWorkOrderEndDateHistogramRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a specified row to the DataRowCollection.
			/// </summary>
			public void AddAssignedWorkOrderEndDateHistogramRow(AssignedWorkOrderEndDateHistogramRow row) {
				// DataRowCollection.Add throws ArgumentException if the row already belongs to
				// this or another table.
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new AssignedWorkOrderEndDateHistogramRow row to the DataRowCollection with all the fields initialized to the default values.
			/// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0011: Direct use of DataTable constructors", Justification = "Table/DataTable level API, raw views have no rows to add")]
            public AssignedWorkOrderEndDateHistogramRow AddNewAssignedWorkOrderEndDateHistogramRow() {
                // Goes through the owning DBDataSet rather than NewRow so any base rows are
                // created too. The table must belong to a DBDataSet. If it belongs to no data set,
                // DataSet is null and the DB access throws NullReferenceException. A different
                // DataSet type makes the cast throw InvalidCastException.
                return (AssignedWorkOrderEndDateHistogramRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, (global::Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.AssignedWorkOrderEndDateHistogram);
			}
			/// <summary>
			/// Creates and returns a AssignedWorkOrderEndDateHistogramRow
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				// This makes NewRow and row loading build the typed row, so the casts in the
				// indexer and the row accessors hold.
				return new AssignedWorkOrderEndDateHistogramRow(builder);
			}
			/// <summary>
			/// Returns the type of AssignedWorkOrderEndDateHistogramRow
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(AssignedWorkOrderEndDateHistogramRow);
			}

			/// <summary>
			/// Removes a specified AssignedWorkOrderEndDateHistogramRow row from the DataRowCollection.
			/// </summary>
			public void RemoveAssignedWorkOrderEndDateHistogramRow(AssignedWorkOrderEndDateHistogramRow row) {
				// DataRowCollection.Remove drops the row outright, so it is not kept as a deleted
				// row for a later update. Use row.Delete when the removal must reach the database.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Columns are looked up by name. A name missing from the table leaves that field null,
			/// and the first read or write through it throws NullReferenceException, not this
			/// constructor.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkEndDate;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PMWorkOrderCount;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CMWorkOrderCount;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestedPMWorkOrderCount;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestedCMWorkOrderCount;
				public FAccessor(dsMB.AssignedWorkOrderEndDateHistogramDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.WorkOrderAssigneeID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
					this.WorkEndDate = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkEndDate"];
					this.PMWorkOrderCount = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PMWorkOrderCount"];
					this.CMWorkOrderCount = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CMWorkOrderCount"];
					this.RequestedPMWorkOrderCount = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestedPMWorkOrderCount"];
					this.RequestedCMWorkOrderCount = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestedCMWorkOrderCount"];
				}
			}
		}
		/// <summary>
		/// the DataRow subclass that handles any extra row methods for AssignedWorkOrderEndDateHistogram
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
		public partial class AssignedWorkOrderEndDateHistogramRow : global::System.Data.DataRow {
			/// <summary>
			/// Created on first use. A DataRow cannot move to another table, so the table captured
			/// by the accessor stays valid for the row's life.
			/// </summary>
			private FAccessor _F = null;
			/// <summary>
			/// Accessor object for column values. Use F."column name" to obtain a typed value of the column value in this row.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal AssignedWorkOrderEndDateHistogramRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Give the row found as the parent shared by this row passing through the WorkOrderAssigneeID foreign key constraint. If there is no parent row, null is returned.
			/// </summary>
			public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow { get { return (WorkOrderAssigneeRow)Path.T.AssignedWorkOrderEndDateHistogram.F.WorkOrderAssigneeID.GetParentRow(this); } }
			/// <summary>
			/// This class provides typed access to the column values for a specific row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0012: Typed dataset values should be publicly available", Justification = "Accessor objects use F for access")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
			public class FAccessor {
				private readonly AssignedWorkOrderEndDateHistogramDataTable this_table;
				private readonly AssignedWorkOrderEndDateHistogramRow this_row;
				/// <summary>
				/// This_row.Table is cast to the typed table. That holds because NewRowFromBuilder
				/// only makes this row type for this table class.
				/// </summary>
				public FAccessor(AssignedWorkOrderEndDateHistogramRow this_row) {
					this_table = (AssignedWorkOrderEndDateHistogramDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Typed data accessor for Id.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Id'.
				/// </value>
				public global::System.Guid Id {
					get {
						// Id has only a getter here, so the key cannot be changed through the
						// accessor.
						return (global::System.Guid)Schema.T.AssignedWorkOrderEndDateHistogram.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// Typed data accessor for WorkOrderAssigneeID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'WorkOrderAssigneeID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid WorkOrderAssigneeID {
					get {
						return (global::System.Guid)Schema.T.AssignedWorkOrderEndDateHistogram.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(global::System.Guid));
					}
					set {
						// Setters store the value as given, with no conversion through the schema
						// type. Only reads convert. The remarks say the column is read-only, so
						// writing may throw ReadOnlyException once the row is in the table.
						this_table.F.WorkOrderAssigneeID[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for WorkEndDate.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'WorkEndDate'.
				/// </value>
				public global::System.DateTime WorkEndDate {
					get {
						// As with Guid, a null result from the conversion makes this unboxing to
						// DateTime throw.
						return (global::System.DateTime)Schema.T.AssignedWorkOrderEndDateHistogram.F.WorkEndDate.EffectiveType.GenericAsNativeType(this_table.F.WorkEndDate[this_row], typeof(global::System.DateTime));
					}
					set {
						this_table.F.WorkEndDate[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for PMWorkOrderCount.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'PMWorkOrderCount'.
				/// </value>
				public int PMWorkOrderCount {
					get {
						// The count columns read as int. A null converted value throws on
						// unboxing, so an empty count surfaces as an exception, not 0.
						return (int)Schema.T.AssignedWorkOrderEndDateHistogram.F.PMWorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.PMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.PMWorkOrderCount[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for CMWorkOrderCount.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'CMWorkOrderCount'.
				/// </value>
				public int CMWorkOrderCount {
					get {
						return (int)Schema.T.AssignedWorkOrderEndDateHistogram.F.CMWorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.CMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.CMWorkOrderCount[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for RequestedPMWorkOrderCount.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'RequestedPMWorkOrderCount'.
				/// </value>
				public int RequestedPMWorkOrderCount {
					get {
						return (int)Schema.T.AssignedWorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.RequestedPMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.RequestedPMWorkOrderCount[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for RequestedCMWorkOrderCount.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'RequestedCMWorkOrderCount'.
				/// </value>
				public int RequestedCMWorkOrderCount {
					get {
						return (int)Schema.T.AssignedWorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.RequestedCMWorkOrderCount[this_row], typeof(int));
					}
					set {
						this_table.F.RequestedCMWorkOrderCount[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// the DBIDataTable subclass that nails down the row type for ChargebackFormReport
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ChargebackFormReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F = null;
			internal ChargebackFormReportDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Cause creation of column objects
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					// A change in the Columns invalidates our cached access object
					this._F = null;
				};
			}
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override global::System.Data.DataTable CreateInstance() {
				return new ChargebackFormReportDataTable(Schema, Server);
			}
			///  Count of how many <see cref="ChargebackFormReportRow"/> objects are in this collection.
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// Typed access to the Table's Rows collection.
			/// </summary>
			/// <param name="index">The row index - 0 based</param>
			/// <remarks>This method makes the object behave like a collection.</remarks>
			public ChargebackFormReportRow this[int index] {
				get {
					return (ChargebackFormReportRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a specified row to the DataRowCollection.
			/// </summary>
			public void AddChargebackFormReportRow(ChargebackFormReportRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new ChargebackFormReportRow row to the DataRowCollection with all the fields initialized to the default values.
			/// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0011: Direct use of DataTable constructors", Justification = "Table/DataTable level API, raw views have no rows to add")]
            public ChargebackFormReportRow AddNewChargebackFormReportRow() {
                return (ChargebackFormReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, (global::Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.ChargebackFormReport);
			}
			/// <summary>
			/// Creates and returns a ChargebackFormReportRow
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ChargebackFormReportRow(builder);
			}
			/// <summary>
			/// Returns the type of ChargebackFormReportRow
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(ChargebackFormReportRow);
			}

			/// <summary>
			/// Removes a specified ChargebackFormReportRow row from the DataRowCollection.
			/// </summary>
			public void RemoveChargebackFormReportRow(ChargebackFormReportRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ChargebackID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ChargebackLineID;
				public FAccessor(dsMB.ChargebackFormReportDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.ChargebackID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ChargebackID"];
					this.ChargebackLineID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ChargebackLineID"];
				}
			}
		}
		/// <summary>
		/// the DataRow subclass that handles any extra row methods for ChargebackFormReport
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
		public partial class ChargebackFormReportRow : global::System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Accessor object for column values. Use F."column name" to obtain a typed value of the column value in this row.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal ChargebackFormReportRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Give the row found as the parent shared by this row passing through the ChargebackID foreign key constraint. If there is no parent row, null is returned.
			/// </summary>
			public ChargebackRow ChargebackIDParentRow { get { return (ChargebackRow)Path.T.ChargebackFormReport.F.ChargebackID.GetParentRow(this); } }
			/// <summary>
			/// Give the row found as the parent shared by this row passing through the ChargebackLineID foreign key constraint. If there is no parent row, null is returned.
			/// </summary>
			public ChargebackLineRow ChargebackLineIDParentRow { get { return (ChargebackLineRow)Path.T.ChargebackFormReport.F.ChargebackLineID.GetParentRow(this); } }
			/// <summary>
			/// This class provides typed access to the column values for a specific row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0012: Typed dataset values should be publicly available", Justification = "Accessor objects use F for access")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
			public class FAccessor {
				private readonly ChargebackFormReportDataTable this_table;
				private readonly ChargebackFormReportRow this_row;
				public FAccessor(ChargebackFormReportRow this_row) {
					this_table = (ChargebackFormReportDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Typed data accessor for Id.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Id'.
				/// </value>
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.ChargebackFormReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// Typed data accessor for ChargebackID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'ChargebackID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid ChargebackID {
					get {
						return (global::System.Guid)Schema.T.ChargebackFormReport.F.ChargebackID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.ChargebackID[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for ChargebackLineID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'ChargebackLineID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid? ChargebackLineID {
					get {
						// ChargebackLineID is nullable, so a report row with no line reads as null
						// rather than throwing. ChargebackIDParentRow and
						// ChargebackLineIDParentRow follow separate keys.
						return (global::System.Guid?)Schema.T.ChargebackFormReport.F.ChargebackLineID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackLineID[this_row], typeof(global::System.Guid?));
					}
					set {
						this_table.F.ChargebackLineID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// the DBIDataTable subclass that nails down the row type for ChargebackActivity
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ChargebackActivityDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F = null;
			internal ChargebackActivityDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Cause creation of column objects
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					// A change in the Columns invalidates our cached access object
					this._F = null;
				};
			}
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override global::System.Data.DataTable CreateInstance() {
				return new ChargebackActivityDataTable(Schema, Server);
			}
			///  Count of how many <see cref="ChargebackActivityRow"/> objects are in this collection.
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// Typed access to the Table's Rows collection.
			/// </summary>
			/// <param name="index">The row index - 0 based</param>
			/// <remarks>This method makes the object behave like a collection.</remarks>
			public ChargebackActivityRow this[int index] {
				get {
					return (ChargebackActivityRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a specified row to the DataRowCollection.
			/// </summary>
			public void AddChargebackActivityRow(ChargebackActivityRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new ChargebackActivityRow row to the DataRowCollection with all the fields initialized to the default values.
			/// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0011: Direct use of DataTable constructors", Justification = "Table/DataTable level API, raw views have no rows to add")]
            public ChargebackActivityRow AddNewChargebackActivityRow() {
                return (ChargebackActivityRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, (global::Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.ChargebackActivity);
			}
			/// <summary>
			/// Creates and returns a ChargebackActivityRow
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ChargebackActivityRow(builder);
			}
			/// <summary>
			/// Returns the type of ChargebackActivityRow
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(ChargebackActivityRow);
			}

			/// <summary>
			/// Removes a specified ChargebackActivityRow row from the DataRowCollection.
			/// </summary>
			public void RemoveChargebackActivityRow(ChargebackActivityRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ChargebackID;
				public FAccessor(dsMB.ChargebackActivityDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.TableEnum = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					this.AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.ParentID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentID"];
					this.ChargebackID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ChargebackID"];
				}
			}
		}
		/// <summary>
		/// the DataRow subclass that handles any extra row methods for ChargebackActivity
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
		public partial class ChargebackActivityRow : global::System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Accessor object for column values. Use F."column name" to obtain a typed value of the column value in this row.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal ChargebackActivityRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Give the row found as the parent shared by this row passing through the AccountingTransactionID foreign key constraint. If there is no parent row, null is returned.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow { get { return (AccountingTransactionRow)Path.T.ChargebackActivity.F.AccountingTransactionID.GetParentRow(this); } }
			/// <summary>
			/// Give the row found as the parent shared by this row passing through the ChargebackID foreign key constraint. If there is no parent row, null is returned.
			/// </summary>
			public ChargebackRow ChargebackIDParentRow { get { return (ChargebackRow)Path.T.ChargebackActivity.F.ChargebackID.GetParentRow(this); } }
			/// <summary>
			/// This class provides typed access to the column values for a specific row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0012: Typed dataset values should be publicly available", Justification = "Accessor objects use F for access")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
			public class FAccessor {
				private readonly ChargebackActivityDataTable this_table;
				private readonly ChargebackActivityRow this_row;
				public FAccessor(ChargebackActivityRow this_row) {
					this_table = (ChargebackActivityDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Typed data accessor for Id.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Id'.
				/// </value>
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.ChargebackActivity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// Typed data accessor for TableEnum.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'TableEnum'.
				/// </value>
				public sbyte TableEnum {
					get {
						// TableEnum is sbyte, so the values it can hold run from -128 to 127.
						// Storing a wider int through the raw column is not checked here.
						return (sbyte)Schema.T.ChargebackActivity.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for AccountingTransactionID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'AccountingTransactionID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid AccountingTransactionID {
					get {
						return (global::System.Guid)Schema.T.ChargebackActivity.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for ParentID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'ParentID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid? ParentID {
					get {
						// ParentID is nullable, unlike ChargebackID and AccountingTransactionID,
						// so a row may have no parent value.
						return (global::System.Guid?)Schema.T.ChargebackActivity.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(global::System.Guid?));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for ChargebackID.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'ChargebackID'.
				/// </value>
				/// <remarks>
				/// The DataColumn for the associated table was made Read-Only.
				/// </remarks>
				public global::System.Guid ChargebackID {
					get {
						return (global::System.Guid)Schema.T.ChargebackActivity.F.ChargebackID.EffectiveType.GenericAsNativeType(this_table.F.ChargebackID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.ChargebackID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// the DBIDataTable subclass that nails down the row type for CloseCode
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class CloseCodeDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F = null;
			internal CloseCodeDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				// Cause creation of column objects
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) {
					// A change in the Columns invalidates our cached access object
					this._F = null;
				};
			}
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override global::System.Data.DataTable CreateInstance() {
				return new CloseCodeDataTable(Schema, Server);
			}
			///  Count of how many <see cref="CloseCodeRow"/> objects are in this collection.
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// Typed access to the Table's Rows collection.
			/// </summary>
			/// <param name="index">The row index - 0 based</param>
			/// <remarks>This method makes the object behave like a collection.</remarks>
			public CloseCodeRow this[int index] {
				get {
					return (CloseCodeRow)Rows[index];
				}
			}

			/// <summary>
			/// Adds a specified row to the DataRowCollection.
			/// </summary>
			public void AddCloseCodeRow(CloseCodeRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Adds a new CloseCodeRow row to the DataRowCollection with all the fields initialized to the default values.
			/// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0011: Direct use of DataTable constructors", Justification = "Table/DataTable level API, raw views have no rows to add")]
            public CloseCodeRow AddNewCloseCodeRow() {
                return (CloseCodeRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, (global::Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.CloseCode);
			}
			/// <summary>
			/// Creates and returns a CloseCodeRow
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new CloseCodeRow(builder);
			}
			/// <summary>
			/// Returns the type of CloseCodeRow
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(CloseCodeRow);
			}

			/// <summary>
			/// Removes a specified CloseCodeRow row from the DataRowCollection.
			/// </summary>
			public void RemoveCloseCodeRow(CloseCodeRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public FAccessor(dsMB.CloseCodeDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					this.Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					this.Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					this.Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		/// <summary>
		/// the DataRow subclass that handles any extra row methods for CloseCode
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
		public partial class CloseCodeRow : global::System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Accessor object for column values. Use F."column name" to obtain a typed value of the column value in this row.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal CloseCodeRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Give the rows of <see cref="WorkOrderRow"/> that refer to this row in their 'CloseCodeID' foreign key column.
			/// </summary>
			public WorkOrderRow[] GetWorkOrderCloseCodeIDChildRows () { return (WorkOrderRow[])Path.T.WorkOrder.F.CloseCodeID.GetChildRows (this); }
			/// <summary>
			/// Give the rows of <see cref="WorkOrderTemplateRow"/> that refer to this row in their 'CloseCodeID' foreign key column.
			/// </summary>
			public WorkOrderTemplateRow[] GetWorkOrderTemplateCloseCodeIDChildRows () { return (WorkOrderTemplateRow[])Path.T.WorkOrderTemplate.F.CloseCodeID.GetChildRows (this); }
			/// <summary>
			/// Give the rows of <see cref="ExistingAndForecastResourcesRow"/> that refer to this row in their 'CloseCodeID' foreign key column.
			/// </summary>
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesCloseCodeIDChildRows () { return (ExistingAndForecastResourcesRow[])Path.T.ExistingAndForecastResources.F.CloseCodeID.GetChildRows (this); }
			/// <summary>
			/// Give the rows of <see cref="ResolvedWorkOrderTemplateRow"/> that refer to this row in their 'CloseCodeID' foreign key column.
			/// </summary>
			public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateCloseCodeIDChildRows () { return (ResolvedWorkOrderTemplateRow[])Path.T.ResolvedWorkOrderTemplate.F.CloseCodeID.GetChildRows (this); }
			/// <summary>
			/// This class provides typed access to the column values for a specific row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB0012: Typed dataset values should be publicly available", Justification = "Accessor objects use F for access")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("DataAccessLayer", "DB1015:Typed dataset methods should check row table", Justification = "Generic to all tables")]
			public class FAccessor {
				private readonly CloseCodeDataTable this_table;
				private readonly CloseCodeRow this_row;
				public FAccessor(CloseCodeRow this_row) {
					this_table = (CloseCodeDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Typed data accessor for Id.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Id'.
				/// </value>
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.CloseCode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// Typed data accessor for Code.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Code'.
				/// </value>
				public string Code {
					get {
						// Strings come back as whatever the conversion gives, which may be null.
						// The setter does not trim or check length.
						return (string)Schema.T.CloseCode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for Hidden.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Hidden'.
				/// </value>
				public global::System.DateTime? Hidden {
					get {
						// Hidden is a nullable DateTime. Null reads back as null, and the getter
						// never throws for it.
						return (global::System.DateTime?)Schema.T.CloseCode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for Desc.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Desc'.
				/// </value>
				public string Desc {
					get {
						return (string)Schema.T.CloseCode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				/// <summary>
				/// Typed data accessor for Comment.
				/// </summary>
				/// <value>
				/// Gets the strongly typed value for the column 'Comment'.
				/// </value>
				public string Comment {
					get {
						return (string)Schema.T.CloseCode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
	}
}
