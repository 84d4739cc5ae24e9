using System.DirectoryServices;

namespace Dalsavik.Libraries.Tcpip {
	#region APP_PROTO_PORT

	/// <summary>
	/// POP3S and IMAP4S are declared in a different order from their numeric values, so enumerating
	/// the type yields them sorted by value rather than by source order.
	/// </summary>
	public enum Ports {
		// custom, preferred
		POP3	= 110,	// Mail post office (not secure)
		IMAP4	= 143,	// Mail inbox

		// custom, alternate
		POP3S	= 995,	// Mail post office (SSL)
		IMAP4S	= 993,	// Mail inbox (SSL)
		};

	#endregion
}
