using System;

namespace Dalsavik.Libraries.Tcpip {
	/// <summary>
	/// Contract shared by mail-retrieval clients. Members already carry their own documentation, so
	/// this covers how they fit together: the expected call order is Connect, then Login, then
	/// NumMessages, GetMessage or DeleteMessage, then Logout, then Disconnect. The index accepted
	/// by GetMessage and DeleteMessage is defined by each implementation, so callers should not
	/// assume whether it is zero- or one-based. Disposal comes from IDisposable; TraceContent
	/// collects sent and received text for troubleshooting, so it may include the credentials
	/// passed to Login.
	/// </summary>
	public interface ISimpleMailClient : IDisposable {
		/// <summary>This is an read-only property returning a constant string denoting
		/// the kind of email client being used (e.g. "POP3", "IMAP").</summary>
		/// <value>A constant string denoting the kind of email client being used (e.g. "POP3", "IMAP").</value>
		string ClientType { get; }

		/// <summary>This is an read-only property returning a constant int denoting
		/// the default port used by the derived class.</summary>
		/// <value>An int denoting the default port used by the derived class.</value>
		int DefaultPort { get; }

		/// <summary>
		/// A read-only StringBuilder containing the stuff sent and received over the email connection.
		/// This can be used to find out what the email library is doing, and is intended for troubleshooting.
		/// </summary>
		/// <value>A read-only StringBuilder containing the stuff sent and received over the email connection.</value>
		System.Text.StringBuilder TraceContent { get; }

		/// <summary>Connects to the server with the specified name and port.</summary>
		/// <param name="serv">The name of the server to connect to.</param>
		/// <param name="port">The port of the server to use.</param>
		void Connect(string serv, int port);

		/// <summary>Disconnects from the server. 
		/// You should only disconnect after you have already logged off.</summary>
		void Disconnect();

		/// <summary>This method authenticates the user onto the server. If the login failes, an Exception is thrown.</summary>
		/// <param name="user">The username to use.</param>
		/// <param name="pass">The password to use.</param>
		/// <param name="mailbox">The mailbox to use.</param>
		void Login(string user, string pass, string mailbox);

		/// <summary>Does whatever it takes to log out and invalidate the connection. 
		/// This method should be called before disconnecting.</summary>
		void Logout();

		/// <summary>Returns the number of messages in the connected email account.</summary>
		int NumMessages();

		/// <summary>Returns the message in the specified array location in non-Base64 encoding.</summary>
		/// <param name="i">The location of the message to fetch</param>
		/// <returns>A string of the message in textual form, not encoded in Base64.</returns>
		string GetMessage(int i);

		/// <summary>Deletes the message at the specified array location on the email server.</summary>
		/// <param name="i">The location of the message to delete.</param>
		void DeleteMessage(int i);
	} // ISimpleMailClient
} // Dalsavik.Libraries.Tcpip
