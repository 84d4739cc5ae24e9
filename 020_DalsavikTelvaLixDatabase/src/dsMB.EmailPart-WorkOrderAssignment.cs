#pragma warning disable

namespace Dalsavik.TelvaLix.Database
{
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.Translation;
	using System;
	using System.Data;
	using System.ComponentModel;
	#region Main Typed Data Set definition
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB:XAFDataSet
	{
		#region Nested Classes for each Joined Path that ends in an entity or view used in the transactions
		#region Row declaration
		/// <summary>
		///  Represents strongly named DataRow class for a row in a table.
		/// </summary>
		public partial class EmailPartRow : DataRow {
			/// <summary>
			/// Traverse the DataRelation EmailPart_ParentID to this row's parent EmailPartRow row.
			/// </summary>
			public EmailPartRow ParentIDParentRow {
				// Follows the self-relation on ParentID; a top-level part with a null ParentID has
				// no parent row.
				get { return (dsMB.EmailPartRow) dsMB.Path.T.EmailPart.F.ParentID.GetParentRow(this); }
			}

			/// <summary>
			/// Traverse the DataRelation EmailPart_EmailRequestID to this row's parent EmailRequestRow row.
			/// </summary>
			public EmailRequestRow EmailRequestIDParentRow {
				// Gets the owning email request row through the EmailRequestID relation.
				get { return (dsMB.EmailRequestRow) dsMB.Path.T.EmailPart.F.EmailRequestID.GetParentRow(this); }
			}

			/// <summary>
			/// Obtain the rows in the DataRelation EmailPart_ParentID that refer to this row as the parent.
			/// </summary>
			public EmailPartRow[] GetEmailPartParentIDChildRows() {
				// Lists the parts whose ParentID points at this part; a part with no children
				// gives back an empty array.
				return (dsMB.EmailPartRow[]) dsMB.Path.T.EmailPart.F.ParentID.GetChildRows(this);
			}

			/// <summary>
			/// Provides simple typed access to the columns associated with a DataRow in a typed dataset
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor { 
				/// <summary>
				/// Provides access to the Typed DataRow.
				/// </summary>
				private readonly EmailPartDataTable this_table;
				/// <summary>
				/// Provides access to the base DataRow.
				/// </summary>
				private readonly EmailPartRow this_row;
				public FAccessor(EmailPartRow this_row) { 
					// The row must already belong to an EmailPartDataTable when the accessor is
					// built; a detached row has no Table, and a row from any other table fails the
					// cast.
					this_table = (EmailPartDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.Id column.
				/// </summary>
				public System.Guid Id {
					// Id has only a getter here, so it is read-only through this accessor. The raw
					// column value is turned into a Guid by the schema's effective type before the
					// cast.
					get { return ((System.Guid) Schema.T.EmailPart.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.ParentID column.
				/// </summary>
				public System.Nullable<System.Guid> ParentID {
					// ParentID is nullable: a part with no parent reads as null. The setter stores
					// the value straight into the column, with no conversion.
					get { return ((System.Nullable<System.Guid>) Schema.T.EmailPart.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Nullable<System.Guid>))); }
					set { this_table.F.ParentID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.EmailRequestID column.
				/// </summary>
				public System.Guid EmailRequestID {
					// Non-nullable Guid: reading a row whose EmailRequestID is empty depends on
					// GenericAsNativeType producing a Guid, or the unboxing cast fails.
					get { return ((System.Guid) Schema.T.EmailPart.F.EmailRequestID.EffectiveType.GenericAsNativeType(this_table.F.EmailRequestID[this_row], typeof(System.Guid))); }
					set { this_table.F.EmailRequestID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.ContentType column.
				/// </summary>
				public string ContentType {
					get { return ((string) Schema.T.EmailPart.F.ContentType.EffectiveType.GenericAsNativeType(this_table.F.ContentType[this_row], typeof(string))); }
					set { this_table.F.ContentType[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.ContentTypeDisposition column.
				/// </summary>
				public string ContentTypeDisposition {
					get { return ((string) Schema.T.EmailPart.F.ContentTypeDisposition.EffectiveType.GenericAsNativeType(this_table.F.ContentTypeDisposition[this_row], typeof(string))); }
					set { this_table.F.ContentTypeDisposition[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.ContentEncoding column.
				/// </summary>
				public string ContentEncoding {
					get { return ((string) Schema.T.EmailPart.F.ContentEncoding.EffectiveType.GenericAsNativeType(this_table.F.ContentEncoding[this_row], typeof(string))); }
					set { this_table.F.ContentEncoding[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.Header column.
				/// </summary>
				public string Header {
					get { return ((string) Schema.T.EmailPart.F.Header.EffectiveType.GenericAsNativeType(this_table.F.Header[this_row], typeof(string))); }
					set { this_table.F.Header[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.ContentLength column.
				/// </summary>
				public int ContentLength {
					// The value is converted to int by the column's effective type. A null stored
					// value would fail the unboxing cast unless the conversion supplies a value.
					get { return ((int) Schema.T.EmailPart.F.ContentLength.EffectiveType.GenericAsNativeType(this_table.F.ContentLength[this_row], typeof(int))); }
					set { this_table.F.ContentLength[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.Name column.
				/// </summary>
				public string Name {
					get { return ((string) Schema.T.EmailPart.F.Name.EffectiveType.GenericAsNativeType(this_table.F.Name[this_row], typeof(string))); }
					set { this_table.F.Name[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.FileName column.
				/// </summary>
				public string FileName {
					get { return ((string) Schema.T.EmailPart.F.FileName.EffectiveType.GenericAsNativeType(this_table.F.FileName[this_row], typeof(string))); }
					set { this_table.F.FileName[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.Order column.
				/// </summary>
				public short Order {
					// Order is stored and read as a short, so values outside -32768 to 32767
					// cannot be represented.
					get { return ((short) Schema.T.EmailPart.F.Order.EffectiveType.GenericAsNativeType(this_table.F.Order[this_row], typeof(short))); }
					set { this_table.F.Order[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the EmailPart.Content column.
				/// </summary>
				public byte[] Content {
					// Content is handed back as a byte array taken from the column value, after
					// the effective type conversion.
					get { return ((byte[]) Schema.T.EmailPart.F.Content.EffectiveType.GenericAsNativeType(this_table.F.Content[this_row], typeof(byte[]))); }
					set { this_table.F.Content[this_row] = value; }
				}
			} //End of FAccessor class definition
		} //End of EmailPartRow class definition
		#endregion Row declaration

		#region DataTable declaration
		/// <summary>
		///  Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ServiceLogDataTable : DBIDataTable
		{
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal ServiceLogDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				//Superclass constructor DBIDataTable.DBIDataTable(layout, s)
				Schema.InitColumns(this);
				// Drops the cached column accessor whenever columns are added or removed, so the
				// next F read rebuilds it from the current Columns. Without this reset, F would
				// keep DBIDataColumn references to columns that are gone, or hold null for columns
				// added after it was built.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this datatable.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			#endregion Typed Field Access

			#region Typed Row Access
			/// <summary>
			/// CreateInstance returns a new ServiceLogDataTable
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				// Builds the copy from the same Schema and Server, so a clone or copy keeps the
				// layout and server binding as well as the typed row class.
				return new ServiceLogDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of Row instance objects belonging to this Table instance.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get { return base.Rows.Count;}
			}

			/// <summary>
			/// Return the Row instance given its ordinal Index.
			/// </summary>
			public ServiceLogRow this[int index] {
				get {
					// Passes the index straight to Rows, so an index outside 0 to Count-1 throws
					// from the row collection.
					return ((ServiceLogRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add an instance of the associated Row class to this Table.
			/// Note that a DataRow instance can only belong to one Table instance at a time.
			/// </summary>
			public void AddServiceLogRow(ServiceLogRow row) {
				// A row that already belongs to another table, or is already in this one, is
				// rejected by Rows.Add.
				this.Rows.Add(row);
			}

			/// <summary>
			/// Create a new row, together with its base rows, through the data set's database and return it.
			/// </summary>
			public ServiceLogRow AddNewServiceLogRow() {
				// The new row is made by the owning data set's DB, which also creates its base
				// rows, not by DataTable.NewRow. The table must already belong to a DBDataSet;
				// otherwise the cast fails, and with no owning data set the call fails with a null
				// reference.
				return ((ServiceLogRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ServiceLog)));
			}

			/// <summary>
			/// Create the strongly named Row class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// DataTable calls this for every new row. Returning the typed class is what lets
				// the indexer and the AddNew methods cast rows safely.
				return new ServiceLogRow(builder);
			}

			/// <summary>
			/// Return the System.Type instance for the Row expected to belong to this Table instance.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(ServiceLogRow);
			}

			/// <summary>
			/// Remove the specified Row instance from this Table instance.
			/// </summary>
			public void RemoveServiceLogRow(ServiceLogRow row) {
				// Rows.Remove takes the row out of the collection entirely rather than marking it
				// deleted, so nothing of it remains to send as a delete.
				this.Rows.Remove(row);
			}
			#endregion Typed Row Access
			/// <summary>
			/// Provides simple typed access to the columns of this table dataset.
			/// </summary>
			internal class FAccessor { 
				/// <summary>
				/// Id field column.
				/// </summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// EntryDate field column.
				/// </summary>
				public readonly DBIDataColumn EntryDate;
				/// <summary>
				/// EntryVersion field column.
				/// </summary>
				public readonly DBIDataColumn EntryVersion;
				/// <summary>
				/// EntryType field column.
				/// </summary>
				public readonly DBIDataColumn EntryType;
				/// <summary>
				/// Source field column.
				/// </summary>
				public readonly DBIDataColumn Source;
				/// <summary>
				/// Message field column.
				/// </summary>
				public readonly DBIDataColumn Message;
				/// <summary>
				/// Columns are looked up by name once and cached. A name absent from the table
				/// yields null from the indexer, and the failure only shows later, when that field
				/// is read or written through a row accessor.
				/// </summary>
				public FAccessor(ServiceLogDataTable t) {
					Id = (DBIDataColumn) t.Columns["Id"];
					EntryDate = (DBIDataColumn) t.Columns["EntryDate"];
					EntryVersion = (DBIDataColumn) t.Columns["EntryVersion"];
					EntryType = (DBIDataColumn) t.Columns["EntryType"];
					Source = (DBIDataColumn) t.Columns["Source"];
					Message = (DBIDataColumn) t.Columns["Message"];
				}
			} //End of FAccessor class definition
		} //End of ServiceLogDataTable class definition
		#endregion DataTable declaration

		#region Row declaration
		/// <summary>
		///  Represents strongly named DataRow class for a row in a table.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class ServiceLogRow : DataRow {
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal ServiceLogRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this row.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));

			#endregion Typed Field Access

			/// <summary>
			/// Provides simple typed access to the columns associated with a DataRow in a typed dataset
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor { 
				/// <summary>
				/// Provides access to the Typed DataRow.
				/// </summary>
				private readonly ServiceLogDataTable this_table;
				/// <summary>
				/// Provides access to the base DataRow.
				/// </summary>
				private readonly ServiceLogRow this_row;
				public FAccessor(ServiceLogRow this_row) { 
					// Captures the owning table once. The row-level _F cache keeps this accessor,
					// so the table reference comes from the row's table at first use.
					this_table = (ServiceLogDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.Id column.
				/// </summary>
				public System.Guid Id {
					// Read-only: no setter is offered for the Id column.
					get { return ((System.Guid) Schema.T.ServiceLog.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.EntryDate column.
				/// </summary>
				public System.DateTime EntryDate {
					// EntryDate is a non-nullable DateTime; the effective type conversion has to
					// yield a DateTime for the cast to succeed.
					get { return ((System.DateTime) Schema.T.ServiceLog.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime))); }
					set { this_table.F.EntryDate[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.EntryVersion column.
				/// </summary>
				public byte[] EntryVersion {
					// EntryVersion has only a getter, so callers cannot assign it through this
					// accessor.
					get { return ((byte[]) Schema.T.ServiceLog.F.EntryVersion.EffectiveType.GenericAsNativeType(this_table.F.EntryVersion[this_row], typeof(byte[]))); }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.EntryType column.
				/// </summary>
				public byte EntryType {
					// EntryType is held as a byte, limiting it to 0 through 255.
					get { return ((byte) Schema.T.ServiceLog.F.EntryType.EffectiveType.GenericAsNativeType(this_table.F.EntryType[this_row], typeof(byte))); }
					set { this_table.F.EntryType[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.Source column.
				/// </summary>
				public string Source {
					get { return ((string) Schema.T.ServiceLog.F.Source.EffectiveType.GenericAsNativeType(this_table.F.Source[this_row], typeof(string))); }
					set { this_table.F.Source[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the ServiceLog.Message column.
				/// </summary>
				public string Message {
					get { return ((string) Schema.T.ServiceLog.F.Message.EffectiveType.GenericAsNativeType(this_table.F.Message[this_row], typeof(string))); }
					set { this_table.F.Message[this_row] = value; }
				}
			} //End of FAccessor class definition
		} //End of ServiceLogRow class definition
		#endregion Row declaration

		#region DataTable declaration
		/// <summary>
		///  Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class RequestAcknowledgementDataTable : DBIDataTable
		{
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal RequestAcknowledgementDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				//Superclass constructor DBIDataTable.DBIDataTable(layout, s)
				Schema.InitColumns(this);
				// Invalidates the cached FAccessor on any change to the column collection; F then
				// rebuilds lazily against the columns that exist at that moment.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this datatable.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			#endregion Typed Field Access

			#region Typed Row Access
			/// <summary>
			/// CreateInstance returns a new RequestAcknowledgementDataTable
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				// Keeps the typed subclass when DataTable makes a new instance, for example during
				// Clone, using the same schema and server.
				return new RequestAcknowledgementDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of Row instance objects belonging to this Table instance.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get { return base.Rows.Count;}
			}

			/// <summary>
			/// Return the Row instance given its ordinal Index.
			/// </summary>
			public RequestAcknowledgementRow this[int index] {
				get {
					// Same bounds as Rows: an index from 0 to Count-1.
					return ((RequestAcknowledgementRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add an instance of the associated Row class to this Table.
			/// Note that a DataRow instance can only belong to one Table instance at a time.
			/// </summary>
			public void AddRequestAcknowledgementRow(RequestAcknowledgementRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Create a new row, together with its base rows, through the data set's database and return it.
			/// </summary>
			public RequestAcknowledgementRow AddNewRequestAcknowledgementRow() {
				// Needs this table to sit in a DBDataSet. The returned row is cast to the typed
				// row class, which NewRowFromBuilder makes sure of for rows this table builds.
				return ((RequestAcknowledgementRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.RequestAcknowledgement)));
			}

			/// <summary>
			/// Create the strongly named Row class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Every row this table creates is a RequestAcknowledgementRow, which the casts in
				// this class rely on.
				return new RequestAcknowledgementRow(builder);
			}

			/// <summary>
			/// Return the System.Type instance for the Row expected to belong to this Table instance.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(RequestAcknowledgementRow);
			}

			/// <summary>
			/// Remove the specified Row instance from this Table instance.
			/// </summary>
			public void RemoveRequestAcknowledgementRow(RequestAcknowledgementRow row) {
				this.Rows.Remove(row);
			}
			#endregion Typed Row Access
			/// <summary>
			/// Provides simple typed access to the columns of this table dataset.
			/// </summary>
			internal class FAccessor { 
				/// <summary>
				/// Id field column.
				/// </summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// RequestStateHistoryID field column.
				/// </summary>
				public readonly DBIDataColumn RequestStateHistoryID;
				/// <summary>
				/// RequestID field column.
				/// </summary>
				public readonly DBIDataColumn RequestID;
				/// <summary>
				/// RequestorID field column.
				/// </summary>
				public readonly DBIDataColumn RequestorID;
				/// <summary>
				/// Binds each field to the table column of the same name. The table's constructor
				/// resets the cache whenever the column collection changes, so this lookup runs
				/// again after such a change.
				/// </summary>
				public FAccessor(RequestAcknowledgementDataTable t) {
					Id = (DBIDataColumn) t.Columns["Id"];
					RequestStateHistoryID = (DBIDataColumn) t.Columns["RequestStateHistoryID"];
					RequestID = (DBIDataColumn) t.Columns["RequestID"];
					RequestorID = (DBIDataColumn) t.Columns["RequestorID"];
				}
			} //End of FAccessor class definition
		} //End of RequestAcknowledgementDataTable class definition
		#endregion DataTable declaration

		#region Row declaration
		/// <summary>
		///  Represents strongly named DataRow class for a row in a table.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class RequestAcknowledgementRow : DataRow {
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal RequestAcknowledgementRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this row.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));

			#endregion Typed Field Access

			/// <summary>
			/// Traverse the DataRelation RequestAcknowledgement_RequestStateHistoryID to this row's parent RequestStateHistoryRow row.
			/// </summary>
			public RequestStateHistoryRow RequestStateHistoryIDParentRow {
				// Parent lookup through the RequestStateHistoryID relation; a null key gives no
				// parent row.
				get { return (dsMB.RequestStateHistoryRow) dsMB.Path.T.RequestAcknowledgement.F.RequestStateHistoryID.GetParentRow(this); }
			}

			/// <summary>
			/// Traverse the DataRelation RequestAcknowledgement_RequestID to this row's parent RequestRow row.
			/// </summary>
			public RequestRow RequestIDParentRow {
				// RequestID is nullable, so this can return no parent row.
				get { return (dsMB.RequestRow) dsMB.Path.T.RequestAcknowledgement.F.RequestID.GetParentRow(this); }
			}

			/// <summary>
			/// Traverse the DataRelation RequestAcknowledgement_RequestorID to this row's parent RequestorRow row.
			/// </summary>
			public RequestorRow RequestorIDParentRow {
				// RequestorID is nullable, so this parent row may be absent.
				get { return (dsMB.RequestorRow) dsMB.Path.T.RequestAcknowledgement.F.RequestorID.GetParentRow(this); }
			}

			/// <summary>
			/// Provides simple typed access to the columns associated with a DataRow in a typed dataset
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor { 
				/// <summary>
				/// Provides access to the Typed DataRow.
				/// </summary>
				private readonly RequestAcknowledgementDataTable this_table;
				/// <summary>
				/// Provides access to the base DataRow.
				/// </summary>
				private readonly RequestAcknowledgementRow this_row;
				public FAccessor(RequestAcknowledgementRow this_row) { 
					// The row's Table must be a RequestAcknowledgementDataTable; the accessor
					// keeps that table for all later column lookups.
					this_table = (RequestAcknowledgementDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				///  Represents strongly named value accessor class for the RequestAcknowledgement.Id column.
				/// </summary>
				public System.Guid Id {
					// Id is exposed read-only; the other three references can be set and may be
					// null.
					get { return ((System.Guid) Schema.T.RequestAcknowledgement.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the RequestAcknowledgement.RequestStateHistoryID column.
				/// </summary>
				public System.Nullable<System.Guid> RequestStateHistoryID {
					// A null here means the acknowledgement has no linked state history row.
					get { return ((System.Nullable<System.Guid>) Schema.T.RequestAcknowledgement.F.RequestStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.RequestStateHistoryID[this_row], typeof(System.Nullable<System.Guid>))); }
					set { this_table.F.RequestStateHistoryID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the RequestAcknowledgement.RequestID column.
				/// </summary>
				public System.Nullable<System.Guid> RequestID {
					get { return ((System.Nullable<System.Guid>) Schema.T.RequestAcknowledgement.F.RequestID.EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(System.Nullable<System.Guid>))); }
					set { this_table.F.RequestID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the RequestAcknowledgement.RequestorID column.
				/// </summary>
				public System.Nullable<System.Guid> RequestorID {
					get { return ((System.Nullable<System.Guid>) Schema.T.RequestAcknowledgement.F.RequestorID.EffectiveType.GenericAsNativeType(this_table.F.RequestorID[this_row], typeof(System.Nullable<System.Guid>))); }
					set { this_table.F.RequestorID[this_row] = value; }
				}
			} //End of FAccessor class definition
		} //End of RequestAcknowledgementRow class definition
		#endregion Row declaration

		#region DataTable declaration
		/// <summary>
		///  Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class AssignedWorkOrderCountsByStatusDataTable : DBIDataTable
		{
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal AssignedWorkOrderCountsByStatusDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				//Superclass constructor DBIDataTable.DBIDataTable(layout, s)
				Schema.InitColumns(this);
				// Clears the cached column accessor when the column set changes, so F never hands
				// out columns that no longer belong to this table.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this datatable.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			#endregion Typed Field Access

			#region Typed Row Access
			/// <summary>
			/// CreateInstance returns a new AssignedWorkOrderCountsByStatusDataTable
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				// Reuses this table's Schema and Server so that a cloned table gets the same
				// columns through InitColumns.
				return new AssignedWorkOrderCountsByStatusDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of Row instance objects belonging to this Table instance.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get { return base.Rows.Count;}
			}

			/// <summary>
			/// Return the Row instance given its ordinal Index.
			/// </summary>
			public AssignedWorkOrderCountsByStatusRow this[int index] {
				get {
					// An index outside the range throws from the underlying collection.
					return ((AssignedWorkOrderCountsByStatusRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add an instance of the associated Row class to this Table.
			/// Note that a DataRow instance can only belong to one Table instance at a time.
			/// </summary>
			public void AddAssignedWorkOrderCountsByStatusRow(AssignedWorkOrderCountsByStatusRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Create a new row, together with its base rows, through the data set's database and return it.
			/// </summary>
			public AssignedWorkOrderCountsByStatusRow AddNewAssignedWorkOrderCountsByStatusRow() {
				// Goes through the data set's DB so that base rows are created along with this
				// one. A table not attached to a DBDataSet cannot use this method.
				return ((AssignedWorkOrderCountsByStatusRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.AssignedWorkOrderCountsByStatus)));
			}

			/// <summary>
			/// Create the strongly named Row class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Makes rows built by this table instances of the typed row class.
				return new AssignedWorkOrderCountsByStatusRow(builder);
			}

			/// <summary>
			/// Return the System.Type instance for the Row expected to belong to this Table instance.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(AssignedWorkOrderCountsByStatusRow);
			}

			/// <summary>
			/// Remove the specified Row instance from this Table instance.
			/// </summary>
			public void RemoveAssignedWorkOrderCountsByStatusRow(AssignedWorkOrderCountsByStatusRow row) {
				this.Rows.Remove(row);
			}
			#endregion Typed Row Access
			/// <summary>
			/// Provides simple typed access to the columns of this table dataset.
			/// </summary>
			internal class FAccessor { 
				/// <summary>
				/// Id field column.
				/// </summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// WorkOrderAssigneeID field column.
				/// </summary>
				public readonly DBIDataColumn WorkOrderAssigneeID;
				/// <summary>
				/// WorkOrderStateHistoryStatusID field column.
				/// </summary>
				public readonly DBIDataColumn WorkOrderStateHistoryStatusID;
				/// <summary>
				/// WorkOrderCount field column.
				/// </summary>
				public readonly DBIDataColumn WorkOrderCount;
				/// <summary>
				/// One lookup per column at construction. Renaming a column in the schema without
				/// changing the name here leaves the field null.
				/// </summary>
				public FAccessor(AssignedWorkOrderCountsByStatusDataTable t) {
					Id = (DBIDataColumn) t.Columns["Id"];
					WorkOrderAssigneeID = (DBIDataColumn) t.Columns["WorkOrderAssigneeID"];
					WorkOrderStateHistoryStatusID = (DBIDataColumn) t.Columns["WorkOrderStateHistoryStatusID"];
					WorkOrderCount = (DBIDataColumn) t.Columns["WorkOrderCount"];
				}
			} //End of FAccessor class definition
		} //End of AssignedWorkOrderCountsByStatusDataTable class definition
		#endregion DataTable declaration

		#region Row declaration
		/// <summary>
		///  Represents strongly named DataRow class for a row in a table.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class AssignedWorkOrderCountsByStatusRow : DataRow {
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal AssignedWorkOrderCountsByStatusRow(DataRowBuilder rb) : base(rb) {
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this row.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));

			#endregion Typed Field Access

			/// <summary>
			/// Traverse the DataRelation AssignedWorkOrderCountsByStatus_WorkOrderAssigneeID to this row's parent WorkOrderAssigneeRow row.
			/// </summary>
			public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow {
				// Reaches the assignee row this count belongs to.
				get { return (dsMB.WorkOrderAssigneeRow) dsMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderAssigneeID.GetParentRow(this); }
			}

			/// <summary>
			/// Traverse the DataRelation AssignedWorkOrderCountsByStatus_WorkOrderStateHistoryStatusID to this row's parent WorkOrderStateHistoryStatusRow row.
			/// </summary>
			public WorkOrderStateHistoryStatusRow WorkOrderStateHistoryStatusIDParentRow {
				// Reaches the status row this count is grouped under.
				get { return (dsMB.WorkOrderStateHistoryStatusRow) dsMB.Path.T.AssignedWorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.GetParentRow(this); }
			}

			/// <summary>
			/// Provides simple typed access to the columns associated with a DataRow in a typed dataset
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor { 
				/// <summary>
				/// Provides access to the Typed DataRow.
				/// </summary>
				private readonly AssignedWorkOrderCountsByStatusDataTable this_table;
				/// <summary>
				/// Provides access to the base DataRow.
				/// </summary>
				private readonly AssignedWorkOrderCountsByStatusRow this_row;
				public FAccessor(AssignedWorkOrderCountsByStatusRow this_row) { 
					// Binds the accessor to the row's current table; a row that is not attached
					// has no table to bind to.
					this_table = (AssignedWorkOrderCountsByStatusDataTable) this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				///  Represents strongly named value accessor class for the AssignedWorkOrderCountsByStatus.Id column.
				/// </summary>
				public System.Guid Id {
					// Read-only Id. The remaining fields of this row type can be assigned.
					get { return ((System.Guid) Schema.T.AssignedWorkOrderCountsByStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))); }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the AssignedWorkOrderCountsByStatus.WorkOrderAssigneeID column.
				/// </summary>
				public System.Guid WorkOrderAssigneeID {
					get { return ((System.Guid) Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid))); }
					set { this_table.F.WorkOrderAssigneeID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the AssignedWorkOrderCountsByStatus.WorkOrderStateHistoryStatusID column.
				/// </summary>
				public System.Guid WorkOrderStateHistoryStatusID {
					get { return ((System.Guid) Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderStateHistoryStatusID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateHistoryStatusID[this_row], typeof(System.Guid))); }
					set { this_table.F.WorkOrderStateHistoryStatusID[this_row] = value; }
				}

				/// <summary>
				///  Represents strongly named value accessor class for the AssignedWorkOrderCountsByStatus.WorkOrderCount column.
				/// </summary>
				public int WorkOrderCount {
					// WorkOrderCount is an int, so counts are capped at 2,147,483,647.
					get { return ((int) Schema.T.AssignedWorkOrderCountsByStatus.F.WorkOrderCount.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCount[this_row], typeof(int))); }
					set { this_table.F.WorkOrderCount[this_row] = value; }
				}
			} //End of FAccessor class definition
		} //End of AssignedWorkOrderCountsByStatusRow class definition
		#endregion Row declaration

		#region DataTable declaration
		/// <summary>
		///  Represents strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderAssignmentDataTable : DBIDataTable
		{
			#region Fields
			private FAccessor _F;
			#endregion Fields

			#region Construction
			/// <summary>
			/// Constructor.
			/// </summary>
			internal WorkOrderAssignmentDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				//Superclass constructor DBIDataTable.DBIDataTable(layout, s)
				Schema.InitColumns(this);
				// Resets the cached accessor on column changes so the next F access looks the
				// columns up again by name.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}
			#endregion Construction

			#region Typed Field Access
			/// <summary>
			/// Get Typed field accessors for this datatable.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			#endregion Typed Field Access

			#region Typed Row Access
			/// <summary>
			/// CreateInstance returns a new WorkOrderAssignmentDataTable
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				// Returns the typed table so that copies made by DataTable go on producing
				// WorkOrderAssignmentRow rows.
				return new WorkOrderAssignmentDataTable(Schema, Server);
			}

			/// <summary>
			/// Return the number of Row instance objects belonging to this Table instance.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get { return base.Rows.Count;}
			}

			/// <summary>
			/// Return the Row instance given its ordinal Index.
			/// </summary>
			public WorkOrderAssignmentRow this[int index] {
				get {
					// The cast is valid because NewRowFromBuilder builds only
					// WorkOrderAssignmentRow.
					return ((WorkOrderAssignmentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Add an instance of the associated Row class to this Table.
			/// Note that a DataRow instance can only belong to one Table instance at a time.
			/// </summary>
			public void AddWorkOrderAssignmentRow(WorkOrderAssignmentRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Create a new row, together with its base rows, through the data set's database and return it.
			/// </summary>
			public WorkOrderAssignmentRow AddNewWorkOrderAssignmentRow() {
				// Same route as the other AddNew methods: the DB of the owning DBDataSet creates
				// the row and its bases, and the result is cast to WorkOrderAssignmentRow.
				return ((WorkOrderAssignmentRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.WorkOrderAssignment)));
			}

			/// <summary>
			/// Create the strongly named Row class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Rows built by this table are WorkOrderAssignmentRow, matching GetRowType.
				return new WorkOrderAssignmentRow(builder);
			}

			/// <summary>
			/// Return the System.Type instance for the Row expected to belong to this Table instance.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(WorkOrderAssignmentRow);
			}

			/// <summary>
			/// Remove the specified Row instance from this Table instance.
			/// </summary>
			public void RemoveWorkOrderAssignmentRow(WorkOrderAssignmentRow row) {
				// Detaches the row from the collection rather than marking it Deleted.
				this.Rows.Remove(row);
			}
			#endregion Typed Row Access
		} //End of WorkOrderAssignmentDataTable class definition
		#endregion DataTable declaration
		#endregion Nested Classes
	} //End of Typed DataSet class definition
	#endregion Main Typed Data Set definition
} //End of namespace definition
#pragma warning restore
