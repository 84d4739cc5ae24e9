#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using System.Data;
	using Parts=Dalsavik.TelvaLix.Database;

	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB {
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class WorkOrderTemplatePurchaseOrderTemplateLinkageRow : System.Data.DataRow {
			/// <summary>Access column and relation definition</summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal WorkOrderTemplatePurchaseOrderTemplateLinkageRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			public WorkOrderTemplateRow LinkedWorkOrderTemplateIDParentRow { get { return (WorkOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedWorkOrderTemplateID.GetParentRow(this); } }
			public PurchaseOrderTemplateRow LinkedPurchaseOrderTemplateIDParentRow { get { return (PurchaseOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedPurchaseOrderTemplateID.GetParentRow(this); } }
			public WorkOrderTemplatePurchaseOrderTemplateRow WorkOrderTemplatePurchaseOrderTemplateIDParentRow { get { return (WorkOrderTemplatePurchaseOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.WorkOrderTemplatePurchaseOrderTemplateID.GetParentRow(this); } }
			public POLineTemplateRow POLineTemplateIDParentRow { get { return (POLineTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.POLineTemplateID.GetParentRow(this); } }

			/// <summary>Row field, relation and index accessors</summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable this_table;
				private readonly WorkOrderTemplatePurchaseOrderTemplateLinkageRow this_row;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateLinkageRow this_row) {
					this_table = (WorkOrderTemplatePurchaseOrderTemplateLinkageDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return  (System.Guid)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public sbyte TableEnum {
					get {
						return  (sbyte)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid LinkedWorkOrderTemplateID {
					get {
						return  (System.Guid)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.LinkedWorkOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.LinkedWorkOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid LinkedPurchaseOrderTemplateID {
					get {
						return  (System.Guid)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedPurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.LinkedPurchaseOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.LinkedPurchaseOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? WorkOrderTemplatePurchaseOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.WorkOrderTemplatePurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplatePurchaseOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderTemplatePurchaseOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? POLineTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.POLineTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.POLineTemplateID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderTemplatePurchaseOrderTemplateViewDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal WorkOrderTemplatePurchaseOrderTemplateViewDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea)=>{_F=null;};
			}

			/// <summary>Access column and relation definition</summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplatePurchaseOrderTemplateViewDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public WorkOrderTemplatePurchaseOrderTemplateViewRow this[int index] {
				get {
					return ((WorkOrderTemplatePurchaseOrderTemplateViewRow)(this.Rows[index]));
				}
			}
            public void AddWorkOrderTemplatePurchaseOrderTemplateViewRow(WorkOrderTemplatePurchaseOrderTemplateViewRow row) {
				this.Rows.Add(row);
			}
			public WorkOrderTemplatePurchaseOrderTemplateViewRow AddNewWorkOrderTemplatePurchaseOrderTemplateViewRow() {
				return (WorkOrderTemplatePurchaseOrderTemplateViewRow)((Dalsavik.Libraries.DBAccess.DBDataSet) this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet) this.DataSet, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplatePurchaseOrderTemplateViewRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(WorkOrderTemplatePurchaseOrderTemplateViewRow);
			}
			public void RemoveWorkOrderTemplatePurchaseOrderTemplateViewRow(WorkOrderTemplatePurchaseOrderTemplateViewRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>Table column and relation definition</summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LinkedWorkOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LinkedPurchaseOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderTemplatePurchaseOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineTemplateID;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateViewDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					LinkedWorkOrderTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LinkedWorkOrderTemplateID"];
					LinkedPurchaseOrderTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LinkedPurchaseOrderTemplateID"];
					WorkOrderTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderTemplateID"];
					PurchaseOrderTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderTemplateID"];
					WorkOrderTemplatePurchaseOrderTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderTemplatePurchaseOrderTemplateID"];
					POLineTemplateID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineTemplateID"];
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderTemplatePurchaseOrderTemplateViewRow : System.Data.DataRow {
			private FAccessor _F;

			/// <summary>Access column and relation definition</summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal WorkOrderTemplatePurchaseOrderTemplateViewRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			public WorkOrderTemplateRow LinkedWorkOrderTemplateIDParentRow { get { return (WorkOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedWorkOrderTemplateID.GetParentRow(this); } }
			public PurchaseOrderTemplateRow LinkedPurchaseOrderTemplateIDParentRow { get { return (PurchaseOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedPurchaseOrderTemplateID.GetParentRow(this); } }
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow { get { return (WorkOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplateID.GetParentRow(this); } }
			public PurchaseOrderTemplateRow PurchaseOrderTemplateIDParentRow { get { return (PurchaseOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.PurchaseOrderTemplateID.GetParentRow(this); } }
			public WorkOrderTemplatePurchaseOrderTemplateRow WorkOrderTemplatePurchaseOrderTemplateIDParentRow { get { return (WorkOrderTemplatePurchaseOrderTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplatePurchaseOrderTemplateID.GetParentRow(this); } }
			public POLineTemplateRow POLineTemplateIDParentRow { get { return (POLineTemplateRow)Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.POLineTemplateID.GetParentRow(this); } }
			public WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow[] GetWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewFilterIDChildRows() { return (WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow[])Path.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.FilterID.GetChildRows(this); }
			public WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow[] GetWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDisplayIDChildRows() { return (WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow[])Path.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.DisplayID.GetChildRows(this); }
			public PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow[] GetPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewFilterIDChildRows() { return (PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow[])Path.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.FilterID.GetChildRows(this); }
			public PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow[] GetPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDisplayIDChildRows() { return (PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow[])Path.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.DisplayID.GetChildRows(this); }

			/// <summary>Row field, relation and index accessors</summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplatePurchaseOrderTemplateViewDataTable this_table;
				private readonly WorkOrderTemplatePurchaseOrderTemplateViewRow this_row;
				public FAccessor(WorkOrderTemplatePurchaseOrderTemplateViewRow this_row) {
					this_table = (WorkOrderTemplatePurchaseOrderTemplateViewDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return  (System.Guid)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public sbyte TableEnum {
					get {
						return  (sbyte)dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid? LinkedWorkOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedWorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.LinkedWorkOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.LinkedWorkOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? LinkedPurchaseOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedPurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.LinkedPurchaseOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.LinkedPurchaseOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? WorkOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? PurchaseOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.PurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.PurchaseOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? WorkOrderTemplatePurchaseOrderTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplatePurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplatePurchaseOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderTemplatePurchaseOrderTemplateID[this_row] = value;
					}
				}
				public System.Guid? POLineTemplateID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.POLineTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.POLineTemplateID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea)=>{_F=null;};
			}

			/// <summary>Access column and relation definition</summary>
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow this[int index] {
				get {
					return ((WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow)(this.Rows[index]));
				}
			}
            public void AddWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow row) {
				this.Rows.Add(row);
			}
			public WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow AddNewWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow() {
				return (WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow)((Dalsavik.Libraries.DBAccess.DBDataSet) this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet) this.DataSet, dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow);
			}
			public void RemoveWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>Table column and relation definition</summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DisplayID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn IsPrimary;
				public FAccessor(WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					FilterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
					DisplayID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
					IsPrimary = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
				}
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow : System.Data.DataRow {
			private FAccessor _F;

			/// <summary>Access column and relation definition</summary>
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			public WorkOrderTemplatePurchaseOrderTemplateViewRow FilterIDParentRow { get { return (WorkOrderTemplatePurchaseOrderTemplateViewRow)Path.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.FilterID.GetParentRow(this); } }
			public WorkOrderTemplatePurchaseOrderTemplateViewRow DisplayIDParentRow { get { return (WorkOrderTemplatePurchaseOrderTemplateViewRow)Path.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.DisplayID.GetParentRow(this); } }

			/// <summary>Row field, relation and index accessors</summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable this_table;
				private readonly WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow this_row;
				public FAccessor(WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow this_row) {
					this_table = (WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						return  (System.Guid)dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid? FilterID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.FilterID[this_row] = value;
					}
				}
				public System.Guid? DisplayID {
					get {
						return (System.Guid?) dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.DisplayID[this_row] = value;
					}
				}
				public bool IsPrimary {
					get {
						return  (bool)dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
					}
					set {
						this_table.F.IsPrimary[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
		}
	}
}
#pragma warning restore 1591
