using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// A TblReportQueryValue is a single item of a Server Query table.
	/// </summary>
	public abstract class TblReportQueryValue {
		/// <summary>
		/// Return the type of the value this item produces.
		/// </summary>
		public abstract TypeInfo GetTypeInfo();
	}

	/// <summary>
	/// Query values that are associated with a query to be run against the server.
	/// </summary>
	public abstract class TblReportServerQueryValue : TblReportQueryValue {
	}

	/// <summary>
	/// A TblReportQueryValue that is simply a path.
	/// </summary>
	public class TblReportQueryPath : TblReportServerQueryValue {
		public readonly DBI_Path Path;

		public TblReportQueryPath(DBI_Path p) {
			Path = p;
		}

		public override TypeInfo GetTypeInfo() {
			// Uses the effective type of the column the path ends at, not the type of the path's
			// start.
			return Path.ReferencedColumn.EffectiveType;
		}
	}

	/// <summary>
	/// A TblReportQueryValue that is simply an SQL Expression
	/// </summary>
	public class TblReportQueryExpression : TblReportServerQueryValue {
		public readonly SqlExpression Expr;

		public TblReportQueryExpression(SqlExpression e) {
			Expr = e;
		}
		public override TypeInfo GetTypeInfo() {
			return Expr.ResultType;
		}
	}

	/// <summary>
	/// A client-evaluated expression that takes a set of server Query values as input.
	/// </summary>
	public class TblReportQueryCalculation : TblReportQueryValue {
		/// <summary>
		/// This class (the TblReportQueryCalculation class) captures the set of inputs in given order, like Path
		/// and Expression; therefore you need a delegate to process a client-received array of output values
		/// to produce the desired result.
		/// </summary>
		/// <param name="inputs"></param>
		/// <returns></returns>
		public delegate object ClientExpressionEvaluatorDelegate(object[] inputs);
		/// <summary>
		/// Returns evaluator given reportLogic for state (about units settings and culture
		/// </summary>
		/// <param name="reportLogic"></param>
		/// <returns></returns>
		public delegate ClientExpressionEvaluatorDelegate ClientExpressionEvaluatorProviderDelegate(ReportViewLogic reportLogic);
		public readonly ClientExpressionEvaluatorProviderDelegate ClientExpressionEvaluatorProvider;
		/// <summary>
		/// The type of the value produced by the client evaluation.
		/// </summary>
		readonly TypeInfo ResultType;
		/// <summary>
		/// Inputs are the Query values that provide the data to process.
		/// </summary>
		public readonly TblReportServerQueryValue[] Inputs;

		/// <summary>
		/// Supply a set of Query values to pass to the client and a delegate to
		/// perform the client processing.
		/// </summary>
		/// <param name="clientExpressionEvaluatorProvider"></param>
		/// <param name="resultType"></param>
		/// <param name="inputs"></param>
		public TblReportQueryCalculation(ClientExpressionEvaluatorProviderDelegate clientExpressionEvaluatorProvider, TypeInfo resultType, params TblReportServerQueryValue[] inputs) {
			this.ClientExpressionEvaluatorProvider = clientExpressionEvaluatorProvider;
			// Evaluators receive the fetched values in this order, so the order of inputs is part
			// of the contract with the delegate.
			this.Inputs = inputs;
			this.ResultType = resultType;
		}
		/// <summary>
		/// Wraps a fixed evaluator in a provider that ignores the report logic, so callers without
		/// culture or unit needs skip the extra level.
		/// </summary>
		public TblReportQueryCalculation(ClientExpressionEvaluatorDelegate clientExpressionEvaluator, TypeInfo resultType, params TblReportServerQueryValue[] inputs) : this(delegate(ReportViewLogic reportLogic) { return clientExpressionEvaluator; },resultType, inputs) {
		}
		public override TypeInfo GetTypeInfo() {
			return ResultType;
		}
	}

	public class TblReportServerExprNode : TblLeafNode {
		public readonly SqlExpression Expression;
		public readonly SqlExpression HiddenExpression;
		public static TblReportServerExprNode New(Key label, SqlExpression expr, SqlExpression hiddenExpr, params ICtorArg[] attrs) {
			return new TblReportServerExprNode(label, expr, hiddenExpr, attrs);
		}
		public static TblReportServerExprNode New(Key label, SqlExpression expr, params ICtorArg[] attrs) {
			// Leaves HiddenExpression null, so code reading it must allow for a node without a
			// hidden value.
			return new TblReportServerExprNode(label, expr, null, attrs);
		}
		protected TblReportServerExprNode(Key label, SqlExpression expr, SqlExpression hiddenExpr, params ICtorArg[] attrs)
			: base(label, attrs) {
			this.Expression = expr;
			this.HiddenExpression = hiddenExpr;
		}
		/// <summary>
		/// The clone target is built from label and expressions only; the other attributes are
		/// applied afterward by the base clone logic.
		/// </summary>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// HiddenExpression is carried over so a clone keeps its hidden value even when no
			// change touches it.
			return new TblReportServerExprNode(this.Label, this.Expression, this.HiddenExpression);
		}
		/// <summary>
		/// Hides the base method only to return the derived type; the cast holds because
		/// MakeNewCloneTarget builds this type.
		/// </summary>
		public new TblReportServerExprNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblReportServerExprNode)base.CloneWithChanges(changes);
		}
		public override TypeInfo ReferencedType {
			get {
				// The node's type is the expression's result type, so Expression must not be null.
				return Expression.ResultType;
			}
		}
	}

	public class TblReportQueryValueNode : TblLeafNode {
		public readonly TblReportQueryValue Expression;
		public readonly TblReportQueryValue HiddenExpression;
		public static TblReportQueryValueNode New(Key label, TblReportQueryValue expr, TblReportQueryValue hiddenExpr, params ICtorArg[] attrs) {
			return new TblReportQueryValueNode(label, expr, hiddenExpr, attrs);
		}
		public static TblReportQueryValueNode New(Key label, TblReportQueryValue expr, params ICtorArg[] attrs) {
			return new TblReportQueryValueNode(label, expr, null, attrs);
		}
		protected TblReportQueryValueNode(Key label, TblReportQueryValue expr, TblReportQueryValue hiddenExpr, params ICtorArg[] attrs)
			: base(label, attrs) {
			this.Expression = expr;
			this.HiddenExpression = hiddenExpr;
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			return new TblReportQueryValueNode(this.Label, this.Expression, this.HiddenExpression);
		}
		public new TblReportQueryValueNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblReportQueryValueNode)base.CloneWithChanges(changes);
		}
		public override TypeInfo ReferencedType {
			get {
				// For a calculation this is its declared result type, not the type of any input.
				return Expression.GetTypeInfo();
			}
		}
	}

	/// <summary>
	/// Examine a DBI_Path and produce a TblReportQueryCalculation that will in turn produce a formatted value (as presented
	/// by a Formatter) from the DBI_Path value.
	/// </summary>
	public class TblReportClientTypeFormatterNode : TblReportQueryValueNode {
		public static TblReportClientTypeFormatterNode New(DBI_Path p, params ICtorArg[] attrs) {
			TypeFormatter tf = p.ReferencedType.GetTypeFormatter(Application.InstanceFormatCultureInfo);
			return new TblReportClientTypeFormatterNode(p, 
				new TblReportQueryCalculation(delegate(ReportViewLogic rl) {
					// The formatter is resolved once when the node is built, with the application
					// culture at that time; the reportLogic passed in is ignored, so later culture
					// changes do not reach this column.
					return delegate(object[] inputs) { return tf.Format(inputs[0]); };
				},
				 new StringTypeInfo(0, tf.SizingInformation.PreferredWidth.Value, 1, true, true,true), new TblReportQueryPath(p)), attrs);
		}
		protected TblReportClientTypeFormatterNode(DBI_Path p, TblReportQueryCalculation expr, params ICtorArg[] attrs):
			base(p.Key(), expr, null, attrs) {
		}
	}
}
