using System.Collections.Generic;
using System.Data;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// Drives the positioner chain a browser builds: a DataTable positioner, sorted by a key, filtered by a condition.
	/// </summary>
	public class DataFlowTests
	{
		readonly DataTable Table = new DataTable();
		readonly DataTablePositioner Rows;
		readonly Source Name, Amount;
		readonly SortingPositioner Sorter;
		readonly FilteringPositioner Browser;
		readonly List<string> Events = new List<string>();

		public DataFlowTests()
		{
			Table.Columns.Add("id", typeof(int)).ExtendedProperties["Type"] = IntegralTypeInfo.Universe;
			DataColumn name = Table.Columns.Add("name", typeof(string));
			name.ExtendedProperties["Type"] = StringTypeInfo.Universe;
			name.ExtendedProperties["FromDSType"] = (Dalsavik.Libraries.XAF.Database.Service.FromDSType)(v => v is System.DBNull ? null : v);
			Table.Columns.Add("amount", typeof(int)).ExtendedProperties["Type"] = IntegralTypeInfo.Universe;
			Table.PrimaryKey = new[] { Table.Columns[0] };
			Table.Rows.Add(1, "delta", 5);
			Table.Rows.Add(2, "alpha", 1);
			Table.Rows.Add(3, "charlie", 7);
			Table.Rows.Add(4, "bravo", 9);
			Table.AcceptChanges();
			Rows = new DataTablePositioner(Table);
			Name = Rows.GetDataColumnSource(Table.Columns[1]);
			Amount = Rows.GetDataColumnSource(Table.Columns[2]);
			Sorter = new SortingPositioner(Rows);
			Browser = new FilteringPositioner(Sorter, null);
			Sorter.KeyProvider = new KeyProviderFromSources(Name);
			Browser.FilterSource = new TransformingSource(BoolTypeInfo.Universe, Amount, v => v != null && (int)v > 2);
			Browser.Changed += (what, p) => Events.Add(what + " " + p?.Id);
		}

		string Shown()
		{
			var names = new List<string>();
			for (Position p = Browser.StartPosition.Next; !p.IsEnd; p = p.Next) {
				Browser.CurrentPosition = p;
				names.Add((string)Name.GetValue());
			}
			return string.Join(",", names);
		}

		[UIFact]
		public void BrowserSortsFiltersAndMoves()
		{
			Assert.Equal("bravo,charlie,delta", Shown());
			Browser.CurrentPosition = Browser.StartPosition.Next;
			Browser.CurrentPosition = Browser.CurrentPosition.Next;
			Assert.Equal("charlie", Name.GetValue());
			Browser.CurrentPosition = Browser.CurrentPosition.Previous;
			Assert.Equal("bravo", Name.GetValue());
			Assert.True(Browser.CurrentPosition.Previous.IsStart);
			Sorter.KeyProvider = new KeyProviderFromSources(new[] { new Dalsavik.Libraries.SortKey<Source>(Amount, true) });
			Assert.Equal("bravo,charlie,delta", Shown());
			Browser.CurrentPosition = Browser.PositionOfId(1);
			Assert.Equal(5, Amount.GetValue());
			Assert.True(Browser.CurrentPosition.Next.IsEnd);
		}

		[UIFact]
		public void ChangesReachTheBrowserInOrder()
		{
			Table.Rows.Find(1)["name"] = "aardvark";
			Table.AcceptChanges();
			Assert.Equal("aardvark,bravo,charlie", Shown());
			Assert.Contains("MovedAndChanged 1", Events);
			Events.Clear();
			Table.Rows.Add(5, "echo", 3);
			Table.Rows.Find(3)["amount"] = 0;
			Table.Rows.Find(2)["amount"] = 8;
			Table.Rows.Find(4).Delete();
			Table.AcceptChanges();
			Assert.Equal("aardvark,alpha,echo", Shown());
			Assert.Equal(new[] { "Changed 3", "Added 2", "Deleted 3", "Deleted 4", "Added 5" }, Events);
		}

		[UIFact]
		public void RowDroppedAtAResetComesBackWhenItPassesAgain()
		{
			int least = 2;
			Browser.FilterSource = new TransformingSource(BoolTypeInfo.Universe, Amount, v => v != null && (int)v > least);
			least = 6;
			Sorter.KeyProvider = new KeyProviderFromSources(Name);
			Assert.Equal("bravo,charlie", Shown());
			Assert.Null(Browser.PositionOfId(1));
			Table.Rows.Find(1)["amount"] = 8;
			Table.AcceptChanges();
			Assert.Equal("bravo,charlie,delta", Shown());
		}

		[UIFact]
		public void KeySearchFindsRunsOfEqualKeys()
		{
			Table.Rows.Add(5, null, 3);
			Table.Rows.Add(6, "charlie", 4);
			Table.AcceptChanges();
			Assert.Equal(5, Sorter.StartPosition.Next.Id);
			Assert.Equal(2, Sorter.PositionOfFirstGreater(new object[] { null }).Id);
			Position run = Sorter.PositionOfFirstGreaterOrEqual("charlie");
			Assert.Equal(new object[] { 3, 6 }, new[] { run.Id, run.Next.Id });
			Assert.Equal(1, Sorter.PositionOfFirstGreater("charlie").Id);
			Assert.Same(Sorter.EndPosition, Sorter.PositionOfFirstGreater("delta"));
		}
	}
}
