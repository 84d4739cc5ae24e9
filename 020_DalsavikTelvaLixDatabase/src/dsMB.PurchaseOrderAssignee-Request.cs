using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;



namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		public partial class PurchaseOrderAssigneeDataTable : DBIDataTable {
			internal partial class FAccessor {
				public FAccessor(PurchaseOrderAssigneeDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.ContactID = (DBIDataColumn)t.Columns["ContactID"];
					this.ReceiveNotification = (DBIDataColumn)t.Columns["ReceiveNotification"];
					this.Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class PurchaseOrderAssigneeRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Direct Row access to fields using (possibly SchemaError) Field Names from the Data Layout Schema
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PurchaseOrderAssigneeRow(DataRowBuilder rb) : base(rb) {
			}

			public dsMB.ContactRow ContactIDParentRow {
				get {
					return (dsMB.ContactRow)((Path.T.PurchaseOrderAssignee.F.ContactID).GetParentRow(this));
				}
			}

			public dsMB.PurchaseOrderAssigneeStatisticsRow[] GetPurchaseOrderAssigneeStatisticsPurchaseOrderAssigneeIDChildRows() {
				return (dsMB.PurchaseOrderAssigneeStatisticsRow[])(Path.T.PurchaseOrderAssigneeStatistics.F.PurchaseOrderAssigneeID).GetChildRows(this);
			}

			public dsMB.PurchaseOrderAssignmentRow[] GetPurchaseOrderAssignmentPurchaseOrderAssigneeIDChildRows() {
				return (dsMB.PurchaseOrderAssignmentRow[])(Path.T.PurchaseOrderAssignment.F.PurchaseOrderAssigneeID).GetChildRows(this);
			}

			public dsMB.PurchaseOrderAssignmentReportRow[] GetPurchaseOrderAssignmentReportPurchaseOrderAssigneeIDChildRows() {
				return (dsMB.PurchaseOrderAssignmentReportRow[])(Path.T.PurchaseOrderAssignmentReport.F.PurchaseOrderAssigneeID).GetChildRows(this);
			}

			public dsMB.ContactFunctionsRow[] GetContactFunctionsPurchaseOrderAssigneeIDChildRows() {
				return (dsMB.ContactFunctionsRow[])(Path.T.ContactFunctions.F.PurchaseOrderAssigneeID).GetChildRows(this);
			}

			/// <summary>
			/// Allows for direct access to the value and original value of a row's fields
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly PurchaseOrderAssigneeDataTable this_table;
				private readonly PurchaseOrderAssigneeRow this_row;

				public FAccessor(PurchaseOrderAssigneeRow this_row) {
					this_table = (PurchaseOrderAssigneeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)Schema.T.PurchaseOrderAssignee.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(Guid));
					}
				}
				public Guid ContactID {
					get {
						return (Guid)Schema.T.PurchaseOrderAssignee.F.ContactID.EffectiveType.GenericAsNativeType((this_table.F.ContactID[this_row]), typeof(Guid));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				public bool ReceiveNotification {
					get {
						return (bool)Schema.T.PurchaseOrderAssignee.F.ReceiveNotification.EffectiveType.GenericAsNativeType((this_table.F.ReceiveNotification[this_row]), typeof(bool));
					}
					set {
						this_table.F.ReceiveNotification[this_row] = value;
					}
				}
				public String Comment {
					get {
						return (String)Schema.T.PurchaseOrderAssignee.F.Comment.EffectiveType.GenericAsNativeType((this_table.F.Comment[this_row]), typeof(String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public partial class PurchaseOrderAssigneeStatisticsDataTable : DBIDataTable {

			private FAccessor _F;

			internal PurchaseOrderAssigneeStatisticsDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Direct access to fields using (possibly SchemaError) DBI column names from the Data Layout Schema
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new PurchaseOrderAssigneeStatisticsDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of rows in the table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Return a specific row indexed on its ordinal.
			/// </summary>
			public PurchaseOrderAssigneeStatisticsRow this[int index] {
				get {
					return ((PurchaseOrderAssigneeStatisticsRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add a rowinstance to the table's collection of rows, checking for primary key constraints.
			/// </summary>
			public void AddPurchaseOrderAssigneeStatisticsRow(PurchaseOrderAssigneeStatisticsRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Return a newly-instantiated instance of a row with all values null and IsNull true
			/// </summary>
			/// <returns></returns>
			public PurchaseOrderAssigneeStatisticsRow AddNewPurchaseOrderAssigneeStatisticsRow() {
				return (PurchaseOrderAssigneeStatisticsRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderAssigneeStatistics));
			}

			/// <summary>
			/// Instantiate an instance of the typed DataRow class appropriate for this table in our custom Factory mode.
			/// </summary>
			/// <param name="builder"></param>
			/// <returns></returns>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PurchaseOrderAssigneeStatisticsRow(builder);
			}

			/// <summary>
			/// Get the System.Type of the DataRow class most appropriate for this table.
			/// </summary>
			/// <returns></returns>
			protected override System.Type GetRowType() {
				return (typeof(PurchaseOrderAssigneeStatisticsRow));
			}
			/// <summary>
			/// Remove a rowinstance to the table's collection of rows.
			/// </summary>
			public void RemovePurchaseOrderAssigneeStatisticsRow(PurchaseOrderAssigneeStatisticsRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Allows for direct access to a typed column by field name as a pseudo-property
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PurchaseOrderAssigneeID;
				public readonly DBIDataColumn NumNew;
				public readonly DBIDataColumn NumInProgress;
				public FAccessor(PurchaseOrderAssigneeStatisticsDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PurchaseOrderAssigneeID = (DBIDataColumn)t.Columns["PurchaseOrderAssigneeID"];
					this.NumNew = (DBIDataColumn)t.Columns["NumNew"];
					this.NumInProgress = (DBIDataColumn)t.Columns["NumInProgress"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class PurchaseOrderAssigneeStatisticsRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Direct Row access to fields using (possibly SchemaError) Field Names from the Data Layout Schema
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PurchaseOrderAssigneeStatisticsRow(DataRowBuilder rb) : base(rb) {
			}

			public dsMB.PurchaseOrderAssigneeRow PurchaseOrderAssigneeIDParentRow {
				get {
					return (dsMB.PurchaseOrderAssigneeRow)((Path.T.PurchaseOrderAssigneeStatistics.F.PurchaseOrderAssigneeID).GetParentRow(this));
				}
			}

			/// <summary>
			/// Allows for direct access to the value and original value of a row's fields
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly PurchaseOrderAssigneeStatisticsDataTable this_table;
				private readonly PurchaseOrderAssigneeStatisticsRow this_row;

				public FAccessor(PurchaseOrderAssigneeStatisticsRow this_row) {
					this_table = (PurchaseOrderAssigneeStatisticsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)Schema.T.PurchaseOrderAssigneeStatistics.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(Guid));
					}
				}
				public Guid PurchaseOrderAssigneeID {
					get {
						return (Guid)Schema.T.PurchaseOrderAssigneeStatistics.F.PurchaseOrderAssigneeID.EffectiveType.GenericAsNativeType((this_table.F.PurchaseOrderAssigneeID[this_row]), typeof(Guid));
					}
					set {
						this_table.F.PurchaseOrderAssigneeID[this_row] = value;
					}
				}
				public int NumNew {
					get {
						return (int)Schema.T.PurchaseOrderAssigneeStatistics.F.NumNew.EffectiveType.GenericAsNativeType((this_table.F.NumNew[this_row]), typeof(int));
					}
					set {
						this_table.F.NumNew[this_row] = value;
					}
				}
				public int NumInProgress {
					get {
						return (int)Schema.T.PurchaseOrderAssigneeStatistics.F.NumInProgress.EffectiveType.GenericAsNativeType((this_table.F.NumInProgress[this_row]), typeof(int));
					}
					set {
						this_table.F.NumInProgress[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public partial class ExternalTagDataTable : DBIDataTable {

			private FAccessor _F;

			internal ExternalTagDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Direct access to fields using (possibly SchemaError) DBI column names from the Data Layout Schema
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ExternalTagDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of rows in the table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Return a specific row indexed on its ordinal.
			/// </summary>
			public ExternalTagRow this[int index] {
				get {
					return ((ExternalTagRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add a rowinstance to the table's collection of rows, checking for primary key constraints.
			/// </summary>
			public void AddExternalTagRow(ExternalTagRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Return a newly-instantiated instance of a row with all values null and IsNull true
			/// </summary>
			/// <returns></returns>
			public ExternalTagRow AddNewExternalTagRow() {
				return (ExternalTagRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ExternalTag));
			}

			/// <summary>
			/// Instantiate an instance of the typed DataRow class appropriate for this table in our custom Factory mode.
			/// </summary>
			/// <param name="builder"></param>
			/// <returns></returns>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ExternalTagRow(builder);
			}

			/// <summary>
			/// Get the System.Type of the DataRow class most appropriate for this table.
			/// </summary>
			/// <returns></returns>
			protected override System.Type GetRowType() {
				return (typeof(ExternalTagRow));
			}
			/// <summary>
			/// Remove a rowinstance to the table's collection of rows.
			/// </summary>
			public void RemoveExternalTagRow(ExternalTagRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Allows for direct access to a typed column by field name as a pseudo-property
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ExternalTag;
				public readonly DBIDataColumn RequestID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn PurchaseOrderID;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn LocationID;
				public FAccessor(ExternalTagDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.ExternalTag = (DBIDataColumn)t.Columns["ExternalTag"];
					this.RequestID = (DBIDataColumn)t.Columns["RequestID"];
					this.WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					this.PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
					this.ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					this.LocationID = (DBIDataColumn)t.Columns["LocationID"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class ExternalTagRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Direct Row access to fields using (possibly SchemaError) Field Names from the Data Layout Schema
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ExternalTagRow(DataRowBuilder rb) : base(rb) {
			}

			public dsMB.RequestRow RequestIDParentRow {
				get {
					return (dsMB.RequestRow)((Path.T.ExternalTag.F.RequestID).GetParentRow(this));
				}
			}

			public dsMB.WorkOrderRow WorkOrderIDParentRow {
				get {
					return (dsMB.WorkOrderRow)((Path.T.ExternalTag.F.WorkOrderID).GetParentRow(this));
				}
			}

			public dsMB.PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return (dsMB.PurchaseOrderRow)((Path.T.ExternalTag.F.PurchaseOrderID).GetParentRow(this));
				}
			}

			public dsMB.ItemLocationRow ItemLocationIDParentRow {
				get {
					return (dsMB.ItemLocationRow)((Path.T.ExternalTag.F.ItemLocationID).GetParentRow(this));
				}
			}

			public dsMB.LocationRow LocationIDParentRow {
				get {
					return (dsMB.LocationRow)((Path.T.ExternalTag.F.LocationID).GetParentRow(this));
				}
			}

			/// <summary>
			/// Allows for direct access to the value and original value of a row's fields
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ExternalTagDataTable this_table;
				private readonly ExternalTagRow this_row;

				public FAccessor(ExternalTagRow this_row) {
					this_table = (ExternalTagDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return (Guid)Schema.T.ExternalTag.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id[this_row]), typeof(Guid));
					}
				}
				public String ExternalTag {
					get {
						return (String)Schema.T.ExternalTag.F.ExternalTag.EffectiveType.GenericAsNativeType((this_table.F.ExternalTag[this_row]), typeof(String));
					}
					set {
						this_table.F.ExternalTag[this_row] = value;
					}
				}
				public Guid? RequestID {
					get {
						return (Guid?)Schema.T.ExternalTag.F.RequestID.EffectiveType.GenericAsNativeType((this_table.F.RequestID[this_row]), typeof(Guid?));
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}
				public Guid? WorkOrderID {
					get {
						return (Guid?)Schema.T.ExternalTag.F.WorkOrderID.EffectiveType.GenericAsNativeType((this_table.F.WorkOrderID[this_row]), typeof(Guid?));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}
				public Guid? PurchaseOrderID {
					get {
						return (Guid?)Schema.T.ExternalTag.F.PurchaseOrderID.EffectiveType.GenericAsNativeType((this_table.F.PurchaseOrderID[this_row]), typeof(Guid?));
					}
					set {
						this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
				public Guid? ItemLocationID {
					get {
						return (Guid?)Schema.T.ExternalTag.F.ItemLocationID.EffectiveType.GenericAsNativeType((this_table.F.ItemLocationID[this_row]), typeof(Guid?));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
				public Guid? LocationID {
					get {
						return (Guid?)Schema.T.ExternalTag.F.LocationID.EffectiveType.GenericAsNativeType((this_table.F.LocationID[this_row]), typeof(Guid?));
					}
					set {
						this_table.F.LocationID[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public partial class RequestDataTable : DBIDataTable {

			private FAccessor _F;

			internal RequestDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// Direct access to fields using (possibly SchemaError) DBI column names from the Data Layout Schema
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new RequestDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of rows in the table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Return a specific row indexed on its ordinal.
			/// </summary>
			public RequestRow this[int index] {
				get {
					return ((RequestRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add a rowinstance to the table's collection of rows, checking for primary key constraints.
			/// </summary>
			public void AddRequestRow(RequestRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Return a newly-instantiated instance of a row with all values null and IsNull true
			/// </summary>
			/// <returns></returns>
			public RequestRow AddNewRequestRow() {
				return (RequestRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Request));
			}

			/// <summary>
			/// Instantiate an instance of the typed DataRow class appropriate for this table in our custom Factory mode.
			/// </summary>
			/// <param name="builder"></param>
			/// <returns></returns>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new RequestRow(builder);
			}

			/// <summary>
			/// Get the System.Type of the DataRow class most appropriate for this table.
			/// </summary>
			/// <returns></returns>
			protected override System.Type GetRowType() {
				return (typeof(RequestRow));
			}
			/// <summary>
			/// Remove a rowinstance to the table's collection of rows.
			/// </summary>
			public void RemoveRequestRow(RequestRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Allows for direct access to a typed column by field name as a pseudo-property
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Number;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn Description;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn CurrentRequestStateHistoryID;
				public readonly DBIDataColumn RequestorID;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn RequestPriorityID;
				public readonly DBIDataColumn SelectPrintFlag;
				public readonly DBIDataColumn LastRequestorAcknowledgementDate;
				public readonly DBIDataColumn LastRequestorAcknowledgementError;
				public FAccessor(RequestDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.Number = (DBIDataColumn)t.Columns["Number"];
					this.Subject = (DBIDataColumn)t.Columns["Subject"];
					this.Description = (DBIDataColumn)t.Columns["Description"];
					this.Comment = (DBIDataColumn)t.Columns["Comment"];
					this.CurrentRequestStateHistoryID = (DBIDataColumn)t.Columns["CurrentRequestStateHistoryID"];
					this.RequestorID = (DBIDataColumn)t.Columns["RequestorID"];
					this.UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"];
					this.AccessCodeID = (DBIDataColumn)t.Columns["AccessCodeID"];
					this.RequestPriorityID = (DBIDataColumn)t.Columns["RequestPriorityID"];
					this.SelectPrintFlag = (DBIDataColumn)t.Columns["SelectPrintFlag"];
					this.LastRequestorAcknowledgementDate = (DBIDataColumn)t.Columns["LastRequestorAcknowledgementDate"];
					this.LastRequestorAcknowledgementError = (DBIDataColumn)t.Columns["LastRequestorAcknowledgementError"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Invariant]
		public partial class RequestRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Direct Row access to fields using (possibly SchemaError) Field Names from the Data Layout Schema
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal RequestRow(DataRowBuilder rb) : base(rb) {
			}

			public dsMB.RequestStateHistoryRow CurrentRequestStateHistoryIDParentRow {
				get {
					return (dsMB.RequestStateHistoryRow)((Path.T.Request.F.CurrentRequestStateHistoryID).GetParentRow(this));
				}
			}

			public dsMB.RequestorRow RequestorIDParentRow {
				get {
					return (dsMB.RequestorRow)((Path.T.Request.F.RequestorID).GetParentRow(this));
				}
			}

			public dsMB.LocationRow UnitLocationIDParentRow {
				get {
					return (dsMB.LocationRow)((Path.T.Request.F.UnitLocationID).GetParentRow(this));
				}
			}

			public dsMB.AccessCodeRow AccessCodeIDParentRow {
				get {
					return (dsMB.AccessCodeRow)((Path.T.Request.F.AccessCodeID).GetParentRow(this));
				}
			}

			public dsMB.RequestPriorityRow RequestPriorityIDParentRow {
				get {
					return (dsMB.RequestPriorityRow)((Path.T.Request.F.RequestPriorityID).GetParentRow(this));
				}
			}

			public dsMB.ExternalTagRow[] GetExternalTagRequestIDChildRows() {
				return (dsMB.ExternalTagRow[])(Path.T.ExternalTag.F.RequestID).GetChildRows(this);
			}

			public dsMB.RequestAssigneeProspectRow[] GetRequestAssigneeProspectRequestIDChildRows() {
				return (dsMB.RequestAssigneeProspectRow[])(Path.T.RequestAssigneeProspect.F.RequestID).GetChildRows(this);
			}

			public dsMB.RequestAssignmentRow[] GetRequestAssignmentRequestIDChildRows() {
				return (dsMB.RequestAssignmentRow[])(Path.T.RequestAssignment.F.RequestID).GetChildRows(this);
			}

			public dsMB.RequestsWithAssignmentsRow[] GetRequestsWithAssignmentsRequestIDChildRows() {
				return (dsMB.RequestsWithAssignmentsRow[])(Path.T.RequestsWithAssignments.F.RequestID).GetChildRows(this);
			}

			public dsMB.RequestAssignmentByAssigneeRow[] GetRequestAssignmentByAssigneeRequestIDChildRows() {
				return (dsMB.RequestAssignmentByAssigneeRow[])(Path.T.RequestAssignmentByAssignee.F.RequestID).GetChildRows(this);
			}
		}
	}
}
