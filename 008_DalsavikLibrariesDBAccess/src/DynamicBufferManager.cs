using System;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries;
using System.Diagnostics;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using System.Data;
using static Dalsavik.Libraries.DBILibrary.Session;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Diagnostics;

namespace Dalsavik.Libraries.DBAccess {
	public class DynamicBufferManager: IDisposable {
		private readonly XAFDataSet dataSet;
		[Conditional("DEBUG")]
		public void SetDataSetName([Invariant] string name) {
			dataSet.DataSetName=name;
		}
		public const string DebugNewBrowserRefresh=null
#if DEBUG
	+"DynamicBufferManager.Refresh"
#endif
	;
		private readonly Dictionary<DBI_Table, TableNode> TableNodes=new Dictionary<DBI_Table, TableNode>();
		private readonly Dictionary<DBI_Variable, PVariableQuery> VariableNodes=new Dictionary<DBI_Variable, PVariableQuery>();
		private readonly List<Query> Queries=new List<Query>();
		public DynamicBufferManager(XAFClient session, DBI_Database schema, bool useCustomDataSet) {
			dataSet=useCustomDataSet ? XAFDataSet.NewCustomDataSet(schema, session) : XAFDataSet.New(schema, session);
			dataSet.CanSynchronizeRow=WantUpdateRecord;
			dataSet.RefreshView+=NeedFullRefresh;
		}
		public abstract class Query {
			public abstract bool OutOfDate {
				get;
			}
			public abstract void SetOutOfDate();
			public abstract bool KeepUpToDate {
				get;
				set;
			}
			public abstract void SetFilter(SqlExpression serverFilter);
			public abstract event GoingOutOfDateHandler GoingOutOfDate;
			public abstract DataTable DataTable {
				get;
			}
			public abstract void Delete();

		}
		private class PQuery: Query {
			private ulong pUpToDate = 1/*UpToDate*/;
			private bool pKeepUpToDate;
			private ulong RefreshToVersion;
			private readonly DynamicBufferManager Manager;
			public readonly TableNode Table;
			private SqlExpression pFilterExpression=null;
			private readonly bool ExactFilteringRequired;
			public PQuery(DynamicBufferManager manager, DBI_Table t, bool exactFilteringRequired, SqlExpression filterExpression) {
				Manager=manager;
				ExactFilteringRequired=exactFilteringRequired;
				FilterExpression=filterExpression==null ? SqlExpression.Constant(true) : filterExpression;
				if (!Manager.TableNodes.TryGetValue(t, out Table))
					Table=new TableNode(Manager,t);
				else if (ExactFilteringRequired||Table.Queries[0].ExactFilteringRequired)
					throw new System.Exception(GeneralKeyBuilder.I("Cannot have multiple queries on a table when some require exact filtering"));
				Manager.Queries.Add(this);
				Table.Queries.Add(this);
				for (int i=Table.Queries.Count-1; --i>=0; ) {
					if (!Table.Queries[i].OutOfDate&&Table.Queries[i].FilterExpression.IsConstant(true)) {
						// We don't need to SetOutOfDate because some other query has an up-to-date constant-true filter,
						// which even includes the table's join criteria.
						return;
					}
				}
				SetOutOfDate();
			}
			public override void Delete() {
				Manager.Queries.Remove(this);
				Table.Queries.Remove(this);
				if (Table.Queries.Count==0)
					Table.Delete();
			}
			public override bool KeepUpToDate {
				get {
					return pKeepUpToDate;
				}
				set {
					if (pKeepUpToDate==value)
						return;
					pKeepUpToDate=value;
					if (KeepUpToDate&&OutOfDate) {
						DeferredRefresh();
					}
				}
			}
			public override bool OutOfDate {
				get {
					return pUpToDate==0;
				}
			}
			public ulong UpToDateAsOf {
				get {
					return pUpToDate;
				}
			}
			public override void SetOutOfDate() {
				if (OutOfDate)
					return;
				pUpToDate=0;
				Manager.QueryGoingOutOfDate(this);
				GoingOutOfDate?.Invoke(this);
				if (pKeepUpToDate) {
					DeferredRefresh();
				}
			}
			// Set the filter to use on the server. It may be an exact match, or a superset of
			// the records required for this particular query.
			public override void SetFilter(SqlExpression serverFilter) {
				if (OutOfDate) {
					FilterExpression=serverFilter;
					return;
				}
				// Requires replacing the server filter value
				var oldFilter=FilterExpression;
				FilterExpression=serverFilter;
				if (!ExactFilteringRequired) {
					if (Table.LastQueryFilter.IsConstant(true)||FilterExpression.IsConstant(false))
						return;
				}
				SetOutOfDate();
			}
			public override event GoingOutOfDateHandler GoingOutOfDate;
			public override DataTable DataTable {
				get {
					return Table.TableSchema.GetDataTable(Manager.dataSet);
				}
			}
			// Called during the refresh process to set the up-to-date version number
			public bool SetUpToDate() {
				pUpToDate=RefreshToVersion;
				return pUpToDate>=Manager.dataSetSession.UpdateSequenceNumber;
			}
			public void StartRefresh() {
				RefreshToVersion=Manager.dataSetSession.UpdateSequenceNumber;
			}
			private void DeferredRefresh() {
				ImmediateRefresh();
			}
			// Refresh because the query went out of date or its KeepUpToDate property transitioned to true.
			private void ImmediateRefresh() {
				if (!pKeepUpToDate)
					return;
				if (!OutOfDate)
					return;
				Table.Refresh();
			}
			public SqlExpression FilterExpression {
				get {
					if (pFilterExpression==null)
						pFilterExpression=SqlExpression.Constant(true);
					return pFilterExpression;
				}
				set {
					pFilterExpression=value;
				}
			}
			[Flags]
			public enum FilterResult {
				Indeterminate=0,
				MustIncludeRecord=1,
				MustExcludeRecord=2,
				MustRefetch=4
			}
			// Classify the changed row and determine whether this Query wants it.
			public FilterResult TestChangedRow(DataRow row) {
				if (FilterExpression==null||FilterExpression.IsConstant(true))
					return FilterResult.MustIncludeRecord;
				if (FilterExpression.IsConstant(false)) {
					if (!ExactFilteringRequired)
						return FilterResult.Indeterminate;
					return FilterResult.MustExcludeRecord;
				}
				return FilterResult.MustRefetch;
			}
			public FilterResult TestUnknownRow() {
				if (FilterExpression==null||FilterExpression.IsConstant(true))
					return FilterResult.MustIncludeRecord;
				if (FilterExpression.IsConstant(false)) {
					if (!ExactFilteringRequired)
						return FilterResult.Indeterminate;
					return FilterResult.MustExcludeRecord;
				}
				return FilterResult.MustRefetch;
			}
		}
		private class PVariableQuery: Query {
			private ulong pUpToDate = 1/*UpToDate*/;
			private bool pKeepUpToDate;
			private ulong RefreshToVersion;
			private readonly DynamicBufferManager Manager;
			public readonly DBI_Variable VariableSchema;
			public PVariableQuery(DynamicBufferManager manager, DBI_Variable v) {
				Manager=manager;
				VariableSchema=v;
				Manager.dataSet.EnsureDataVariableExists(VariableSchema);
				Manager.VariableNodes[v]=this;
				Manager.Queries.Add(this);
				SetOutOfDate();
			}
			public override void Delete() {
				Manager.Queries.Remove(this);
				Manager.VariableNodes.Remove(VariableSchema);
			}
			public override bool KeepUpToDate {
				get {
					return pKeepUpToDate;
				}
				set {
					if (pKeepUpToDate==value)
						return;
					pKeepUpToDate=value;
					if (KeepUpToDate&&OutOfDate) {
						DeferredRefresh();
					}
				}
			}
			public override bool OutOfDate {
				get {
					return pUpToDate==0;
				}
			}
			public override void SetOutOfDate() {
				if (OutOfDate)
					return;
				pUpToDate=0;
				Manager.QueryGoingOutOfDate(this);
				GoingOutOfDate?.Invoke(this);
				if (pKeepUpToDate) {
					DeferredRefresh();
				}
			}
			public override void SetFilter(SqlExpression serverFilter) {
				SetOutOfDate();
			}
			public override event GoingOutOfDateHandler GoingOutOfDate;
			public override System.Data.DataTable DataTable => throw new System.Exception(GeneralKeyBuilder.I("The method or operation is not implemented."));
			// Make this OutOfDate if its current version is not the latest
			public void ConditionallySetOutOfDate() {
				if (pUpToDate<Manager.dataSetSession.UpdateSequenceNumber)
					SetOutOfDate();
			}
			public void SetUpToDate() {
				pUpToDate=RefreshToVersion;
			}
			public void StartRefresh() {
				RefreshToVersion=Manager.dataSetSession.UpdateSequenceNumber;
			}
			private void DeferredRefresh() {
				ImmediateRefresh();
			}
			// Refresh because the query went out of date or its KeepUpToDate property transitioned to true.
			private void ImmediateRefresh() {
				if (!pKeepUpToDate)
					return;
				if (!OutOfDate)
					return;
				StartRefresh();
				Manager.dataSetSession.ViewAdditionalVariables(Manager.dataSet, VariableSchema);
				SetUpToDate();
			}
			public bool WantUpdateTable() {
				return true;
			}

