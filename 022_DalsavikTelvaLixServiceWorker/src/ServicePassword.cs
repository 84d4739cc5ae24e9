using System.Text;

namespace Dalsavik.TelvaLix.Database.Service {
	/// <summary>
	/// The service's mail passwords as the ServiceConfiguration record stores them (MailEncryptedPassword, SMTPEncryptedPassword).
	/// No code writes them encrypted: Decode takes the stored bytes as the password's text.
	/// </summary>
	public static class ServicePassword {
		public static string Decode(byte[] stored) {
			return Encoding.UTF8.GetString(stored);
		}
	}
}
