namespace Dalsavik.Libraries.RDL2010 {
	using System.Globalization;

	/// <summary>
	/// A Size is a length stored normalized to inches. It remembers the unit it was
	/// given in, and can be expressed in inches, centimeters or points.
	/// </summary>
	public struct Size {
		public enum Units {
			Inches,
			Cm,
			Points,
			Inch = Inches,
			Centimeters = Cm,
			Point = Points
		}

		/// <summary>
		/// Each factor converts one unit of the matching Units entry to inches, so the order must
		/// follow the enum: 2 cm is 2 / 2.54 = 0.787 in, and 36 pt is 36 / 72 = 0.5 in.
		/// </summary>
		private static readonly double[] ConversionFactors = new[] { 1.0, 1 / 2.54, 1 / 72.0 };
		/// <summary>
		/// Suffixes are indexed by the same Units value as ConversionFactors and must stay in the
		/// same order.
		/// </summary>
		private static readonly string[] UnitSuffixes = new string[] { Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("in"), Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("cm"), Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("pt") };
		public static readonly Size Zero = new Size(Units.Inches, 0);

		// Invariant: Value is always normalized to inches, whatever the chosen unit.
		public Units Unit;
		public readonly double Value;
		/// <summary>
		/// The public constructor takes the number first and converts it to inches; the private one
		/// below takes the unit first and stores the number as given.
		/// </summary>
		public Size(double v, Size.Units u) {
			Unit = u;
			Value = v * ConversionFactors[(int) Unit];
		}

		private Size(Size.Units u, double v) {
			Unit = u;
			// No normalization needed, we would have inherited this factor.
			Value = v;
		}
		/// <summary>
		/// Copies a size, optionally relabelling its unit; the stored inches are unchanged, so only
		/// ToString output differs.
		/// </summary>
		public Size(Size s, Units? unit = null) {
			Unit = unit ?? s.Unit;
			// No normalization needed, the value is already normalized.
			Value = s.Value;
		}
		public override string ToString() {
			int UnitChoice = 0; // inches.
			// Picks the unit with the largest factor in which the value is a whole number, falling
			// back to inches: 0.5 in prints as "36 pt", 1 in as "1 in".
			for (int u = ConversionFactors.Length ; --u >= 0 ; )
				if (Value / ConversionFactors[u] == (int) (Value / ConversionFactors[u]) && ConversionFactors[u] > ConversionFactors[UnitChoice])
					UnitChoice = u;
			// Invariant culture keeps the decimal separator a dot whatever the thread culture.
			return string.Format(CultureInfo.InvariantCulture, "{0} {1}", Value / ConversionFactors[UnitChoice], UnitSuffixes[UnitChoice]);
		}
		/// <summary>
		/// The result keeps the left operand's unit; both values are already in inches, so no
		/// conversion is needed.
		/// </summary>
		public static Size operator +(Size l, Size r) {
			return new Size(l.Unit, l.Value + r.Value);
		}
		public static Size operator -(Size l, Size r) {
			return new Size(l.Unit, l.Value - r.Value);
		}
		public static Size operator *(Size l, int r) {
			return new Size(l.Unit, l.Value * r);
		}
		public static Size operator *(Size l, double r) {
			return new Size(l.Unit, l.Value * r);
		}

		public static Size operator /(Size l, int r) {
			return new Size(l.Unit, l.Value / r);
		}

		public static Size operator /(Size l, double r) {
			return new Size(l.Unit, l.Value / r);
		}

		// The ratio of two Sizes therefore must be a double.
		public static double operator /(Size l, Size r) {
			return l.Value / r.Value;
		}

		public static bool operator >(Size l, Size r) {
			return l.Value > r.Value;
		}

		public static bool operator <(Size l, Size r) {
			return l.Value < r.Value;
		}

		public static bool operator >=(Size l, Size r) {
			return l.Value >= r.Value;
		}

		public static bool operator <=(Size l, Size r) {
			return l.Value <= r.Value;
		}

		public static Size operator *(double l, Size r) {
			// Mulitplication is commutative.
			return r * l;
		}

		/// <summary>
		/// Equality compares only the inch value, so 72 pt equals 1 in regardless of the remembered
		/// unit.
		/// </summary>
		public static bool operator ==(Size l, Size r) {
			return l.Value == r.Value;
		}

		public static bool operator !=(Size l, Size r) {
			return l.Value != r.Value;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public override bool Equals(object obj) {
			return obj is Size && ((Size)obj).Value == Value;
		}
	}
}
