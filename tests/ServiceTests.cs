using System;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using Briderix.PowerTCP.Mail;
using Dalsavik.Libraries.Tcpip;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// The service's mail retrieval through the Briderix.PowerTCP.Mail stand-in, driven as RequestProcessor's adapters drive
	/// it, against the local mail server of build/mailserver.sh (user telvalix, password secret, on 127.0.0.1).
	/// </summary>
	public class ServiceTests
	{
		const string Server = "127.0.0.1", User = "telvalix", Password = "secret";

		/// <summary>Empties the service mailbox, then mails it two requests and waits until both are delivered.</summary>
		static void MailTwoRequests()
		{
			using (var pop = new Pop()) {
				pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Clear);
				foreach (var m in pop.Messages)
					m.Delete = true;
				pop.Logout();
			}
			using (var smtp = new System.Net.Mail.SmtpClient(Server, 25))
				for (int i = 1; i <= 2; ++i)
					smtp.Send(new MailMessage("\"Jo Requestor\" <requestor@localhost>", "telvalix@localhost", "Request " + i, "Leaking tap " + i));
			for (var until = DateTime.Now.AddSeconds(30); ; Thread.Sleep(300)) {
				using (var pop = new Pop()) {
					pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Clear);
					if (pop.Messages.Length == 2 || DateTime.Now > until)
						return;
				}
			}
		}

		[Fact]
		public void ImapReadsAndPurgesTheMailbox()
		{
			MailTwoRequests();
			using (var imap = new Imap { Security = Security.None, UseAuthentication = false }) {
				var r = imap.Login(Server, 143, null, 0, User, Password);
				Assert.True(r.ResponseType == ImapResponseType.Status && r.Status == ImapStatus.Ok, r.ToString());
				imap.CurrentMailbox = imap.Mailboxes["INBOX"];
				Assert.Equal(2, imap.CurrentMailbox.Messages.Count);
				for (int i = 1; i <= 2; ++i) {
					var mm = new EmailMessage(imap.CurrentMailbox.Messages[i - 1].Get().Message.ToString());
					Assert.Equal("requestor@localhost", mm.From.Address);
					Assert.Equal("Request " + i, mm.Subject);
					imap.CurrentMailbox.Messages[i - 1].Delete = true;
				}
				imap.CurrentMailbox.Purge();
				Assert.Empty(imap.CurrentMailbox.Messages);
				imap.Logout();
			}
		}

		[Fact]
		public void PopFallsBackFromApopAndDeletesOnlyOnLogout()
		{
			MailTwoRequests();
			var traced = new System.Text.StringBuilder();
			using (var pop = new Pop { UseAuthentication = false, AutoLogout = false, AutoDelete = false }) {
				pop.Trace += (sender, e) => traced.Append(e.Segment);
				// dovecot offers no APOP: the adapter relies on this exact message to fall back to a clear login.
				var err = Assert.Throws<ProtocolException>(() => pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Apop));
				Assert.Equal("This server does not appear to support APOP", err.Message);
				pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Clear);
				Assert.Equal(2, pop.Messages.Length);
				Assert.Equal("Request 1", new EmailMessage(pop.Messages[0].Get().Message.ToString()).Subject);
				pop.Messages[0].Delete = true;
				// Disposed without Logout (as when retrieval fails): the server keeps the message.
			}
			Assert.Contains("USER telvalix", traced.ToString());
			using (var pop = new Pop { AutoLogout = false }) {
				pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Clear);
				Assert.Equal(2, pop.Messages.Length);
				foreach (var m in pop.Messages)
					m.Delete = true;
				pop.Logout();
			}
			using (var pop = new Pop()) {
				pop.Login(Server, 110, null, 0, User, Password, PopLoginMethod.Clear);
				Assert.Empty(pop.Messages);
			}
		}
	}
}
