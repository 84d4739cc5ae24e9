using System;
using System.Net;
using System.Net.Mail;
using Dalsavik.TelvaLix.Database.Service;

namespace Dalsavik.TelvaLix.ServiceWorker {
	/// <summary>
	/// Sends the service's mail from its return address through the SMTP server named in the service configuration.
	/// </summary>
	public class SMTPClient : IDisposable {
		readonly SmtpClient client;
		readonly bool html;
		readonly MailAddress from;
		public SMTPClient(TelvaLixServiceConfiguration config, bool html, MailAddress from) {
			this.html = html;
			this.from = from;
			client = new SmtpClient(config.SMTPServer, config.SMTPPort) { EnableSsl = config.SMTPUseSSL };
			if (config.SMTPUserName != null)
				client.Credentials = new NetworkCredential(config.SMTPUserName, config.SMTPEncryptedPassword == null ? string.Empty : ServicePassword.Decode(config.SMTPEncryptedPassword), config.SMTPUserDomain);
		}
		public MailMessage NewMailMessage(MailAddress to) {
			return new MailMessage(from, to) { IsBodyHtml = html };
		}
		public void Send(MailMessage m) {
			client.Send(m);
		}
		public void Dispose() {
			client.Dispose();
		}
	}
}
