using System;
using System.Runtime.CompilerServices;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This structure is intended to be used in an Arranger to both represent sizes and to replace
	/// bare ints in APIs to ensure that values are intended to be a signed offset in the context of that arranger
	/// In C# we use the fact that a typecast from/to these types is only needed to force IL control over an operation
	/// otherwise recognizable by the C# compiler: you get a compile-time type checking and a good chance of discovering
	/// code with the infinity constant wrong because it is not always there when you expect to either to throw overflow exceptions
	/// or to throw if you don't want to retrun infinity. (This does imply you have to plan ahead and not discover thier absence
	/// after running on consumer machines.)
	/// The C# use is not to declare method parameters and return types as Distance and Offset - that would reflect the C heritage, but
	/// instead convert to C# formalism on declaring types: method parameters are Distance or Offset. The implication for callers
	/// is they know they will have to supply information with Distance or Offset clearly established. A "manifest constant" is
	/// coerced to be implicitly converted into these because exceptions can occur for non-manifest constants (Required for SizeArranger.cs)
	/// using 123 where a Distance or Offset is used (except it is ambiguous for SizeArranger.cs to attempt). The .NET Framework drawing support uses explicit
	/// types everywhere. Distance and Offset define overloaded operator+/operator- for Distance, Offset, Position in the obvious
	/// combinations, but no implicit conversions either way between Distance (positive values) and Offset so you cannot escape
	/// the need to precisely say what you mean and make changes to C++ source when you reproduce vast amounts of code.
	/// </summary>
	public struct Offset: IFormattable {
		/// <summary>
		/// The singular Offset value representing positive infinity.
		/// </summary>
		public static readonly Offset Infinity = new Offset(int.MaxValue);
		/// <summary>
		/// The singular Offset value representing negative infinity.
		/// </summary>
		public static readonly Offset NegInfinity = new Offset(int.MinValue);
		/// <summary>
		/// An Offset value representing zero (no positive or negative displacement).
		/// </summary>
		public static readonly Offset Zero = new Offset(0);
		/// <summary>
		/// int.MaxValue and int.MinValue are reserved as the two infinities; arithmetic classifies
		/// them before using Value.
		/// </summary>
		internal int Value;
		/// <summary>
		/// A checked cast, so a uint above int.MaxValue throws.
		/// </summary>
		private Offset(uint val) { Value = checked((int)val); }
		/// <summary>
		/// Construct an Offset from an int; the values int.MaxValue and int.MinValue are exactly the values you want if representing +/- infinity.
		/// </summary>
		/// <param name="val"></param>
		public Offset(int val) { Value = val; }
		/// <summary>
		/// Compute the offset in "edge offset" coordinate form (sign such that a widened height results in a positive offset) between two distances.
		/// You cannot convert Distance.Infinity into PropertyCodes.Width.Offset.
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		public static Offset Relative(Distance from, Distance to) {
			// Result is from minus to, e.g. Relative(10, 4) is 6; an infinite from is tested
			// first, so Infinity to Infinity gives Infinity.
			if (from == Distance.Infinity)
				return Offset.Infinity;
			if (to == Distance.Infinity)
				return Offset.NegInfinity;
			// Nothing is simple anymore so it must fit.
			return new Offset(checked((int)from.Value-(int)to.Value));
		}
		/// <summary>
		/// Compute the negative of an Offset (sensitive to infinity values.)
		/// </summary>
		/// <param name="a"></param>
		public static Offset operator -(Offset a) {
			// The infinities swap; int.MinValue has no finite negation so it must be handled here.
			if (a == NegInfinity)
				return Infinity;
			if (a == Infinity)
				return NegInfinity;
			// Nothing is simple anymore so it must fit.
			return new Offset(checked(0 - a.Value));
		}
		// In the following, the classification into one of these three enumerations is to minimize the differences in the multi-way branches
		// This enumeration defines the combinations of an Offset and either another offset or a scalar multiplier (int) to subsume the
		// Infinity and NegInfinity values into a guaranteed-within-struct set for a multi-way branch.
		enum C { PP, PF, PN, FP, FF, FN, NP, NF, NN }

		/// <summary>
		/// Establish in a consistant fashion the combination state of one of the group of things supporting Indinity or NegInfinity.
		/// </summary>
		/// <param name="a"></param>
		private static C Classify(Offset a, Offset b) {
			// Each enumerator encodes two states in base three: first letter for a, second for b,
			// P positive infinity, F finite, N negative infinity.
			C res = C.FF;
			if (a == Offset.Infinity)
				res += C.PF - C.FF;
			else if (a == Offset.NegInfinity)
				res += C.NF - C.FF;
			if (b == Offset.Infinity)
				res += C.FP - C.FF;
			else if (b == Offset.NegInfinity)
				res += C.FN - C.FF;
			return res;
		}
		/// <summary>
		/// With an int, the second letter is the sign of b instead: P positive, F zero, N negative.
		/// </summary>
		private static C Classify(Offset a, int b) {
			C res = C.FF;
			if (a == Offset.Infinity)
				res += C.PF - C.FF;
			else if (a == Offset.NegInfinity)
				res += C.NF - C.FF;
			if (b > 0)
				res += C.FP - C.FF;
			else if (b < 0)
				res += C.FN - C.FF;
			return res;
		}
		/// <summary>
		/// Overloaded add for Offset values, "infinity" if either operand is infinite, arithmetic OverflowException if the result
		/// cannot be represented in int math and is not "infinity".
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Offset operator +(Offset a, Offset b) {
			// Opposite infinities cancel to Zero; one infinity dominates any finite value.
			switch (Classify(a, b)) {
				case C.PP:
				case C.PF:
				case C.FP:
					return Offset.Infinity;
				case C.PN:
				case C.NP:
					return Zero;
				case C.FN:
				case C.NF:
				case C.NN:
					return Offset.NegInfinity;
				default:
					// A finite sum can overflow and throw, and a sum landing on int.MaxValue or
					// int.MinValue is read as an infinity.
					return new Offset(checked(a.Value+b.Value));
			}
		}
		/// <summary>
		/// Overloaded subtraction for Offset values, "infinity" if the either operand is infinite, a zero result if the operands are equal infinities,
		/// arithmetic OverflowException if the result cannot be representew in int math.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Offset operator -(Offset a, Offset b) {
			// Equal infinities cancel to Zero; subtracting an infinity gives the opposite
			// infinity.
			switch (Classify(a, b)) {
				case C.PF:
				case C.PN:
				case C.FN:
					return Offset.Infinity;
				case C.PP:
				case C.NN:
					return Zero;
				case C.FP:
				case C.NP:
				case C.NF:
					return Offset.NegInfinity;
				default:
					// Finite differences throw on int overflow.
					return new Offset(checked(a.Value-b.Value));
			}
		}
		/// <summary>
		/// Return an Offset consisting of an existing Offset scaled by a signed integral factor. Operand Offset operand may be +/-infinity (possibly producing a +/-infinity result.)
		/// and the offset +infinity or -infinity if the desired offset can't be represented after the multiply.
		/// </summary>
		/// <param name="a">The Offset to scale.</param>
		/// <param name="multiplier">The signed integral scale factor to apply.</param>
		public static Offset operator *(Offset a, int multiplier) {
			// Infinity times a positive number keeps its sign; times zero gives Zero; a negative
			// multiplier flips it.
			switch (Classify(a, multiplier)) {
				case C.PP:
				case C.NN:
					return Offset.Infinity;
				case C.PF:
				case C.FF:
				case C.NF:
					return Zero;
				case C.PN:
				case C.NP:
					return Offset.NegInfinity;
				default:
					// Finite product is widened to long, so an out-of-range result saturates
					// to the infinity of its sign.
					long product = (long)a.Value*multiplier;
					if (product >= int.MaxValue)
						return Offset.Infinity;
					if (product <= int.MinValue)
						return Offset.NegInfinity;
					return new Offset((int)product);
			}
		}
		/// <summary>
		/// Return an Offset consisting of an existing Offset scaled by a signed integral factor. Operand Offset operand may be +/-infinity (possibling producing a +/-infinity result.)
		/// and the offset +infinity or -infinity if the desired offset can't be represented after the multiply.
		/// </summary>
		/// <param name="a">The Offset to scale.</param>
		/// <param name="multiplier">The signed integral scale factor to apply.</param>
		public static Offset operator *(Int32 multiplier, Offset a) { return a * multiplier; }
		/// <summary>
		/// Compute the quotient of an Offset divided by a signed int value. A zero divisor produces an infinite result with the sign of the numerator.
		/// Sign intepretation rules apply to the result. Exact for integer division.
		/// </summary>
		/// <param name="a">An Offset</param>
		/// <param name="divisor">An int</param>
		public static Offset operator /(Offset a, int divisor) {
			// Here FF means a zero divisor, giving an infinity signed by the numerator, with zero
			// treated as negative.
			switch (Classify(a, divisor)) {
				case C.PP:
				case C.NN:
					return Offset.Infinity;
				case C.PF:
					// Case labels classify a zero divisor, so an infinity divided by zero keeps its sign.
					return Offset.Infinity;
				case C.NF:
					return Offset.NegInfinity;
				case C.FF:
					if (a > Zero)
						return Offset.Infinity;
					else
						return Offset.NegInfinity;
				case C.PN:
				case C.NP:
					return Offset.NegInfinity;
				default:
					 // Finite division truncates toward zero, e.g. -7 / 2 is -3.
					 return new Offset(a.Value/divisor);
			}
		}
		/// <summary>
		/// Compute the result of numerator/denominator*this (this Offset is not infinite, and all the values are exact with no truncation)
		/// Sign interpretation rules apply to the result.
		/// </summary>
		/// <param name="numerator"></param>
		/// <param name="denominator"></param>
		public Offset Fraction(int numerator, int denominator) {
			// A zero numerator returns Zero before any infinity check, even for an infinite
			// receiver.
			if (numerator == 0)
				return Zero;
			bool negative = numerator < 0;
			// Classification uses the denominator's sign, so the receiver's infinity combines with
			// the sign of the divisor, then the numerator's sign.
			switch (Classify(this, denominator)) {
				case C.PP:
				case C.NN:
					if (!negative)
						return Offset.Infinity;
					else
						return NegInfinity;
				case C.PF:
				case C.NF:
					return Zero;
				// FF means a zero denominator; the infinity's sign comes from numerator and
				// receiver signs, with zero receiver counted as positive.
				case C.FF:
					if (this < Zero) 
						negative = !negative;
					if (!negative)
						return Offset.Infinity;
					else
						return NegInfinity;
				case C.PN:
				case C.NP:
					if (!negative)
						return Offset.NegInfinity;
					else
						return Infinity;
				default: {
					// Widening to long avoids intermediate overflow, e.g. 1000 * 3 / 4 is 750, but
					// the final cast to int is unchecked and wraps if the result exceeds int.
					long res = (long)Value*numerator/denominator;
					return new Offset((int)res);
				}
			}
		}
		/// <summary>
		/// Set this value to be the larger of itself and the provided value without the need for a conditional in calling code.
		/// </summary>
		/// <param name="other"></param>
		public void SetMax(Offset other) { if (other.Value > Value) Value = other.Value; }
		/// <summary>
		/// Equality compares raw values, so each infinity equals only itself.
		/// </summary>
		public static bool operator ==(Offset a, Offset b) { return a.Value == b.Value; }
		public static bool operator !=(Offset a, Offset b) { return a.Value != b.Value; }
		public override bool Equals(object other) {
			//lint -e{1775} This is the standard formulation since we lie about being comparable
			return (other is Offset) && this == (Offset)other;
		}
		public override int GetHashCode() { return Value.GetHashCode(); }
		/// <summary>
		/// C# hides the "==" operator used in the implementation of the methods inherited from Object that we want to be able to override,
		/// so we add an equivalent method to really implement comparisons and just let Object.Equals() call it.
		/// </summary>
		/// <param name="other"></param>
		public bool Equals(Offset other) { return this == other; }  
		/// <summary>
		/// NegInfinity is less than every finite Offset and Infinity greater, by their int values.
		/// </summary>
		public static bool operator >(Offset a, Offset b) { return a.Value > b.Value; }
		public static bool operator >=(Offset a, Offset b) { return a.Value >= b.Value; }
		public static bool operator <(Offset a, Offset b) { return a.Value < b.Value; }
		public static bool operator <=(Offset a, Offset b) { return a.Value <= b.Value; }
		/// <summary>
		/// Convert from Offset to int; the infinities become int.MaxValue and int.MinValue.
		/// </summary>
		/// <param name="v"></param>
		public static explicit operator int(Offset v) { return v.Value; }
		/// <summary>
		/// Convert from int to Offset, int.MaxValue and int.MinValue become Offset.Infinity and Offset.NegInfinity
		/// </summary>
		/// <param name="offset"></param>
		public static implicit operator Offset(int offset) { return new Offset(offset); }
		public override string ToString() { return ToString(null); }
		// IFormattable Interface
		string IFormattable.ToString(string format, IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}
		[return: Invariant]
		private string ToString(IFormatProvider formatProvider) {
			// Infinities print as symbols rather than their extreme numbers.
			if (this == Offset.Infinity)
				return "∞";
			if (this == Offset.NegInfinity)
				return "-∞";
			return Value.ToString(formatProvider);
		}
	}
}
