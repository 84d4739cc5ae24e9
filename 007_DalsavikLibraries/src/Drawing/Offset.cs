/*
 * Offset is a signed screen-coordinate difference held in an int, with Int32.MaxValue and
 * Int32.MinValue serving as positive and negative infinity. Each arithmetic operator first
 * classifies its operands through C and Classify, so infinite operands and division by zero map to
 * a fixed Infinity, NegInfinity or Zero, and only finite cases reach the int arithmetic. Relative
 * builds an Offset from two Distance values, and Position subtraction also produces one.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Drawing {
	public struct Offset : IFormattable {
		/// <summary>
		/// The infinity values share this field with finite values, so any finite result equal to
		/// Int32.MaxValue or Int32.MinValue compares equal to Infinity or NegInfinity.
		/// </summary>
		internal int Value;
		/// <summary>
		/// Only the Infinity field calls this; the checked cast throws OverflowException for any
		/// uint above Int32.MaxValue.
		/// </summary>
		private Offset(uint val) {
			checked {
				Value = (int)val;
			}
		}
		public Offset(int val) {
			Value = val;
		}

		/// <summary>
		/// An infinite from gives Infinity and an infinite to gives NegInfinity, tested in that
		/// order so two infinities give Infinity; otherwise from 10 and to 25 give -15, and a Value
		/// above Int32.MaxValue makes the checked cast throw OverflowException.
		/// </summary>
		public static Offset Relative(Distance from, Distance to) {
			if (from == Distance.Infinity)
				return Infinity;
			if (to == Distance.Infinity)
				return NegInfinity;
			checked {
				return new Offset((int)from.Value - (int)to.Value);
			}
		}
		/// <summary>
		/// The first letter describes the first operand and the second letter the second: P for
		/// Infinity or a positive int, F for a finite value or zero, N for NegInfinity or a
		/// negative int. Each member's value is 3 × first + second, which Classify relies on.
		/// </summary>
		private enum C {
			PP, PF, PN,
			FP, FF, FN,
			NP, NF, NN
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator -(Offset a) {
			return a == NegInfinity ? Infinity : a == Infinity ? NegInfinity : new Offset(checked(0 - a.Value));
		}

		/// <summary>
		/// Starts at FF (4) and moves by 3 for the first operand and by 1 for the second; for
		/// example, Infinity and a finite value give 4 - 3 = PF.
		/// </summary>
		private static C Classify(Offset a, Offset b) {
			C cls = C.FF;
			if (a == Offset.Infinity)
				cls -= 3;
			else if (a == Offset.NegInfinity)
				cls += 3;
			if (b == Offset.Infinity)
				cls -= 1;
			else if (b == Offset.NegInfinity)
				cls += 1;
			return cls;
		}
		/// <summary>
		/// The int is classified by sign only, so a multiplier or divisor of 0 counts as F and 5
		/// counts as P.
		/// </summary>
		private static C Classify(Offset a, int b) {
			C cls = C.FF;
			if (a == Offset.Infinity)
				cls -= 3;
			else if (a == Offset.NegInfinity)
				cls += 3;
			if (b > 0)
				cls -= 1;
			else if (b < 0)
				cls += 1;
			return cls;
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator +(Offset a, Offset b) {
			// Opposite infinities cancel to Zero, and any other infinite operand decides the
			// result; only FF reaches the checked addition, which throws OverflowException outside
			// the int range.
			switch (Classify(a, b)) {
			case C.PP:
			case C.PF:
			case C.FP:
				return Infinity;
			case C.PN:
			case C.NP:
				return Zero;
			case C.FN:
			case C.NF:
			case C.NN:
				return NegInfinity;
			}
			return new Offset(checked(a.Value + b.Value));
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator -(Offset a, Offset b) {
			// Works like addition with the second operand's sign reversed: equal infinities give
			// Zero, and a finite value minus Infinity gives NegInfinity.
			switch (Classify(a, b)) {
			case C.PF:
			case C.PN:
			case C.FN:
				return Infinity;
			case C.PP:
			case C.NN:
				return Zero;
			case C.FP:
			case C.NP:
			case C.NF:
				return NegInfinity;
			}
			return new Offset(checked(a.Value - b.Value));
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator *(Offset a, int multiplier) {
			// PF and NF mean an infinite value times 0, and FF means a finite value times 0; all
			// three give Zero. Only FP and FN reach the multiplication, e.g. 5 * -3 = -15.
			switch (Classify(a, multiplier)) {
			case C.PP:
			case C.NN:
				return Infinity;
			case C.PF:
			case C.FF:
			case C.NF:
				return Zero;
			case C.PN:
			case C.NP:
				return NegInfinity;
			}
			return new Offset(a.Value * multiplier);
		}
		public static Offset operator *(int multiplier, Offset a) {
			return a * multiplier;
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator /(Offset a, int divisor) {
			// FF means a finite value divided by 0 and takes its sign from a, so Zero divided by 0
			// gives NegInfinity, while an infinite value divided by 0 gives Zero. Finite division
			// truncates toward zero, e.g. 7 / -2 = -3.
			switch (Classify(a, divisor)) {
			case C.PP:
			case C.NN:
				return Infinity;
			case C.PF:
			case C.NF:
				return Zero;
			case C.FF:
				return (a > Zero) ? Infinity : NegInfinity;
			case C.PN:
			case C.NP:
				return NegInfinity;
			}
			return new Offset(a.Value / divisor);
		}
		/// <summary>
		/// Return a fraction of the current distance, ie this * numerator / denominator.
		/// This is awkward if this and divisor are both negative and represent infinite distances, since the we end up with
		/// a value of zero and no indication would remain of whether it was negative or positive.
		/// </summary>
		public Offset Fraction(int numerator, int denominator) {
			// A zero numerator gives Zero before any classification, even for an infinite value.
			if (numerator == 0)
				return Zero;
			bool negativeNumerator = numerator < 0;
			// For an infinite value, the result's sign follows the numerator and flips when the
			// value's sign and the denominator's sign differ. A zero denominator on a finite value
			// gives an infinity whose sign combines the numerator's sign and this value's sign.
			switch (Classify(this, denominator)) {
			case C.PP:
			case C.NN:
				return negativeNumerator ? Offset.NegInfinity : Infinity;
			case C.PF:
			case C.NF:
				return Zero;
			case C.FF:
				if (this < Zero)
					negativeNumerator = !negativeNumerator;
				return negativeNumerator ? Offset.NegInfinity : Offset.Infinity;
			case C.PN:
			case C.NP:
				return negativeNumerator ? Offset.Infinity : NegInfinity;
			}
			// The product is formed in long so a case like 100 * 3 / 4 = 75 cannot overflow
			// partway; the division truncates toward zero.
			return new Offset((int)(((long)Value) * numerator / denominator));
		}
		/// <summary>
		/// This changes the variable it is called on, so calling it on a copy, such as a property's
		/// value, leaves the source unchanged.
		/// </summary>
		public void SetMax(Offset other) {
			if (other.Value > Value)
				Value = other.Value;
		}
		#region Object comparison
		// Standard comparisons for use in sorting, assignments, etc.
		public static bool operator ==(Offset a, Offset b) {
			return a.Value == b.Value;
		}
		public static bool operator !=(Offset a, Offset b) {
			return a.Value != b.Value;
		}
		public override bool Equals(object other) {
			return other is Offset && this == (Offset)other;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public bool Equals(Offset other) {
			return this == other;
		}
		#endregion
		#region Direction comparison
		// Direction comparisons for determining direction of offset from a given origin (Infinite values pass to the end!)
		public static bool operator >(Offset a, Offset b) {
			return a.Value > b.Value;
		}
		public static bool operator >=(Offset a, Offset b) {
			return a.Value >= b.Value;
		}
		public static bool operator <(Offset a, Offset b) {
			return a.Value < b.Value;
		}
		public static bool operator <=(Offset a, Offset b) {
			return a.Value <= b.Value;
		}
		#endregion

		/// <summary>
		/// MaxValue and MinValue keep the infinities at the two ends under the raw int comparisons.
		/// Unary minus swaps them explicitly because negating Int32.MinValue does not fit in an
		/// int.
		/// </summary>
		public static readonly Offset Infinity = new Offset((uint)Int32.MaxValue);
		public static readonly Offset NegInfinity = new Offset(Int32.MinValue);
		public static readonly Offset Zero = new Offset(0);

		public static explicit operator int(Offset v) {
			return v.Value;
		}
		/// <summary>
		/// Make an implicit conversion from int to Offset.
		/// </summary>
		/// <param name="offset">The Offset to make an implicit conversion on.</param>
		/// <returns>An implicit conversion of the offset into Offset form.</returns>
		public static implicit operator Offset(int offset) {
			// An int equal to Int32.MaxValue or Int32.MinValue converts to Infinity or
			// NegInfinity.
			return new Offset(offset);
		}

		public override string ToString() {
			return ToString(null);
		}
		/// <summary>
		/// The format string is ignored; only the provider reaches the number formatting.
		/// </summary>
		string IFormattable.ToString(string format, IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}
		[return: Invariant]
		private string ToString(IFormatProvider formatProvider) {
			return this == Infinity ? "∞" : this == NegInfinity ? "-∞" : Value.ToString(formatProvider);
		}
	}
}
