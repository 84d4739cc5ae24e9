using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Tcpip {
	/// <summary>
	/// Handles reading and parsing email messages.
	/// </summary>
	public class EmailMessage {
		/// <summary>
		/// A string composed of two CR LF pairs
		/// </summary>
		public const string crlf2 = "\r\n\r\n";
		/// <summary>
		/// Special characters as defined by RFC 1521
		/// </summary>
		public const string especials = " ()<>@,;:<>/[]?.=\"";
		/// <summary>
		/// A string identifying that an email is encoded in "quoted-printable"
		/// </summary>
		public const string en_quoted_printable = "quoted-printable";
		/// <summary>
		/// A string identifying that an email is encoded in "base64"
		/// </summary>
		public const string en_base64 = "base64";

		/// <summary>
		/// Stores the beginning character position and ending character position of the header 
		/// portion of the email.
		/// </summary>
		protected Pair<int, int> pheader;
		/// <summary>
		/// Stores the beginning character position and ending character position of the body 
		/// portion of the email.
		/// </summary>
		protected Pair<int, int> pbody;
		/// <summary>
		/// A set of all the pairs formatted as "key : value" that appear in the header
		/// of the email.
		/// </summary>
		public Hashtable fields;
		/// <summary>
		/// The body of the email that has been decoded from its encoding scheme.
		/// <seealso cref="RawBody"/>
		/// </summary>
		protected string decodedBody = string.Empty;
		/// <summary>
		/// A set of all attached files that were attached to this email.
		/// </summary>
		public Hashtable attachments = new Hashtable();

		/// <summary>
		/// The email message to be parsed.
		/// </summary>
		protected string message;
		/// <summary>
		/// The constructor takes the full contents of an email, e.g. the result of ToString()
		/// on a MailMessage, and parses it into parts.
		/// <seealso cref="Parse"/>
		/// </summary>
		/// <param name="s">A string containing text that represents an email to be parsed.</param>
		public EmailMessage(string s) {
			message = s;
			// Parsing runs once, here; changing message later leaves fields, body positions and
			// attachments stale.
			Parse();
		}

		/// <summary>
		/// Returns an EmailAddress object <seealso cref="EmailAddress"/>, 
		/// setting the object to the source of the email.
		/// </summary>
		public EmailAddress From {
			get {
				return new EmailAddress(GetHeaderField("from"));
			}
		}

		/// <summary>
		/// Returns the subject of the email.
		/// </summary>
		public string Subject {
			get {
				return GetDecodedHeaderField("subject");
			}
		}

		/// <summary>
		/// Returns an EmailAddress object <seealso cref="EmailAddress"/>, 
		/// setting the object to the intended address of response email.
		/// </summary>
		public EmailAddress ReplyTo {
			get {
				return new EmailAddress(GetHeaderField("reply-to"));
			}
		}

		/// <summary>
		/// Returns the body of the email without any decoding applied to it.
		/// </summary>
		public string RawBody {
			get {
				return getSubstringFromMessage(pbody);
			}
		}

		/// <summary>
		/// Returns the raw header of the email.
		/// </summary>
		public string Header {
			get {
				return getSubstringFromMessage(pheader);
			}
		}

		/// <summary>
		/// Returns the calculated (decoded) body of the email. If no decoding is available, 
		/// the body is returned unchanged.
		/// </summary>
		public string Body {
			get {
				// An empty decoded body means no transfer encoding was recognised or decoding
				// produced nothing, so the raw text is returned.
				if (string.IsNullOrEmpty(decodedBody)) {
					return RawBody;
				}
				return decodedBody;
			}
		}

		/// <summary>
		/// Specifies how to convert an EmailMessage to a string.
		/// </summary>
		/// <returns>The string representation of the email.</returns>
		public override string ToString() {
			return message;
		}

		/// <summary>
		/// Returns the value portion of a header field as a string.
		/// <seealso cref="fields"/>
		/// </summary>
		/// <param name="field">The name of the header field desired.</param>
		/// <returns>The string as was obtained from a header attribute.</returns>
		public string GetHeaderField([Invariant]string field) {
			// The table is searched with the name as given but read with it lower-cased, so a
			// caller must pass a lower-case name or get an empty string.
			if (fields != null && fields.Contains(field)) {
				return fields[field.ToLower()].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the decoded value of a header field as a string. If the email is encoded in 
		/// base64 or quoted-print, a decoded string is returned; if no encoding is used, the string 
		/// is returned in its original format.
		/// <seealso cref="fields"/>
		/// <seealso cref="GetHeaderField"/>
		/// </summary>
		/// <param name="field">The name of the header field desired.</param>
		/// <returns>The decoded string.</returns>
		public string GetDecodedHeaderField([Invariant]string field) {
			string header = GetHeaderField(field);
			string s = string.Empty;
			// A token is a run of characters that are not whitespace, control characters or MIME
			// specials.
			string token = GeneralKeyBuilder.I("[^\\s\\u007F\\u0000-\\u001F\\u0080-\\u009F\\(\\)\\<\\>\\@,;:/\\[\\]\\?\\.=") + "\"" + GeneralKeyBuilder.I("]+");
			// Matches an encoded word such as =?utf-8?q?Caf=C3=A9?= and captures its charset,
			// encoding and text.
			string mimeChompingRegex = GeneralKeyBuilder.I("=\\?(?<charset>") + token + GeneralKeyBuilder.I(")\\?(?<encoding>") + token + GeneralKeyBuilder.I(")\\?(?<text>[^\\s\\?]*)\\?=");
			int currentPosition = 0;
			MatchCollection mc = Regex.Matches(header, mimeChompingRegex);
			foreach (Match match in mc) {
				// Plain text between encoded words is copied unchanged.
				s += header.Substring(currentPosition, match.Index - currentPosition);
				currentPosition = match.Index + match.Length;

				string charset = match.Groups[GeneralKeyBuilder.I("charset")].Value.ToLower();
				string encoding = match.Groups[GeneralKeyBuilder.I("encoding")].Value.ToLower();
				string encodedText = match.Groups[GeneralKeyBuilder.I("text")].Value;

				// Only single-letter encodings are decoded; longer or unknown ones are kept as
				// quoted text.
				if (encoding.Length == 1) {
					try {
						switch (encoding[0]) {
							case 'q':
								// In the Q form an underscore stands for a space and must be
								// replaced before quoted-printable decoding.
								encodedText = encodedText.Replace('_', ' ');
								s += QuotedPrintable.Decode(encodedText);
								break;
							case 'b':
								s += decodeBase64String(encodedText, charset);
								break;
							default:
								s += Strings.IFormat("'{0}'", encodedText);
								break;
						}
						continue;
					}
					catch (Exception e) {
						// A malformed encoded word is replaced by an error note instead of failing
						// the whole header.
						s += Strings.Format(KB.K("[Error: the field was not properly encoded; {0}]"), e.Message);
						continue;
					}
				}
				s += Strings.IFormat("'{0}'", encodedText);
			}
			// Adds whatever follows the last encoded word, or the whole header when none matched.
			return s + header.Substring(currentPosition, header.Length - currentPosition);
		}

		/// <summary>
		/// A full parsing of the email into the header, the body, and file attachments.
		/// </summary>
		public void Parse() {
			pheader = new Pair<int, int>(0, 0);
			pbody = new Pair<int, int>(0, 0);

			// A message that opens with a blank line has no header; the body starts after those
			// two characters.
			if (!message.StartsWith(GeneralKeyBuilder.I("\r\n"))) {
				int xcrlf2 = message.IndexOf(crlf2);
				// A separator at index 0 is not treated as a header end, so the whole message is
				// taken as header.
				if (xcrlf2 > 0) {
					pheader.Second = xcrlf2;
					// The pairs hold a start and a length, not an end: for a 100-character message
					// with the blank line at 40, the body is (44, 56).
					pbody = new Pair<int, int>(xcrlf2 + crlf2.Length, message.Length - xcrlf2 - crlf2.Length);
				}
				else {
					pheader.Second = message.Length;
				}
			}
			else {
				pbody = new Pair<int, int>(2, message.Length - 2);
			}

			fields = new Hashtable();
			if (pheader.Second > 0) {
				// A field value must start on a following line indented by a space or tab; text
				// after the colon on the same line is not captured.
				Regex r = new Regex(GeneralKeyBuilder.I("^(?<key>\\S+):(\\r\\n)?(?<value>([ \\t]+.*\\n)*)"), RegexOptions.Multiline);
				// Joins parameter lists folded after a semicolon back onto one line so their
				// values stay together.
				string headerText = Regex.Replace(message.Substring(pheader.First, pheader.Second), GeneralKeyBuilder.I(";\\s*\\r\\n\\s*"), ";");
				// The added newline lets the last header line match the pattern's line ending.
				MatchCollection mc = r.Matches(headerText + "\n");
				foreach (Match match in mc) {
					string fldName = match.Groups[GeneralKeyBuilder.I("key")].Value.Trim().ToLower();
					// Repeated names are stored as "name(1)", "name(1)(2)" and so on, because the
					// suffix is appended to the already suffixed name; after 99 tries further
					// copies are dropped.
					for (int i = 1; i < 100; i++) {
						if (fields.Contains(fldName)) {
							fldName += Strings.IFormat("({0})", i);
						}
						else {
							fields.Add(fldName, match.Groups[GeneralKeyBuilder.I("value")].Value.Trim());
							break;
						}
					}
				}

				string contentType = GetHeaderField("content-type");
				if (!string.IsNullOrEmpty(contentType)) {
					Match m1 = Regex.Match(contentType, GeneralKeyBuilder.I("multipart/([^;]*)"), RegexOptions.IgnoreCase);
					if (m1.Success) {
						Match m2 = Regex.Match(contentType, GeneralKeyBuilder.I("(?:boundary=") + GeneralKeyBuilder.I("\"") + GeneralKeyBuilder.I("([^") + GeneralKeyBuilder.I("\"") + GeneralKeyBuilder.I("]*)") + GeneralKeyBuilder.I("\"") + GeneralKeyBuilder.I(")|(?:boundary=([^;") + GeneralKeyBuilder.I("\"") + GeneralKeyBuilder.I("]*))"));
						if (m2.Success) {
							// Group 1 holds a quoted boundary and group 2 an unquoted one.
							string boundary = m2.Groups[1].Length > 0 ? m2.Groups[1].Value : m2.Groups[2].Value;

							if (boundary.Length > 0) {
								string escapedBoundary = Regex.Escape(boundary);
								// Everything after the closing boundary is discarded; without a
								// closing boundary no attachments are read.
								string[] split = Regex.Split(message, GeneralKeyBuilder.I("\r\n--") + escapedBoundary + GeneralKeyBuilder.I("--"));
								if (split.Length > 1) {
									// The first piece is the preamble before the first boundary,
									// so attachments start at index 1 and are keyed from 0.
									string[] split2 = Regex.Split(split[0], GeneralKeyBuilder.I("\r\n--") + escapedBoundary + GeneralKeyBuilder.I("\r\n"));
									attachments = new Hashtable();
									for (int i = 1; i < split2.Length; i++) {
										// Each part is parsed recursively as its own message.
										attachments.Add(i - 1, new EmailMessage(split2[i]));
									}
								}
							}
						}
					}
				}

				try {
					string encoding = GetHeaderField("content-transfer-encoding");
					if (!string.IsNullOrEmpty(encoding)) {
						if (string.Compare(encoding, GeneralKeyBuilder.I(en_quoted_printable), true) == 0) {
							decodedBody = QuotedPrintable.Decode(RawBody);
						}
						else if (string.Compare(encoding, GeneralKeyBuilder.I(en_base64), true) == 0) {
							string charset = null;
							// contentType may be empty here, since it is only checked on the
							// multipart path.
							Match m = Regex.Match(contentType, GeneralKeyBuilder.I("charset=([^;]*)"));
							if (m.Success) {
								charset = m.Groups[1].Value.Trim(new char[] { '"' });
							}
							decodedBody = decodeBase64String(RawBody, charset);
						}
					}
				}
				catch (Exception e) {
					// A decoding failure keeps any partly decoded text and appends an error note.
					decodedBody += Strings.Format(KB.K("[Error: the body was not properly encoded; {0}]"), e.Message);
				}
			}
		}

		private string getSubstringFromMessage(Pair<int, int> p) {
			// Pairs hold a start index and a length.
			return message.Substring(p.First, p.Second);
		}
		private string decodeBase64String(string encodedString, string charset) {
			EncoderReplacementFallback e = new EncoderReplacementFallback(GeneralKeyBuilder.I("(unknown"));
			DecoderReplacementFallback d = new DecoderReplacementFallback(GeneralKeyBuilder.I("(error"));
			byte[] o = Convert.FromBase64String(encodedString);
			if (string.IsNullOrEmpty(charset)) {
				// Without a charset the bytes are read as ASCII.
				return Encoding.ASCII.GetString(o);
			}
			// Characters the charset cannot map become the replacement strings instead of raising.
			return Encoding.GetEncoding(charset, e, d).GetString(o);
		}
	}
}
