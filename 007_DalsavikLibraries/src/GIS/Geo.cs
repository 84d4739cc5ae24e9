/*
 * Holds plain coordinate structs and four internal helpers that turn point geometries into
 * well-known text and binary forms and read them back. WKTWriter starts with the geometry's type
 * name and dimension annotation; the caller then appends numbers, spaces and parentheses and reads
 * Result last. WKTReader works on a lowercased copy of its input through one Position cursor. Each
 * parse attempt either moves past what it matched or puts the cursor back, so attempts can be
 * chained with ??. It also reads degree/minute/second angles with compass words, and distances in
 * meters or feet and inches, which it converts to meters. WKBWriter and WKBReader handle a
 * byte-order byte, a 4-byte type code and 8-byte doubles, and WKBPoint uses them for a single 2D
 * point.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;


namespace Dalsavik.Libraries.GIS
{
    /// <summary>
    /// A value type with public mutable fields; WKBPoint stores one and serializes x before y.
    /// </summary>
    public struct Point
    {
        public double x, y;
        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Adds a height z to the pair, matching the Is3D coordinate class; PointM and PointZM carry a
    /// measure m or both in the same way.
    /// </summary>
    public struct PointZ
    {
        public double x, y, z;
        public PointZ(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
    public struct PointM
    {
        public double x, y, m;
        public PointM(double x, double y, double m)
        {
            this.x = x;
            this.y = y;
            this.m = m;
        }
    }

    public struct PointZM
    {
        public double x, y, z, m;
        public PointZM(double x, double y, double z, double m)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.m = m;
        }
    }

    /// <summary>
    /// Reading Result closes the underlying StringWriter, so it must be the last call; any later
    /// ToText or paren call throws ObjectDisposedException.
    /// </summary>
    internal class WKTWriter : IDisposable
    {
        public WKTWriter(GeoBase b)
        {
            writer = new StringWriter();
            writer.Write(b.GeometryType);
            // A non-empty annotation follows the type name after one space, so type T with
            // annotation ZM starts the text as "T ZM"; a null or empty annotation adds nothing.
            string a = b.DimensionAnnotation;
            if (!String.IsNullOrEmpty(a))
            {
                writer.Write(" ");
                writer.Write(a);
            }
        }

        public string Result
        {
            get
            {
                writer.Close();
                return writer.ToString();
            }
        }

        public void ToText(double d)
        {
            // Doubles are formatted with the invariant culture, so the decimal separator is always
            // a period.
            writer.Write(d.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The string is written verbatim, with no separator or escaping; callers add spaces
        /// themselves.
        /// </summary>
        public void ToText(string s)
        {
            writer.Write(s);
        }

        public void OpenParen()
        {
            writer.Write('(');
        }

        public void CloseParen()
        {
            writer.Write(')');
        }

        public void Space()
        {
            writer.Write(' ');
        }

        private StringWriter writer;

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting writer to null makes a second Dispose a no-op, but any write or Result after
        /// Dispose then fails with a NullReferenceException.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }
        #endregion
    }

    internal class WKTReader
    {
        public WKTReader(GeoBase b, string input)
        {
            // All matching runs against this lowercased copy, and IsAtSymbol compares with exact
            // equality, so any symbol passed to it must be lowercase to ever match.
            Input = input.ToLowerInvariant();
            Original = input;
            Position = 0;
            if (b != null)
            {
                // The type name is compared case-insensitively. If the input is shorter than the
                // name, the Substring inside Take throws ArgumentOutOfRangeException instead of
                // the FormatException.
                string s = this.Take(b.GeometryType.Length);
                if (s.ToLowerInvariant() != b.GeometryType.ToLowerInvariant())
                    throw new FormatException(Strings.Format(KB.K("expecting '{0}'"), b.GeometryType));
            }
        }

        /// <summary>
        /// Result of ParseCoordinate. Value is normalized (south and west negated, feet turned into
        /// meters), the flags record which markers were seen, and Units is true only when a suffix
        /// such as a degree mark or unit word matched. Original is the consumed slice of the
        /// lowercased input, leading whitespace included.
        /// </summary>
        public class Coordinate
        {
            public string Original;
            public double Value;
            public bool Angle;
            public bool Latitude;
            public bool Longitude;
            public bool Height;
            public bool Units;

            public bool Feet;

            public Coordinate(double v, bool u)
            {
                Value = v;
                Units = u;
            }

            public override string ToString()
            {
                return Original;
            }

            /// <summary>
            /// A null Coordinate becomes a null double?, whereas the plain double conversion below
            /// dereferences v and throws on null.
            /// </summary>
            public static explicit operator double? (Coordinate v)
            {
                return v == null ? default(double?) : v.Value;
            }

            public static explicit operator double(Coordinate v)
            {
                return v.Value;
            }

            public static explicit operator string(Coordinate v)
            {
                return v.Original;
            }
        }

        /// <summary>
        /// Reads the optional z and m tags after the type name and combines them into flags. For
        /// "zm (1 2 3 4)" the result is Is3D|IsMeasured, with Position left at '('. The m must
        /// directly follow the z or the skipped whitespace, so "z m" leaves m unread and then
        /// throws for lack of coordinates. At least one character must remain after the tags unless
        /// the empty keyword ends them.
        /// </summary>
        public GeoBase.CoordinateClass DetermineCoordinateClass()
        {
            SkipWhiteSpace();

			if (AtEOS())
				throw new FormatException(KB.K("expecting geometry tag 'z', 'm', 'zm' or 'Empty'").Translate());
            else
            {
				if (IsEmpty())
					return GeoBase.CoordinateClass.Empty;
				GeoBase.CoordinateClass rc = GeoBase.CoordinateClass.Normal;
				if (SkipOneOf('z'))
					rc |= GeoBase.CoordinateClass.Is3D;
				if (IsEmpty())
					return rc | GeoBase.CoordinateClass.Empty;
				if (!AtEOS())
				{
					if (SkipOneOf('m'))
						rc |= GeoBase.CoordinateClass.IsMeasured;
					if (IsEmpty())
						return rc | GeoBase.CoordinateClass.Empty;
				}

				if (AtEOS())
					throw new FormatException(KB.K("expecting coordinates or 'Empty'").Translate());
				return rc;
			}
		}
		/// <summary>
		/// Matches the empty keyword as a symbol after optional whitespace and moves past it only
		/// on a match; the check is a prefix comparison, not a whole-word one.
		/// </summary>
		public bool IsEmpty()
        {
			return IsAtSymbol(Translation.GeneralKeyBuilder.I("empty"));
        }

        public void OpenParen()
        {
            if (!SkipOneOf('('))
                throw new FormatException(KB.K("expecting '('").Translate());
        }

        public void CloseParen()
        {
            if (!SkipOneOf(')'))
                throw new FormatException(KB.K("expecting ')'").Translate());
        }

        static Key Degree = KB.K("Degree");
        static Key Minute = KB.K("Minute");
        static Key Second = KB.K("Second");

        static Key North = KB.K("North");
        static Key South = KB.K("South");
        static Key East = KB.K("East");
        static Key West = KB.K("West");

        static Key Feet = KB.K("Feet");
        static Key Inches = KB.K("Inches");
        static Key Meters = KB.K("Meters");

        /// <summary>
        /// The stop character is consumed but left out of the returned text, so the cursor ends
        /// just after it.
        /// </summary>
        private string ReadTo(string charsToStop, bool stopOnWhiteSpace)
        {
            StringBuilder sb = new StringBuilder();

            while (!AtEOS())
            {
                char c = GetChar();

                if ((stopOnWhiteSpace && char.IsWhiteSpace(c)) ||
                    (charsToStop != null && charsToStop.Contains(c)))
                    break;

                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when fewer than n characters remain.
        /// </summary>
        public string Take(int n)
        {
            string result = Input.Substring(Position, n);
            Position = Math.Min(Position + n, Input.Length);
            return result;
        }

        /// <summary>
        /// Neither Peek nor GetChar checks bounds; callers test AtEOS first.
        /// </summary>
        public char Peek()
        {
            return Input[Position];
        }

        public char GetChar()
        {
            return Input[Position++];
        }

        public bool AtEOS()
        {
            return Position == Input.Length;
        }

        public string GetRest()
        {
            return Input.Substring(Position);
        }

        /// <summary>
        /// At the end of input this returns false without throwing and leaves Position unchanged.
        /// </summary>
        public bool SkipOneOf(params char[] c)
        {
            bool result = !AtEOS() && c.Contains(Peek());

            if (result)
                ++Position;

            return result;
        }

        /// <summary>
        /// Returns true when characters remain after the whitespace.
        /// </summary>
        public bool SkipWhiteSpace()
        {
            Position += WhiteSpace(Position);

            return Position < Input.Length;
        }

        /// <summary>
        /// Counts whitespace from r without moving Position; WordLen counts letters the same way.
        /// </summary>
        private int WhiteSpace(int r)
        {
            int p = r;

            while (r < Input.Length && char.IsWhiteSpace(Input[r]))
                ++r;

            return r - p;
        }

        /// <summary>
        /// Accepts ',' or ';'; the leading whitespace stays consumed even when no delimiter
        /// follows.
        /// </summary>
        public bool SkipDelimiter()
        {
            SkipWhiteSpace();
            return SkipOneOf(',') || SkipOneOf(';');
        }

        private int WordLen(int r)
        {
            int p = r;

            while (r < Input.Length && char.IsLetter(Input[r]))
                ++r;

            return r - p;
        }

        /// <summary>
        /// Takes the whole run of letters after any whitespace and compares that run with each
        /// candidate. It returns the characters to skip (whitespace plus word), or 0 when nothing
        /// matches.
        /// </summary>
        private int IsAtWord(int r, params string[] words)
        {
            int p = WhiteSpace(r);
            int len = WordLen(r + p);
            string w = Input.Substring(r + p, len);

            foreach (string s in words)
                if (Strings.Match(w, s))
                    return p + len;

            return 0;
        }

        /// <summary>
        /// Prefix comparison: a leading '!' on a candidate is dropped first. For " °30" and
        /// candidate "°" the result is 2, one space plus the mark.
        /// </summary>
        private int IsAtSymbol(int r, params string[] words)
        {
            int p = WhiteSpace(r);

            foreach (string s in words)
            {
                string u = s[0] == '!' ? s.Substring(1) : s;
                int lu = u.Length;

                if (r + p + lu <= Input.Length && Input.Substring(r + p, lu) == u)
                    return p + u.Length;
            }

            return 0;
        }

        /// <summary>
        /// The public overloads move Position only when the private scan reports a match.
        /// </summary>
        public bool IsAtWord(params string[] words)
        {
            int r = IsAtWord(Position, words);

            if (r > 0)
                Position += r;

            return (r > 0);
        }

        public bool IsAtSymbol(params string[] words)
        {
            int r = IsAtSymbol(Position, words);

            if (r > 0)
                Position += r;

            return (r > 0);
        }

        /// <summary>
        /// Length of an optional sign followed by digits, or 0 when no digit follows. For "-12x" it
        /// gives 3. A run of 17 or more characters, sign included, also yields 0, so such a number
        /// is not recognized at all.
        /// </summary>
        private int IntLen(int r, bool sign)
        {
            int p = r;

            if (sign && r < Input.Length)
                if (Input[r] == '+' || Input[r] == '-')
                    ++r;

            if (r >= Input.Length || !char.IsDigit(Input[r]))
                return 0;

            while (++r < Input.Length && char.IsDigit(Input[r]))
                ;

            if (r - p >= 17)
                return 0;

            return r - p;
        }

        /// <summary>
        /// Either side of the decimal mark may be empty but not both: "5." gives 2, ".5" gives 2
        /// and "." gives 0. A sign needs a digit after it, so "-.5" gives 0. A comma right after
        /// digits counts as the decimal mark, so "1,5" is one number, 1.5.
        /// </summary>
        private int FloatLen(bool sign)
        {
            int i = IntLen(Position, sign);

            if (Position + i < Input.Length && (Input[Position + i] == '.' || Input[Position + i] == ','))
            {
                int j = IntLen(Position + i + 1, false);

                if (i != 0 || j != 0)
                    return i + 1 + j;
                else
                    return 0;
            }

            return i;
        }

        /// <summary>
        /// Angle parsing is tried before distance. So "10 30'" reads as 10.5 degrees, while "5'
        /// 6\"" fails as an angle and is taken as feet. A bare number is accepted only when typed
        /// is true; otherwise Position goes back to where it started.
        /// </summary>
        public Coordinate ParseCoordinate(bool typed)
        {
            int p = Position;
            double? v = GetNumber(true);

            if (v != null)
            {
                Coordinate c = ParseAngle(v.Value) ?? ParseDistance(v.Value) ??
                    (typed ? new Coordinate(v.Value, false) : null);

                if (c != null)
                {
                    c.Original = Input.Substring(p, Position - p);
                    return c;
                }
            }

            Position = p;
            return null;
        }

        /// <summary>
        /// Magnitudes above 180 are rejected outright. A value without a degree marker is accepted
        /// as an angle only if minutes follow or a compass word does, so a lone "45" falls through
        /// to distance parsing.
        /// </summary>
        public Coordinate ParseAngle(double value)
        {
            const bool angle = true;
            if (Math.Abs(value) > 180)
                return null;

            int p = Position;

            Coordinate v = HMS(value, "°", "'", "\"") ?? HMS(value, Degree.Translate(), Minute.Translate(), Second.Translate());

            if (v != null)
            {
                v.Angle = true;
                // Always accept negative fractions, because without a letter following,
                // they are not valid height distances, and only valid lat/lon coordinates.
                if (v.Value < 0 && v.Units)
                    return v;

                Direction(v);
                return v;
            }
            else if (value > 0)
            {
                v = HMS(value, null, "'", "\"") ?? HMS(value, null, Minute.Translate(), Second.Translate());

                if (v != null && (Direction(v) || v.Angle))
                {
                    v.Angle |= angle;
                    return v;
                }
            }

            Position = p;
            return null;
        }

        /// <summary>
        /// North and south apply only up to 90, and south and west negate the value; "45.5 s" gives
        /// -45.5 with Latitude set. A north or south word after a value above 90 is not consumed,
        /// and false is returned.
        /// </summary>
        public bool Direction(Coordinate v)
        {
            if (v.Value <= 90 && IsAtWord(North.Translate()))
            {
                v.Latitude = true;
                v.Angle = true;
                return true;
            }
            else if (v.Value <= 90 && IsAtWord(South.Translate()))
            {
                v.Latitude = true;
                v.Angle = true;
                v.Value = -v.Value;
                return true;
            }
            else if (IsAtWord(East.Translate()))
            {
                v.Longitude = true;
                v.Angle = true;
                return true;
            }
            else if (IsAtWord(West.Translate()))
            {
                v.Longitude = true;
                v.Angle = true;
                v.Value = -v.Value;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The degree suffix must follow the value, unless degree is null, in which case the bare
        /// value counts. Minutes are tried only when the degrees are whole, so "10.5° 30'" keeps
        /// 10.5 and leaves the minutes unread.
        /// </summary>
        public Coordinate HMS(double value, string degree, string minute, string second)
        {
            Coordinate v = TypedValue(value, degree, true);

            if (v == null)
                return null;

            if (v.Value == Math.Floor(v.Value) && Fraction(ref v.Value, minute, 60, 60))
            {
                v.Angle = true;

                // Seconds may follow the minutes. If no seconds mark is
                // found, a bare number is tried as seconds: "10° 30' 15" gives about 10.504.
                if (SkipWhiteSpace())
                {
                    int p = Position;

                    Fraction(ref v.Value, second, 60, 3600);

                    if (p == Position)
                        Fraction(ref v.Value, null, 60, 3600);
                }
            }

            return v;
        }

        /// <summary>
        /// Meters are kept as read. Feet use "'" or the feet word, and inches may follow
        /// non-negative feet. "5' 6\"" gives 5 + 6/12 = 5.5 ft, then 5.5 × 12 × 0.0254 = 1.6764 m.
        /// </summary>
        public Coordinate ParseDistance(double value)
        {
            int p = Position;
            Coordinate v = TypedValue(value, Meters.Translate(), true);

            if (v != null)
            {
                v.Height = v.Units;
                return v;
            }

            v = TypedValue(value, "'", true);

            if (v != null)
            {
                if (v.Value == Math.Abs(v.Value))
                    Fraction(ref v.Value, "\"", 12, 12);
            }
            else if ((v = TypedValue(value, Feet.Translate(), true)) != null)
            {
                if (v.Value == Math.Abs(v.Value))
                    Fraction(ref v.Value, Inches.Translate(), 12, 12);
            }
            else
            {
                Position = p;
                return null;
            }

            v.Feet = true;
            v.Height = true;
            v.Value = v.Value * 12 * 0.0254 /* m per inch */;

            return v;
        }

        /// <summary>
        /// Whitespace is skipped even when no number follows. Commas become periods so the
        /// invariant-culture parse accepts either decimal mark.
        /// </summary>
        public double? GetNumber(bool sign)
        {
            SkipWhiteSpace();

            int len = FloatLen(sign);

            if (len == 0)
                return null;

            return double.Parse(Take(len).Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The suffix is tried first as a symbol and then as a word. A null suffix always succeeds
        /// and sets Units to false.
        /// </summary>
        private Coordinate TypedValue(double? value, string suffix, bool sign)
        {
            if (value == null)
                return null;

            int p = Position;

            if (suffix != null && !IsAtSymbol(suffix) && !IsAtWord(suffix))
            {
                Position = p;
                return null;
            }

            return new Coordinate(value.Value, suffix != null);
        }

        /// <summary>
        /// Reads an unsigned number of at most maxval (60 itself is allowed) followed by the
        /// suffix, and adds it divided by divisor. On any failure Position is restored and v is
        /// unchanged.
        /// </summary>
        private bool Fraction(ref double v, string suffix, int maxval, int divisor)
        {
            int p = Position;
            double? value = GetNumber(false);

            if (value == null || value > maxval)
            {
                Position = p;
                return false;
            }

            if (suffix != null && !IsAtSymbol(suffix) && !IsAtWord(suffix))
            {
                Position = p;
                return false;
            }

            // The fraction takes the sign of v, so -10 with 30 minutes gives -10 - 30/60 = -10.5.
            v += (v < 0 ? -1 : 1) * value.Value / divisor;

            return (value.Value == Math.Abs(value.Value));
        }

        private string Input;
        private string Original;
        /// <summary>
        /// The one cursor into Input, shared by every read; methods that fail must put it back to
        /// keep later attempts aligned.
        /// </summary>
        private int Position;
    }

    /// <summary>
    /// The constructor writes the header: one byte for the machine's byte order, then the type code
    /// as 4 bytes. Doubles are also written in machine order, so they agree with that byte.
    /// </summary>
    internal class WKBWriter : IDisposable
    {
        internal WKBWriter(GeoType t)
        {
            buffer = new MemoryStream();
            writer = new BinaryWriter(buffer);
            writer.Write(ByteOrder);
            writer.Write(BitConverter.GetBytes((UInt32)t));
        }

        public byte[] Result
        {
            get
            {
                writer.Close();
                buffer.Close();
                // MemoryStream.ToArray still works after Close, so the bytes are returned even
                // though both streams are closed.
                return buffer.ToArray();
            }
        }

        public void ToBinary(double d)
        {
            writer.Write(BitConverter.GetBytes(d));
        }

        /// <summary>
        /// Follows the WKB convention: 1 means little-endian, 0 means big-endian.
        /// </summary>
        public static readonly byte ByteOrder = (byte)(BitConverter.IsLittleEndian ? 1 : 0);

        private MemoryStream buffer;
        private BinaryWriter writer;

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }
                if (buffer != null)
                {
                    buffer.Dispose();
                    buffer = null;
                }
            }
        }
        #endregion
    }

    internal class WKBReader : IDisposable
    {
        public readonly byte ByteOrder;
        private BinaryReader reader;
        private GeoType? geoType;

        public WKBReader(byte[] input)
        {
            reader = new BinaryReader(new MemoryStream(input));
            ByteOrder = reader.ReadByte();
            // An empty array makes ReadByte throw EndOfStreamException. With fewer than 4 type
            // bytes geoType stays null, which reads as Empty and fails the typed constructor's
            // check.
            byte[] t = reader.ReadBytes(4);
            if (t.Length == 4)
                geoType = (GeoType)BitConverter.ToUInt32(t, 0);
        }
        public WKBReader(GeoType t, byte[] input)
            : this(input)
        {
            if (t != geoType)
                throw new FormatException(Strings.Format(KB.K("expecting GeoType '{0}'"), t.ToString()));
        }

        /// <summary>
        /// Maps the four point type codes to coordinate classes; any other code throws
        /// FormatException.
        /// </summary>
        public GeoBase.CoordinateClass DetermineCoordinateClass()
        {
            if (geoType == null)
                return GeoBase.CoordinateClass.Empty;
            switch (geoType.Value)
            {
                case GeoType.Point:
                    return GeoBase.CoordinateClass.Normal;
                case GeoType.Point_M:
                    return GeoBase.CoordinateClass.IsMeasured;
                case GeoType.Point_Z:
                    return GeoBase.CoordinateClass.Is3D;
                case GeoType.Point_ZM:
                    return GeoBase.CoordinateClass.Is3DMeasured;
                default:
                    throw new FormatException(KB.K("only support GeoType of Point").Translate());
            }
        }

        /// <summary>
        /// Returns null when fewer than 8 bytes remain, so truncated input is signalled without an
        /// exception.
        /// </summary>
        public double? GetNumber()
        {
            byte[] dbl = reader.ReadBytes(8);
            if (dbl.Length != 8)
                return null;
            return BitConverter.ToDouble(dbl, 0);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing && reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }
        #endregion
    }

	// https://en.wikipedia.org/wiki/Well-known_text_representation_of_geometry#Well-known_binary_(WKB)_representation_for_geometric_objects
	// describes a complex format for Points, which are defined as { locationMetaData, x, y }, which we simplify
	// to a struct { x, y }. We just read Point definitions from the DB ASSUMING the complex format, ie. ASSUME that the first
	// 1 byte for byteOrder, and the next 4 bytes is the WKB type. We don't really make any projections on the actual byteOrder.
	public struct WKBPoint:IWKBSerializable
    {
        /// <summary>
        /// AsBinary does not read byteOrder or wkbType: the writer emits its own header, then x and
        /// y, giving 1 + 4 + 8 + 8 = 21 bytes.
        /// </summary>
        public byte byteOrder;
        [CLSCompliant(false)]
        public uint wkbType;
        public Point point;

        public WKBPoint(Point p)
        {
			byteOrder = WKBWriter.ByteOrder;
            wkbType = (uint)GeoType.Point;
            point = p;
        }

        public byte[] AsBinary()
        {
            using (WKBWriter writer = new WKBWriter(GeoType.Point))
            {
                writer.ToBinary(point.x);
                writer.ToBinary(point.y);

                return writer.Result;
            }
        }

        /// <summary>
        /// Only the plain Point type code is accepted, so Z or M variants throw FormatException.
        /// Missing coordinates yield a default GeoPoint, and Z and M are always passed as null.
        /// </summary>
        public static GeoPoint AsGeoPoint(int srid, byte[] wkb)
        {
            using (WKBReader reader = new WKBReader(GeoType.Point, wkb))
            {
                double? x = reader.GetNumber();
                double? y = reader.GetNumber();
                if (x == null || y == null)
                    return new GeoPoint();
                else
                    return new GeoPoint(srid, x.Value, y.Value, null, null);
            }
        }
    }
}
