using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class provides an expression that is attached to a layout to present
	/// a data control (UIDataDisplay, UIDataEntry, ...) where the data values
	/// are produced by evaluating an SQL Expression in an SQL query.
	///
	/// The expression must be the child of a TblTableExprNode or else TblNoRecordNode in the layout tree.
	/// </summary>
	public class TblServerExprNode : TblLeafNode {
		/// <summary>
		/// This is the main constructor meant for users of this class.
		/// </summary>
		/// <param name="label">Label to place on the control.</param>
		/// <param name="expr">The Expression used to compute the value. The TypeInfo of the expression supplies the display TypeInfo.</param>
		/// <param name="hiddenExpr">An optional hidden expression.</param>
		/// <param name="attrs">Attributes for the node (NonDefaultCol(), ...)</param>
		public static TblServerExprNode New(Key label, SqlExpression expr, SqlExpression hiddenExpr, params TblLayoutNode.ICtorArg[] attrs) {
			// The node is only usable under a TblTableExprNode or TblNoRecordNode, since the
			// expression is evaluated inside that parent's query.
			return new TblServerExprNode(label, expr, hiddenExpr, attrs);
		}
		/// <summary>
		/// This method is like the above with no hiddenExpr.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="expr"></param>
		/// <param name="attrs"></param>
		/// <returns></returns>
		public static TblServerExprNode New(Key label, SqlExpression expr, params TblLayoutNode.ICtorArg[] attrs) {
			// HiddenExpression stays null on this path, so code that reads it must handle null.
			return new TblServerExprNode(label, expr, null, attrs);
		}
		/// <summary>
		/// This constructor records the expression and the optional hidden expression.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="expr"></param>
		/// <param name="hiddenExpr"></param>
		/// <param name="attrs"></param>
		protected TblServerExprNode(Key label, SqlExpression expr, SqlExpression hiddenExpr, params TblLayoutNode.ICtorArg[] attrs)
			: base(label, attrs) {
			// Expression is not checked for null here, but ReferencedType dereferences it, so a
			// null expr fails only when the type is first asked for.
			Expression = expr;
			HiddenExpression = hiddenExpr;
		}

		/// <summary>
		/// This override is to construct a new instance of the same type. This is used by CloneWithChanges to create the new instance.
		/// </summary>
		/// <returns></returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// Attributes are left out because the clone machinery applies them; the expressions
			// are shared with the clone, not copied.
			return new TblServerExprNode(Label, Expression, HiddenExpression);
		}
		/// <summary>
		/// {@summary start}
		/// This method clones the current node, making some modifications.
		/// {@summary end}
		/// </summary>
		/// <param name="changes"></param>
		/// <returns></returns>
		public new TblServerExprNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget builds a TblServerExprNode.
			return (TblServerExprNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// {@summary}
		/// Same as Expression.ResultType.
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// The display type always follows the SQL expression, so changing the expression's
				// result type changes the control that gets built.
				return Expression.ResultType;
			}
		}
		/// <summary>
		/// {@serverexpr}
		/// This is the SQL expression providing the value to the control. The type of
		/// the expression supplies the type of the displayed value.
		/// {@end}
		/// </summary>
		public readonly SqlExpression Expression;
		/// <summary>
		/// This may be null, since the shorter New overload passes null for it.
		/// </summary>
		public readonly SqlExpression HiddenExpression;
	}
}
