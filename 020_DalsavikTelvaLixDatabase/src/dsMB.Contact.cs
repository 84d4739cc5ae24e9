/*
 * Gives typed access to the Contact table of dsMB. ContactDataTable makes every row a ContactRow
 * through the DataTable row-builder hooks and serves rows by index. It keeps its columns in a
 * nested FAccessor, which looks each column up by name once and is dropped whenever the column set
 * changes. ContactRow reaches its Location parent through the LocationID column, and its rows in
 * many other tables through each child table's referencing column, all reached via Path.T.
 * AddNewContactRow hands row creation to the DB object of the owning DBDataSet, so the table must
 * already belong to one.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	using System.Data.Common;
	using System.ComponentModel;
	using System.Diagnostics;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.XAF.Database.Service;
	using static Dalsavik.Libraries.Application;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.DBILibrary;
	public partial class dsMB : XAFDataSet {
		[Invariant]
		public class ContactDataTable : DBIDataTable {
			/// <summary>
			/// Built on first use of F and set back to null by the handler below, so the next F
			/// access resolves the columns again from the current collection.
			/// </summary>
			private FAccessor _F;
			[DebuggerStepThrough]
			internal ContactDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base (tableSchema, s) {
				// Columns are created from the schema before the handler is attached, so building
				// the initial column set does not trigger a reset.
				Schema.InitColumns(this);
				Columns.CollectionChanged += new CollectionChangeEventHandler(
					delegate(object sender, CollectionChangeEventArgs ea) {
						_F = null;
					}
				);
			}
			/// <summary>
			/// The ??= means the name lookups run once per column set, not on every column read.
			/// </summary>
			internal FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			/// <summary>
			/// DataTable.Clone and Copy call this to get an empty table of the derived type;
			/// passing the same Schema and Server gives the copy the same columns.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new ContactDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				[DebuggerStepThrough]
				get { return Rows.Count; }
			}
			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every row a ContactRow; an index
			/// outside 0 to Count-1 throws from Rows.
			/// </summary>
			public ContactRow this[int index] {
				[DebuggerStepThrough]
				get { return (ContactRow)Rows[index]; }
			}
			public void AddContactRow(ContactRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// A null DataSet fails at .DB, and a data set that is not a DBDataSet fails the cast.
			/// The result is cast to ContactRow, so AddNewRowAndBases must return a row of this
			/// table.
			/// </summary>
			public ContactRow AddNewContactRow() {
				return (ContactRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.Contact);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ContactRow(builder);
			}
			/// <summary>
			/// DataTable builds its row arrays from this type, so the arrays it makes for this
			/// table hold ContactRow elements.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(ContactRow);
			}
			/// <summary>
			/// Rows.Remove acts as Delete followed by AcceptChanges, so no Deleted row stays behind
			/// to be saved.
			/// </summary>
			public void RemoveContactRow(ContactRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Fields are fixed when the accessor is built. An unknown name leaves a field null,
			/// because DataColumnCollection returns null for it, and a column that is not a
			/// DBIDataColumn throws InvalidCastException here.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn BusinessPhone;
				public readonly DBIDataColumn FaxPhone;
				public readonly DBIDataColumn HomePhone;
				public readonly DBIDataColumn PagerPhone;
				public readonly DBIDataColumn MobilePhone;
				public readonly DBIDataColumn Email;
				public readonly DBIDataColumn AlternateEmail;
				public readonly DBIDataColumn WebURL;
				public readonly DBIDataColumn LDAPGuid;
				public readonly DBIDataColumn LocationID;
				public readonly DBIDataColumn PreferredLanguage;
				[DebuggerStepThrough]
				public FAccessor(ContactDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					BusinessPhone = (DBIDataColumn)t.Columns["BusinessPhone"];
					FaxPhone = (DBIDataColumn)t.Columns["FaxPhone"];
					HomePhone = (DBIDataColumn)t.Columns["HomePhone"];
					PagerPhone = (DBIDataColumn)t.Columns["PagerPhone"];
					MobilePhone = (DBIDataColumn)t.Columns["MobilePhone"];
					Email = (DBIDataColumn)t.Columns["Email"];
					AlternateEmail = (DBIDataColumn)t.Columns["AlternateEmail"];
					WebURL = (DBIDataColumn)t.Columns["WebURL"];
					LDAPGuid = (DBIDataColumn)t.Columns["LDAPGuid"];
					LocationID = (DBIDataColumn)t.Columns["LocationID"];
					PreferredLanguage = (DBIDataColumn)t.Columns["PreferredLanguage"];
				}
			}
		}
		[Invariant]
		public partial class ContactRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			[DebuggerStepThrough]
			internal ContactRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public LocationRow LocationIDParentRow {
				[DebuggerStepThrough]
				get { return (LocationRow)Path.T.Contact.F.LocationID.GetParentRow(this); }
			}
			/// <summary>
			/// Each child getter asks the child table's column that refers to Contact for the rows
			/// pointing at this one. The array cast needs an array whose element type is the child
			/// row type; a plain DataRow[] would throw InvalidCastException.
			/// </summary>
			[DebuggerStepThrough]
			public UserRow[] GetUserContactIDChildRows() {
				return (UserRow[])Path.T.User.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public PurchaseOrderAssigneeRow[] GetPurchaseOrderAssigneeContactIDChildRows() {
				return (PurchaseOrderAssigneeRow[])Path.T.PurchaseOrderAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public PurchaseOrderAssigneeProspectRow[] GetPurchaseOrderAssigneeProspectContactIDChildRows() {
				return (PurchaseOrderAssigneeProspectRow[])Path.T.PurchaseOrderAssigneeProspect.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public PurchaseOrderAssignmentByAssigneeRow[] GetPurchaseOrderAssignmentByAssigneeContactIDChildRows() {
				return (PurchaseOrderAssignmentByAssigneeRow[])Path.T.PurchaseOrderAssignmentByAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public PurchaseOrderFormReportRow[] GetPurchaseOrderFormReportInvoiceContactIDChildRows() {
				return (PurchaseOrderFormReportRow[])Path.T.PurchaseOrderFormReport.F.InvoiceContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public ActiveRequestorRow[] GetActiveRequestorContactIDChildRows() {
				return (ActiveRequestorRow[])Path.T.ActiveRequestor.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public RequestAssigneeRow[] GetRequestAssigneeContactIDChildRows() {
				return (RequestAssigneeRow[])Path.T.RequestAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public RequestAssigneeProspectRow[] GetRequestAssigneeProspectContactIDChildRows() {
				return (RequestAssigneeProspectRow[])Path.T.RequestAssigneeProspect.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public RequestAssignmentByAssigneeRow[] GetRequestAssignmentByAssigneeContactIDChildRows() {
				return (RequestAssignmentByAssigneeRow[])Path.T.RequestAssignmentByAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public RequestorRow[] GetRequestorContactIDChildRows() {
				return (RequestorRow[])Path.T.Requestor.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public BillableRequestorRow[] GetBillableRequestorContactIDChildRows() {
				return (BillableRequestorRow[])Path.T.BillableRequestor.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public WorkOrderAssigneeRow[] GetWorkOrderAssigneeContactIDChildRows() {
				return (WorkOrderAssigneeRow[])Path.T.WorkOrderAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public WorkOrderAssigneeProspectRow[] GetWorkOrderAssigneeProspectContactIDChildRows() {
				return (WorkOrderAssigneeProspectRow[])Path.T.WorkOrderAssigneeProspect.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public WorkOrderAssignmentByAssigneeRow[] GetWorkOrderAssignmentByAssigneeContactIDChildRows() {
				return (WorkOrderAssignmentByAssigneeRow[])Path.T.WorkOrderAssignmentByAssignee.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public ContactReportRow[] GetContactReportContactIDChildRows() {
				return (ContactReportRow[])Path.T.ContactReport.F.ContactID.GetChildRows(this);
			}
			[DebuggerStepThrough]
			public ContactFunctionsRow[] GetContactFunctionsParentContactIDChildRows() {
				return (ContactFunctionsRow[])Path.T.ContactFunctions.F.ParentContactID.GetChildRows(this);
			}
		}
	}
}
