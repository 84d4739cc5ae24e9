using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Linq.Expressions;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using ADV = Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Data Set is the App's concrete implementation of a DBDataSet; // i.e. it is a container of DataTables plus a set of
	///	TableAdapters used to retrieve and persist data to the database.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class PMInitializingGenerationDetailDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			public PMInitializingGenerationDetailRow AddNewPMInitializingGenerationDetailRow() {
				return (PMInitializingGenerationDetailRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.PMInitializingGenerationDetail);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PMInitializingGenerationDetailRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(PMInitializingGenerationDetailRow);
			}


			public void RemovePMInitializingGenerationDetailRow(PMInitializingGenerationDetailRow row) {
				this.Rows.Remove((global::System.Data.DataRow)row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ScheduledWorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PeriodicityID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn MeterID;
				public FAccessor(PMInitializingGenerationDetailDataTable t) {
					this.Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.ScheduledWorkOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScheduledWorkOrderID"];
					this.PeriodicityID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PeriodicityID"];
					this.MeterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MeterID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class PMInitializingGenerationDetailRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			internal PMInitializingGenerationDetailRow(global::System.Data.DataRowBuilder rb)
				: 
					base(rb) {
			}
			public ScheduledWorkOrderRow ScheduledWorkOrderIDParentRow => (ScheduledWorkOrderRow)Path.T.PMInitializingGenerationDetail.F.ScheduledWorkOrderID.GetParentRow(this);
			public PeriodicityRow PeriodicityIDParentRow => (PeriodicityRow)Path.T.PMInitializingGenerationDetail.F.PeriodicityID.GetParentRow(this);
			public MeterRow MeterIDParentRow => (MeterRow)Path.T.PMInitializingGenerationDetail.F.MeterID.GetParentRow(this);
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class FAccessor {
				private readonly PMInitializingGenerationDetailDataTable this_table;
				private readonly PMInitializingGenerationDetailRow this_row;
				public FAccessor(PMInitializingGenerationDetailRow this_row) {
					this.this_table = (PMInitializingGenerationDetailDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PMInitializingGenerationDetail.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid ScheduledWorkOrderID {
					get {
						return (System.Guid)Schema.T.PMInitializingGenerationDetail.F.ScheduledWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.ScheduledWorkOrderID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ScheduledWorkOrderID[this_row] = value;
					}
				}
				public System.Guid? PeriodicityID {
					get {
						return (System.Guid?)Schema.T.PMInitializingGenerationDetail.F.PeriodicityID.EffectiveType.GenericAsNativeType(this_table.F.PeriodicityID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.PeriodicityID[this_row] = value;
					}
				}
				public System.Guid? MeterID {
					get {
						return (System.Guid?)Schema.T.PMInitializingGenerationDetail.F.MeterID.EffectiveType.GenericAsNativeType(this_table.F.MeterID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.MeterID[this_row] = value;
					}
				}
			}
		}

		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: 
					base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate { this._F = null; };
			}

			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				return new PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable(this.Schema, this.Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count => this.Rows.Count;
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow this[int index] => (PMGenerationDetailAndScheduledWorkOrderAndLocationRow)this.Rows[index];
			public void AddPMGenerationDetailAndScheduledWorkOrderAndLocationRow(PMGenerationDetailAndScheduledWorkOrderAndLocationRow row) {
				this.Rows.Add((global::System.Data.DataRow)row);
			}

			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow AddNewPMGenerationDetailAndScheduledWorkOrderAndLocationRow() {
				return (PMGenerationDetailAndScheduledWorkOrderAndLocationRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PMGenerationDetailAndScheduledWorkOrderAndLocationRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(PMGenerationDetailAndScheduledWorkOrderAndLocationRow);
			}


			public void RemovePMGenerationDetailAndScheduledWorkOrderAndLocationRow(PMGenerationDetailAndScheduledWorkOrderAndLocationRow row) {
				this.Rows.Remove((global::System.Data.DataRow)row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ScheduledWorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PMGenerationDetailID;
				public FAccessor(PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable t) {
					this.Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					this.ParentID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentID"];
					this.LocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LocationID"];
					this.ScheduledWorkOrderID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScheduledWorkOrderID"];
					this.PMGenerationDetailID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PMGenerationDetailID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class PMGenerationDetailAndScheduledWorkOrderAndLocationRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			internal PMGenerationDetailAndScheduledWorkOrderAndLocationRow(global::System.Data.DataRowBuilder rb)
				: 
					base(rb) {
			}
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow ParentIDParentRow => (PMGenerationDetailAndScheduledWorkOrderAndLocationRow)Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ParentID.GetParentRow(this);
			public LocationRow LocationIDParentRow => (LocationRow)Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.LocationID.GetParentRow(this);
			public ScheduledWorkOrderRow ScheduledWorkOrderIDParentRow => (ScheduledWorkOrderRow)Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ScheduledWorkOrderID.GetParentRow(this);
			public PMGenerationDetailRow PMGenerationDetailIDParentRow => (PMGenerationDetailRow)Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.PMGenerationDetailID.GetParentRow(this);

			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow[] GetPMGenerationDetailAndScheduledWorkOrderAndLocationParentIDChildRows() {
				return (PMGenerationDetailAndScheduledWorkOrderAndLocationRow[])Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ParentID.GetChildRows(this);
			}
			public PMGenerationDetailAndContainersRow[] GetPMGenerationDetailAndContainersFilterIDChildRows() {
				return (PMGenerationDetailAndContainersRow[])Path.T.PMGenerationDetailAndContainers.F.FilterID.GetChildRows(this);
			}
			public PMGenerationDetailAndContainersRow[] GetPMGenerationDetailAndContainersDisplayIDChildRows() {
				return (PMGenerationDetailAndContainersRow[])Path.T.PMGenerationDetailAndContainers.F.DisplayID.GetChildRows(this);
			}
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class FAccessor {
				private readonly PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable this_table;
				private readonly PMGenerationDetailAndScheduledWorkOrderAndLocationRow this_row;
				public FAccessor(PMGenerationDetailAndScheduledWorkOrderAndLocationRow this_row) {
					this.this_table = (PMGenerationDetailAndScheduledWorkOrderAndLocationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public sbyte TableEnum {
					get {
						return (sbyte)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				public System.Guid? ParentID {
					get {
						return (System.Guid?)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
				public System.Guid? LocationID {
					get {
						return (System.Guid?)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.LocationID[this_row] = value;
					}
				}
				public System.Guid? ScheduledWorkOrderID {
					get {
						return (System.Guid?)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ScheduledWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.ScheduledWorkOrderID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ScheduledWorkOrderID[this_row] = value;
					}
				}
				public System.Guid? PMGenerationDetailID {
					get {
						return (System.Guid?)Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.PMGenerationDetailID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationDetailID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.PMGenerationDetailID[this_row] = value;
					}
				}
			}
		}

		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class PMGenerationDetailAndContainersDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal PMGenerationDetailAndContainersDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: 
					base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate { this._F = null; };
			}

			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				return new PMGenerationDetailAndContainersDataTable(this.Schema, this.Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count => this.Rows.Count;
			public PMGenerationDetailAndContainersRow this[int index] => (PMGenerationDetailAndContainersRow)this.Rows[index];
			public void AddPMGenerationDetailAndContainersRow(PMGenerationDetailAndContainersRow row) {
				this.Rows.Add((global::System.Data.DataRow)row);
			}

			public PMGenerationDetailAndContainersRow AddNewPMGenerationDetailAndContainersRow() {
				return (PMGenerationDetailAndContainersRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.PMGenerationDetailAndContainers);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PMGenerationDetailAndContainersRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(PMGenerationDetailAndContainersRow);
			}


			public void RemovePMGenerationDetailAndContainersRow(PMGenerationDetailAndContainersRow row) {
				this.Rows.Remove((global::System.Data.DataRow)row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DisplayID;
				public FAccessor(PMGenerationDetailAndContainersDataTable t) {
					this.Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.FilterID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
					this.DisplayID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class PMGenerationDetailAndContainersRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			internal PMGenerationDetailAndContainersRow(global::System.Data.DataRowBuilder rb)
				: 
					base(rb) {
			}
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow FilterIDParentRow => (PMGenerationDetailAndScheduledWorkOrderAndLocationRow)Path.T.PMGenerationDetailAndContainers.F.FilterID.GetParentRow(this);
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow DisplayIDParentRow => (PMGenerationDetailAndScheduledWorkOrderAndLocationRow)Path.T.PMGenerationDetailAndContainers.F.DisplayID.GetParentRow(this);
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class FAccessor {
				private readonly PMGenerationDetailAndContainersDataTable this_table;
				private readonly PMGenerationDetailAndContainersRow this_row;
				public FAccessor(PMGenerationDetailAndContainersRow this_row) {
					this.this_table = (PMGenerationDetailAndContainersDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PMGenerationDetailAndContainers.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid FilterID {
					get {
						return (System.Guid)Schema.T.PMGenerationDetailAndContainers.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.FilterID[this_row] = value;
					}
				}
				public System.Guid DisplayID {
					get {
						return (System.Guid)Schema.T.PMGenerationDetailAndContainers.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.DisplayID[this_row] = value;
					}
				}
			}
		}

		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public class CommittedPMGenerationDetailAndPMGenerationBatchDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal CommittedPMGenerationDetailAndPMGenerationBatchDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: 
					base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate { this._F = null; };
			}

			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			protected override global::System.Data.DataTable CreateInstance() {
				return new CommittedPMGenerationDetailAndPMGenerationBatchDataTable(this.Schema, this.Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count => this.Rows.Count;
			public CommittedPMGenerationDetailAndPMGenerationBatchRow this[int index] => (CommittedPMGenerationDetailAndPMGenerationBatchRow)this.Rows[index];
			public void AddCommittedPMGenerationDetailAndPMGenerationBatchRow(CommittedPMGenerationDetailAndPMGenerationBatchRow row) {
				this.Rows.Add((global::System.Data.DataRow)row);
			}

			public CommittedPMGenerationDetailAndPMGenerationBatchRow AddNewCommittedPMGenerationDetailAndPMGenerationBatchRow() {
				return (CommittedPMGenerationDetailAndPMGenerationBatchRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, (Dalsavik.Libraries.DBILibrary.DBI_Table)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new CommittedPMGenerationDetailAndPMGenerationBatchRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(CommittedPMGenerationDetailAndPMGenerationBatchRow);
			}


			public void RemoveCommittedPMGenerationDetailAndPMGenerationBatchRow(CommittedPMGenerationDetailAndPMGenerationBatchRow row) {
				this.Rows.Remove((global::System.Data.DataRow)row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PMGenerationBatchID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PMGenerationDetailID;
				public FAccessor(CommittedPMGenerationDetailAndPMGenerationBatchDataTable t) {
					this.Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					this.ParentID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentID"];
					this.PMGenerationBatchID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PMGenerationBatchID"];
					this.PMGenerationDetailID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PMGenerationDetailID"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute()]
		public partial class CommittedPMGenerationDetailAndPMGenerationBatchRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}

			internal CommittedPMGenerationDetailAndPMGenerationBatchRow(global::System.Data.DataRowBuilder rb)
				: 
					base(rb) {
			}
			public CommittedPMGenerationDetailAndPMGenerationBatchRow ParentIDParentRow => (CommittedPMGenerationDetailAndPMGenerationBatchRow)Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.ParentID.GetParentRow(this);
			public PMGenerationBatchRow PMGenerationBatchIDParentRow => (PMGenerationBatchRow)Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationBatchID.GetParentRow(this);
			public PMGenerationDetailRow PMGenerationDetailIDParentRow => (PMGenerationDetailRow)Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationDetailID.GetParentRow(this);

			public CommittedPMGenerationDetailAndPMGenerationBatchRow[] GetCommittedPMGenerationDetailAndPMGenerationBatchParentIDChildRows() {
				return (CommittedPMGenerationDetailAndPMGenerationBatchRow[])Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.ParentID.GetChildRows(this);
			}
		}
	}
}
