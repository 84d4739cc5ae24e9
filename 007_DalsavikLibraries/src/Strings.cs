using System;
using System.Collections;
using System.Text;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries
{
    /// <summary>
    /// Provides a general mechanism for runtime formatting of objects based on user-selectable tags.
    /// </summary>
    public class Strings {
#pragma warning disable CA1810 // * Initialize reference type static fields inline
		static Strings() {
			// The built-in numeric and DateTime types get tagless wrappers so their tags work.
			// NoMap is registered for itself so that a NoMap argument is unwrapped before
			// formatting.
			conversions = new hashtags();
			AddConversion(typeof(int), new FormatTagInt32());
			AddConversion(typeof(short), new FormatTagInt16());
			AddConversion(typeof(long), new FormatTagInt64());
			AddConversion(typeof(uint), new FormatTagUInt32());
			AddConversion(typeof(ushort), new FormatTagUInt16());
			AddConversion(typeof(ulong), new FormatTagUInt64());
			AddConversion(typeof(float), new FormatTagFloat());
			AddConversion(typeof(double), new FormatTagDouble());
			AddConversion(typeof(decimal), new FormatTagDecimal());
			AddConversion(typeof(DateTime), new FormatTagDateTime());
			AddConversion(typeof(NoMap), new NoMap(0));
		}
#pragma warning restore CA1810 // * Initialize reference type static fields inline
		/// <summary>
		/// Strings has only static members.
		/// </summary>
		private Strings() {}

		/// <summary>
		/// Same as <see cref="Format(string,object[])"/> for stylistic reasons, when the format string is known to contain invariant text such as standard dates etc.
		/// </summary>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <returns>The constructed string.</returns>
		[Invariant]
		public static string IFormat([Invariant] string format, params object[] arguments) {
			return Format(format, arguments);
		}

		/// <summary>
		/// Produce a string that is the result of substituting and formatting the given arguments into/with the given format string.
		/// </summary>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <returns>The constructed string.</returns>
		[Invariant]
		public static string IFormat(IFormatProvider provider, [Invariant]string format, params object[] arguments) {
			return Format(provider, format, arguments);
		}

		/// <summary>
		/// Produce a string that is the result of substituting and formatting the given arguments into/with the given format string.
		/// </summary>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <returns>The constructed string.</returns>
		public static string Format(Key keyFormat, params object[] arguments) {
			return Format(keyFormat.Translate(), arguments);
		}
		private static string Format([Translated] string format, params object[] arguments) {
			return Format((IFormatProvider)null, format, arguments);
		}

		/// <summary>
		/// Produce a string that is the result of substituting and formatting the given arguments into/with the given format string.
		/// </summary>
		/// <param name="provider">An interface to resources etc. that will be used to control some item renderings, and to perform additional lookups that may augment the Strings supported conversions.</param>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <returns>The constructed string.</returns>
		public static string Format(IFormatProvider provider, Key format, params object[] arguments) {
			return Format(provider, format.Translate(), arguments);
		}
		private static string Format(IFormatProvider provider, [Translated] string format, params object[] arguments) {
#pragma warning disable CA1305 // Specify IFormatProvider
#pragma warning disable CA1307 // Specify StringComparison
			// formatted items may extend the size of the result greatly. 8 total characters is arbitrary but hopefully more than
			// the sum of the length of the added substitution instances.
			StringBuilder output = new StringBuilder(format.Length + arguments.Length * 8);
#pragma warning restore CA1307 // Specify StringComparison
#pragma warning restore CA1305 // Specify IFormatProvider
			Append(output, provider, format, arguments);
			return output.ToString();
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided.
		/// </summary>
		/// <param name="output">The destination to which output will be appended.</param>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		public static void Append(StringBuilder output, Key format, params object[] arguments) {
			Append(output, null, format.Translate(), arguments);
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided.
		/// </summary>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <param name="output">The destination to which output will be appended.</param>
		public static void Append(StringBuilder output, [Translated] string format, params object[] arguments) {
			Append(output, null, format, arguments);
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided,
		/// limiting the total penalty incurred.
		/// </summary>
		/// <param name="output">The destination to which output will be appended.</param>
		/// <param name="maxPenalty">Maximum allowable penalty. 0 is utmost brevity.</param>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <returns>The penalty incurred.</returns>
		public static int Append(StringBuilder output, int maxPenalty, [Translated] string format, params object[] arguments) {
			return Append(output, (IFormatProvider)null, maxPenalty, format, arguments);
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided.
		/// </summary>
		/// <param name="provider">An interface to resources etc. that will be used to control some item renderings, and to perform additional lookups that may augment the Strings supported conversions.</param>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <param name="output">The destination to which output will be appended.</param>
		public static void Append(StringBuilder output, IFormatProvider provider, Key format, params object[] arguments) {
			Append(output, provider, format.Translate(), arguments);
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided.
		/// </summary>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="provider">An interface to resources etc. that will be used to control some item renderings, and to perform additional lookups that may augment the Strings supported conversions.</param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <param name="output">The destination to which output will be appended.</param>
		public static void Append(StringBuilder output, IFormatProvider provider, [Translated] string format, params object[] arguments) {
			formatinfo fi = new formatinfo(format, provider, int.MaxValue, arguments);
			doformat(output, fi, new found(0, fi.format.Length, "{}"), "{}");
		}
		/// <summary>
		/// Append the result of substituting and formatting the given arguments into/with the given format string to the <see cref="StringBuilder"/> provided.
		/// </summary>
		/// <param name="provider">An interface to resources etc. that will be used to control some item renderings, and to perform additional lookups that may augment the Strings supported conversions.</param>
		/// <param name="maxPenalty">Maximum allowable penalty. 0 is utmost brevity.</param>
		/// <param name="format">A string containing the format control as desribed by <see cref="Format(string,object[])"/></param>
		/// <param name="arguments">See the arguments defined by <see cref="Format(string,object[])"/></param>
		/// <param name="output">The destination to which output will be appended.</param>
		/// <remarks>The returned integer is the sum of all applied <see cref="IFormattableWithPenalty"/> penalty values.</remarks>
		public static int Append(StringBuilder output, IFormatProvider provider, int maxPenalty, [Translated] string format, params object[] arguments) {
			formatinfo fi = new formatinfo(format, provider, maxPenalty, arguments);
			return doformat(output, fi, new found(0, fi.format.Length, "{}"), "{}");
		}
		public static IFormatGlobalize DefaultTranslator {
			get {
				return defaultTranslator;
			}
			set {
				defaultTranslator = value;
			}
		}
		public static IFormatProvider DefaultProvider {
			get { return defaultProvider; }
			set { defaultProvider = value; }
		}
		/// <summary>
		/// Handler of format requests. Recurses as necessary to process bracketed (embedded) control characters.
		//// This function is structured in a fairly low level style, being suspicious of performance requirements.
		/// </summary>
		/// <param name="dest">Where to append to.</param>
		/// <param name="what">What the "active" range is, as a portion of conversion input format.</param>
		/// <param name="fi">Information describing the format string and arguments.</param>
		/// <param name="doubled">Characters which, when doubled, become one and are considered ordinary characters.</param>
		/// <returns>The penalty incurred by <see cref="IFormattableWithPenalty"/> arguments.</returns>
		private static int doformat(StringBuilder dest, formatinfo fi, found what, [Invariant] string doubled) {
			int maxpenalty = 0;
			try {
				int c;
				object argument;
				object map;
				string tag;
				object mapforarg;
				found found;      // Information about text found between the stops
				for (; ; ) {

					// Locate and copy until one of the stops is found
					found = gather(fi, what, "{\n\r", doubled);
					if (found.start != found.end) {
						// doubled's chars contain no reason to send them to the gather function,
						// since we already have "seen" them and they will not advance us to a
						// different item to work on. All strange characters (that we did not doubled)
						// are advanced past anyhow.
						// But having found portions of format where there are doubled characters is very
						// rare condition (binary formats mostly), so instead of checking doubled chars
						// for each format exit, we just check at the end of each non-empty format finding.
						if (found.doubled == null) {
							dest.Append(fi.format, found.start, found.end - found.start);
						} else {
							// Each doubled pair is emitted as one character. Example: "a{{b"
							// appends "a{", then resumes at "b".
							for (int ix = found.start; ix < found.end - 1; ix++) {
								int now = fi.format[ix];
								if (now == fi[ix + 1] && found.doubled.IndexOf((char)now) >= 0) {
									ix++;
									dest.Append(fi.format, found.start, ix - found.start);
									found.start = 1 + ix;
								}
							}
							// This copies what remains after the last doubled pair.
							if (found.length > 0) {
								dest.Append(fi.format, found.start, found.length);
							}
						}
					}
					what.start = found.end;
					if (what.start == what.end) {
						// We reached the end of the active range.
						break;
					}
					// Since it was a proper find, the found character must be one of the stops, breaking the copy loop.
					if (fi[what.start] == '\r') {
						dest.Append(Environment.NewLine);
						what.start += 1;
						if (what.start < what.end && fi[what.start] == '\n') {
							what.start += 1;
						}
						continue;
					}
					if (fi[what.start] == '\n') {
						dest.Append(Environment.NewLine);
						what.start += 1;
						continue;
					}
					// Advance past the '{'
					what.start += 1;

					// Trim off leading blanks
					found = what;
					// The formatinfo indexer returns -1 past the end, so this loop and the later
					// ones stop at the end of the string without a bounds test.
					while (fi[found.start] == ' ') {
						found.start++;
					}

					// Embedded * comments must not be nested nor have non-blanks either
					// before or after the comments, and they are discarded regardless.
					while (fi[found.start] == '*') {
						// what.start is left on a '*' so the check below can tell a comment-only
						// item from an empty "{}".
						what.start = found.start;
						found.start++;
						while (found.start < found.end && fi.format[found.start] != '*') {
							found.start++;
						}
						if (fi[found.start] != '*') {
							formaterror("No closing '*' for '{{*' comment");
						}
						found.start++;
						while (fi[found.start] == ' ') {
							found.start++;
						}
					}
					// The comment must immediately be finished by an ending '}'
					if (fi[found.start] == '}') {
						if (fi[what.start] != '*') {
							formaterror("Empty {{}}");
						}
						// Positioned at the end of the comment.
						what.start = found.start + 1;
						continue;
					}
					// Back to find the beginning again
					what.start = found.start;

					// Find the argument number
					found = gather(fi, what, ".,:?}", null);
					c = number(fi, found, "Argument");
					if (c < 0 || c >= fi.args.Length) {
						if (fi.args.Length == 0) {
							formaterror("Formatting Items cannot be used when no substitution arguments are supplied");
						} else {
							formaterror("Substitute argument index {0} must be between 0 and {1}", c, fi.args.Length - 1);
						}
					}
					what.start = found.end;

					// Start with the object given in the actual arglist
					argument = fi.args[c];
					// And see if there's a special conversion for it that will alter how it will be processed
					map = argument == null ? null : conversions[argument.GetType()];
					// The tagless map wraps built-in value types so that tags can apply to them.
					// map is cleared so the wrapper is not also used as a formatter below. This
					// lookup runs once per item, so the mapped value is never wrapped again.
					if (map is IFormatMap) {
						argument = ((IFormatMap)map).FormatMap(null, argument);
						map = null;
					}

					// Apply any explicit mapping tags found
					// Control tags must be processed first
					tag = null;
					mapforarg = null;
					// Each ".tag" either maps the argument to a new value and is consumed, or
					// stays pending for an IFormatArgument further on. A second tag while one is
					// still pending is an error.
					while (fi[what.start] == '.') {
						verifytaghandled(tag, c, argument);
						what.start += 1;
						found = gather(fi, what, ".,:?}", null);
						tag = plaintext(fi, found).Trim();
						if (tag.Length == 0) {
							formaterror("Empty tag in formatting item for argument {0}", c);
						}
						what.start = found.end;
						if (tag != null) {
							mapforarg = conversions[argument.GetType(), tag];
							// Wrappers such as FormatTagInt32 act as their own tag map. So
							// "{0.IsZero? zero }" on an int turns the argument into a bool before
							// the query runs.
							if (mapforarg == null && argument is IFormatMap) {
								mapforarg = argument;
							}
							if (mapforarg is IFormatMap) {
								object tryit = ((IFormatMap)mapforarg).FormatMap(tag, argument);
								if (tryit != null) {
									argument = tryit;
									mapforarg = null;
									tag = null;
								}
							}
						}
					}

					// Catch the silly error of pointing to an unused IFormatNext value.
					if (argument is IFormatNext && c + 1 >= fi.args.Length) {
						formaterror("The last substitution argument {0} cannot be an IFormatNext value", c, fi.args.Length - 1);
					}
					// First check the attribute queries
					if (fi[what.start] == '?') {
						verifytaghandled(tag, c, argument);
						if (!(argument is bool)) {
							formaterror("{{?:}} substitution argument {0} must be a bool but instead is {1}", c, argument.GetType());
						}
						what.start += 1;

						// Find the "true" and "false" alternatives.
						found = gather(fi, what, ":}", ":");
						found found_true = querycheck("True (first)", fi, found);
						found found_false;
						if (fi[found.end] == ':') {
							what.start = found.end + 1;
							found = gather(fi, what, "}", null);
							found_false = querycheck("False (second)", fi, found);
						} else {
							found_false = new found(found.end, found.end, null);
						}
						what.start = found.end;

						if ((bool)argument) {
							if (found_true.length != 0) {
								// The true text is formatted with ':' among the doubled
								// characters, so its "::" becomes ":". The false text had no ':'
								// stop, so it is passed with only "{}".
								int maxtrue = doformat(dest, fi, found_true, "{}:");
								// A branch's penalty raises the running total only if it is
								// larger; it is not added.
								if (maxtrue > maxpenalty) {
									maxpenalty = maxtrue;
								}
							}
						} else if (found.length != 0) {
							int maxfalse = doformat(dest, fi, found_false, "{}");
							if (maxfalse > maxpenalty) {
								maxpenalty = maxfalse;
							}
						}
					} else {
						// Width and alignment are positive or negative integers stating the minimum number of chars the formatted value must take
						int width = 0;
						if (fi[what.start] == ',') {
							what.start += 1;
							found = gather(fi, what, ":}", "{}");
							width = number(fi, found, "Width");
							// The limit keeps padding below a million spaces in either direction.
							if (Math.Abs(width) > 1000000) {
								// The implementations of most/all format types simply allocate a possibly huge number of spaces to the output
								formaterror("Absolute value of minimum Width {0} cannot exceed 1000000", width);
							}
							what.start = found.end;
						}

						// Form defaulted to empty length string.
						string form = "";
						// Then the format control
						if (fi[what.start] == ':') {
							what.start += 1;

							found = gather(fi, what, "}", "{}:");

							// Move the what past the control part (so "form" isn't included).
							what.start = found.end;

							// Trim off leading and trailing blanks
							if (found.start < found.end && fi[found.start] == ' ') {
								found.start += 1;
							}
							if (found.start < found.end && fi[found.end - 1] == ' ') {
								found.end -= 1;
							}

							// But make sure there is some form spec there so that we can force arguments such as FormatGlobal to use their default formatting when rendering the numerical portions
							if (found.start < found.end) {
								form = plaintext(fi, found);
							}
						}


						// A null argument renders as empty text, padded to width, and skips every
						// formatter below. Any other argument starts as null so the chain below
						// can try each formatter in turn.
						string lastnewgen = argument == null ? "" : null;
						if (argument is IFormatNext) {
							// The following argument is passed along but not consumed. It can
							// still be referenced by its own index.
							lastnewgen = ((IFormatNext)argument).FormatNext(fi.provider, tag, fi.args[c + 1], width, form);
							tag = null;
						}
						// A tagged conversion found for the argument overrides any IFormatNext
						// result. Its output also consumes the tag, so verifytaghandled below does
						// not complain.
						if (mapforarg != null) {
							lastnewgen = null;
							if (mapforarg is IFormatArgument) {
								lastnewgen = ((IFormatArgument)mapforarg).FormatArgument(fi.provider, tag, argument, width, form);
							}
							if (lastnewgen != null) {
								tag = null;
							}
						}
						verifytaghandled(tag, c, argument);
						// Then come things that are automagically translatable
						if (lastnewgen == null && argument is IFormatArgument) {
							lastnewgen = ((IFormatArgument)argument).FormatArgument(fi.provider, tag, argument, width, form);
						}
						if (lastnewgen == null && map is IFormatArgument) {
							lastnewgen = ((IFormatArgument)map).FormatArgument(fi.provider, null, argument, width, form);
						}
						// The provider's custom formatter sees every argument not handled above,
						// including IFormattable ones. Only a null result from it lets the
						// standard formatting run.
						if (lastnewgen == null && fi.custom != null) {
							lastnewgen = fi.custom.Format(form, argument, fi.provider);
						}
						// remain goes in as the unused part of the budget, and whatever it holds
						// on return is added to the running total. Example: budget 10 with 4 used
						// passes 6; if it comes back as 3, the total becomes 7. When the total
						// passes the budget, the method returns at once, and the text already
						// appended stays in dest.
						if (lastnewgen == null && argument is IFormattableWithPenalty) {
							// Calculate an allowable remainder, and check for penalties
							int remain = fi.maxPenalty - maxpenalty;
							lastnewgen = ((IFormattableWithPenalty)argument).ToString(form, fi.provider, ref remain);
							maxpenalty += remain;
							if (maxpenalty > fi.maxPenalty) {
								return maxpenalty;
							}
						}
						if (lastnewgen == null && argument is IFormattable) {
							lastnewgen = ((IFormattable)argument).ToString(form, fi.provider);
						}
						if (lastnewgen == null && argument != null) {
							lastnewgen = argument.ToString();
						}

						// Emit the substitution, padded on the left for a positive width and on the right for a negative width.
						int leeway = Math.Abs(width) - lastnewgen.Length;      // Calculate required padding
						if (width > 0 && leeway > 0) {
							dest.Append(' ', leeway);
						}
						dest.Append(lastnewgen);
						if (width < 0 && leeway > 0) {
							dest.Append(' ', leeway);
						}
					}

					// Demand a closing '}'
					if (fi[what.start] != '}') {
						formaterror("No ending '}}' on formatting item");
					}

					// Advance past the closing '}'
					what.start += 1;
				}
			} catch (System.Exception e) {
				// Each nested doformat adds its own position context before rethrowing. "throw;"
				// keeps the original exception and its stack.
				addformaterrorcontext(e, "At position {0} in format string \"{1}\"", what.start, new string(fi.format));
				throw;
			}
			return maxpenalty;
		}

		/// <summary>
		/// Locates contiguous non-control-character characters in a format string.
		/// </summary>
		/// <param name="fi">Information describing stop characters.</param>
		/// <param name="work">Information describing the range within the format string to look at, and returns the found non-control-characters.</param>
		/// <param name="stop">String containing non-contiguous control characters that cause the search to stop.</param>
		/// <param name="two">Characters which, when doubled, are taken literally rather than as stops. '{' always starts an embedded item.</param>
		/// <returns>Contiguous non-control-characters</returns>
		private static found gather(formatinfo fi, found work, [Invariant] string stop, [Invariant] string two) {
			// This scans until a stop character. A pair of characters from two is skipped as one
			// unit and recorded in doubled, so "{{" never acts as a stop. A '{' that is not a stop
			// starts an embedded item, which is skipped whole up to its '}'.
			int at = work.start;
			work.expand = 0;
			work.doubled = null;
			for (at = work.start; at < work.end; at++) {
				char now = fi.format[at];
				if (two != null && at + 1 < work.end && now == fi.format[at + 1] && two.IndexOf(now) >= 0) {
					if (work.doubled == null) {
						work.doubled = now.ToString();
					} else {
						work.doubled += now.ToString();
					}
					at += 1;
				} else {
					// Check for the stop characters
					if (stop.IndexOf(now) >= 0) {
						break;
					}
					// Handle embedded character.
					if (now == '{') {
						found embedded = new found(work);
						embedded.start = at + 1;
						embedded = gather(fi, embedded, "}", "{}");
						if (embedded.end >= work.end || fi[embedded.end] != '}') {
							formaterror("No ending '}}' in embedded format item, check for '{{{{' or  '}}}}' being taken for literal '{{' or '}}' rather than item delimiters");
						}
						at = embedded.end;
						// expand holds the position of the last embedded '}'. That position is
						// always above 0, so a nonzero value tells plaintext the range needs
						// formatting.
						work.expand = at;
					}
				}
			}
			work.end = at;
			return work;
		}

		/// <summary>
		/// For finding query check modifier for following text.
		/// </summary>
		/// <param name="part">For "First", and "Second"</param>
		/// <param name="fi">fi</param>
		/// <param name="work">Working information.</param>
		/// <returns>True text</returns>
		private static found querycheck([Translated]string part, formatinfo fi, found work) {
			// An empty alternative is allowed and renders nothing. A lone blank also becomes
			// empty. Otherwise exactly one leading and one trailing blank are removed.
			if (work.start == work.end) {
				return work;
			}
			if (fi[work.start] != ' ') {
				formaterror("{0} alternative of {{?:}} must begin with a blank", part);
			}
			work.start += 1;
			if (work.start != work.end) {
				if (fi[work.end - 1] != ' ') {
					formaterror("{0} alternative of {{?:}} must end with a blank", part);
				}
				work.end -= 1;
			}
			return work;
		}

		/// <summary>
		/// For finding decimal values from format strings.  .<seealso cref="number"/>
		/// </summary>
		/// <param name="fi">fi</param>
		/// <param name="work">Working information.</param>
		/// <param name="used">What the value is used as, for error messages.</param>
		/// <returns>Numeric value</returns>
		private static int number(formatinfo fi, found work, [Translated] string used) {
			string text = plaintext(fi, work).Trim();
			if (text.Length == 0) {
				return 0;
			}
			try {
				// int.Parse uses the current culture.
				return int.Parse(text);
			} catch (System.Exception e) {
				addformaterrorcontext(e, "Invalid {0} value \"{1}\"", used, text);
				throw;
			}
		}

		/// <summary>
		/// Returns a plain, text portion of a format string, locating it with findbounds. Data returned as a string.
		/// </summary>
		/// <param name="fi">Information describing the format string.Allows handling of embedded character format portions.</param>
		/// <param name="work">Data structure describing the working range of the format string.</param>
		/// <returns>A plain, text portion of a format string as a string.</returns>
		private static string plaintext(formatinfo fi, found work) {
			// A range holding embedded items is formatted recursively. This is how a form such as
			// "ddd{ 0.IsEvenDays ? ...}" is computed before use. The penalty of that inner pass is
			// not kept.
			if (work.expand > 0) {
				StringBuilder output = new StringBuilder();
				doformat(output, fi, work, work.doubled);
				return output.ToString();
			} else if (work.doubled != null) {
				StringBuilder output = new StringBuilder();
				// found is a struct, so moving work.start here does not affect the caller's range.
				for (int ix = work.start; ix < work.end - 1; ix++) {
					int now = fi.format[ix];
					if (now == fi[ix + 1] && work.doubled.IndexOf((char)now) >= 0) {
						ix++;
						output.Append(fi.format, work.start, ix - work.start);
						work.start = 1 + ix;
					}
				}
				if (work.length > 0) {
					output.Append(fi.format, work.start, work.length);
				}
				return output.ToString();
			} else {
				return (new string(fi.format, work.start, work.length)).ToString();
			}
		}

		private static void verifytaghandled([Invariant]string tag, int argn, object arg) {
			// A tag that no conversion consumed is reported as an error rather than silently
			// ignored.
			if (tag != null) {
				formaterror("Unknown tag \"{0}\" on argument {1} of type {2}", tag, argn, arg.GetType());
			}
		}

		private static void formaterror([Translated] string messageformat, params object[] args) {
#pragma warning disable CA2201 // Do not raise reserved exception types
			// Messages pass through string.Format, so literal braces in them are written doubled,
			// as in "{{*".
			throw new FormatException(string.Format(messageformat, args));
#pragma warning restore CA2201 // Do not raise reserved exception types
		}
		private static void addformaterrorcontext(System.Exception ex, [Translated] string messageformat, params object[] args) {
			Dalsavik.Libraries.Exception.AddContext(ex, new MessageExceptionContext(GeneralKeyBuilder.T(messageformat), args));
		}

#pragma warning disable CA1801 // Remove unused parameter

		/// <summary>
		/// Registers a <see cref="IFormatMap"/> function to use as a pre-display wrapper for a given type.
		/// </summary>
		/// <param name="tag">Whichever useful string you want to use as a tag.</param>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <param name="convert">The mapping object.</param>
		public static void AddConversion(Type key, string tag, IFormatMap convert) {
			conversions.Add(key, tag, convert);
		}
		/// <summary>
		/// Registers a <see cref="IFormatMap"/> function to use as a pre-display wrapper for a given type, with no tag.
		/// </summary>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <param name="convert">The mapping object.</param>
		public static void AddConversion(Type key, IFormatMap convert) {
			AddConversion(key, "", convert);
		}
		/// <summary>
		/// Registers a <see cref="IFormatArgument"/> based agent to format the tagged content.
		/// </summary>
		/// <param name="tag">Whichever useful string you want to use as a tag.</param>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <param name="convert">The formatting object.</param>
		public static void AddConversion(Type key, string tag, IFormatArgument convert) {
			conversions.Add(key, tag, convert);
		}
		/// <summary>
		/// Registers a <see cref="IFormatArgument"/> based agent to format the content, with no tag.
		/// </summary>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <param name="convert">The formatting object.</param>
		public static void AddConversion(Type key, IFormatArgument convert) {
			AddConversion(key, "", convert);
		}
		/// <summary>
		/// Registers that a certain substitution tag is no longer to map to a value of this type.
		/// </summary>
		/// <param name="tag">The tag whose conversion is removed.</param>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <see cref="RemoveConversion(Type)"/>
		public static void RemoveConversion(Type key, string tag) {
			conversions.Remove(key, tag);
		}
		/// <summary>
		/// Registers that the untagged conversion is no longer to map to a value of this type.
		/// </summary>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <see cref="RemoveConversion(Type)"/>
		public static void RemoveConversion(Type key) {
			RemoveConversion(key, "");
		}

		/// <summary>
		/// Query is there any pre-display wrapper for a given type.
		/// </summary>
		/// <param name="key">The type of object for which source and conversion information is given</param>
		/// <returns>Value indicating if there is conversion or not for given tag.</returns>
		public static bool ContainsConversion(Type key) {
			return ContainsConversion(key, "");
		}

		/// <summary>
		/// Query is there any pre-display wrapper for a given type + tag.
		/// </summary>
		/// <param name="key">The type of object for which source and conversion information is given.</param>
		/// <param name="tag">Whichever useful string in this library has been used as a tag.</param>
		/// <returns>Value indicating if there is conversion or not for given tag.</returns>
		public static bool ContainsConversion(Type key, string tag) {
			return conversions.Contains(key, tag);
		}
        #region collection classes
        /// <summary>
        /// Table of lists of convertable types
        /// </summary>
		protected class hashtags : Hashtable
        {
            /// <summary>
            /// Needed internally to make sure all elements of the table are the right types
            /// for the typecheck operator below.
            /// </summary>
            private new object this[object key] {
				// This hides Hashtable's object indexer inside this class. All real access goes
				// through base[tag], and each tag maps to its own tagentry.
				get {
					return null; 
				}
				set {
					;
				}
			}
			/// <summary>
			/// Get a conversion function for a type with the default (non-)tag.
			/// </summary>
			/// <value>Format conversion object defined for the requested type, or null if none exists</value>
			internal object this[Type key] {
				get {
					return this[key, ""];
				}
			}
			/// <summary>
			/// Return a formatting object for a give type and tag
			/// </summary>
			/// <param name="key">The type to format</param>
			/// <param name="tag">The tag for which the formatting object is defined</param>
			/// <value>The formatting object</value>
			internal object this[Type key, string tag] {
				get {
					// The tagless conversions live under the tag "".
					tagentry tentry = (tagentry)base[tag];
					return tentry == null ? null : tentry[key];
				}
			}
			/// <summary>
			/// Add a formatting object for a type+tag pair. The key and tag set replace any others from prior usage.
			/// </summary>
			/// <param name="key">The type to May</param>
			/// <param name="tag">The tag for which the formatting object is defined</param>
			/// <param name="formatting">The type to generally convert to</param>
            internal void Add(Type key, string tag, object formatting) {
				tagentry tentry = (tagentry)base[tag];
				if (tentry == null) {
					tentry = new tagentry();
					base[tag] = tentry;
				}
				// Registering the same type and tag again replaces the earlier conversion.
				tentry[key] = formatting;
			}

			internal bool Contains(Type key) {
				return Contains(key, "");
			}
			internal bool Contains(Type key, string tag) {
				tagentry tentry = (tagentry)base[tag];
				return tentry != null && tentry.Contains(key);
			}
			
			/// <summary>
			/// Remove a formatting object for a type.
			/// </summary>
			/// <param name="key">The type to remove the conversion definition for</param>
			internal void Remove(Type key) {
				Remove(key, "");
			}
			/// <summary>
			/// Remove a formatting object for a type+tag pair.
			/// </summary>
			/// <param name="key">The type to remove the formatting object for</param>
			/// <param name="tag">The tag to remove the formatting object for</param>
			internal void Remove(Type key, string tag) {
				tagentry tentry = (tagentry)base[tag];
				if (tentry == null) {
					return;
				}
				tentry.Remove(key);
				if (tentry.isEmpty) {
					// Storing null keeps the key in the Hashtable. Lookups cast it to a null
					// tagentry and treat the tag as absent.
					base[tag] = null;
				}
			}
		}

		/// <summary>
		/// A helper class to allow re-targeting of a format conversion at a specific item, 
		/// if all else fails (only this always succeeds.)
		/// </summary>
		public class NoMap : IFormatMap, IFormattable {
			// The object that no-one can format now
			private object hidden;
			/// <summary>
			/// Secret argument (say string) gets passed if encountered and seen by the conversion as NoMap type.
			/// </summary>
			/// <param name="hide">hide</param>
			public NoMap(object hide) {
				hidden = hide;
			}
			/// <summary>
			/// Intercept the use of the object being hidden if we've been added as an item
			/// to be use as a special "puzzles me" conversion target for a given type.
			/// </summary>
			/// <param name="tag">Whatever tag is used in the format</param>
			/// <param name="uncover">The "NoMap" being used, the one that got us here</param>
			/// <returns>The hidden object when no tag is given, otherwise null.</returns>
			public object FormatMap(string tag, object uncover) {
				// A tag, or a null value, returns null so the tag stays unhandled. With no tag,
				// the hidden value is returned. doformat does not wrap that value again, so its
				// own formatting applies.
				NoMap now = uncover as NoMap;
				if (tag != null || now == null) {
					// We are being applied to an object of this type that is NOT one of us.
					// Don't look anymore in the formatting rules.
					return null;
				}
				// We are being applied "empty" to a type this NoMap object was recorded for.
				// Return the actual object that has been hidden:
				return now.hidden;
			}
			/// <summary>
			/// Vanilla .ToString
			/// </summary>
			/// <returns>.ToString value on the object hidden inside us</returns>
			public override string ToString() {
				return hidden.ToString();
			}
			/// <summary>
			/// .ToString substitute when we have been called
			/// </summary>
			/// <param name="format">Format controls</param>
			/// <param name="provider">Locale/Internationalization provider supplying defaults</param>
            /// <returns>The formatted hidden object</returns>
			public string ToString(string format, IFormatProvider provider) {
				// A hidden value that is not IFormattable ignores format and provider.
				if (hidden is IFormattable) {
					return ((IFormattable)hidden).ToString(format, provider);
				} else {
					return hidden.ToString();
				}
			}
		}
		#endregion

		#region language-independent Format conversions
		/// <summary>
		/// Predefined conversions for various types
		/// </summary>
        [Invariant]
		internal class FormatTagInt32 : IFormatMap, IFormattable {
			/// The wrapped value
			private int hidden;

			internal FormatTagInt32() {
				hidden = 0;
			}
			internal FormatTagInt32(int argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				// With no tag, a raw value is wrapped so later tags can find this class through
				// the argument itself. Any other type returns null, so the argument is left
				// unchanged.
				if (tag == null) {
					if (argument is int) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagInt32((int)argument);
					} else {
						return null;
					}
				}
				FormatTagInt32 tif = argument as FormatTagInt32;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						// Math.Abs throws OverflowException for int.MinValue. The results of Abs
						// and Negate are plain values, not wrappers, so no tag of this class
						// applies after them.
						return Math.Abs(tif.hidden);
					case "Negate":
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
        internal class FormatTagInt16 : IFormatMap, IFormattable {
			/// The wrapped value
			private short hidden;

			internal FormatTagInt16() {
				hidden = 0;
			}
			internal FormatTagInt16(short argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is short) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagInt16((short)argument);
					} else {
						return null;
					}
				}
				FormatTagInt16 tif = argument as FormatTagInt16;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						return Math.Abs(tif.hidden);
					case "Negate":
						// Negating a short promotes it to int. So -(-32768) gives 32768 rather
						// than overflowing.
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
		internal class FormatTagInt64 : IFormatMap, IFormattable {
			/// The wrapped value
			private long hidden;

			internal FormatTagInt64() {
				hidden = 0;
			}
			internal FormatTagInt64(long argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is long) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagInt64((long)argument);
					} else {
						return null;
					}
				}
				FormatTagInt64 tif = argument as FormatTagInt64;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						return Math.Abs(tif.hidden);
					case "Negate":
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
		internal class FormatTagUInt32 : IFormatMap, IFormattable {
			/// The wrapped value
			private uint hidden;

			internal FormatTagUInt32() {
				hidden = 0;
			}
			internal FormatTagUInt32(uint argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is uint) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagUInt32((uint)argument);
					} else {
						return null;
					}
				}
				FormatTagUInt32 tif = argument as FormatTagUInt32;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						// For an unsigned value, != 0 is the same test as > 0.
						return tif.hidden != 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
		internal class FormatTagUInt16 : IFormatMap, IFormattable {
			/// The wrapped value
			private ushort hidden;

			internal FormatTagUInt16() {
				hidden = 0;
			}
			internal FormatTagUInt16(ushort argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is ushort) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagUInt16((ushort)argument);
					} else {
						return null;
					}
				}
				FormatTagUInt16 tif = argument as FormatTagUInt16;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					default:
						return null;
				}
			}
#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
        internal class FormatTagUInt64 : IFormatMap, IFormattable {
			/// The wrapped value
			private ulong hidden;

			internal FormatTagUInt64() {
				hidden = 0;
			}
			internal FormatTagUInt64(ulong argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is ulong) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagUInt64((ulong)argument);
					} else {
						return null;
					}
				}
				FormatTagUInt64 tif = argument as FormatTagUInt64;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
        internal class FormatTagDecimal : IFormatMap, IFormattable {
			/// The wrapped value
			private decimal hidden;

			internal FormatTagDecimal() {
				hidden = 0;
			}
			internal FormatTagDecimal(decimal argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is decimal) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagDecimal((decimal)argument);
					} else {
						return null;
					}
				}
				FormatTagDecimal tif = argument as FormatTagDecimal;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						return Math.Abs(tif.hidden);
					case "Negate":
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
		internal class FormatTagFloat : IFormatMap, IFormattable {
			/// The wrapped value
			private float hidden;

			internal FormatTagFloat() {
				hidden = 0;
			}
			internal FormatTagFloat(float argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is float) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagFloat((float)argument);
					} else {
						return null;
					}
				}
				FormatTagFloat tif = argument as FormatTagFloat;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						// A negative zero also counts as zero. NaN makes every comparison here
						// false.
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						return Math.Abs(tif.hidden);
					case "Negate":
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
		internal class FormatTagDouble : IFormatMap, IFormattable {
			/// The wrapped value
			private double hidden;

			internal FormatTagDouble() {
				hidden = 0;
			}
			internal FormatTagDouble(double argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is double) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagDouble((double)argument);
					} else {
						return null;
					}
				}
				FormatTagDouble tif = argument as FormatTagDouble;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsZero":
						return tif.hidden == 0;
					case "IsPositive":
						return tif.hidden > 0;
					case "IsNegative":
						return tif.hidden < 0;
					case "IsOne":
						return tif.hidden == 1;
					case "IsMany":
						return tif.hidden > 1;
					case "Abs":
						return Math.Abs(tif.hidden);
					case "Negate":
						return -tif.hidden;
					default:
						return null;
				}
			}

