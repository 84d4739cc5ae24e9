using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database.Service {
	/// <summary>
	/// The TelvaLix service as the organization's ServiceConfiguration record describes it: the record whose Code (the service
	/// name) is given, or the only record if none is given. Without such a record the service does not exist.
	/// </summary>
	public class TelvaLixServiceConfiguration : IServiceConfiguration {
		private readonly dsMB.ServiceConfigurationRow Row;
		public TelvaLixServiceConfiguration(XAFClient db, [Invariant]string serviceCode) {
			var ds = new dsMB(db);
			ds.EnsureDataTableExists(dsMB.Schema.T.ServiceConfiguration);
			db.ViewAdditionalRows(ds, dsMB.Schema.T.ServiceConfiguration, serviceCode == null ? null : new SqlExpression(dsMB.Path.T.ServiceConfiguration.F.Code).Eq(SqlExpression.Constant(serviceCode)));
			if (ds.T.ServiceConfiguration.Rows.Count == 1)
				Row = (dsMB.ServiceConfigurationRow)ds.T.ServiceConfiguration.Rows[0];
		}
		public string ServiceName => Row?.F.Code;
		public string ServiceMachineName => Row?.F.ServiceMachineName;
		public bool Exists => ServiceName != null && ServiceMachineName != null;
		public sbyte MailServerType => Row.F.MailServerType;
		public string MailServer => Row.F.MailServer;
		public int MailPort => Row.F.MailPort ?? 0;
		public string MailUserName => Row.F.MailUserName;
		public string MailboxName => Row.F.MailboxName;
		public byte[] MailEncryptedPassword => Row.F.MailEncryptedPassword;
		public bool AutomaticallyCreateRequestors => Row.F.AutomaticallyCreateRequestors;
		public bool HtmlEmailNotification => Row.F.HtmlEmailNotification;
		public string ReturnEmailAddress => Row.F.ReturnEmailAddress;
		public string ReturnEmailDisplayName => Row.F.ReturnEmailDisplayName;
		public string SMTPServer => Row.F.SMTPServer;
		public int SMTPPort => Row.F.SMTPPort;
		public bool SMTPUseSSL => Row.F.SMTPUseSSL;
		public string SMTPUserDomain => Row.F.SMTPUserDomain;
		public string SMTPUserName => Row.F.SMTPUserName;
		public byte[] SMTPEncryptedPassword => Row.F.SMTPEncryptedPassword;
		public string RequestorNotificationSubjectPrefix => Row.F.RequestorNotificationSubjectPrefix;
		/// <summary>
		/// No interval (null) is zero: the service then wakes up only when it starts or is asked.
		/// </summary>
		public System.TimeSpan WakeUpInterval => Row.IsNull(((dsMB.ServiceConfigurationDataTable)Row.Table).F.WakeUpInterval) ? System.TimeSpan.Zero : Row.F.WakeUpInterval;
	}
}
