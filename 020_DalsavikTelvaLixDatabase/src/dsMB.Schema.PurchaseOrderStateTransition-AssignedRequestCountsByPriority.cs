namespace Dalsavik.TelvaLix.Database {
	using System.Runtime.Serialization.Formatters;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;

	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class SchemaClass : global::Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial class DBI_PurchaseOrderStateTransition : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				public partial struct FAccessor {
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column FromStateID { get { return this_table.__FromStateID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ToStateID { get { return this_table.__ToStateID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Rank { get { return this_table.__Rank; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column RightName { get { return this_table.__RightName; } }
				}
			};

			public class DBI_PurchaseOrderStateHistoryStatus : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryStatus this_table;

					public FAccessor(dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryStatus this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code { get { return this_table.__Code; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden { get { return this_table.__Hidden; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc { get { return this_table.__Desc; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment { get { return this_table.__Comment; } }
				}

                public dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryStatus.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
                internal DBI_PurchaseOrderStateHistoryStatus()
				    : base("PurchaseOrderStateHistoryStatus", (tableSchema, s) => { return new dsMB.PurchaseOrderStateHistoryStatusDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    F = new dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryStatus.FAccessor(this);
                }
            }
            public class DBI_PurchaseOrderStateHistoryReport : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryReport this_table;

					public FAccessor(dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryReport this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column PurchaseOrderStateHistoryID { get { return this_table.__PurchaseOrderStateHistoryID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column PreviousPurchaseOrderStateHistoryID { get { return this_table.__PreviousPurchaseOrderStateHistoryID; } }
				}

                public dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryReport.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __PurchaseOrderStateHistoryID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __PreviousPurchaseOrderStateHistoryID;
                internal DBI_PurchaseOrderStateHistoryReport()
				    : base("PurchaseOrderStateHistoryReport", (tableSchema, s) => { return new dsMB.PurchaseOrderStateHistoryReportDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __PurchaseOrderStateHistoryID = Columns["PurchaseOrderStateHistoryID"];
                    __PreviousPurchaseOrderStateHistoryID = Columns["PreviousPurchaseOrderStateHistoryID"];
                    F = new dsMB.SchemaClass.DBI_PurchaseOrderStateHistoryReport.FAccessor(this);
                }
            }
            public class DBI_PurchaseOrderSequenceCounter : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_PurchaseOrderSequenceCounter this_table;

					public FAccessor(dsMB.SchemaClass.DBI_PurchaseOrderSequenceCounter this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column SpoiledValue { get { return this_table.__SpoiledValue; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column FormattedValue { get { return this_table.__FormattedValue; } }
				}

                public dsMB.SchemaClass.DBI_PurchaseOrderSequenceCounter.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __SpoiledValue;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __FormattedValue;
                internal DBI_PurchaseOrderSequenceCounter()
				    : base("PurchaseOrderSequenceCounter", (tableSchema, s) => { return new dsMB.PurchaseOrderSequenceCounterDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __SpoiledValue = Columns["SpoiledValue"];
                    __FormattedValue = Columns["FormattedValue"];
                    F = new dsMB.SchemaClass.DBI_PurchaseOrderSequenceCounter.FAccessor(this);
                }
            }
            public class DBI_ReceiptActivity : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_ReceiptActivity this_table;

					public FAccessor(dsMB.SchemaClass.DBI_ReceiptActivity this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column TableEnum { get { return this_table.__TableEnum; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column POLineID { get { return this_table.__POLineID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID { get { return this_table.__ReceiptID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelEntryID { get { return this_table.__WorkOrderExpenseModelEntryID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ParentID { get { return this_table.__ParentID; } }
				}

                public dsMB.SchemaClass.DBI_ReceiptActivity.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __TableEnum;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelEntryID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
                internal DBI_ReceiptActivity()
				    : base("ReceiptActivity", (tableSchema, s) => { return new dsMB.ReceiptActivityDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __TableEnum = Columns["TableEnum"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    __POLineID = Columns["POLineID"];
                    __ReceiptID = Columns["ReceiptID"];
                    __WorkOrderExpenseModelEntryID = Columns["WorkOrderExpenseModelEntryID"];
                    __ParentID = Columns["ParentID"];
                    F = new dsMB.SchemaClass.DBI_ReceiptActivity.FAccessor(this);
                }
            }
            public class DBI_ReceivingReport : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_ReceivingReport this_table;

					public FAccessor(dsMB.SchemaClass.DBI_ReceivingReport this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Correction { get { return this_table.__Correction; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID { get { return this_table.__ReceiptID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column POLineID { get { return this_table.__POLineID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column VendorID { get { return this_table.__VendorID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ItemLocationID { get { return this_table.__ItemLocationID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column LaborOutsideID { get { return this_table.__LaborOutsideID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column OtherWorkOutsideID { get { return this_table.__OtherWorkOutsideID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column MiscellaneousID { get { return this_table.__MiscellaneousID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code { get { return this_table.__Code; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column TradeID { get { return this_table.__TradeID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column QuantityCount { get { return this_table.__QuantityCount; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column QuantityDuration { get { return this_table.__QuantityDuration; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column OriginalOrderedQuantity { get { return this_table.__OriginalOrderedQuantity; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column OriginalOrderedLabor { get { return this_table.__OriginalOrderedLabor; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnitCost { get { return this_table.__UnitCost; } }
				}

                public dsMB.SchemaClass.DBI_ReceivingReport.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Correction;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __POLineID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __VendorID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ItemLocationID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __LaborOutsideID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __OtherWorkOutsideID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __MiscellaneousID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __TradeID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __QuantityCount;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __QuantityDuration;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __OriginalOrderedQuantity;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __OriginalOrderedLabor;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnitCost;
                internal DBI_ReceivingReport()
				    : base("ReceivingReport", (tableSchema, s) => { return new dsMB.ReceivingReportDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    __Correction = Columns["Correction"];
                    __ReceiptID = Columns["ReceiptID"];
                    __POLineID = Columns["POLineID"];
                    __VendorID = Columns["VendorID"];
                    __ItemLocationID = Columns["ItemLocationID"];
                    __LaborOutsideID = Columns["LaborOutsideID"];
                    __OtherWorkOutsideID = Columns["OtherWorkOutsideID"];
                    __MiscellaneousID = Columns["MiscellaneousID"];
                    __WorkOrderID = Columns["WorkOrderID"];
                    __Code = Columns["Code"];
                    __TradeID = Columns["TradeID"];
                    __QuantityCount = Columns["QuantityCount"];
                    __QuantityDuration = Columns["QuantityDuration"];
                    __OriginalOrderedQuantity = Columns["OriginalOrderedQuantity"];
                    __OriginalOrderedLabor = Columns["OriginalOrderedLabor"];
                    __UnitCost = Columns["UnitCost"];
                    F = new dsMB.SchemaClass.DBI_ReceivingReport.FAccessor(this);
                }
            }
            public class DBI_Trade : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_Trade this_table;

					public FAccessor(dsMB.SchemaClass.DBI_Trade this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code { get { return this_table.__Code; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden { get { return this_table.__Hidden; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc { get { return this_table.__Desc; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment { get { return this_table.__Comment; } }
				}

                public dsMB.SchemaClass.DBI_Trade.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
                internal DBI_Trade()
				    : base("Trade", (tableSchema, s) => { return new dsMB.TradeDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __Code = Columns["Code"];
                    __Hidden = Columns["Hidden"];
                    __Desc = Columns["Desc"];
                    __Comment = Columns["Comment"];
                    F = new dsMB.SchemaClass.DBI_Trade.FAccessor(this);
                }
            }
            public class DBI_ReceiptReport : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				[global::Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					dsMB.SchemaClass.DBI_ReceiptReport this_table;

					public FAccessor(dsMB.SchemaClass.DBI_ReceiptReport this_table) {
						this.this_table = this_table;
					}

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ReceiptID { get { return this_table.__ReceiptID; } }

					public global::Dalsavik.Libraries.DBILibrary.DBI_Column AccountingTransactionID { get { return this_table.__AccountingTransactionID; } }
				}

                public dsMB.SchemaClass.DBI_ReceiptReport.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ReceiptID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __AccountingTransactionID;
                internal DBI_ReceiptReport()
				    : base("ReceiptReport", (tableSchema, s) => { return new dsMB.ReceiptReportDataTable(tableSchema, s); })
                    {
		        }
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ReceiptID = Columns["ReceiptID"];
                    __AccountingTransactionID = Columns["AccountingTransactionID"];
                    F = new dsMB.SchemaClass.DBI_ReceiptReport.FAccessor(this);
                }
            }

            public class DBI_ActiveRequestAgeHistogram : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
		        [global::Dalsavik.Libraries.Translation.Invariant]
		        public struct FAccessor {
			        dsMB.SchemaClass.DBI_ActiveRequestAgeHistogram this_table;

			        public FAccessor(dsMB.SchemaClass.DBI_ActiveRequestAgeHistogram this_table) {
				        this.this_table = this_table;
			        }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column RequestOpenDate { get { return this_table.__RequestOpenDate; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnconvertedCount { get { return this_table.__UnconvertedCount; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column ConvertedAllCompleteCount { get { return this_table.__ConvertedAllCompleteCount; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column ConvertedSomeIncompleteCount { get { return this_table.__ConvertedSomeIncompleteCount; } }
		        }

                public dsMB.SchemaClass.DBI_ActiveRequestAgeHistogram.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestOpenDate;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnconvertedCount;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ConvertedAllCompleteCount;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ConvertedSomeIncompleteCount;
                internal DBI_ActiveRequestAgeHistogram() : base("ActiveRequestAgeHistogram", (tableSchema, s) => { return new dsMB.ActiveRequestAgeHistogramDataTable(tableSchema, s); }) { }

                public override void SetupVariables() {
                    __Id = Columns["Id"];
					__RequestOpenDate = Columns["RequestOpenDate"];
					__UnconvertedCount = Columns["UnconvertedCount"];
					__ConvertedAllCompleteCount = Columns["ConvertedAllCompleteCount"];
					__ConvertedSomeIncompleteCount = Columns["ConvertedSomeIncompleteCount"];
					F = new dsMB.SchemaClass.DBI_ActiveRequestAgeHistogram.FAccessor(this);
                }
            }
            public class DBI_RequestedWorkOrder : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
		        [global::Dalsavik.Libraries.Translation.Invariant]
		        public struct FAccessor {
			        dsMB.SchemaClass.DBI_RequestedWorkOrder this_table;

			        public FAccessor(dsMB.SchemaClass.DBI_RequestedWorkOrder this_table) {
				        this.this_table = this_table;
			        }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column RequestID { get { return this_table.__RequestID; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderID { get { return this_table.__WorkOrderID; } }
		        }

                public dsMB.SchemaClass.DBI_RequestedWorkOrder.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderID;
                internal DBI_RequestedWorkOrder() : base("RequestedWorkOrder", (tableSchema, s) => { return new dsMB.RequestedWorkOrderDataTable(tableSchema, s); }) { }

                public override void SetupVariables() {
                    __Id = Columns["Id"];
					__RequestID = Columns["RequestID"];
					__WorkOrderID = Columns["WorkOrderID"];
					F = new dsMB.SchemaClass.DBI_RequestedWorkOrder.FAccessor(this);
                }
            }
            public class DBI_ActiveRequestor : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
		        [global::Dalsavik.Libraries.Translation.Invariant]
		        public struct FAccessor {
			        dsMB.SchemaClass.DBI_ActiveRequestor this_table;

			        public FAccessor(dsMB.SchemaClass.DBI_ActiveRequestor this_table) {
				        this.this_table = this_table;
			        }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column ContactID { get { return this_table.__ContactID; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column RequestorID { get { return this_table.__RequestorID; } }
		        }

                public dsMB.SchemaClass.DBI_ActiveRequestor.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ContactID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestorID;
                internal DBI_ActiveRequestor() : base("ActiveRequestor", (tableSchema, s) => { return new dsMB.ActiveRequestorDataTable(tableSchema, s); }) { }

                public override void SetupVariables() {
                    __Id = Columns["Id"];
					__ContactID = Columns["ContactID"];
					__RequestorID = Columns["RequestorID"];
					F = new dsMB.SchemaClass.DBI_ActiveRequestor.FAccessor(this);
                }
            }
            public class DBI_AssignedActiveRequestAgeHistogram : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
		        [global::Dalsavik.Libraries.Translation.Invariant]
		        public struct FAccessor {
			        dsMB.SchemaClass.DBI_AssignedActiveRequestAgeHistogram this_table;

			        public FAccessor(dsMB.SchemaClass.DBI_AssignedActiveRequestAgeHistogram this_table) {
				        this.this_table = this_table;
			        }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id { get { return this_table.__Id; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column RequestAssigneeID { get { return this_table.__RequestAssigneeID; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column RequestOpenDate { get { return this_table.__RequestOpenDate; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnconvertedCount { get { return this_table.__UnconvertedCount; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column ConvertedAllCompleteCount { get { return this_table.__ConvertedAllCompleteCount; } }

			        public global::Dalsavik.Libraries.DBILibrary.DBI_Column ConvertedSomeIncompleteCount { get { return this_table.__ConvertedSomeIncompleteCount; } }
		        }

                public dsMB.SchemaClass.DBI_AssignedActiveRequestAgeHistogram.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestAssigneeID;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestOpenDate;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnconvertedCount;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ConvertedAllCompleteCount;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __ConvertedSomeIncompleteCount;
                internal DBI_AssignedActiveRequestAgeHistogram() : base("AssignedActiveRequestAgeHistogram", (tableSchema, s) => { return new dsMB.AssignedActiveRequestAgeHistogramDataTable(tableSchema, s); }) { }

                public override void SetupVariables() {
                    __Id = Columns["Id"];
					__RequestAssigneeID = Columns["RequestAssigneeID"];
					__RequestOpenDate = Columns["RequestOpenDate"];
					__UnconvertedCount = Columns["UnconvertedCount"];
					__ConvertedAllCompleteCount = Columns["ConvertedAllCompleteCount"];
					__ConvertedSomeIncompleteCount = Columns["ConvertedSomeIncompleteCount"];
					F = new dsMB.SchemaClass.DBI_AssignedActiveRequestAgeHistogram.FAccessor(this);
                }
            }
            public partial class DBI_AssignedRequestCountsByPriority : global::Dalsavik.Libraries.DBILibrary.DBI_Table {
                public dsMB.SchemaClass.DBI_AssignedRequestCountsByPriority.FAccessor F;

                global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
                global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestAssigneeID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestPriorityID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __RequestCount;
			}
        };
	}
}
