using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public class ReportLogic : CommonLogicBase {
		readonly List<RTblBase.GroupsWithArg> GroupsWith;
		readonly QueryColumnManager QueryManager;
		public DataSet QueryData;
		public readonly NewReportViewLogic ViewerLogic;

		public static ReportLogic Create(IReportUI ui, XAFClient db, NewReportViewLogic viewer) {
			return new ReportLogic(ui, db, viewer);
		}

		protected ReportLogic(IReportUI ui, XAFClient db, NewReportViewLogic viewer)
			: base(ui, db, false, viewer.TInfo, null, true) {
			ViewerLogic = viewer;
			GroupsWith = ViewerLogic.RTbl.GroupsWith;
			QueryManager = new QueryColumnManager(this);
			// Requesting the InternalId first makes it the first selected column. ExecuteQuery
			// then uses that column as the table's primary key.
			GetQueryColumn(viewer.TInfo.Schema.InternalId);	// Ensure that we have an InternalId column for fetching rows
		}

		// Include in the grouped path set any RTbl.GroupsWith definitions that are satisfied by the specified path
		// Recursively test prefixes for inclusion, removing any that are also satisifed based on
		// the new group (i.e. if we group by A.B we don't need the prefix A)
		// and adding any new paths additional groupings need
		void AugmentGroupedPaths(List<DBI_Path> groupedPaths, DBI_Path groupingPath) {
			// A null grouping path stands for the ungrouped level. It clears every path grouped so
			// far, and the null is still added below, so the match test in CreateLayout stops at
			// it and accepts any node.
			if (groupingPath == null)
				groupedPaths.Clear();
			else {
				// Walk backwards so that RemoveAt never shifts an entry that has not been checked
				// yet. Paths that have the new grouping path as a prefix are already implied by
				// it.
				for (int i = groupedPaths.Count; --i >= 0; ) {
					if (groupedPaths[i].HasPrefix(groupingPath))
						groupedPaths.RemoveAt(i);
				}
			}
			groupedPaths.Add(groupingPath);
			if (groupingPath != null && groupingPath.ReferencedColumn.UConstrainedBy != null) {
				// NOTE this code relies on the ReferencedColumn being constrained by a constraint that does not constrain any hidden fields!
				var pathToParent = groupingPath.PathToContainingRow;
				// FirstOrDefault returns null only when every constrained field is already grouped
				// under the same parent row. The table's hidden column is exempt from that check.
				// An empty constraint field list also gives null.
				if (groupingPath.ReferencedColumn.UConstrainedBy.ConstrainedFields.Cast<DBI_Column>().FirstOrDefault(element => ((!groupedPaths.Contains(new DBI_Path(pathToParent, element)) && new DBI_Path(element) != groupingPath.ReferencedTable.PathToHiddenColumn))) == null) {
					// If we reach here we have grouped by all the constrainedfields, so we should group by the constraining field as well
					// Then we check if any paths that important the constrained field can be removed because we are grouping by the constraining field
					AugmentGroupedPaths(groupedPaths, pathToParent.PathToReferencingColumn);
					return;
				}
			}
			// RTbl options to remove grouping if it appears:
			if (GroupsWith != null)
				// The following RTbl option provides for removing a grouping if we have grouped by another field, implying the value of that grouping. 
				// Only paths that hide other fields accomplish this but multiple other paths may share the same hiding column
				foreach (RTblBase.GroupsWithArg g in GroupsWith) {
					// Each GroupsWith entry whose implying path uses this grouping path adds its
					// implied paths recursively. Each of those can in turn remove or imply further
					// paths.
					if (g.ImplyingPath.HasPrefix(groupingPath)) {
						// Since the implying path uses the grouping path, we can remove the grouping path and apply any others as groupings
						// Note that the 'implied' paths are typically file paths so that hidden columns for those files are group-invariant,
						// however we could also use a RTbl GroupsWith option to imply a value based on grouping by another path that is not a prefix

						// RTbl options to add grouping if it is excluded:
						foreach (DBI_Path p in g.ImpliedPaths)
							AugmentGroupedPaths(groupedPaths, p);
					}
				}
		}
		bool NodeValueIsGroupInvariant(TblLeafNode node) {
			return TblLeafNodeInfoCollection.FindByLeafNode(node) != null;
		}

		public DBI_Path GetHiddenSourceIfFromDifferentRecord(DBI_Path boundTblPath) {
			var hiddenSource = boundTblPath.CorrespondingHidingPath();
			// A hiding path that is already among the viewer's primary hidden paths comes from the
			// same record, so null is returned for it.
			if (hiddenSource != null && !ViewerLogic.PrimaryHiddenPaths.Contains(hiddenSource))
				return hiddenSource;
			return null;
		}
		public void CreateQuery() {
			//Create query columns
			// NOTE: Create server controls for grouping columns first to control their order of appearance
			SortingGrouping[] SortingGroupingArray = ViewerLogic.SortingGrouping;
			// Element 0 of SortingGrouping is skipped here and in CreateLayout. Only elements from
			// 1 onward become grouping levels.
			for (int l = 1; l < SortingGroupingArray.Length; ++l) {
				GetQueryColumn(SortingGroupingArray[l].KeyExpression);
			}
			// NOTE: Go over visible fields after and add their server columns to the QueryManager NameIndex.
			IApplicationWithCustomizations customizer = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			TraverseLayoutNodesCreatingControls(null,
				TInfo.Columns,
				delegate(TblLayoutNode node, TraversalVisibility visibility) {
					return visibility;
				},
				delegate(TblLeafNode node, TraversalVisibility visibility, Dalsavik.Libraries.Translation.Key labelContext) {
					// Hidden or otherwise non-normal nodes, and nodes the report or the customizer
					// deselects, never get a query column and are not recorded as visible.
					if (visibility != TraversalVisibility.Normal)
						return null;
					if (!ViewerLogic.ReportValueSelectedVisible(node))
						return null;
					// customizer override:
					if (customizer != null && customizer.Enabler.Enabled && !customizer.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(node, null)))
						return null;
					if (node is TblColumnNode tcn) {
						// STRIKEOUT
						GetQueryColumn(tcn.Path);
						// A strike-out path from the format takes precedence. Otherwise the hidden
						// source is used, but only when it is not one of the viewer's primary
						// hidden paths.
						DBI_Path strikeOutPath = RFmt.GetStrikeOutPath(node);
						if (strikeOutPath == null)
							strikeOutPath = GetHiddenSourceIfFromDifferentRecord(tcn.Path);
						if (strikeOutPath != null)
							GetQueryColumn(strikeOutPath);
					}
					//Record that we want to display this node
					VisibleNodes.Add(node);
					return null;
				}, TraversalVisibility.Normal, null);
		}
		/// <summary>
		/// Create/return the query column corresponding to the given path.
		/// The column is not aliased since we'll use that same item without alias as a grouping expression. (I'd make the aliasing logic smart enough to handle it if it was an option)
		/// </summary>
		/// <param name="path">The path to set up or access a query column for.</param>
		public QueryColumnManager.ServerExpressionQueryColumn GetQueryColumn(DBI_Path path) {
			return QueryManager.NewColumn(path);
		}
		public string GetQueryColumnName(DBI_Path path) {
			return GetQueryColumn(path).ColumnName;
		}
		public QueryColumnManager.ServerExpressionQueryColumn GetQueryColumn(SqlExpression expr) {
			return QueryManager.NewColumn(expr);
		}
		public string GetQueryColumnName(SqlExpression expr) {
			return GetQueryColumn(expr).ColumnName;
		}

		public SelectSpecification GetInstanceCountQuerySpecification() {
			var x = SqlExpression.And(ViewerLogic.ServerFilterExpression, QueryTimeLinkageFilter);
			// The count applies both the viewer's server filter and any query-time linkage filter.
			// A null linkage filter is passed through to SqlExpression.And as is.
			return new SelectSpecification(new[] { SqlExpression.CountRows(this.TInfo.Schema) }, x, null);
		}
		public SqlExpression QueryTimeLinkageFilter = null;
		public void ExecuteQuery(bool export = false) {
			#region Fetch query data
			//NOTE: Cannot select column with value 'Count' because it results in 'Incorrect syntax near the keyword 'Count'.'
			// It's case sensitive
			//NOTE: GroupedTable queries need at least one aggregate function, since all columns not referred to by an aggregate are considered grouping columns.
			// HOWEVER: if the expression isn't aggregated, it returns the first value found rather than failing if the grouping does not uniquely identify a given value.
			// We do this for simple references to a file that we need along with some grouping column(s) that are all in a referenced file but who do not completely
			// identify the row in that table.
			//NOTE: We put count rows into the grouping so that we can get a count of how many instances there are per group.
			//NOTE: Control ordering is parent first, then within that top->bottom,left->right

			#region Add implicit columns to the select
			List<SqlExpression> cols = new List<SqlExpression>();
			// Export adds row id columns before the select list is built. They must be requested
			// now, while AllowNewColumns is still true.
			if (export) {
				// The concern here is that the columns we might need for creating the export, i.e. the RowId required for SimpleLinkages,
				// have not already been fetched. If the columns we need are aggregates over a table other than the one we group on,
				// it is possible that we won't fetch the RowId needed. If we're exporting, we know we might also need the RowId for those
				// columns, and we can't apply an aggregate function to rows ids. This is not a concern for fetching links: we currently
				// only use SqlExpressionNotExport.Constant for information in the bottom row of a group report, and by then all data is fetched anyway.
				Set<DBI_Path> NeedRowIds = new Set<DBI_Path>();
				foreach (KeyValuePair<SqlExpression, QueryColumnManager.ServerExpressionQueryColumn> qc in QueryManager.ServerExprColumns) {
					if (qc.Key.Op == SqlExpression.OpName.Path) {
						// Find the paths we need row ids for. We include all intermediate rows, because otherwise if
						// we have a path A.B.C, where A is a group key not included in the sorting array, and we want
						// to export row C, we might not have any join from the array containing f1.B to f1.C (and none
						// from the f1.B we skipped, because we didn't need it) to do the export from.
						DBI_Path p = qc.Key.Path.PathToContainingRow.PathToReferencedRowId;
						// The loop climbs from the row holding the value toward the root table and
						// adds each intermediate row id. It stops at the first simple path. For
						// example, a value at A.B.C adds the row ids for A.B and then A.
						while (true) {
							NeedRowIds.Add(p);
							// A simple path means we have a RowID that doesn't need any fetching
							if (p.IsSimple)
								break;
							p = p.PathToContainingRow.PathToReferencingColumn.PathToContainingRow.PathToReferencedRowId;
						}
					}
				}
				// The row ids are gathered in a Set so that a row shared by several columns is
				// requested only once.
				foreach (DBI_Path p in NeedRowIds)
					GetQueryColumn(p);
			}
			foreach (QueryColumnManager.QueryColumn c in QueryManager.NameIndex.Values)
				if (c is QueryColumnManager.ServerExpressionQueryColumn qc) {
					// Adding the aliasing here means that we don't have to repeat the logic that computes the aliases, we can just pull the *non-aliased* expression
					// out of the QueryColumn (since that's the row-order) but we can still refer then when generating the client side query to the alias of the value.
					if (!(ViewerLogic.SuppressCosts && (qc.TypeInfo is CurrencyTypeInfo ci)))
						cols.Add(qc.Expression.Cast(qc.TypeInfo).As(qc.ColumnName));
					else
						// Better to get costs from FetchTable before it hits the grid
						cols.Add(SqlExpression.Constant(null).Cast(qc.TypeInfo).As(qc.ColumnName));
				}
			#endregion

			// According to the RDBMS, you cannot write a query without a from clause when it contains an aggregate operator...
			// Since all our queries contain the RowId in some form (grouping, ordering) we fix the problem.
			//NOTE: if the error is "unmatched with aggregate or group by column/expression" it is most likely that
			// a bound table path exists in a spot where its hidden key should have been grouped on or aggregated.
			QueryData = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(TInfo.Schema, cols.ToArray(), SqlExpression.And(ViewerLogic.ServerFilterExpression, QueryTimeLinkageFilter), null), null);
			//We specifically declare that we CANNOT handle two rows with the same id.
			DataTable dt = QueryData.Tables[0];
			// The first column is treated as the row identity. Setting the key fails if two
			// fetched rows share a value in that column.
			dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
			QueryData.AcceptChanges();
			#endregion

			#region Get type info of query results
			// From here on, asking for an unknown expression throws InvalidOperationException.
			// This keeps NameIndex, the converter arrays and the table columns the same size.
			QueryManager.AllowNewColumns = false;
			// The converter and builder arrays are indexed in NameIndex enumeration order. The row
			// loop below must enumerate in that same order.
			FromDSType[] ConverterArray = new FromDSType[QueryManager.NameIndex.Count];
			TypeInfoBuilderFromValues[] Builders = new TypeInfoBuilderFromValues[QueryManager.NameIndex.Count];
			int BuilderIndex = 0;
			foreach (QueryColumnManager.QueryColumn c in QueryManager.NameIndex.Values) {
				DB.Session.Server.DataColumnConverters(c.TypeInfo, out ConverterArray[BuilderIndex], out ToDSType ignore);
				// Extended properties supply some DSType conversion data that we don't really need to generate, 
				// however they give us a convenient way to find what type the columns really are.
				dt.Columns[BuilderIndex].ExtendedProperties.Add(Translation.GeneralKeyBuilder.I("Type"), c.TypeInfo);
				dt.Columns[BuilderIndex].ExtendedProperties.Add(Translation.GeneralKeyBuilder.I("FromDSType"), ConverterArray[BuilderIndex]);
				dt.Columns[BuilderIndex].ExtendedProperties.Add(Translation.GeneralKeyBuilder.I("ToDSType"), ignore);
				Builders[BuilderIndex] = c.TypeInfo.GetBuilderFromValues();
				++BuilderIndex;
			}

			foreach (DataRow row in dt.Rows) {
				int i = 0;
				foreach (QueryColumnManager.QueryColumn c in QueryManager.NameIndex.Values) {
					//NOTE: this converting back and forth is to get it based on type, but String, DateTime, and byte[] don't convert to other types very well, so we must do this here
					Builders[i].IncludeValue(ConverterArray[i](row[dt.Columns[c.ColumnName]]));
					++i;
				}
			}
			BuilderIndex = 0;
			foreach (QueryColumnManager.QueryColumn c in QueryManager.NameIndex.Values)
				c.ActualTypeInfo = Builders[BuilderIndex++].FinishedObject();
			#endregion
		}

		#region UI creation

		IReportUI ReportUI {
			get {
				return (IReportUI)CommonUI;
			}
		}
		RTblBase RTbl {
			get {
				return ViewerLogic.RTbl;
			}
		}

		#region QueryColumnManager class
		public class QueryColumnManager {
			#region Data fields
			public readonly ReportLogic Owner;
			public Dictionary<SqlExpression, ServerExpressionQueryColumn> ServerExprColumns = new Dictionary<SqlExpression, ServerExpressionQueryColumn>(SqlExpression.EqualityComparer.Instance);
			public Dictionary<string, QueryColumn> NameIndex = new Dictionary<string, QueryColumn>();
			public List<QueryConstant> ConstantColumns = new List<QueryConstant>();
			public bool AllowNewColumns = true;
			#endregion
			#region Constructor
			/// <param name="owner">The Owner where our columns live</param>
			public QueryColumnManager(ReportLogic owner) {
				Owner = owner;
			}
			#endregion
			#region Public methods
			/// <summary>
			/// Creates a new ServerColumn for the given path and notes it in the ServerColumns collection.
			/// </summary>
			/// <param name="p">The path pointing to a value/column in a table somewhere in the database.</param>
			public ServerExpressionQueryColumn NewColumn(DBI_Path p) {
				// Derives a readable column name from the path. For example, "F.Code" becomes
				// "F_Code", and every "->" becomes "__".
				return NewColumn(new SqlExpression(p), p.ToString().Replace('.', '_').Replace(Translation.GeneralKeyBuilder.I("->"), Translation.GeneralKeyBuilder.I("__")));
			}
			public ServerExpressionQueryColumn NewColumn(SqlExpression expr, string suggestedName = null) {
				ServerExpressionQueryColumn c;
				// The same expression under the structural comparer returns the existing column.
				// The suggested name is then ignored, so callers must use ColumnName.
				if (ServerExprColumns.TryGetValue(expr, out c))
					return c;
				if (!AllowNewColumns)
					throw new InvalidOperationException();
				// Expressions without a suggested name are named from the stem "C" plus a number
				// when that is needed.
				c = new ServerExpressionQueryColumn(GetUniqueName(suggestedName ?? Translation.GeneralKeyBuilder.I("C")), expr);
				ServerExprColumns.Add(expr, c);
				NameIndex.Add(c.ColumnName, c);
				return c;
			}
			// NOTE: We may want to offer the Suggested to be returned if it isn't taken yet, rather than always requiring a number/underscore added to the name
			private string GetUniqueName(string suggestedName) {
				// Names are cut to 118 characters before any numeric suffix is added. If "F_Code"
				// is already taken, the next name tried is "F_Code1", then "F_Code2", and so on.
				suggestedName = suggestedName.Length > 118 ? suggestedName.Substring(0, 118) : suggestedName;
				var nameStem = suggestedName;
				for (int i = 1; NameIndex.ContainsKey(suggestedName); ++i)
					suggestedName = Strings.IFormat("{0}{1}", nameStem, i);
				return suggestedName;
			}

			/// <summary>
			/// Fetches the query result for the query defined by the ReportLogic for us
			/// </summary>
			public DataTable FetchData(bool export) {
				#region Add implicit columns to the select
				List<SqlExpression> cols = new List<SqlExpression>();
				if (export) {
					// The concern here is that the columns we might need for creating the export, i.e. the RowId required for SimpleLinkages,
					// have not already been fetched. If the columns we need are aggregates over a table other than the one we group on,
					// it is possible that we won't fetch the RowId needed. If we're exporting, we know we might also need the RowId for those
					// columns, and we can't apply an aggregate function to rows ids. This is not a concern for fetching links: we currently
					// only use SqlExpressionNotExport.Constant for information in the bottom row of a group report, and by then all data is fetched anyway.
					Set<DBI_Path> NeedRowIds = new Set<DBI_Path>();
					foreach (var qc in ServerExprColumns) {
						if (qc.Key.Op == SqlExpression.OpName.Path) {
							// Find the paths we need row ids for. We include all intermediate rows, because otherwise if
							// we have a path A.B.C, where A is a group key not included in the sorting array, and we want
							// to export row C, we might not have any join from the array containing f1.B to f1.C (and none
							// from the f1.B we skipped, because we didn't need it) to do the export from.
							DBI_Path p = qc.Key.Path.PathToContainingRow.PathToReferencedRowId;
							while (true) {
								NeedRowIds.Add(p);
								// A simple path means we have a RowID that doesn't need any fetching
								if (p.IsSimple)
									break;
								p = p.PathToContainingRow.PathToReferencingColumn.PathToContainingRow.PathToReferencedRowId;
							}
						}
					}
					foreach (DBI_Path p in NeedRowIds)
						NewColumn(p);
				}
				foreach (var c in NameIndex.Values)
					if (c is ServerExpressionQueryColumn qc) {
						// Adding the aliasing here means that we don't have to repeat the logic that computes the aliases, we can just pull the *non-aliased* expression
						// out of the QueryColumn (since that's the row-order) but we can still refer then when generating the client side query to the alias of the value.
						if (!(Owner.ViewerLogic.SuppressCosts && (qc.TypeInfo is CurrencyTypeInfo ci)))
							cols.Add(qc.Expression.Cast(qc.TypeInfo).As(qc.ColumnName));
						else
							// Better to get costs from FetchTable before it hits the grid
							cols.Add(SqlExpression.Constant(null).Cast(qc.TypeInfo).As(qc.ColumnName));
					}
				#endregion

				// According to the RDBMS, you cannot write a query without a from clause when it contains an aggregate operator...
				// Since all our queries contain the RowId in some form (grouping, ordering) we fix the problem.
				//NOTE: if the error is "unmatched with aggregate or group by column/expression" it is most likely that
				// a bound table path exists in a spot where its hidden key should have been grouped on or aggregated.
				DataTable dt = Owner.DB.Session.ExecuteCommandReturningTable(new SelectSpecification(Owner.TInfo.Schema, cols.ToArray(), Owner.ViewerLogic.ServerFilterExpression, null), null).Tables[0];


				DBI_Variable[] neededVariables = ConstantColumns.OfType<QueryVariable>().Select(qv => qv.VariableSchema).ToArray();
				// The variable dataset is only opened when at least one QueryVariable is present.
				// Each variable's value then sets its ActualTypeInfo through the setter.
				if (neededVariables.Length > 0)
					using (XAFDataSet varDS = XAFDataSet.New(Owner.TInfo.Schema.Database, Owner.DB)) {
						Owner.DB.ViewAdditionalVariables(varDS, neededVariables);
						foreach (QueryVariable qv in ConstantColumns.OfType<QueryVariable>())
							qv.ActualValue = varDS.DataVariables[qv.VariableSchema].Value;
					}
				// New columns are blocked only after the data and variables are fetched, but
				// before the type arrays are sized.
				AllowNewColumns = false;
				FromDSType[] ConverterArray = new FromDSType[NameIndex.Count];
				TypeInfoBuilderFromValues[] Builders = new TypeInfoBuilderFromValues[NameIndex.Count];
				int BuilderIndex = 0;
				foreach (var c in NameIndex.Values) {
					Owner.DB.Session.Server.DataColumnConverters(c.TypeInfo, out ConverterArray[BuilderIndex], out _);
					Builders[BuilderIndex] = c.TypeInfo.GetBuilderFromValues();
					++BuilderIndex;
				}

				foreach (DataRow row in dt.Rows) {
					int i = 0;
					foreach (QueryColumn c in NameIndex.Values) {
						//NOTE: this converting back and forth is to get it based on type, but String, DateTime, and byte[] don't convert to other types very well, so we must do this here
						Builders[i].IncludeValue(ConverterArray[i](row[dt.Columns[c.ColumnName]]));
						++i;
					}
				}
				BuilderIndex = 0;
				foreach (QueryColumn c in NameIndex.Values)
					c.ActualTypeInfo = Builders[BuilderIndex++].FinishedObject();
				return dt;
			}

			/// <summary>
			/// Clears the ServerColumn dictionaries but NOT the Server.
			/// </summary>
			public void Clear() {
				// Clearing also re-enables new columns, so the manager can build a fresh query.
				this.ServerExprColumns.Clear();
				this.NameIndex.Clear();
				this.ConstantColumns.Clear();
				this.AllowNewColumns = true;
			}
			#endregion
			#region QueryColumn

			/// <summary>
			/// Contains information about a value that is to be fetched from the server and passed along. 
			/// </summary>
			public abstract class QueryValue {
				/// <summary>
				/// The type of the column as we thought it would be (as opposed to if it'd been executed and an unknown ad hoc expression we got back),
				/// so we are only guaranteed that its SubtypeOf the actual type of the column.
				/// </summary>		
				public readonly Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo;
				/// <summary>
				/// The type of values that will be set for this column (once set, which is before the UI is created).
				/// </summary>
				public Dalsavik.Libraries.TypeInfo.TypeInfo ActualTypeInfo;
				protected QueryValue(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo) {
					TypeInfo = typeInfo;
				}
			}
			/// <summary>
			/// Contains information about a column that is to be fetched from the server and passed along. 
			/// </summary>
			public abstract class QueryColumn : QueryValue {
				/// <summary>
				/// The name the Column has or should have, by which it is added to Owner's query.
				/// </summary>		
				public readonly string ColumnName;

				protected QueryColumn(string columnName, Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo) : base(typeInfo) {
					ColumnName = columnName;
				}
			}

			/// <summary>
			/// Wrapper Class for storing the name of a column and the corresponding expression to match it with.
			/// </summary>
			public class ServerExpressionQueryColumn : QueryColumn {
				/// <summary>
				/// The Expression the column causes the server to query.
				/// </summary>
				public readonly SqlExpression Expression;
				#region Constructors
				/// <summary>
				/// Ctor for the columns, sets the values.
				/// </summary>
				/// <param name="columnName">The name of the column</param>
				/// <param name="expression">The expression of the column</param>
				public ServerExpressionQueryColumn(string columnName, SqlExpression expression)
					: base(columnName, expression.ResultType) {
					Expression = expression;
				}
				#endregion
			}
			public class QueryConstant : QueryValue {
				private object pActualValue;
				protected QueryConstant(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, object value) : base(typeInfo) {
					ActualValue = value;
				}
				protected QueryConstant(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo) : base(typeInfo) {
				}
				public object ActualValue {
					get {
						return pActualValue;
					}
					set {
						pActualValue = value;
						// Every assignment recomputes ActualTypeInfo from that single value. A
						// null value gives the null type.
						var builder = TypeInfo.GetBuilderFromValues();
						builder.IncludeValue(value);
						ActualTypeInfo = builder.FinishedObject();
					}
				}
			}
			public class QueryVariable : QueryConstant {
				public readonly DBI_Variable VariableSchema;
				public QueryVariable(DBI_Variable variableSchema) : base(variableSchema.EffectiveType) {
					VariableSchema = variableSchema;
				}
			}
			#endregion
		}
		#endregion

		public CommonLogicBase.TblLayoutNodeInfoBase CreateAndBindControl(TblLeafNode node, Dalsavik.Libraries.Translation.Key labelContext) {
			CommonLogicBase.TblLayoutNodeInfoBase resultControlInfo = null;
			Dalsavik.Libraries.Presentation.Fmt fmt = new Fmt(node.ReferencedType, (node as TblValueNode)?.ReferencedValue, node);
			QueryColumnManager.QueryValue qc = null;
			if (node is TblColumnNode tcn) {
				// STRIKEOUT
				qc = GetQueryColumn(tcn.Path);
				DBI_Path strikeOutPath = RFmt.GetStrikeOutPath(node);
				if (strikeOutPath == null)
					strikeOutPath = GetHiddenSourceIfFromDifferentRecord(tcn.Path);
				if (strikeOutPath != null)
					GetQueryColumn(strikeOutPath);
			}
			// When every fetched value was null, or the node has no column, an empty placeholder
			// is shown instead of a bound control.
			if (qc == null || qc.ActualTypeInfo.SubtypeOf(NullTypeInfo.Universe))
				return ReportUI.CreateInfoForEmptyControl(node);

			resultControlInfo = ReportUI.CreateControl(node, node.ReferencedType, fmt, null, null, null, labelContext, null);
			if (resultControlInfo == null)
				return ReportUI.CreateInfoForEmptyControl(node);
			// Registering the control here is what makes NodeValueIsGroupInvariant return true for
			// this node.
			TblLeafNodeInfoCollection.Add(resultControlInfo, fmt);
			return resultControlInfo;
		}

		public enum PageBreak {
			None = 0,
			BeforeGroup = 1,
			AfterGroup = 2,
			BeforeGroupWithNumberReset = 3,
			AfterGroupWithNumberReset = 4
		}

		/// <summary>
		/// Wrapper class for AugmentGroupedPaths, implementing an ILeafTransformation that calls AugmentGroupedPaths for any Path leaf.
		/// </summary>
		private class AugmentPathsTransform : SqlExpression.ILeafTransformation {
			private readonly ReportLogic Owner;
			private readonly List<DBI_Path> GroupedPaths;
			/// <summary>
			/// Take the specified parameters as local field values
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="groupedPaths"></param>
			public AugmentPathsTransform(ReportLogic owner, List<DBI_Path> groupedPaths) {
				this.Owner = owner;
				this.GroupedPaths = groupedPaths;
			}

			public SqlExpression CustomLeafNode(object customLeafValue, Dalsavik.Libraries.TypeInfo.TypeInfo resultType, int currentScopeDepth) {
				return null;
			}

			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				// Only paths at net scope depth zero are added to the grouped set. All leaves are
				// left unchanged, because every method returns null.
				if (netScopeDepth == 0) {
					Owner.AugmentGroupedPaths(GroupedPaths, path);
				}
				return null;
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				return null;
			}
		}

		private Set<TblLeafNode> VisibleNodes = new Set<TblLeafNode>();

		public bool LayoutInColumns { get; private set;	}

		// Perform bound tableget fetches for the table columns that are in the same row as the grouping columns they reference.
		public void CreateLayout() {
			// Create client grouping views
			// NOTE: aliases.Select(k.KeyExpression) creates the QueryColumn for the given SqlExpression and provides 
			// the name of the query column satisfying that expression.
			// After finding the correct Column, we can use it's actual type to establish bounded columns.
			SortingGrouping[] SortingGroupingArray = ViewerLogic.SortingGrouping;
			// One grouping level is created for each sort key from element 1 onward. A null key
			// expression gives a level with a null column.
			for (int l = 1; l < SortingGroupingArray.Length; ++l) {
				// Always PageBreak.None because we do groupings in reverse layout order
				ReportUI.CreateGroupingLevel(PageBreak.None, new ReportLogic.QueryColumnManager.QueryColumn[] { SortingGroupingArray[l].KeyExpression == null ? null : GetQueryColumn(SortingGroupingArray[l].KeyExpression) });
			}
			// Create getfetches -- This cannot handle multiple data rows for a given record!
			List<DBI_Path> GroupedPaths = new List<DBI_Path>();
			// We do this from last (lowest grouping) to first (highest or non existant grouping) so that we can use previously computed information
			// to figure out how to bind the next expression, and since the grouping height increases with a decreasing index this is the mirror image of the previous foreach loop
			for (int level = SortingGroupingArray.Length; --level >= 0;) {
				// To bind our columns we need to know what we are grouping by so that we can group by any extra columns that are needed to keep the grouping uniform
				// An example of needing additional columns to make the grouping uniform is if we group by f1.code, the query must also group by the rowid to keep
				// from grouping together multiple rows with the same code.
				//
				// We need to look at all grouping values combined to allow those that are many:1 to the ones we are grouping by to go along with us to avoid latching onto the first element of each group
				if (level > 0) {
					// Level L augments with element Length - L. With Length 3, level 2 uses
					// element 1 and level 1 uses element 2, so the grouped set accumulates from
					// the outer sort key inward.
					SortingGroupingArray[SortingGroupingArray.Length - level].KeyExpression.TransformLeafNodes(new AugmentPathsTransform(this, GroupedPaths));
				}
				// Causes the info to be added to the Layout in a straightforward reversible manner. 
				LayoutInColumns = true;
				bool layoutColumns;
				do {
					CommonLogicBase.ContainerNodeContent lc = TraverseLayoutNodesCreatingControls(null,
					TInfo.Columns,
					delegate(TblLayoutNode node, TraversalVisibility visibility) {
						return visibility;
					},
					(TblLeafNode node, TraversalVisibility visibility, Dalsavik.Libraries.Translation.Key labelContext) => {
						if (!VisibleNodes.Contains(node))
							// Remove Strikeout controls that are not bound
							return ReportUI.CreateInfoForEmptyControl(node);

						if (level > 0) {
							// A GroupsWith path from the format takes precedence over the column's
							// own path when deciding whether the value is constant in the group.
							DBI_Path paredAugmentedNodePath = RFmt.GetGroupsWith(node);
							if (paredAugmentedNodePath == null && node is TblColumnNode cn)
								paredAugmentedNodePath = cn.Path;
							if (paredAugmentedNodePath != null) {
								int i = GroupedPaths.Count;
								// The value is shown at this level only if some grouped path, or
								// the null ungrouped marker, is a prefix of it. Otherwise it could
								// vary inside the group and is blanked.
								while (--i >= 0) {
									DBI_Path g = GroupedPaths[i];
									if (g == null || paredAugmentedNodePath.HasPrefix(g))
										break;
								}
								if (i < 0)
									return ReportUI.CreateInfoForEmptyControl(node);
							}
						}
						CommonLogicBase.TblLayoutNodeInfoBase result = CreateAndBindControl(node, labelContext);
						// Once a node is bound, it is dropped from VisibleNodes. The later pass
						// and lower levels then give it only an empty placeholder, so each value
						// is bound once.
						VisibleNodes.Remove(node);
						return result;
					}, TraversalVisibility.Normal, null);
				// Content is attached to the level's group-invariant section only when the
				// traversal produced some UI.
				if (lc.HasUI)
					ReportUI.SetContent(level, GroupSections.GroupInvariants, lc);
				layoutColumns = LayoutInColumns = !LayoutInColumns;
				} while (!layoutColumns);
			}
		}
		#endregion
	}
}
