using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Shows a column as text formatted on the client, sized to the formatter's preferred width.
	/// </summary>
	public class TblClientTypeFormatterNode : TblQueryValueNode {

		/// <summary>
		/// This method constructs a node whose value is the path's value formatted as text on the client.
		/// </summary>
		/// <param name="p">Value that will be shown in the list control</param>
		/// <param name="attrs">Attributes for the node (NonDefaultCol(), ...)</param>
		public static TblClientTypeFormatterNode New(DBI_Path p, params TblLayoutNode.ICtorArg[] attrs) {
			// The culture is read once here, so the formatter keeps it for the node's lifetime.
			TypeFormatter tf = p.ReferencedType.GetTypeFormatter(Application.InstanceFormatCultureInfo);
			return new TblClientTypeFormatterNode(
				p,
				new TblQueryCalculation(delegate(object[] inputs) {
					// inputs[0] comes from the one TblQueryPath for p in the inputs array.
					return tf.Format(inputs[0]);
				}
				, new StringTypeInfo(0, tf.SizingInformation.PreferredWidth.Value, 1, true, true, true), new TblQueryValue[] {new TblQueryPath(p) }),
				attrs);
		}

		/// <summary>
		/// The label is taken from the path's key, and there is never a hidden expression.
		/// </summary>
		protected TblClientTypeFormatterNode(DBI_Path p, TblQueryCalculation expr, params TblLayoutNode.ICtorArg[] attrs)
			: base(p.Key(), expr, null, attrs) {
		}
	}
}
