#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet{
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class DemandOtherWorkOutsideTemplateDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			///Removes a DemandOtherWorkOutsideTemplateRow from this table.
			///</summary>
			public void RemoveDemandOtherWorkOutsideTemplateRow(DemandOtherWorkOutsideTemplateRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			///Provides strongly typed accessors to individual DataColumns of this DataTable
			///</summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1812:AvoidUninstantiatedInternalClasses")]
            internal class FAccessor {
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandTemplateID;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OtherWorkOutsideID;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OrderQuantity;


                public FAccessor(DemandOtherWorkOutsideTemplateDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    DemandTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandTemplateID"];
                    OtherWorkOutsideID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["OtherWorkOutsideID"];
                    Quantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
                    OrderQuantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["OrderQuantity"];
                }
            }
        }
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
		public class DemandOtherWorkOutsideTemplateRow : global::System.Data.DataRow
		{
            FAccessor _F;
			/// <summary>
			///Provides public strongly typed accessors to the values of the table columns
			///</summary>
			public FAccessor F {
				get {
                    if (_F == null)
                        _F = new FAccessor(this);
					return _F;
				}
			}
					
			internal DemandOtherWorkOutsideTemplateRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			public DemandTemplateRow DemandTemplateIDParentRow {
				get {
					return ((DemandTemplateRow)(dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.DemandTemplateID.GetParentRow(this)));
				}
			}
			
			public OtherWorkOutsideRow OtherWorkOutsideIDParentRow {
				get {
					return ((OtherWorkOutsideRow)(dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID.GetParentRow(this)));
				}
			}
			
			public POLineOtherWorkTemplateRow[] GetPOLineOtherWorkTemplateDemandOtherWorkOutsideTemplateIDChildRows() {
				return ((POLineOtherWorkTemplateRow[])(dsMB.Path.T.POLineOtherWorkTemplate.F.DemandOtherWorkOutsideTemplateID.GetChildRows(this)));
			}

            public DemandTemplateRow[] GetDemandTemplateDemandOtherWorkOutsideTemplateIDChildRows()
            {
                return ((DemandTemplateRow[])(dsMB.Path.T.DemandTemplate.F.DemandOtherWorkOutsideTemplateID.GetChildRows(this)));
            }
            /// <summary>
            ///Provides strongly typed accessors to the individual values of the row columns
            ///</summary>
            [Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
				readonly DemandOtherWorkOutsideTemplateDataTable this_table;
                readonly DemandOtherWorkOutsideTemplateRow this_row;

                public FAccessor(DemandOtherWorkOutsideTemplateRow this_row) {
					this_table = (DemandOtherWorkOutsideTemplateDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// The value of the column "Id"
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.DemandOtherWorkOutsideTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
                /// <summary>
                /// The value of the column "DemandTemplateID"
                /// </summary>
                public System.Guid DemandTemplateID {
                    get {
                        return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.DemandOtherWorkOutsideTemplate.F.DemandTemplateID).EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));
                    }
                }

                /// <summary>
                /// The value of the column "OtherWorkOutsideID"
                /// </summary>
                public System.Guid OtherWorkOutsideID {
                    get {
						return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID).EffectiveType.GenericAsNativeType(this_table.F.OtherWorkOutsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.OtherWorkOutsideID[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "Quantity"
                /// </summary>
                public int? Quantity {
                    get {
						return (int?)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.DemandOtherWorkOutsideTemplate.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int?));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "OrderQuantity"
                /// </summary>
                public int OrderQuantity {
                    get {
						return (int)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.DemandOtherWorkOutsideTemplate.F.OrderQuantity).EffectiveType.GenericAsNativeType(this_table.F.OrderQuantity[this_row], typeof(int));
					}
				}
			}
		}
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
        public class ReceiptDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal ReceiptDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }

            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1812:AvoidUninstantiatedInternalClasses")]
            internal class FAccessor {
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Waybill;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Reference;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalReceive;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;

                public FAccessor(ReceiptDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    Waybill = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Waybill"];
                    Reference = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Reference"];
                    PurchaseOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderID"];
                    TotalReceive = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalReceive"];
                    Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
                    Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
                    EntryDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];
                }
            }
            FAccessor _F;

            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }



            protected override global::System.Data.DataTable CreateInstance() {
                return new ReceiptDataTable(this.Schema, this.Server);
            }

            [global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public ReceiptRow this[int index] {
				get {
					return ((ReceiptRow)(this.Rows[index]));
				}
			}
					
			/// <summary>
			///Adds a ReceiptRow object to this table.
			///</summary>
			public void AddReceiptRow(ReceiptRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			///Adds a new row to this table.
			///Use the result to initialized the value of its columns and pass it to the AddReceiptRow(...) method.
			///This will ensure that the non-null constraints are satisfied.
			///</summary>
			/// <returns> A new ReceiptRow.</returns>
            public ReceiptRow AddNewReceiptRow() {
					return ((ReceiptRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, Dalsavik.TelvaLix.Database.dsMB.Schema.T.Receipt));
			}
				
			/// <summary>
			///Called by the framework to create DataRow rows for rows added to this table
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ReceiptRow(builder);
			}

			/// <summary>
			///Internal to the framework; see FAccessor for detailed usage hints.
			///</summary>
			/// <exclude/>
			protected override global::System.Type GetRowType() {
				return typeof(ReceiptRow);
			}

			/// <summary>
			///Removes a ReceiptRow from this table.
			///</summary>
			public void RemoveReceiptRow(ReceiptRow row) {
				this.Rows.Remove(row);
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
		public class ReceiptRow : global::System.Data.DataRow {
            FAccessor _F;
			/// <summary>
			///Provides public strongly typed accessors to the values of the table columns
			///</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
					
			internal ReceiptRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			

            public PurchaseOrderRow PurchaseOrderIDParentRow {
                get {
                    return ((PurchaseOrderRow)(dsMB.Path.T.Receipt.F.PurchaseOrderID.GetParentRow(this)));
                }
            }

            public ReceiptActivityRow[] GetReceiptActivityReceiptIDChildRows() {
                return ((ReceiptActivityRow[])(dsMB.Path.T.ReceiptActivity.F.ReceiptID.GetChildRows(this)));
            }

            public ReceiveItemPORow[] GetReceiveItemPOReceiptIDChildRows() {
                return ((ReceiveItemPORow[])(dsMB.Path.T.ReceiveItemPO.F.ReceiptID.GetChildRows(this)));
            }

            public ReceiveMiscellaneousPORow[] GetReceiveMiscellaneousPOReceiptIDChildRows() {
                return ((ReceiveMiscellaneousPORow[])(dsMB.Path.T.ReceiveMiscellaneousPO.F.ReceiptID.GetChildRows(this)));
            }

            public ReceivingReportRow[] GetReceivingReportReceiptIDChildRows() {
                return ((ReceivingReportRow[])(dsMB.Path.T.ReceivingReport.F.ReceiptID.GetChildRows(this)));
            }

            public ReceiptReportRow[] GetReceiptReportReceiptIDChildRows() {
                return ((ReceiptReportRow[])(dsMB.Path.T.ReceiptReport.F.ReceiptID.GetChildRows(this)));
            }

            public ActualLaborOutsidePORow[] GetActualLaborOutsidePOReceiptIDChildRows() {
                return ((ActualLaborOutsidePORow[])(dsMB.Path.T.ActualLaborOutsidePO.F.ReceiptID.GetChildRows(this)));
            }

            public ActualOtherWorkOutsidePORow[] GetActualOtherWorkOutsidePOReceiptIDChildRows() {
                return ((ActualOtherWorkOutsidePORow[])(dsMB.Path.T.ActualOtherWorkOutsidePO.F.ReceiptID.GetChildRows(this)));
            }
            /// <summary>
            ///Provides strongly typed accessors to the individual values of the row columns
            ///</summary>
            [Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
				readonly ReceiptDataTable this_table;
                readonly ReceiptRow this_row;
				
				public FAccessor(ReceiptRow this_row) {
					this_table = (ReceiptDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// The value of the column "Id"
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
                /// <summary>
                /// The value of the column "Waybill"
                /// </summary>
                public string Waybill {
                    get {
						return (string)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.Waybill).EffectiveType.GenericAsNativeType(this_table.F.Waybill[this_row], typeof(string));
					}
					set {
						this_table.F.Waybill[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "Reference"
                /// </summary>
                public string Reference {
                    get {
						return (string)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.Reference).EffectiveType.GenericAsNativeType(this_table.F.Reference[this_row], typeof(string));
					}
					set {
						this_table.F.Reference[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "PurchaseOrderID"
                /// </summary>
                public System.Guid PurchaseOrderID {
                    get {
						return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.PurchaseOrderID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "TotalReceive"
                /// </summary>
                public decimal TotalReceive {
                    get {
						return (decimal)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.TotalReceive).EffectiveType.GenericAsNativeType(this_table.F.TotalReceive[this_row], typeof(decimal));
					}
				}
                /// <summary>
                /// The value of the column "Desc"
                /// </summary>
                public string Desc {
                    get {
						return (string)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "Comment"
                /// </summary>
                public string Comment {
                    get {
						return (string)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "EntryDate"
                /// </summary>
                public System.DateTime EntryDate {
                    get {
						return (System.DateTime)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.Receipt.F.EntryDate).EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
            }
        }
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
        public class PurchaseOrderAssigneeProspectDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal PurchaseOrderAssigneeProspectDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1812:AvoidUninstantiatedInternalClasses")]
            internal class FAccessor {
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;

                public FAccessor(PurchaseOrderAssigneeProspectDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
                    PurchaseOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderID"];
                    ContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
                }
            }
            FAccessor _F;

            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }



            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseOrderAssigneeProspectDataTable(this.Schema, this.Server);
            }

            [global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public PurchaseOrderAssigneeProspectRow this[int index] {
				get {
					return ((PurchaseOrderAssigneeProspectRow)(this.Rows[index]));
				}
			}
					
			/// <summary>
			///Adds a PurchaseOrderAssigneeProspectRow object to this table.
			///</summary>
			public void AddPurchaseOrderAssigneeProspectRow(PurchaseOrderAssigneeProspectRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			///Adds a new row to this table.
			///Use the result to initialized the value of its columns and pass it to the AddPurchaseOrderAssigneeProspectRow(...) method.
			///This will ensure that the non-null constraints are satisfied.
			///</summary>
			/// <returns> A new PurchaseOrderAssigneeProspectRow.</returns>
			public PurchaseOrderAssigneeProspectRow AddNewPurchaseOrderAssigneeProspectRow() {
					return ((PurchaseOrderAssigneeProspectRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, Dalsavik.TelvaLix.Database.dsMB.Schema.T.PurchaseOrderAssigneeProspect));
			}
				
			/// <summary>
			///Called by the framework to create DataRow rows for rows added to this table
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PurchaseOrderAssigneeProspectRow(builder);
			}

			/// <summary>
			///Internal to the framework; see FAccessor for detailed usage hints.
			///</summary>
			/// <exclude/>
			protected override global::System.Type GetRowType() {
				return typeof(PurchaseOrderAssigneeProspectRow);
			}

			/// <summary>
			///Removes a PurchaseOrderAssigneeProspectRow from this table.
			///</summary>
			public void RemovePurchaseOrderAssigneeProspectRow(PurchaseOrderAssigneeProspectRow row) {
				this.Rows.Remove(row);
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
		public class PurchaseOrderAssigneeProspectRow : global::System.Data.DataRow {
            FAccessor _F;
			/// <summary>
			///Provides public strongly typed accessors to the values of the table columns
			///</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
					
			internal PurchaseOrderAssigneeProspectRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			

			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return ((PurchaseOrderRow)(dsMB.Path.T.PurchaseOrderAssigneeProspect.F.PurchaseOrderID.GetParentRow(this)));
				}
			}
			
			public ContactRow ContactIDParentRow {
				get {
					return ((ContactRow)(dsMB.Path.T.PurchaseOrderAssigneeProspect.F.ContactID.GetParentRow(this)));
				}
			}
            /// <summary>
            ///Provides strongly typed accessors to the individual values of the row columns
            ///</summary>
            [Dalsavik.Libraries.Translation.Invariant()]
            public class FAccessor {
				readonly PurchaseOrderAssigneeProspectDataTable this_table;
                readonly PurchaseOrderAssigneeProspectRow this_row;
                public FAccessor(PurchaseOrderAssigneeProspectRow this_row) {
					this_table = (PurchaseOrderAssigneeProspectDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// The value of the column "Id"
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.PurchaseOrderAssigneeProspect.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
                /// <summary>
                /// The value of the column "TableEnum"
                /// </summary>
                public sbyte TableEnum {
                    get {
						return (sbyte)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.PurchaseOrderAssigneeProspect.F.TableEnum).EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "PurchaseOrderID"
                /// </summary>
                public System.Guid PurchaseOrderID {
                    get {
						return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.PurchaseOrderAssigneeProspect.F.PurchaseOrderID).EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "ContactID"
                /// </summary>
                public System.Guid ContactID {
                    get {
						return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.PurchaseOrderAssigneeProspect.F.ContactID).EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
            }
        }
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
        public class WorkOrderAssigneeProspectDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
            internal WorkOrderAssigneeProspectDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
                : base(tableSchema, s) {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1812:AvoidUninstantiatedInternalClasses")]
            internal class FAccessor {
                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;

                public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;

                public FAccessor(WorkOrderAssigneeProspectDataTable t) {
                    Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
                    TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
                    WorkOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
                    ContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
                }
            }
            FAccessor _F;

            /// <summary>
            ///Provides strongly typed accessors to individual DataColumns of this DataTable
            ///</summary>
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }



            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderAssigneeProspectDataTable(this.Schema, this.Server);
            }

            [global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public WorkOrderAssigneeProspectRow this[int index] {
				get {
					return ((WorkOrderAssigneeProspectRow)(this.Rows[index]));
				}
			}
					
			/// <summary>
			///Adds a WorkOrderAssigneeProspectRow object to this table.
			///</summary>
			public void AddWorkOrderAssigneeProspectRow(WorkOrderAssigneeProspectRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			///Adds a new row to this table.
			///Use the result to initialized the value of its columns and pass it to the AddWorkOrderAssigneeProspectRow(...) method.
			///This will ensure that the non-null constraints are satisfied.
			///</summary>
			/// <returns> A new WorkOrderAssigneeProspectRow.</returns>
			public WorkOrderAssigneeProspectRow AddNewWorkOrderAssigneeProspectRow() {
					return ((WorkOrderAssigneeProspectRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssigneeProspect));
			}
				
			/// <summary>
			///Called by the framework to create DataRow rows for rows added to this table
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new WorkOrderAssigneeProspectRow(builder);
			}

			/// <summary>
			///Internal to the framework; see FAccessor for detailed usage hints.
			///</summary>
			/// <exclude/>
			protected override global::System.Type GetRowType() {
				return typeof(WorkOrderAssigneeProspectRow);
			}

			/// <summary>
			///Removes a WorkOrderAssigneeProspectRow from this table.
			///</summary>
			public void RemoveWorkOrderAssigneeProspectRow(WorkOrderAssigneeProspectRow row) {
				this.Rows.Remove(row);
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
        [Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderAssigneeProspectRow : global::System.Data.DataRow {
            FAccessor _F;
			/// <summary>
			///Provides public strongly typed accessors to the values of the table columns
			///</summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
					
			internal WorkOrderAssigneeProspectRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			

			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((WorkOrderRow)(dsMB.Path.T.WorkOrderAssigneeProspect.F.WorkOrderID.GetParentRow(this)));
				}
			}
			
			public ContactRow ContactIDParentRow {
				get {
					return ((ContactRow)(dsMB.Path.T.WorkOrderAssigneeProspect.F.ContactID.GetParentRow(this)));
				}
			}
            /// <summary>
            ///Provides strongly typed accessors to the individual values of the row columns
            ///</summary>
            [Dalsavik.Libraries.Translation.Invariant()]
            public partial class FAccessor {
				readonly WorkOrderAssigneeProspectDataTable this_table;
                readonly WorkOrderAssigneeProspectRow this_row;
                public FAccessor(WorkOrderAssigneeProspectRow this_row) {
					this_table = (WorkOrderAssigneeProspectDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// The value of the column "Id"
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.WorkOrderAssigneeProspect.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
                /// <summary>
                /// The value of the column "TableEnum"
                /// </summary>
                public sbyte TableEnum {
                    get {
						return (sbyte)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.WorkOrderAssigneeProspect.F.TableEnum).EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
                /// <summary>
                /// The value of the column "WorkOrderID"
                /// </summary>
                public System.Guid WorkOrderID {
                    get {
						return (System.Guid)((Dalsavik.Libraries.XAF.Database.Layout.TypedObject)dsMB.Schema.T.WorkOrderAssigneeProspect.F.WorkOrderID).EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
            }
        }
	}
}

#pragma warning restore 1591
