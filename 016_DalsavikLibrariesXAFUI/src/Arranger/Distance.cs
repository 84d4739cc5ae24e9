using System;
using System.Drawing;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This structure is intended to be used in an Arranger to both represent sizes and to replace
	/// bare uints in APIs to ensure that values are intended to be a distance in the context of that arranger
	/// and using the conventions it imposes. A Distance is not "bound" to either the horizontal or vertical axis,
	/// but that will happen if you use it to represent the width of an object (a width being the horizontal length)
	/// or the height of an object (vertical in this sense).
	/// When possible use the Infinity constant to represent an unlimited space situation (i.e. even if one
	/// otherwise uses simple uint arithmetic, use uint.MaxValue when possible so Distance conversions handle
	/// the condition. This means arithmetic overflow cannot be detected at compile-time unless we convert
	/// all the bare uints to Distances (a highly unacceptable amount of effort for marginal effect.)
	/// Similarly avoid explicit conversions from Distance to uint; that will work in many cases, but where a Distance
	/// holds uint.MaxValue you will get a wrap instead of an exception. You can avoid the problem by converting a +infinity
	/// Distance into +infinity (i.e. YIELDVALUE.FromDistance. This will convert Distance.Infinity into YIELDVALUE.Infinity
	/// and any other Distance into the same uint value.
	/// </summary>
	public struct Distance: IFormattable {
		/// <summary>
		/// The singular Distance value representing positive infinity.
		/// </summary>
		public static readonly Distance Infinity = new Distance(uint.MaxValue);
		/// <summary>
		/// A Distance value with zero length.
		/// </summary>
		public static readonly Distance Zero = new Distance(0);
		/// <summary>
		/// uint.MaxValue is reserved as Infinity; ordinary arithmetic must check for it before
		/// using Value.
		/// </summary>
		internal uint Value;

		/// <summary>
		/// A checked cast, so a negative Rectangle or Size measure throws OverflowException rather
		/// than wrapping.
		/// </summary>
		private Distance(int val) { Value = checked((uint)val); }
		/// <summary>
		/// Construct a Distance from a uint; the value uint.MaxValue is exactly the value you want if representing +infinity.
		/// See also the FromWidth() method.
		/// </summary>
		/// <param name="val"></param>
		public Distance(uint val) { Value = val; }
		/// <summary>
		/// Construct a distance that reflects the width of a Rectangle (throws an OverflowException for negative widths).
		/// </summary>
		/// <param name="r"></param>
		public static Distance FromWidth(Rectangle r) { return new Distance(r.Width); }
		/// <summary>
		/// Construct a spaciing distance that reflects the height of a Rectangle (throws an OverflowException for negative height).
		/// </summary>
		/// <param name="r"></param>
		public static Distance FromHeight(Rectangle r) { return new Distance(r.Height); }
		/// <summary>
		/// Construct a spaciing distance that reflects the Width of a Size (throws an OverflowException for negative width).
		/// </summary>
		/// <param name="s"></param>
		public static Distance FromHorizontal(Size s) { return new Distance(s.Width); }
		/// <summary>
		/// Construct a spaciing distance that reflects the Height of a Size (throws an OverflowException for negative width).
		/// </summary>
		/// <param name="s"></param>
		public static Distance FromVertical(Size s) { return new Distance(s.Height); }

		/// <summary>
		/// Overloaded add for Distance values, "infinity" if either operand is infinite, arithmetic OverflowException if the result
		/// cannot be represented in uint math.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Distance operator +(Distance a, Distance b) {
			// Infinity absorbs any finite addend; only a finite sum above uint.MaxValue throws.
			if (a == Distance.Infinity || b == Distance.Infinity)
				return Distance.Infinity;
			// A finite sum of exactly uint.MaxValue becomes Infinity without an exception.
			return new Distance(checked(a.Value + b.Value));
		}
		/// <summary>
		/// Overloaded subtraction for Distance values, "infinity" if the first operand is infinite, a zero result if the second operand is infinite,
		/// arithmetic OverflowException if the result cannot be representew in uint math.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Distance operator -(Distance a, Distance b) {
			// Infinity minus anything, including Infinity, stays Infinity.
			if (a == Distance.Infinity)
				return Distance.Infinity;
			// Subtracting Infinity clamps to Zero instead of underflowing.
			if (b == Distance.Infinity)
				return Distance.Zero;
			// A larger finite subtrahend throws OverflowException, e.g. 3 - 5.
			return new Distance(checked(a.Value - b.Value));
		}
		/// <summary>
		/// Return a new distance consisting of an existing distance adjusted by an offset (to the right/
		/// down if positive, to the left/up if negative). Operand Distance operand may be +infinity (not -infinity),
		/// and operand Offset operand may be +/-infinity (possibly producing a +/-infinity result.)
		/// An arithmetic overflow exception is thrown if a distance is formed that is not representable as a uint, but is not +/-infinity.
		/// </summary>
		/// <param name="a">The source (presumed to be a position) from which to apply the offset.</param>
		/// <param name="b">the offset to apply.</param>
		public static Distance operator +(Distance a, Offset b) {
			// Positive infinity on either side wins before negative infinity is considered.
			if (a == Distance.Infinity || b == Offset.Infinity)
				return Distance.Infinity;
			if (b == Offset.NegInfinity)
				return Distance.Zero;
			// Widening to Int64 lets a negative offset be added without wrapping; the checked
			// narrowing then throws for results below 0 or above uint.MaxValue, e.g. 3 + (-5)
			// throws.
			return new Distance(checked((uint)(unchecked((Int64)a.Value) + b.Value)));
		}
		/// <summary>
		/// Return a new distance consisting of an existing distance adjusted by an offset (to the right/
		/// down if positive, to the left/up if negative). Operand Distance operand may be +infinity (not -infinity),
		/// and operand Offset operand may be +/-infinity (possibly producing a +/-infinity result.)
		/// An arithmetic overflow exception is thrown if a distance is formed that is not representable as a uint, but is not +/-infinity.
		/// </summary>
		/// <param name="a">The offset to apply.</param>
		/// <param name="b">the source from (presumed to be a position) which to apply the offset.</param>
		public static Distance operator +(Offset a, Distance b) {
			// Same rules as Distance + Offset, with operands swapped.
			if (b == Distance.Infinity || a == Offset.Infinity)
				return Distance.Infinity;
			if (a == Offset.NegInfinity)
				return Distance.Zero;
			return new Distance(checked((uint)(a.Value + unchecked((Int64)b.Value))));
		}
		/// <summary>
		/// Return a new distance consisting of an existing distance adjusted by an offset (to the right/
		/// down if negated, to the left/up if positive). Operand Distance operand may be +infinity (not -infinity),
		/// and operand Offset operand may be +/-infinity (possibly producing a +/-infinity result.)
		/// An arithmetic overflow exception is thrown if a distance is formed that is not representable as a uint, but is not +/-infinity.
		/// </summary>
		/// <param name="a">The source (presumed to be a position) from which to apply the offset.</param>
		/// <param name="b">the offset to apply.</param>
		public static Distance operator -(Distance a, Offset b) {
			// Subtracting negative infinity grows without limit, so it yields Infinity.
			if (a == Distance.Infinity || b == Offset.NegInfinity)
				return Distance.Infinity;
			if (b == Offset.Infinity)
				return Distance.Zero;
			// Widening first makes subtracting a negative offset an addition, e.g. 10 - (-5) gives
			// 15.
			return new Distance(checked((uint)(unchecked((Int64)a.Value) - b.Value)));
		}
		/// <summary>
		/// Return the result of multiplying this distance by an undirectioned scalar. Operand Distance operand may be +infinity (not -infinity),
		/// and the distance +infinity if the positive Offset can't be represented after the multiply.
		/// An arithmetic overflow exception is thrown if a distance is formed that is not representable as a uint, but is not +infinity.
		/// </summary>
		/// <param name="a">The source (presumed to be a position) from which to apply the offset.</param>
		/// <param name="multiplier">the scale factor to apply.</param>
		public static Distance operator *(Distance a, uint multiplier) {
			// Zero is checked first so Infinity times zero yields Zero, not Infinity.
			if (multiplier == 0)
				return Distance.Zero;
			// A multiplier of uint.MaxValue is treated as infinite, so even 1 times it gives
			// Infinity.
			if (a == Distance.Infinity || multiplier == uint.MaxValue)
				return Distance.Infinity;
			// A finite product beyond uint range throws; one equal to uint.MaxValue becomes
			// Infinity.
			return new Distance(checked(a.Value * multiplier));
		}
		/// <summary>
		/// Return the result of multiplying a distance by an undirectioned scalar (the same as the Distance*uint operator).
		/// </summary>
		/// <param name="a">The Distance to scale.</param>
		/// <param name="multiplier">The scale factor to apply.</param>
		public static Distance operator *(uint multiplier, Distance a) { return a * multiplier; }
		/// <summary>
		/// Compute the quotient of a Distance divided by a uint value. A zero divisor produces an infinite result.
		/// If the numerator is infinite the result is infinite. Exact for integer division.
		/// </summary>
		/// <param name="a">A Distance (required to not be infinite if the divisor is not infinite)</param>
		/// <param name="divisor">A uint</param>
		public static Distance operator /(Distance a, uint divisor) {
			// Division by zero yields Infinity instead of throwing; finite quotients are
			// truncated, e.g. 7 / 2 is 3.
			if (a == Distance.Infinity || divisor == 0)
				return Distance.Infinity;
			// C# the result must be a +/- distance suitable for uint, so if we manage to only correspond to one case in the case analysis we can't possibly overflow
			return new Distance(a.Value / divisor);
		}
		/// <summary>
		/// Compute the result of numerator/denominator*this (this Distance is not infinite, and all the values are exact with no truncation)
		/// Overflow should not be possible.
		/// </summary>
		/// <param name="numerator"></param>
		/// <param name="denominator"></param>
		public Distance Fraction(uint numerator, uint denominator) {
			// Zero checks run first, so zero times Infinity yields Zero.
			if (numerator == 0 || Value == 0)
				return Distance.Zero;
			// Infinity here covers both an infinite receiver and a zero denominator.
			if (this == Distance.Infinity || denominator == 0)
				return Distance.Infinity;
			// C# the result must be a +/- distance suitable for uint, so if we manage to only correspond to one case in the case analysis we can't possibly overflow
			return new Distance(checked((uint)((ulong)Value * numerator/denominator)));	// C#: Types of operands
		}
		/// <summary>
		/// Compute the result of numerator/denominator*this (this Distance is not infinite unless explicitly otherwise specified, all values are exact with no truncation)
		/// Overflow should not be possible.
		/// </summary>
		/// <param name="numerator"></param>
		/// <param name="denominator"></param>
		public Distance Fraction(Distance numerator, Distance denominator) {
			if (numerator == Distance.Zero || Value == 0)
				return Distance.Zero;
			// && binds tighter than ||, so a zero denominator alone yields Infinity.
			if ((this == Distance.Infinity || numerator == Distance.Infinity) && denominator != Distance.Infinity || denominator == Distance.Zero)
				return Distance.Infinity;
			// C# the result must be a +/- distance suitable for uint, so if we manage to only correspond to one case in the case analysis we can't possibly overflow
			if (this == Distance.Infinity) return numerator;
			// Reached only when both numerator and denominator are infinite, so they cancel and
			// the receiver remains.
			if (numerator == Distance.Infinity) return this;
			// A finite receiver and numerator over an infinite denominator gives Zero.
			if (denominator == Distance.Infinity) return Distance.Zero;

			// The 64-bit product avoids intermediate wrap, e.g. 100 * 3 / 4 gives 75 truncated.
			return new Distance(checked((uint)((ulong)Value * numerator.Value/denominator.Value)));
		}
		/// <summary>
		/// Set this value to be the larger of itself and the provided value without the need for a conditional in calling code.
		/// </summary>
		/// <param name="other"></param>
		public void SetMax(Distance other) { if (other.Value > Value) Value = other.Value; }
		/// <summary>
		/// Equality compares raw values, so Infinity equals only Infinity.
		/// </summary>
		public static bool operator ==(Distance a, Distance b) { return a.Value == b.Value; }
		public static bool operator !=(Distance a, Distance b) { return a.Value != b.Value; }
		public override bool Equals(object other) {
			//lint -e{1775} This is the standard formulation since we lie about being comparable
			return (other is Distance) && (this == (Distance)other);
		}
		/// <summary>
		/// The hash follows Value so equal Distances hash alike.
		/// </summary>
		public override int GetHashCode() { return Value.GetHashCode(); }
		/// <summary>
		/// C# hides the "==" operator used in the implementation of the methods inherited from Object that we want to be able to override,
		/// so we add an equivalent method to really implement comparisons and just let Object.Equals() call it.
		/// </summary>
		/// <param name="other"></param>
		public bool Equals(Distance other) { return this == other; }  
		/// <summary>
		/// Infinity compares greater than every finite Distance because it is uint.MaxValue.
		/// </summary>
		public static bool operator >(Distance a, Distance b) { return a.Value > b.Value; }
		public static bool operator >=(Distance a, Distance b) { return a.Value >= b.Value; }
		public static bool operator <(Distance a, Distance b) { return a.Value < b.Value; }
		public static bool operator <=(Distance a, Distance b) { return a.Value <= b.Value; }
		/// <summary>
		/// Convert from Distance to int; values that do not fit in an int wrap.
		/// </summary>
		/// <param name="v"></param>
		public static explicit operator int(Distance v) { return (int)v.Value; }
		/// <summary>
		/// Convert from uint to Distance, uint.MaxValue becomes Distance.Infinity
		/// </summary>
		/// <param name="dist"></param>
		public static implicit operator Distance(uint dist) { return new Distance(dist); }
		/// <summary>
		/// Convert an Offset to an absolute Distance. throws an arithmetic overflow exception if the sign of the resulting absolute distance is
		/// outside what can be represented if additions and subtracts of this distance to a Position are intended. +/-MaxInt ==> Distance.MaxValue,
		/// negative values require using of "-" rather than the [essentially useless] unary "-" applied directly to this VRT.
		/// </summary>
		/// <param name="off"></param>
		public static implicit operator Distance(Offset off) {
			// Converts to the absolute magnitude; either infinite Offset becomes Distance.Infinity.
			if (off == Offset.Infinity || off == Offset.NegInfinity)
				return Distance.Infinity;
			if (off < Offset.Zero)
				return new Distance((-off).Value);
			else
				return new Distance(off.Value);
		}
		/// <summary>
		/// A null provider uses the current culture.
		/// </summary>
		public override string ToString() { return ToString(null); }
		// IFormattable Interface
		string IFormattable.ToString(string format, IFormatProvider formatProvider) {
			// The format string is ignored; only the provider is honoured.
			return ToString(formatProvider);
		}
		[return: Invariant]
		private string ToString(IFormatProvider formatProvider) {
			// Infinity prints as a symbol rather than its numeric value.
			if (this == Distance.Infinity)
				return "∞";
			return Value.ToString(formatProvider);
		}
	}
}