#pragma warning disable CA1062 // Validate arguments of public methods
			public override string ToString() {
				return hidden.ToString();
			}
			public string ToString(string format, IFormatProvider provider) {
				return hidden.ToString(format, provider);
			}
#pragma warning restore CA1062 // Validate arguments of public methods
		}
        /// <summary>
        /// Predefined conversions for various types
        /// </summary>
        [Invariant]
        internal class FormatTagDateTime : IFormatMap, IFormattable {
			/// The wrapped value
			private DateTime hidden;

			internal FormatTagDateTime() {
				hidden = DateTime.Now;
			}
			internal FormatTagDateTime(DateTime argument) {
				hidden = argument;
			}

			// The IFormatMap operator.
			public object FormatMap(string tag, object argument) {
				if (tag == null) {
					if (argument is DateTime) {
						// Return a wrapper so that the tags below can be applied to it.
						return new FormatTagDateTime((DateTime)argument);
					} else {
						return null;
					}
				}
				FormatTagDateTime tif = argument as FormatTagDateTime;
				if (tif == null) {
					return null;
				}
				switch (tag) {
					case "IsEvenDays":
						return hidden.TimeOfDay == TimeSpan.Zero;
					case "IsEvenHours":
						// This is true only when TotalHours is a whole number. Example: 10:00:00
						// is true, while 10:30:00 is false.
						return Math.Floor(hidden.TimeOfDay.TotalHours) == hidden.TimeOfDay.TotalHours;
					case "IsEvenMinutes":
						return Math.Floor(hidden.TimeOfDay.TotalMinutes) == hidden.TimeOfDay.TotalMinutes;
					case "IsEvenSeconds":
						return Math.Floor(hidden.TimeOfDay.TotalSeconds) == hidden.TimeOfDay.TotalSeconds;
					default:
						return null;
				}
			}

			public override string ToString() {
				return ToString("", null);
			}

			/// <summary>
			/// Change the formatting of the DateTime, maintains G, Td, Tdt, Tdz, and Tt
			/// using the conditional semantics prebuilt-into the DateTime module.
			/// </summary>
			/// <param name="format">Format requests</param>
			/// <param name="provider">locale, i18n environment</param>
            /// <returns>The formatted date/time</returns>
			public string ToString(string format, IFormatProvider provider) {
				if (format == null) {
					format = "G";
				}
				// Null is treated as "G". "G", "g", "", and "Tdz" share one pattern that leaves
				// out the time at midnight and the seconds on whole minutes. Any other form goes
				// straight to DateTime.ToString.
				switch (format.Trim()) {
					default:
						return hidden.ToString(format, provider);
					case "Td":
						return Strings.Format(provider, "{0: ddd, MMM d, yyyy}", new NoMap(hidden));
					case "Tdt":
						// The form holds an embedded item, so it is built per value first. In the
						// true alternative, "hh::mm" becomes "hh:mm". After querycheck trims one
						// blank, the time keeps a leading blank that separates it from the year.
						return Strings.Format(provider, "{0: ddd, MMM d, yyyy{ 0.IsEvenMinutes ?  hh::mm tt :  hh:mm:ss tt } }", hidden);
					case "Tdz":
					case "G":
					case "g":
					case "":
						return Strings.Format(provider, "{0: ddd, MMM d, yyyy{ 0.IsEvenDays ? : { 0.IsEvenMinutes?  hh::mm tt :  hh:mm:ss tt } } }", hidden);
					case "Tt":
						return Strings.Format(provider, "{ 0.IsEvenMinutes ? {0:hh::mm tt} :  {0:hh:mm:ss tt} }", hidden);
				}
			}
		}
