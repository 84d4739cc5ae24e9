using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.DateParser {
	public partial class Parser {
		/// <summary>
		/// ParserState contains the essentials of what we formerly called "machinery" - it makes the
		/// parser logic somewhat reentrant so that multiple parses can run alongside each other, by
		/// forcing manipulations to be done against it rather than the original object.
		///
		/// It is used in cases where we lack a better parser per se, and have to use multiple guesses
		/// to find the correct set of tokens to pass to it for interpretation. This is particularly a
		/// matter of interest to us when we handle date expressions that have any and a variety of
		/// linked bits of syntax -- language culture bindings for example, or notations like "15th
		/// feb", etc.
		/// </summary>
		private class ParserState {
			#region Instance information of the current parser state over a given set of lexed data.
			/// <summary>
			/// ParserState is used once per token sequence. Parse sets it up from the Parser's
			/// defaults and then runs the stages in a fixed order.
			/// </summary>
			private ParsedDate Result;		// Parser output argument.
			private Token[] Tokens;			// Input from the Lexer.
			private Parser Environment;		// Generic location for defaults etc.
			private Tenses Tense;
			private DateOrderings[] PreferredDateOrderings;

			// Working field values. The index fields below point at the token chosen for each field; -1 means none was chosen,
			// -2 indicates the field was satisfied but has no token value.
			private int Year;	// The year value.
			/// <summary>
			/// Zero-based (0 = January), unlike the 1-based month token values.
			/// </summary>
			private int Month;	// The month value, zero-based.
			private int Day;		// The day value.
			private int Hour;		// The hour value.
			private int Minute;		// The minute value.
			private int Second;		// The second value.
			private double Fraction;	// The fractional second value.
			private int Weekday;	// The weekday value.
			/// <summary>
			/// An index into Tokens. Stages that rebuild Tokens shift indices, so the indices are
			/// filled only after removeUsed has settled the list.
			/// </summary>
			private int Yeari = -1;		// Index of the token chosen as the year.
			private int Monthi = -1;	// Index of the token chosen as the month.
			private int Dayi = -1;		// For weeks this means the day of the week.
			private int Houri = -1;		// Index of the token chosen as the hour.
			private int Minutei = -1;
			private int Secondi = -1;
			private int Fractioni = -1;
			private int Weekdayi = -1;
			/// <summary>
			/// Index of the chosen lunar phase token.
			/// </summary>
			private int LunarPhasei = -1;
			/// <summary>
			/// Index of a chosen HHMM token, whose value holds hours and minutes together, for
			/// example 1430.
			/// </summary>
			private int Hhmmi = -1;
			/// <summary>
			/// Starts as the default offset. A named zone replaces it, and numeric offset tokens
			/// are added to it.
			/// </summary>
			private int TimezoneOffsetSeconds;
			/// <summary>
			/// The offset fields (hour, minute) already taken by a zone. Used to refuse a second
			/// zone and double offsets.
			/// </summary>
			private TokenTypeSet TimezoneFields = TokenTypeSet.None;
			#endregion		// Instance information of the current parser state over a given set of lexed data.
			#region Worker routines for all interpretations.
			public ParserState(Parser environment, ParsedDate result, Token[] tokens) {
				Result = result;
				Tokens = tokens;
				Environment = environment;
			}
			/// <summary>
			/// Interpret the tokens as a date and time, returning null if they cannot be interpreted.
			/// </summary>
			public ParsedDate Parse() {
				// We accept the default (now) and possibly modify it with the expression.
				Result.LocalDate = Environment.DefaultLocalDate;
				// All working fields begin as the default date, so any field the input leaves out
				// keeps its current value.
				Result.TimezoneOffsetSeconds = Environment.DefaultTimezoneOffsetSeconds;
				Tense = Environment.Tense;
				TimezoneOffsetSeconds = Result.TimezoneOffsetSeconds;
				ExplodeDateIntoFields(Result.LocalDate);
				// Each stage narrows the token fields for the next one. Resolving numbers before
				// holidays and delimiters, and next/prev before the sieve, is what makes tokens
				// such as "twenty five" or "08/10" arrive as single fields.
				if (!removeNoiseWordsAndExtractTimeZone())
					return null;
				if (!rejectMultipleAmPm())
					return null;
				if (!resolveNow())
					return null;
				if (!resolveNumbers())
					return null;
				if (!resolveHolidays())
					return null;
				if (!removePairedDelimiters())
					return null;
				if (!resolveNext())
					return null;
				if (!resolvePrev())
					return null;
				if (!checkTimezones())
					return null;
				if (!checkFrameChange())
					return null;
				// Its result is always true, so it is not tested.
				removeUsed();		// Take out the ignores and the otherwise discarded junk
				if (!sieve())
					return null;
				if (!handleTime())
					return null;
				if (!handleDate(false))
					return null;
				if (!handleLunarPhases())
					return null;
				if (!handleOffsets())
					return null;
				if (!checkChosen())			// Simple checking to see if the constructed ParsedDate is consistent.
					return null;
				return Result;
			}
			/// <summary>
			/// Scan through the list of tokens to remove noise words. Do this before locating any
			/// orders/sets, since removing a noise word might alter the order, else the applicability
			/// of the operator in question.
			/// </summary>
			private bool removeNoiseWordsAndExtractTimeZone() {
				// Tokens that are ignorable on all three sides carry no constraint and are
				// dropped. A named zone is taken out and only its offset kept, so it cannot
				// compete for a field later.
				var ntok = new List<Token>();
				for (int i = 0; i < Tokens.Length; i++) {
					Token t = Tokens[i];
					if (t.TokenInfo.IsAny(TokenTypeSet.Ignorable) && t.PredecessorInfo.IsAny(TokenTypeSet.Ignorable) && t.SuccessorInfo.IsAny(TokenTypeSet.Ignorable))
						continue;
					// Always take out timezone info but remember it.
					if (t.TokenInfo.IsAny(TokenTypeSet.Timezone)) {
						// A second zone fails this whole parse.
						if (!TimezoneFields.IsEmpty)	// Only one timezone value allowed.
							return false;
						TimezoneFields |= TokenTypeSet.HourOrMinuteOrSecondOrFraction;
						// Zone rule values are in minutes; for example -300 becomes -18000
						// seconds.
						TimezoneOffsetSeconds = t.IntValue * 60;
						continue;
					}
					ntok.Add(t);
				}
				Tokens = ntok.ToArray();
				return true;
			}
			/// <summary>
			/// Reject multiple AmPm Tokens in the stream.
			/// </summary>
			private bool rejectMultipleAmPm() {
				// More than one AM/PM word, as in "9 am pm", makes the whole sequence invalid.
				bool FoundCandidate = false;
				foreach (Token t2Check in Tokens)
					if (t2Check.TokenInfo.IsAny(TokenTypeSet.AmPm)) {
						if (FoundCandidate)
							return false;
						FoundCandidate = true;
					}
				return true;
			}
			/// <summary>
			/// Give the tokens that refer to the current time (ParsingControlSet.Now) the value of the
			/// corresponding current field.
			/// </summary>
			private bool resolveNow() {
				foreach (Token t2Check in Tokens)
					if (t2Check.TokenInfo.IsAny(ParsingControlSet.Now)) {
						// The token must name a single field; otherwise it is unclear which
						// current value to copy.
						if (!((TokenTypeSet)t2Check.TokenInfo).IsSingleton)		// Must name exactly one field
							return false;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Year))
							t2Check.IntValue = Year;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Month))
							t2Check.IntValue = Month + 1;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Day))
							t2Check.IntValue = Day;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Hour))
							t2Check.IntValue = Hour;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Minute))
							t2Check.IntValue = Minute;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Second))
							t2Check.IntValue = Second;
						if (t2Check.TokenInfo.IsAny(TokenTypeSet.Fraction))
							t2Check.DoubleValue = Fraction;
					}
				return true;
			}
			/// <summary>
			/// resolveNumbers is based on the principle that unary operators like - and + are not
			/// applicable to ordinals, and that day/Month/.../Second ordinals are not (should not be) order or set operators.
			/// They are complex operators though (/, -, C, M, ...). Resolving them reductively makes locating the ordinals easier
			/// in the sieve, etc.
			/// </summary>
			private bool resolveNumbers() {
				// Pass 1 search from right to left for operators on the left.
				int src = Tokens.Length;
				// Passes 1 and 2 apply priority operators first, such as "twenty" + "five", so
				// that they bind before the general passes. Marking a used operator Chosen keeps
				// it from being used again.
				while (--src >= 0)
					if (Tokens[src].PredecessorInfo.IsAny(ParsingControlSet.PriorityOperation) && Tokens[src].PredecessorInfo.IsAny(TokenTypeSet.AnyNumber) && !checkPrevNumber(src))
						return false;
				// Pass 2 search from left to right for operators on the right.
				for (int x = 0; x < Tokens.Length; x++)
					if (Tokens[x].SuccessorInfo.IsAny(ParsingControlSet.PriorityOperation) && Tokens[x].SuccessorInfo.IsAny(TokenTypeSet.AnyNumber) && !checkNextNumber(x))
						return false;
				// Pass 3 Search from right to left and work back to chosen indexes.
				for (int src2 = Tokens.Length; --src2 >= 0; )	// Work back from the end of the string
					if (!Tokens[src2].PredecessorInfo.IsAny(ParsingControlSet.Chosen) && Tokens[src2].PredecessorInfo.IsAny(TokenTypeSet.AnyNumber) && !checkPrevNumber(src2))
						return false;
				for (int x = 0; x < Tokens.Length; x++)	// Pass 4 to do the same value checks rightward from the chosens.
					if (!Tokens[x].SuccessorInfo.IsAny(ParsingControlSet.Chosen) && Tokens[x].SuccessorInfo.IsAny(TokenTypeSet.AnyNumber) && !checkNextNumber(x))
						return false;
				// Finally assign fields defaulted by type only to numbers that have no date/time field yet.
				foreach (Token t2Check in Tokens)
					if (t2Check.TokenInfo.IsAny(TokenTypeSet.AnyNumber) && !t2Check.TokenInfo.IsAny(TokenTypeSet.Ignorable | TokenTypeSet.AnyDateTimeField)) {
						// The value's digit count, found by repeated division. Zero gives 0
						// digits, which MakeDigitsTokenType turns into an empty type, so a bare
						// computed 0 fails.
						int dx = 0;
						for (int xn = t2Check.IntValue; xn > 0; xn /= 10)
							dx++;		// Number of digits in the value
						// Computed numbers may not be months or HHMM. For example 25 from "twenty
						// five" can be a day, year, minute or second.
						t2Check.TokenInfo = MakeDigitsTokenType(t2Check.IntValue, dx) & ~(TokenTypeSet.Month | TokenTypeSet.HHMM);
						if (t2Check.TokenInfo.IsEmpty)
							return false;
						t2Check.TokenInfo |= ParsingControlSet.Digits;
					}
				return true;
			}
			/// <summary>
			/// Apply the number operator at originIndex to the nearest number preceding it.
			/// </summary>
			private bool checkPrevNumber(int originIndex) {
				// When the operator allows arithmetic, an operand already used by another operator
				// may not be taken again.
				bool PermitNowtimeOperators = Tokens[originIndex].PredecessorInfo.IsAny(ParsingControlSet.AnyOperation);
				if (Tokens[originIndex].PredecessorInfo.IsAny(TokenTypeSet.AnyNumber)) {
					int arx;
					for (arx = originIndex - 1;
						arx >= 0 && Tokens[arx].TokenInfo.IsAny(TokenTypeSet.AnyNumber);
						arx--) {
						// Ignorable number tokens are skipped to reach the operand. The first
						// non-ignorable number, or a Chosen one when arithmetic is not allowed, is
						// used.
						if (!Tokens[arx].TokenInfo.IsAny(TokenTypeSet.Ignorable) || Tokens[arx].TokenInfo.IsAny(ParsingControlSet.Chosen) && !PermitNowtimeOperators)
							return applyOperation(originIndex, arx, ref Tokens[originIndex].PredecessorInfo, ref Tokens[originIndex].SuccessorInfo, ref Tokens[arx].SuccessorInfo);
					}
				}
				// If the preceding thing wasn't a number, or no value was found fail, unless the operation is optional.
				return Tokens[originIndex].PredecessorInfo.IsAny(ParsingControlSet.Optional);
			}

			private bool checkNextNumber(int originIndex) {
				bool PermitNowtimeOperators = Tokens[originIndex].SuccessorInfo.IsAny(ParsingControlSet.AnyOperation);
				if (Tokens[originIndex].SuccessorInfo.IsAny(TokenTypeSet.AnyNumber)) {
					int arx;
					for (arx = originIndex + 1;
						arx < Tokens.Length && Tokens[arx].TokenInfo.IsAny(TokenTypeSet.AnyNumber);
						arx++) {
						if (!Tokens[arx].TokenInfo.IsAny(TokenTypeSet.Ignorable) || Tokens[arx].TokenInfo.IsAny(ParsingControlSet.Chosen) && !PermitNowtimeOperators)
							return applyOperation(originIndex, arx, ref Tokens[originIndex].SuccessorInfo, ref Tokens[originIndex].PredecessorInfo, ref Tokens[arx].PredecessorInfo);
					}
				}
				return Tokens[originIndex].SuccessorInfo.IsAny(ParsingControlSet.Optional);
			}

			/// <summary>
			/// If the operator doesn't apply to the operands it's ignored (return true that the original
			/// straem was ok (maybe -5 5 would fail to do anaything else, but it shouldn't abort parsing entirely)
			/// If it does apply, insert it and mark the operator as ignorable (not chosen) so that it doesn't end up
			/// subsequenty messing up resolution.
			/// </summary>
			private bool applyOperation(int originIndex, int checkIndex,
				ref ParsingControlSet originNearInfo, // The token info for the "source" or lexically originating token
				ref ParsingControlSet originFarInfo,  // The token info for the "destination" token
				ref ParsingControlSet checkNearInfo) {// The info for the token to check.
				// The operation applies only when the operand itself permits the same kind of
				// operation as the operator asks for.
				ParsingControlSet pInfo = originNearInfo & Tokens[checkIndex].TokenInfo;
				if (pInfo.IsAny(ParsingControlSet.AnyOperation)) {
					// First, inject the operator into the operands as needed
					if (pInfo.IsAny(ParsingControlSet.MultiplyOperation))
						Tokens[checkIndex].IntValue *= Tokens[originIndex].IntValue;
					else if (pInfo.IsAny(ParsingControlSet.AddOperation))
						Tokens[checkIndex].IntValue += Tokens[originIndex].IntValue;
					// The operator token now stands for nothing: its value is in the operand.
					// Chosen keeps checkChosen from rejecting it.
					Tokens[originIndex].TokenInfo |= TokenTypeSet.Ignorable | ParsingControlSet.Chosen;		// Mark so that the parse closes around the operator token!
					originNearInfo |= TokenTypeSet.Ignorable;
					// The operand inherits the operator's constraint on the far side, so chained
					// forms such as "nineteen hundred five" keep combining.
					checkNearInfo |= originFarInfo;
					originFarInfo |= TokenTypeSet.Ignorable;
					return true;
				}
				// An ignorable operator that does not fit is simply dropped.
				if (Tokens[originIndex].TokenInfo.IsAny(TokenTypeSet.Ignorable)) {		// Ignore things like & on their own.
					originNearInfo |= TokenTypeSet.Ignorable;
					return true;
				}
				return false;
			}
			/// <summary>
			/// Replace each holiday token with the tokens describing its date.
			/// </summary>
			private bool resolveHolidays() {
				// A holiday token becomes one or more field tokens.
				var ns = new List<Token>();
				for (int i = 0; i < Tokens.Length; i++) {
					if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.Holiday))
						HolidayEncoder.AddHolidayTokens(ns, Tokens[i].IntValue);
					else
						ns.Add(Tokens[i]);
				}
				Tokens = ns.ToArray();
				return true;
			}
			/// <summary>
			/// Process paired delimiters now, restricting the fields of the tokens around them and removing the delimiters.
			/// </summary>
			private bool removePairedDelimiters() {
				// Pairs are highest-precedence so require them hugging their earlier or later selves for a valid match
				int i = 0;
				var ns = new List<Token>();
				while (i < Tokens.Length) {
					Token m = Tokens[i];
					if (m.TokenInfo.IsAny(ParsingControlSet.Paired)) {
						// A paired delimiter needs a token on each side; "/8" or "8/" at an edge
						// fail.
						if (i == 0 || i + 1 >= Tokens.Length)		// At least one from each side of the pair
							return false;
						Token Open = Tokens[i - 1];			// The token before the first delimiter
						Token Middle = Tokens[i + 1];			// The token between the delimiters
						Token Close = null;					// The token after the second delimiter
						i += 2;								// Skip the delimiters we found, so that they don't influence Middle and Close
						// A second delimiter of the same kind (same IntValue) completes the
						// pattern A/B/C. Mixed separators, as in 1/2-3, do not pair.
						if (i + 1 < Tokens.Length && Tokens[i].TokenInfo.IsAny(ParsingControlSet.Paired) && Tokens[i].IntValue == m.IntValue) {
							// We found the matching second delimiter
							Close = Tokens[i + 1];
							i += 2;
						} else if (!m.SuccessorInfo.IsAny(ParsingControlSet.Optional)) {	// Might not have a closing tag
							if (m.PredecessorInfo.IsAny(ParsingControlSet.Optional)) {
								Close = Middle;			// Transform to Open :: Close - and
								Middle = Open;			// vanish
								Open = null;
							} else
								return false;
						}
						// Drop the token before the delimiter; it is added again below.
						ns.RemoveAt(ns.Count - 1);
						if ((m.TokenInfo & ParsingControlSet.AnyDateOrderPreference).IsSingleton) {
							if (m.TokenInfo.IsAny(ParsingControlSet.PreferYMDOrder))
								PreferredDateOrderings = new DateOrderings[] { DateOrderings.MinValue };
						}
						if (Open != null) {
							// Each part is limited to the date/time fields allowed in its
							// position, keeping only its link and offset bits.
							Open.TokenInfo &= m.PredecessorInfo & TokenTypeSet.AnyDateTimeField | ParsingControlSet.LinksAndOffsets;
							Open.TokenInfo |= m.PredecessorInfo & ParsingControlSet.LinksAndOffsets;
							Open.SuccessorInfo |= ParsingControlSet.Linked;
							Middle.PredecessorInfo |= ParsingControlSet.Linked;
							ns.Add(Open);
							// A part that loses every field breaks the pattern, so the parse
							// fails.
							if (!Open.TokenInfo.IsAny(TokenTypeSet.AnyDateTimeField))
								return false;
						}
						Middle.TokenInfo &= m.TokenInfo & TokenTypeSet.AnyDateTimeField | ParsingControlSet.LinksAndOffsets;
						Middle.TokenInfo |= m.TokenInfo & ParsingControlSet.LinksAndOffsets;
						ns.Add(Middle);
						if (!Middle.TokenInfo.IsAny(TokenTypeSet.AnyDateTimeField))
							return false;
						if (Close != null) {
							Close.TokenInfo &= m.SuccessorInfo & TokenTypeSet.AnyDateTimeField | ParsingControlSet.LinksAndOffsets;
							Close.TokenInfo |= m.SuccessorInfo & ParsingControlSet.LinksAndOffsets;
							Close.PredecessorInfo |= ParsingControlSet.Linked;
							Middle.SuccessorInfo |= ParsingControlSet.Linked;
							ns.Add(Close);
							if (!Close.TokenInfo.IsAny(TokenTypeSet.AnyDateTimeField))
								return false;
						}
					} else {
						ns.Add(m);
						i++;
					}
				}
				Tokens = ns.ToArray();
				return true;
			}

			/// <summary>
			/// Apply the successor constraints of each token to the tokens that follow it.
			/// </summary>
			private bool resolveNext() {
				// Left to right, each token's successor constraints narrow the following
				// non-ignorable tokens. The run stops at the first token not linked onward.
				for (int i = 0; i < Tokens.Length; i++) {
					Token t = Tokens[i];
					ParsingControlSet sip = t.SuccessorInfo;
					// Only operators to the right, if any, are relevant
					if (!sip.IsAny(TokenTypeSet.AnyDateTimeField | TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime | TokenTypeSet.Weekday | TokenTypeSet.Timezone | ParsingControlSet.Negative | ParsingControlSet.Offset))
						continue;
					bool Done = false;				// used as break flag
					for (int src = i + 1; src < Tokens.Length; src++) {
						Token o = Tokens[src];
						// A NoLinking token, such as "before" or "after", stops the constraint
						// unless the constraint itself is a link.
						if (o.TokenInfo.IsAny(ParsingControlSet.NoLinking) && !sip.IsAny(ParsingControlSet.Linked))
							break;
						if (sip.IsAny(ParsingControlSet.Offset) && sip.IsAny(ParsingControlSet.Linked)) {
							// This token is a direct result/assist of the preceding number. Mark it linked, so that its
							// predecessor info can propagate too..
							if (!o.TokenInfo.IsAny(ParsingControlSet.Offset))
								o.TokenInfo |= ParsingControlSet.Linked | ParsingControlSet.Offset;	//Link implies offset
							if (sip.IsAny(ParsingControlSet.Negative))
								o.TokenInfo |= ParsingControlSet.Negative;
							else
								o.TokenInfo &= ~ParsingControlSet.Negative;
						} else if (!o.TokenInfo.IsAny(TokenTypeSet.Ignorable)) {
							// An ordinal such as "3rd" can never be the amount of an offset.
							if (o.TokenInfo.IsAny(ParsingControlSet.NonOffset) && sip.IsAny(ParsingControlSet.Offset))
								return false;
							if (sip.IsAny(ParsingControlSet.Optional)) {
								// An optional constraint that nothing matches ends quietly instead
								// of failing.
								if ((sip & o.TokenInfo).IsEmpty) {
									Done = true;
									break;
								}
							}
							o.TokenInfo &= ParsingControlSet.TimezonesAndOffsets | sip;
							o.TokenInfo |= ParsingControlSet.TimezonesAndOffsets & sip;
							if (sip.IsAny(ParsingControlSet.Offset)) {
								// Offset scaling: "3" before "weeks" (7) gives 21 days.
								o.IntValue *= t.IntValue;
								if (!o.TokenInfo.IsAny(TokenTypeSet.AnyDateTimeField))
									if (o.TokenInfo.IsAny(ParsingControlSet.Digits))
										o.TokenInfo |= sip & TokenTypeSet.AnyDateTimeField;	// Use a default field if one is specified
							}
							if (o.TokenInfo.IsEmpty)
								return false;
							if (!o.SuccessorInfo.IsAny(ParsingControlSet.Linked)) {
								Done = true;
								break;
							}
						}
					}
					// Right-side offset rules can be optional if/only-when there is no more date to parse
					if (!Done && !sip.IsAny(ParsingControlSet.Optional))
						return false;
				}
				return true;
			}
			/// <summary>
			/// Apply the predecessor constraints of each token to the tokens that precede it.
			/// </summary>
			private bool resolvePrev() {
				// The mirror of resolveNext: it works right to left, using predecessor
				// constraints. Scaling here covers forms such as "2 weeks ago".
				int src = Tokens.Length;
				while (--src >= 0) {
					Token t = Tokens[src];
					ParsingControlSet pip = t.PredecessorInfo;
					// Only operators to the left, if any, are relevant
					if (!pip.IsAny(TokenTypeSet.AnyDateTimeField | TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime | TokenTypeSet.Weekday | TokenTypeSet.Timezone | ParsingControlSet.Negative | ParsingControlSet.Offset))
						continue;
					bool Done = false;				// used as break flag
					for (int tscan = src - 1; tscan >= 0; tscan--) {
						Token o = Tokens[tscan];
						if (o.TokenInfo.IsAny(ParsingControlSet.NoLinking) && !pip.IsAny(ParsingControlSet.Linked))
							break;
						if (pip.IsAny(ParsingControlSet.Offset) && pip.IsAny(ParsingControlSet.Linked)) {
							// This token is a direct result/assist of the following number. Mark it linked, so that its
							// predecessor info can propagate too..
							if (!o.TokenInfo.IsAny(ParsingControlSet.Offset))
								o.TokenInfo |= ParsingControlSet.Linked | ParsingControlSet.Offset;	//Link implies offset
							if (pip.IsAny(ParsingControlSet.Negative))
								o.TokenInfo |= ParsingControlSet.Negative;
							else
								o.TokenInfo &= ~ParsingControlSet.Negative;
						} else if (!o.TokenInfo.IsAny(TokenTypeSet.Ignorable)) {
							if (o.TokenInfo.IsAny(ParsingControlSet.NonOffset) && pip.IsAny(ParsingControlSet.Offset))
								return false;
							if (pip.IsAny(ParsingControlSet.Optional))
								if ((pip & o.TokenInfo).IsEmpty) {
									// this guy can say, ok, you didn't require me, so we don't have to match you, and wrap up, mission succeeded.
									Done = true;
									break;
								}
							o.TokenInfo &= ParsingControlSet.TimezonesAndOffsets | pip;
							o.TokenInfo |= ParsingControlSet.TimezonesAndOffsets & pip;
							if (pip.IsAny(ParsingControlSet.Offset)) {
								o.IntValue *= t.IntValue;
								if (!o.TokenInfo.IsAny(TokenTypeSet.AnyDateTimeField))
									if (o.TokenInfo.IsAny(ParsingControlSet.Digits))
										o.TokenInfo |= pip & TokenTypeSet.AnyDateTimeField;	// Use a default field if one is specified
							}
							if (o.TokenInfo.IsEmpty)
								return false;
							if (!o.PredecessorInfo.IsAny(ParsingControlSet.Linked)) {
								Done = true;
								break;
							}
						}
					}
					// Left-side offset rules can be optional if/only-when there is no more date to parse
					if (!Done && !pip.IsAny(ParsingControlSet.Optional))
						return false;
				}
				return true;
			}
			/// <summary>
			/// Handle numeric timezone offsets.
			/// </summary>
			private bool checkTimezones() {
				// Numeric offsets such as "+05:30" or "-0800" after a zone marker. An hour part
				// counts 3600 s per unit, a minute part 60 s, and HHMM is split into hours and minutes.
				for (int src = 0; src < Tokens.Length; src++) {
					Token m = Tokens[src];
					if (m.TokenInfo.IsAny(TokenTypeSet.Timezone)) {
						// An hour or minute zone offset was already set (by a named zone or an
						// earlier number), so a second one fails.
						if (TimezoneFields.IsAny(TokenTypeSet.Hour) || TimezoneFields.IsAny(TokenTypeSet.Minute))
							return false;
						Token q;
						do {
							// The unit is minutes unless the token is an hour: "+5" as an hour
							// gives 5*60*60 = 18000 s.
							int zoffset = m.IntValue * 60;
							TokenTypeSet tz = TokenTypeSet.Hour;
							if (m.TokenInfo.IsAny(ParsingControlSet.Negative))
								zoffset = -zoffset;
							if (!TimezoneFields.IsAny(TokenTypeSet.Hour) && m.TokenInfo.IsAny(TokenTypeSet.Hour))
								zoffset *= 60;
							else if (!TimezoneFields.IsAny(TokenTypeSet.Minute) && m.TokenInfo.IsAny(TokenTypeSet.Minute))
								tz = TokenTypeSet.Minute;
							else if (!TimezoneFields.IsAny(TokenTypeSet.Hour) && !TimezoneFields.IsAny(TokenTypeSet.Minute) && m.TokenInfo.IsAny(TokenTypeSet.HHMM)) {
								tz = TokenTypeSet.Minute | TokenTypeSet.Hour;
								zoffset = zoffset / 6000 * 3600 + zoffset / 60 % 100 * 60;
							} else
								return false;
							TimezoneFields |= tz;
							TimezoneOffsetSeconds += zoffset;
							// The offset is used up. The token is hidden so the sieve does not
							// take it as a time field.
							m.TokenInfo = TokenTypeSet.Ignorable;
							// Continue with any linked zone token
							if (!m.SuccessorInfo.IsAny(ParsingControlSet.Linked))
								break;
							// Linked zone tokens, such as "05" ":" "30", are used up in turn; src
							// moves forward to them.
							if (++src >= Tokens.Length)
								break;
							q = Tokens[src];
							m = q;
						} while (q.TokenInfo.IsAny(TokenTypeSet.Timezone));
					}
				}
				return true;
			}
			/// <summary>
			/// Handle frame-changing adjustments ("next", "last", "this").
			/// </summary>
			private bool checkFrameChange() {
				// "next/last/this" before or after a term. Week shifts move the date by 7*n days.
				// With a lunar phase only the sign is applied. A year/month/day offset word scales
				// its amount. A bare month or day term moves the year.
				for (int src = 0; src < Tokens.Length; src++) {
					Token m = Tokens[src];
					if (m.TokenInfo.IsAny(ParsingControlSet.FrameChange)) {
						if (src + 1 < Tokens.Length && (Tokens[src + 1].TokenInfo.IsAny(TokenTypeSet.Weekday) &&
							!Tokens[src + 1].TokenInfo.IsAny(TokenTypeSet.YearOrMonthOrDay))
							|| src > 0 && (Tokens[src - 1].TokenInfo.IsAny(TokenTypeSet.Weekday) &&
							!Tokens[src - 1].TokenInfo.IsAny(TokenTypeSet.YearOrMonthOrDay))
							) {
							// Week shift: move by seven days per step.
							Day += 7 * m.IntValue;
							// The shifted fields are written into the result and read back, so
							// overflowing days roll into the next month.
							NewDefaultDateFromFields();
							ExplodeDateIntoFields(Result.LocalDate);
							Result.Ambiguous |= TokenTypeSet.Day;
						} else if (src + 1 < Tokens.Length && Tokens[src + 1].TokenInfo.IsAny(TokenTypeSet.LunarPhase))
							Tokens[src + 1].IntValue *= m.IntValue >= 0 ? 1 : -1;		// 'next/prev full moon'
						// 'last month/year' frame-change offsets
						else if (src + 1 < Tokens.Length && Tokens[src + 1].TokenInfo.IsAny(TokenTypeSet.YearOrMonthOrDay) && Tokens[src + 1].TokenInfo.IsAny(ParsingControlSet.Offset))
							Tokens[src + 1].IntValue *= m.IntValue;
						else if (src + 1 < Tokens.Length && Tokens[src + 1].TokenInfo.IsAny(TokenTypeSet.Month | TokenTypeSet.Day) ||
							src > 0 && Tokens[src - 1].TokenInfo.IsAny(TokenTypeSet.Month | TokenTypeSet.Day)) {
							// Month or day shifts change the year
							Year += m.IntValue;
							NewDefaultDateFromFields();
							ExplodeDateIntoFields(Result.LocalDate);
							Result.Ambiguous |= TokenTypeSet.Year;
						} else
							return false;
						// remove the modifier no matter what strategy its applied by.
						m.TokenInfo |= TokenTypeSet.Ignorable;
					}
				}
				return true;
			}
			/// <summary>
			/// Linked tokens are kept even when ignorable, because the offset handling still needs
			/// them.
			/// </summary>
			private bool removeUsed() {
				// Weed out the tokens that are ignorable or have no meaning left, keeping linked ones
				var ntok = new List<Token>();
				for (int i = 0; i < Tokens.Length; i++) {
					Token t = Tokens[i];
					if (t.TokenInfo.IsAny(ParsingControlSet.Linked) || (!t.TokenInfo.IsAny(TokenTypeSet.Ignorable) && !t.TokenInfo.IsEmpty))
						ntok.Add(t);
				}
				Tokens = ntok.ToArray();
				return true;
			}
			/// <summary>
			/// Sieve through the list Tokens and locate the "best" tokens to represent each or any field of the ParsedDate we're making.
			/// Tokens with a single possible field are chosen first; year/month/day ambiguities are then resolved using the
			/// preferred date orderings.
			/// </summary>
			private bool sieve() {
				// Repeated elimination. A token that can fill only one field claims it, and the
				// field is removed from every other token, until nothing changes. Three-way or
				// two-way Y/M/D ties are then settled by the preferred orderings, and AM/PM and
				// hour hints clear the rest. The outer loop runs again whenever any of these made
				// progress.
				TokenTypeSet TheSurvivingTimeSet = TokenTypeSet.None;
				TokenTypeSet ThePreviousTimeSet = TokenTypeSet.None;
				ParsingControlSet TheSurvivingSet = ParsingControlSet.None;
				bool Bettered, InsideSurvivingLoop;
				do {
					Bettered = false;
					int x;
					Token m;
					TokenTypeSet bag;
					do {
						InsideSurvivingLoop = true;
						TheSurvivingTimeSet = ThePreviousTimeSet;
						for (x = 0; x < Tokens.Length; x++) {
							m = Tokens[x];
							if (m.TokenInfo.IsAny(ParsingControlSet.Chosen) || m.TokenInfo.IsAny(ParsingControlSet.Offset))
								continue;
							// Fields taken by earlier choices or given up by the surviving set can
							// no longer be picked.
							m.TokenInfo &= ~(ThePreviousTimeSet | TheSurvivingSet);	// remove the fields already taken
							if (m.TokenInfo.IsAny(TokenTypeSet.Day) && Monthi >= 0)
								// Clear days that don't fit in the month
								if (m.IntValue > DateTime.DaysInMonth(Yeari >= 0 ? Tokens[Yeari].IntValue : 2000, Tokens[Monthi].IntValue))
									m.TokenInfo &= ~TokenTypeSet.Day;
							bag = (TokenTypeSet)m.TokenInfo & TokenTypeSet.AnySieveableField;
							if (bag.IsSingleton) {
								if (bag.IsAny(TokenTypeSet.Year)) {
									Yeari = x;
									ThePreviousTimeSet |= TokenTypeSet.Year;
									// Once an explicit date field is chosen, named days such as
									// "today" can no longer also supply the date.
									ThePreviousTimeSet |= TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Month)) {
									Monthi = x;
									ThePreviousTimeSet |= TokenTypeSet.Month;
									ThePreviousTimeSet |= TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Day)) {
									Dayi = x;
									ThePreviousTimeSet |= TokenTypeSet.Day;
									ThePreviousTimeSet |= TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Hour)) {
									Houri = x;
									ThePreviousTimeSet |= TokenTypeSet.Hour | TokenTypeSet.HHMM;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Minute)) {
									Minutei = x;
									ThePreviousTimeSet |= TokenTypeSet.Minute | TokenTypeSet.HHMM;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Second)) {
									Secondi = x;
									ThePreviousTimeSet |= TokenTypeSet.Second | TokenTypeSet.HHMM;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Fraction)) {
									Fractioni = x;
									ThePreviousTimeSet |= TokenTypeSet.Fraction | TokenTypeSet.HHMM;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.HHMM)) {
									Hhmmi = x;
									ThePreviousTimeSet |= TokenTypeSet.HourOrMinuteOrSecondOrFraction | TokenTypeSet.HHMM;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.Weekday)) {
									Weekdayi = x;
									ThePreviousTimeSet |= TokenTypeSet.Weekday;
									ThePreviousTimeSet |= TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.NamedDay)) {
									Weekdayi = x;
									ThePreviousTimeSet |= TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.Weekday;
									ThePreviousTimeSet |= TokenTypeSet.NamedDay | TokenTypeSet.NamedDayTime;
								} else if (bag.IsAny(TokenTypeSet.NamedDayTime)) {
									Weekdayi = x;
									ThePreviousTimeSet |= TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.Weekday;
									ThePreviousTimeSet |= TokenTypeSet.NamedDay;
									ThePreviousTimeSet |= TokenTypeSet.NamedDayTime | TokenTypeSet.Fraction | TokenTypeSet.Second | TokenTypeSet.Minute | TokenTypeSet.Hour | TokenTypeSet.HHMM;
								} else if (bag.IsAny(TokenTypeSet.LunarPhase)) {
									LunarPhasei = x;
									ThePreviousTimeSet |= TokenTypeSet.LunarPhase;
								}
								// The token is narrowed to its one field and marked Chosen, so
								// later passes skip it.
								m.TokenInfo = bag | ParsingControlSet.Chosen;
							} else
								InsideSurvivingLoop = false;		// Some token is still ambiguous
						}
						if (InsideSurvivingLoop)
							break;
						// Whether this pass added any field; if it did not, running again cannot
						// help.
						bag = (ThePreviousTimeSet & ~TheSurvivingTimeSet);
					} while (!bag.IsEmpty);		// Repeat while new fields get chosen
					// Dates affording y-m-d ambiguity come second
					if ((~(TheSurvivingSet | ThePreviousTimeSet)).IsAny(TokenTypeSet.YearOrMonthOrDay) && !InsideSurvivingLoop) {
						for (int i = 0; !Bettered && i < Tokens.Length; i++) {
							var TokenA = (TokenTypeSet)Tokens[i].TokenInfo;
							TokenTypeSet F1 = TokenA & TokenTypeSet.YearOrMonthOrDay;
							if (F1.IsEmpty)
								continue;
							if (Tokens[i].TokenInfo.IsAny(ParsingControlSet.Offset))
								continue;
							for (int j = i + 1; !Bettered && j < Tokens.Length; j++) {
								var TokenB = (TokenTypeSet)Tokens[j].TokenInfo;
								TokenTypeSet F2 = TokenB & (TokenTypeSet.Month | TokenTypeSet.Day);
								if (F2.IsEmpty)
									continue;
								if (Tokens[j].TokenInfo.IsAny(ParsingControlSet.Offset))
									continue;
								for (int k = j + 1; !Bettered && k < Tokens.Length; k++) {
									var TokenC = (TokenTypeSet)Tokens[k].TokenInfo;
									TokenTypeSet F3 = TokenC & TokenTypeSet.YearOrMonthOrDay;
									if (F3.IsEmpty)
										continue;
									if (Tokens[k].TokenInfo.IsAny(ParsingControlSet.Offset))
										continue;
									// Three tokens that together can supply year, month and day.
									bag = ~(F1 | F2 | F3) & TokenTypeSet.YearOrMonthOrDay;
									if (bag.IsEmpty) {
										bag = F1 | F2;
										// If any two tokens between them allow only one field, the
										// plain sieve settles that, so only the fully ambiguous
										// case goes on.
										if (!bag.IsSingleton) {
											bag = F2 | F3;
											if (!bag.IsSingleton) {
												bag = F3 | F1;
												if (!bag.IsSingleton) {
													bool DMYOptional = false;
													bool MDYOptional = false;
													bool YMDOptional = false;
													if (F1.IsAny(TokenTypeSet.Month) && F2.IsAny(TokenTypeSet.Day) && F3.IsAny(TokenTypeSet.Year))
														MDYOptional = true;
													if (F1.IsAny(TokenTypeSet.Day) && F2.IsAny(TokenTypeSet.Month) && F3.IsAny(TokenTypeSet.Year))
														DMYOptional = true;
													if (F1.IsAny(TokenTypeSet.Year) && F2.IsAny(TokenTypeSet.Month) && F3.IsAny(TokenTypeSet.Day))
														YMDOptional = true;
													if (DMYOptional && MDYOptional && YMDOptional) {
														// The three readings differ only when the outer
														// tokens differ. For example 05/05/05 reads the same
														// every way, so nothing is flagged ambiguous.
														if (Tokens[k].IntValue != Tokens[i].IntValue)
															Result.Ambiguous |= TokenTypeSet.Year | TokenTypeSet.Month | TokenTypeSet.Day;
														// Y-M-D wins if it comes before both D-M-Y and M-D-Y
														// in the preferences; otherwise D-M-Y is weighed
														// against M-D-Y.
														if (FirstDateOrderingIsPreferred(DateOrderings.MinValue, DateOrderings.DMY, DateOrderings.MDY))
															DMYOptional = MDYOptional = false;
														else {
															if (Tokens[i].IntValue != Tokens[j].IntValue)
																Result.Ambiguous |= TokenTypeSet.Day | TokenTypeSet.Month;
															if (FirstDateOrderingIsPreferred(DateOrderings.DMY, DateOrderings.MDY))
																MDYOptional = YMDOptional = false;
															else
																YMDOptional = DMYOptional = false;
														}
													} else if (DMYOptional && MDYOptional) {
														if (Tokens[i].IntValue != Tokens[j].IntValue)
															Result.Ambiguous |= TokenTypeSet.Day | TokenTypeSet.Month;
														if (FirstDateOrderingIsPreferred(DateOrderings.DMY, DateOrderings.MDY))
															MDYOptional = false;
														else
															DMYOptional = false;
													} else if (YMDOptional && DMYOptional) {
														// Drop a reading whose day does not fit the month.
														if (Tokens[i].IntValue > DateTime.DaysInMonth(2000 + Tokens[k].IntValue % 100, Tokens[j].IntValue))
															DMYOptional = false;
														else if (Tokens[k].IntValue > DateTime.DaysInMonth(2000 + Tokens[i].IntValue % 100, Tokens[j].IntValue))
															YMDOptional = false;
														else {
															if (Tokens[i].IntValue != Tokens[k].IntValue)
																Result.Ambiguous |= TokenTypeSet.Year | TokenTypeSet.Day;
															if (FirstDateOrderingIsPreferred(DateOrderings.MinValue, DateOrderings.DMY))
																DMYOptional = false;
															else
																YMDOptional = false;
														}
													}
													if (DMYOptional) {
														Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
														Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
														Tokens[k].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Year;
													} else if (MDYOptional) {
														Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
														Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
														Tokens[k].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Year;
													} else if (YMDOptional) {
														Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Year;
														Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
														Tokens[k].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
													} else if (Tokens.Length == 3 && ThePreviousTimeSet.IsAny(TokenTypeSet.Year)) {
														// Three tokens when the year is already set from
														// elsewhere: the remaining fields are given up to
														// the time side.
														TheSurvivingSet |= TokenTypeSet.HourOrMinuteOrSecondOrFraction;
													} else {
														// Clear out the year
														Tokens[i].TokenInfo &= ~(TokenTypeSet.YearOrMonthOrDay | ParsingControlSet.Chosen);
														// Clear out the set
														TheSurvivingSet = ParsingControlSet.None;
														ThePreviousTimeSet = TokenTypeSet.None;
														if (Yeari >= 0)
															Tokens[Yeari].TokenInfo &= ~ParsingControlSet.Chosen;
														if (Monthi >= 0)
															Tokens[Monthi].TokenInfo &= ~ParsingControlSet.Chosen;
														if (Dayi >= 0)
															Tokens[Dayi].TokenInfo &= ~ParsingControlSet.Chosen;
														if (Weekdayi >= 0)
															Tokens[Weekdayi].TokenInfo &= ~ParsingControlSet.Chosen;
														Yeari = Monthi = Dayi = Weekdayi = -1;
													}
													// Any of these outcomes changed something, so the
													// whole sieve runs again.
													Bettered = true;
												}
											}
										}
									}
								}
								if (!Bettered) {
									// Only two tokens: a day and a month, the year is left to default.
									bool D_MOptional = false;
									bool M_DOptional = false;
									if (F1.IsAny(TokenTypeSet.Day) && F2.IsAny(TokenTypeSet.Month))
										D_MOptional = true;
									if (F1.IsAny(TokenTypeSet.Month) && F2.IsAny(TokenTypeSet.Day))
										M_DOptional = true;
									// Only a day and a month are left, so the year is marked as
									// settled and keeps its default.
									TheSurvivingSet |= TokenTypeSet.Year;
									if (D_MOptional & M_DOptional) {
										if (Tokens[j].IntValue != Tokens[i].IntValue)
											Result.Ambiguous |= TokenTypeSet.Day | TokenTypeSet.Month;
										// Day-month wins only if D-M-Y comes before both Y-M-D and
										// M-D-Y; otherwise month-day is used.
										if (FirstDateOrderingIsPreferred(DateOrderings.DMY, DateOrderings.MinValue, DateOrderings.MDY)) {
											Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
											Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
										} else {
											Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
											Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
										}
									} else if (M_DOptional) {
										Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
										Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
									} else if (D_MOptional) {
										Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
										Tokens[j].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Month;
									} else {
										// Clear out the year
										Tokens[i].TokenInfo &= ~(TokenTypeSet.YearOrMonthOrDay | ParsingControlSet.Chosen);
										// Clear out the set
										TheSurvivingSet = ParsingControlSet.None;
										ThePreviousTimeSet = TokenTypeSet.None;
										if (Yeari >= 0)
											Tokens[Yeari].TokenInfo &= ~ParsingControlSet.Chosen;
										if (Monthi >= 0)
											Tokens[Monthi].TokenInfo &= ~ParsingControlSet.Chosen;
										if (Dayi >= 0)
											Tokens[Dayi].TokenInfo &= ~ParsingControlSet.Chosen;
										if (Weekdayi >= 0)
											Tokens[Weekdayi].TokenInfo &= ~ParsingControlSet.Chosen;
										Yeari = Monthi = Dayi = Weekdayi = -1;
									}
									Bettered = true;
								}
							}
							if (!Bettered) {
								// A lone token that can be Y/M/D. If it could also be an hour,
								// year or month, it stops being a day and today's day is kept
								// (Dayi = -2). Otherwise the token itself is made the day.
								if (Dayi < 0) {
									// A lone date token: take the day out of it if it can be something else.
									if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.Hour | TokenTypeSet.Year | TokenTypeSet.Month)) {
										Dayi = -2;
										Tokens[i].TokenInfo &= ~TokenTypeSet.YearOrMonthOrDay;
										TheSurvivingSet |= TokenTypeSet.Day;
									} else
										Tokens[i].TokenInfo &= ~TokenTypeSet.AnyDateTimeField | TokenTypeSet.Day;
								}
								if (Monthi >= 0)
									Tokens[Monthi].TokenInfo &= ~ParsingControlSet.Chosen;
								if (Yeari >= 0)
									Tokens[Yeari].TokenInfo &= ~ParsingControlSet.Chosen;
								Monthi = Yeari = -1;
								TheSurvivingSet |= TokenTypeSet.Month | TokenTypeSet.Year;
								Bettered = true;
							}
						}
						if (!Bettered) {
							TheSurvivingSet |= TokenTypeSet.YearOrMonthOrDay;
							Dayi = Yeari = Monthi = -1;
							Bettered = true;
						}
					}
					// Handle the AmPm case here.
					for (int i = 0; i < Tokens.Length; i++) {
						Token t = Tokens[i];
						// An hour next to AM/PM cannot also be a date field. The test i - 1 > 0
						// never examines the pair made by the first two tokens.
						if (i - 1 > 0 && t.TokenInfo.IsAny(TokenTypeSet.AmPm)) {		// AmPm/hour
							if (Tokens[i - 1].TokenInfo.IsAny(TokenTypeSet.HourOrMinuteOrSecondOrFraction)) {
								if (Tokens[i - 1].TokenInfo.IsAny(TokenTypeSet.YearOrMonthOrDay)) {
									Tokens[i - 1].TokenInfo &= ~TokenTypeSet.YearOrMonthOrDay;
									Bettered = true;
									break;		// Reprocess the whole token list with the new fields
								}
							}
						}
						// The first token that can be an hour becomes the hour. The next one that
						// can be a minute, once an hour exists, gives up its hour and date
						// choices.
						if (Houri < 0 && t.TokenInfo.IsAny(TokenTypeSet.Hour) && !t.TokenInfo.IsAny(ParsingControlSet.Offset)) {
							// With no hour yet, take this token as the hour.
							t.TokenInfo &= ~(TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.Minute | TokenTypeSet.Second);
							Bettered = true;
							break;
						}
						if (Minutei < 0 && Houri >= 0 && t.TokenInfo.IsAny(TokenTypeSet.Minute) && !t.TokenInfo.IsAny(ParsingControlSet.Offset)) {
							t.TokenInfo &= ~(TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.Hour | TokenTypeSet.Minute);
							Bettered = true;
							break;
						}
					}
				} while (Bettered);
				return true;
			}
			/// <summary>
			/// True when first appears before any of rest in the preferences. The per-parse list,
			/// set by '.' dates, is checked before the Parser-wide list. If neither lists any of
			/// them, the result is false.
			/// </summary>
			private bool FirstDateOrderingIsPreferred(DateOrderings first, params DateOrderings[] rest) {
				if (PreferredDateOrderings != null)
					for (int i = 0; i < PreferredDateOrderings.Length; i++) {
						var pref = PreferredDateOrderings[i];
						if (pref == first)
							return true;
						int j = rest.Length;
						while (--j >= 0)
							if (pref == rest[j])
								return false;
					}
				for (int i = 0; i < Environment.PreferredDateOrderings.Length; i++) {
					var pref = Environment.PreferredDateOrderings[i];
					if (pref == first)
						return true;
					int j = rest.Length;
					while (--j >= 0)
						if (pref == rest[j])
							return false;
				}
				return false;
			}
			/// <summary>
			/// Handle time-of-day complications like AM/PM.
			/// </summary>
			private bool handleTime() {
				// We can't have timezones without an hour.
				if (!TimezoneFields.IsEmpty && Houri < 0 && Hhmmi < 0)
					return false;
				if (Houri >= 0) {
					Result.Specified |= TokenTypeSet.Hour;
					Hour = Tokens[Houri].IntValue;
					Minute = 0;
					Second = 0;
					Fraction = 0;
					// Hours 1 to 12 may be on a 12-hour clock: "12 pm" gives 0+12 = 12 and "12 am"
					// gives 0.
					if (0 < Hour && Hour <= 12) {
						bool Found12Hour = false;
						for (int i = 0; i < Tokens.Length; i++)
							if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.AmPm) && !Tokens[i].TokenInfo.IsAny(TokenTypeSet.Hour)) {
								Result.Specified |= TokenTypeSet.AmPm;
								Tokens[i].TokenInfo |= ParsingControlSet.Chosen;
								if (Hour == 12)
									Hour = 0;
								Hour += Tokens[i].IntValue;
								Found12Hour = true;
								break;
							}
						// No AM/PM given but the locale uses a 12-hour clock, so the half of the
						// day is guessed from the tense relative to now.
						if (!Found12Hour && !Tokens[Houri].TokenInfo.IsAny(TokenTypeSet.AmPm) && Prefer12HourClock()) {
							// Derive AmPm from the tense and time.
							Result.Ambiguous |= TokenTypeSet.AmPm;
							switch (Environment.Tense) {
								case Tenses.Present:
									// Calculate the closest time before or after right now.
									if (Hour < 12 && Hour < Result.LocalDate.Hour - 6)
										Hour += 12;
									else if (Hour == 12 && Result.LocalDate.Hour == 0)
										Hour = 0;
									break;
								case Tenses.Past:
									// These loops can go below 0 or above 23; only a chosen day
									// rejects that range below.
									while (Hour > Result.LocalDate.Hour)
										Hour -= 12;
									break;
								case Tenses.Future:
									while (Hour < Result.LocalDate.Hour)
										Hour += 12;
									break;
							}
							if (Dayi >= 0) {
								if (Hour < 0 || Hour > 23)
									return false;
							}
						}
					}
					// Minutes count only after the hour token, and seconds only after the minutes.
					// A field out of that order is unchosen, and checkChosen then rejects the
					// parse.
					if (Minutei > Houri) {
						Result.Specified |= TokenTypeSet.Minute;
						Minute = Tokens[Minutei].IntValue;
						if (Secondi > Minutei) {
							Result.Specified |= TokenTypeSet.Second;
							Second = Tokens[Secondi].IntValue;
							if (Fractioni > Secondi) {
								Result.Specified |= TokenTypeSet.Fraction;
								Fraction = Tokens[Fractioni].DoubleValue;
							} else if (Fractioni >= 0)	// and doesn't precede the Hour/minute
								Tokens[Fractioni].TokenInfo &= ~ParsingControlSet.Chosen;
						} else {
							if (Secondi >= 0)
								Tokens[Secondi].TokenInfo &= ~ParsingControlSet.Chosen;
							if (Fractioni >= 0)
								Tokens[Fractioni].TokenInfo &= ~ParsingControlSet.Chosen;
						}
					} else {
						if (Minutei >= 0)
							Tokens[Minutei].TokenInfo &= ~ParsingControlSet.Chosen;
						if (Secondi >= 0)
							Tokens[Secondi].TokenInfo &= ~ParsingControlSet.Chosen;
						if (Fractioni >= 0)
							Tokens[Fractioni].TokenInfo &= ~ParsingControlSet.Chosen;
					}
				} else if (Hhmmi >= 0) {
					Result.Specified |= TokenTypeSet.Hour | TokenTypeSet.Minute;
					// HHMM 1430 gives hour 14 and minute 30.
					Hour = Tokens[Hhmmi].IntValue / 100;
					Minute = Tokens[Hhmmi].IntValue % 100;
					Second = 0;
					Fraction = 0;
				} else {
					if (Minutei >= 0)
						Tokens[Minutei].TokenInfo &= ~ParsingControlSet.Chosen;
					if (Secondi >= 0)
						Tokens[Secondi].TokenInfo &= ~ParsingControlSet.Chosen;
					if (Fractioni >= 0)
						Tokens[Fractioni].TokenInfo &= ~ParsingControlSet.Chosen;
				}
				return true;
			}
			/// <summary>
			/// Whether an hour without AM/PM should be taken as on a 12-hour clock.
			/// </summary>
			private bool Prefer12HourClock() {
				return Environment.Prefer12HourClock;
			}
			/// <summary>
			/// Handle the date portion of the string.
			/// </summary>
			private bool handleDate(bool relativeWeek) {
				// An ordinal with the Week flag ("second Tuesday") counts weeks rather than naming
				// a calendar day.
				bool WeekRelative = Dayi >= 0 && Tokens[Dayi].TokenInfo.IsAny(ParsingControlSet.Week);
				// Shift (+/-) days by the weekday.
				if (Weekdayi >= 0 && Monthi < 0 && Yeari < 0 && Dayi < 0) {
					int NamedDay = Tokens[Weekdayi].IntValue;
					if (Tokens[Weekdayi].TokenInfo.IsAny(TokenTypeSet.Weekday)) {
						// Named-day values over 100 are in seconds and are turned into days.
						if (NamedDay > 100 || NamedDay < -100)
							NamedDay /= 24 * 3600;
						Weekday = NamedDay;
						// For example "Friday" said on a Tuesday gives 5 - 2 = +3 days.
						NamedDay -= (int)Result.LocalDate.DayOfWeek;
						// Move into the past or future week according to the tense.
						if (NamedDay >= 0 && (Tense == Tenses.Past || (Tense == Tenses.Present && NamedDay > 4)))
							NamedDay -= 7;
						else if (NamedDay <= 0) {
							if (Tense == Tenses.Future || (Tense == Tenses.Present && NamedDay < -4))
								NamedDay += 7;
						}
						Result.Specified |= TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.Weekday;

					} else if (Tokens[Weekdayi].TokenInfo.IsAny(TokenTypeSet.NamedDayTime))
						Result.Specified |= TokenTypeSet.YearOrMonthOrDay | TokenTypeSet.HourOrMinuteOrSecondOrFraction;
					else
						Result.Specified |= TokenTypeSet.YearOrMonthOrDay;

					Day += NamedDay;
					NormalizeFields();
				} else {
					if (Weekdayi >= 0) {
						Result.Specified |= TokenTypeSet.Weekday;			// Use/specify the weekday passed.
						Weekday = Tokens[Weekdayi].IntValue;
					}
					if (Dayi < 0) {
						// The default day is today's; a time later or earlier in the day may move it according to the tense.
						System.TimeSpan span = Result.LocalDate - Result.LocalDate.Date;
						Day = Result.LocalDate.Day;
						if (Houri >= 0 || Hhmmi >= 0) {
							if (Tense != Tenses.Present) {
								System.TimeSpan spans = new System.TimeSpan(Hour, Minute, Second).Add(new System.TimeSpan((long)(Fraction * 10000000)));
								// In the past tense a time later than now means yesterday; in the
								// future tense a time earlier than now means tomorrow.
								if (spans > span && Tense == Tenses.Past)
									Day -= 1;
								else if (spans < span && Tense == Tenses.Future)
									Day += 1;
							}
						}
						if (Monthi >= 0 && Yeari >= 0) {
							int dm = DateTime.DaysInMonth(Tokens[Yeari].IntValue, Tokens[Monthi].IntValue);
							if (Day > dm)
								Day = dm;
						}
					} else if (!WeekRelative) {
						Result.Specified |= TokenTypeSet.Day;
						Day = Tokens[Dayi].IntValue;
					}
					if (Monthi >= 0) {
						Result.Specified |= TokenTypeSet.Month;
						Month = Tokens[Monthi].IntValue - 1;
					} else if (Weekdayi < 0 || WeekRelative) {
						// With no month given, the default month is chosen within ±15 days of
						// today for the tense. For example, the day "28" said on the 2nd in the
						// present tense gives last month.
						Month = (Result.LocalDate.Month - 1 + window(Day, Result.LocalDate.Day, 15, Tense) + 12) % 12;
						// If the day does not fit into the rolled around month, then try and go the other way
						if (!WeekRelative && !DateFieldsAreNormalized())
							Month = Result.LocalDate.Month - 1 + nextWindow(Day, Result.LocalDate.Day, Tense);
					}
					if (Yeari >= 0) {
						Result.Specified |= TokenTypeSet.Year;
						Year = Tokens[Yeari].IntValue;
						int CurrentYear = Result.LocalDate.Year;
						// Years 0 to 100 are taken as two-digit years and put into the century
						// within ±50 years of now. For example "99" in 2025 gives 1999.
						if (Year < 101) {
							Year += CurrentYear / 100 * 100;
							Year += window(Year, CurrentYear, 50, Tense) * 100;
						}
					} else if (Weekdayi < 0 || WeekRelative) {
						// Without a year, the default month is chosen within six months of now for
						// the tense.
						Year = Result.LocalDate.Year + window(Month, Result.LocalDate.Month - 1, 6, Tense);
						// 29 February in a year that is not a leap year moves to a nearby leap
						// year: earlier for past, later for future, the nearer one for present.
						if (Month == 1 && Day == 29 && !DateTime.IsLeapYear(Year)) {
							// Find the nearest leapyears around this one.
							int bwd = Year & ~3;
							int fwd = bwd + 4;
							if (!DateTime.IsLeapYear(bwd))
								bwd -= 4;
							if (!DateTime.IsLeapYear(fwd))
								fwd += 4;
							if (Environment.Tense == Tenses.Past)
								Year = bwd;
							if (Environment.Tense == Tenses.Future)
								Year = fwd;
							if (Environment.Tense == Tenses.Present)
								setClosest(bwd, fwd);
						}
					}
					if (WeekRelative) {
						Result.Specified |= TokenTypeSet.Day;
						handleWeeks(relativeWeek, false);
					} else if (Weekdayi >= 0) {
						// The weekday must fit the date, so the unstated year or month is searched
						// until it does, in the tense's direction. Present tense tries both
						// directions and keeps the nearer match.
						if (Monthi < 0 || Yeari < 0) {
							if (Yeari < 0 && Monthi < 0) {
								switch (Tense) {
									case Tenses.Past:
										return fitMonthToWeekday(ref Year, ref Month, -1);
									case Tenses.Future:
										return fitMonthToWeekday(ref Year, ref Month, 1);
									case Tenses.Present:
										int pastYear, futureYear;
										int pastMonth = Month;
										pastYear = Year;
										if (!fitMonthToWeekday(ref pastYear, ref pastMonth, -1)) {
											// The backward search failed, so search forward.
											return fitMonthToWeekday(ref Year, ref Month, 1);
										}
										int futureMonth = Month;
										futureYear = Year;
										if (!fitMonthToWeekday(ref futureYear, ref futureMonth, 1)) {
											// The forward search failed, so use the backward result.
											Year = pastYear;
											Month = pastMonth;
											return true;
										}
										setClosest(pastYear, pastMonth, futureYear, futureMonth);
										return true;
								}
							}
							if (Yeari < 0) {
								switch (Tense) {
									case Tenses.Past:
										return fitYearToWeekday(ref Year, Month, -1);
									case Tenses.Future:
										return fitYearToWeekday(ref Year, Month, 1);
									case Tenses.Present:
										int futureYear, pastYear;
										pastYear = Year;
										if (!fitYearToWeekday(ref pastYear, Month, -1)) {
											// See above for explanation of remainder
											return fitYearToWeekday(ref Year, Month, 1);
										}
										futureYear = Year;
										if (!fitYearToWeekday(ref futureYear, Month, 1)) {
											Year = pastYear;
											return true;
										}
										setClosest(pastYear, futureYear);
										return true;
								}
							}
							if (Monthi < 0) {
								switch (Tense) {
									case Tenses.Past:
										return fitMonthToWeekday(ref Year, ref Month, -1);
									case Tenses.Future:
										return fitMonthToWeekday(ref Year, ref Month, 1);
									case Tenses.Present:
										int futureYear, pastYear;
										int pastMonth = Month;
										pastYear = Year;
										// With the year fixed, a backward search that crosses into
										// another year counts as a failure.
										if (!fitMonthToWeekday(ref pastYear, ref pastMonth, -1) || pastYear != Year) {
											// The backward search left the year, so search forward.
											return fitMonthToWeekday(ref Year, ref Month, 1);
										}
										int futureMonth = Month;
										futureYear = Year;
										if (!fitMonthToWeekday(ref futureYear, ref futureMonth, 1) || futureYear != Year) {
											// The forward search left the year, so use the backward result.
											Year = pastYear;
											Month = pastMonth;
											return true;
										}
										setClosest(Year, pastMonth, Year, futureMonth);
										return true;
								}
							}
						}
					}
				}
				return true;
			}
			/// <summary>
			/// Move cursor in or back to the right relative week by week and proceeding based on offset.
			/// </summary>
			private void handleWeeks(bool relativeWeek, bool useMonth) {
				// The first weekday of the month, unless counting from the current date.
				if (!relativeWeek) {
					Day = 1;	// Start from the first of the month
				}
				// Moves forward to the first matching weekday. For example Tuesday in a month
				// starting on a Thursday gives the 6th.
				while (Weekday != (int)(new DateTime(Year, Month + 1, Day).DayOfWeek))
					Day++;
				// "[week] [relative week]" syntax.
				if (Tokens[Dayi].TokenInfo.IsAny(ParsingControlSet.Negative)) {
					if (LunarPhasei >= 0)
						Tokens[LunarPhasei].IntValue -= (Tokens[Dayi].IntValue - 1) * 4;
					else if (relativeWeek || Monthi >= 0 || useMonth) {
						// Counts from the last matching weekday of the month: "last Friday" is the
						// final one, and "second last" is 7 days earlier.
						int LastDayOfWeek = DateTime.DaysInMonth(Year, Month + 1) - 7;
						while (Day <= LastDayOfWeek)
							Day += 7;
						Day -= 7 * (Tokens[Dayi].IntValue - 1);
						if (relativeWeek)
							NormalizeFields();
					} else {	// No month given: count from the end of the year.
						// With no month given, "last X" counts from December.
						Month = 11;
						if (Yeari < 0)
							Year = Result.LocalDate.Year + window(Month, Result.LocalDate.Month, 6, Environment.Tense);
						handleWeeks(relativeWeek, true);
					}
				}
				else {
					if (LunarPhasei >= 0)
						Tokens[LunarPhasei].IntValue += (Tokens[Dayi].IntValue - 1) * 4;
					else if (relativeWeek || Monthi >= 0 || useMonth || relativeWeek) {
						// "third Tuesday" gives the first Tuesday + 14 days.
						Day += 7 * (Tokens[Dayi].IntValue - 1);
						if (relativeWeek)
							NormalizeFields();
					} else {	// No month given: count from the start of the year.
						// With no month given, the count starts in January.
						Month = 0;
						if (Yeari < 0)
							Year = Result.LocalDate.Year + window(Month, Result.LocalDate.Month, 6, Environment.Tense);
						handleWeeks(relativeWeek, true);
					}
				}
			}
			/// <summary>
			/// Selecting a window for the past/present/future of a certain tense.
			/// Return -1 if the value should be moved back one cycle, 1 if it should be moved
			/// forward one, and 0 if it stays: e.g. "May 2" corresponds to "next year" if
			/// today is June 2 and the tense is future.
			/// </summary>
			int window(int v, int now, int range, Tenses tense) {
				// The present tense keeps the value within ±range of now; past and future allow
				// only one direction.
				if (tense == Tenses.Past && v > now || tense == Tenses.Present && v > now + range)
					return -1;
				if (tense == Tenses.Future && v < now || tense == Tenses.Present && v < now - range)
					return 1;
				return 0;
			}
			/// <summary>
			/// Finds a month shift for a day that does not exist in the windowed month. Past and
			/// future move one month if the day has already passed or is still ahead, and two
			/// months otherwise. Present moves nothing.
			/// </summary>
			int nextWindow(int v, int now, Tenses tense) {
				if (tense == Tenses.Past) {
					if (v <= now)
						return -1;
					return -2;
				}
				if (tense == Tenses.Future) {
					if (v >= now)
						return 1;
					return 2;
				}
				return 0;
			}
			/// <summary>
			/// Keeps the candidate nearer today, and the future one on a tie.
			/// </summary>
			void setClosest(int pastYear, int futureYear) {
				DateTime pastDate = new DateTime(pastYear, Month + 1, Day);
				DateTime FutureDate = new DateTime(futureYear, Month + 1, Day);
				DateTime currentDay = new DateTime(Environment.DefaultLocalDate.Year, Environment.DefaultLocalDate.Month, Environment.DefaultLocalDate.Day);
				Year = currentDay - pastDate < FutureDate - currentDay ? pastYear : futureYear;
			}
			void setClosest(int pastYear, int pastMonth, int futureYear, int futureMonth) {
				DateTime pastDate = new DateTime(pastYear, pastMonth + 1, Day);
				DateTime FutureDate = new DateTime(futureYear, futureMonth + 1, Day);
				DateTime currentDay = new DateTime(Environment.DefaultLocalDate.Year, Environment.DefaultLocalDate.Month, Environment.DefaultLocalDate.Day);
				if (currentDay - pastDate < FutureDate - currentDay) {
					Year = pastYear;
					Month = pastMonth;
				} else {
					Year = futureYear;
					Month = futureMonth;
				}
			}
			/// <summary>
			/// Steps by month until the stated day falls on the weekday, carrying into the year. It
			/// ends when it passes DateTime's range or reaches a day missing from a month, which
			/// throws. That outcome is reported as false.
			/// </summary>
			bool fitMonthToWeekday(ref int year, ref int month, int increment) {
				try {
					while (Weekday != (int)new DateTime(year, month + 1, Day).DayOfWeek) {
						month += increment;
						if (month < 0) {
							year -= 1;
							month += 12;
						} else if (month > 11) {
							year += 1;
							month -= 12;
						}
					}
					return true;
				} catch {
					return false;
				}
			}
			/// <summary>
			/// The same search, stepping by year with the month fixed.
			/// </summary>
			bool fitYearToWeekday(ref int year, int month, int increment) {
				try {
					while (Weekday != (int)new DateTime(year, month + 1, Day).DayOfWeek) {
						year += increment;
					}
					return true;
				} catch {
					return false;
				}
			}
			private bool handleLunarPhases() {
				if (LunarPhasei >= 0) {
					Result.Specified |= TokenTypeSet.LunarPhase;
					DateTime now = Result.LocalDate.AddSeconds(Result.TimezoneOffsetSeconds);
					int cp = DateTimeUtilities.LunarPhase(now);
					// Step forward to the next occurrence of the requested phase
					do {
						cp += 1;
					} while (((cp % 4) + 4) % 4 != Tokens[LunarPhasei].IntValue);
					// An offset of 0 is passed in, not the parse's own offset.
					ExplodeDateIntoFields(DateTimeUtilities.FromLunarPhase(cp), 0);
				}
				return true;
			}
			/// <summary>
			/// Handle offset-only things - frame/etc changes apply after the whole (scale token had to been fixed up before here)
			/// </summary>
			private bool handleOffsets() {
				// Offset tokens are copied without the Offset/Linked bits so they can be
				// interpreted as plain fields. Plain offsets are added straight to the fields.
				// Linked ones form a relative expression of their own that is parsed again against
				// the result so far.
				var oglob = new List<Token>();
				var osub = new List<Token>();
				// pick out just offsets and offsetted halves for later (clones/negation)
				for (int i = 0; i < Tokens.Length; i++) {
					Token t = Tokens[i];
					if (t.TokenInfo.IsAny(ParsingControlSet.Offset)) {
						Token c = new Token(t.PredecessorInfo, t.TokenInfo & ~(ParsingControlSet.Offset | ParsingControlSet.Linked), t.SuccessorInfo, t.IntValue, t.Length);
						if (t.TokenInfo.IsAny(ParsingControlSet.Linked)) {
							osub.Add(c);
							// A linked offset sets the tense of its own expression: "before" looks
							// back and "after" looks ahead.
							Tense = t.TokenInfo.IsAny(ParsingControlSet.Negative) ? Tenses.Past : Tenses.Future;
						} else
							oglob.Add(c);
						t.TokenInfo |= ParsingControlSet.Chosen;
					}
				}
				// No offsets: the date stands as it is.
				if (oglob.Count == 0 && osub.Count == 0)
					return true;
				Result.Specified |= ParsingControlSet.Offset;
				// Do not "choose" weekdays in a now context
				Weekdayi = -1;
				// Handle plain offsets.
				if (oglob.Count > 0) {
					Token[] save = Tokens;
					Tokens = oglob.ToArray();
					foreach (Token o in oglob) {
						ParsingControlSet pip = o.TokenInfo & ~ParsingControlSet.Negative;
						if (pip.IsEmpty)
							return false;
						pip = o.TokenInfo & ~ParsingControlSet.Negative;
						// An offset token with several possible fields needs the sieve to choose
						// one before it is applied.
						if (!pip.IsSingleton) {
							sieve();
							break;
						}
					}
					for (int i = 0; i < Tokens.Length; i++) {
						Token t = Tokens[i];
						int sign = t.TokenInfo.IsAny(ParsingControlSet.Negative) ? -1 : 1;
						if (t.TokenInfo.IsAny(TokenTypeSet.Hour)) {
							Hour += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Hour;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Day)) {
							Day += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Day;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Month)) {
							Month += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Month;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Minute)) {
							Minute += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Minute;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Second)) {
							Second += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Second;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Fraction)) {
							Fraction += sign * t.DoubleValue;
							Result.Specified |= TokenTypeSet.Fraction;
						} else if (t.TokenInfo.IsAny(TokenTypeSet.Year)) {
							Year += sign * t.IntValue;
							Result.Specified |= TokenTypeSet.Year;
						} else
							return false;
						// Normalizing after each step carries overflow forward. For example,
						// minute 70 becomes the next hour + 10, so later offsets start from a
						// valid date.
						NormalizeFields();
					}
					Tokens = save;
				}
				// Handle linked offsets, which are a date expression of their own relative to the result so far.
				if (osub.Count > 0) {
					// Save context for current state
					Token[] save = Tokens;
					Tokens = osub.ToArray();
					// The date so far becomes the base for the linked expression.
					NewDefaultDateFromFields();
					ExplodeDateIntoFields(Result.LocalDate);
					if (!resolveNext())
						return false;
					if (!resolvePrev())
						return false;
					if (!checkTimezones())
						return false;
					if (!checkFrameChange())
						return false;
					removeUsed();
					sieve();
					if (!handleTime())
						return false;
					for (int i = 0; i < Tokens.Length; i++) {
						int sign = Tokens[i].TokenInfo.IsAny(ParsingControlSet.Negative) ? -1 : 1;
						if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.Minute)) {
							Minute += sign * Tokens[i].IntValue;
							Result.Specified |= TokenTypeSet.Minute;
						} else if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.Second)) {
							Second += sign * Tokens[i].IntValue;
							Result.Specified |= TokenTypeSet.Second;
						} else if (Tokens[i].TokenInfo.IsAny(TokenTypeSet.Fraction)) {
							Fraction += sign * Tokens[i].DoubleValue;
							Result.Specified |= TokenTypeSet.Fraction;
						}
					}
					if (!handleDate(true))
						return false;
					if (!handleOffsets())
						return false;
					Tokens = save;
				}
				return true;
			}
			/// <summary>
			/// Make sure all implied ordinals were taken by something, and return true if they all were taken.
			/// </summary>
			private bool checkChosen() {
				// Verify that we are done choosing everything
				foreach (Token t in Tokens) {
					// Any token left unchosen means part of the input was not used, so this
					// reading is rejected.
					if (!t.TokenInfo.IsAny(ParsingControlSet.Chosen))
						return false;
					if (t.TokenInfo.IsAny(ParsingControlSet.Ambiguous))
						Result.Ambiguous |= (TokenTypeSet)t.TokenInfo & TokenTypeSet.AnyDateTimeField;
				}
				if (!TimezoneFields.IsEmpty)
					Result.Specified |= TokenTypeSet.Timezone;
				// The rank is the index of the first preferred ordering the chosen fields agree
				// with. If none agree, any ordering that does is ranked after all the preferred
				// ones. Dates missing a field rank lower still.
				Result.DateOrderingRanking = int.MaxValue;
				for (int i = 0; i < Environment.PreferredDateOrderings.Length; i++)
					if (consistentDateOrder(Environment.PreferredDateOrderings[i])) {
						Result.DateOrdering = Environment.PreferredDateOrderings[i];
						Result.DateOrderingRanking = i;
						break;
					}
				// No preferred order is consistent; rank after all the preferred ones
				if (Result.DateOrderingRanking == int.MaxValue)
					for (DateOrderings t = DateOrderings.MinValue; t <= DateOrderings.MaxValue; t++)
						if (consistentDateOrder(t)) {
							Result.DateOrdering = t;
							Result.DateOrderingRanking = (int)t + Environment.PreferredDateOrderings.Length;
							break;
						}
				// Incomplete dates rank after complete ones
				if (Result.DateOrderingRanking != int.MaxValue)
					if (Dayi < 0 || Monthi < 0 || Yeari < 0)
						Result.DateOrderingRanking += Environment.PreferredDateOrderings.Length + 6 - (int)DateOrderings.MinValue;
				// The fields must combine into a date without rolling over.
				NewDefaultDateFromFields();
				if (Year != Result.LocalDate.Year || Month + 1 != Result.LocalDate.Month || Day != Result.LocalDate.Day ||
					(Weekdayi >= 0 && Weekday != (int)Result.LocalDate.DayOfWeek)) {
					// On failure the result goes back to the defaults.
					Result.LocalDate = Environment.DefaultLocalDate;
					Result.TimezoneOffsetSeconds = Environment.DefaultTimezoneOffsetSeconds;
					return false;
				}
				return true;
			}
			/// <summary>
			/// True if no two chosen fields contradict the order. Fields that were not chosen
			/// impose nothing.
			/// </summary>
			bool consistentDateOrder(DateOrderings order) {
				switch (order) {
					case DateOrderings.DMY:
						if (Dayi >= 0 && Monthi >= 0 && Dayi > Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi > Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi > Yeari)
							return false;
						break;
					case DateOrderings.MDY:
						if (Dayi >= 0 && Monthi >= 0 && Dayi < Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi > Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi > Yeari)
							return false;
						break;
					case DateOrderings.MinValue:
						if (Dayi >= 0 && Monthi >= 0 && Dayi < Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi < Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi < Yeari)
							return false;
						break;
					case DateOrderings.YDM:
						if (Dayi >= 0 && Monthi >= 0 && Dayi > Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi < Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi < Yeari)
							return false;
						break;
					case DateOrderings.MYD:
						if (Dayi >= 0 && Monthi >= 0 && Dayi < Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi < Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi > Yeari)
							return false;
						break;
					case DateOrderings.DYM:
						if (Dayi >= 0 && Monthi >= 0 && Dayi > Monthi)
							return false;
						if (Dayi >= 0 && Yeari >= 0 && Dayi > Yeari)
							return false;
						if (Monthi >= 0 && Yeari >= 0 && Monthi < Yeari)
							return false;
						break;
				}
				return true;
			}
			#endregion		// Worker routines for all interpretations.
			#region Date field conversion support routines.
			/// <summary>
			/// Set the working fields from a date.
			/// </summary>
			void ExplodeDateIntoFields(DateTime localTime) {
				ExplodeDateIntoFields(localTime, TimezoneOffsetSeconds);
			}
			void ExplodeDateIntoFields(DateTime localTime, int timezoneOffsetSeconds) {
				// DateTime is immutable and the result of AddSeconds is thrown away, so the offset
				// difference has no effect.
				localTime.AddSeconds(timezoneOffsetSeconds - TimezoneOffsetSeconds);
				Year = localTime.Year;
				// Months are zero-based in the working fields.
				Month = localTime.Month - 1;	// Months are zero-based in the working fields.
				Day = localTime.Day;
				Hour = localTime.Hour;
				Minute = localTime.Minute;
				Second = localTime.Second;
				// The part of a second below whole seconds, from the 10,000,000 ticks per second.
				Fraction = (localTime.Ticks % 10000000) / 10000000.0;
				Weekday = (int)localTime.DayOfWeek;
			}
			/// <summary>
			/// Built by adding each field in turn onto 1 January of Year, so out-of-range values
			/// carry over. Month 12 becomes January of the next year, and day 0 the last day of the
			/// previous month.
			/// </summary>
			private DateTime CombineDateFields() {
				DateTime d = new DateTime(Year, 1, 1);
				d = d.AddMonths(Month);
				d = d.AddDays(Day - 1);
				d = d.AddHours(Hour);
				d = d.AddMinutes(Minute);
				d = d.AddSeconds(Second);
				d = d.AddTicks((long)(Fraction * 10000000));
				return d;
			}
			/// <summary>
			/// Like CombineDateFields, but fields smaller than the least significant specified
			/// field stay at their minimum, so "March 2009" gives 1 March 00:00.
			/// </summary>
			private DateTime CombineExplicitDateFields() {
				DateTime d = new DateTime(Year, 1, 1);
				if (Result.Specified.IsAny(TokenTypeSet.Month) || Result.Specified.IsAny(TokenTypeSet.Day) || Result.Specified.IsAny(TokenTypeSet.HourOrMinuteOrSecondOrFraction))
					d = d.AddMonths(Month);
				if (Result.Specified.IsAny(TokenTypeSet.Day) || Result.Specified.IsAny(TokenTypeSet.HourOrMinuteOrSecondOrFraction))
					d = d.AddDays(Day - 1);
				if (Result.Specified.IsAny(TokenTypeSet.HourOrMinuteOrSecondOrFraction))
					d = d.AddHours(Hour);
				if (Result.Specified.IsAny(TokenTypeSet.Minute) || Result.Specified.IsAny(TokenTypeSet.Second) || Result.Specified.IsAny(TokenTypeSet.Fraction))
					d = d.AddMinutes(Minute);
				if (Result.Specified.IsAny(TokenTypeSet.Second) || Result.Specified.IsAny(TokenTypeSet.Fraction))
					d = d.AddSeconds(Second);
				if (Result.Specified.IsAny(TokenTypeSet.Fraction))
					d = d.AddTicks((long)(Fraction * 10000000));
				return d;
			}
			private void NormalizeFields() {
				ExplodeDateIntoFields(CombineDateFields());
			}
			private void NewDefaultDateFromFields() {
				Result.LocalDate = CombineDateFields();
				Result.LocalDateWithoutImpliedLeastSignificantFields = CombineExplicitDateFields();
				Result.TimezoneOffsetSeconds = TimezoneOffsetSeconds;
			}
			/// <summary>
			/// return true if all of the fields are normalized, i.e. combining them does not roll any field over.
			/// </summary>
			private bool DateFieldsAreNormalized() {
				// False when combining the fields rolled any of them over, for example 31 in a
				// 30-day month.
				DateTime checkdate = CombineDateFields();
				return (checkdate.Day == Day && checkdate.Month - 1 == Month && checkdate.Year == Year);
			}
			#endregion
		}
	}
}
