/*
 * Presents a TimeSpan as a month-and-day position within a year, and parses such text back. A
 * value is added to BasisDate and printed through a DateTimeFormatter built from the culture's
 * full date/time pattern ("F"). That formatter is then cut down so that only a month field, a day
 * field and the text between them remain, with the day and its adjoining literals grouped into one
 * conditional insertion. The formatters, and the strict and lax parsers built on them, are created
 * lazily inside a CachedObjects entry held in a static table, so formatters for the same key share
 * one entry. Parsing tries the strict parser, then the lax one, and turns the parsed DateTime back
 * into an offset from BasisDate.
 */
namespace Dalsavik.Libraries.TypeInfo {
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Collections;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.ValueTypes;

	public class DateInYearFormatter : DateTimeOrIntervalFormatter, TypeEditTextHandler {
		// Use a ProperCultureComparer because CY for example has the same NFI but a different DTFI, which changes the formatting of dates.
		private class ProperCultureComparer : IEqualityComparer {
			bool IEqualityComparer.Equals(object x, object y) {
				if (x == null || y == null)
					return x == y;
				CultureInfo xc = x as CultureInfo;
				CultureInfo yc = y as CultureInfo;
				if (xc == null || yc == null)
					return xc == yc;
				// CultureInfo has no == overload, so this compares references: separate instances
				// for one culture name never match.
				if (xc != yc)
					return false;
				return xc.DateTimeFormat.FullDateTimePattern == yc.DateTimeFormat.FullDateTimePattern;
			}
			int IEqualityComparer.GetHashCode(object obj) {
				CultureInfo o = obj as CultureInfo;
				if (o == null || o.DateTimeFormat == null)
					return obj.GetHashCode();
				return o.GetHashCode() ^ o.DateTimeFormat.FullDateTimePattern.GetHashCode();
			}
		}
		private static readonly IEqualityComparer cultureComparer = new ProperCultureComparer();
		/// <summary>
		/// Filled and read only by GetDateTimeFormatterObjects(CultureInfo), through
		/// cultureComparer.
		/// </summary>
		private static readonly WeakHashtable CachedCIBasedFormatters = new WeakHashtable(cultureComparer);
		private static readonly WeakHashtable CachedStyleBasedFormatters = new WeakHashtable();
		/// <summary>
		/// Keeps its culture only through a WeakReference, so CInfo can return null once that
		/// culture is collected; every formatter and parser here is built on first use and reused
		/// after that.
		/// </summary>
		private class CachedObjects {
			private DateTimeFormatter pFormatter;
			private DateTimeFormatter pFormatterForEdit;
			private UnformattingParser pUnformattingParser;
			private UnformattingParser pLaxUnformattingParser;
			private readonly string formatPicture;
			private readonly WeakReference pCInfo;
			private readonly WeakReference pStyle;