#pragma warning restore CA1801 // Remove unused parameter
        #endregion
        #region declaration of classes supporting the Format function
        /// <summary>
        /// So we can call Format twice and maintain important information about formatting state. 
        /// The basic string and some inter-ranging stop characters plus leftover format string left in "what".
        /// </summary>
        protected class formatinfo {
			/// The text characters of the format string for this Format operation.
			public readonly char[] format;
			/// Default formatting environment
			public readonly IFormatProvider provider;
			/// Custom formatter supplied by the provider, if any
			public readonly ICustomFormatter custom;
			/// The maximum penalty allowed for this formatting adventure.
			public readonly int maxPenalty;
			/// Array of objects to be formatted using this information.
			public readonly object[] args;
		   
			/// <summary>
			/// Default constructor giving all parameters.
			/// </summary>
			/// <param name="format">The format controls with various brace enclosed embedded formats.</param>
			/// <param name="provider">Locale/i18n provider.</param>
			/// <param name="maxPenalty">Maximum "penalty" a formatter is allowed to use to achieve brevity.</param>
			/// <param name="args">Arguments to be applied to the embedded formats (index 0..n-1)</param>
            public formatinfo(string format, IFormatProvider provider, int maxPenalty, object[] args) {
				if (format == null) {
					throw new ArgumentNullException(GeneralKeyBuilder.I("format"));
				}
				if (args == null) {
					throw new ArgumentNullException(GeneralKeyBuilder.I("arguments"));
				}
				// A provider that implements IFormatGlobalize translates the format. Otherwise
				// DefaultTranslator does, when set.
				if (provider is IFormatGlobalize) {
					format = ((IFormatGlobalize)provider).FormatGlobalize(format);
				} else if (defaultTranslator != null) {
					format = defaultTranslator.FormatGlobalize(format);
				}
				this.format = format.ToCharArray();
				this.provider = provider;
				this.maxPenalty = maxPenalty;
				this.args = args;
				if (provider != null) {
					custom = ((ICustomFormatter)provider.GetFormat(typeof(ICustomFormatter)));
				}
			}

			/// <summary>
			/// Simple character access that does not choke on off-end references.
			/// </summary>
			/// <param name="i">The offset into the format.</param>
			/// <returns>The integer value of the character, or -1</returns>
			public int this[int i] {
				get {
					// Returning -1 for an offset outside the string lets comparisons such as fi[x]
					// == '}' simply fail at either end.
					return i >= 0 && i < this.format.Length ? this.format[i] : -1;
				}
			}
		}
		/// <summary>
		/// I just got tired of calling the meaningful start and end 'ablock_start' and 'ablock_stop'.
		/// </summary>
		protected struct found {
			/// <summary>
			/// Beginning.
			/// </summary>
			public int start;
			/// <summary>
			/// The last value in the character set.
			/// </summary>
			public int end;
			/// <summary>
			/// Last character when reworking works.
			/// </summary>
			public int expand;
			/// <summary>
			/// The characters found doubled within the range.
			/// </summary>
			public string doubled;
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="s">start</param>
			/// <param name="e">end</param>
			/// <param name="two">two</param>
			public found(int s, int e, [Invariant] string two) {
				start = s;
				end = e;
				doubled = two;
				expand = 0;
			}
			/// <summary>
			/// The length of the found text area
			/// </summary>
			public int length {
				// Setting length moves end and keeps start.
				get { return end - start; }
				set { end = value + start; }
			}
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="c">Initial values for the construction.</param>
			public found(found c) {
				start = c.start;
				end = c.end;
				doubled = c.doubled;
				expand = c.expand;
			}
		}

		// static Mapping from tag->Hashtable[key valuetype of hashtable of objects mapped] to object
		/// <summary>
		/// A set of conversions for a tag.
		/// </summary>
        protected class tagentry {
			/// <summary>
			/// Used internally to store generated info about each type of object seen by this tag.
			/// </summary>
			internal Hashtable used;
			/// <summary>
			/// List of known types
			/// </summary>
			internal typeconvert[] defined;
			/// <summary>
			/// Each tag owns one tagentry. The typeconvert array holds the registrations, and a
			/// Hashtable caches the resolved type lookups.
			/// </summary>
			internal tagentry() {
			}
			/// <summary>
			/// Get or set conversion for a type using this tag.
			/// </summary>
			/// <param name="t">The type</param>
			/// <value>The object used to convert a type</value>
			internal object this[Type t]	{ 
				get {
					if (used == null) {
						// A type gets its conversion in this order: an exact registration, then a
						// cached answer, then the registered interfaces it implements and the base
						// classes it derives from. Until the cache exists, an exact match is found
						// by a linear scan. A miss builds the cache before the inheritance search
						// runs.
						foreach (typeconvert found in defined) {
							if (found.type == t) {
								return found.what;
							}
						}
						used = new Hashtable();
						foreach (typeconvert found in defined) {
							used[found.type] = found.what;
						}
					}
					// Contains is used rather than a null test because a cached null means
					// "already searched, nothing applies". That null must not trigger a second
					// search.
					if (used.Contains(t)) {
						return used[t];
					}
					// howmany is the index of the last candidate, not a count. -1 means none and 0
					// means exactly one.
					typeconvert[] compat = new typeconvert[defined.Length];
					int howmany = -1;
					for (int ix = 0; ix < defined.Length; ix++) {
						if (defined[ix].type.IsInterface) {
							foreach (Type check in t.GetInterfaces()) {
								if (check == defined[ix].type) {
									compat[++howmany] = defined[ix];
									break;
								}
							}
						} else if (t.IsSubclassOf(defined[ix].type)) {
							compat[++howmany] = defined[ix];
						}
					}
					if (howmany == -1) {
						// Misses are cached too, so repeated lookups for an unconvertible type
						// stay cheap.
						used[t] = null;
						return null;
					}
					if (howmany == 0) {
						used[t] = compat[0].what;
						return compat[0].what;
					}
					// With several candidates, the walk starts at t itself. GetInterfaces includes
					// inherited interfaces, so at that first level a single registered interface
					// is chosen before any base class. Two registered interfaces there raise
					// ApplicationException. Without an interface, the walk climbs until look
					// equals one of the registered classes, which is the nearest registered
					// ancestor.
					for (Type look = t; look != null; look = look.BaseType) {
						// Find highest to lowest matching class
						int onlyone = -1;
						for (int ix = 0; ix <= howmany; ix++) {
							// And find the only matching interface
							if (compat[ix].type.IsInterface) {
								foreach (Type check in look.GetInterfaces()) {
									if (check == compat[ix].type) {
										if (onlyone >= 0) {
											throw new ApplicationException(string.Format(GeneralKeyBuilder.I("Tag with ambiguous interface types {0} and {1}"), compat[0].type, compat[1].type));
										}
										onlyone = ix;
										break;
									}
								}
								
							} else if (!look.IsSubclassOf(compat[ix].type)) {
								// The chosen conversion is cached for every type from t up to
								// look, so later lookups of those types hit the cache directly.
								for (Type found = t; found != look; found =	found.BaseType) {
									used[found] = compat[ix].what;
								}
								used[look] = compat[ix].what;
								return compat[ix].what;
							}
						}
						if (onlyone >= 0) {
							for (Type found = t; found != look; found = found.BaseType) {
								used[found] = compat[onlyone].what;
							}
							used[look] = compat[onlyone].what;
							return compat[onlyone].what;
						}
					}
					return null;

				}

				// The setter replaces an existing entry for the same type in place, since
				// typeconvert is a class and the array holds references. Otherwise it grows the
				// array by one and puts the new entry in the last slot.
				set {
					if (defined == null) {
						defined = new typeconvert[1];
					} else {
						foreach (typeconvert check in defined) {
							if (check.type == t) {  // Overwrite values in place
								check.what = value;
								used = null;
								return;
							}
						}
						// Expand list of converters
						typeconvert[] tmp = new typeconvert[defined.Length + 1];
						Array.Copy(defined, tmp, defined.Length);
						defined = tmp;
					}
					defined[defined.Length - 1] = new typeconvert(t, value);
					// Adding a type can change which conversion an inheriting type resolves to. So
					// a present cache is emptied and refilled with the exact registrations only.
					if (used != null) {
						// Discard what may now be out of date information
						used.Clear();
					} else {
						// Cache is of uncertain value when list is short
						if (defined.Length < 5) {
							return;
						}
						used = new Hashtable();
					}
					foreach (typeconvert check in defined) {
						used[check.type] = check.what;
					}
				}
			}

			/// <summary>
			/// Is there a conversion object for this type+tag pair?
			/// </summary>
			/// <param name="key">The type to look for</param>
			/// <returns>If the key is enabled in this entry.</returns>
			internal bool Contains(Type key) {
				// Only exact type registrations count here. Inherited matches found by the indexer
				// do not.
				for (int ix = 0; ix < defined.Length; ix++) {
					if (defined[ix].type == key) {
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Remove a conversion object for this type+tag pair.
			/// </summary>
			/// <param name="key">The type to remove</param>
			internal void Remove(Type key) {
				for (int ix = 0; ix < defined.Length; ix++) {
					if (defined[ix].type == key) {
						typeconvert[] tmp = new typeconvert[defined.Length - 1];
						if (ix > 0) {
							Array.Copy(defined, 0, tmp, 0, ix);
						}
						if (ix != defined.Length - 1) {
							Array.Copy(defined, ix + 1, tmp, ix, defined.Length - ix - 1);
						}
						defined = tmp;
						// Dropping the cache here lets the next lookup rebuild it lazily from the
						// shortened list.
						used = null;
						return;
					}
				}
			}

			/// <summary>
			/// Does this define any type conversions at all?
			/// </summary>
			internal bool isEmpty { 
				get {
					return defined.Length == 0;
				}
			}
		}
		/// <summary>
		/// A holder for a conversion to apply on a type. Multiple types can have the same "what" in a tag.
		/// </summary>
        protected class typeconvert {
			/// <summary>
			/// The type converted.
			/// </summary>
			internal Type type;
			/// <summary>
			/// The conversion object.
			/// </summary>
			internal object what;
			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="t">To</param>
			/// <param name="w">From</param>
			internal typeconvert(Type t, object w) {
				type = t;
				what = w;
			}
		}
        #endregion
        #region Matching
        /// <summary>
        /// // case-insensitive match of an uppercase pattern
        /// </summary>
        /// <param name="target">The text to match.</param>
        /// <param name="pattern">The pattern; uppercase characters are required, lowercase characters and blanks are optional.</param>
        /// <returns>True if the target matches the pattern.</returns>
        public static bool Match(string target, string pattern) {
			// Only the target is uppercased, so pattern letters must be written uppercase to be
			// required.
			return DoMatch(target.ToUpper().ToCharArray(), 0, pattern.ToCharArray(), 0);
		}
		private static bool DoMatch(char[] target, int tpos, char[] pattern, int ppos) {
			while (ppos < pattern.Length) {
				// A lowercase letter or a blank in the pattern is optional. It first tries to
				// consume a matching target character, and on failure it skips the pattern
				// character. Example with pattern "DELete": "DEL" and "DELETE" match, while "DE"
				// does not.
				if (Char.IsLower(pattern[ppos]) || Char.IsWhiteSpace(pattern[ppos])) {
					// wildcard
					if (tpos < target.Length && target[tpos] == Char.ToUpper(pattern[ppos])) {
						// try this position first
						if (DoMatch(target, tpos+1, pattern, ppos+1)) {
							return true;
						} // else do a loop, trying the current wildcard character against subsequent characters
					}
				} else if (tpos >= target.Length || target[tpos] != pattern[ppos]) { // not a match
					return false;
				} else { // a match
					tpos++;
				}
				ppos++;
			}
			// The whole target must be consumed; a matching prefix is not enough.
			return (tpos == target.Length);
		}
		#endregion

		public static ulong Hash(string s) {
			// A simple multiplicative hash of a string.  It's fast for short strings and appears
			// to have good collision attributes.
			if (string.IsNullOrEmpty(s)) {
				return 0;
			}
			ulong sum = 0;
			int j = s.Length;
			while (--j >= 0) {
				// Characters are combined from last to first in unsigned 64-bit arithmetic.
				// Example: "ab" gives 98, then 98 * 65815 + 97 = 6449967. A string made only of
				// '\0' characters also hashes to 0.
				sum = sum * 65815 + s[j];
			}
			return sum;
		}

		private static hashtags conversions;
		private static IFormatGlobalize defaultTranslator;
		private static IFormatProvider defaultProvider;
	}
	/// <summary>
	/// Maps an argument (tagged or not) to another object to be formatted instead, or returns null if it does not apply.
	/// </summary>
	public interface IFormatMap {
		object FormatMap([Invariant] string tag, object argument);
	}
	/// <summary>
	/// Formats an argument for a (possibly tagged) formatting item, or returns null if it does not apply.
	/// </summary>
	public interface IFormatArgument {
		string FormatArgument(IFormatProvider provider, [Invariant] string tag, object argument, int width, [Invariant] string form);
	}
	/// <summary>
	/// An argument that formats the argument following it.
	/// </summary>
	public interface IFormatNext {
		string FormatNext(IFormatProvider provider, [Invariant] string tag, object next, int width, [Invariant] string form);
	}
	/// <summary>
	/// Translates a format string before it is used.
	/// </summary>
	public interface IFormatGlobalize {
		string FormatGlobalize(string format);
	}
}
