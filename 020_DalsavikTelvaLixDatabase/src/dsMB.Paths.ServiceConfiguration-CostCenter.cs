/*
 * Builds typed, lazily cached path objects that name columns of the ServiceConfiguration,
 * PrincipalExtraInformation, SecurityRoleAndUserRoleReport, SingleRecordNoDataTable and CostCenter
 * tables inside the dsMB PathClass. Each row path holds one private slot per column plus an
 * FAccessor reached through F, and the accessor's getters fill those slots on first read. Because
 * the cache lives on the row path and not on the accessor, every accessor for that row shares it.
 * Each link class follows a referencing column: its F forwards to the referenced row path's
 * accessor, and NewPathToRow returns that row path's typed class. The LinkTo classes build fixed
 * row paths in their constructors, routed through the linkage to chosen key columns.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.DBILibrary;
using M=Dalsavik.Libraries.Translation.InvariantAttribute;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToServiceConfigurationRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Every getter in this accessor follows one pattern. If the row path's slot is
					/// null, it builds a PathToField from the row path and the matching
					/// ServiceConfiguration schema column, stores it on _BasePath and returns it.
					/// Reading F.Encryption twice therefore yields one instance, so comparing paths
					/// by reference holds.
					/// </summary>
					public PathToField Encryption {
						get {
							// The null test is the only guard, so once a slot is filled it is
							// never replaced for the life of this row path.
							if (_BasePath._Encryption == null)
								_BasePath._Encryption = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.Encryption);
							return _BasePath._Encryption;
						}
					}
					public PathToField MailServerType {
						get {
							if (_BasePath._MailServerType == null)
								_BasePath._MailServerType = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailServerType);
							return _BasePath._MailServerType;
						}
					}
					public PathToField MailAuthenticationType {
						get {
							if (_BasePath._MailAuthenticationType == null)
								_BasePath._MailAuthenticationType = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailAuthenticationType);
							return _BasePath._MailAuthenticationType;
						}
					}
					public PathToField ProcessNotificationEmail {
						get {
							if (_BasePath._ProcessNotificationEmail == null)
								_BasePath._ProcessNotificationEmail = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ProcessNotificationEmail);
							return _BasePath._ProcessNotificationEmail;
						}
					}
					public PathToField ProcessRequestorIncomingEmail {
						get {
							if (_BasePath._ProcessRequestorIncomingEmail == null)
								_BasePath._ProcessRequestorIncomingEmail = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ProcessRequestorIncomingEmail);
							return _BasePath._ProcessRequestorIncomingEmail;
						}
					}
					/// <summary>
					/// MailServer and MailPort are cached in separate slots, so reading one does
					/// not create the other.
					/// </summary>
					public PathToField MailServer {
						get {
							if (_BasePath._MailServer == null)
								_BasePath._MailServer = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailServer);
							return _BasePath._MailServer;
						}
					}
					public PathToField MailPort {
						get {
							if (_BasePath._MailPort == null)
								_BasePath._MailPort = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailPort);
							return _BasePath._MailPort;
						}
					}
					public PathToField MailUserName {
						get {
							if (_BasePath._MailUserName == null)
								_BasePath._MailUserName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailUserName);
							return _BasePath._MailUserName;
						}
					}
					public PathToField MailboxName {
						get {
							if (_BasePath._MailboxName == null)
								_BasePath._MailboxName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailboxName);
							return _BasePath._MailboxName;
						}
					}
					/// <summary>
					/// Only a path naming the column is produced here. No stored value is read,
					/// decrypted or changed by this getter.
					/// </summary>
					public PathToField MailEncryptedPassword {
						get {
							if (_BasePath._MailEncryptedPassword == null)
								_BasePath._MailEncryptedPassword = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailEncryptedPassword);
							return _BasePath._MailEncryptedPassword;
						}
					}
					public PathToField MailEncryptedClientSecret {
						get {
							if (_BasePath._MailEncryptedClientSecret == null)
								_BasePath._MailEncryptedClientSecret = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailEncryptedClientSecret);
							return _BasePath._MailEncryptedClientSecret;
						}
					}
					public PathToField MailClientCertificateName {
						get {
							if (_BasePath._MailClientCertificateName == null)
								_BasePath._MailClientCertificateName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailClientCertificateName);
							return _BasePath._MailClientCertificateName;
						}
					}
					public PathToField MailClientID {
						get {
							if (_BasePath._MailClientID == null)
								_BasePath._MailClientID = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MailClientID);
							return _BasePath._MailClientID;
						}
					}
					public PathToField MaxMailSize {
						get {
							if (_BasePath._MaxMailSize == null)
								_BasePath._MaxMailSize = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.MaxMailSize);
							return _BasePath._MaxMailSize;
						}
					}
					/// <summary>
					/// The SMTP columns use the same per-column slots as the mailbox columns, each
					/// keyed to its own schema field.
					/// </summary>
					public PathToField SMTPServer {
						get {
							if (_BasePath._SMTPServer == null)
								_BasePath._SMTPServer = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPServer);
							return _BasePath._SMTPServer;
						}
					}
					public PathToField SMTPPort {
						get {
							if (_BasePath._SMTPPort == null)
								_BasePath._SMTPPort = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPPort);
							return _BasePath._SMTPPort;
						}
					}
					public PathToField SMTPUseSSL {
						get {
							if (_BasePath._SMTPUseSSL == null)
								_BasePath._SMTPUseSSL = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPUseSSL);
							return _BasePath._SMTPUseSSL;
						}
					}
					public PathToField SMTPCredentialType {
						get {
							if (_BasePath._SMTPCredentialType == null)
								_BasePath._SMTPCredentialType = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPCredentialType);
							return _BasePath._SMTPCredentialType;
						}
					}
					public PathToField SMTPUserDomain {
						get {
							if (_BasePath._SMTPUserDomain == null)
								_BasePath._SMTPUserDomain = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPUserDomain);
							return _BasePath._SMTPUserDomain;
						}
					}
					public PathToField SMTPUserName {
						get {
							if (_BasePath._SMTPUserName == null)
								_BasePath._SMTPUserName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPUserName);
							return _BasePath._SMTPUserName;
						}
					}
					public PathToField SMTPEncryptedPassword {
						get {
							if (_BasePath._SMTPEncryptedPassword == null)
								_BasePath._SMTPEncryptedPassword = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SMTPEncryptedPassword);
							return _BasePath._SMTPEncryptedPassword;
						}
					}
					public PathToField ServiceMachineName {
						get {
							if (_BasePath._ServiceMachineName == null)
								_BasePath._ServiceMachineName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ServiceMachineName);
							return _BasePath._ServiceMachineName;
						}
					}
					/// <summary>
					/// The result is a column path like its neighbours. It opens no database
					/// connection and makes no SQL login.
					/// </summary>
					public PathToField SqlUserid {
						get {
							if (_BasePath._SqlUserid == null)
								_BasePath._SqlUserid = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.SqlUserid);
							return _BasePath._SqlUserid;
						}
					}
					public PathToField ServiceAccountName {
						get {
							if (_BasePath._ServiceAccountName == null)
								_BasePath._ServiceAccountName = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ServiceAccountName);
							return _BasePath._ServiceAccountName;
						}
					}
					public PathToField InstalledServiceVersion {
						get {
							if (_BasePath._InstalledServiceVersion == null)
								_BasePath._InstalledServiceVersion = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.InstalledServiceVersion);
							return _BasePath._InstalledServiceVersion;
						}
					}
					/// <summary>
					/// The accept and reject pattern columns have independent slots, and each
					/// getter touches only its own field.
					/// </summary>
					public PathToField AcceptAutoCreateEmailPattern {
						get {
							if (_BasePath._AcceptAutoCreateEmailPattern == null)
								_BasePath._AcceptAutoCreateEmailPattern = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.AcceptAutoCreateEmailPattern);
							return _BasePath._AcceptAutoCreateEmailPattern;
						}
					}
					public PathToField RejectAutoCreateEmailPattern {
						get {
							if (_BasePath._RejectAutoCreateEmailPattern == null)
								_BasePath._RejectAutoCreateEmailPattern = new PathToField(_BasePath, Schema.T.ServiceConfiguration.F.RejectAutoCreateEmailPattern);
							return _BasePath._RejectAutoCreateEmailPattern;
						}
					}
				}
			}
			/// <summary>
			/// This path ends on a column that refers to a ServiceConfiguration row. Through F it
			/// exposes that row's columns, and it also has its own L accessor.
			/// </summary>
			[M]
			public class PathToServiceConfigurationLink : DBI_Path {
				/// <summary>
				/// _L stays null until L is first read. After that, the same LAccessor is returned
				/// for this link path.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// F keeps no cache of its own. Every read goes through PathToReferencedRow, so it
				/// returns that row path's single FAccessor and shares its column slots.
				/// </summary>
				public PathToServiceConfigurationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The new modifier hides the base property to give a typed result. The cast
				/// succeeds only when the base's referenced row is a PathToServiceConfigurationRow,
				/// which is the type NewPathToRow produces. Any other object would make the cast
				/// throw InvalidCastException.
				/// </summary>
				public new PathToServiceConfigurationRow PathToReferencedRow {
					get {
						return (PathToServiceConfigurationRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The constructor is internal, so links are built within this assembly from a row
				/// path and a referencing column. The PrincipalID getter below shows this pattern
				/// for PathToPrincipalLink.
				/// </summary>
				internal PathToServiceConfigurationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Returns the typed row path for a table schema and column chain. If it returned
				/// another type, the cast in PathToReferencedRow would fail.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToServiceConfigurationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Unlike the link class, nothing here is lazy. Both fields are built in the
			/// constructor and are readonly, so they stay fixed for the object's life.
			/// </summary>
			public class LinkToServiceConfiguration {
				// Constants to allow specification of paths through the linkage that are not translatable
				public readonly PathToServiceConfigurationRow Id;
				public readonly PathToServiceConfigurationRow Code;
				public LinkToServiceConfiguration(DBI_Path referencing_path) {
					// Each field is a row path built from the referencing path routed through the
					// linkage to one key column, first Id and then Code. The two are separate
					// objects even though they come from the same referencing path.
					Id = new PathToServiceConfigurationRow(referencing_path.PathThroughLinkage(Schema.T.ServiceConfiguration.F.Id));
					Code = new PathToServiceConfigurationRow(referencing_path.PathThroughLinkage(Schema.T.ServiceConfiguration.F.Code));
				}
			}
			/// <summary>
			/// This row path covers PrincipalExtraInformation with three column slots. Its three
			/// constructors forward to DBI_PathToRow: one takes a table with a column chain, one a
			/// bare table, and one an existing row path.
			/// </summary>
			[M]
			public class PathToPrincipalExtraInformationRow : DBI_PathToRow {
				/// <summary>
				/// _F and each column slot start null. The FAccessor fills the column slots on
				/// demand.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// PrincipalID is cached as a link rather than a plain field, so the value handed
				/// out can be followed into the referenced row.
				/// </summary>
				private PathToPrincipalLink _PrincipalID;
				private PathToField _PermissionsAsText;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToPrincipalExtraInformationRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPrincipalExtraInformationRow(DBI_Table t) : base(t) { }
				internal PathToPrincipalExtraInformationRow(DBI_PathToRow p) : base(p) { }
				[M]
				public class FAccessor {
					private readonly PathToPrincipalExtraInformationRow _BasePath;
					/// <summary>
					/// The accessor keeps only a back reference to its row path. Every path it
					/// creates is written onto that row path, never onto the accessor.
					/// </summary>
					public FAccessor(PathToPrincipalExtraInformationRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PrincipalExtraInformation.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This builds a PathToPrincipalLink rooted at this row path on the PrincipalID
					/// column, so callers get a link path instead of a PathToField.
					/// </summary>
					public PathToPrincipalLink PrincipalID {
						get {
							if (_BasePath._PrincipalID == null)
								_BasePath._PrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.PrincipalExtraInformation.F.PrincipalID);
							return _BasePath._PrincipalID;
						}
					}
					public PathToField PermissionsAsText {
						get {
							if (_BasePath._PermissionsAsText == null)
								_BasePath._PermissionsAsText = new PathToField(_BasePath, Schema.T.PrincipalExtraInformation.F.PermissionsAsText);
							return _BasePath._PermissionsAsText;
						}
					}
				}
			}
			/// <summary>
			/// This link ends on a column that refers to a PrincipalExtraInformation row. Its L, F
			/// and PathToReferencedRow members behave as in the ServiceConfiguration link.
			/// </summary>
			[M]
			public class PathToPrincipalExtraInformationLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// F forwards on each read, so it shares the referenced row path's column slots
				/// instead of making copies.
				/// </summary>
				public PathToPrincipalExtraInformationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast holds only when the referenced row has the type that NewPathToRow below
				/// returns.
				/// </summary>
				public new PathToPrincipalExtraInformationRow PathToReferencedRow {
					get {
						return (PathToPrincipalExtraInformationRow)base.PathToReferencedRow;
					}
				}
				internal PathToPrincipalExtraInformationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Pairs the table schema with the column chain to make the typed row path for this
				/// link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPrincipalExtraInformationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Both readonly fields are built eagerly, one through the linkage to Id and one to
			/// PrincipalID. Each is typed as a PrincipalExtraInformation row path.
			/// </summary>
			public class LinkToPrincipalExtraInformation {
				// Constants to allow specification of paths through the linkage that are not translatable
				public readonly PathToPrincipalExtraInformationRow Id;
				public readonly PathToPrincipalExtraInformationRow PrincipalID;
				public LinkToPrincipalExtraInformation(DBI_Path referencing_path) {
					Id = new PathToPrincipalExtraInformationRow(referencing_path.PathThroughLinkage(Schema.T.PrincipalExtraInformation.F.Id));
					PrincipalID = new PathToPrincipalExtraInformationRow(referencing_path.PathThroughLinkage(Schema.T.PrincipalExtraInformation.F.PrincipalID));
				}
			}
			/// <summary>
			/// This report row path has one plain column, Id, and two link columns. RolePrincipalID
			/// leads to a principal and UserID leads to a user.
			/// </summary>
			[M]
			public class PathToSecurityRoleAndUserRoleReportRow : DBI_PathToRow {
				/// <summary>
				/// These slots start null and are filled by this row's FAccessor, one per column,
				/// on first access.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPrincipalLink _RolePrincipalID;
				private PathToUserLink _UserID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToSecurityRoleAndUserRoleReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToSecurityRoleAndUserRoleReportRow(DBI_Table t) : base(t) { }
				internal PathToSecurityRoleAndUserRoleReportRow(DBI_PathToRow p) : base(p) { }
				[M]
				public class FAccessor {
					/// <summary>
					/// The back reference is readonly, so an accessor always serves the row path it
					/// was built for.
					/// </summary>
					private readonly PathToSecurityRoleAndUserRoleReportRow _BasePath;
					public FAccessor(PathToSecurityRoleAndUserRoleReportRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SecurityRoleAndUserRoleReport.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// The role column is cached as a PathToPrincipalLink rooted at this row path,
					/// not as a PathToField.
					/// </summary>
					public PathToPrincipalLink RolePrincipalID {
						get {
							if (_BasePath._RolePrincipalID == null)
								_BasePath._RolePrincipalID = new PathToPrincipalLink(_BasePath, Schema.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID);
							return _BasePath._RolePrincipalID;
						}
					}
					/// <summary>
					/// UserID is cached in its own slot as a PathToUserLink, separate from the role
					/// link, so the two columns never share a path object.
					/// </summary>
					public PathToUserLink UserID {
						get {
							if (_BasePath._UserID == null)
								_BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.SecurityRoleAndUserRoleReport.F.UserID);
							return _BasePath._UserID;
						}
					}
				}
			}
			/// <summary>
			/// This link ends on a column that refers to a SecurityRoleAndUserRoleReport row, using
			/// the same lazy L and forwarding F as the other links.
			/// </summary>
			[M]
			public class PathToSecurityRoleAndUserRoleReportLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToSecurityRoleAndUserRoleReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast depends on NewPathToRow below returning this row type.
				/// </summary>
				public new PathToSecurityRoleAndUserRoleReportRow PathToReferencedRow {
					get {
						return (PathToSecurityRoleAndUserRoleReportRow)base.PathToReferencedRow;
					}
				}
				internal PathToSecurityRoleAndUserRoleReportLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSecurityRoleAndUserRoleReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Only Id is exposed through the linkage here, and it is built once in the
			/// constructor.
			/// </summary>
			public class LinkToSecurityRoleAndUserRoleReport {
				// Constants to allow specification of paths through the linkage that are not translatable
				public readonly PathToSecurityRoleAndUserRoleReportRow Id;
				public LinkToSecurityRoleAndUserRoleReport(DBI_Path referencing_path) {
					Id = new PathToSecurityRoleAndUserRoleReportRow(referencing_path.PathThroughLinkage(Schema.T.SecurityRoleAndUserRoleReport.F.Id));
				}
			}
			/// <summary>
			/// This row path has a single column slot, Id. Its accessor therefore creates at most
			/// one PathToField per row path.
			/// </summary>
			[M]
			public class PathToSingleRecordNoDataTableRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// The three constructors mirror those of the other row paths, so every
				/// construction route leads to the same DBI_PathToRow setup.
				/// </summary>
				internal PathToSingleRecordNoDataTableRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToSingleRecordNoDataTableRow(DBI_Table t) : base(t) { }
				internal PathToSingleRecordNoDataTableRow(DBI_PathToRow p) : base(p) { }
				[M]
				public class FAccessor {
					private readonly PathToSingleRecordNoDataTableRow _BasePath;
					public FAccessor(PathToSingleRecordNoDataTableRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// On first read, Id gets its path from the SingleRecordNoDataTable schema
					/// column, and later reads return the same instance.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SingleRecordNoDataTable.F.Id);
							return _BasePath._Id;
						}
					}
				}
			}
			/// <summary>
			/// This link ends on a column that refers to a SingleRecordNoDataTable row. It has the
			/// same lazy L, forwarding F and typed PathToReferencedRow as the other links.
			/// </summary>
			[M]
			public class PathToSingleRecordNoDataTableLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToSingleRecordNoDataTableRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public new PathToSingleRecordNoDataTableRow PathToReferencedRow {
					get {
						return (PathToSingleRecordNoDataTableRow)base.PathToReferencedRow;
					}
				}
				internal PathToSingleRecordNoDataTableLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Keeps the referenced row typed as PathToSingleRecordNoDataTableRow, which is
				/// what the cast in PathToReferencedRow expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSingleRecordNoDataTableRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// The constructor routes the referencing path through the linkage to Id, and the
			/// result is stored once in a readonly field.
			/// </summary>
			public class LinkToSingleRecordNoDataTable {
				// Constants to allow specification of paths through the linkage that are not translatable
				public readonly PathToSingleRecordNoDataTableRow Id;
				public LinkToSingleRecordNoDataTable(DBI_Path referencing_path) {
					Id = new PathToSingleRecordNoDataTableRow(referencing_path.PathThroughLinkage(Schema.T.SingleRecordNoDataTable.F.Id));
				}
			}
			[M]
			public partial class PathToCostCenterRow : DBI_PathToRow {
				/// <summary>
				/// These are the CostCenter column slots, declared next to the lazily made F
				/// accessor. They start null and hold one path per column once filled.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToField _GeneralLedgerAccount;
				/// <summary>
				/// The same lazy rule applies here: the first read creates the FAccessor for this
				/// row path, and later reads return that same object.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
		}
	}
}