			public CachedObjects(CultureInfo ci, string picture) {
				pCInfo = new WeakReference(ci);
				formatPicture = picture;
			}
			public CachedObjects(Style.IStyle style) {
				pStyle = new WeakReference(style);
			}
			public DateTimeFormatter Formatter {
				get {
					if (pFormatter == null) {
						if (CInfo != null)
							pFormatter = DateTimeFormatter.CreateFromMSFormat(CInfo, formatPicture);
						else
							throw new NotImplementedException();
						SanitizeForDisplay(pFormatter);
					}
					return pFormatter;
				}
			}
			/// <summary>
			/// A separate instance from Formatter, so that edit sanitizing can differ from display
			/// sanitizing; both parsers are built on this formatter, the same one FormatForEdit
			/// prints with.
			/// </summary>
			public DateTimeFormatter FormatterForEdit {
				get {
					if (pFormatterForEdit == null) {
						if (CInfo != null)
							pFormatterForEdit = DateTimeFormatter.CreateFromMSFormat(CInfo, formatPicture);
						else
							throw new NotImplementedException();
						SanitizeForEdit(pFormatterForEdit);
					}
					return pFormatterForEdit;
				}
			}
			public UnformattingParser UnformattingParser {
				get {
					if (pUnformattingParser == null)
						pUnformattingParser = new UnformattingParser(FormatterForEdit, true, false);
					return pUnformattingParser;
				}
			}
			/// <summary>
			/// Built like UnformattingParser except that its last constructor flag is true;
			/// ParseEditText uses it only after the strict parser fails.
			/// </summary>
			public UnformattingParser LaxUnformattingParser {
				get {
					if (pLaxUnformattingParser == null)
						pLaxUnformattingParser = new UnformattingParser(FormatterForEdit, true, true);
					return pLaxUnformattingParser;
				}
			}
			private CultureInfo CInfo {
				get {
					return (CultureInfo)pCInfo?.Target;
				}
			}
			private Style.IStyle Style {
				get {
					return (Style.IStyle)pStyle?.Target;
				}
			}
			private void SanitizeForEdit(DateTimeFormatter fmtr) {
				SanitizeForDisplay(fmtr);
			}
			/// <summary>
			/// Rewrites the insertion list in place so it keeps just a month field, a day field and
			/// what lies between them. A missing field is added in the order month, space, day, and
			/// the day part is then made conditional.
			/// </summary>
			private void SanitizeForDisplay(DateTimeFormatter fmtr) {
				int monthIndex = -1, dayIndex = -1;
				// Walks from the end, recording Month and Day positions, and stops once both have
				// been seen.
				for (int i = fmtr.Insertions.Count; --i >= 0;) {
					var fi = fmtr.Insertions[i].FormattedIndex;
					if (fi == DateTimeFormatterInsertion.FieldIndex.Month) {
						monthIndex = i;
						if (dayIndex >= 0)
							break;
					}
					else if (fi == DateTimeFormatterInsertion.FieldIndex.Day) {
						dayIndex = i;
						if (monthIndex >= 0)
							break;
					}
				}
				if (dayIndex >= 0) {
					if (monthIndex >= 0) {
						int start, end;
						if (dayIndex < monthIndex) {
							start = dayIndex;
							end = monthIndex - dayIndex + 1;
						}
						else {
							start = monthIndex;
							end = dayIndex - monthIndex + 1;
						}
						// Trims the list to the span from the first field to the second,
						// inclusive. For example, [weekday, ", ", Month, " ", Day, ", ", Year]
						// with month 2 and day 4 gives start 2 and length 3, which leaves [Month,
						// " ", Day].
						fmtr.Insertions.RemoveRange(0, start);
						fmtr.Insertions.RemoveRange(end, fmtr.Insertions.Count - end);

						// Steps backward from the second-to-last entry toward index 0 and stops
						// early on a non-literal; end stays above 0 only when some other field
						// sits between the two kept ones.
						for (end--; --end > 0 && fmtr.Insertions[end] is DateTimeFormatter.LiteralInsertion;) {
						}
						if (end > 0) {
							// If the literals just inside both ends match, only the first of them
							// is kept between the fields: [Month, " ", X, " ", Day] becomes
							// [Month, " ", Day]. Otherwise everything between the fields becomes
							// one space.
							if (fmtr.Insertions[1] is DateTimeFormatter.LiteralInsertion &&
								fmtr.Insertions[fmtr.Insertions.Count - 2] is DateTimeFormatter.LiteralInsertion &&
								((DateTimeFormatter.LiteralInsertion)fmtr.Insertions[1]).Text == ((DateTimeFormatter.LiteralInsertion)fmtr.Insertions[fmtr.Insertions.Count - 2]).Text
								) {
								fmtr.Insertions.RemoveRange(2, fmtr.Insertions.Count - 3);
							}
							else {
								fmtr.Insertions.RemoveRange(1, fmtr.Insertions.Count - 2);
								fmtr.Insertions.Insert(1, new DateTimeFormatter.LiteralInsertion(" "));
							}
						}

						if (dayIndex < monthIndex) {
							dayIndex = 0;
							monthIndex = fmtr.Insertions.Count - 1;
						}
						else {
							monthIndex = 0;
							dayIndex = fmtr.Insertions.Count - 1;
						}
					}
					else {
						// Only a day field: the day alone is kept, and an abbreviated month name
						// and a space are put in front of it.
						fmtr.Insertions.RemoveRange(0, dayIndex);
						fmtr.Insertions.RemoveRange(1, fmtr.Insertions.Count - 1);
						fmtr.Insertions.Insert(0, new DateTimeFormatter.MonthNameInsertion(CInfo.DateTimeFormat.AbbreviatedMonthNames, "MMM", CInfo.DateTimeFormat.MonthNames));
						fmtr.Insertions.Insert(1, new DateTimeFormatter.LiteralInsertion(" "));
						monthIndex = 2;
						dayIndex = 0;
					}
				}
				else {
					// A month field alone keeps only that field; with neither field, an
					// abbreviated month name is used. Both cases then get a space and a day
					// insertion appended.
					if (monthIndex >= 0) {
						fmtr.Insertions.RemoveRange(0, monthIndex);
						fmtr.Insertions.RemoveRange(1, fmtr.Insertions.Count - 1);
					}
					else {
						fmtr.Insertions.Clear();
						fmtr.Insertions.Add(new DateTimeFormatter.MonthNameInsertion(CInfo.DateTimeFormat.AbbreviatedMonthNames, "MMM", CInfo.DateTimeFormat.MonthNames));
					}
					fmtr.Insertions.Add(new DateTimeFormatter.LiteralInsertion(" "));
					fmtr.Insertions.Add(new DateTimeFormatter.DayInsertion(1));
					monthIndex = 0;
					dayIndex = 2;
				}
				// The conditional group runs from the day toward the month, so it takes in the
				// separator literals on the month's side of the day.
				if (monthIndex < dayIndex)
					MakeOptional(fmtr, dayIndex, -1, DateTimeFormatterInsertion.FieldIndex.Day);
				else
					MakeOptional(fmtr, dayIndex, +1, DateTimeFormatterInsertion.FieldIndex.Day);
			}
			/// <summary>
			/// Groups the insertion at start with the run of literal or conditional insertions next
			/// to it, in the given direction, into one ConditionalInsertion tied to
			/// conditionalLimit. It replaces them in place. With [Month, " ", Day], start 2 and
			/// direction -1, the run is indices 1..2, and the result is [Month, Conditional(" ",
			/// Day)].
			/// </summary>
			private static void MakeOptional(DateTimeFormatter fmtr, int start, int direction, DateTimeFormatterInsertion.FieldIndex conditionalLimit) {
				int e;
				if (direction < 0) {
					e = start;
					while (--start >= 0) {
						DateTimeFormatterInsertion i = fmtr.Insertions[start];
						if (!(i is DateTimeFormatter.LiteralInsertion || i is DateTimeFormatter.ConditionalInsertion))
							break;
					}
					++start;
				}
				else {
					e = start;
					while (++e < fmtr.Insertions.Count) {
						DateTimeFormatterInsertion i = fmtr.Insertions[e];
						if (!(i is DateTimeFormatter.LiteralInsertion || i is DateTimeFormatter.ConditionalInsertion))
							break;
					}
					--e;
				}

				DateTimeFormatter.ConditionalInsertion c = new DateTimeFormatter.ConditionalInsertion(conditionalLimit);
				for (int i = start; i <= e; i++)
					c.Insertions.Add(fmtr.Insertions[i]);
				for (int i = e; i > start; i--)
					fmtr.Insertions.RemoveAt(i);
				fmtr.Insertions[start] = c;
			}
		}

