using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;

namespace Dalsavik.Libraries.DBILibrary {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// An immutable node of an SQL expression tree. Each node holds its operation, up to two operand slots and its result type;
	/// the meaning of the slots depends on the operation (an operand expression, a constant value, a path, a callee, an argument list...).
	/// </summary>
	[Invariant]
	public class SqlExpression {
		/// <summary>
		/// The operations; the unparsers and the settings streamer switch on these.
		/// </summary>
		public enum OpName {
			Constant, Path, Now, NewId, DataFlowSource, Parameter, Literal, CustomLeafNode, CountRows,
			IsNull, IsNotNull, IsTrue, IsFalse, Not, Negate, Lower, Avg, Count, Min, Max, Sum, As, Cast,
			And, Or, Equals, NotEquals, Less, Greater, LessEq, GreaterEq, Plus, Minus, Times, Divide, Modulus, Like, In,
			Call, Case, ScalarSubquery, RowSubquery, TableSubquery, Exists
		}
		#region Callees and leaf values
		public interface ICallable {
		}
		public interface INamedCallable : ICallable {
			[Invariant]
			string Name { get; }
		}
		public interface ICallableOperandBasedResultType : ICallable {
			TypeInfo GetResultType(SqlExpression[] operands);
		}
		/// <summary>
		/// A callee that can write its own server code; Unparse returns false to let the unparser use the callee name instead.
		/// </summary>
		public interface IServerCallable : ICallableOperandBasedResultType {
			bool Unparse(StringBuilder output, BaseExpressionUnparser unparser, SqlExpression opCallExpressionNode);
		}
		public delegate object CLRFunction(object[] args);
		/// <summary>
		/// A callee evaluated in the CLR, given the evaluated arguments.
		/// </summary>
		public class CLRCallable : ICallable {
			public CLRCallable(CLRFunction function, TypeInfo resultType) {
				Function = function;
				ResultType = resultType;
			}
			public readonly CLRFunction Function;
			public readonly TypeInfo ResultType;
		}
		/// <summary>
		/// The hexadecimal text of a blob (two upper-case digits per byte), computed by the server.
		/// </summary>
		public static readonly ICallable BlobToHexString = new BlobToHexStringCallee();
		private class BlobToHexStringCallee : IServerCallable {
			public TypeInfo GetResultType(SqlExpression[] operands) {
				return operands[0].ResultType.AllowNull ? StringTypeInfo.Universe : StringTypeInfo.NonNullUniverse;
			}
			public bool Unparse(StringBuilder output, BaseExpressionUnparser unparser, SqlExpression opCallExpressionNode) {
				output.Append("CONVERT(NVARCHAR(MAX), ");
				unparser.BuildInternal(opCallExpressionNode.CLRArglist[0], output, false);
				output.Append(", 2)");
				return true;
			}
		}
		public interface ITypedCustomLeafValue {
			TypeInfo TypeInfo { get; }
		}
		/// <summary>
		/// Replaces the leaves of an expression; a null result leaves the leaf as it is.
		/// netScopeDepth is the number of subquery levels between the root query and the query whose row the path starts at.
		/// </summary>
		public interface ILeafTransformation {
			SqlExpression CustomLeafNode(object customLeafValue, TypeInfo resultType, int currentScopeDepth);
			SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth);
			SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth);
		}
		#endregion
		#region Construction
		protected SqlExpression(OpName o, object l, object r, TypeInfo resultType) {
			Op = o;
			pLeft = l;
			pRight = r;
			ResultType = resultType;
		}
		/// <summary>
		/// The value of the column the path reaches from the current row of the query outerScopeDistance levels out.
		/// </summary>
		public SqlExpression(DBI_Path path, int outerScopeDistance)
			: this(OpName.Path, path, outerScopeDistance, path.ReferencedType) {
		}
		public SqlExpression(DBI_Path path)
			: this(path, 0) {
		}
		/// <summary>
		/// The current value of a data-flow source, read when the expression is evaluated or unparsed.
		/// </summary>
		public SqlExpression(Source dataFlowSource)
			: this(OpName.DataFlowSource, dataFlowSource, null, dataFlowSource.TypeInfo) {
		}
		public static implicit operator SqlExpression(Guid v) {
			return Constant(v);
		}
		public static implicit operator SqlExpression(string v) {
			return Constant(v);
		}
		/// <summary>
		/// A constant whose type is the narrowest one the value's native type maps to.
		/// </summary>
		public static SqlExpression Constant(object v) {
			return new SqlExpression(OpName.Constant, v, null, TypeOfValue(v));
		}
		public static SqlExpression Constant(object v, TypeInfo type) {
			return new SqlExpression(OpName.Constant, v, null, type);
		}
		public static SqlExpression Object(TypeInfo type, object v) {
			return Constant(v, type);
		}
		public static readonly SqlExpression True = Constant(true);
		private static TypeInfo TypeOfValue(object v) {
			TypeInfo universe;
			if (v == null)
				return NullTypeInfo.Universe;
			else if (v is bool)
				universe = BoolTypeInfo.Universe;
			else if (v is Guid)
				universe = IdTypeInfo.Universe;
			else if (v is string)
				universe = StringTypeInfo.Universe;
			else if (v is DateTime)
				universe = DateTimeTypeInfo.Universe;
			else if (v is TimeSpan)
				universe = IntervalTypeInfo.Universe;
			else if (v is MonthSpan)
				universe = MonthIntervalTypeInfo.Universe;
			else if (v is decimal)
				universe = CurrencyTypeInfo.Universe;
			else if (v is byte[])
				universe = BlobTypeInfo.Universe;
			else if (v is Key)
				universe = TranslationKeyTypeInfo.Universe;
			else if (v is Set<object>)
				universe = SetTypeInfo.Universe;
			else if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong)
				universe = IntegralTypeInfo.Universe;
			else
				return ObjectTypeInfo.NonNullUniverse;
			var b = universe.GetBuilderFromValues();
			b.IncludeValue(v);
			return b.FinishedObject();
		}
		public static SqlExpression Now(TypeInfo type) {
			return new SqlExpression(OpName.Now, null, null, type);
		}
		public static SqlExpression NewId() {
			return new SqlExpression(OpName.NewId, null, null, IdTypeInfo.NonNullUniverse);
		}
		public static SqlExpression CustomLeafNode(object customLeafValue, TypeInfo resultType) {
			return new SqlExpression(OpName.CustomLeafNode, customLeafValue, null, resultType);
		}
		public static SqlExpression CustomLeafNode(ITypedCustomLeafValue customLeafValue) {
			return CustomLeafNode(customLeafValue, customLeafValue.TypeInfo);
		}
		/// <summary>
		/// COUNT(*) over the rows of the query, an INT as COUNT gives; the table (if any) is brought into the query's FROM clause.
		/// </summary>
		public static SqlExpression CountRows(DBI_Table table) {
			return new SqlExpression(OpName.CountRows, table, null, CountType);
		}
		public static SqlExpression Call(ICallable callee, params SqlExpression[] args) {
			TypeInfo t = callee is ICallableOperandBasedResultType ob ? ob.GetResultType(args) : ((CLRCallable)callee).ResultType;
			return new SqlExpression(OpName.Call, callee, args, t);
		}
		public static SqlExpression CallCLR(CLRFunction function, TypeInfo resultType, params SqlExpression[] args) {
			return Call(new CLRCallable(function, resultType), args);
		}
		/// <summary>
		/// A searched CASE: caselist holds (condition, value) pairs and an optional trailing ELSE value.
		/// </summary>
		public static SqlExpression Select(params SqlExpression[] caselist) {
			return Constant(true).Case(caselist);
		}
		/// <summary>
		/// The first non-null operand.
		/// </summary>
		public static SqlExpression Coalesce(params SqlExpression[] operands) {
			var caselist = new List<SqlExpression>();
			for (int i = 0; i < operands.Length - 1; ++i) {
				caselist.Add(operands[i].IsNotNull());
				caselist.Add(operands[i]);
			}
			caselist.Add(operands[operands.Length - 1]);
			return Select(caselist.ToArray());
		}
		public static SqlExpression Nz(SqlExpression e, object valueIfNull) {
			return Coalesce(e, Constant(valueIfNull));
		}
		/// <summary>
		/// Conjunction of the non-null terms; null if there are none.
		/// </summary>
		public static SqlExpression And(params SqlExpression[] terms) {
			return terms.Where(t => t != null).Aggregate((SqlExpression)null, (a, t) => a == null ? t : a.And(t));
		}
		public static SqlExpression Or(params SqlExpression[] terms) {
			return terms.Where(t => t != null).Aggregate((SqlExpression)null, (a, t) => a == null ? t : a.Or(t));
		}
		public static SqlExpression Not(SqlExpression e) {
			return e.Not();
		}
		public static SqlExpression ScalarSubquery(SelectSpecification query) {
			return new SqlExpression(OpName.ScalarSubquery, query, null, Nullable(query.Columns[0].ResultType, true));
		}
		public static SqlExpression RowSubquery(SelectSpecification query) {
			return new SqlExpression(OpName.RowSubquery, query, null, ObjectTypeInfo.Universe);
		}
		public static SqlExpression TableSubquery(SelectSpecification query) {
			return new SqlExpression(OpName.TableSubquery, query, null, new SetTypeInfo(false, query.Columns[0].ResultType));
		}
		public static SqlExpression Exists(SelectSpecification query) {
			return new SqlExpression(OpName.Exists, query, null, BoolTypeInfo.NonNullUniverse);
		}
		private static TypeInfo Nullable(TypeInfo t, bool allowNull) {
			return allowNull && !t.AllowNull ? t.UnionCompatible(NullTypeInfo.Universe) : t;
		}
		private SqlExpression Unary(OpName o, TypeInfo t) {
			return new SqlExpression(o, this, null, t);
		}
		private SqlExpression Condition(OpName o, SqlExpression r) {
			return new SqlExpression(o, this, r, ResultType.AllowNull || r.ResultType.AllowNull ? (TypeInfo)BoolTypeInfo.Universe : BoolTypeInfo.NonNullUniverse);
		}
		private SqlExpression Arithmetic(OpName o, SqlExpression r) {
			TypeInfo lt = ResultType, rt = r.ResultType, t;
			if (o == OpName.Minus && lt is DateTimeTypeInfo && rt is DateTimeTypeInfo)
				t = IntervalTypeInfo.Universe;
			else if (lt.GetType() == rt.GetType())
				t = lt.UnionCompatible(rt);
			else if (o == OpName.Plus && rt is DateTimeTypeInfo || o == OpName.Times && (rt is IntervalTypeInfo || rt is MonthIntervalTypeInfo))
				t = rt;
			else
				t = lt;
			return new SqlExpression(o, this, r, Nullable(t, lt.AllowNull || rt.AllowNull));
		}
		public SqlExpression IsNull() => Unary(OpName.IsNull, BoolTypeInfo.NonNullUniverse);
		public SqlExpression IsNotNull() => Unary(OpName.IsNotNull, BoolTypeInfo.NonNullUniverse);
		public SqlExpression IsTrue() => Unary(OpName.IsTrue, BoolTypeInfo.NonNullUniverse);
		public SqlExpression IsFalse() => Unary(OpName.IsFalse, BoolTypeInfo.NonNullUniverse);
		public SqlExpression Not() => Unary(OpName.Not, ResultType.AllowNull ? (TypeInfo)BoolTypeInfo.Universe : BoolTypeInfo.NonNullUniverse);
		public SqlExpression Negate() => Unary(OpName.Negate, ResultType);
		public SqlExpression Lower() => Unary(OpName.Lower, ResultType);
		// Aggregates over no rows give NULL, except COUNT.
		public SqlExpression Avg() => Unary(OpName.Avg, Nullable(ResultType, true));
		public SqlExpression Min() => Unary(OpName.Min, Nullable(ResultType, true));
		public SqlExpression Max() => Unary(OpName.Max, Nullable(ResultType, true));
		public SqlExpression Sum() => Unary(OpName.Sum, Nullable(ResultType, true));
		public SqlExpression Count(bool distinct = false) => new SqlExpression(OpName.Count, this, distinct, CountType);
		static readonly IntegralTypeInfo CountType = new IntegralTypeInfo(false, 0, int.MaxValue);
		public SqlExpression As([Invariant] string columnName) => new SqlExpression(OpName.As, this, columnName, ResultType);
		/// <summary>
		/// Convert to the given type; a nullable operand keeps the result nullable.
		/// </summary>
		public SqlExpression Cast(TypeInfo type) => new SqlExpression(OpName.Cast, this, type, Nullable(type, ResultType.AllowNull));
		public SqlExpression And(SqlExpression r) => Condition(OpName.And, r);
		public SqlExpression Or(SqlExpression r) => Condition(OpName.Or, r);
		public SqlExpression Eq(SqlExpression r) => Condition(OpName.Equals, r);
		public SqlExpression NEq(SqlExpression r) => Condition(OpName.NotEquals, r);
		public SqlExpression Lt(SqlExpression r) => Condition(OpName.Less, r);
		public SqlExpression Gt(SqlExpression r) => Condition(OpName.Greater, r);
		public SqlExpression LEq(SqlExpression r) => Condition(OpName.LessEq, r);
		public SqlExpression GEq(SqlExpression r) => Condition(OpName.GreaterEq, r);
		public SqlExpression Like(SqlExpression r) => Condition(OpName.Like, r);
		/// <summary>
		/// Membership in a set constant or in the rows of a table subquery.
		/// </summary>
		public SqlExpression In(SqlExpression r) => Condition(OpName.In, r);
		public SqlExpression In(SelectSpecification query) => In(TableSubquery(query));
		public SqlExpression Plus(SqlExpression r) => Arithmetic(OpName.Plus, r);
		public SqlExpression Minus(SqlExpression r) => Arithmetic(OpName.Minus, r);
		public SqlExpression Times(SqlExpression r) => Arithmetic(OpName.Times, r);
		public SqlExpression Div(SqlExpression r) => Arithmetic(OpName.Divide, r);
		public SqlExpression Mod(SqlExpression r) => Arithmetic(OpName.Modulus, r);
		/// <summary>
		/// CASE on this value: caselist holds (match, value) pairs and an optional trailing ELSE value; a constant true
		/// operand makes each match a condition (see Select).
		/// </summary>
		public SqlExpression Case(params SqlExpression[] caselist) {
			// The values are the second of each (match, value) pair and the trailing ELSE value.
			var values = caselist.Where((e, i) => i % 2 == 1 || i == caselist.Length - 1);
			TypeInfo t = values.Skip(1).Aggregate(values.First().ResultType, (a, e) => a.UnionCompatible(e.ResultType));
			// Without an ELSE an unmatched case gives NULL.
			return new SqlExpression(OpName.Case, this, caselist, Nullable(t, caselist.Length > 1 && caselist.Length % 2 == 0));
		}
		#endregion
		#region Node contents
		public readonly OpName Op;
		private readonly object pLeft;
		private readonly object pRight;
		public readonly TypeInfo ResultType;
		public SqlExpression Left => (SqlExpression)pLeft;
		public SqlExpression Right => (SqlExpression)pRight;
		public SqlExpression LeftIfExpr => pLeft as SqlExpression;
		public SqlExpression RightIfExpr => pRight as SqlExpression;
		public object ConstantVal => pLeft;
		public DBI_Path Path => (DBI_Path)pLeft;
		public int OuterScopeDistance => (int)pRight;
		/// <summary>
		/// The name a select-list item gets: the alias of an As, or the referenced column's name for a path.
		/// </summary>
		public string ColumnName => Op == OpName.As ? (string)pRight : Op == OpName.Path ? Path.ReferencedColumn.Name : null;
		public TypeInfo SpecifiedType => (TypeInfo)pRight;
		public bool Distinct => (bool)pRight;
		public ICallable CLRCallee => (ICallable)pLeft;
		public SqlExpression[] CLRArglist => (SqlExpression[])pRight;
		public SqlExpression[] Caselist => (SqlExpression[])pRight;
		public SelectSpecification Subqueryval => (SelectSpecification)pLeft;
		public object CustomLeafValue => pLeft;
		public Source DataFlowSourceval => (Source)pLeft;
		public ParameterSpecification Parameterval => (ParameterSpecification)pLeft;
		public DBI_Table TableToCount => (DBI_Table)pLeft;
		public bool IsConstant(out object val) {
			val = Op == OpName.Constant ? pLeft : null;
			return Op == OpName.Constant;
		}
		/// <summary>
		/// True if this is a constant equal to result.
		/// </summary>
		public bool IsConstant(object result) {
			return IsConstant(out object val) && object.Equals(val, result);
		}
		private IEnumerable<SqlExpression> Operands {
			get {
				if (pLeft is SqlExpression l)
					yield return l;
				if (pRight is SqlExpression r)
					yield return r;
				if (pRight is SqlExpression[] list)
					foreach (var e in list)
						yield return e;
			}
		}
		public string DebugText {
			get {
				switch (Op) {
				case OpName.Constant:
					return pLeft == null ? "null" : pLeft is string s ? "'" + s + "'" : pLeft.ToString();
				case OpName.Path:
					return Path.ToString();
				case OpName.CustomLeafNode:
				case OpName.Literal:
				case OpName.CountRows:
					return Strings.IFormat("{0}({1})", Op, pLeft);
				default:
					return Strings.IFormat("{0}({1})", Op, string.Join(", ", Operands.Select(e => e.DebugText)));
				}
			}
		}
		public override string ToString() {
			return DebugText;
		}
		#endregion
		#region Traversal
		/// <summary>
		/// Rebuild the tree bottom up, replacing each node for which replace returns non-null (its operands are then not visited).
		/// currentScopeDepth grows by one inside each subquery.
		/// </summary>
		public SqlExpression TraverseWithReplacement(Func<SqlExpression, int, SqlExpression> replace, int currentScopeDepth = 0) {
			var res = replace(this, currentScopeDepth);
			if (res != null)
				return res;
			object l = pLeft, r = pRight;
			if (l is SqlExpression le)
				l = le.TraverseWithReplacement(replace, currentScopeDepth);
			else if (l is SelectSpecification q)
				l = Traverse(q, replace, currentScopeDepth + 1);
			if (r is SqlExpression re)
				r = re.TraverseWithReplacement(replace, currentScopeDepth);
			else if (r is SqlExpression[] list) {
				var nl = list.Select(e => e.TraverseWithReplacement(replace, currentScopeDepth)).ToArray();
				if (nl.Where((e, i) => e != list[i]).Any())
					r = nl;
			}
			return l == pLeft && r == pRight ? this : new SqlExpression(Op, l, r, ResultType);
		}
		private static SelectSpecification Traverse(SelectSpecification q, Func<SqlExpression, int, SqlExpression> replace, int depth) {
			Func<SqlExpression, SqlExpression> map = e => e?.TraverseWithReplacement(replace, depth);
			var columns = q.Columns.Select(map).ToArray();
			var filter = map(q.Filter);
			var grouping = q.Grouping?.Select(map).ToArray();
			var sorting = q.Sorting?.Select(k => new SortKey<SqlExpression>(map(k.Value), k.Descending)).ToArray();
			var top = map(q.TopExpression);
			if (filter == q.Filter && top == q.TopExpression && columns.SequenceEqual(q.Columns) && (grouping == null || grouping.SequenceEqual(q.Grouping))
					&& (sorting == null || sorting.Select(k => k.Value).SequenceEqual(q.Sorting.Select(k => k.Value))))
				return q;
			var res = new SelectSpecification(columns, filter, grouping).SetTop(top).SetDistinct(q.Distinct);
			if (sorting != null)
				res.SetSort(sorting);
			return res;
		}
		public SqlExpression TransformLeafNodes(ILeafTransformation t, int currentScopeDepth = 0) {
			return TraverseWithReplacement((node, depth) => {
				switch (node.Op) {
				case OpName.Path:
					return t.Path(node.Path, depth, depth - node.OuterScopeDistance);
				case OpName.CustomLeafNode:
					return t.CustomLeafNode(node.CustomLeafValue, node.ResultType, depth);
				case OpName.DataFlowSource:
					return t.DataFlowSource(node.DataFlowSourceval, depth);
				default:
					return null;
				}
			}, currentScopeDepth);
		}
		/// <summary>
		/// Replace the nodes found as keys of the dictionary (using its comparer) by their values.
		/// </summary>
		public SqlExpression SubstituteNodes(IDictionary<SqlExpression, SqlExpression> substitutions) {
			return TraverseWithReplacement((node, depth) => substitutions.TryGetValue(node, out SqlExpression res) ? res : null);
		}
		/// <summary>
		/// The pairs of corresponding nodes (first from a, then from b) where the two trees differ; empty if they are equal.
		/// </summary>
		public static List<KeyValuePair<SqlExpression, SqlExpression>> CompareExpressions(SqlExpression a, SqlExpression b) {
			var result = new List<KeyValuePair<SqlExpression, SqlExpression>>();
			Compare(a, b, result);
			return result;
		}
		private static void Compare(SqlExpression a, SqlExpression b, List<KeyValuePair<SqlExpression, SqlExpression>> result) {
			if (a == b)
				return;
			if (a == null || b == null || a.Op != b.Op || !SameNonOperand(a.pLeft, b.pLeft) || !SameNonOperand(a.pRight, b.pRight)
					|| (a.pRight is SqlExpression[] al && al.Length != ((SqlExpression[])b.pRight).Length)) {
				result.Add(new KeyValuePair<SqlExpression, SqlExpression>(a, b));
				return;
			}
			var bOperands = b.Operands.ToArray();
			int i = 0;
			foreach (var e in a.Operands)
				Compare(e, bOperands[i++], result);
		}
		private static bool SameNonOperand(object a, object b) {
			if (a is SqlExpression || a is SqlExpression[])
				return b is SqlExpression || b is SqlExpression[];
			if (a is SelectSpecification qa && b is SelectSpecification qb)
				return SelectSpecification.EqualityComparer.Instance.Equals(qa, qb);
			return object.Equals(a, b);
		}
		public class EqualityComparer : IEqualityComparer<SqlExpression>, IEqualityComparer {
			private EqualityComparer() {
			}
			public static readonly EqualityComparer Instance = new EqualityComparer();
			public bool Equals(SqlExpression x, SqlExpression y) {
				return x == null ? y == null : y != null && CompareExpressions(x, y).Count == 0;
			}
			public int GetHashCode(SqlExpression obj) {
				int h = obj.Op.GetHashCode();
				foreach (var e in obj.Operands)
					h = h * 31 + GetHashCode(e);
				if (!(obj.pLeft is SqlExpression) && !(obj.pLeft is SelectSpecification) && obj.pLeft != null)
					h ^= obj.pLeft.GetHashCode();
				return h;
			}
			bool IEqualityComparer.Equals(object x, object y) {
				return x is SqlExpression || y is SqlExpression ? Equals(x as SqlExpression, y as SqlExpression) : object.Equals(x, y);
			}
			int IEqualityComparer.GetHashCode(object obj) {
				return obj is SqlExpression e ? GetHashCode(e) : obj.GetHashCode();
			}
		}
		public class SortKeyEqualityComparer : IEqualityComparer<SortKey<SqlExpression>>, IEqualityComparer {
			private SortKeyEqualityComparer() {
			}
			public static readonly SortKeyEqualityComparer Instance = new SortKeyEqualityComparer();
			public bool Equals(SortKey<SqlExpression> x, SortKey<SqlExpression> y) {
				return x.Descending == y.Descending && EqualityComparer.Instance.Equals(x.Value, y.Value);
			}
			public int GetHashCode(SortKey<SqlExpression> obj) {
				return EqualityComparer.Instance.GetHashCode(obj.Value) ^ obj.Descending.GetHashCode();
			}
			bool IEqualityComparer.Equals(object x, object y) {
				return Equals((SortKey<SqlExpression>)x, (SortKey<SqlExpression>)y);
			}
			int IEqualityComparer.GetHashCode(object obj) {
				return GetHashCode((SortKey<SqlExpression>)obj);
			}
		}
		#endregion
		#region Evaluation in the CLR
		/// <summary>
		/// Evaluate the expression on the client, with SQL NULL semantics (null is unknown). Paths, subqueries and
		/// server-only operations cannot be evaluated; map them to sources or constants first.
		/// </summary>
		public object Evaluate() {
			switch (Op) {
			case OpName.Constant:
				return pLeft;
			case OpName.DataFlowSource:
				return DataFlowSourceval.GetValue();
			case OpName.Now:
				return ResultType.ClosestValueTo(DateTime.Now);
			case OpName.NewId:
				return Guid.NewGuid();
			case OpName.IsNull:
				return Left.Evaluate() == null;
			case OpName.IsNotNull:
				return Left.Evaluate() != null;
			case OpName.IsTrue:
				return Left.Evaluate() is bool bt && bt;
			case OpName.IsFalse:
				return Left.Evaluate() is bool bf && !bf;
			case OpName.Not: {
					var v = (bool?)Left.Evaluate();
					return v.HasValue ? (object)!v.Value : null;
				}
			case OpName.And: {
					var l = (bool?)Left.Evaluate();
					if (l == false)
						return false;
					var r = (bool?)Right.Evaluate();
					return r == false ? false : l == null || r == null ? null : (object)true;
				}
			case OpName.Or: {
					var l = (bool?)Left.Evaluate();
					if (l == true)
						return true;
					var r = (bool?)Right.Evaluate();
					return r == true ? true : l == null || r == null ? null : (object)false;
				}
			case OpName.As:
				return Left.Evaluate();
			case OpName.Cast: {
					var v = Left.Evaluate();
					return v == null ? null : ResultType.ClosestValueTo(v);
				}
			case OpName.Call: {
					var args = CLRArglist.Select(a => a.Evaluate()).ToArray();
					if (CLRCallee is CLRCallable c)
						return c.Function(args);
					break;
				}
			case OpName.Case: {
					var match = Left.IsConstant(true) ? (object)true : Left.Evaluate();
					var list = Caselist;
					int i;
					for (i = 1; i < list.Length; i += 2) {
						var when = list[i - 1].Evaluate();
						if (match != null && when != null && (Left.IsConstant(true) ? (bool)when : list[i - 1].ResultType.GenericEquals(match, when)))
							return list[i].Evaluate();
					}
					return i == list.Length ? list[i - 1].Evaluate() : null;
				}
			case OpName.Negate:
			case OpName.Lower: {
					var v = Left.Evaluate();
					return v == null ? null : Op == OpName.Lower ? ((string)v).ToLower() : -(dynamic)v;
				}
			case OpName.Equals:
			case OpName.NotEquals:
			case OpName.Less:
			case OpName.Greater:
			case OpName.LessEq:
			case OpName.GreaterEq:
			case OpName.Like:
			case OpName.In:
			case OpName.Plus:
			case OpName.Minus:
			case OpName.Times:
			case OpName.Divide:
			case OpName.Modulus: {
					var l = Left.Evaluate();
					var r = Right.Evaluate();
					if (l == null || r == null)
						return null;
					var t = Left.ResultType;
					switch (Op) {
					case OpName.Equals:
						return t.GenericEquals(l, r);
					case OpName.NotEquals:
						return !t.GenericEquals(l, r);
					case OpName.Less:
						return t.GenericGreaterThan(r, l);
					case OpName.Greater:
						return t.GenericGreaterThan(l, r);
					case OpName.LessEq:
						return !t.GenericGreaterThan(l, r);
					case OpName.GreaterEq:
						return !t.GenericGreaterThan(r, l);
					case OpName.Like:
						return LikePattern((string)r).IsMatch((string)l);
					case OpName.In:
						return ((IEnumerable)r).Cast<object>().Any(e => t.GenericEquals(l, e));
					case OpName.Plus:
						return (dynamic)l + (dynamic)r;
					case OpName.Minus:
						return (dynamic)l - (dynamic)r;
					case OpName.Times:
						return (dynamic)l * (dynamic)r;
					case OpName.Divide:
						return (dynamic)l / (dynamic)r;
					default:
						return (dynamic)l % (dynamic)r;
					}
				}
			}
			throw new GeneralException(KB.K("Expression operation {0} cannot be evaluated"), Op);
		}
		/// <summary>
		/// The regular expression for an SQL LIKE pattern (% any run, _ any character, [...] a character class), case-insensitive
		/// as with the server's collation.
		/// </summary>
		private static Regex LikePattern(string pattern) {
			var sb = new StringBuilder("^");
			for (int i = 0; i < pattern.Length; ++i) {
				char c = pattern[i];
				int close;
				if (c == '%')
					sb.Append(".*");
				else if (c == '_')
					sb.Append('.');
				else if (c == '[' && (close = pattern.IndexOf(']', i + 1)) > i + 1) {
					var set = pattern.Substring(i + 1, close - i - 1);
					sb.Append(set == "[" ? "\\[" : "[" + (set[0] == '^' ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Replace("\\-", "-") + "]");
					i = close;
				}
				else
					sb.Append(Regex.Escape(c.ToString()));
			}
			return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}
		/// <summary>
		/// A data-flow source whose value is this expression evaluated at the time of asking.
		/// </summary>
		public Source GetSource() {
			return new EvaluatingSource(this);
		}
		private class EvaluatingSource : Source {
			public EvaluatingSource(SqlExpression expr) {
				Expr = expr;
			}
			private readonly SqlExpression Expr;
			public object GetValue() {
				return Expr.Evaluate();
			}
			public TypeInfo TypeInfo => Expr.ResultType;
		}
		#endregion
	}
}
