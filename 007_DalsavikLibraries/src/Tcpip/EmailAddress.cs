using System;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Tcpip {
	/// <summary>
	/// An e-mail address as written in a message header: "Description &lt;Address&gt;" or a bare address.
	/// </summary>
	public class EmailAddress {
		private static readonly Regex NameAndAddress = new Regex(GeneralKeyBuilder.I("^\\s*\"?(?<name>[^\"<]*?)\"?\\s*<(?<address>[^>]*)>"));
		/// <summary>
		/// The mailbox address, empty if the header had none.
		/// </summary>
		public readonly string Address;
		/// <summary>
		/// The display name, or the address when the header gives no name.
		/// </summary>
		public readonly string Description;
		public EmailAddress([Invariant] string headerValue) {
			Match m = NameAndAddress.Match(headerValue ?? string.Empty);
			if (m.Success) {
				Address = m.Groups[GeneralKeyBuilder.I("address")].Value.Trim();
				Description = m.Groups[GeneralKeyBuilder.I("name")].Value.Trim();
			} else
				Address = (headerValue ?? string.Empty).Trim();
			if (string.IsNullOrEmpty(Description))
				Description = Address;
		}
		public override string ToString() {
			return Description == Address ? Address : Strings.IFormat("\"{0}\" <{1}>", Description, Address);
		}
	}
	/// <summary>
	/// The quoted-printable content transfer encoding (RFC 2045).
	/// </summary>
	public static class QuotedPrintable {
		/// <summary>
		/// Decode quoted-printable text: "=XX" stands for the byte XX, and "=" at the end of a line joins it to the next.
		/// The bytes are read as UTF-8.
		/// </summary>
		public static string Decode(string encoded) {
			byte[] bytes = new byte[encoded.Length * 3];
			int n = 0;
			for (int i = 0; i < encoded.Length; ++i) {
				char c = encoded[i];
				if (c == '=' && i + 2 < encoded.Length && Uri.IsHexDigit(encoded[i + 1]) && Uri.IsHexDigit(encoded[i + 2])) {
					bytes[n++] = (byte)Convert.ToInt32(encoded.Substring(i + 1, 2), 16);
					i += 2;
				} else if (c == '=' && i + 1 < encoded.Length && (encoded[i + 1] == '\r' || encoded[i + 1] == '\n')) {
					i += encoded[i + 1] == '\r' && i + 2 < encoded.Length && encoded[i + 2] == '\n' ? 2 : 1;
				} else
					n += Encoding.UTF8.GetBytes(encoded, i, 1, bytes, n);
			}
			return Encoding.UTF8.GetString(bytes, 0, n);
		}
	}
}
