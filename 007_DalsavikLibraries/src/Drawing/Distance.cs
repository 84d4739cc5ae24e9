using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Drawing {
	/// <summary>
	/// Distance represents a specific value in the largest unit of size. It has additive and multiplicative operators that can
	/// be performed depending on the context:
	///		Distance + Distance = Distance
	///		Distance - Distance = Distance
	///		Distance + Offset = Distance
	///		Distance * uint = Distance
	/// Distance has a natural scale factor that doesn't precisely correspond to one screen pixel. On all our target platforms a
	/// Distance unit is 1/96th of a printed inch (which assumes a 96dpi film)
	/// </summary>
	public struct Distance : IFormattable {
		/// <summary>
		/// uint.MaxValue is reserved for Infinity; every arithmetic result that reaches or passes
		/// it becomes Infinity, so finite values stay below it.
		/// </summary>
		public uint Value;	// Small enough that two such values can be added, but that overflow can be detected.
		/// <summary>
		/// The checked cast throws OverflowException for a negative int, such as the Width of a
		/// Rectangle with a negative size.
		/// </summary>
		private Distance(int val) {
			checked {
				Value = (uint)val;
			}
		}
		public Distance(uint val) {
			Value = val;
		}
		public static Distance FromWidth(Rectangle r) {
			return new Distance(r.Width);
		}
		public static Distance FromHeight(Rectangle r) {
			return new Distance(r.Height);
		}
		public static Distance FromHorizontal(Size s) {
			return new Distance(s.Width);
		}
		public static Distance FromVertical(Size s) {
			return new Distance(s.Height);
		}
		// Increase the distance by the amount specified.
		public static Distance operator +(Distance a, Distance b) {
			// The sum is taken in ulong so it cannot wrap. For example, 4000000000 + 300000000 =
			// 4300000000, which becomes Infinity.
			if (a == Infinity || b == Infinity)
				return Infinity;
			ulong res = ((ulong)a.Value) + ((ulong)b.Value);
			return res < uint.MaxValue ? new Distance((uint)res) : Infinity;
		}
		// Decrease the distance by the amount specified.
		public static Distance operator -(Distance a, Distance b) {
			// Infinity minus anything, even Infinity, stays Infinity. A finite value minus
			// Infinity is Zero, and a negative difference clamps to Zero: 5 - 8 gives Zero.
			if (a == Infinity)
				return Infinity;
			if (b == Infinity)
				return Zero;
			long diff = a.Value - (long)b.Value;
			return diff <= 0 ? Zero : diff < uint.MaxValue ? new Distance((uint)diff) : Infinity;
		}
		// Offset the distance by the amount specified. This can push the distance to infinity or to zero.
		public static Distance operator +(Distance a, Offset b) {
			// Infinity is tested before NegInfinity, so an infinite Distance plus
			// Offset.NegInfinity is Infinity. A negative sum clamps to Zero: 10 + (-15) gives
			// Zero.
			if (a == Infinity || b == Offset.Infinity)
				return Infinity;
			if (b == Offset.NegInfinity)
				return Zero;
			long sum = a.Value + (long)b.Value;
			return sum <= 0 ? Zero : sum < uint.MaxValue ? new Distance((uint)sum) : Infinity;
		}
		public static Distance operator +(Offset a, Distance b) {
			return b + a;
		}
		public static Distance operator -(Distance a, Offset b) {
			// Subtracting Offset.NegInfinity gives Infinity and subtracting Offset.Infinity gives
			// Zero, which mirrors the addition operator.
			if (a == Infinity || b == Offset.NegInfinity)
				return Infinity;
			if (b == Offset.Infinity)
				return Zero;
			long diff = a.Value - (long)b.Value;
			return diff <= 0 ? Zero : diff < uint.MaxValue ? new Distance((uint)diff) : Infinity;
		}
		// Multiply the distance value by a given factor.
		public static Distance operator *(Distance a, uint multiplier) {
			// The zero test comes first, so Infinity * 0 is Zero.
			if (multiplier == 0 || a.Value == 0)
				return Zero;
			if (a == Infinity)
				return Infinity;
			ulong val = ((ulong)a.Value) * ((ulong)multiplier);
			return val < uint.MaxValue ? new Distance((uint)val) : Infinity;
		}
		public static Distance operator *(uint multiplier, Distance a) {
			return a * multiplier;
		}
		public static Distance operator /(Distance a, uint divisor) {
			// Division by zero gives Infinity rather than throwing.
			if (a == Infinity || divisor == 0)
				return Infinity;
			return new Distance((uint)(a.Value / divisor));
		}
		/// <summary>
		/// Return a fraction of the current distance, ie this * numerator / denominator.
		/// </summary>
		public Distance Fraction(uint numerator, uint denominator) {
			// The product is formed in ulong before dividing to keep precision: 1000 * 3 / 4 =
			// 750. A zero numerator wins over a zero denominator.
			if (numerator == 0 || Value == 0)
				return Zero;
			if (this == Infinity || denominator == 0)
				return Infinity;
			ulong res = ((ulong)Value) * ((ulong)numerator) / denominator;
			return res < uint.MaxValue ? new Distance((uint)res) : Infinity;
		}
		/// <summary>
		/// Return a fraction of the current distance, ie this * numerator / denominator.
		/// </summary>
		public Distance Fraction(Distance numerator, Distance denominator) {
			if (numerator == (Distance)0u || Value == 0)
				return Zero;
			// && binds tighter than ||, so a zero denominator gives Infinity whatever the other
			// operands are.
			if (((this == Infinity) || (numerator == Infinity)) && denominator != Infinity || denominator == (Distance)0u)
				return Infinity;
			if (this == Infinity)
				return numerator;
			if (numerator == Infinity)
				return this;
			if (denominator == Infinity)
				return Zero;
			ulong res = ((ulong)Value) * ((ulong)numerator.Value) / denominator.Value;
			return res < uint.MaxValue ? new Distance((uint)res) : Infinity;
		}
		/// <summary>
		/// This changes the value in place; calling it on a copy, such as a property result, leaves
		/// the original unchanged.
		/// </summary>
		public void SetMax(Distance other) {
			if (other.Value > Value)
				Value = other.Value;
		}
		public void SetMin(Distance other) {
			if (other.Value < Value)
				Value = other.Value;
		}
		#region Object comparison
		// Standard comparisons for use in sorting, assignments, etc.
		public static bool operator ==(Distance a, Distance b) {
			return a.Value == b.Value;
		}
		public static bool operator !=(Distance a, Distance b) {
			return a.Value != b.Value;
		}
		public override bool Equals(object other) {
			return other is Distance && this == (Distance)other;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public bool Equals(Distance other) {
			return this == other;
		}
		#endregion
		#region Distance Comparison
		// Distance comparisons for determining space allocations (Infinity distances are greater than any non-infinite distance)
		public static bool operator >(Distance a, Distance b) {
			// Infinity orders above every finite value only because it is stored as uint.MaxValue.
			return a.Value > b.Value;
		}
		public static bool operator >=(Distance a, Distance b) {
			return a.Value >= b.Value;
		}
		public static bool operator <(Distance a, Distance b) {
			return a.Value < b.Value;
		}
		public static bool operator <=(Distance a, Distance b) {
			return a.Value <= b.Value;
		}
		#endregion

		public static readonly Distance Infinity = new Distance(uint.MaxValue);
		public static readonly Distance Zero = new Distance(0);

		public static explicit operator int(Distance v) {
			return (int)v.Value;
		}
		/// <summary>
		/// Make an implicit conversion from uint to Distance.
		/// </summary>
		/// <param name="dist">The distance to make an implicit conversion on.</param>
		/// <returns>An implicit conversion of the uint distance into Distance form.</returns>
		public static implicit operator Distance(uint dist) {
			return new Distance(dist);
		}
		/// <summary>
		/// Make an implicit conversion from Offset to Distance, forcing the absolute value as a result.
		/// </summary>
		/// <param name="off">The Offset to make an implicit conversion on.</param>
		/// <returns>An implicit conversion of the Offset into distance form.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static implicit operator Distance(Offset off) {
			// This keeps the magnitude, so -5 and 5 both become 5.
			return off < Offset.Zero ? new Distance((-off).Value) : new Distance(off.Value);
		}
		public override string ToString() {
			return ToString(null);
		}
		string IFormattable.ToString(string format, IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}
		[return: Invariant]
		private string ToString(IFormatProvider formatProvider) {
			// Infinity is shown as ∞, and the format string is ignored.
			return this == Infinity ? "∞" : Value.ToString(formatProvider);
		}
	}
}
