using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Security;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#region dsMB Schema
		public partial class PathClass {
		public partial class PathToSettingsAdministrationRow : DBI_PathToRow {
			public partial class FAccessor {
				public PathClass.PathToField IsDefault {
					get {
						if (_BasePath._IsDefault == null)
							_BasePath._IsDefault = new PathClass.PathToField(_BasePath, Schema.T.SettingsAdministration.F.IsDefault);
						return _BasePath._IsDefault;
					}
				}
				public PathClass.PathToField Size {
					get {
						if (_BasePath._Size == null)
							_BasePath._Size = new PathClass.PathToField(_BasePath, Schema.T.SettingsAdministration.F.Size);
						return _BasePath._Size;
					}
				}
			}
		}
		[Invariant()]
		public class PathToSettingsAdministrationLink : DBI_Path {
			private PathClass.LAccessor _L;
			public PathClass.LAccessor L {
				get {
					if (_L == null)
						_L = new PathClass.LAccessor(this);
					return _L;
				}
			}
			public PathClass.PathToSettingsAdministrationRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new PathClass.PathToSettingsAdministrationRow PathToReferencedRow {
				get { return (PathClass.PathToSettingsAdministrationRow)base.PathToReferencedRow; }
			}
			internal PathToSettingsAdministrationLink(DBI_PathToRow rootPath, DBI_Column c)
				: base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathClass.PathToSettingsAdministrationRow(rootTableSchema, columns);
			}
		}
		public class LinkToSettingsAdministration {
			public readonly PathClass.PathToSettingsAdministrationRow Id;
			public LinkToSettingsAdministration(DBI_Path referencing_path) {
				Id = new PathClass.PathToSettingsAdministrationRow(referencing_path.PathThroughLinkage(Schema.T.SettingsAdministration.F.Id));
			}
		}
		[Invariant()]
		public class PathToCustomRoleRow : DBI_PathToRow {
			private FAccessor _F;
			private PathClass.PathToField _Id;
			private PathClass.PathToPrincipalLink _PrincipalID;
			private PathClass.PathToField _Code;
			private PathClass.PathToField _Desc;
			private PathClass.PathToField _Comment;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PathToCustomRoleRow(DBI_Table t, DBI_Column[] cols)
				: base(t, cols) {
			}
			internal PathToCustomRoleRow(DBI_Table t)
				: base(t) {
			}
			internal PathToCustomRoleRow(DBI_PathToRow p)
				: base(p) {
			}
			[Invariant()]
			public class FAccessor {
				readonly PathToCustomRoleRow _BasePath;
				public FAccessor(PathToCustomRoleRow basePath) {
					_BasePath = basePath;
				}
				public PathClass.PathToField Id {
					get {
						if (_BasePath._Id == null)
							_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.CustomRole.F.Id);
						return _BasePath._Id;
					}
				}
				public PathClass.PathToPrincipalLink PrincipalID {
					get {
						if (_BasePath._PrincipalID == null)
							_BasePath._PrincipalID = new PathClass.PathToPrincipalLink(_BasePath, Schema.T.CustomRole.F.PrincipalID);
						return _BasePath._PrincipalID;
					}
				}
				public PathClass.PathToField Code {
					get {
						if (_BasePath._Code == null)
							_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.CustomRole.F.Code);
						return _BasePath._Code;
					}
				}
				public PathClass.PathToField Desc {
					get {
						if (_BasePath._Desc == null)
							_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.CustomRole.F.Desc);
						return _BasePath._Desc;
					}
				}
				public PathClass.PathToField Comment {
					get {
						if (_BasePath._Comment == null)
							_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.CustomRole.F.Comment);
						return _BasePath._Comment;
					}
				}
			}
		}
		[Invariant()]
		public class PathToCustomRoleLink : DBI_Path {
			private PathClass.LAccessor _L;
			public PathClass.LAccessor L {
				get {
					if (_L == null)
						_L = new PathClass.LAccessor(this);
					return _L;
				}
			}
			public PathClass.PathToCustomRoleRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new PathClass.PathToCustomRoleRow PathToReferencedRow {
				get { return (PathClass.PathToCustomRoleRow)base.PathToReferencedRow; }
			}
			internal PathToCustomRoleLink(DBI_PathToRow rootPath, DBI_Column c)
				: base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathClass.PathToCustomRoleRow(rootTableSchema, columns);
			}
		}
		public class LinkToCustomRole {
			public readonly PathClass.PathToCustomRoleRow Id;
			public readonly PathClass.PathToCustomRoleRow Code;
			public LinkToCustomRole(DBI_Path referencing_path) {
				Id = new PathClass.PathToCustomRoleRow(referencing_path.PathThroughLinkage(Schema.T.CustomRole.F.Id));
				Code = new PathClass.PathToCustomRoleRow(referencing_path.PathThroughLinkage(Schema.T.CustomRole.F.Code));
			}
		}
		[Invariant()]
		public class PathToContactRow : DBI_PathToRow {
			private FAccessor _F;
			private PathClass.PathToField _Id;
			private PathClass.PathToField _Code;
			private PathClass.PathToField _Hidden;
			private PathClass.PathToField _Comment;
			private PathClass.PathToField _BusinessPhone;
			private PathClass.PathToField _FaxPhone;
			private PathClass.PathToField _HomePhone;
			private PathClass.PathToField _PagerPhone;
			private PathClass.PathToField _MobilePhone;
			private PathClass.PathToField _Email;
			private PathClass.PathToField _AlternateEmail;
			private PathClass.PathToField _WebURL;
			private PathClass.PathToField _LDAPGuid;
			private PathClass.PathToLocationLink _LocationID;
			private PathClass.PathToField _PreferredLanguage;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PathToContactRow(DBI_Table t, DBI_Column[] cols)
				: base(t, cols) {
			}
			internal PathToContactRow(DBI_Table t)
				: base(t) {
			}
			internal PathToContactRow(DBI_PathToRow p)
				: base(p) {
			}
			[Invariant()]
			public class FAccessor {
				readonly PathToContactRow _BasePath;
				public FAccessor(PathToContactRow basePath) {
					_BasePath = basePath;
				}
				public PathClass.PathToField Id {
					get {
						if (_BasePath._Id == null)
							_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.Id);
						return _BasePath._Id;
					}
				}
				public PathClass.PathToField Code {
					get {
						if (_BasePath._Code == null)
							_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.Code);
						return _BasePath._Code;
					}
				}
				public PathClass.PathToField Hidden {
					get {
						if (_BasePath._Hidden == null)
							_BasePath._Hidden = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.Hidden);
						return _BasePath._Hidden;
					}
				}
				public PathClass.PathToField Comment {
					get {
						if (_BasePath._Comment == null)
							_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.Comment);
						return _BasePath._Comment;
					}
				}
				public PathClass.PathToField BusinessPhone {
					get {
						if (_BasePath._BusinessPhone == null)
							_BasePath._BusinessPhone = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.BusinessPhone);
						return _BasePath._BusinessPhone;
					}
				}
				public PathClass.PathToField FaxPhone {
					get {
						if (_BasePath._FaxPhone == null)
							_BasePath._FaxPhone = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.FaxPhone);
						return _BasePath._FaxPhone;
					}
				}
				public PathClass.PathToField HomePhone {
					get {
						if (_BasePath._HomePhone == null)
							_BasePath._HomePhone = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.HomePhone);
						return _BasePath._HomePhone;
					}
				}
				public PathClass.PathToField PagerPhone {
					get {
						if (_BasePath._PagerPhone == null)
							_BasePath._PagerPhone = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.PagerPhone);
						return _BasePath._PagerPhone;
					}
				}
				public PathClass.PathToField MobilePhone {
					get {
						if (_BasePath._MobilePhone == null)
							_BasePath._MobilePhone = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.MobilePhone);
						return _BasePath._MobilePhone;
					}
				}
				public PathClass.PathToField Email {
					get {
						if (_BasePath._Email == null)
							_BasePath._Email = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.Email);
						return _BasePath._Email;
					}
				}
				public PathClass.PathToField AlternateEmail {
					get {
						if (_BasePath._AlternateEmail == null)
							_BasePath._AlternateEmail = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.AlternateEmail);
						return _BasePath._AlternateEmail;
					}
				}
				public PathClass.PathToField WebURL {
					get {
						if (_BasePath._WebURL == null)
							_BasePath._WebURL = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.WebURL);
						return _BasePath._WebURL;
					}
				}
				public PathClass.PathToField LDAPGuid {
					get {
						if (_BasePath._LDAPGuid == null)
							_BasePath._LDAPGuid = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.LDAPGuid);
						return _BasePath._LDAPGuid;
					}
				}
				public PathClass.PathToLocationLink LocationID {
					get {
						if (_BasePath._LocationID == null)
							_BasePath._LocationID = new PathClass.PathToLocationLink(_BasePath, Schema.T.Contact.F.LocationID);
						return _BasePath._LocationID;
					}
				}
				public PathClass.PathToField PreferredLanguage {
					get {
						if (_BasePath._PreferredLanguage == null)
							_BasePath._PreferredLanguage = new PathClass.PathToField(_BasePath, Schema.T.Contact.F.PreferredLanguage);
						return _BasePath._PreferredLanguage;
					}
				}
			}
		}
		[Invariant()]
		public class PathToContactLink : DBI_Path {
			private PathClass.LAccessor _L;
			public PathClass.LAccessor L {
				get {
					if (_L == null)
						_L = new PathClass.LAccessor(this);
					return _L;
				}
			}
			public PathClass.PathToContactRow.FAccessor F {
				get {
					return PathToReferencedRow.F;
				}
			}
			public new PathClass.PathToContactRow PathToReferencedRow {
				get { return (PathClass.PathToContactRow)base.PathToReferencedRow; }
			}
			internal PathToContactLink(DBI_PathToRow rootPath, DBI_Column c)
				: base(rootPath, c) {
			}
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new PathClass.PathToContactRow(rootTableSchema, columns);
			}
		}
		public class LinkToContact {
			public readonly PathClass.PathToContactRow Id;
			public LinkToContact(DBI_Path referencing_path) {
				Id = new PathClass.PathToContactRow(referencing_path.PathThroughLinkage(Schema.T.Contact.F.Id));
			}
		}
		[Invariant()]
		public partial class PathToServiceConfigurationRow : DBI_PathToRow {
			private FAccessor _F;
			private PathClass.PathToField _Id;
			private PathClass.PathToField _Code;
			private PathClass.PathToField _Desc;
			private PathClass.PathToField _Comment;
			private PathClass.PathToField _TelvaLixRemoteURL;
			private PathClass.PathToField _HtmlEmailNotification;
			private PathClass.PathToField _NotificationInterval;
			private PathClass.PathToField _ReturnEmailDisplayName;
			private PathClass.PathToField _ReturnEmailAddress;
			private PathClass.PathToField _AutomaticallyCreateRequestors;
			private PathClass.PathToField _AutomaticallyCreateRequestorsFromLDAP;
			private PathClass.PathToField _AutomaticallyCreateRequestorsFromEmail;
			private PathClass.PathToField _ManualProcessingTimeAllowance;
			private PathClass.PathToField _WakeUpInterval;
			private PathClass.PathToField _Encryption;
			private PathClass.PathToField _MailServerType;
			private PathClass.PathToField _MailAuthenticationType;
			private PathClass.PathToField _ProcessNotificationEmail;
			private PathClass.PathToField _ProcessRequestorIncomingEmail;
			private PathClass.PathToField _MailServer;
			private PathClass.PathToField _MailPort;
			private PathClass.PathToField _MailUserName;
			private PathClass.PathToField _MailboxName;
			private PathClass.PathToField _MailEncryptedPassword;
			private PathClass.PathToField _MailEncryptedClientSecret;
			private PathClass.PathToField _MailClientCertificateName;
			private PathClass.PathToField _MailClientID;
			private PathClass.PathToField _MaxMailSize;
			private PathClass.PathToField _SMTPServer;
			private PathClass.PathToField _SMTPPort;
			private PathClass.PathToField _SMTPUseSSL;
			private PathClass.PathToField _SMTPCredentialType;
			private PathClass.PathToField _SMTPUserDomain;
			private PathClass.PathToField _SMTPUserName;
			private PathClass.PathToField _SMTPEncryptedPassword;
			private PathClass.PathToField _ServiceMachineName;
			private PathClass.PathToField _SqlUserid;
			private PathClass.PathToField _ServiceAccountName;
			private PathClass.PathToField _InstalledServiceVersion;
			private PathClass.PathToField _AcceptAutoCreateEmailPattern;
			private PathClass.PathToField _RejectAutoCreateEmailPattern;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PathToServiceConfigurationRow(DBI_Table t, DBI_Column[] cols)
				: base(t, cols) {
			}
			internal PathToServiceConfigurationRow(DBI_Table t)
				: base(t) {
			}
			internal PathToServiceConfigurationRow(DBI_PathToRow p)
				: base(p) {
			}
			[Invariant()]
			public partial class FAccessor {
				readonly PathToServiceConfigurationRow _BasePath;
				public FAccessor(PathToServiceConfigurationRow basePath) {
					_BasePath = basePath;
				}
				public PathClass.PathToField Id {
					get {
						if (_BasePath._Id == null)
							_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.Id);
						return _BasePath._Id;
					}
				}
				public PathClass.PathToField Code {
					get {
						if (_BasePath._Code == null)
							_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.Code);
						return _BasePath._Code;
					}
				}
				public PathClass.PathToField Desc {
					get {
						if (_BasePath._Desc == null)
							_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.Desc);
						return _BasePath._Desc;
					}
				}
				public PathClass.PathToField Comment {
					get {
						if (_BasePath._Comment == null)
							_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.Comment);
						return _BasePath._Comment;
					}
				}

				public PathClass.PathToField TelvaLixRemoteURL {
					get {
						if (_BasePath._TelvaLixRemoteURL == null)
							_BasePath._TelvaLixRemoteURL = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.TelvaLixRemoteURL);
						return _BasePath._TelvaLixRemoteURL;
					}
				}
				public PathClass.PathToField HtmlEmailNotification {
					get {
						if (_BasePath._HtmlEmailNotification == null)
							_BasePath._HtmlEmailNotification = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.HtmlEmailNotification);
						return _BasePath._HtmlEmailNotification;
					}
				}
				public PathClass.PathToField NotificationInterval {
					get {
						if (_BasePath._NotificationInterval == null)
							_BasePath._NotificationInterval = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.NotificationInterval);
						return _BasePath._NotificationInterval;
					}
				}
				public PathClass.PathToField ReturnEmailDisplayName {
					get {
						if (_BasePath._ReturnEmailDisplayName == null)
							_BasePath._ReturnEmailDisplayName = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ReturnEmailDisplayName);
						return _BasePath._ReturnEmailDisplayName;
					}
				}
				public PathClass.PathToField ReturnEmailAddress {
					get {
						if (_BasePath._ReturnEmailAddress == null)
							_BasePath._ReturnEmailAddress = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ReturnEmailAddress);
						return _BasePath._ReturnEmailAddress;
					}
				}
				public PathClass.PathToField AutomaticallyCreateRequestors {
					get {
						if (_BasePath._AutomaticallyCreateRequestors == null)
							_BasePath._AutomaticallyCreateRequestors = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestors);
						return _BasePath._AutomaticallyCreateRequestors;
					}
				}
				public PathClass.PathToField AutomaticallyCreateRequestorsFromLDAP {
					get {
						if (_BasePath._AutomaticallyCreateRequestorsFromLDAP == null)
							_BasePath._AutomaticallyCreateRequestorsFromLDAP = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestorsFromLDAP);
						return _BasePath._AutomaticallyCreateRequestorsFromLDAP;
					}
				}
				public PathClass.PathToField AutomaticallyCreateRequestorsFromEmail {
					get {
						if (_BasePath._AutomaticallyCreateRequestorsFromEmail == null)
							_BasePath._AutomaticallyCreateRequestorsFromEmail = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.AutomaticallyCreateRequestorsFromEmail);
						return _BasePath._AutomaticallyCreateRequestorsFromEmail;
					}
				}
				public PathClass.PathToField ManualProcessingTimeAllowance {
					get {
						if (_BasePath._ManualProcessingTimeAllowance == null)
							_BasePath._ManualProcessingTimeAllowance = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.ManualProcessingTimeAllowance);
						return _BasePath._ManualProcessingTimeAllowance;
					}
				}
				public PathClass.PathToField WakeUpInterval {
					get {
						if (_BasePath._WakeUpInterval == null)
							_BasePath._WakeUpInterval = new PathClass.PathToField(_BasePath, Schema.T.ServiceConfiguration.F.WakeUpInterval);
						return _BasePath._WakeUpInterval;
					}
				}
			}
		}
		}
		#endregion
	}
}
