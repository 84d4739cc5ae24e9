using System;
using System.Text;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// LexRule expressions describe pieces of text.
	/// Normally this is just the text itself.
	/// Otherwise the expression may be structured as quoted text, possibly interspersed with <code>'.'</code> or <code>'|'</code>
	/// which indicate the subsequent text's normal length, e.g. <code>\"foo\"\"bar\".|\"foo\"\"barum\"</code> indicates
	/// the minimum pattern to recognize.
	/// 
	/// All Plain alphabetic LexRules must not match inside (or at the end of) of an alphabetic word, while all others must match in such a place.
	/// </summary>
	public class LexRule {
		public LexRule([Invariant] string text, int minLength, bool caseless, bool okBeforeAlphabetic, bool includeOptionalTrailingDot) {
			// minLength must be between 1 and text.Length, so empty text always throws.
			if (minLength <= 0 || text.Length < minLength)
				throw new GeneralException(KB.K("DateParser.LexRule: minimum length must be positive"));
			Text = text;
			MinLength = minLength;
			Caseless = caseless;
			OkBeforeAlphabetic = okBeforeAlphabetic;
			IncludeOptionalTrailingDot = includeOptionalTrailingDot;
		}
		public static LexRule Plain([Invariant] string text) {
			return new LexRule(text, text.Length, false, false, false);
		}
		public static LexRule AnyCase([Invariant] string text) {
			return new LexRule(text, text.Length, true, false, false);
		}
		public static LexRule AnyCasePrefix([Invariant] string text) {
			return new LexRule(text, text.Length, true, true, false);
		}
		public static LexRule Prefix([Invariant] string text) {
			return new LexRule(text, text.Length, false, true, false);
		}
		public static LexRule Abbreviated([Invariant] string text, int minLength) {
			// For example, Abbreviated("January", 3) accepts "Jan", "Janu" and so on up to
			// "January", in any case.
			return new LexRule(text, minLength, true, false, false);
		}
		public static LexRule AbbreviatedWithDot([Invariant] string text, int minLength) {
			return new LexRule(text, minLength, true, false, true);
		}
		/// <summary>
		/// offset is left on the first character not consumed, for the caller to go on from. For
		/// example, the rule text Jan.uary* gives "January" with minimum length 3, an optional dot,
		/// and a match allowed inside a longer word.
		/// </summary>
		public static LexRule FromText([Invariant] string text, ref int offset, int maxOffset) {
			// The rule text may start with whitespace and an optional '=' which makes the rule case-sensitive.
			// Letters and digits, and any text inside quotes, form the text of the rule.
			// A single '.' or '|' marks the minimum length to match; a '.' also allows an optional trailing dot in the input.
			// A trailing '*' allows the match to be followed by other alphabetic text.
			bool caseless = true;
			bool nicknameOk = false;
			bool includeOptionalTrailingDot = false;
			int minLength = -1;
			StringBuilder result = new StringBuilder();
			while (offset < maxOffset && char.IsWhiteSpace(text[offset]))
				++offset;
			if (offset < maxOffset && text[offset] == '=') {	// An '=' preceding the rule text makes it case-sensitive.
				caseless = false;
				++offset;
			}
			// Collect the rule text until a character that is neither a quote, a length marker, a letter nor a digit
			while (offset < maxOffset) {
				var ch = text[offset];
				switch (ch) {
				case '"':
				case '\'':
					offset++;
					// Quoted text may hold any character, including '.', '|' and whitespace.
					int endquote = text.IndexOf(ch, offset);
					if (endquote < 0)
						throw new GeneralException(KB.K("Mismatched quote in date parsing rule"));
					result.Append(text.Substring(offset, endquote - offset));
					offset = endquote + 1;
					continue;
				case '|':
				case '.':
					if (ch == '.')
						includeOptionalTrailingDot = true;
					// A second '.' or '|' throws, so there is at most one minimum length.
					if (minLength >= 0)
						throw new GeneralException(KB.K("Multiple abbreviated lengths indicated by '.' or '|' in date parsing rule"));
					else
						minLength = result.Length;
					offset++;
					continue;
				default:
					if (char.IsLetterOrDigit(ch)) {
						result.Append(ch);
						++offset;
						continue;
					}
					break;
				}
				// The break inside the switch only leaves the switch; this one ends the loop at
				// any other character.
				break;
			}

			// A trailing '*' allows other alphabetic text to follow the match.
			if (offset < maxOffset && text[offset] == '*') {
				nicknameOk = true;
				offset++;
			}

			// Without a '.' or '|' the whole text must match.
			if (minLength < 0)
				minLength = result.Length;
			return new LexRule(result.ToString(), minLength, caseless, nicknameOk, includeOptionalTrailingDot);
		}
		internal int TryMatch(string input, int start) {
			// This rejects the match early when the remaining input cannot hold the minimum
			// length.
			if (MinLength > input.Length - start)
				return 0; // input is too short
			int pos = 0;
			int ruletextLimit = Text.Length;
			int inputLimit = input.Length;
			for (; pos < ruletextLimit && start < inputLimit; ++pos, ++start) {
				var ruleChar = Text[pos];
				var inputChar = input[start];
				// Comparing both the upper-case and the lower-case forms catches characters whose
				// case mapping is not symmetric.
				if (ruleChar != inputChar && (!Caseless || (Char.ToUpper(ruleChar) != Char.ToUpper(inputChar) && Char.ToLower(ruleChar) != Char.ToLower(inputChar))))
					break;
			}
			// With "January" and a minimum of 3, "Jan 5" stops at 3 and matches, while "Jane" is
			// rejected below because a letter follows.
			if (pos < MinLength)
				return 0; // didn't match the minimum length
			// A dot is taken only when the match stopped short of the full rule text, and it
			// counts in the returned length: "Jan." gives 4.
			if (pos < ruletextLimit && IncludeOptionalTrailingDot && start < inputLimit && input[start] == '.') {
				start++;
				++pos;
			}
			if (!OkBeforeAlphabetic && start < inputLimit && char.IsLetter(input[start]))
				return 0; // alphabetic input character must not match if rule may not end before it.
			// The result is the number of input characters consumed, and 0 means no match.
			return pos;
		}
		public override string ToString() {
			return Strings.IFormat("LexRule \"{0}\"", Text);
		}
		private string Text;
		private int MinLength; // minimum partial match length
		private bool Caseless; // if text recognized no matter what case in input
		private bool OkBeforeAlphabetic; // if text is usable even when followed by other alphabetic text, e.g. abbreviations or nicknames
		private bool IncludeOptionalTrailingDot; // if data may include a trailing dot after abbreviations in text in input
	}
}