			public bool WantChangedRow(object rowId, RowChangeTypes changeType, DataRow row) {
				return Manager.DataSetSchema.VariablesTable.GetDataTable(Manager.dataSet).Rows.Find(rowId)!=null;
			}
		}
		// A ProxyQuery makes a normal query look like a particular instance that is sharing its contents with (many)
		// other instances.
		private class ProxyQuery: Query {
			private readonly DynamicBufferManager Manager;
			private readonly Query ProxyTarget;
			public ProxyQuery(DynamicBufferManager manager, Query proxyTarget) {
				Manager=manager;
				ProxyTarget=proxyTarget;
				ProxyTarget.GoingOutOfDate+=ProxyTarget_GoingOutOfDate;
				Manager.Queries.Add(this);
				if (proxyTarget.OutOfDate)
					Manager.QueryGoingOutOfDate(this);
			}
			public override void Delete() {
				ProxyTarget.GoingOutOfDate-=ProxyTarget_GoingOutOfDate;
				Manager.Queries.Remove(this);
				ProxyTarget.Delete();
			}
			public override bool KeepUpToDate {
				get {
					return ProxyTarget.KeepUpToDate;
				}
				set {
					ProxyTarget.KeepUpToDate=value;
				}
			}
			public override bool OutOfDate {
				get {
					return ProxyTarget.OutOfDate;
				}
			}
			public override void SetOutOfDate() {
				ProxyTarget.SetOutOfDate();
			}
			public override void SetFilter(SqlExpression serverFilter) {
				ProxyTarget.SetFilter(serverFilter);
			}
			public override event GoingOutOfDateHandler GoingOutOfDate;
			public override DataTable DataTable {
				get {
					return ProxyTarget.DataTable;
				}
			}
			private void ProxyTarget_GoingOutOfDate(Query q) {
				Manager.QueryGoingOutOfDate(this);
				GoingOutOfDate?.Invoke(this);
			}
		}
		public delegate void GoingOutOfDateHandler(Query sender);
		private void QueryGoingOutOfDate(Query q) {
			GoingOutOfDate?.Invoke(q);
		}
		public event GoingOutOfDateHandler GoingOutOfDate;
		private class TableNode {
			private DynamicBufferManager Manager;
			private System.Data.DataTable Table;
			public DBI_Table TableSchema;
			private SqlExpression pLastQueryFilter=SqlExpression.Constant(false);
			public List<PQuery> Queries=new List<PQuery>();
			public TableNode(DynamicBufferManager manager, DBI_Table t) {
				Manager=manager;
				TableSchema=t;
				Manager.TableNodes[t]=this;
				Manager.dataSet.EnsureDataTableExists(t);
				Table=t.GetDataTable(Manager.dataSet);
			}
			public void Delete() {
				Manager.TableNodes.Remove(TableSchema);
				Table.Clear();
				Manager.dataSet.Tables.Remove(Table);
			}
			// Calculate the Or of all query filters, use false if there are none.
			// We can stop as soon as we get to a constant-true filter.
			// We use this filter after we have updated the contents to reduce the number
			// of records being shared to just those that are necessary.
			public SqlExpression OverallFilter {
				get {
					// false Or f == f
					SqlExpression ret=SqlExpression.Constant(false);
					foreach (PQuery q in Queries) {
						ret=SqlExpression.Or(q.FilterExpression, ret);
						if (ret.IsConstant(true))
							break;
					}
					return ret;
				}
			}
			public SqlExpression LastQueryFilter {
				get {
					return pLastQueryFilter;
				}
			}
			public void Refresh() {
				using (new DebugTimer(Strings.IFormat("TableNode {0}.Refresh: clear, DB.View, Queries.SetUpToDate", TableSchema.Name))) {
					bool isUpToDate;
					do {
						isUpToDate=true;
						foreach (PQuery q in Queries) {
							q.StartRefresh();
						}
						Manager.dataSetSession.ViewOnlyRows(Manager.dataSet, TableSchema, pLastQueryFilter=OverallFilter, null, null);
						foreach (PQuery q in Queries) {
							if (!q.SetUpToDate())
								isUpToDate=false;
						}
					}
					while (!isUpToDate);
				}
			}
			public bool WantUpdateTable() {
				PQuery.FilterResult classification=PQuery.FilterResult.Indeterminate;
				// The classification will remain Indeterminate as long as there is at least one query
				// that passes an Indeterminate filter and nobody else will accept the row, or as long as
				// nobody is out of date (so it will be marked out-of-date and will be refetched).
				foreach (PQuery q in Queries) {
					if (!q.OutOfDate) {
						PQuery.FilterResult action=q.TestUnknownRow();
						if ((action&PQuery.FilterResult.MustRefetch)!=PQuery.FilterResult.MustRefetch)
							classification|=action;
						else if (q.UpToDateAsOf<Manager.dataSetSession.UpdateSequenceNumber)
							q.SetOutOfDate();
						else
							classification|=action&~PQuery.FilterResult.MustRefetch;
					}
				}
				switch (classification) {
					case (PQuery.FilterResult.MustIncludeRecord|PQuery.FilterResult.MustExcludeRecord):
						throw new System.Exception(GeneralKeyBuilder.I("Conflicting filters on shared DataTable"));
					case PQuery.FilterResult.MustExcludeRecord:
						return false;
					case PQuery.FilterResult.MustIncludeRecord:
						return true;
					default:
						return true;
				}
			}
			public bool WantUpdateRecord(object rowId, RowChangeTypes changeType, DataRow row) {
				if (changeType==RowChangeTypes.Added)
					return true;// Don't evaluate filters.
				PQuery.FilterResult classification=PQuery.FilterResult.Indeterminate;
				foreach (PQuery q in Queries) {
					if (!q.OutOfDate) {
						var action=q.TestChangedRow(row);
						if ((action&PQuery.FilterResult.MustRefetch)!=PQuery.FilterResult.MustRefetch)
							classification|=action;
						else if (q.UpToDateAsOf<Manager.dataSetSession.UpdateSequenceNumber)
							q.SetOutOfDate();
						else
							classification|=action&~PQuery.FilterResult.MustRefetch;
					}
				}
				switch (classification) {
					case (PQuery.FilterResult.MustIncludeRecord|PQuery.FilterResult.MustExcludeRecord):
						throw new System.Exception(GeneralKeyBuilder.I("Conflicting filters on shared DataTable"));
					case PQuery.FilterResult.MustExcludeRecord:
						DataRow r=Table.Rows.Find(rowId);
						if (r!=null) {
							r.Delete();
							r.AcceptChanges();
						}
						return false;
					case PQuery.FilterResult.MustIncludeRecord:
						return true;
					default: // No filter is interested in the row since nobody has an interest in the TableSchema.
						return false;
				}
			}
			public void NeedFullRefresh() {
				foreach (PQuery q in Queries) {
					if (q.UpToDateAsOf<Manager.dataSetSession.UpdateSequenceNumber)
						q.SetOutOfDate();
				}
			}
		}
		public void Dispose() {
			// deleting a query may either delete the node (for the last query on a given table or variable
			// or may remove itself from the list of queries in the node. We orient the enumeration
			// to accommodate this.
			int i=Queries.Count;
			while (--i>=0) {
				Queries[i].Delete();
			}
			dataSet.Dispose();
		}
		public Query Add(DBI_Table t, bool exactFilteringRequired, SqlExpression filterExpression) {
			if (!exactFilteringRequired) {
				DynamicBufferManager sharedBuffer;
				if ((sharedBuffer=dataSetSession.SharedBuffer(dataSet.DBISchema))!=null)
					return new ProxyQuery(this, new PQuery(sharedBuffer, t, false, filterExpression));
			}
			return new PQuery(this, t, exactFilteringRequired, filterExpression);
		}
		public Dalsavik.Libraries.DataFlow.Source Add(DBI_Variable v) {
			if (!VariableNodes.ContainsKey(v)) {
				new PVariableQuery(this, v);
			}
			return dataSet.DataVariables[v.Name].OriginalSource;
		}
		public bool AnyOutOfDate() {
			foreach (Query sq in Queries) {
				if (sq.OutOfDate)
					return true;
			}
			return false;
		}
		public void SetAllOutOfDate() {
			foreach (Query sq in Queries) {
				sq.SetOutOfDate();
			}
		}
		public void SetAllKeepUpdated(bool setTo) {
			foreach (Query sq in Queries) {
				sq.KeepUpToDate=setTo;
			}
		}
		public void DiscardAllContents() {
			SetAllOutOfDate();
			DBClient.Clear(dataSet);
		}

