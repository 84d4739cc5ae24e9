using System;
using System.Linq;
using System.Net.Mail;
using System.Text;

namespace Dalsavik.Libraries
{
	public static class Mail
	{
		public static MailAddress MailAddress(string from)
		{
			try
			{
				// try to create this normally, everything syntactically correct
				return new MailAddress(from);
			}
			catch (System.Exception)
			{
				// it failed, maybe it's because there is a non-RFC821-compliant display name.
				bool inQuotedString = false, commentDepth = false, backslashAppliesNext = false;

				int index = 0;
				char currentChar = ' ', previousVisibleChar = ' ';
				int lastMalformedCommentBegin = 0, lastMalformedCommentBeginIndex = 0;

				StringBuilder sb = new StringBuilder();

				for (; index < from.Length; index++)
				{
					currentChar = from[index];

					// handle the tab character - RFC doesn't recognize and handles improperly.
					if (currentChar == '\t')
						currentChar = ' ';

					// escaped character handling
					if (!backslashAppliesNext && currentChar == '\\')
					{
						// enter "escaped character mode"
						backslashAppliesNext = true;
						continue;
					}

					// control characters are not allowed; rethrow the original failure.
					if (currentChar < 32)
						throw;

					// if we're in a comment right now, only look for the trailing comment characters to get out.
					if (commentDepth && !backslashAppliesNext)
					{
						if (currentChar == ')')
							commentDepth = false;
						continue;
					}

					// double quote toggles whether we're in a quoted string or not.
					if (!backslashAppliesNext && currentChar == '\"')
						inQuotedString = !inQuotedString;

					// handle new comments.
					if (!backslashAppliesNext && !inQuotedString && currentChar == '(')
					{
						// this is an error, which we may ignore:
						if (commentDepth)
						{
							// (we'll ignore it)
							break;
						}
						else
						{
							commentDepth = true;
							continue;
						}
					}

					// for any other non-allowed character, this is an error, whether we should ignore it or not. let this go back to the caller
					if (!backslashAppliesNext && !inQuotedString && "()<>&,;:\\.[]@".IndexOf(currentChar) >= 0)
					{
						break;
					}

					// this is a space and the previous char was not a space, mark this position for the rewind
					if (currentChar == ' ' && previousVisibleChar != ' ')
					{
						lastMalformedCommentBegin = sb.Length;
						lastMalformedCommentBeginIndex = index;
					}

					// we're out of escaped character mode at this point
					backslashAppliesNext = false;

					// append the character and update the previous
					previousVisibleChar = currentChar;

					// add the character
					sb.Append(currentChar);

				}

				// after that, we shouldn't be in a comment; one of the characters we saw must have not been allowed.
				if (backslashAppliesNext | inQuotedString | commentDepth || index >= from.Length)
					throw;

				// we ended on character @ with the string; therefore the comment position is the string length added to the comment.
				if (currentChar == '@')
				{
					sb.Length = lastMalformedCommentBegin;
					index = lastMalformedCommentBeginIndex;
				}

				// remove the comment component from the string
				string mailAddressWithComment = from.Substring(index, from.Length - index);

				// now construct the new address with the initial substring as the display name and the quoted string as the address; and trim off any whitespace at the end
				return new MailAddress(mailAddressWithComment.Trim(), sb.ToString());
			}
		}
	}
}
