using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// An RDL value: either a constant, written as plain element text, or expression text in the report's (VB) expression
	/// language, written with a leading '=' (e.g. "=Fields!Code.Value").
	/// </summary>
	public class Expression : IExpression {
		public enum Function { NONE, Sum, Avg, Min, Max, Count, CountDistinct }
		public delegate Expression Map(Expression e);

		#region Construction
		/// <summary>
		/// A null constant (Nothing).
		/// </summary>
		public Expression() {
		}
		protected Expression(object constant) {
			pConstant = constant;
			needQuoting = constant is string || constant is char || constant is Key || constant is Enum || constant is System.Drawing.Color || constant is Size;
		}
		/// <summary>
		/// Expression text from a format; Expression arguments insert their Local text, strings insert as they are and other values
		/// as constants.
		/// </summary>
		protected Expression([Invariant] string format, object[] args) {
			pText = string.Format(CultureInfo.InvariantCulture, format, args.Select(a => a is string ? a : a == null ? "Nothing" : AsExpression(a).Local).ToArray());
		}
		protected void SetConstant(object constant) {
			pText = null;
			pConstant = constant;
		}
		protected static T Make<T>([Invariant] string text) where T : Expression, new() {
			T r = new T();
			r.pText = text;
			return r;
		}
		object pConstant;
		string pText;
		/// <summary>
		/// Whether a constant must be quoted as a string literal when it is used inside another expression.
		/// </summary>
		protected bool needQuoting = true;
		#endregion

		#region Text
		public bool IsConstant => pText == null;
		protected object ConstantValue => pConstant;
		/// <summary>
		/// The element text of a constant, e.g. "true", "Red", "2010-01-31T00:00:00".
		/// </summary>
		string ConstantText {
			get {
				switch (pConstant) {
				case null:
					return null;
				case Key k:
					return k.Translate();
				case bool b:
					return b ? "true" : "false";
				case DateTime d:
					return d.ToString("s", CultureInfo.InvariantCulture);
				case System.Drawing.Color c:
					return c.IsNamedColor ? c.Name : "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6", CultureInfo.InvariantCulture);
				case IFormattable f:
					return f.ToString(null, CultureInfo.InvariantCulture);
				default:
					return pConstant.ToString();
				}
			}
		}
		/// <summary>
		/// The text of this value as an operand within another expression.
		/// </summary>
		public string Local {
			get {
				if (!IsConstant)
					return pText;
				if (needQuoting && pConstant != null)
					return Quote(ConstantText);
				switch (pConstant) {
				case null:
					return "Nothing";
				case bool b:
					return b ? "True" : "False";
				case DateTime d:
					return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
				case TimeSpan t:
					return "New TimeSpan(" + t.Ticks.ToString(CultureInfo.InvariantCulture) + ")";
				default:
					return ConstantText;
				}
			}
		}
		/// <summary>
		/// The element text for a typed RDL property: a constant as its text, otherwise "=" and the expression.
		/// </summary>
		public string RDLText {
			get {
				if (!IsConstant)
					return "=" + pText;
				string t = ConstantText;
				// Text that starts with '=' would be read as an expression, so it is written as a string expression.
				return t != null && t.StartsWith("=") ? "=" + Quote(t) : t;
			}
		}
		/// <summary>
		/// The element text for a Variant property, where plain text reads as a string: constants of other types are written as
		/// expressions so they keep their type.
		/// </summary>
		public string RDLVariantText => !IsConstant || pConstant == null || pConstant is string || pConstant is Key ? RDLText : "=" + Local;
		public override string ToString() => RDLText;
		public static string Quote(string s) => "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
		#endregion

		#region Factories
		public static Expression AsExpression(object v) => v as Expression ?? new Expression(v);
		public static Expression Constant(object v) => new Expression(v);
		public static Expression Null => new Expression("Nothing", new object[0]);
		public static T NullT<T>() where T : Expression, new() => Make<T>("Nothing");
		public static T Symbol<T>([Invariant] string symbol) where T : Expression, new() => Make<T>(symbol);
		public static T Field<T>([Invariant] string name) where T : Expression, new() => Make<T>("Fields!" + name + ".Value");
		public static T Func<T>([Invariant] string name, params Expression[] args) where T : Expression, new()
			=> Make<T>(name + "(" + string.Join(", ", (args ?? new Expression[0]).Select(a => a == null ? "Nothing" : a.Local)) + ")");
		static T Aggregate<T>([Invariant] string name, Expression e, IScope scope) where T : Expression, new()
			=> scope == null ? Func<T>(name, e) : Func<T>(name, e, scope.Name);
		public static T Func<T>(Function f, T e, IScope scope = null) where T : Expression, new() => f == Function.NONE ? e : Aggregate<T>(f.ToString(), e, scope);
		public static T Sum<T>(T e, IScope scope = null) where T : Expression, new() => Aggregate<T>("Sum", e, scope);
		public static T Avg<T>(T e, IScope scope = null) where T : Expression, new() => Aggregate<T>("Avg", e, scope);
		public static T Min<T>(T e, IScope scope = null) where T : Expression, new() => Aggregate<T>("Min", e, scope);
		public static T Max<T>(T e, IScope scope = null) where T : Expression, new() => Aggregate<T>("Max", e, scope);
		public static LongExpr Count(Expression e, IScope scope = null) => Aggregate<LongExpr>("Count", e, scope);
		public static LongExpr CountDistinct(Expression e, IScope scope = null) => Aggregate<LongExpr>("CountDistinct", e, scope);
		public static LongExpr CountRows(IScope scope = null) => scope == null ? Make<LongExpr>("CountRows()") : Func<LongExpr>("CountRows", scope.Name);
		public static bool FunctionIsAssociativeWithAddition(Function f) => f == Function.Sum || f == Function.Count;
		public static Key FunctionName(Function? f) {
			switch (f) {
			case Function.Sum:
				return KB.K("Total");
			case Function.Avg:
				return KB.K("Average");
			case Function.Min:
				return KB.K("Minimum");
			case Function.Max:
				return KB.K("Maximum");
			case Function.Count:
			case Function.CountDistinct:
				return KB.K("Count");
			default:
				return null;
			}
		}
		public static Key FunctionPhrase(Function f, Key of) {
			switch (f) {
			case Function.Sum:
				return new ComposedKey(KB.K("Total {0}"), of);
			case Function.Avg:
				return new ComposedKey(KB.K("Average {0}"), of);
			case Function.Min:
				return new ComposedKey(KB.K("Minimum {0}"), of);
			case Function.Max:
				return new ComposedKey(KB.K("Maximum {0}"), of);
			case Function.Count:
			case Function.CountDistinct:
				return new ComposedKey(KB.K("Number of {0}"), of);
			default:
				return of;
			}
		}
		public static BoolExpr Parameter(ReportParameter<bool> p) => ParameterValue<BoolExpr>(p);
		public static DoubleExpr Parameter(ReportParameter<double> p) => ParameterValue<DoubleExpr>(p);
		public static StringExpr Parameter(ReportParameter<string> p) => ParameterValue<StringExpr>(p);
		public static TimeSpanExpr Parameter(ReportParameter<TimeSpan> p) => ParameterValue<TimeSpanExpr>(p);
		/// <summary>
		/// A reference to a parameter marks it used, so the report writes its definition.
		/// </summary>
		static T ParameterValue<T>(ReportParameterBase p) where T : Expression, new() {
			p.WasUsed = true;
			return Make<T>("Parameters!" + p.Name + ".Value");
		}
		public static LongExpr PageNumber => Make<LongExpr>("Globals!PageNumber");
		public static LongExpr TotalPages => Make<LongExpr>("Globals!TotalPages");
		public static DateTimeExpr ExecutionTime => Make<DateTimeExpr>("Globals!ExecutionTime");
		/// <summary>
		/// The Value of an image item whose Source is Embedded: the name of the embedded image.
		/// </summary>
		public static Expression ReportItems(EmbeddedImage image) => Constant(image.Name);
		public static StringExpr Concat(params Expression[] parts) => Make<StringExpr>("(" + string.Join(" & ", parts.Select(p => p == null ? "Nothing" : p.Local)) + ")");
		public static StringExpr Format([Invariant] string format, params Expression[] args) => Func<StringExpr>("String.Format", new Expression[] { format }.Concat(args).ToArray());
		public static KeyValuePair<Expression, Expression> Pair(Expression match, Expression result) => new KeyValuePair<Expression, Expression>(match, result);
		/// <summary>
		/// IIf(on Is Nothing, Nothing, IIf(on = match1, result1, IIf(on = match2, result2, ... noMatch)))
		/// </summary>
		public static T Switch<T>(Expression on, Expression noMatch, params KeyValuePair<Expression, Expression>[] choices) where T : Expression, new() {
			string r = noMatch == null ? "Nothing" : noMatch.Local;
			for (int i = choices.Length; --i >= 0;)
				r = "IIf(" + on.Local + " = " + choices[i].Key.Local + ", " + choices[i].Value.Local + ", " + r + ")";
			return Make<T>("IIf(IsNothing(" + on.Local + "), Nothing, " + r + ")");
		}
		#endregion

		#region Operations
		public BoolExpr IsNull => IsConstant ? new BoolExpr(pConstant == null) : new BoolExpr("IsNothing({0})", this);
		public BoolExpr IsNotNull => IsConstant ? new BoolExpr(pConstant != null) : new BoolExpr("Not IsNothing({0})", this);
		/// <summary>
		/// The zero of this value's type, for the sign tests.
		/// </summary>
		protected virtual Expression Zero => new LongExpr(0);
		BoolExpr Compare([Invariant] string op, Func<int, bool> test) {
			Expression zero = Zero;
			if (IsConstant && pConstant != null)
				return new BoolExpr(test(Magnitude(pConstant).CompareTo(Magnitude(zero.pConstant))));
			return new BoolExpr("({0} {1} {2})", this, op, zero);
		}
		static double Magnitude(object v) => v is Size s ? s.Value : v is TimeSpan t ? t.Ticks : Convert.ToDouble(v, CultureInfo.InvariantCulture);
		public BoolExpr IsZero => Compare("=", c => c == 0);
		public BoolExpr IsNotZero => Compare("<>", c => c != 0);
		public BoolExpr IsNegative => Compare("<", c => c < 0);
		public BoolExpr IsPositive => Compare(">", c => c > 0);
		public StringExpr Format([Invariant] string format) => Func<StringExpr>("Format", this, format);
		public T Property<T>([Invariant] string name) where T : Expression, new() => Make<T>("(" + Local + ")." + name);
		/// <summary>
		/// This value, or ifNull where it is Nothing.
		/// </summary>
		public Expression WhenNull(Expression ifNull) => IsNull.Query(ifNull, this);
		public TimeSpanExpr ForceTimeSpanExpr => IsConstant && pConstant is TimeSpan t ? new TimeSpanExpr(t) : Make<TimeSpanExpr>(Local);
		#endregion

		#region Conversions
		public static implicit operator Expression(string s) => new StringExpr(s);
		public static implicit operator Expression(Key k) => new KeyExpr(k);
		public static implicit operator Expression(long v) => new LongExpr(v);
		public static implicit operator Expression(bool v) => new BoolExpr(v);
		public static implicit operator Expression(TimeSpan v) => new TimeSpanExpr(v);
		#endregion
	}

	/// <summary>
	/// An expression whose value has type T; a constant keeps its typed value.
	/// </summary>
	public class TypedExpr<T> : Expression {
		public TypedExpr() {
		}
		public TypedExpr(T v)
			: base(v) {
		}
		public TypedExpr([Invariant] string f, params object[] args)
			: base(f, args) {
		}
		public T TypedValue => ConstantValue is T v ? v : default(T);
		public static TypedExpr<T> Constant(T v) => new TypedExpr<T>(v);
		public static implicit operator TypedExpr<T>(T v) => new TypedExpr<T>(v);
	}

	public class BoolExpr : TypedExpr<bool?> {
		public BoolExpr() {
		}
		public BoolExpr(bool v)
			: base(v) {
		}
		public BoolExpr([Invariant] string f, params object[] args)
			: base(f, args) {
		}
		public bool IsConstantTrue => IsConstant && TypedValue == true;
		/// <summary>
		/// IIf(this, ifTrue, ifFalse); a constant condition picks its choice now.
		/// </summary>
		public T Query<T>(T ifTrue, T ifFalse) where T : Expression, new() {
			if (IsConstant)
				return TypedValue == true ? ifTrue : ifFalse;
			return Make<T>("IIf(" + Local + ", " + (ifTrue == null ? "Nothing" : ifTrue.Local) + ", " + (ifFalse == null ? "Nothing" : ifFalse.Local) + ")");
		}
		public static BoolExpr operator &(BoolExpr l, BoolExpr r) {
			// Conditions are built up from null (e.g. Visibility.Hidden |= ...): a null side adds nothing.
			if (l is null || r is null)
				return l ?? r;
			if (l.IsConstant)
				return l.TypedValue == true ? r : l;
			if (r.IsConstant)
				return r.TypedValue == true ? l : r;
			return new BoolExpr("({0} AndAlso {1})", l, r);
		}
		public static BoolExpr operator |(BoolExpr l, BoolExpr r) {
			// Conditions are built up from null (e.g. Visibility.Hidden |= ...): a null side adds nothing.
			if (l is null || r is null)
				return l ?? r;
			if (l.IsConstant)
				return l.TypedValue == true ? l : r;
			if (r.IsConstant)
				return r.TypedValue == true ? r : l;
			return new BoolExpr("({0} OrElse {1})", l, r);
		}
		public static BoolExpr operator !(BoolExpr e) => e.IsConstant ? new BoolExpr(e.TypedValue != true) : new BoolExpr("(Not {0})", e);
		public static implicit operator BoolExpr(bool v) => new BoolExpr(v);
	}

	public class StringExpr : TypedExpr<string> {
		public StringExpr() {
		}
		public StringExpr(string v)
			: base(v) {
		}
		public BoolExpr IsNullOrEmpty => IsConstant ? new BoolExpr(string.IsNullOrEmpty(TypedValue)) : new BoolExpr("String.IsNullOrEmpty({0})", this);
		public static implicit operator StringExpr(string v) => new StringExpr(v);
		public static implicit operator StringExpr(Key k) => new KeyExpr(k);
	}

	/// <summary>
	/// A translatable text constant.
	/// </summary>
	public class KeyExpr : StringExpr {
		public KeyExpr(Key k)
			: base(k?.Translate()) {
		}
		public static implicit operator KeyExpr(Key k) => new KeyExpr(k);
	}

	public class LongExpr : TypedExpr<long?> {
		public LongExpr() {
		}
		public LongExpr(long v)
			: base(v) {
		}
		public LongExpr([Invariant] string f, params object[] args)
			: base(f, args) {
		}
		static LongExpr Op(LongExpr l, [Invariant] string op, LongExpr r, Func<long, long, long> fold)
			=> l.IsConstant && r.IsConstant && l.TypedValue.HasValue && r.TypedValue.HasValue ? new LongExpr(fold(l.TypedValue.Value, r.TypedValue.Value)) : new LongExpr("({0} {1} {2})", l, op, r);
		public static LongExpr operator +(LongExpr l, LongExpr r) => Op(l, "+", r, (a, b) => a + b);
		/// <summary>
		/// Integer division (VB "\"), so the result stays a whole number.
		/// </summary>
		public static LongExpr operator /(LongExpr l, LongExpr r) => Op(l, "\\", r, (a, b) => a / b);
		public LongExpr IntegerDivide(LongExpr divisor) => this / divisor;
		public static BoolExpr operator <(LongExpr l, LongExpr r) => new BoolExpr("({0} < {1})", l, r);
		public static BoolExpr operator >(LongExpr l, LongExpr r) => new BoolExpr("({0} > {1})", l, r);
		public static BoolExpr operator <=(LongExpr l, LongExpr r) => new BoolExpr("({0} <= {1})", l, r);
		public static BoolExpr operator >=(LongExpr l, LongExpr r) => new BoolExpr("({0} >= {1})", l, r);
		public static implicit operator LongExpr(long v) => new LongExpr(v);
	}

	public class DoubleExpr : TypedExpr<double?> {
		public DoubleExpr() {
		}
		public DoubleExpr(double v)
			: base(v) {
		}
		public DoubleExpr([Invariant] string f, params object[] args)
			: base(f, args) {
		}
		static DoubleExpr Op(DoubleExpr l, [Invariant] string op, DoubleExpr r, Func<double, double, double> fold)
			=> l.IsConstant && r.IsConstant && l.TypedValue.HasValue && r.TypedValue.HasValue ? new DoubleExpr(fold(l.TypedValue.Value, r.TypedValue.Value)) : new DoubleExpr("({0} {1} {2})", l, op, r);
		public static DoubleExpr operator +(DoubleExpr l, DoubleExpr r) => Op(l, "+", r, (a, b) => a + b);
		public static DoubleExpr operator -(DoubleExpr l, DoubleExpr r) => Op(l, "-", r, (a, b) => a - b);
		public static DoubleExpr operator *(DoubleExpr l, DoubleExpr r) => Op(l, "*", r, (a, b) => a * b);
		public DoubleExpr Abs() => IsConstant && TypedValue.HasValue ? new DoubleExpr(Math.Abs(TypedValue.Value)) : new DoubleExpr("Math.Abs({0})", this);
		public DoubleExpr Power(Expression exponent) => new DoubleExpr("({0} ^ {1})", this, exponent);
		public static implicit operator DoubleExpr(double v) => new DoubleExpr(v);
		public static explicit operator DoubleExpr(LongExpr e) => e.IsConstant ? (e.TypedValue.HasValue ? new DoubleExpr(e.TypedValue.Value) : new DoubleExpr()) : new DoubleExpr("CDbl({0})", e);
	}

	public class SizeExpr : TypedExpr<Size> {
		public SizeExpr() {
		}
		public SizeExpr(Size v)
			: base(v) {
		}
		/// <summary>
		/// A size from a number of inches.
		/// </summary>
		public SizeExpr(DoubleExpr inches)
			: base("(CStr({0}) & \"in\")", inches) {
			if (inches.IsConstant && inches.TypedValue.HasValue)
				SetConstant(new Size(inches.TypedValue.Value, Size.Units.Inches));
		}
		public static implicit operator SizeExpr(Size v) => new SizeExpr(v);
	}

	public class ColorExpr : TypedExpr<System.Drawing.Color> {
		public ColorExpr() {
		}
		public ColorExpr(System.Drawing.Color v)
			: base(v) {
		}
		public static implicit operator ColorExpr(System.Drawing.Color v) => new ColorExpr(v);
	}

	public class DateTimeExpr : TypedExpr<DateTime?> {
		public DateTimeExpr() {
		}
		public DateTimeExpr(DateTime v)
			: base(v) {
		}
		public static TimeSpanExpr operator -(DateTimeExpr l, DateTimeExpr r)
			=> l.IsConstant && r.IsConstant && l.TypedValue.HasValue && r.TypedValue.HasValue ? new TimeSpanExpr(l.TypedValue.Value - r.TypedValue.Value) : new TimeSpanExpr("({0} - {1})", l, r);
		public static implicit operator DateTimeExpr(DateTime v) => new DateTimeExpr(v);
	}
}