		public event DataFlow.DataChanged VariableChanged {
			add {
				if (VariablesTablePositioner==null) {
					var variableTableDBISchema=DataSetSchema.Tables["__Variables"];
					if (variableTableDBISchema!=null) {
						dataSet.EnsureDataTableExists(variableTableDBISchema);
						VariablesTablePositioner=new DataFlow.DataTablePositioner(variableTableDBISchema.GetDataTable(dataSet));
						VariablesTablePositioner.Changed+=((DataFlow.DataChangedEvent whatHappened, DataFlow.Position positionOfAffectedRecord) => {
							if (pVariableChanged!=null)
								pVariableChanged(whatHappened, positionOfAffectedRecord);
						});
					}
				}
				pVariableChanged+=value;
			}
			remove {
				pVariableChanged-=value;
			}
		}
		private DataFlow.DataChanged pVariableChanged;
		DataFlow.DataTablePositioner VariablesTablePositioner;
		private bool WantUpdateTable(DBI_Table t) {
			TableNode node;
			if (TableNodes.TryGetValue(t, out node)) {
				return node.WantUpdateTable();
			}
			else if (t==DataSetSchema.VariablesTable) {
				// Variables are not tracked in TableNodes; they're not stored as tables
				// Look at all the variable nodes to see if we need to update any of the __Variables
				foreach (PVariableQuery v in VariableNodes.Values) {
					if (v.WantUpdateTable()) {
						return true;
					}
				}
			}
			return false;
		}
		private bool WantUpdateRecord(DBI_Table updatedTableSchema, object rowId, RowChangeTypes changeType, DataRow row) {
			TableNode node;
			if (TableNodes.TryGetValue(updatedTableSchema, out node)) {
				return node.WantUpdateRecord(rowId, changeType, row);
			}
			else if (updatedTableSchema==DataSetSchema.VariablesTable) {
				// Variables are not tracked in TableNodes; they're not stored as tables
				// Look at all the variable nodes to see if we need to update any of the __Variables
				foreach (PVariableQuery v in VariableNodes.Values) {
					if (v.WantChangedRow(rowId, changeType, row)) {
						return true;
					}
				}
			}
			return false;
		}
		private void NeedFullRefresh(object sender, UpdatePropagator.RefreshEventArgs e) {
			TableNode node;
			if (TableNodes.TryGetValue(e.Table, out node)) {
				node.NeedFullRefresh();
			}
			if (e.Table==DataSetSchema.VariablesTable) {
				// Variables are not tracked in TableNodes; they're not stored as tables
				foreach (PVariableQuery v in VariableNodes.Values) {
					v.ConditionallySetOutOfDate();
				}
			}
		}
		private DBI_Database DataSetSchema {
			get {
				return dataSet.DBISchema;
			}
		}
		private XAFClient dataSetSession {
			get {
				return dataSet.DB;
			}
		}

	}
}
