// SQL Server stand-in: values. SQLite stores DATETIME as text 'yyyy-MM-dd HH:mm:ss.fff' (rounded to SQL Server's
// 1/300 s), DATE as 'yyyy-MM-dd', UNIQUEIDENTIFIER as upper-case text, BIT and integers as integers, MONEY/DECIMAL/FLOAT
// as reals. Here are the conversions between those, the CLR values of the wire, and SQL Server's binary layouts, and the
// T-SQL built-in functions that SQLite lacks.
using System.Buffers.Binary;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

public static class Values {
	public static readonly DateTime Epoch = new(1900, 1, 1);
	static readonly CultureInfo I = CultureInfo.InvariantCulture;
	static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK" };

	static SqlError ConversionError(object v, string type) => type is "DATETIME" or "DATE" or "SMALLDATETIME"
		? new SqlError(241, "Conversion failed when converting date and/or time from character string.")
		: type == "UNIQUEIDENTIFIER" ? new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.")
		: new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {type.ToLowerInvariant()}.");

	/// <summary>The storage form of a value that came from the client (a parameter).</summary>
	public static object ToStorage(object v) => v switch {
		null => null,
		Guid g => g.ToString().ToUpperInvariant(),
		DateTime d => FormatDateTime(d),
		bool b => b ? 1L : 0L,
		decimal m => (double)m,
		int i => (long)i,
		float f => (double)f,
		_ => v,
	};

