using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This structure is intended to be used in an Arranger to both represent sizes and to replace
	/// bare uints in APIs to ensure that values are intended to be a distance in the context of that arranger
	/// and using the conventions it imposes. A Position is "bound" along the same axis (horizontal or vertical)
	/// as any Distance, Offset, Size or Point used in the relationship defined with any of the "+" or "-" operators.
	/// The values are always viewed relative to an origin (0,0). No arithmetic operators are provided that
	/// have Positions as both operands (they wouldn't make any sense anyhow), however the subtractions of two
	/// Positions yield an Offset with a meaning applicable to the arranger concept. Positions are treated like
	/// variables of the C language in that they may neither have infinite or range-based values. Combining a
	/// Distance to a Position using addition will either produce an offset that fits in a uint value exactly or throw
	/// an arithmetic OverflowException. As such there is not value for "infinite", in fact since the Position is
	/// treated as a positive uint value, any addition of a positive or negative distance or offset producing a result
	/// not representible as a uint will overflow/underflow, and not as "inifinity."
	/// </summary>
	public struct Position: IFormattable {
		/// <summary>
		/// Positions have no infinity; every uint value including uint.MaxValue is an ordinary
		/// coordinate.
		/// </summary>
		private UInt32 Value;
		/// <summary>
		/// A checked cast, so a negative Point or Rectangle coordinate throws OverflowException.
		/// </summary>
		private Position(int val) { Value = checked((UInt32)val); }
		/// <summary>
		/// Construct a position from a uint; uint.MaxValue should be avoided as a position unless there is an additional offet applied.
		/// </summary>
		/// <param name="val"></param>
		public Position(UInt32 val) { Value = val; }
		/// <summary>
		/// The uint cast selects the public constructor.
		/// </summary>
		public static readonly Position Zero = new Position((UInt32)0);
		/// <summary>
		/// Create a position value from a Point's X-coordinate value.
		/// </summary>
		/// <param name="p"></param>
		public static Position FromX(Point p) { return new Position(p.X); }
		/// <summary>
		/// Create a position value from a Point's Y-coordinate value.
		/// </summary>
		/// <param name="p"></param>
		public static Position FromY(Point p) { return new Position(p.Y); }
		/// <summary>
		/// Create a position value from a Rectangle's Left-coordinate value.
		/// </summary>
		/// <param name="r"></param>
		public static Position FromLeft(Rectangle r) { return new Position(r.Left); }
		/// <summary>
		/// Create a position value from a Rectangle's Right-coordinate value.
		/// </summary>
		/// <param name="r"></param>
		public static Position FromRight(Rectangle r) { return new Position(r.Right); }
		/// <summary>
		/// Create a position value from a Rectangle's Top-coordinate value.
		/// </summary>
		/// <param name="r"></param>
		public static Position FromTop(Rectangle r) { return new Position(r.Top); }
		/// <summary>
		/// Create a position value from a Rectangle's Bottom-coordinate value.
		/// </summary>
		/// <param name="r"></param>
		public static Position FromBottom(Rectangle r) { return new Position(r.Bottom); }
		/// <summary>
		/// Overloaded add for Position and Distance values, arithmetic OverflowException if the result cannot be represented in a uint with no infinity representation.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Position operator +(Position a, Distance b) {
			// Distance.Infinity is rejected explicitly; otherwise the checked add would give an
			// overflow only by chance.
			if (b == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Distance to a Position"));
			// A finite sum past uint.MaxValue throws.
			return new Position(checked(a.Value + b.Value));
		}
		/// <summary>
		/// Overloaded add for Position and Distance values, arithmetic OverflowException if the result cannot be represented in a uint with no infinity representation.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Position operator +(Distance a, Position b) {
			if (a == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Distance to a Position"));
			return new Position(checked(a.Value + b.Value));
		}
		/// <summary>
		/// Overloaded subtraction a Distance from a Position, arithmetic OverflowException if the result cannot be represented in a uint with no infinity representation.
		/// Subtracting a Distance.Infinity value would always yeild an underflow so we define it as an error.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Position operator -(Position a, Distance b) {
			// Infinite Distance would always underflow, so it is reported as an explicit error.
			if (b == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot subtract an unbounded Distance from a Position"));
			// Going below zero throws, e.g. 3 - 5.
			return new Position(checked(a.Value-b.Value));
		}
		/// <summary>
		/// Return a new position consisting of an existing position adjusted by an offset (to the right/
		/// down if positive, to the left/up if negative). Offset arguments may not be positive or negative infinity as these are not representable by Positions.
		/// An arithmetic overflow exception is thrown if a position is formed that is not representable as a uint or goes off the ends of the 32-bit range.
		/// </summary>
		/// <param name="a">The source from which to apply the offset.</param>
		/// <param name="b">the offset to apply.</param>
		public static Position operator +(Position a, Offset b) {
			// Both infinities are rejected because Positions cannot represent unbounded values.
			if (b == Offset.Infinity || b == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Offset to a Position"));
			// Widening to Int64 lets a negative offset be applied; results below zero or above
			// uint.MaxValue throw, e.g. 3 + (-5).
			return new Position(checked((UInt32)(unchecked((Int64)a.Value) + b.Value)));
		}
		/// <summary>
		/// Return a new position consisting of an existing position adjusted by an offset (to the right/
		/// down if positive, to the left/up if negative). Offset arguments may not be positive or negative infinity as these are not representable by Positions.
		/// An arithmetic overflow exception is thrown if a position is formed that is not representable as a uint or goes off the ends of the 32-bit range.
		/// </summary>
		/// <param name="a">The offset to apply.</param>
		/// <param name="b">the source from which to apply the offset.</param>
		public static Position operator +(Offset a, Position b) {
			if (a == Offset.Infinity || a == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Offset to a Position"));
			// Same rules as Position + Offset with operands swapped.
			return new Position(checked((UInt32)(a.Value + unchecked((Int64)b.Value))));
		}
		/// <summary>
		/// Return a new position consisting of an existing position adjusted by an offset (to the right/
		/// down if negated, to the left/up if positive). Offset arguments may not be positive or negative infinity as these are not representable by Positions.
		/// An arithmetic overflow exception is thrown if a position is formed that is not representable as a uint or goes off the ends of the 32-bit range.
		/// </summary>
		/// <param name="a">The source from which to apply the offset.</param>
		/// <param name="b">the offset to apply.</param>
		public static Position operator -(Position a, Offset b) {
			if (b == Offset.Infinity || b == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot subtract an unbounded Offset from a Position"));
			// Widening makes subtracting a negative Offset an addition, e.g. 10 - (-5) gives 15.
			return new Position(checked((UInt32)(unchecked((Int64)a.Value) - b.Value)));
		}
		/// <summary>
		/// Compute the offset in Arranger coordinate form (sign such that a wedened height results in a positive offset) between two distances.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public static Offset operator -(Position a, Position b) {
			// Widening to Int64 lets a smaller a yield a negative Offset, e.g. 4 - 10 gives -6;
			// differences outside the Int32 range throw.
			return new Offset(checked((Int32)(unchecked((Int64)a.Value) - b.Value)));
		}

		/// <summary>
		/// The subtraction follows the project's default overflow context, so a newOrigin beyond
		/// this Position is not checked here.
		/// </summary>
		public Position RelativeToOrigin(Position newOrigin) { return new Position(Value - newOrigin.Value); }
		/// <summary>
		/// The addition follows the project's default overflow context, so sums past uint.MaxValue
		/// are not checked here.
		/// </summary>
		public Position UsingOriginOf(Position oldOrigin) { return new Position(Value + oldOrigin.Value); }
		/// <summary>
		/// Set this value to be the larger of itself and the provided value without the need for a conditional in calling code.
		/// </summary>
		/// <param name="other"></param>
		public void SetMax(Position other) { if (other.Value > Value) Value = other.Value; }
		/// <summary>
		/// Comparisons use raw uint values; no value is special for Positions.
		/// </summary>
		public static bool operator ==(Position a, Position b) { return a.Value == b.Value; }
		public static bool operator !=(Position a, Position b) { return a.Value != b.Value; }
		public static bool operator >(Position a, Position b) { return a.Value > b.Value; }
		public static bool operator >=(Position a, Position b) { return a.Value >= b.Value; }
		public static bool operator <(Position a, Position b) { return a.Value < b.Value; }
		public static bool operator <=(Position a, Position b) { return a.Value <= b.Value; }
		public override bool Equals(object other) {
			//lint -e{1775} This is the standard formulation since we lie about being comparable
			return (other is Position) && (this == (Position)other);
		}
		/// <summary>
		/// The hash follows Value so equal Positions hash alike.
		/// </summary>
		public override int GetHashCode() { return Value.GetHashCode(); }
		/// <summary>
		/// C# hides the "==" operator used in the implementation of the methods inherited from Object that we want to be able to override,
		/// so we add an equivalent method to really implement comparisons and just let Object.Equals() call it.
		/// </summary>
		/// <param name="other"></param>
		public bool Equals(Position other) { return this == other; }
		/// <summary>
		/// Convert from Position to int; values that do not fit in an int wrap.
		/// </summary>
		/// <param name="v"></param>
		public static explicit operator int(Position v) { return (int)v.Value; }
		public override string ToString() { return ToString(null); }
		// IFormattable Interface
		string IFormattable.ToString(string format, IFormatProvider formatProvider) {
			return ToString(formatProvider);
		}
		private string ToString(IFormatProvider formatProvider) {
				// Unlike Distance, no value prints as infinity.
				return Value.ToString(formatProvider);
		}
	}
}
