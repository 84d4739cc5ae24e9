using System;
using System.Data;
using System.Linq;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Xunit;

namespace Dalsavik.Tests {
	public class SqlExpressionTests {
		static readonly DBI_Table Item = MakeTable();
		static DBI_Table MakeTable() {
			var t = new DBI_Database().Tables.Add("Item");
			foreach (var f in new[] { ("Code", (TypeInfo)StringTypeInfo.Universe), ("Active", BoolTypeInfo.Universe), ("Quantity", IntegralTypeInfo.Universe), ("Since", DateTimeTypeInfo.Universe) }) {
				var c = t.Fields.Add(f.Item1);
				c.ReadType = c.WriteType = f.Item2;
			}
			return t;
		}
		static SqlExpression Field(string name) => new SqlExpression(new DBI_Path(Item.Columns[name]));

		/// <summary>
		/// The filters a browser's field filters build (equality, ranges, flags, nulls, dates, combinations) select the expected rows of a DataTable
		/// through the text SqlExpression.DataTableUnparser makes of them.
		/// </summary>
		[UIFact]
		public void BrowserFiltersSelectDataTableRows() {
			var t = new DataTable();
			t.Columns.Add("Code", typeof(string));
			t.Columns.Add("Active", typeof(bool));
			t.Columns.Add("Quantity", typeof(int));
			t.Columns.Add("Since", typeof(DateTime));
			t.Rows.Add("O'Neil", true, 5, new DateTime(2024, 3, 15, 10, 0, 0));
			t.Rows.Add("Smith", false, 7, new DateTime(2024, 3, 16));
			t.Rows.Add(null, null, 9, null);
			var code = Field("Code");
			var quantity = Field("Quantity");
			Func<SqlExpression, string> selected = filter => string.Join(",", t.Select(new ColumnExpressionUnparser().UnParse(filter)).Select(r => (int)r["Quantity"]).OrderBy(q => q));
			Assert.Equal("5", selected(SqlExpression.Constant("O'Neil").Eq(code)));
			Assert.Equal("5,7", selected(SqlExpression.And(quantity.GEq(SqlExpression.Constant(5)), quantity.LEq(SqlExpression.Constant(7)))));
			Assert.Equal("5", selected(Field("Active").IsTrue()));
			Assert.Equal("7", selected(code.IsNotNull().And(Field("Active").IsFalse())));
			Assert.Equal("9", selected(code.IsNull()));
			Assert.Equal("7,9", selected(code.Like(SqlExpression.Constant("Sm%")).Or(quantity.Gt(SqlExpression.Constant(8)))));
			Assert.Equal("7", selected(Field("Since").GEq(SqlExpression.Constant(new DateTime(2024, 3, 16)))));
			Assert.Equal("5", selected(Field("Since").Eq(SqlExpression.Constant(new DateTime(2024, 3, 15, 10, 0, 0)))));
			Assert.Equal("7", selected(Field("Since").Gt(SqlExpression.Constant(new DateTime(2024, 3, 15, 10, 0, 0).AddTicks(1)))));
			Assert.Equal("7", selected(code.Eq(SqlExpression.Constant("O'Neil")).Not().And(code.IsNotNull())));
		}

		static readonly SqlExpression.CLRCallable MatchStringAnywhere = new SqlExpression.CLRCallable(args => args[1] != null && ((string)args[1]).ToLower().Contains(((string)args[0]).ToLower()), BoolTypeInfo.NonNullUniverse);
		class ToSource : SqlExpression.ILeafTransformation {
			public Source Value;
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo resultType, int currentScopeDepth) => new SqlExpression(Value);
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) => null;
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) => null;
		}
		/// <summary>
		/// A browser's client-side filter: a search template is filled in, its custom leaf is mapped to the row's value source, and the
		/// resulting source evaluates the filter with SQL null semantics as the value changes.
		/// </summary>
		[UIFact]
		public void ClientSideFilterEvaluatesAgainstSource() {
			var source = SqlExpression.Object(ObjectTypeInfo.Universe, "Source");
			var value = SqlExpression.Object(ObjectTypeInfo.Universe, "Value");
			var template = SqlExpression.Call(MatchStringAnywhere, value, source).Not().Or(SqlExpression.CustomLeafNode("Code", StringTypeInfo.Universe).IsNull());
			var filter = template.SubstituteNodes(new System.Collections.Generic.Dictionary<SqlExpression, SqlExpression>(SqlExpression.EqualityComparer.Instance) {
				{ value, SqlExpression.Constant("MIT") }, { source, SqlExpression.CustomLeafNode("Code", StringTypeInfo.Universe) } });
			Assert.Equal(new[] { value, source }, SqlExpression.CompareExpressions(template, filter).Select(p => p.Key));
			var row = new StoredValue(StringTypeInfo.Universe, "Smith");
			var result = filter.TransformLeafNodes(new ToSource { Value = row }).GetSource();
			Assert.Equal(false, result.GetValue());
			row.SetValue("Jones");
			Assert.Equal(true, result.GetValue());
			row.SetValue(null);
			Assert.Equal(true, result.GetValue());
			Assert.Null(SqlExpression.Constant(null, IntegralTypeInfo.Universe).Eq(SqlExpression.Constant(1)).And(SqlExpression.True).Evaluate());
		}
	}
}
