/*
 * Gives typed, field-by-field access to the rows of the ServiceConfiguration,
 * PrincipalExtraInformation, SecurityRoleAndUserRoleReport, SingleRecordNoDataTable and CostCenter
 * tables. Each table keeps a lazily built accessor that holds its DBIDataColumn objects, and it
 * drops that accessor whenever its column collection changes, so the next use looks the columns up
 * again by name. Each row keeps its own accessor that remembers only the row and its table, and it
 * goes through the table's accessor on every read or write. Reads pass the stored value through
 * the schema field's effective type and cast the result to the property's native type, while
 * writes store the given value directly. New rows are made through the owning dataset's DB object
 * rather than being constructed here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using System.Resources;
using Dalsavik.Libraries.DBILibrary.MSSql;
#pragma warning disable CA2214 //Warning raised for Delegate call from constructor - Boss code testing required for any resolution

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class ServiceConfigurationRow : global::System.Data.DataRow {
			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			public partial class FAccessor {
				/// <summary>
				/// Read as sbyte: the raw column value is converted by the schema field's effective
				/// type to sbyte and then unboxed. If that conversion ever yielded null, this cast
				/// would throw instead of returning a default. The setter writes the sbyte straight
				/// into the column without going back through the effective type.
				/// </summary>
				public sbyte MailServerType {
					get {
						return ((sbyte)Schema.T.ServiceConfiguration.F.MailServerType.EffectiveType.GenericAsNativeType(this_table.F.MailServerType[this_row], typeof(sbyte)));
					}
					set {
						this_table.F.MailServerType[this_row] = value;
					}
				}

				public sbyte MailAuthenticationType {
					get {
						return ((sbyte)Schema.T.ServiceConfiguration.F.MailAuthenticationType.EffectiveType.GenericAsNativeType(this_table.F.MailAuthenticationType[this_row], typeof(sbyte)));
					}
					set {
						this_table.F.MailAuthenticationType[this_row] = value;
					}
				}

				/// <summary>
				/// Boolean is not nullable here, so this property cannot report an unset flag. Only
				/// true or false can come back, or the cast throws.
				/// </summary>
				public Boolean ProcessNotificationEmail {
					get {
						return ((Boolean)Schema.T.ServiceConfiguration.F.ProcessNotificationEmail.EffectiveType.GenericAsNativeType(this_table.F.ProcessNotificationEmail[this_row], typeof(Boolean)));
					}
					set {
						this_table.F.ProcessNotificationEmail[this_row] = value;
					}
				}

				public Boolean ProcessRequestorIncomingEmail {
					get {
						return ((Boolean)Schema.T.ServiceConfiguration.F.ProcessRequestorIncomingEmail.EffectiveType.GenericAsNativeType(this_table.F.ProcessRequestorIncomingEmail[this_row], typeof(Boolean)));
					}
					set {
						this_table.F.ProcessRequestorIncomingEmail[this_row] = value;
					}
				}

				public string MailServer {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.MailServer.EffectiveType.GenericAsNativeType(this_table.F.MailServer[this_row], typeof(string)));
					}
					set {
						this_table.F.MailServer[this_row] = value;
					}
				}

				/// <summary>
				/// Unlike SMTPPort, this port is requested as Int32?, so the cast accepts a null
				/// result and an absent port reaches the caller as an Int32? without a value.
				/// </summary>
				public Int32? MailPort {
					get {
						return ((Int32?)Schema.T.ServiceConfiguration.F.MailPort.EffectiveType.GenericAsNativeType(this_table.F.MailPort[this_row], typeof(Int32?)));
					}
					set {
						this_table.F.MailPort[this_row] = value;
					}
				}

				public string MailUserName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.MailUserName.EffectiveType.GenericAsNativeType(this_table.F.MailUserName[this_row], typeof(string)));
					}
					set {
						this_table.F.MailUserName[this_row] = value;
					}
				}

				public string MailboxName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.MailboxName.EffectiveType.GenericAsNativeType(this_table.F.MailboxName[this_row], typeof(string)));
					}
					set {
						this_table.F.MailboxName[this_row] = value;
					}
				}

				/// <summary>
				/// Byte[] is a reference type, so a null from the conversion passes through the
				/// cast unchanged. The setter stores whatever array it is given.
				/// </summary>
				public Byte[] MailEncryptedPassword {
					get {
						return ((Byte[])Schema.T.ServiceConfiguration.F.MailEncryptedPassword.EffectiveType.GenericAsNativeType(this_table.F.MailEncryptedPassword[this_row], typeof(Byte[])));
					}
					set {
						this_table.F.MailEncryptedPassword[this_row] = value;
					}
				}

				public Byte[] MailEncryptedClientSecret {
					get {
						return ((Byte[])Schema.T.ServiceConfiguration.F.MailEncryptedClientSecret.EffectiveType.GenericAsNativeType(this_table.F.MailEncryptedClientSecret[this_row], typeof(Byte[])));
					}
					set {
						this_table.F.MailEncryptedClientSecret[this_row] = value;
					}
				}

				public string MailClientCertificateName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.MailClientCertificateName.EffectiveType.GenericAsNativeType(this_table.F.MailClientCertificateName[this_row], typeof(string)));
					}
					set {
						this_table.F.MailClientCertificateName[this_row] = value;
					}
				}

				public string MailClientID {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.MailClientID.EffectiveType.GenericAsNativeType(this_table.F.MailClientID[this_row], typeof(string)));
					}
					set {
						this_table.F.MailClientID[this_row] = value;
					}
				}

				/// <summary>
				/// Nullable like MailPort, so a row with no size limit returns null rather than
				/// zero.
				/// </summary>
				public Int32? MaxMailSize {
					get {
						return ((Int32?)Schema.T.ServiceConfiguration.F.MaxMailSize.EffectiveType.GenericAsNativeType(this_table.F.MaxMailSize[this_row], typeof(Int32?)));
					}
					set {
						this_table.F.MaxMailSize[this_row] = value;
					}
				}

				public string SMTPServer {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.SMTPServer.EffectiveType.GenericAsNativeType(this_table.F.SMTPServer[this_row], typeof(string)));
					}
					set {
						this_table.F.SMTPServer[this_row] = value;
					}
				}

				/// <summary>
				/// Requested as plain Int32, unlike the nullable MailPort and MaxMailSize, so no
				/// absent value can be returned. The unboxing cast throws if the conversion gives
				/// null.
				/// </summary>
				public Int32 SMTPPort {
					get {
						return ((Int32)Schema.T.ServiceConfiguration.F.SMTPPort.EffectiveType.GenericAsNativeType(this_table.F.SMTPPort[this_row], typeof(Int32)));
					}
					set {
						this_table.F.SMTPPort[this_row] = value;
					}
				}

				public Boolean SMTPUseSSL {
					get {
						return ((Boolean)Schema.T.ServiceConfiguration.F.SMTPUseSSL.EffectiveType.GenericAsNativeType(this_table.F.SMTPUseSSL[this_row], typeof(Boolean)));
					}
					set {
						this_table.F.SMTPUseSSL[this_row] = value;
					}
				}

				/// <summary>
				/// Same sbyte read-and-unbox pattern as MailServerType and MailAuthenticationType.
				/// </summary>
				public sbyte SMTPCredentialType {
					get {
						return ((sbyte)Schema.T.ServiceConfiguration.F.SMTPCredentialType.EffectiveType.GenericAsNativeType(this_table.F.SMTPCredentialType[this_row], typeof(sbyte)));
					}
					set {
						this_table.F.SMTPCredentialType[this_row] = value;
					}
				}

				public string SMTPUserDomain {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.SMTPUserDomain.EffectiveType.GenericAsNativeType(this_table.F.SMTPUserDomain[this_row], typeof(string)));
					}
					set {
						this_table.F.SMTPUserDomain[this_row] = value;
					}
				}

				public string SMTPUserName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.SMTPUserName.EffectiveType.GenericAsNativeType(this_table.F.SMTPUserName[this_row], typeof(string)));
					}
					set {
						this_table.F.SMTPUserName[this_row] = value;
					}
				}

				public Byte[] SMTPEncryptedPassword {
					get {
						return ((Byte[])Schema.T.ServiceConfiguration.F.SMTPEncryptedPassword.EffectiveType.GenericAsNativeType(this_table.F.SMTPEncryptedPassword[this_row], typeof(Byte[])));
					}
					set {
						this_table.F.SMTPEncryptedPassword[this_row] = value;
					}
				}

				public string ServiceMachineName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.ServiceMachineName.EffectiveType.GenericAsNativeType(this_table.F.ServiceMachineName[this_row], typeof(string)));
					}
					set {
						this_table.F.ServiceMachineName[this_row] = value;
					}
				}

				public string SqlUserid {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.SqlUserid.EffectiveType.GenericAsNativeType(this_table.F.SqlUserid[this_row], typeof(string)));
					}
					set {
						this_table.F.SqlUserid[this_row] = value;
					}
				}

				public string ServiceAccountName {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.ServiceAccountName.EffectiveType.GenericAsNativeType(this_table.F.ServiceAccountName[this_row], typeof(string)));
					}
					set {
						this_table.F.ServiceAccountName[this_row] = value;
					}
				}

				public string InstalledServiceVersion {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.InstalledServiceVersion.EffectiveType.GenericAsNativeType(this_table.F.InstalledServiceVersion[this_row], typeof(string)));
					}
					set {
						this_table.F.InstalledServiceVersion[this_row] = value;
					}
				}

				/// <summary>
				/// Stored and returned as a plain string. This accessor does not check the text in
				/// any way.
				/// </summary>
				public string AcceptAutoCreateEmailPattern {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.AcceptAutoCreateEmailPattern.EffectiveType.GenericAsNativeType(this_table.F.AcceptAutoCreateEmailPattern[this_row], typeof(string)));
					}
					set {
						this_table.F.AcceptAutoCreateEmailPattern[this_row] = value;
					}
				}

				public string RejectAutoCreateEmailPattern {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.RejectAutoCreateEmailPattern.EffectiveType.GenericAsNativeType(this_table.F.RejectAutoCreateEmailPattern[this_row], typeof(string)));
					}
					set {
						this_table.F.RejectAutoCreateEmailPattern[this_row] = value;
					}
				}
				public string RequestorNotificationSubjectPrefix {
					get {
						return ((string)Schema.T.ServiceConfiguration.F.RequestorNotificationSubjectPrefix.EffectiveType.GenericAsNativeType(this_table.F.RequestorNotificationSubjectPrefix[this_row], typeof(string)));
					}
					set {
						this_table.F.RequestorNotificationSubjectPrefix[this_row] = value;
					}
				}
			}

		}

		[Invariant]
		public partial class PrincipalExtraInformationDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor for this table. It is null until F is first read, and it is
			/// set back to null whenever the column collection changes.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Columns are created from the schema before the CollectionChanged handler is
			/// attached, so building them does not fire the reset. Any later add or remove of a
			/// column clears _F.
			/// </summary>
			internal PrincipalExtraInformationDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			/// <remarks>Internal to help support DB-specific implementations - do not use this from application code.</remarks>
			internal FAccessor F { 
				// Built on first access and then reused. Because the constructor's handler clears
				// _F, an accessor still holding removed or replaced column objects is never handed
				// out after a column change.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			/// <summary>
			/// DataTable calls CreateInstance when cloning or copying. This makes the clone the
			/// same derived type, sharing this table's Schema and Server, and the new instance's
			/// constructor then builds its columns from that schema.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PrincipalExtraInformationDataTable(this.Schema, this.Server);
			}

			/// <summary>
			/// Browsable(false) keeps this shortcut out of property grids and data-binding
			/// designers.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Typed indexer over Rows. An index outside 0 to Count-1 throws from the underlying
			/// collection, and the cast throws InvalidCastException for any row not built by
			/// NewRowFromBuilder.
			/// </summary>
			public PrincipalExtraInformationRow this[int index] {
				get {
					return ((PrincipalExtraInformationRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Rows.Add throws if the row is already in this table or belongs to another table, so
			/// a row obtained from NewRow can be added only once.
			/// </summary>
			public void AddPrincipalExtraInformationRow(PrincipalExtraInformationRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Creates the row through the DB object of the owning DBDataSet, passing this table's
			/// schema entry, and returns it cast to the typed row. The table must sit in a
			/// DBDataSet. With no DataSet the cast gives null and reading DB throws
			/// NullReferenceException, and a DataSet of another type makes the cast throw
			/// InvalidCastException.
			/// </summary>
			public PrincipalExtraInformationRow AddNewPrincipalExtraInformationRow() {
				return ((PrincipalExtraInformationRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.PrincipalExtraInformation)));
			}

			/// <summary>
			/// DataTable.NewRow and row loading call this, which is what makes every row of this
			/// table a PrincipalExtraInformationRow.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PrincipalExtraInformationRow(builder);
			}

			/// <summary>
			/// Tells DataTable which row type to use when it builds typed row arrays. It names the
			/// same type that NewRowFromBuilder constructs.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(PrincipalExtraInformationRow);
			}

			/// <summary>
			/// DataRowCollection.Remove takes the row out at once, like Delete followed by
			/// AcceptChanges. No pending deletion is left behind, so an update will not remove the
			/// record from the database.
			/// </summary>
			public void RemovePrincipalExtraInformationRow(PrincipalExtraInformationRow row) {
				this.Rows.Remove(row);
			}

			///<summary>Fast accessor to table field DBIDataColumn objects</summary>
			internal class FAccessor {
				/// <summary>
				/// Allows access from one table instance to the field objects of another.
				/// </summary>
				public FAccessor(PrincipalExtraInformationDataTable t) {
					// Columns are looked up by name once, here. DataColumnCollection returns null
					// for an unknown name, so a missing column leaves its field null, and the
					// failure shows only when that field is indexed.
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					PermissionsAsText = (DBIDataColumn)t.Columns["PermissionsAsText"];
				}

				public readonly Libraries.DBILibrary.DBIDataColumn Id;

				public readonly Libraries.DBILibrary.DBIDataColumn PrincipalID;

				public readonly Libraries.DBILibrary.DBIDataColumn PermissionsAsText;

			}
		}

		[Invariant]
		public partial class PrincipalExtraInformationRow : global::System.Data.DataRow {
			/// <summary>
			/// Row-level accessor cache. Unlike the table's, it is never reset, which holds up
			/// because it stores only the row and table and asks the table's F for the columns on
			/// each call.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			public FAccessor F { 
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			/// <summary>
			/// Rows are built by DataTable through NewRowFromBuilder. The builder ties the new row
			/// to its table, which FAccessor later reads back from Table.
			/// </summary>
			internal PrincipalExtraInformationRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Finds the Principal row this row refers to by calling GetParentRow on the
			/// PrincipalID field, then casts it to PrincipalRow.
			/// </summary>
			public PrincipalRow PrincipalIDParentRow {
				get {
					return ((PrincipalRow)(Path.T.PrincipalExtraInformation.F.PrincipalID.GetParentRow(this)));
				}
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly PrincipalExtraInformationDataTable this_table;
				private readonly PrincipalExtraInformationRow this_row;
				/// <summary>
				/// Captures the row's table once, cast to the typed table. Building an accessor for
				/// a row of any other table type throws InvalidCastException.
				/// </summary>
				public FAccessor(PrincipalExtraInformationRow this_row) {
					this_table = (PrincipalExtraInformationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has a getter only, so the key cannot be changed through this accessor. It is
				/// still read through the schema's effective type like the other fields.
				/// </summary>
				public Guid Id {
					get {
						return ((Guid)Schema.T.PrincipalExtraInformation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)));
					}
				}

				/// <summary>
				/// Requested as a non-nullable Guid, so every read yields a concrete identifier or
				/// the unboxing cast throws. The setter accepts only a non-null Guid.
				/// </summary>
				public Guid PrincipalID {
					get {
						return ((Guid)Schema.T.PrincipalExtraInformation.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(Guid)));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}

				/// <summary>
				/// A string field, so a null from the conversion simply comes back as null.
				/// </summary>
				public string PermissionsAsText {
					get {
						return ((string)Schema.T.PrincipalExtraInformation.F.PermissionsAsText.EffectiveType.GenericAsNativeType(this_table.F.PermissionsAsText[this_row], typeof(string)));
					}
					set {
						this_table.F.PermissionsAsText[this_row] = value;
					}
				}

			}
		}

		[Invariant]
		public partial class SecurityRoleAndUserRoleReportDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Same set-up order as the other tables: schema columns first, then the handler that
			/// clears the cached accessor on any later column change.
			/// </summary>
			internal SecurityRoleAndUserRoleReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			/// <remarks>Internal to help support DB-specific implementations - do not use this from application code.</remarks>
			internal FAccessor F { 
				// Lazily built and rebuilt after each column change, exactly as for the other
				// tables in this dataset.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			protected override System.Data.DataTable CreateInstance() {
				return new SecurityRoleAndUserRoleReportDataTable(this.Schema, this.Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public SecurityRoleAndUserRoleReportRow this[int index] {
				get {
					return ((SecurityRoleAndUserRoleReportRow)(this.Rows[index]));
				}
			}

			public void AddSecurityRoleAndUserRoleReportRow(SecurityRoleAndUserRoleReportRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Goes through AddNewRowAndBases with this table's schema entry. The table must belong
			/// to a DBDataSet for the casts and the DB lookup to succeed.
			/// </summary>
			public SecurityRoleAndUserRoleReportRow AddNewSecurityRoleAndUserRoleReportRow() {
				return ((SecurityRoleAndUserRoleReportRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.SecurityRoleAndUserRoleReport)));
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new SecurityRoleAndUserRoleReportRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(SecurityRoleAndUserRoleReportRow);
			}

			/// <summary>
			/// Removes the row without leaving a pending deletion, the same as the other Remove
			/// methods here.
			/// </summary>
			public void RemoveSecurityRoleAndUserRoleReportRow(SecurityRoleAndUserRoleReportRow row) {
				this.Rows.Remove(row);
			}

			///<summary>Fast accessor to table field DBIDataColumn objects</summary>
			internal class FAccessor {
				/// <summary>
				/// Allows access from one table instance to the field objects of another.
				/// </summary>
				public FAccessor(SecurityRoleAndUserRoleReportDataTable t) {
					// Three columns are resolved. RolePrincipalID and UserID are read as nullable
					// Guids on the row side, so a row can hold either link, both or neither.
					Id = (DBIDataColumn)t.Columns["Id"];
					RolePrincipalID = (DBIDataColumn)t.Columns["RolePrincipalID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
				}

				public readonly Libraries.DBILibrary.DBIDataColumn Id;

				public readonly Libraries.DBILibrary.DBIDataColumn RolePrincipalID;

				public readonly Libraries.DBILibrary.DBIDataColumn UserID;

			}
		}

		[Invariant]
		public partial class SecurityRoleAndUserRoleReportRow : global::System.Data.DataRow {
			/// <summary>
			/// Never reset, for the same reason as the other row accessors: columns are always
			/// fetched through the table's F.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			public FAccessor F { 
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			internal SecurityRoleAndUserRoleReportRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Resolves the Principal row linked through RolePrincipalID and casts it to
			/// PrincipalRow. The result comes from GetParentRow on that field.
			/// </summary>
			public PrincipalRow RolePrincipalIDParentRow {
				get {
					return ((PrincipalRow)(Path.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.GetParentRow(this)));
				}
			}

			/// <summary>
			/// Same lookup for the UserID link, with the result cast to UserRow.
			/// </summary>
			public UserRow UserIDParentRow {
				get {
					return ((UserRow)(Path.T.SecurityRoleAndUserRoleReport.F.UserID.GetParentRow(this)));
				}
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly SecurityRoleAndUserRoleReportDataTable this_table;
				private readonly SecurityRoleAndUserRoleReportRow this_row;
				public FAccessor(SecurityRoleAndUserRoleReportRow this_row) {
					// Cast of the owning table: an accessor for a row that is not in a
					// SecurityRoleAndUserRoleReportDataTable throws InvalidCastException here.
					this_table = (SecurityRoleAndUserRoleReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						return ((Guid)Schema.T.SecurityRoleAndUserRoleReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)));
					}
				}

				/// <summary>
				/// Guid? here, so a row without a role principal returns null instead of throwing
				/// as the non-nullable Guid fields would. Assigning null through the setter is
				/// allowed by the type.
				/// </summary>
				public Guid? RolePrincipalID {
					get {
						return ((Guid?)Schema.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.EffectiveType.GenericAsNativeType(this_table.F.RolePrincipalID[this_row], typeof(Guid?)));
					}
					set {
						this_table.F.RolePrincipalID[this_row] = value;
					}
				}

				public Guid? UserID {
					get {
						return ((Guid?)Schema.T.SecurityRoleAndUserRoleReport.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid?)));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}

			}
		}

		[Invariant]
		public partial class SingleRecordNoDataTableDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Builds its single schema column before attaching the reset handler, as the other
			/// tables do.
			/// </summary>
			internal SingleRecordNoDataTableDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			/// <remarks>Internal to help support DB-specific implementations - do not use this from application code.</remarks>
			internal FAccessor F { 
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			protected override System.Data.DataTable CreateInstance() {
				return new SingleRecordNoDataTableDataTable(this.Schema, this.Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public SingleRecordNoDataTableRow this[int index] {
				get {
					return ((SingleRecordNoDataTableRow)(this.Rows[index]));
				}
			}

			public void AddSingleRecordNoDataTableRow(SingleRecordNoDataTableRow row) {
				this.Rows.Add(row);
			}

			public SingleRecordNoDataTableRow AddNewSingleRecordNoDataTableRow() {
				// Created through the dataset's DB object like every other table's new rows. The
				// typed cast depends on that object returning a row built by this table.
				return ((SingleRecordNoDataTableRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.SingleRecordNoDataTable)));
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new SingleRecordNoDataTableRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(SingleRecordNoDataTableRow);
			}

			public void RemoveSingleRecordNoDataTableRow(SingleRecordNoDataTableRow row) {
				this.Rows.Remove(row);
			}

			///<summary>Fast accessor to table field DBIDataColumn objects</summary>
			internal class FAccessor {
				/// <summary>
				/// Allows access from one table instance to the field objects of another.
				/// </summary>
				public FAccessor(SingleRecordNoDataTableDataTable t) {
					// Only the Id column is looked up, so this accessor holds a single field.
					Id = (DBIDataColumn)t.Columns["Id"];
				}

				public readonly Libraries.DBILibrary.DBIDataColumn Id;

			}
		}

		[Invariant]
		public partial class SingleRecordNoDataTableRow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			public FAccessor F { 
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			internal SingleRecordNoDataTableRow(System.Data.DataRowBuilder rb) : 
					base(rb) {
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly SingleRecordNoDataTableDataTable this_table;
				private readonly SingleRecordNoDataTableRow this_row;
				public FAccessor(SingleRecordNoDataTableRow this_row) {
					// Stores the typed table so that each read of Id goes through that table's
					// current column accessor.
					this_table = (SingleRecordNoDataTableDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// System.Guid is the same type as Guid elsewhere. Like the other Id properties it
				/// has no setter.
				/// </summary>
				public System.Guid Id {
					get {
						return ((System.Guid)Schema.T.SingleRecordNoDataTable.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

			}
		}

		[Invariant]
		public partial class CostCenterDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Same construction order: schema columns first, then the handler that clears _F when
			/// columns change.
			/// </summary>
			internal CostCenterDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}

			/// <summary>
			/// Fast access to the columns by field name (avoids constructing the name and doing a hash-table lookup).
			/// </summary>
			/// <remarks>Internal to help support DB-specific implementations - do not use this from application code.</remarks>
			internal FAccessor F { 
				// First access after construction or after a column change builds a fresh
				// accessor. Later reads reuse it.
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} 
			}
			/// <summary>
			/// Lets Clone and Copy produce a CostCenterDataTable over the same Schema and Server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new CostCenterDataTable(this.Schema, this.Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Cast to CostCenterRow, so each row in Rows must be of that type or the indexer
			/// throws InvalidCastException.
			/// </summary>
			public CostCenterRow this[int index] {
				get {
					return ((CostCenterRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Rows.Add rules apply: a row already in this table or owned by another one makes the
			/// call throw ArgumentException.
			/// </summary>
			public void AddCostCenterRow(CostCenterRow row) {
				this.Rows.Add(row);
			}

		}
	}
}
