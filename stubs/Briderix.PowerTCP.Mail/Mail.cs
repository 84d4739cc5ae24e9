// Stand-in for Briderix.PowerTCP.Mail (the PowerTCP mail component, not served as a package): the members TelvaLix's
// service calls to read its request mailbox by POP3 or IMAP, handing on to MailKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace Briderix.PowerTCP.Mail {
	public enum Security { None, SSL, StartTLS }
	public enum PopLoginMethod { Clear, Apop }
	public enum ImapResponseType { Status }
	public class ProtocolException : Exception {
		public ProtocolException(string message) : base(message) { }
	}
	/// <summary>
	/// One piece of the conversation with the server (Segment), or the exception that interrupted it.
	/// </summary>
	public class SegmentEventArgs : EventArgs {
		public readonly object Segment;
		public readonly Exception Exception;
		public SegmentEventArgs(object segment, Exception exception) {
			Segment = segment;
			Exception = exception;
		}
	}
	/// <summary>
	/// What Imap and Pop share: the connection with its Security, and the Trace of everything sent and received.
	/// </summary>
	public abstract class MailComponent : IDisposable {
		public Security Security { get; set; }
		/// <summary>
		/// When false, the login is the protocol's plain one (IMAP LOGIN, POP3 USER/PASS or APOP), never SASL AUTHENTICATE.
		/// </summary>
		public bool UseAuthentication { get; set; } = true;
		public event EventHandler<SegmentEventArgs> Trace;
		protected readonly MailService Client;
		protected MailComponent(Func<IProtocolLogger, MailService> newClient) {
			Client = newClient(new Tracer(this));
		}
		protected void Connect(string server, int serverPort, string client, int clientPort) {
			if (Client.IsConnected)
				return;
			if (client != null)
				Client.LocalEndPoint = new IPEndPoint(IPAddress.Parse(client), clientPort);
			try {
				Client.Connect(server, serverPort, Security == Security.SSL ? SecureSocketOptions.SslOnConnect : Security == Security.StartTLS ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
			} catch (Exception e) {
				Trace?.Invoke(this, new SegmentEventArgs(null, e));
				throw;
			}
			if (!UseAuthentication)
				Client.AuthenticationMechanisms.Clear();
		}
		public virtual void Logout() {
			Client.Disconnect(true);
		}
		public virtual void Dispose() {
			Client.Dispose();
		}
		internal static string Read(Stream s) {
			using (s)
			using (StreamReader r = new StreamReader(s, Encoding.UTF8))
				return r.ReadToEnd();
		}
		class Tracer : IProtocolLogger {
			readonly MailComponent owner;
			public Tracer(MailComponent owner) { this.owner = owner; }
			public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }
			public void LogConnect(Uri uri) { owner.Trace?.Invoke(owner, new SegmentEventArgs(uri + "\r\n", null)); }
			public void LogClient(byte[] buffer, int offset, int count) { owner.Trace?.Invoke(owner, new SegmentEventArgs(Encoding.UTF8.GetString(buffer, offset, count), null)); }
			public void LogServer(byte[] buffer, int offset, int count) { LogClient(buffer, offset, count); }
			public void Dispose() { }
		}
	}
	public class ImapResponse {
		public readonly ImapResponseType ResponseType = ImapResponseType.Status;
		public readonly ImapStatus Status;
		readonly string text;
		public ImapResponse(ImapStatus status, string text) {
			Status = status;
			this.text = text;
		}
		public override string ToString() {
			return Status.ToString().ToUpperInvariant() + " " + text;
		}
	}
	public class Imap : MailComponent {
		public Imap() : base(logger => new ImapClient(logger)) { }
		/// <summary>
		/// Connects and logs in; a refused login comes back as a NO response.
		/// </summary>
		public ImapResponse Login(string server, int serverPort, string client, int clientPort, string username, string password) {
			Connect(server, serverPort, client, clientPort);
			try {
				Client.Authenticate(username, password);
			} catch (AuthenticationException e) {
				return new ImapResponse(ImapStatus.No, e.Message);
			}
			return new ImapResponse(ImapStatus.Ok, "LOGIN completed");
		}
		public MailboxCollection Mailboxes { get { return new MailboxCollection((ImapClient)Client); } }
		Mailbox currentMailbox;
		/// <summary>
		/// Setting it selects the mailbox for reading and writing.
		/// </summary>
		public Mailbox CurrentMailbox {
			get { return currentMailbox; }
			set {
				value.Folder.Open(FolderAccess.ReadWrite);
				currentMailbox = value;
			}
		}
	}
	public class MailboxCollection {
		readonly ImapClient client;
		internal MailboxCollection(ImapClient client) { this.client = client; }
		public Mailbox this[string name] { get { return new Mailbox(client.GetFolder(name)); } }
	}
	public class Mailbox {
		internal readonly IMailFolder Folder;
		internal Mailbox(IMailFolder folder) { Folder = folder; }
		public List<ImapMessage> Messages { get { return Enumerable.Range(0, Folder.Count).Select(i => new ImapMessage(Folder, i)).ToList(); } }
		/// <summary>
		/// Removes the messages marked for deletion (EXPUNGE).
		/// </summary>
		public void Purge() {
			Folder.Expunge();
		}
	}
	public class ImapMessage {
		readonly IMailFolder folder;
		readonly int index;
		bool delete;
		internal ImapMessage(IMailFolder folder, int index) {
			this.folder = folder;
			this.index = index;
		}
		/// <summary>
		/// The whole message as the server holds it, once Get has fetched it.
		/// </summary>
		public string Message { get; private set; }
		public ImapMessage Get() {
			Message = MailComponent.Read(folder.GetStream(index, string.Empty));
			return this;
		}
		/// <summary>
		/// Sets or clears the message's \Deleted flag; Mailbox.Purge removes it.
		/// </summary>
		public bool Delete {
			get { return delete; }
			set {
				folder.Store(index, new StoreFlagsRequest(value ? StoreAction.Add : StoreAction.Remove, MessageFlags.Deleted) { Silent = true });
				delete = value;
			}
		}
	}
	public class Pop : MailComponent {
		/// <summary>
		/// When true, Dispose ends the session with QUIT, which commits the deletions; when false they are committed only
		/// by Logout.
		/// </summary>
		public bool AutoLogout { get; set; } = true;
		/// <summary>
		/// When true, Get marks each message it fetches for deletion.
		/// </summary>
		public bool AutoDelete { get; set; }
		public PopMessage[] Messages { get; private set; }
		public Pop() : base(logger => new Pop3Client(logger)) { }
		public void Login(string server, int serverPort, string client, int clientPort, string username, string password, PopLoginMethod method) {
			Connect(server, serverPort, client, clientPort);
			Pop3Client pop3 = (Pop3Client)Client;
			if (method == PopLoginMethod.Clear)
				pop3.Capabilities &= ~Pop3Capabilities.Apop;
			else if ((pop3.Capabilities & Pop3Capabilities.Apop) == 0)
				throw new ProtocolException("This server does not appear to support APOP");
			pop3.Authenticate(username, password);
			Messages = Enumerable.Range(0, pop3.Count).Select(i => new PopMessage(this, pop3, i)).ToArray();
		}
		public override void Dispose() {
			if (AutoLogout && Client.IsConnected)
				Logout();
			base.Dispose();
		}
	}
	public class PopMessage {
		readonly Pop owner;
		readonly Pop3Client pop3;
		readonly int index;
		bool delete;
		internal PopMessage(Pop owner, Pop3Client pop3, int index) {
			this.owner = owner;
			this.pop3 = pop3;
			this.index = index;
		}
		public string Message { get; private set; }
		public PopMessage Get() {
			Message = MailComponent.Read(pop3.GetStream(index));
			if (owner.AutoDelete)
				Delete = true;
			return this;
		}
		/// <summary>
		/// Marks the message for deletion (DELE); the server removes it when the session ends with QUIT.
		/// </summary>
		public bool Delete {
			get { return delete; }
			set {
				if (value && !delete)
					pop3.DeleteMessage(index);
				delete = value;
			}
		}
	}
}