	public static string FormatDateTime(DateTime d) {
		long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)); // DATETIME counts 1/300 s
		var r = d.Date.AddMilliseconds(Math.Round(ticks * 10 / 3.0));
		return r.ToString("yyyy-MM-dd HH:mm:ss.fff", I);
	}

	public static DateTime ParseDateTime(object v) => v switch {
		DateTime d => d,
		string s when DateTime.TryParseExact(s.Trim(), DateFormats, I, DateTimeStyles.None, out var d) => d,
		string s when DateTime.TryParse(s, I, DateTimeStyles.None, out var d) => d,
		long l => Epoch.AddDays(l),
		double f => Epoch.AddDays(f),
		byte[] b when b.Length == 8 => Epoch.AddDays(BinaryPrimitives.ReadInt32BigEndian(b)).AddTicks((long)Math.Round(BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(4)) * (TimeSpan.TicksPerSecond / 300.0))),
		_ => throw ConversionError(v, "DATETIME"),
	};

	static long BigEndian(byte[] b, int size) {
		long r = 0;
		for (int i = Math.Max(0, b.Length - size); i < b.Length; i++) r = r << 8 | b[i];
		return size < 8 && b.Length >= size && (b[b.Length - size] & 0x80) != 0 ? r - (1L << size * 8) : r;
	}

	static double Number(object v, string type) => v switch {
		long l => l, double d => d, decimal m => (double)m,
		string s when double.TryParse(s.Trim(), NumberStyles.Float, I, out var d) => d,
		byte[] b when type is "MONEY" or "SMALLMONEY" => BigEndian(b, b.Length) / 10000.0,
		byte[] b => BigEndian(b, 8),
		_ => throw ConversionError(v, type),
	};

	/// <summary>An exact number: DECIMAL arithmetic runs here, since SQLite's numbers are 64-bit integers or doubles.</summary>
	public static decimal Dec(object v) => v switch {
		long l => l, double d => (decimal)d, decimal m => m,
		string s when decimal.TryParse(s.Trim(), NumberStyles.Float, I, out var m) => m,
		_ => (decimal)Number(v, "DECIMAL"),
	};

	/// <summary>Long where the value is whole and fits, else the exact text (for a further DECIMAL operation) or a double.</summary>
	public static object FromDec(decimal m) => m == Math.Truncate(m) && m is >= long.MinValue and <= long.MaxValue ? (long)m : Math.Abs(m) >= 1e15m ? m.ToString(I) : (double)m;

	public static object DecOp(string op, object a, object b) {
		if (a == null || b == null) return null;
		decimal x = Dec(a), y = Dec(b);
		if (y == 0 && op is "/" or "%") throw new SqlError(8134, "Divide by zero error encountered.");
		return FromDec(op switch { "+" => x + y, "-" => x - y, "*" => x * y, "/" => x / y, _ => x % y });
	}

	static int Size(string type) => type switch { "TINYINT" => 1, "SMALLINT" => 2, "INT" => 4, "BIT" => 1, _ => 8 };

	/// <summary>The CLR value of a stored value for the given SQL Server type (long, double, decimal, Guid, DateTime, byte[] or string).</summary>
	public static object To(object v, string type, int scale = 0) {
		if (v == null) return null;
		if (type is "DECIMAL" or "NUMERIC" && v is byte[] db && db.Length >= 8) { // precision, scale, 0, sign, magnitude (little-endian)
			var m = (decimal)new System.Numerics.BigInteger(db.AsSpan(4), isUnsigned: true) / (decimal)Math.Pow(10, db[1]);
			return Math.Round(db[3] == 0 ? -m : m, Math.Min(scale, 28));
		}
		switch (type) {
			case "TINYINT": case "SMALLINT": case "INT": case "BIGINT":
				if (v is byte[] ib) return BigEndian(ib, Size(type));
				var n = Number(v, type);
				return (long)Math.Truncate(n);
			case "BIT": return v is string bs && bool.TryParse(bs, out bool bv) ? (bv ? 1L : 0L) : Number(v, type) != 0 ? 1L : 0L;
			case "FLOAT": case "REAL": return Number(v, type);
			case "MONEY": case "SMALLMONEY": case "DECIMAL": case "NUMERIC": return Math.Round(v is byte[] ? (decimal)Number(v, type) : Dec(v), type is "MONEY" or "SMALLMONEY" ? 4 : Math.Min(scale, 28));
			case "UNIQUEIDENTIFIER":
				if (v is byte[] gb && gb.Length == 16) return new Guid(gb);
				if (v is string gs && Guid.TryParse(gs, out var g)) return g;
				throw ConversionError(v, type);
			case "DATETIME": case "SMALLDATETIME": return DateTime.Parse(FormatDateTime(ParseDateTime(v)), I);
			case "DATE": return ParseDateTime(v).Date;
			case "VARBINARY": case "BINARY": case "IMAGE":
				return v switch {
					byte[] b => b,
					string s => Encoding.Unicode.GetBytes(s),
					long l => BitConverter.GetBytes(l).Reverse().ToArray(),
					double d => BitConverter.GetBytes(d).Reverse().ToArray(),
					_ => throw ConversionError(v, type),
				};
			default:
				return v switch {
					string s => s,
					byte[] b => type.StartsWith('N') ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b),
					double d => d.ToString(I),
					_ => Convert.ToString(v, I),
				};
		}
	}

	/// <summary>T-SQL CAST/CONVERT: the storage form of <paramref name="v"/> (of static type <paramref name="from"/>, if known) as <paramref name="type"/>.</summary>
	public static object Cast(object v, string type, string from, long style) {
		if (v == null || type.Equals("SQL_VARIANT", StringComparison.OrdinalIgnoreCase)) return v;
		type = type.ToUpperInvariant();
		string baseType = type.Split('(')[0].Trim(), fromType = from;
		from = from?.Split('(')[0].Trim();
		if (baseType is "VARBINARY" or "BINARY" && v is not byte[]) return ToBinary(v, from, fromType);
		if (baseType is "NVARCHAR" or "VARCHAR" or "NCHAR" or "CHAR" && !(v is byte[])) {
			if (from is "DATETIME" or "DATE" && v is string ds) { var d = ParseDateTime(ds); return style is 126 or 127 ? d.ToString(from == "DATE" ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss.fff", I) : style == 112 ? d.ToString("yyyyMMdd", I) : d.ToString(from == "DATE" ? "yyyy-MM-dd" : "MMM d yyyy h:mmtt", I); }
			if (from is "MONEY" or "SMALLMONEY" && v is long or double) return Convert.ToDouble(v).ToString("0.00", I);
			if (from is "DECIMAL" or "NUMERIC" && fromType.Split('(', ',', ')') is { Length: > 2 } p && int.TryParse(p[2], out int sc)) return Dec(v).ToString("F" + sc, I);
			var s = v is string str ? str : To(v, "NVARCHAR") as string;
			var len = type.Contains('(') && int.TryParse(type.Split('(', ')')[1], out int l) && l > 0 ? l : type.Contains('(') ? int.MaxValue : 30;
			return s.Length > len ? s[..len] : s;
		}
		if (baseType is "DECIMAL" or "NUMERIC") {
			var parts = type.Split('(', ',', ')');
			int scale = parts.Length > 2 && int.TryParse(parts[2], out int sc) ? sc : 0;
			return FromDec(Math.Round(Dec(v is byte[] b ? To(b, "DECIMAL", 28) : v), scale, MidpointRounding.AwayFromZero));
		}
		if (baseType is "INT" or "BIGINT" or "SMALLINT" or "TINYINT" && v is double or string && !(v is string ns && from is "DATETIME" or "DATE")) return FromDec(Math.Truncate(Dec(v)));
		if (baseType == "DATE") return ParseDateTime(v).ToString("yyyy-MM-dd", I);
		return ToStorage(To(v, baseType switch { "INTEGER" => "INT", _ => baseType }, 4));
	}

	static byte[] ToBinary(object v, string from, string fromType) {
		if (from is "DECIMAL" or "NUMERIC" && v is long or double or string) {
			var p = fromType.Split('(', ',', ')');
			byte precision = p.Length > 1 ? byte.Parse(p[1]) : (byte)18, scale = p.Length > 2 ? byte.Parse(p[2]) : (byte)0;
			var d = Math.Round(Dec(v), scale, MidpointRounding.AwayFromZero);
			var mag = new byte[precision <= 9 ? 4 : precision <= 19 ? 8 : precision <= 28 ? 12 : 16];
			((System.Numerics.BigInteger)(Math.Abs(d) * (decimal)Math.Pow(10, scale))).TryWriteBytes(mag, out _, isUnsigned: true);
			return new byte[] { precision, scale, 0, (byte)(d < 0 ? 0 : 1) }.Concat(mag).ToArray();
		}
		switch (v) {
			case long l:
				int size = from != null ? Size(from) : l is >= int.MinValue and <= int.MaxValue ? 4 : 8;
				return BitConverter.GetBytes(l).Take(size).Reverse().ToArray();
			case double d when from is "MONEY" or "SMALLMONEY": return BitConverter.GetBytes((long)Math.Round(d * 10000)).Reverse().ToArray();
			case double d: return BitConverter.GetBytes(d).Reverse().ToArray();
			case string s when from == "UNIQUEIDENTIFIER": return Guid.Parse(s).ToByteArray();
			case string s when from is "DATETIME" or "DATE": {
				var d = ParseDateTime(s);
				var b = new byte[8];
				BinaryPrimitives.WriteInt32BigEndian(b, (d.Date - Epoch).Days);
				BinaryPrimitives.WriteInt32BigEndian(b.AsSpan(4), (int)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
				return b;
			}
			case string s: return from is "VARCHAR" or "CHAR" ? Encoding.Latin1.GetBytes(s) : Encoding.Unicode.GetBytes(s);
		}
		throw ConversionError(v, "VARBINARY");
	}

	#region T-SQL functions that SQLite lacks
	static readonly System.Collections.Concurrent.ConcurrentDictionary<(string, string), System.Text.RegularExpressions.Regex> LikeCache = new();

	public static System.Text.RegularExpressions.Regex Like(string pattern, string escape) => LikeCache.GetOrAdd((pattern, escape), _ => {
		var r = new StringBuilder("^");
		for (int i = 0; i < pattern.Length; i++) {
			char c = pattern[i];
			if (escape != null && escape.Length > 0 && c == escape[0] && i + 1 < pattern.Length) r.Append(System.Text.RegularExpressions.Regex.Escape(pattern[++i].ToString()));
			else if (c == '%') r.Append(".*");
			else if (c == '_') r.Append('.');
			else if (c == '[' && pattern.IndexOf(']', i + 1) is int end && end > i) { r.Append('[').Append(pattern[(i + 1)..end].Replace("\\", "\\\\")).Append(']'); i = end; }
			else r.Append(System.Text.RegularExpressions.Regex.Escape(c.ToString()));
		}
		return new System.Text.RegularExpressions.Regex(r.Append('$').ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
	});

	static string Part(object p) => ((string)p).ToLowerInvariant() switch {
		"yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
		"dy" or "y" or "dayofyear" => "dayofyear", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
		"dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
		"ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", "ns" or "nanosecond" => "nanosecond",
		var x => throw new SqlError(155, $"'{x}' is not a recognized dateadd option."),
	};

	public static object DateAdd(object part, object n, object d) {
		if (n == null || d == null) return null;
		var t = ParseDateTime(d);
		double k = Number(n, "INT");
		int i = (int)Math.Truncate(k);
		t = Part(part) switch {
			"year" => t.AddYears(i), "quarter" => t.AddMonths(3 * i), "month" => t.AddMonths(i), "week" => t.AddDays(7 * i),
			"day" or "dayofyear" or "weekday" => t.AddDays(i), "hour" => t.AddHours(i), "minute" => t.AddMinutes(i),
			"second" => t.AddSeconds(i), "millisecond" => t.AddMilliseconds(i), _ => t.AddTicks(i / 100),
		};
		if (t.Year < 1753) throw new SqlError(517, "Adding a value to a 'datetime' column caused an overflow.");
		return FormatDateTime(t);
	}

	/// <summary>DATETIME + or - DATETIME: the second one counts as its time since 1900-01-01.</summary>
	public static object DateOp(string op, object a, object b) {
		if (a == null || b == null) return null;
		var span = ParseDateTime(b) - Epoch;
		return FormatDateTime(ParseDateTime(a) + (op == "-" ? -span : span));
	}

	public static object DateDiff(object part, object a, object b) {
		if (a == null || b == null) return null;
		DateTime x = ParseDateTime(a), y = ParseDateTime(b);
		static long Floor(DateTime d, long unit) => (long)Math.Floor((d - Epoch).Ticks / (double)unit);
		return Part(part) switch {
			"year" => y.Year - x.Year, "quarter" => (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3,
			"month" => (y.Year - x.Year) * 12 + y.Month - x.Month, "week" => Floor(y.AddDays(1), TimeSpan.TicksPerDay * 7) - Floor(x.AddDays(1), TimeSpan.TicksPerDay * 7),
			"day" or "dayofyear" or "weekday" => (long)(y.Date - x.Date).TotalDays, "hour" => Floor(y, TimeSpan.TicksPerHour) - Floor(x, TimeSpan.TicksPerHour),
			"minute" => Floor(y, TimeSpan.TicksPerMinute) - Floor(x, TimeSpan.TicksPerMinute), "second" => Floor(y, TimeSpan.TicksPerSecond) - Floor(x, TimeSpan.TicksPerSecond),
			"millisecond" => Floor(y, TimeSpan.TicksPerMillisecond) - Floor(x, TimeSpan.TicksPerMillisecond), _ => (y - x).Ticks * 100,
		};
	}

	public static object DatePart(object part, object d) {
		if (d == null) return null;
		var t = ParseDateTime(d);
		return (long)(Part(part) switch {
			"year" => t.Year, "quarter" => (t.Month - 1) / 3 + 1, "month" => t.Month, "dayofyear" => t.DayOfYear, "day" => t.Day,
			"week" => ISOWeek.GetWeekOfYear(t), "weekday" => (int)t.DayOfWeek + 1, "hour" => t.Hour, "minute" => t.Minute,
			"second" => t.Second, "millisecond" => t.Millisecond, _ => t.Millisecond * 1000000,
		});
	}

	public static object Str(object v, object len, object dec) {
		if (v == null) return null;
		int l = len == null ? 10 : (int)Number(len, "INT"), d = dec == null ? 0 : (int)Number(dec, "INT");
		var s = Math.Round(Number(v, "FLOAT"), d, MidpointRounding.AwayFromZero).ToString("F" + d, I);
		return s.Length > l ? new string('*', l) : s.PadLeft(l);
	}

	public static object Stuff(object s, object start, object len, object with) {
		if (s is not string str || start == null || len == null) return null;
		int st = (int)Number(start, "INT") - 1, n = (int)Number(len, "INT");
		if (st < 0 || st >= str.Length || n < 0) return null;
		return str[..st] + (with as string ?? "") + str[Math.Min(str.Length, st + n)..];
	}
	#endregion
}
