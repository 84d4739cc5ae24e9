/*
 * Gives typed access to rows of the Contact and ServiceConfiguration tables in the dsMB data set.
 * Contact rows can test two columns for null and fetch child rows from related tables by following
 * foreign-key columns. Each row has an FAccessor that reads a column value by converting the raw
 * cell through the schema column's EffectiveType.GenericAsNativeType, and writes a value by
 * assigning it straight to the cell. ServiceConfigurationDataTable resolves its columns by name
 * once into a cached FAccessor. It drops that cache whenever its column collection changes.
 * ServiceConfigurationRow also builds its own accessor on first use and keeps it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Collections.Generic;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class ContactRow : DataRow {
			/// <summary>
			/// Casts Table to ContactDataTable to get the Email column, so this throws
			/// InvalidCastException if the row belongs to a table of another type; DataRow.IsNull
			/// is true when the cell holds DBNull.
			/// </summary>
			public bool IsEmailNull() {
				return this.IsNull(((ContactDataTable)Table).F.Email);
			}
			/// <summary>
			/// Checks the same column that the FAccessor.Hidden getter reads, which returns null
			/// through its nullable DateTime type.
			/// </summary>
			public bool IsHiddenNull() {
				return this.IsNull(((ContactDataTable)Table).F.Hidden);
			}
			/// <summary>
			/// Follows the ContactID column of ContactFunctions back to this row and casts the
			/// result to the typed array; the result depends only on the related column, not on any
			/// state of this row beyond its key.
			/// </summary>
			public ContactFunctionsRow[] GetContactFunctionsContactIDChildRows() {
				return ((ContactFunctionsRow[])(Path.T.ContactFunctions.F.ContactID.GetChildRows(this)));

			}
			public EmployeeRow[] GetEmployeeContactIDChildRows() {
				return ((EmployeeRow[])(Path.T.Employee.F.ContactID.GetChildRows(this)));

			}
			public UnitRelatedContactRow[] GetUnitRelatedContactContactIDChildRows() {
				return ((UnitRelatedContactRow[])(Path.T.UnitRelatedContact.F.ContactID.GetChildRows(this)));

			}
			/// <summary>
			/// Uses the ThisContactID column rather than a column named ContactID, so a contact's
			/// related records are found through that column alone.
			/// </summary>
			public ContactRelatedRecordsRow[] GetContactRelatedRecordsThisContactIDChildRows() {
				return ((ContactRelatedRecordsRow[])(Path.T.ContactRelatedRecords.F.ThisContactID.GetChildRows(this)));

			}
			/// <summary>
			/// The three Vendor lookups differ only in which Vendor column is followed (sales,
			/// service or payables), so each one is a separate query over the same table.
			/// </summary>
			public VendorRow[] GetVendorSalesContactIDChildRows() {
				return ((VendorRow[])(Path.T.Vendor.F.SalesContactID.GetChildRows(this)));

			}
			public VendorRow[] GetVendorServiceContactIDChildRows() {
				return ((VendorRow[])(Path.T.Vendor.F.ServiceContactID.GetChildRows(this)));

			}
			public VendorRow[] GetVendorPayablesContactIDChildRows() {
				return ((VendorRow[])(Path.T.Vendor.F.PayablesContactID.GetChildRows(this)));

			}
			/// <summary>
			/// Wraps one Contact row and exposes each column as a typed property; getters convert
			/// through the schema column type, setters assign the value to the cell unchanged.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captured once in the constructor so each property reaches the column accessor
				/// without casting Table again.
				/// </summary>
				private readonly ContactDataTable this_table;
				private readonly ContactRow this_row;
				public FAccessor(ContactRow this_row) {
					this.this_table = (ContactDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Id has only a getter, so it cannot be changed through this accessor.
						return (System.Guid)Schema.T.Contact.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id)[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.Contact.F.Code.EffectiveType.GenericAsNativeType((this_table.F.Code)[this_row], typeof(string));
					}
					// Writes bypass the EffectiveType conversion the getter applies, so whatever
					// the column accepts is stored as given.
					set {
						(this_table.F.Code)[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable so that an empty cell can come back as null instead of failing the
				/// conversion to DateTime.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return (System.DateTime?)Schema.T.Contact.F.Hidden.EffectiveType.GenericAsNativeType((this_table.F.Hidden)[this_row], typeof(System.DateTime?));
					}
					set {
						(this_table.F.Hidden)[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.Contact.F.Comment.EffectiveType.GenericAsNativeType((this_table.F.Comment)[this_row], typeof(string));
					}
					set {
						(this_table.F.Comment)[this_row] = value;
					}
				}
				public string BusinessPhone {
					get {
						return (string)Schema.T.Contact.F.BusinessPhone.EffectiveType.GenericAsNativeType((this_table.F.BusinessPhone)[this_row], typeof(string));
					}
					set {
						(this_table.F.BusinessPhone)[this_row] = value;
					}
				}
				public string FaxPhone {
					get {
						return (string)Schema.T.Contact.F.FaxPhone.EffectiveType.GenericAsNativeType((this_table.F.FaxPhone)[this_row], typeof(string));
					}
					set {
						(this_table.F.FaxPhone)[this_row] = value;
					}
				}
				public string HomePhone {
					get {
						return (string)Schema.T.Contact.F.HomePhone.EffectiveType.GenericAsNativeType((this_table.F.HomePhone)[this_row], typeof(string));
					}
					set {
						(this_table.F.HomePhone)[this_row] = value;
					}
				}
				public string PagerPhone {
					get {
						return (string)Schema.T.Contact.F.PagerPhone.EffectiveType.GenericAsNativeType((this_table.F.PagerPhone)[this_row], typeof(string));
					}
					set {
						(this_table.F.PagerPhone)[this_row] = value;
					}
				}
				public string MobilePhone {
					get {
						return (string)Schema.T.Contact.F.MobilePhone.EffectiveType.GenericAsNativeType((this_table.F.MobilePhone)[this_row], typeof(string));
					}
					set {
						(this_table.F.MobilePhone)[this_row] = value;
					}
				}
				public string Email {
					get {
						return (string)Schema.T.Contact.F.Email.EffectiveType.GenericAsNativeType((this_table.F.Email)[this_row], typeof(string));
					}
					set {
						(this_table.F.Email)[this_row] = value;
					}
				}
				public string AlternateEmail {
					get {
						return (string)Schema.T.Contact.F.AlternateEmail.EffectiveType.GenericAsNativeType((this_table.F.AlternateEmail)[this_row], typeof(string));
					}
					set {
						(this_table.F.AlternateEmail)[this_row] = value;
					}
				}
				public string WebURL {
					get {
						return (string)Schema.T.Contact.F.WebURL.EffectiveType.GenericAsNativeType((this_table.F.WebURL)[this_row], typeof(string));
					}
					set {
						(this_table.F.WebURL)[this_row] = value;
					}
				}
				/// <summary>
				/// Both Guid? columns may be null, unlike Id, which is read as a non-nullable Guid.
				/// </summary>
				public System.Guid? LDAPGuid {
					get {
						return (System.Guid?)Schema.T.Contact.F.LDAPGuid.EffectiveType.GenericAsNativeType((this_table.F.LDAPGuid)[this_row], typeof(System.Guid?));
					}
					set {
						(this_table.F.LDAPGuid)[this_row] = value;
					}
				}
				public System.Guid? LocationID {
					get {
						return (System.Guid?)Schema.T.Contact.F.LocationID.EffectiveType.GenericAsNativeType((this_table.F.LocationID)[this_row], typeof(System.Guid?));
					}
					set {
						(this_table.F.LocationID)[this_row] = value;
					}
				}
				/// <summary>
				/// Read as int?, so a null cell yields null rather than zero.
				/// </summary>
				public int? PreferredLanguage {
					get {
						return (int?)Schema.T.Contact.F.PreferredLanguage.EffectiveType.GenericAsNativeType((this_table.F.PreferredLanguage)[this_row], typeof(int?));
					}
					set {
						(this_table.F.PreferredLanguage)[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for ServiceConfiguration rows; creates rows of its own row type and exposes
		/// its columns through a cached FAccessor.
		/// </summary>
		[Invariant]
		public class ServiceConfigurationDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor; null means it must be rebuilt on the next read of F.
			/// </summary>
			private ServiceConfigurationDataTable.FAccessor _F;
			internal ServiceConfigurationDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the change handler is attached, and
				// the cache is still null at this point.
				base.Schema.InitColumns(this);
				// Any add or remove in Columns clears the cache, so F resolves the columns by name
				// again and never keeps a reference to a removed column.
				base.Columns.CollectionChanged+=delegate(object sender, CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}
			/// <summary>
			/// Builds the accessor on first access and after each column change, then reuses it.
			/// </summary>
			internal FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance, so a copy is of this type and shares
			/// this table's schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new ServiceConfigurationDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Hidden from designers and property grids; it only reports Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// DataRowCollection throws IndexOutOfRangeException for an index outside 0 to Count-1;
			/// the cast holds because NewRowFromBuilder makes every row a ServiceConfigurationRow.
			/// </summary>
			public ServiceConfigurationRow this[int index] {
				get {
					return ((ServiceConfigurationRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Rows.Add throws ArgumentException if the row already belongs to a table.
			/// </summary>
			public void AddServiceConfigurationRow(ServiceConfigurationRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Casts DataSet to DBDataSet and hands both it and the schema table to
			/// DB.AddNewRowAndBases; a table outside any data set has a null DataSet, and reading
			/// DB then throws NullReferenceException.
			/// </summary>
			public ServiceConfigurationRow AddNewServiceConfigurationRow() {
				return ((ServiceConfigurationRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases(((DBDataSet)this.DataSet), dsMB.Schema.T.ServiceConfiguration)));
			}
			/// <summary>
			/// DataTable.NewRow calls this, which is how each new row becomes a
			/// ServiceConfigurationRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ServiceConfigurationRow(builder);
			}
			/// <summary>
			/// Tells DataTable which row type this table holds, matching NewRowFromBuilder.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(ServiceConfigurationRow);
			}
			/// <summary>
			/// DataRowCollection.Remove takes the row out of the table at once, with the same
			/// effect as Delete followed by AcceptChanges, so no deleted row is left behind.
			/// </summary>
			public void RemoveServiceConfigurationRow(ServiceConfigurationRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds one column reference per ServiceConfiguration field, resolved by name when the
			/// accessor is built.
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Each field is read-only, so a column change is picked up only by building a new
				/// accessor, which F does after the cache is cleared.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn TelvaLixRemoteURL;
				public readonly DBIDataColumn HtmlEmailNotification;
				public readonly DBIDataColumn NotificationInterval;
				public readonly DBIDataColumn ReturnEmailDisplayName;
				public readonly DBIDataColumn ReturnEmailAddress;
				public readonly DBIDataColumn AutomaticallyCreateRequestors;
				public readonly DBIDataColumn AutomaticallyCreateRequestorsFromLDAP;
				public readonly DBIDataColumn AutomaticallyCreateRequestorsFromEmail;
				public readonly DBIDataColumn ManualProcessingTimeAllowance;
				public readonly DBIDataColumn WakeUpInterval;
				public readonly DBIDataColumn Encryption;
				public readonly DBIDataColumn MailServerType;
				public readonly DBIDataColumn MailAuthenticationType;
				public readonly DBIDataColumn ProcessNotificationEmail;
				public readonly DBIDataColumn ProcessRequestorIncomingEmail;
				public readonly DBIDataColumn MailServer;
				public readonly DBIDataColumn MailPort;
				public readonly DBIDataColumn MailUserName;
				public readonly DBIDataColumn MailboxName;
				/// <summary>
				/// The stored value is already encrypted and is exposed as a column like any other,
				/// with no decryption step.
				/// </summary>
				public readonly DBIDataColumn MailEncryptedPassword;
				public readonly DBIDataColumn MailEncryptedClientSecret;
				public readonly DBIDataColumn MailClientCertificateName;
				public readonly DBIDataColumn MailClientID;
				public readonly DBIDataColumn MaxMailSize;
				public readonly DBIDataColumn SMTPServer;
				public readonly DBIDataColumn SMTPPort;
				public readonly DBIDataColumn SMTPUseSSL;
				public readonly DBIDataColumn SMTPCredentialType;
				public readonly DBIDataColumn SMTPUserDomain;
				public readonly DBIDataColumn SMTPUserName;
				public readonly DBIDataColumn SMTPEncryptedPassword;
				public readonly DBIDataColumn ServiceMachineName;
				public readonly DBIDataColumn SqlUserid;
				public readonly DBIDataColumn ServiceAccountName;
				public readonly DBIDataColumn InstalledServiceVersion;
				public readonly DBIDataColumn AcceptAutoCreateEmailPattern;
				public readonly DBIDataColumn RejectAutoCreateEmailPattern;
				public readonly DBIDataColumn RequestorNotificationSubjectPrefix;
				/// <summary>
				/// DataColumnCollection returns null for a name it does not hold, and casting null
				/// succeeds, so a missing column leaves its field null and fails only when used; a
				/// column that is not a DBIDataColumn throws InvalidCastException here.
				/// </summary>
				public FAccessor(ServiceConfigurationDataTable t) {
					// Column names must match the schema exactly, since lookup is by the literal
					// string.
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.Code = (DBIDataColumn)t.Columns["Code"];
					this.Desc = (DBIDataColumn)t.Columns["Desc"];
					this.Comment = (DBIDataColumn)t.Columns["Comment"];
					this.TelvaLixRemoteURL = (DBIDataColumn)t.Columns["TelvaLixRemoteURL"];
					this.HtmlEmailNotification = (DBIDataColumn)t.Columns["HtmlEmailNotification"];
					this.NotificationInterval = (DBIDataColumn)t.Columns["NotificationInterval"];
					this.ReturnEmailDisplayName = (DBIDataColumn)t.Columns["ReturnEmailDisplayName"];
					this.ReturnEmailAddress = (DBIDataColumn)t.Columns["ReturnEmailAddress"];
					this.AutomaticallyCreateRequestors = (DBIDataColumn)t.Columns["AutomaticallyCreateRequestors"];
					this.AutomaticallyCreateRequestorsFromLDAP = (DBIDataColumn)t.Columns["AutomaticallyCreateRequestorsFromLDAP"];
					this.AutomaticallyCreateRequestorsFromEmail = (DBIDataColumn)t.Columns["AutomaticallyCreateRequestorsFromEmail"];
					this.ManualProcessingTimeAllowance = (DBIDataColumn)t.Columns["ManualProcessingTimeAllowance"];
					this.WakeUpInterval = (DBIDataColumn)t.Columns["WakeUpInterval"];
					this.Encryption = (DBIDataColumn)t.Columns["Encryption"];
					this.MailServerType = (DBIDataColumn)t.Columns["MailServerType"];
					this.MailAuthenticationType = (DBIDataColumn)t.Columns["MailAuthenticationType"];
					this.ProcessNotificationEmail = (DBIDataColumn)t.Columns["ProcessNotificationEmail"];
					this.ProcessRequestorIncomingEmail = (DBIDataColumn)t.Columns["ProcessRequestorIncomingEmail"];
					this.MailServer = (DBIDataColumn)t.Columns["MailServer"];
					this.MailPort = (DBIDataColumn)t.Columns["MailPort"];
					this.MailUserName = (DBIDataColumn)t.Columns["MailUserName"];
					this.MailboxName = (DBIDataColumn)t.Columns["MailboxName"];
					this.MailEncryptedPassword = (DBIDataColumn)t.Columns["MailEncryptedPassword"];
					this.MailEncryptedClientSecret = (DBIDataColumn)t.Columns["MailEncryptedClientSecret"];
					this.MailClientCertificateName = (DBIDataColumn)t.Columns["MailClientCertificateName"];
					this.MailClientID = (DBIDataColumn)t.Columns["MailClientID"];
					this.MaxMailSize = (DBIDataColumn)t.Columns["MaxMailSize"];
					this.SMTPServer = (DBIDataColumn)t.Columns["SMTPServer"];
					this.SMTPPort = (DBIDataColumn)t.Columns["SMTPPort"];
					this.SMTPUseSSL = (DBIDataColumn)t.Columns["SMTPUseSSL"];
					this.SMTPCredentialType = (DBIDataColumn)t.Columns["SMTPCredentialType"];
					this.SMTPUserDomain = (DBIDataColumn)t.Columns["SMTPUserDomain"];
					this.SMTPUserName = (DBIDataColumn)t.Columns["SMTPUserName"];
					this.SMTPEncryptedPassword = (DBIDataColumn)t.Columns["SMTPEncryptedPassword"];
					this.ServiceMachineName = (DBIDataColumn)t.Columns["ServiceMachineName"];
					this.SqlUserid = (DBIDataColumn)t.Columns["SqlUserid"];
					this.ServiceAccountName = (DBIDataColumn)t.Columns["ServiceAccountName"];
					this.InstalledServiceVersion = (DBIDataColumn)t.Columns["InstalledServiceVersion"];
					this.AcceptAutoCreateEmailPattern = (DBIDataColumn)t.Columns["AcceptAutoCreateEmailPattern"];
					this.RejectAutoCreateEmailPattern = (DBIDataColumn)t.Columns["RejectAutoCreateEmailPattern"];
					this.RequestorNotificationSubjectPrefix = (DBIDataColumn)t.Columns["RequestorNotificationSubjectPrefix"];
				}
			}
		}
		[Invariant]
		public partial class ServiceConfigurationRow : DataRow {
			/// <summary>
			/// Cached per row and never cleared, unlike the table's accessor, because it reaches
			/// columns through the table's F each time it reads or writes.
			/// </summary>
			private ServiceConfigurationRow.FAccessor _F;
			/// <summary>
			/// Creates the accessor on first use; later calls return the same instance.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null) {
						this._F = new FAccessor(this);
					}
					return this._F;
				}
			}
			/// <summary>
			/// Internal, so rows are made by the table through a DataRowBuilder, either by NewRow
			/// or AddNewServiceConfigurationRow.
			/// </summary>
			internal ServiceConfigurationRow(DataRowBuilder rb)
				: base(rb) {
			}
			[Invariant]
			public partial class FAccessor {
				private readonly ServiceConfigurationDataTable this_table;
				private readonly ServiceConfigurationRow this_row;
				public FAccessor(ServiceConfigurationRow this_row) {
					// Takes the table from the row once, so the row must already belong to a
					// ServiceConfigurationDataTable, or the cast throws.
					this.this_table = (ServiceConfigurationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Id has no setter, as on Contact, so the key cannot be changed through
						// this accessor.
						return (System.Guid)Schema.T.ServiceConfiguration.F.Id.EffectiveType.GenericAsNativeType((this_table.F.Id)[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.ServiceConfiguration.F.Code.EffectiveType.GenericAsNativeType((this_table.F.Code)[this_row], typeof(string));
					}
					set {
						(this_table.F.Code)[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.ServiceConfiguration.F.Desc.EffectiveType.GenericAsNativeType((this_table.F.Desc)[this_row], typeof(string));
					}
					set {
						(this_table.F.Desc)[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.ServiceConfiguration.F.Comment.EffectiveType.GenericAsNativeType((this_table.F.Comment)[this_row], typeof(string));
					}
					set {
						(this_table.F.Comment)[this_row] = value;
					}
				}
				public string TelvaLixRemoteURL {
					get {
						return (string)Schema.T.ServiceConfiguration.F.TelvaLixRemoteURL.EffectiveType.GenericAsNativeType((this_table.F.TelvaLixRemoteURL)[this_row], typeof(string));
					}
					set {
						(this_table.F.TelvaLixRemoteURL)[this_row] = value;
					}
				}
				/// <summary>
				/// Read as a non-nullable bool, so the conversion must give a bool for every row
				/// that is read.
				/// </summary>
				public bool HtmlEmailNotification {
					get {
						return (bool)Schema.T.ServiceConfiguration.F.HtmlEmailNotification.EffectiveType.GenericAsNativeType((this_table.F.HtmlEmailNotification)[this_row], typeof(bool));
					}
					set {
						(this_table.F.HtmlEmailNotification)[this_row] = value;
					}
				}
				/// <summary>
				/// NotificationInterval is a non-nullable TimeSpan, while
				/// ManualProcessingTimeAllowance below is nullable and can be left empty.
				/// </summary>
				public System.TimeSpan NotificationInterval {
					get {
						return (System.TimeSpan)Schema.T.ServiceConfiguration.F.NotificationInterval.EffectiveType.GenericAsNativeType((this_table.F.NotificationInterval)[this_row], typeof(System.TimeSpan));
					}
					set {
						(this_table.F.NotificationInterval)[this_row] = value;
					}
				}
				public string ReturnEmailDisplayName {
					get {
						return (string)Schema.T.ServiceConfiguration.F.ReturnEmailDisplayName.EffectiveType.GenericAsNativeType((this_table.F.ReturnEmailDisplayName)[this_row], typeof(string));
					}
					set {
						(this_table.F.ReturnEmailDisplayName)[this_row] = value;
					}
				}
				public string ReturnEmailAddress {
					get {
						return (string)Schema.T.ServiceConfiguration.F.ReturnEmailAddress.EffectiveType.GenericAsNativeType((this_table.F.ReturnEmailAddress)[this_row], typeof(string));
					}
					set {
						(this_table.F.ReturnEmailAddress)[this_row] = value;
					}
				}
				public bool AutomaticallyCreateRequestors {
					get {
						return (bool)Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestors.EffectiveType.GenericAsNativeType((this_table.F.AutomaticallyCreateRequestors)[this_row], typeof(bool));
					}
					set {
						(this_table.F.AutomaticallyCreateRequestors)[this_row] = value;
					}
				}
				public bool AutomaticallyCreateRequestorsFromLDAP {
					get {
						return (bool)Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestorsFromLDAP.EffectiveType.GenericAsNativeType((this_table.F.AutomaticallyCreateRequestorsFromLDAP)[this_row], typeof(bool));
					}
					set {
						(this_table.F.AutomaticallyCreateRequestorsFromLDAP)[this_row] = value;
					}
				}
				public bool AutomaticallyCreateRequestorsFromEmail {
					get {
						return (bool)Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestorsFromEmail.EffectiveType.GenericAsNativeType((this_table.F.AutomaticallyCreateRequestorsFromEmail)[this_row], typeof(bool));
					}
					set {
						(this_table.F.AutomaticallyCreateRequestorsFromEmail)[this_row] = value;
					}
				}
				/// <summary>
				/// A null here comes back as a null TimeSpan? instead of a zero span.
				/// </summary>
				public System.TimeSpan? ManualProcessingTimeAllowance {
					get {
						return (System.TimeSpan?)Schema.T.ServiceConfiguration.F.ManualProcessingTimeAllowance.EffectiveType.GenericAsNativeType((this_table.F.ManualProcessingTimeAllowance)[this_row], typeof(System.TimeSpan?));
					}
					set {
						(this_table.F.ManualProcessingTimeAllowance)[this_row] = value;
					}
				}
				/// <summary>
				/// Non-nullable like NotificationInterval, so reading it expects a value converted
				/// to TimeSpan.
				/// </summary>
				public System.TimeSpan WakeUpInterval {
					get {
						return (System.TimeSpan)Schema.T.ServiceConfiguration.F.WakeUpInterval.EffectiveType.GenericAsNativeType((this_table.F.WakeUpInterval)[this_row], typeof(System.TimeSpan));
					}
					set {
						(this_table.F.WakeUpInterval)[this_row] = value;
					}
				}
				/// <summary>
				/// Stored and returned as sbyte; the setter stores the value as given, with no
				/// check on its range.
				/// </summary>
				public sbyte Encryption {
					get {
						return (sbyte)Schema.T.ServiceConfiguration.F.Encryption.EffectiveType.GenericAsNativeType((this_table.F.Encryption)[this_row], typeof(sbyte));
					}
					set {
						(this_table.F.Encryption)[this_row] = value;
					}
				}
			}
		}
	}
}
