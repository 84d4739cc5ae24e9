/*
 * Position is an unsigned screen coordinate measured from an origin, built from Point and
 * Rectangle coordinates. Adding or subtracting a Distance or Offset gives another Position, and
 * subtracting two positions gives an Offset. Each of these operators uses checked arithmetic, so
 * results outside the range, and infinite operands, throw OverflowException. Unlike Distance and
 * Offset, it has no infinite value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Drawing {
	/// <summary>
	/// A Position represents a distance from a given screen origin
	/// </summary>
	public struct Position : IFormattable {
		private uint Value;

		/// <summary>
		/// The checked cast makes a negative coordinate, such as a Rectangle.Left of -5, throw
		/// OverflowException.
		/// </summary>
		private Position(int val) {
			checked {
				Value = (uint)val;
			}
		}
		public Position(uint val) {
			Value = val;
		}
		public static Position FromX(Point p) {
			return new Position(p.X);
		}
		public static Position FromY(Point p) {
			return new Position(p.Y);
		}
		public static Position FromLeft(Rectangle r) {
			return new Position(r.Left);
		}
		public static Position FromRight(Rectangle r) {
			return new Position(r.Right);
		}
		public static Position FromTop(Rectangle r) {
			return new Position(r.Top);
		}
		public static Position FromBottom(Rectangle r) {
			return new Position(r.Bottom);
		}

		// Operators on position return position
		public static Position operator +(Position a, Distance b) {
			// This is tested explicitly because Distance.Infinity is uint.MaxValue: Position zero
			// plus it would not overflow and would give uint.MaxValue.
			if (b == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Distance to a Position"));
			return new Position(checked(a.Value + b.Value));
		}
		public static Position operator +(Distance a, Position b) {
			if (a == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Distance to a Position"));
			return new Position(checked(a.Value + b.Value));
		}
		public static Position operator -(Position a, Distance b) {
			if (b == Distance.Infinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot subtract an unbounded Distance from a Position"));
			// Subtracting more than the position throws OverflowException, e.g. 5 - 8.
			return new Position(checked(a.Value - b.Value));
		}
		public static Position operator +(Position a, Offset b) {
			if (b == Offset.Infinity || b == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Offset to a Position"));
			// The uint is widened through ulong to long so a negative Offset subtracts. For
			// example, 10 + (-4) gives 6, while 10 + (-15) gives -5 and the checked cast to uint
			// throws OverflowException.
			return new Position(checked((uint)((long)((ulong)(a.Value)) + b.Value)));
		}
		public static Position operator +(Offset a, Position b) {
			if (a == Offset.Infinity || a == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot add an unbounded Offset to a Position"));
			return new Position(checked((uint)(a.Value + (long)((ulong)(b.Value)))));
		}
		public static Position operator -(Position a, Offset b) {
			if (b == Offset.Infinity || b == Offset.NegInfinity)
				throw new OverflowException(GeneralKeyBuilder.I("Cannot subtract an unbounded Offset from a Position"));
			return new Position(checked((uint)((long)((ulong)(a.Value)) - b.Value)));
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
		public static Offset operator -(Position a, Position b) {
			// Both values are widened to long, so 3 - 10 gives Offset -7; a difference outside the
			// int range throws OverflowException.
			return new Offset(checked((int)((long)a.Value - (long)b.Value)));
		}
		/// <summary>
		/// RelativeToOrigin and UsingOriginOf undo each other: 50 relative to origin 20 is 30, and
		/// 30 using origin 20 is 50. Unlike the operators, they have no checked block.
		/// </summary>
		public Position RelativeToOrigin(Position newOrigin) {
			return new Position(Value - newOrigin.Value);
		}
		public Position UsingOriginOf(Position oldOrigin) {
			return new Position(Value + oldOrigin.Value);
		}

		/// <summary>
		/// This changes the variable it is called on, keeping the larger of the two values.
		/// </summary>
		public void SetMax(Position other) {
			if (other.Value > Value)
				Value = other.Value;
		}

		public static readonly Position Zero = new Position(0);

		#region Object comparison
		// Standard comparisons for use in sorting, assignments, etc.
		public static bool operator ==(Position a, Position b) {
			return a.Value == b.Value;
		}
		public static bool operator !=(Position a, Position b) {
			return a.Value != b.Value;
		}
		public static bool operator >(Position a, Position b) {
			return a.Value > b.Value;
		}
		public static bool operator >=(Position a, Position b) {
			return a.Value >= b.Value;
		}
		public static bool operator <(Position a, Position b) {
			return a.Value < b.Value;
		}
		public static bool operator <=(Position a, Position b) {
			return a.Value <= b.Value;
		}
		public override bool Equals(object other) {
			return other is Position && this == (Position)other;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public bool Equals(Position other) {
			return this == other;
		}
		#endregion

		public static explicit operator int(Position v) {
			return (int)v.Value;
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
		private string ToString(IFormatProvider formatProvider) {
			return Value.ToString(formatProvider);
		}
	}
}
