using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// One set of flags indicating the possible values for some attribute - each bit corresponds to a possible state for the attribute.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public struct ParsingControlSet {
		/// <summary>
		/// The bits of this set; the low bits are shared with TokenTypeSet.
		/// </summary>
		internal long Bits;

		private ParsingControlSet(long bits) {
			Bits = bits;
		}

		public static ParsingControlSet operator &(ParsingControlSet left, ParsingControlSet right) {
			return new ParsingControlSet(left.Bits & right.Bits);
		}

		public static ParsingControlSet operator |(ParsingControlSet left, ParsingControlSet right) {
			return new ParsingControlSet(left.Bits | right.Bits);
		}

		public static ParsingControlSet operator ~(ParsingControlSet right) {
			// The mask keeps the complement inside the defined bits, so ~None equals All and never
			// carries the unused high bits of the long.
			return new ParsingControlSet(~right.Bits & All.Bits);
		}

		/// <summary>
		/// True if no bits are set.
		/// </summary>
		public bool IsEmpty {
			get {
				return Bits == 0;
			}
		}

		/// <summary>
		/// True if exactly one bit is set.
		/// </summary>
		public bool IsSingleton {
			get {
				// Clearing the lowest set bit leaves zero only when one bit was set; for 0b0100,
				// 0b0100 & 0b0011 is 0, but for 0b0110, 0b0110 & 0b0101 is 0b0100.
				return Bits != 0 && (Bits & (Bits - 1)) == 0;
			}
		}

		/// <summary>
		/// True if any of the given bits are set in this set.
		/// </summary>
		public bool IsAny(ParsingControlSet choices) {
			return (Bits & choices.Bits) != 0;
		}

		/// <summary>
		/// Widening from TokenTypeSet loses nothing, because token types occupy the low bits of the
		/// same bit space.
		/// </summary>
		public static implicit operator ParsingControlSet(TokenTypeSet types) {
			return new ParsingControlSet(types.Bits);
		}

		/// <summary>
		/// Find the set bit named by the given (possibly abbreviated) name, either a token type or a parsing control; None if the name is not known.
		/// </summary>
		public static ParsingControlSet FromName(string name) {
			// Token type names are tried first, so a name that matches both a token type and a
			// parsing control resolves to the token type.
			ParsingControlSet result = TokenTypeSet.FromName(name);
			if (!result.IsEmpty)
				return result;
			// The search runs from the last name back to the first, so when an abbreviated name
			// matches more than one entry, the later entry wins.
			for (int i = AbbrevatedBitFieldNames.Length; --i >= 0;) {
				if (Strings.Match(name, AbbrevatedBitFieldNames[i]))
					return new ParsingControlSet(Chosen.Bits << i);
			}
			return None;
		}

		/// <summary>
		/// Append the names of the parsing control bits set in bits to sb, separated by spaces.
		/// </summary>
		public static StringBuilder DecodeParsingType(StringBuilder sb, long bits) {
			// This finds the bit position of Chosen, so names are indexed from the first parsing
			// control bit and the token type bits below it are skipped.
			int firstBit = 0;
			while ((1L << firstBit) < Chosen.Bits)
				++firstBit;
			bool anyAppended = false;
			for (int i = 0; i < AbbrevatedBitFieldNames.Length; ++i) {
				if ((bits & (1L << (i + firstBit))) != 0) {
					sb.Append(AbbrevatedBitFieldNames[i]);
					sb.Append(" ");
					anyAppended = true;
				}
			}
			// This drops the trailing space; with no names appended nothing is removed.
			if (anyAppended)
				sb.Length -= 1;
			return sb;
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("\"");
			// Both decoders receive the full bit set, and each reads only its own range of bits.
			TokenTypeSet.DecodeTokenType(sb, Bits);
			sb.Append(" ");
			DecodeParsingType(sb, Bits);
			sb.Append("\"");
			return sb.ToString();
		}

		// The tokens listed here, and their corresponding patterns, match the patterns used by DateTemperAssembler, and are (smartly) interpreted by the DateParser parsing algorithm.

		// NOTE: as a matter of coding style, the order of definition of the bits in here is SIGNIFICANT.
		// Token attributes are *assigned* in the listed order, and attribute references are *resolved* in the REVERSE listed order.
		// For all cases to save deferring the scalar resolution, put all attributes that are resolved to a ContextRelativeScalar AFTER all the attributes that are
		// assigned to a ContextRelativeScalar.
		// Similarly for AignedRelativeScalar-vs-ValueRelativeScalar.

		/// <summary>
		/// This token is one of several "chosen" by the particular parsing session.
		/// </summary>
		/// <remarks>
		/// This is typically used to "chose" an ambiguous bit of text as intended for one use or another,
		/// for example, when we see "15" before "PM" it may be the hour, or "00" in "2000", etc. so we
		/// take "ambiguous" tokens and mark one or more of them as "chosen" depending on the textual context.
		/// In the algorithm, if we encounter a chosen token we use it and ignore the others that precede/follow "us".
		/// </remarks>
		public static readonly ParsingControlSet Chosen = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token may be omitted, so allow the algorithm to extend over it if beneficial.
		/// </summary>
		/// <remarks>
		/// This is typically used on a separator when we don't care whether it is there or not, so
		/// we set "Optional" in its predecessor token tokinfo to say that if it's there it can be
		/// part of the parse, but it isn't required.
		/// </remarks>
		public static readonly ParsingControlSet Optional = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token represents an offset from a relative start.
		/// </summary>
		/// <remarks>
		/// In The expression "4 days ago" the "ago" is marked "Relative", and the "days" are marked
		/// "RelativeOffset". Similarly in "+1.5 days since yesterday", the "days" after the "+1.5" are
		/// marked "RelativeOffset"
		/// </remarks>
		public static readonly ParsingControlSet Offset = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token suggests that mathematical rules such as associativity and distributivity may not be applicable to this token type.
		/// </summary>
		/// <remarks>
		/// This is used to detect invalid sequences such as "+-4" which have a '+' between two operands
		/// and a '-' after. We would get "+1 - 3 since 4 days ago" being a potentially valid sequence
		/// by associativity if we weren't careful, but we're careful.
		/// </remarks>
		public static readonly ParsingControlSet NonOffset = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token indicates a negative (subtracted) offset.
		/// </summary>
		/// <remarks>
		/// We mark "-" as "Negative" to say that an expression starting with "-" has different
		/// meaning, and use it to decide which rule to apply when an expression could be read either
		/// as a relative offset ("ago") or as a subtraction.
		/// </remarks>
		public static readonly ParsingControlSet Negative = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token means that the frame of reference for interpretation of the date/time is changed.
		/// </summary>
		/// <remarks>
		/// This is used for example, to interpret "the 49th day of next week". We record that the type
		/// of "day" here is "Datespan" and it is relative so we note that in the predecessor description, and
		/// the algorithm sees that the *next* thing is a frame of reference change, so it calculates the
		/// date span from the next week...and by reference, we know that the 49th day is a date based on
		/// the calculated date span.
		/// Another use for this is the phrase "week of", where we mark week as "FrameChange" so the
		/// algorithm sees "the 4th day of the week of the 5th week of 1988", determines that the last month
		/// is a frame-of-reference for the weeks, and calculates the frame of reference of both the 5th week and
		/// the "week of" that 5th week, and then calculates the 4th day.
		/// </remarks>
		public static readonly ParsingControlSet FrameChange = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// It's a number of weeks and is a DateSpan, plus it can be used to *set* a number of weeks.
		/// </summary>
		public static readonly ParsingControlSet Week = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// And the token type is a lexical identifier that will be interpreted in the parsing context to produce a ContextRelativeScalar offset to Daylight versus Standard Savings time.
		/// </summary>
		public static readonly ParsingControlSet DaylightSavingTime = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token forms part of a field made of a sequence of digits.
		/// </summary>
		/// <remarks>
		/// This exists to allow us to take sequences of digits and create multi-digit fields from them,
		/// regardless of whether they are separated by spaces or not.
		/// </remarks>
		public static readonly ParsingControlSet Digits = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token forms part of a field, and is a forward-linked part of it (forward means it interprets the *next* tokens as what follows "us").
		/// </summary>
		public static readonly ParsingControlSet Linked = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token is not allowed directly (but may be with different grouping/order if it's otherwise possible, etc.=. preceding a non-fragment
		/// (a non-fragment is any token that doesn't have the Linking bit set.
		/// </summary>
		public static readonly ParsingControlSet NoLinking = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token forms part of a field and is both back- and forward-linked part of it (backward means it interprets the *preceding* tokens).
		/// </summary>
		public static readonly ParsingControlSet Paired = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token is used in mathematical addition (for user documentation).
		/// </summary>
		public static readonly ParsingControlSet AddOperation = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token is used in mathematical multiplication (for user documentation).
		/// </summary>
		public static readonly ParsingControlSet MultiplyOperation = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token has more priority than the corresponding non-priority bits, so
		/// for example one could use this to make MultiplyOperation have a higher priority than AddOperation.
		/// Both must be set on the corresponding token definition, as with all of the Operation bits.
		/// </summary>
		public static readonly ParsingControlSet PriorityOperation = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token might be used or ignored, which is resolved by the algorithm.
		/// </summary>
		public static readonly ParsingControlSet Ambiguous = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// This token describes a preferred date-digit ordering, for example the MMDDYY digits order in English versus the DDMMYY digit order in European alernative digit form.
		/// </summary>
		public static readonly ParsingControlSet PreferYMDOrder = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// No whitespace is allowed between this token and the adjacent token on the side where this is specified.
		/// </summary>
		public static readonly ParsingControlSet NoSpace = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		/// <summary>
		/// When this token is used on a date, it becomes a current date indicator, like the word "today".
		/// </summary>
		public static readonly ParsingControlSet Now = new ParsingControlSet(TokenTypeSet.NextBit <<= 1);

		#region parsing type sets (sets of token types)
		/// <summary>
		/// Consider all kinds of parsing types.
		/// </summary>
		public static readonly ParsingControlSet All = new ParsingControlSet((TokenTypeSet.NextBit << 1) - 1);

		/// <summary>
		/// Consider no kinds of parsing types.
		/// </summary>
		public static readonly ParsingControlSet None = new ParsingControlSet(0);
		#endregion parsing type sets (sets of token types)

		#region Parsing attribute sets (composition of certain flags)
		/// <summary>
		/// Typically used to indicate that mathematical operations are involved in this chunk of text
		/// </summary>
		public static readonly ParsingControlSet AnyOperation = AddOperation | MultiplyOperation;

		/// <summary>
		/// Typically used to say something is an offset because we're talking difference to or from a point.
		/// </summary>
		public static readonly ParsingControlSet LinksAndOffsets = Linked | Offset | Negative;

		/// <summary>
		/// The set of tokens that can be timezone indicators - timezone offsets, timezone names, and ambiguous-time indicators, which are
		/// something like "Time", "Standard Time", "Daylight Savings Time" that mean the date/time is expressed in some local time and unspecified
		/// time zone.
		/// </summary>
		public static readonly ParsingControlSet TimezonesAndOffsets = LinksAndOffsets | TokenTypeSet.Timezone | Digits | Ambiguous | ParsingControlSet.Week;

		/// <summary>
		/// A token that expresses a date ordering preference.
		/// </summary>
		public static readonly ParsingControlSet AnyDateOrderPreference = PreferYMDOrder;
		#endregion Parsing attribute sets (composition of certain flags)

		// Internal notes:
		// The following *must* be in the exact same ORDER as the ParsingControlSet
		// definitions at the start of the class, since the names are indexed by
		// bit position..
		// Must have one name per field above.
		private static readonly string[] AbbrevatedBitFieldNames = new string[] {
			"CHOSEN",
			"OPTional",
			"Offset",
			"NonOffset",
			"NEGative",
			"FrameChange",
			"Week",
			"DaylightSavingTime",
			"DIGITs",
			"Linked",
			"NoLinking",
			"PAIred",
			"ADdoperation",
			"MUltiplyoperation",
			"Priorityoperation",
			"AMBiguous",
			"PreferYMDorder",
			"NoSpace",
			"NOW"
		};

	}

	/// <summary>
	/// Temporary storage used while processing a piece of input text that has been interpreted by a LexRule (with supporting token flags).
	/// </summary>
	[DebuggerDisplay("Token {Value} {TokenInfo} before={PredecessorInfo} after={SuccessorInfo}")]
	internal class Token {
		/// <summary>
		/// The number of characters of input text matched by this Token.
		/// </summary>
		public int Length;

		/// <summary>
		/// The value carried by this token.
		/// </summary>
		private object Value;

		/// <summary>
		/// The lexer piece that creates this Token.
		/// </summary>
		public ParsingControlSet TokenInfo;

		/// <summary>
		/// A description of the context expected to occur prior to this Token.
		/// </summary>
		public ParsingControlSet PredecessorInfo;

		/// <summary>
		/// A description of the context expected to occur after this Token.
		/// </summary>
		public ParsingControlSet SuccessorInfo;

		/// <summary>
		/// Initialize a token with fully qualified information.
		/// </summary>
		/// <param name="predecessorInfo">A description of the context expected to occur prior to this Token.</param>
		/// <param name="tokenInfo">The type of token as determined by the LexRule component of the LexedRule that went into producing this Token.</param>
		/// <param name="successorInfo">A description of the context expected to occur after this Token.</param>
		/// <param name="value">The actual value of the token, to be processed by the parser.</param>
		/// <param name="length">The amount of the input text that this token matches.</param>
		public Token(ParsingControlSet predecessorInfo, ParsingControlSet tokenInfo, ParsingControlSet successorInfo, object value, int length) {
			// The value is boxed as given, so the IntValue and DoubleValue getters only succeed
			// when it was stored as that exact type.
			Value = value;
			Length = length;
			TokenInfo = tokenInfo;
			PredecessorInfo = predecessorInfo;
			SuccessorInfo = successorInfo;
		}

		/// <summary>
		/// Initialize a token with an existing Token.
		/// </summary>
		/// <param name="toCopy"></param>
		public Token(Token toCopy) {
			Value = toCopy.Value;
			Length = toCopy.Length;
			TokenInfo = toCopy.TokenInfo;
			PredecessorInfo = toCopy.PredecessorInfo;
			SuccessorInfo = toCopy.SuccessorInfo;
		}

		#region Info

		/// <summary>
		/// The value of this token as an integer.
		/// </summary>
		public int IntValue {
			// Unboxing needs the stored type to match exactly; an int read through DoubleValue, or
			// a double read through IntValue, throws InvalidCastException.
			get { return (int)Value; }
			set { Value = value; }
		}

		/// <summary>
		/// The value of this token as a double.
		/// </summary>
		public double DoubleValue {
			get { return (double)Value; }
			set { Value = value; }
		}
		#endregion Info
	}

	/// <summary>
	/// A Rule is the building block of a date parsing Language.
	/// </summary>
	public abstract class Rule {
		public Rule() {
		}
	}

	/// <summary>
	/// A Rule subtype that describes lexing of input text into a Token.
	/// </summary>
	[DebuggerDisplay("LexedRule {LexRule} {Value} {TokenInfo} pred={PredecessorInfo} succ={SuccessorInfo}")]
	public class LexedRule : Rule {
		/// <summary>
		/// The actual lexical analysis part of the parsing.
		/// </summary>
		private LexRule LexRule;

		/// <summary>
		/// The value assigned to an output Token's Value if the LexRule produces a match.
		/// </summary>
		private int Value;

		/// <summary>
		/// Attributes to store in the output Token (TokenInfo contributes to Field value).
		/// </summary>
		private ParsingControlSet TokenInfo;

		/// <summary>
		/// Attributes to store in the output Token (PredecessorInfo contributes to Predecessor attrubute string).
		/// </summary>
		private ParsingControlSet PredecessorInfo;

		/// <summary>
		/// Attributes to store in the output Token (SuccessorInfo contributes to Successor attribute string).
		/// </summary>
		private ParsingControlSet SuccessorInfo;

		/// <summary>
		/// Describe the result of a LexRule substitution in terms of new contextual relationships created in associating the tokens of the language.
		/// </summary>
		/// <param name="lexRule">The part of the language that lexes the input text.</param>
		/// <param name="value">The token value, to be assigned to the Value attribute of the produced Token.</param>
		/// <param name="predecessorInfo">Contextual information to be assigned to the PredecessorInfo attribute of the produced Token.</param>
		/// <param name="tokenInfo">Contextual information to be assigned to the TokenInfo attribute of the produced Token.</param>
		/// <param name="successorInfo">Contextual information to be assigned to the SuccessorInfo attribute of the produced Token.</param>
		public LexedRule(LexRule lexRule, int value, ParsingControlSet predecessorInfo, ParsingControlSet tokenInfo, ParsingControlSet successorInfo) {
			TokenInfo = tokenInfo;
			// A rule with no token type bit, for example one with only parsing controls, is marked
			// Ignorable so that every token carries at least one type bit.
			if ((tokenInfo & TokenTypeSet.All).IsEmpty)
				TokenInfo |= TokenTypeSet.Ignorable; // Everything, needs at least one type bit
			PredecessorInfo = predecessorInfo;
			SuccessorInfo = successorInfo;
			LexRule = lexRule;
			Value = value;
		}

		/// <summary>
		/// Create a description for processing a certain kind of input text.
		/// </summary>
		/// <param name="lexRule">The part of the language that can recognize the input text.</param>
		/// <param name="value">The token value to produce if the lexRule component of this LexedRule recognizes the input text.</param>
		/// <param name="tokenInfo">The token attributes to apply to the output Token if recognition occurs.</param>
		public LexedRule(LexRule lexRule, int value, ParsingControlSet tokenInfo) : this(lexRule, value, ParsingControlSet.None, tokenInfo, ParsingControlSet.None) {
		}

		/// <summary>
		/// A new initialization for a parsing Rule, used by the text-reading-based initialization FromText (string).
		/// </summary>
		private LexedRule() {
			TokenInfo = ParsingControlSet.None;
			PredecessorInfo = ParsingControlSet.None;
			SuccessorInfo = ParsingControlSet.None;
		}

		/// <summary>
		/// Answer the question "is this rule still viable if the given token types may not be used?".
		/// </summary>
		/// <param name="dontUse">The token types that may not be used.</param>
		/// <returns>True if this rule has token bits outside the DontUse set.</returns>
		internal bool CanSurviveDontUse(TokenTypeSet dontUse) {
			// Keep this rule if it has any bits that don't overlap the DontUse's
			return !(TokenInfo & ~dontUse).IsEmpty;
		}

		/// <summary>
		/// Apply the LexRule part of this rule to the input text, and (if the LexRule accepts the input), return a Token formed from that input text.
		/// </summary>
		/// <param name="input">The input text itself to apply the LexRule to.</param>
		/// <param name="start">The point in it to start allowing the LexRule to match.</param>
		/// <returns>The Token found at the specified place, or null if the LexRule does not match or a required NoSpace condition is not met.</returns>
		internal Token TryMatch(string input, int start) {
			// A zero-length match counts as no match, so a rule can never produce an empty token.
			int matchLength = LexRule.TryMatch(input, start);
			if (matchLength <= 0)
				return null;

			ParsingControlSet predecessorInfo = PredecessorInfo;

			// If no space is allowed before us, whitespace before us either cancels an optional predecessor requirement or rejects the match.
			if (predecessorInfo.IsAny(ParsingControlSet.NoSpace) && start > 0 && Char.IsWhiteSpace(input[start - 1])) {
				// Optional turns a NoSpace violation into dropping every predecessor requirement,
				// rather than rejecting the token.
				if (predecessorInfo.IsAny(ParsingControlSet.Optional))
					predecessorInfo = ParsingControlSet.None;
				else
					return null;
			}

			ParsingControlSet successorInfo = SuccessorInfo;
			// This applies to what we require to follow us...
			if (successorInfo.IsAny(ParsingControlSet.NoSpace) && start + matchLength < input.Length && Char.IsWhiteSpace(input[start + matchLength])) {
				if (successorInfo.IsAny(ParsingControlSet.Optional))
					successorInfo = ParsingControlSet.None;
				else
					return null;
			}

			return new Token(predecessorInfo, TokenInfo, successorInfo, Value, matchLength);
		}

		/// <summary>
		/// Construct a LexedRule from a single line of text.
		/// </summary>
		/// <param name="text">Text in the format for a LexedRule.</param>
		public static LexedRule FromText(string text) {
			int offset = 0;
			int maxOffset = text.Length;

			LexedRule newOne = new LexedRule();
			newOne.LexRule = LexRule.FromText(text, ref offset, maxOffset);

			// Now start handling the optional Integer Value
			string s = ReadWord(text, ref offset, maxOffset);
			// A leading '-' or digit marks the optional value; any other first word is taken as a
			// token attribute name. A lone "-" still enters here and int.Parse throws
			// FormatException.
			if (s.Length > 0 && (s[0] == '-' || Char.IsDigit(s[0]))) {
				newOne.Value = int.Parse(s, CultureInfo.InvariantCulture);
				s = ReadWord(text, ref offset, maxOffset);
			}
			// The attribute list ends at "<", at ">" or at the end of the line; every name in it
			// must be known to FromWord, which throws otherwise.
			while (s.Length > 0 && s != ">" && s != "<") {
				newOne.TokenInfo |= FromWord(s);
				s = ReadWord(text, ref offset, maxOffset);
			}
			// The predecessor section must come before the successor section; "> a < b" leaves "<"
			// unconsumed and raises the invalid rule error.
			if (s == "<") {
				// Now the optional predecessor restrictions
				s = ReadWord(text, ref offset, maxOffset);
				while (s.Length > 0 && s != ">") {
					newOne.PredecessorInfo |= FromWord(s);
					s = ReadWord(text, ref offset, maxOffset);
				}
			}
			if (s == ">") {
				// Now the optional successor restrictions
				s = ReadWord(text, ref offset, maxOffset);
				// The successor list runs to the end of the line, so a "<" after ">" is read as a
				// name and FromWord throws.
				while (s.Length > 0) {
					newOne.SuccessorInfo |= FromWord(s);
					s = ReadWord(text, ref offset, maxOffset);
				}
			}
			// Any word left over means the sections were out of order or a section marker appeared
			// twice.
			if (s.Length > 0)
				throw new Dalsavik.Libraries.GeneralException(KB.K("Invalid date parsing rule near '{0}'"), s);
			if ((newOne.TokenInfo & TokenTypeSet.All).IsEmpty)
				newOne.TokenInfo |= TokenTypeSet.Ignorable; // Everything, needs at least one type bit
			return newOne;
		}
		/// <summary>
		/// Skips whitespace and returns the next run of non-whitespace characters; at the end of
		/// the text it returns an empty string, which the callers treat as end of input.
		/// </summary>
		private static string ReadWord(string text, ref int offset, int maxOffset) {
			while (offset < maxOffset && Char.IsWhiteSpace(text[offset]))
				++offset;
			int startPosition = offset;
			while (offset < maxOffset && !Char.IsWhiteSpace(text[offset]))
				++offset;
			return text.Substring(startPosition, offset - startPosition);
		}
		/// <summary>
		/// Turns a name into its bit, throwing rather than returning None so an unknown word in a
		/// rule line is reported.
		/// </summary>
		private static ParsingControlSet FromWord(string word) {
			ParsingControlSet result = ParsingControlSet.FromName(word);
			if (result.IsEmpty)
				throw new Dalsavik.Libraries.GeneralException(KB.K("Invalid date parsing token type near '{0}'"), word);
			return result;
		}
	}

	/// <summary>
	/// An input primitive for the describe-the-language language that says what temse all the dates are in by default unless temse information is otherwise known.
	/// </summary>
	[DebuggerDisplay("TenseSetting {Setting}")]
	public class TenseSetting : Rule {
		/// <summary>
		/// The default temse to use when interpreting dates.
		/// </summary>
		internal Tenses Setting;
		/// <summary>
		/// Initialize a temse setting .
		/// </summary>
		/// <param name="setting"></param>
		public TenseSetting(Tenses setting) {
			Setting = setting;
		}
	}

	/// <summary>
	/// An input primitive for the describe-the-language language that says what date order is preferredin case context doesn't dictate it in highly ambiguous inputs...like comparing UK-style to US-style dates or swapping DD with YY.
	/// </summary>
	[DebuggerDisplay("PreferredDateOrdering {Setting}")]
	public class PreferredDateOrdering : Rule {
		/// <summary>
		/// The preferred date ordering.
		/// </summary>
		internal DateOrderings Setting;
		/// <summary>
		/// Initialize the ordering choice.
		/// </summary>
		/// <param name="setting"></param>
		public PreferredDateOrdering(DateOrderings setting) {
			Setting = setting;
		}
	}

	/// <summary>
	/// An input primitive for the describe-the-language language that desctibes what kind of punctuation is used as a radix punctuation mark in the input text (e.g. ',' in French = '.' in English).
	/// </summary>
	[DebuggerDisplay("RadixMarkSetting {Setting}")]
	public class RadixMarkSetting : Rule {
		/// <summary>
		/// A string containing the punctuation to use in ".23" or ",23" style fractional values.
		/// </summary>
		internal string Setting;
		/// <summary>
		/// Create a Rule from the describe-the-languages language that determines what kind of punctuation indicates the integer part-fractional part split in decimal representations.
		/// </summary>
		/// <param name="setting"></param>
		public RadixMarkSetting(string setting) {
			Setting = setting;
		}
	}

	/// <summary>
	/// An input primitive for the describe-the-language language that describes whether the 12-hour clock is preferred over the 24 hour version.
	/// </summary>
	[DebuggerDisplay("Time12HourPreference {Setting}")]
	public class Time12HourPreference : Rule {
		/// <summary>
		/// True if the 12 hour clock is preferred.
		/// </summary>
		internal bool Setting;
		/// <summary>
		/// Create an input preference rule to indicate whether 12 hour versus 24 hour clocks are used in the language.
		/// </summary>
		/// <param name="setting"></param>
		public Time12HourPreference(bool setting) {
			Setting = setting;
		}
	}
}
