using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Xunit;

namespace Dalsavik.Tests {
	/// <summary>
	/// 012's search control, as the browsers' and report windows' filter tabs build it, in a window of the WinForms UI factory.
	/// </summary>
	public class BrowseTests {
		/// <summary>
		/// The search control reads a condition back into its rows (field picked from the tree, relation, parameter), gives it
		/// back unchanged and describes it with the parameter.
		/// </summary>
		[UIFact]
		public void SearchControlReadsBackItsCondition() {
			var app = OrganizationWindowTests.NewOrganizationApplication();
			var code = new SearchValue(GeneralKeyBuilder.T("Code"), null, new Libraries.TypeInfo.StringTypeInfo(1, 50, 0, false, false, false));
			var control = new SearchExpressionControl(app.GetInterface<UIFactory>(), null, new SearchValueProvider(new[] { code }), SearchExpressionControl.Context.Server);
			var condition = SqlExpression.CustomLeafNode(code).Like(SqlExpression.Constant("%B%")).And(SqlExpression.Constant(true));
			control.Value = condition;
			Assert.Null(control.ValueStatus);
			Assert.Empty(SqlExpression.CompareExpressions(condition, (SqlExpression)control.Value));
			Assert.Contains("%B%", control.SearchExpressionLongDescription);
		}
		/// <summary>
		/// A single condition, not ended by And true, reads into a row too.
		/// </summary>
		[UIFact]
		public void SearchControlReadsASingleCondition() {
			var app = OrganizationWindowTests.NewOrganizationApplication();
			var code = new SearchValue(GeneralKeyBuilder.T("Code"), null, new Libraries.TypeInfo.StringTypeInfo(1, 50, 0, false, false, false));
			var control = new SearchExpressionControl(app.GetInterface<UIFactory>(), null, new SearchValueProvider(new[] { code }), SearchExpressionControl.Context.Server);
			control.Value = SqlExpression.CustomLeafNode(code).Like(SqlExpression.Constant("%B%"));
			Assert.Null(control.ValueStatus);
			Assert.Contains("%B%", control.SearchExpressionLongDescription);
		}
	}
}
