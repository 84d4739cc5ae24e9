using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class provides an expression that is attached to a layout where the displayed value
	/// is produced by a TblQueryValue.
	///
	/// The expression must be the child of a TblTableExprNode or else TblNoRecordNode in the layout tree.
	/// </summary>
	public class TblQueryValueNode : TblLeafNode {
		/// <summary>
		/// This is the main constructor meant for users of this class.
		/// </summary>
		/// <param name="label">Label to place on the control.</param>
		/// <param name="expr">The QueryValue used to compute the value. The TypeInfo of the expression supplies the display TypeInfo.</param>
		/// <param name="hiddenExpr">An optional hidden expression.</param>
		/// <param name="attrs">Attributes for the node (NonDefaultCol(), ...)</param>
		public static TblQueryValueNode New(Key label, TblQueryValue expr, TblQueryValue hiddenExpr, params TblLayoutNode.ICtorArg[] attrs) {
			// The node is only usable under a TblTableExprNode or TblNoRecordNode, which supplies
			// the query the value is computed in.
			return new TblQueryValueNode(label, expr, hiddenExpr, attrs);
		}
		/// <summary>
		/// This method is like the above with no hiddenExpr.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="expr"></param>
		/// <param name="attrs"></param>
		/// <returns></returns>
		public static TblQueryValueNode New(Key label, TblQueryValue expr, params TblLayoutNode.ICtorArg[] attrs) {
			// HiddenExpression stays null on this path, so code that reads it must handle null.
			return new TblQueryValueNode(label, expr, null, attrs);
		}
		/// <summary>
		/// This constructor records the expression and the optional hidden expression.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="expr"></param>
		/// <param name="hiddenExpr"></param>
		/// <param name="attrs"></param>
		protected TblQueryValueNode(Key label, TblQueryValue expr, TblQueryValue hiddenExpr, params TblLayoutNode.ICtorArg[] attrs)
			: base(label, attrs) {
			// Expression is not checked for null here, but ReferencedType calls into it, so a null
			// expr fails only when the type is first asked for.
			Expression = expr;
			HiddenExpression = hiddenExpr;
		}

		/// <summary>
		/// This override is to construct a new instance of the same type. This is used by CloneWithChanges to create the new instance.
		/// </summary>
		/// <returns></returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// Attributes are left out because the clone machinery applies them. A subclass that
			// does not override this gets cloned as a plain TblQueryValueNode.
			return new TblQueryValueNode(Label, Expression, HiddenExpression);
		}
		/// <summary>
		/// {@summary start}
		/// This method clones the current node, making some modifications.
		/// {@summary end}
		/// </summary>
		/// <param name="changes"></param>
		/// <returns></returns>
		public new TblQueryValueNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			// The cast holds only while MakeNewCloneTarget returns this type or a subclass of it.
			return (TblQueryValueNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// {@summary}
		/// Same as Expression.GetTypeInfo().
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// The type is worked out on each read, so the display type always follows the
				// current Expression.
				return Expression.GetTypeInfo();
			}
		}
		/// <summary>
		/// {@serverexpr}
		/// This is the query value providing the value to the control. Its type
		/// supplies the type of the displayed value.
		/// {@end}
		/// </summary>
		public readonly TblQueryValue Expression;
		/// <summary>
		/// This may be null, since the shorter New overload passes null for it.
		/// </summary>
		public readonly TblQueryValue HiddenExpression;
	}
}
