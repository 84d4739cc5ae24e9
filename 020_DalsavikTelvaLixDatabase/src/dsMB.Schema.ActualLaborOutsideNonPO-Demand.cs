using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		#region Schema
		/// <summary>
		/// Represents the database schema this DataSet interfaces with.
		/// </summary>
		public new partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			#region DBI_ActualLaborOutsideNonPO
			/// <summary>
			/// Represents the database schema information for the DBI_ActualLaborOutsideNonPO table.
			/// </summary>
			public partial class DBI_ActualLaborOutsideNonPO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public partial struct FAccessor {
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedQuantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							// This field is declared in another part of the partial class and is
							// bound by that part's SetupVariables.
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ActualLaborOutsidePO
			/// <summary>
			/// Represents the database schema information for the DBI_ActualLaborOutsidePO table.
			/// </summary>
			public class DBI_ActualLaborOutsidePO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				/// <summary>
				/// These fields stay null until SetupVariables runs. They are exposed only through
				/// F.
				/// </summary>
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __POLineLaborID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				#region Constuctor
				/// <summary>
				/// Passes the table name and a factory delegate to the base class. The delegate
				/// lets the base build the matching typed ActualLaborOutsidePODataTable for a given
				/// schema and server without knowing the concrete type.
				/// </summary>
				internal DBI_ActualLaborOutsidePO()
					: base("ActualLaborOutsidePO", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualLaborOutsidePODataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by looking up its name in the loaded schema, so it must
				/// run only after Columns is populated. Each string must match the schema column
				/// name exactly; a renamed column has to be renamed both here and in the schema.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__POLineLaborID = Columns["POLineLaborID"];
					__ReceiptID = Columns["ReceiptID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					// F is assigned last, after every handle is bound. Until this line runs, F is
					// the default struct with a null table reference, so reading any column
					// through it fails with a NullReferenceException.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// This holds a reference to the owning table, not copies of the handles. Each
					/// property reads the table's field at call time, so a handle rebound by a
					/// later SetupVariables call is seen through an existing accessor.
					/// </summary>
					DBI_ActualLaborOutsidePO this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ActualLaborOutsidePO this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the POLineLaborID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineLaborID {
						get {
							return this_table.__POLineLaborID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the ReceiptID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID {
						get {
							return this_table.__ReceiptID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Quantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedQuantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ActualMiscellaneousWorkOrderCost
			/// <summary>
			/// Represents the database schema information for the DBI_ActualMiscellaneousWorkOrderCost table.
			/// </summary>
			public class DBI_ActualMiscellaneousWorkOrderCost : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandMiscellaneousWorkOrderCostID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				#region Constuctor
				/// <summary>
				/// The table name and factory delegate tell the base class how to create the typed
				/// ActualMiscellaneousWorkOrderCostDataTable.
				/// </summary>
				internal DBI_ActualMiscellaneousWorkOrderCost()
					: base("ActualMiscellaneousWorkOrderCost", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualMiscellaneousWorkOrderCostDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. A name that differs
				/// from the schema breaks this table's lookup.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandMiscellaneousWorkOrderCostID = Columns["DemandMiscellaneousWorkOrderCostID"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedCost = Columns["CorrectedCost"];
					// F is assigned after every handle is bound. Before this line F holds a null
					// table reference.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ActualMiscellaneousWorkOrderCost this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ActualMiscellaneousWorkOrderCost this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the DemandMiscellaneousWorkOrderCostID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandMiscellaneousWorkOrderCostID {
						get {
							return this_table.__DemandMiscellaneousWorkOrderCostID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ActualOtherWorkInside
			/// <summary>
			/// Represents the database schema information for the DBI_ActualOtherWorkInside table.
			/// </summary>
			public class DBI_ActualOtherWorkInside : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkInsideID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				#region Constuctor
				internal DBI_ActualOtherWorkInside()
					: base("ActualOtherWorkInside", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualOtherWorkInsideDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. Each string must
				/// match the schema column name exactly.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandOtherWorkInsideID = Columns["DemandOtherWorkInsideID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					// F is assigned last. Before this line, reading a column through F fails on
					// its null table reference.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ActualOtherWorkInside this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ActualOtherWorkInside this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the DemandOtherWorkInsideID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandOtherWorkInsideID {
						get {
							return this_table.__DemandOtherWorkInsideID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Quantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedQuantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ActualOtherWorkOutsideNonPO
			/// <summary>
			/// Represents the database schema information for the DBI_ActualOtherWorkOutsideNonPO table.
			/// </summary>
			public class DBI_ActualOtherWorkOutsideNonPO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkOutsideID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				#region Constuctor
				internal DBI_ActualOtherWorkOutsideNonPO()
					: base("ActualOtherWorkOutsideNonPO", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualOtherWorkOutsideNonPODataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. VendorID appears
				/// here but not in the PO variant, which has POLineOtherWorkID and ReceiptID
				/// instead.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__DemandOtherWorkOutsideID = Columns["DemandOtherWorkOutsideID"];
					__VendorID = Columns["VendorID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					// F is assigned after every handle is bound.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ActualOtherWorkOutsideNonPO this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ActualOtherWorkOutsideNonPO this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the DemandOtherWorkOutsideID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandOtherWorkOutsideID {
						get {
							return this_table.__DemandOtherWorkOutsideID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the VendorID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column VendorID {
						get {
							return this_table.__VendorID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Quantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedQuantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ActualOtherWorkOutsidePO
			/// <summary>
			/// Represents the database schema information for the DBI_ActualOtherWorkOutsidePO table.
			/// </summary>
			public class DBI_ActualOtherWorkOutsidePO : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __POLineOtherWorkID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedQuantity;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				#endregion
				#region Constuctor
				internal DBI_ActualOtherWorkOutsidePO()
					: base("ActualOtherWorkOutsidePO", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ActualOtherWorkOutsidePODataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. Each string must
				/// match the schema column name exactly.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__POLineOtherWorkID = Columns["POLineOtherWorkID"];
					__ReceiptID = Columns["ReceiptID"];
					__Quantity = Columns["Quantity"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedQuantity = Columns["CorrectedQuantity"];
					__CorrectedCost = Columns["CorrectedCost"];
					// F is assigned last, so an accessor obtained earlier is the default struct
					// with no table.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ActualOtherWorkOutsidePO this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ActualOtherWorkOutsidePO this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the POLineOtherWorkID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column POLineOtherWorkID {
						get {
							return this_table.__POLineOtherWorkID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the ReceiptID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID {
						get {
							return this_table.__ReceiptID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Quantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedQuantity column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedQuantity {
						get {
							return this_table.__CorrectedQuantity;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
				}
			}
			#endregion

			#region DBI_BillableRequestor
			/// <summary>
			/// Represents the database schema information for the DBI_BillableRequestor table.
			/// </summary>
			public class DBI_BillableRequestor : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountsReceivableCostCenterID;
				#endregion
				#region Constuctor
				internal DBI_BillableRequestor()
					: base("BillableRequestor", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new BillableRequestorDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Hidden = Columns["Hidden"];
					__ContactID = Columns["ContactID"];
					__Comment = Columns["Comment"];
					__AccountsReceivableCostCenterID = Columns["AccountsReceivableCostCenterID"];
					// F is assigned after every handle is bound.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_BillableRequestor this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_BillableRequestor this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Hidden column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the ContactID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ContactID {
						get {
							return this_table.__ContactID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Comment column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountsReceivableCostCenterID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountsReceivableCostCenterID {
						get {
							return this_table.__AccountsReceivableCostCenterID;
						}
					}
				}
			}
			#endregion

			#region DBI_Chargeback
			/// <summary>
			/// Represents the database schema information for the DBI_Chargeback table.
			/// </summary>
			public class DBI_Chargeback : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __BillableRequestorID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				Dalsavik.Libraries.DBILibrary.DBI_Column __TotalCost;
				#endregion
				#region Constuctor
				internal DBI_Chargeback()
					: base("Chargeback", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ChargebackDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. Each string must
				/// match the schema column name exactly.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__WorkOrderID = Columns["WorkOrderID"];
					__BillableRequestorID = Columns["BillableRequestorID"];
					__Comment = Columns["Comment"];
					__TotalCost = Columns["TotalCost"];
					// F is assigned last. Before this line F holds a null table reference.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_Chargeback this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_Chargeback this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Code column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the WorkOrderID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the BillableRequestorID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column BillableRequestorID {
						get {
							return this_table.__BillableRequestorID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Comment column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the TotalCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column TotalCost {
						get {
							return this_table.__TotalCost;
						}
					}
				}
			}
			#endregion

			#region DBI_ChargebackLine
			/// <summary>
			/// Represents the database schema information for the DBI_ChargebackLine table.
			/// </summary>
			public class DBI_ChargebackLine : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ChargebackLineCategoryID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectionID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CorrectedCost;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				#endregion
				#region Constuctor
				internal DBI_ChargebackLine()
					: base("ChargebackLine", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ChargebackLineDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__AccountingTransactionID = Columns["AccountingTransactionID"];
					__ChargebackID = Columns["ChargebackID"];
					__ChargebackLineCategoryID = Columns["ChargebackLineCategoryID"];
					__CorrectionID = Columns["CorrectionID"];
					__CorrectedCost = Columns["CorrectedCost"];
					__Comment = Columns["Comment"];
					// F is assigned after every handle is bound.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ChargebackLine this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ChargebackLine this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the AccountingTransactionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID {
						get {
							return this_table.__AccountingTransactionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the ChargebackID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ChargebackID {
						get {
							return this_table.__ChargebackID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the ChargebackLineCategoryID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column ChargebackLineCategoryID {
						get {
							return this_table.__ChargebackLineCategoryID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectionID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectionID {
						get {
							return this_table.__CorrectionID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CorrectedCost column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CorrectedCost {
						get {
							return this_table.__CorrectedCost;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Comment column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				}
			}
			#endregion

			#region DBI_ChargebackLineCategory
			/// <summary>
			/// Represents the database schema information for the DBI_ChargebackLineCategory table.
			/// </summary>
			public class DBI_ChargebackLineCategory : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CostCenterID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				#endregion
				#region Constuctor
				internal DBI_ChargebackLineCategory()
					: base("ChargebackLineCategory", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new ChargebackLineCategoryDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds each column handle by name once the schema is loaded. "Desc" is the schema
				/// column name as it stands.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__CostCenterID = Columns["CostCenterID"];
					__Comment = Columns["Comment"];
					// F is assigned last. Before this line, reading a column through F fails on
					// its null table reference.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public struct FAccessor {
					DBI_ChargebackLineCategory this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_ChargebackLineCategory this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Code column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Hidden column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Desc column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the CostCenterID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column CostCenterID {
						get {
							return this_table.__CostCenterID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Comment column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				}
			}
			#endregion

			#region DBI_Demand
			/// <summary>
			/// Represents the database schema information for the DBI_Demand table.
			/// </summary>
			public partial class DBI_Demand : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				public FAccessor F;
				#region Columns
				Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandActualCalculationInitValue;
				Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseCategoryID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __EntryDate;
				Dalsavik.Libraries.DBILibrary.DBI_Column __CostEstimate;
				Dalsavik.Libraries.DBILibrary.DBI_Column __ActualCost;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandItemID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborInsideID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandLaborOutsideID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandMiscellaneousWorkOrderCostID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkInsideID;
				Dalsavik.Libraries.DBILibrary.DBI_Column __DemandOtherWorkOutsideID;
				#endregion
				#region Constuctor
				internal DBI_Demand()
					: base("Demand", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) { return new DemandDataTable(tableSchema, s); }) {
				}
				/// <summary>
				/// Binds all thirteen column handles by name once the schema is loaded. Every
				/// string must match a column in the schema.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__WorkOrderID = Columns["WorkOrderID"];
					__DemandActualCalculationInitValue = Columns["DemandActualCalculationInitValue"];
					__WorkOrderExpenseCategoryID = Columns["WorkOrderExpenseCategoryID"];
					__EntryDate = Columns["EntryDate"];
					__CostEstimate = Columns["CostEstimate"];
					__ActualCost = Columns["ActualCost"];
					__DemandItemID = Columns["DemandItemID"];
					__DemandLaborInsideID = Columns["DemandLaborInsideID"];
					__DemandLaborOutsideID = Columns["DemandLaborOutsideID"];
					__DemandMiscellaneousWorkOrderCostID = Columns["DemandMiscellaneousWorkOrderCostID"];
					__DemandOtherWorkInsideID = Columns["DemandOtherWorkInsideID"];
					__DemandOtherWorkOutsideID = Columns["DemandOtherWorkOutsideID"];
					// F is assigned after every handle is bound. Properties declared in other
					// parts of this partial struct read these same fields through this_table.
					F = new FAccessor(this);
				}
				#endregion
				/// <summary>
				/// Structure providing easy access to column-specific information within this table.
				/// </summary>
				[Invariant]
				public partial struct FAccessor {
					/// <summary>
					/// This holds a reference to the owning table. The accessor is a partial
					/// struct, so properties declared elsewhere share this one reference.
					/// </summary>
					DBI_Demand this_table;
					/// <summary>
					/// Constructor.
					/// </summary>
					public FAccessor(DBI_Demand this_table) {
						this.this_table = this_table;
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the Id column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the WorkOrderID column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID {
						get {
							return this_table.__WorkOrderID;
						}
					}
					/// <summary>
					/// Grants easy access to the column-specific DBI_Column object for the DemandActualCalculationInitValue column.
					/// </summary>
					public Dalsavik.Libraries.DBILibrary.DBI_Column DemandActualCalculationInitValue {
						get {
							return this_table.__DemandActualCalculationInitValue;
						}
					}
				}
			}
			#endregion
		}
		#endregion
	}
}
