/*
 * Parses text back into a DateTime using a regular expression that DateTimeFormatter builds, with
 * named groups such as f, s, m, H, h, t, d, M, MM, yyyy, y and c. The constructor anchors the
 * pattern with ^ and $. TryUnformat reads the fields from fractional seconds upward to the year.
 * Once any finer field has appeared, each coarser field down to the month is required, so a time
 * without a day is rejected. TryUnformat reports failure by returning an exception instead of
 * throwing one, and returns null on success.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Translate a string containing decimal numbers according to an arbitrary formatting.
	/// </summary>
	public class UnformattingParser {
		private readonly Regex Pattern; // The regex to break up the passed-in strings to be parsed
		private readonly DateTimeFormatter.MonthNameInsertion MonthFormatter; // The month name formatter used by the userstring formatter
		private readonly DateTimeFormatter.AmPmInsertion AmPmFormatter; // The am/pm name formatter used by the userstring formatter
		private readonly bool AssumeYear2000; // True if the format does not require a year, False if it does.
		/// <summary>
		/// The formatter fills MonthFormatter and AmPmFormatter through ref, so TryUnformat can map
		/// month and am/pm names back to indexes. Lax matching sets the character classes first.
		/// </summary>
		public UnformattingParser(DateTimeFormatter dtf, bool assumeYear2000 = false, bool laxMatch = false) {
			var regexpattern = new StringBuilder();
			regexpattern.Append("^");
			if (laxMatch) {
				dtf.SetCharacterClasses();
				dtf.AppendLaxUnformatRegex(regexpattern, ref MonthFormatter, ref AmPmFormatter);
			}
			else {
				dtf.AppendUnformatRegex(regexpattern, ref MonthFormatter, ref AmPmFormatter);
			}
			regexpattern.Append("$");
			// IgnoreCase lets month and am/pm names match in any letter case.
			Pattern = new Regex(regexpattern.ToString(), RegexOptions.IgnoreCase|RegexOptions.Compiled);
			AssumeYear2000 = assumeYear2000;
		}

		/// <summary>
		/// Return a DateTime having the components set in the given (non-null) string.
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <param name="result">The parsed information</param>
		public Exception TryUnformat(string s, out DateTime result) {
		  // Despite its name, this holds the full four-digit year.
		  var century = 00;
		  int month = 1;
		  int day = 1;
		  int hours = 0;
		  int minutes = 0;
		  int seconds = 0;
		  Decimal fractional = 0;
		  result = default(DateTime);
		  var r = Pattern.Matches(s);
		  // Because of the anchors the whole string must match, so zero matches gives the format
		  // error.
		  if (r.Count != 1) {
			  return new GeneralException(KB.K("The date is not in a recognized format"));
		  }
		  var m = r[0];
		  bool haveTime = false;
		  var f = m.Groups["f"].Captures;
		  // A group captures more than once only when the pattern holds it in several places with
		  // differing values; such input is rejected instead of guessed.
		  if (f.Count > 1) {
			  return new GeneralException(KB.K("The fractional seconds field is ambiguous"));
		  }
		  if (f.Count == 1) {
			  haveTime = true;
			  // The digits are read as a decimal fraction, so "25" becomes 0.25 seconds.
			  fractional = Decimal.Parse("0."+f[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  }
			var sec = m.Groups["s"].Captures;
		  if (sec.Count > 1) {
			  return new GeneralException(KB.K("The seconds field is ambiguous"));
		  }
		  if (sec.Count == 1) {
			  haveTime = true;
			  seconds = Int32.Parse(sec[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  } else if (haveTime) {
			  return new GeneralException(KB.K("The seconds field is missing"));
		  }
		  var min = m.Groups["m"].Captures;
		  if (min.Count > 1) {
			  return new GeneralException(KB.K("The minutes field is ambiguous"));
		  }
		  if (min.Count == 1) {
			  haveTime = true;
			  minutes = Int32.Parse(min[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  } else if (haveTime) {
			  return new GeneralException(KB.K("The minutes field is missing"));
		  }
		  var H = m.Groups["H"].Captures;
		  var h = m.Groups["h"].Captures;
		  var t = m.Groups["t"].Captures;
			// A 12-hour value needs its am/pm marker and the reverse, because otherwise the hour
			// cannot be placed.
			if (h.Count != t.Count) {
				return new GeneralException(KB.K("The hour or am/pm is missing"));
			}
			if (H.Count+h.Count > 1) {
		    return new GeneralException(KB.K("The hour is ambiguous"));
		  }
		  if (H.Count == 1) {
			  haveTime = true;
			  hours = Int32.Parse(H[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  } else if (h.Count == 1) {
			  haveTime = true;
			  hours = Int32.Parse(h[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
			  var ampmstr = t[0].Value;
			  // Index 0 maps 12 to 0, so 12:15 with it becomes 00:15. Index 1 adds 12 except to
			  // 12, so 3 becomes 15. Any other index leaves the hour unchanged.
			  switch (AmPmFormatter.GetIndexFromName(ampmstr)) {
				  case 0:
					  if (hours == 12)
						  hours = 0;
					  break;
				  case 1:
					  if (hours != 12)
						  hours += 12;
					  break;
				  default:
					  break;
			  }
		  } else if (haveTime) {
			  return new GeneralException(KB.K("The hours field is missing"));
		  }
		  var d = m.Groups["d"].Captures;
		  if (d.Count > 1) {
		    return new GeneralException(KB.K("The day is ambiguous"));
		  }
		  if (d.Count == 1) {
			  haveTime = true;
			  day = Int32.Parse(d[0].Value, CultureInfo.InvariantCulture.NumberFormat);
		  } else if (haveTime) {
			  return new GeneralException(KB.K("The day field is missing"));
		  }
		  var M = m.Groups["M"].Captures;
		  var MM = m.Groups["MM"].Captures;
		  if (M.Count+MM.Count > 1) {
		    return new GeneralException(KB.K("The month is ambiguous"));
		  }
		  if (M.Count == 1) {
			  haveTime = true;
			  month = Int32.Parse(M[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  } else if (MM.Count == 1) {
			  haveTime = true;
			  // The month name index starts at zero, while DateTime months start at 1.
			  month = MonthFormatter.GetIndexFromName(MM[0].Value) + 1;
		  } else if (haveTime || AssumeYear2000) {
			 return new GeneralException(KB.K("The month field is missing"));
		  }
			var yyyy = m.Groups["yyyy"].Captures;
			var yA = m.Groups["y"].Captures;
			var c = m.Groups["c"].Captures;
		  if (AssumeYear2000) {
			  if (yyyy.Count+yA.Count+c.Count > 0) {
				  return new GeneralException(KB.K("Year should not be specified"));
			  }
			  century = 2000;
		  } else {
			  // A two-digit year and a century come in a pair. Exactly one of the full year or
			  // that pair must be present.
			  if (yA.Count != c.Count) {
				  return new GeneralException(KB.K("The date is missing a year or century number"));
			  }
			  if (yyyy.Count+yA.Count != 1) {
				  return new GeneralException(KB.K("The date is missing a year"));
			  }
			  if (yyyy.Count == 1) {
				  century = Int32.Parse(yyyy[0].Value, CultureInfo.InvariantCulture.NumberFormat);
			  } else {
				  // For century 19 and year 87, this gives 100*19+87 = 1987.
				  century = 100 * Int32.Parse(c[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat)
								+ Int32.Parse(yA[0].Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
		  	}
		  }

		  // Out-of-range fields, such as day 31 in a 30-day month, make this constructor throw,
		  // which is returned as an error; the DateTime has Kind Unspecified.
		  try {
			  // The fraction is rounded to whole ticks, so 0.25 s adds 2,500,000 ticks.
			  result = new DateTime(century, month, day, hours, minutes, seconds).AddTicks((long)Math.Round(fractional * TimeSpan.TicksPerSecond));
		  } catch (ArgumentOutOfRangeException) {
			  return new GeneralException(KB.K("The date is not in a recognized format"));
		  }
			// A null return means that result holds the parsed value.
			return null;
		}
	}
}