		/// <summary>
		/// 2000 is a leap year, so offsets that fall on 29 February map to a real date.
		/// </summary>
		private static readonly DateTime BasisDate = new DateTime(2000, 1, 1);
		/// <summary>
		/// BasisDate plus this value is 31 December 2000 23:59:59.9999999, the last tick of that
		/// year.
		/// </summary>
		private static readonly TimeSpan sample_value = new TimeSpan(365, 23, 59, 59).Add(new TimeSpan(9999999)); // "most" characters in any Format() this would be to use System.DateTime.DaysInYear but it would be unstable over time

		private readonly IntervalTypeInfo Type;
		private readonly CachedObjects FormatterCachedObjects;
		private SizingInformation? pSizingInformation;
		public DateInYearFormatter(IntervalTypeInfo type, CultureInfo ci)
			: base(type.Epsilon, ci.NumberFormat, ci.DateTimeFormat) {
			Type = type;
			FixPrecisions();
			FormatterCachedObjects = GetDateTimeFormatterObjects(ci);
		}
		public DateInYearFormatter(IntervalTypeInfo type, Style.IStyle style)
			: base(type, style.Facets["DateTime.Number"]) {
			Type = type;
			FixPrecisions();
			FormatterCachedObjects = GetDateTimeFormatterObjects(style);
		}
		private void FixPrecisions() {
		}
		private static CachedObjects GetDateTimeFormatterObjects(CultureInfo ci) {
			CachedObjects result = (CachedObjects)CachedCIBasedFormatters[ci];
			if (result == null)
				CachedCIBasedFormatters[ci] = result = new CachedObjects(ci, "F");
			return result;
		}
		private static CachedObjects GetDateTimeFormatterObjects(Style.IStyle style) {
			CachedObjects result = (CachedObjects)CachedStyleBasedFormatters[style];
			if (result == null)
				CachedStyleBasedFormatters[style] = result = new CachedObjects(style);
			return result;
		}
		public TypeInfo GetTypeInfo() {
			return Type;
		}
		/// <summary>
		/// A null value gives an empty string; any other value must be a boxed TimeSpan. The
		/// precision index is worked out from the resulting date's ticks, using the non-sane
		/// maximum.
		/// </summary>
		public string Format(object val) {
			if (val == null)
				return "";
			StringBuilder sb = new StringBuilder();
			DateTime d = BasisDate + (TimeSpan)val;
			FormatterCachedObjects.Formatter.AppendFormatted(sb, d, CalculateActualPrecisionIndex(d.Ticks, false));
			return sb.ToString();
		}
		public StringAlignment PreferredAlignment {
			get { return StringAlignment.Near; }
		}
		public SizingInformation SizingInformation {
			get {
				if (!pSizingInformation.HasValue) {
					// Computed once per instance from the sample value; the width is the character
					// count of that formatted text.
					string sample = Format(sample_value);
					pSizingInformation = new SizingInformation(sample, (uint)sample.Length, 1);
				}
				return pSizingInformation.Value;
			}
		}

		public string FormatForEdit(object val) {
			StringBuilder sb = new StringBuilder();
			DateTime d = BasisDate + (TimeSpan)val;
			// Uses the sane maximum precision and the edit formatter, which is the one the parsers
			// in ParseEditText are built on.
			FormatterCachedObjects.FormatterForEdit.AppendFormatted(sb, d, CalculateActualPrecisionIndex(d.Ticks, true));
			return sb.ToString();
		}
		/// <summary>
		/// Empty text is rejected at once; otherwise the result is a TimeSpan measured from
		/// BasisDate.
		/// </summary>
		public object ParseEditText(string str) {
			if (str.Length == 0)
				throw new FormatException();
			DateTime result;
			System.Exception strict = FormatterCachedObjects.UnformattingParser.TryUnformat(str, out result);
			if (strict == null)
				return result - BasisDate;
			System.Exception lax = FormatterCachedObjects.LaxUnformattingParser.TryUnformat(str, out result);
			if (lax == null)
				return result - BasisDate;
			// When both parsers fail, the strict parser's exception is the one reported.
			throw strict;
		}
	}
}
