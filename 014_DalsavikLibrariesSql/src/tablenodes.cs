using Dalsavik.Libraries.Translation;
using System;

namespace Dalsavik.Libraries.Sql {
	using Exception = System.Exception;	// not Dalsavik.Libraries.Exception, which takes translation keys
	#region table nodes

	#region base classes and joined tables

	public abstract class TableNode {
		/// <summary>
		/// describes the table's columns
		/// </summary>
		public ColumnNode[] Columns;
		/// <summary>
		/// describes the table's logical ordering (if absent, don't care/unordered)
		/// </summary>
		public int[] Ordering;
		/// <summary>
		/// used by ordering clause management
		/// </summary>
		protected int NextRanking;

		/// <summary>
		/// whether extra columns may be removed (initially true)
		/// </summary>
		private bool pExtraColumnsImmaterial;
		/// <summary>
		/// whether column order is immaterial (initially true)
		/// </summary>
		private bool pColumnOrderImmaterial;
		/// <summary>
		/// indicates that column reordering has no associated side-effects and can therefore be done lazily or not at all
		/// </summary>
		public bool TrivialColumnReordering;
		/// <summary>
		/// indicates that column removal has no associated side-effects and can therefore be done lazily or not at all
		/// </summary>
		public bool TrivialColumnRemoval;
		public TableNode() {
			Columns=null;
			pExtraColumnsImmaterial=true;
			pColumnOrderImmaterial=true;
		}
		public virtual void Dispose() {
			// By disposing the columns here, if we are part of a tree, we save parent nodes from having to go through a long
			// loop trying to figure out which of their references list they need to play with.  If we encounter those cases, we
			// should fix the parent nodes to be smarter about breaking the cycles.
			for (int c=Columns.Length-1;c>=0;c--) {
				Columns[c].Dispose();
				Columns[c]=null;
			}
			Columns=null;
			Ordering = null;
		}
		/// <summary>
		/// Find the column in this table named 'name' and return its ordinal. If no such column exists, or if more than one column matches, return -1
		/// </summary>
		/// <param name="name"></param>
		/// <returns>-1 for no match</returns>
		public int FindUniqueColumnOrdinal(string name) {
			int r;
			// Scans from the end, so r ends as the highest-index match, or -1 when none matches or
			// Columns is empty.
			for (r=Columns.Length-1;r>=0;r--) {
				if (Columns[r].Name==name)
					break;
			}
			// Any match below r means the name occurs at least twice, which counts as ambiguous
			// and returns -1 just like a missing name.
			for (int c=0;c<r;c++) {
				if (Columns[c].Name==name)
					return -1;
			}
			return r;
		}
		/// <summary>
		/// Return the number of columns in this table for which column name is name
		/// </summary>
		/// <param name="name"></param>
		/// <returns>count of columns with matching name (string test)</returns>
		public int FindDuplicateColumnNameCount(string name) {
			int r, c=0;
			for (r=Columns.Length-1;r>=0;r--) {
				if (Columns[r].Name==name)
					c++;
			}
			return c;
		}
		/// <summary>
		/// Remove from this table, result column i. An explicit or implicit reference to the column causes an exception
		/// </summary>
		public virtual void RemoveResultColumn(int i) {
			if (Columns[i].ImplicitReference || Columns[i].References.Count>0)
				throw new Exception(GeneralKeyBuilder.I("Attempted to remove result column which is still referenced"));
			Columns[i].Dispose();
			Columns[i]=null;
		}
		/// <summary>
		/// Remove unreferenced columns from this table.
		/// </summary>
		public virtual void PruneUnusedColumns() {
			// The following code is the worst-performing way to do this (because the removal of columns could be done in a single pass instead of extra
			// array-shuffling passes), but the clarity at the moment is perhaps worth it - certainly the number of columns in a given query is not likely to
			// require this optimization
			int c=0;
			for (int i=Columns.Length-1;i>=0;i--) {
				if (!Columns[i].ImplicitReference && Columns[i].References.Count==0) {
					RemoveResultColumn(i);
					c++;
				}
			}
			if (c!=0) {
				ColumnNode[] a=new ColumnNode[Columns.Length-c];
				int j=0;
				for (int i=0;i<Columns.Length;i++) {
					if (Columns[i]!=null)
						a[j++]=Columns[i];
				}
				Columns=a;
			}
		}
		/// <summary>
		/// Add an ordering column. 
		/// </summary>
		public void AddSort(uint ordinal,bool descending) {
			if (Ordering==null) {
				Ordering=new int[Columns.Length];
			}
			if (Ordering[ordinal]==0) {
				// Different columns get different rankings even if a column occurs multiple times in an ORDER BY
				NextRanking++;
				Ordering[ordinal]=descending ? -NextRanking : NextRanking;
			}
		}
		/// <summary>
		/// If true, set flags in referenced tables to say that Extra columns can be removed. If false, clear those flags
		/// </summary>
		public virtual bool ExtraColumnsImmaterial {
			get {
				return pExtraColumnsImmaterial;
			}
			set {
				pExtraColumnsImmaterial=value;
			}
		}
		/// <summary>
		/// If true, set flags in referenced tables to say that Column order is immaterial (e.g. so that the 
		/// underlying storage may reorder the columns to optimize performance in some way). If false, 
		/// clear those flags
		/// </summary>
		public virtual bool ColumnOrderImmaterial {
			get {
				return pColumnOrderImmaterial;
			}
			set {
				pColumnOrderImmaterial=value;
			}
		}
	}
	public class ExposingTableNode : TableNode {
		/// <summary>
		/// Objects involved in the top-level DBMS-interface type query. This includes cross-references in the list of whatever tables a query references
		/// </summary>
		private System.Collections.Generic.Dictionary<string,TableReferenceNode> ExposedTables;

		/// <summary>
		/// Parent scope.
		/// </summary>
		public ExposingTableNode Parent;

		public ExposingTableNode(ExposingTableNode parent) {
			ExposedTables=new System.Collections.Generic.Dictionary<string, TableReferenceNode>();
			Parent=parent;
		}
		public override void Dispose() {
			base.Dispose();
			ExposedTables.Clear();
			ExposedTables=null;
		}
		/// <summary>
		/// Add opnd's exposed tables to our own list of exposed tables
		/// </summary>
		/// <param name="opnd"></param>
		public void MergeOperandScope(TableNode opnd) {
			if (opnd is ExposingTableNode) {
				// traverse the list
				ExposingTableNode et=(ExposingTableNode)opnd;
				foreach (System.Collections.Generic.KeyValuePair<string,TableReferenceNode> i in et.ExposedTables) {
					if (ExposedTables.ContainsKey(i.Key)) {
						throw new Exception(GeneralKeyBuilder.I("More than one table reference exposes the table or correlation name '")+i.Key+GeneralKeyBuilder.I("' in this scope"));
					}
					ExposedTables.Add(i.Key,i.Value);
				}
			} else {
				// must be a TableReferenceNode. Add it to our exposed table list
				TableReferenceNode r=(TableReferenceNode)opnd;
				if (ExposedTables.ContainsKey(r.ExposedName))
					throw new Exception(GeneralKeyBuilder.I("More than one table reference exposes the table or correlation name '")+r.ExposedName+GeneralKeyBuilder.I("' in this scope"));
				ExposedTables.Add(r.ExposedName,r);
			}
		}
		/// <summary>
		/// Set the attribute in a column that designates it to be a common column. A common column is inaccessible through the tablename.columname
		/// format - it is only accessible through an unqualified column name
		/// </summary>
		/// <param name="col"></param>
		public void MarkCommonColumn(ColumnNode col) {
			col.IsCommonColumn=true;
		}
		/// <summary>
		/// Look up a column reference in this name scope or in an earlier name scope
		/// </summary>
		/// <param name="cname"></param>
		/// <returns></returns>
		public ColumnNode LookupColumnReference(string cname) {
			int c=FindUniqueColumnOrdinal(cname);
			if (c<0) {
				// more than one column of the specified name?
				if (FindDuplicateColumnNameCount(cname)>0) {
					throw new Exception(GeneralKeyBuilder.I("Reference to column '")+cname+GeneralKeyBuilder.I("' is ambiguous"));
				} else if (Parent!=null) {
					// Outer scopes are searched only when this scope has no column of that name at
					// all, so an inner column shadows an outer one of the same name.
					return Parent.LookupColumnReference(cname);
				} else {
					throw new Exception(GeneralKeyBuilder.I("Referenced column '")+cname+GeneralKeyBuilder.I("' not found"));
				}
			} else {
				return Columns[c];
			}
		}
		/// <summary>
		/// Look up a qualified column reference in this name scope
		/// </summary>
		/// <param name="tname"></param>
		/// <param name="tbref"></param>
		/// <param name="cname"></param>
		/// <returns>null if the name is not found in this scope</returns>
		public ColumnNode LookupColumnReference(string tname,TableNode tbref,string cname) {
			int c=tbref.FindUniqueColumnOrdinal(cname);
			if (c<0) {
				// more than one column of the specified name?
				if (tbref.FindDuplicateColumnNameCount(cname)>0) {
					throw new Exception(GeneralKeyBuilder.I("Reference to column '")+tname+GeneralKeyBuilder.I(".")+cname+GeneralKeyBuilder.I("' is ambiguous"));
				} else {
					return null;
				}
			} else {
				ColumnNode r=tbref.Columns[c];
				// is r considered a Common Column name? If so it is unavailable this way
				if (IsCommonColumn(r))
					throw new Exception(GeneralKeyBuilder.I("Referenced column '")+tname+"."+cname+GeneralKeyBuilder.I("' is a common column in a JOIN NATURAL or JOIN CORRESPONDING"));
				return r;
			}
		}
		/// <summary>
		/// Look up a table correlation name in this or an earlier name scope
		/// </summary>
		/// <param name="tstring"></param>
		/// <returns></returns>
		public TableReferenceNode LookupTableReference(string tstring) {
			// Table names resolve in this scope first, then each parent in turn; only the
			// outermost scope raises "not found".
			if (!ExposedTables.ContainsKey(tstring)) {
				if (Parent==null)
					throw new Exception(GeneralKeyBuilder.I("Table or correlation name '")+tstring+GeneralKeyBuilder.I("' not found in this scope"));
				else
					return Parent.LookupTableReference(tstring);
			} else {
				return ExposedTables[tstring];
			}
		}
		/// <summary>
		/// Determines whether the column is a Common Column (a result column of a join that does not represent a real column in a table, and which is implicitly referenced by all columns
		/// in an APL's select statement that result from selecting all columns of a table or join result). See SQL-92 (X3.135-1992) 6.4, paragraphs 14-16.
		/// Basically, by setting the IsCommonColumns bit on all our descendent ColumnNode's, Set functions (e.g. distinct) where produce expected behaviour
		/// despite the fact that results may contain column nodes of differing names when in fact they should compare equal for most purposes. This resolves the
		/// fact that SQL-92 mandates that SelectStar queries (except those with UNION) order by the columns of the underlying join and we have to compare all
		/// columns to determine ordering, including those which we might not otherwise want to.
		/// </summary>
		/// <param name="col"></param>
		/// <returns></returns>
		public bool IsCommonColumn(ColumnNode col) {
			return col.IsCommonColumn;
		}
	}
	/// <summary>
	/// A node representing a joined table (CROSS JOIN, INNER JOIN, LEFT JOIN, etc.)
	/// </summary>
	public class JoinedTableNode : ExposingTableNode {
		public enum Operations {Inner,LeftOuter,RightOuter,FullOuter,Union,Cross};
		/// <summary>
		/// The join operation
		/// </summary>
		public Operations Operation;
		/// <summary>
		/// Left operand of join operation
		/// </summary>
		public TableNode LeftOperand;
		/// <summary>
		/// Right operand of join operation
		/// </summary>
		public TableNode RightOperand;
		/// <summary>
		/// If not null, the natural or using list
		/// </summary>
		public string[] UsingNames;
		/// <summary>
		/// Condition on join, if any
		/// </summary>
		public ScalarNode OnCondition;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="jt"></param>
		/// <param name="l"></param>
		/// <param name="r"></param>
		public JoinedTableNode(ExposingTableNode parent,Operations jt,TableNode l,TableNode r)
			: base(parent) {
			Operation=jt;
			LeftOperand=l;
			// Each operand's exposed names are merged as soon as that operand is stored. A name
			// exposed by both operands throws here, during construction.
			MergeOperandScope(l);
			RightOperand=r;
			MergeOperandScope(r);
			// These are pessimistic defaults for a join: removing or reordering columns is never
			// treated as free of side effects.
			TrivialColumnReordering=false;
			TrivialColumnRemoval=false;
		}
		public override void Dispose() {
			base.Dispose();
			LeftOperand.Dispose();
			LeftOperand=null;
			RightOperand.Dispose();
			RightOperand=null;
			if (OnCondition!=null) {
				OnCondition.Dispose();
				OnCondition=null;
			}
			UsingNames=null;
		}
		/// <summary>
		/// Convert a NATURAL join to a USING() join, i.e., so that the derived result table contains only one copy of common columns
		/// </summary>
		/// <param name="coalesceMethod"></param>
		public void SetNatural(CalleeInfo coalesceMethod) {
			System.Collections.Generic.List<string> l=new System.Collections.Generic.List<string>();
			foreach (ColumnNode n in LeftOperand.Columns) {
				// Both sides must hold exactly one column of that name; a name repeated on either
				// side is left out instead of raising an error. For example, left (a,b,b) and
				// right (b,c,a) yield only "a".
				if (LeftOperand.FindUniqueColumnOrdinal(n.Name)>=0 && RightOperand.FindUniqueColumnOrdinal(n.Name)>=0)
					l.Add(n.Name);
			}
			SetUsingNames(coalesceMethod,l);
		}
		/// <summary>
		/// Converting a USING() join to the implicit equivalent condition involving coalesce cannot be done earlier because
		/// it introduces outer references, which we don't support in ON() contexts
		/// </summary>
		public void SetUsingNames(CalleeInfo coalesceMethod,System.Collections.Generic.IList<string> unames) {
			// These bits mark which operand columns were merged into a coalesced column, so the
			// two copy loops below can skip them.
			System.Collections.BitArray la=new System.Collections.BitArray(LeftOperand.Columns.Length);
			System.Collections.BitArray ra=new System.Collections.BitArray(RightOperand.Columns.Length);
			// Sized for the worst case with no merged columns. Each using name replaces two
			// operand columns with one, so the array is trimmed below. For example, 3+4 columns
			// with one using name give 6 result columns.
			ColumnNode[] npcols=new ColumnNode[LeftOperand.Columns.Length+RightOperand.Columns.Length];
			UsingNames=new string[unames.Count];
			unames.CopyTo(UsingNames,0);
			int n=0;
			foreach (string i in unames) {
				int l=LeftOperand.FindUniqueColumnOrdinal(i);
				int r=RightOperand.FindUniqueColumnOrdinal(i);
				// The ordinal tests come before the duplicate-count tests, so a missing name
				// reports "not found" rather than a count error.
				if (l<0)
					throw new Exception(GeneralKeyBuilder.I("Join column name '")+i+GeneralKeyBuilder.I("' not found in left operand of join"));
				if (LeftOperand.FindDuplicateColumnNameCount(i)>1)
					throw new Exception(GeneralKeyBuilder.I("Join column name '")+i+GeneralKeyBuilder.I("' refers to more than one column in left operand of join"));
				if (r<0)
					throw new Exception(GeneralKeyBuilder.I("Join column name '")+i+GeneralKeyBuilder.I("' not found in right operand of join"));
				if (RightOperand.FindDuplicateColumnNameCount(i)>1)
					throw new Exception(GeneralKeyBuilder.I("Join column name '")+i+GeneralKeyBuilder.I("' refers to more than one column in right operand of join"));

				la[l]=true;
				ra[r]=true;

				// mark them as a common column, i.e., make them inaccessible except thru unqualified column name lookups
				MarkCommonColumn(LeftOperand.Columns[l]);
				MarkCommonColumn(RightOperand.Columns[r]);

				// Each using name becomes one result column, COALESCE(left,right), which owns this
				// join's name. These columns come first in the result, in the order of the using
				// list.
				npcols[n++]=new DerivedColumnNode(i,this,new OperationScalarNode(coalesceMethod,new ScalarNode[] {
					new ColumnReferenceScalarNode(LeftOperand.Columns[l]),
					new ColumnReferenceScalarNode(RightOperand.Columns[r])}));
			}
			// copy over the unused LeftOperand columns
			for (int c=0;c<LeftOperand.Columns.Length;c++) {
				if (!la[c])
					npcols[n++]=LeftOperand.Columns[c];
			}
			// copy over the unused RightOperand columns
			for (int c=0;c<RightOperand.Columns.Length;c++) {
				if (!ra[c])
					npcols[n++]=RightOperand.Columns[c];
			}
			// Trimming happens only when using names were given. An empty list keeps the full-size
			// array, left columns followed by right columns.
			if (n==npcols.Length) {
				Columns=npcols;
			} else {
				Columns=new ColumnNode[n];
				Array.Copy(npcols,Columns,n);
			}
		}
		/// <summary>
		/// Set value of ON condition after construction... intended to be called just once
		/// </summary>
		/// <param name="cond"></param>
		public void SetJoinCondition(ScalarNode cond) {
			OnCondition=cond;
		}

		public override void PruneUnusedColumns() {
			// The join's own unreferenced columns are pruned first, and that drops their
			// references into the operands. Only then are the operands pruned, so operand columns
			// used only by pruned join columns are also removed.
			base.PruneUnusedColumns();
			LeftOperand.PruneUnusedColumns();
			RightOperand.PruneUnusedColumns();
		}
	}
	public class TableReferenceNode : TableNode {
		/// <summary>
		/// The name of the reference (correlation name or existing table name)
		/// </summary>
		public string ExposedName;
		/// <summary>
		/// The real source of data and definition of column order
		/// </summary>
		public TableNode Source;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="src"></param>
		/// <param name="asname"></param>
		/// <param name="colnames"></param>
		public TableReferenceNode(TableNode src,string asname,System.Collections.Generic.IList<string> colnames) {
			Source=src;
			TrivialColumnReordering=Source.TrivialColumnReordering;
			TrivialColumnRemoval=Source.TrivialColumnRemoval;
			if (asname==null) {
				// With no correlation name, Source must be an ExplicitTableNode; any other source
				// makes the cast give null and the line throw. The exposed name is lowercased, so
				// table names match without regard to case.
				ExposedName=(Source as ExplicitTableNode).TableObject.Name.ToLower();
				// When a table is referenced without explicit correlation name, no new column nodes are created
				Columns=src.Columns;
			} else {
				ExposedName=asname.ToLower();
				// An alias creates a new derived column per source column. If colnames is given,
				// it is indexed per source column and must have at least Source.Columns.Length
				// entries.
				Columns=new ColumnNode[Source.Columns.Length];
				for (int i=Columns.Length-1;i>=0;--i) {
					string cname;
					if (colnames != null)
						cname=colnames[i];
					else
						cname=Source.Columns[i].Name;
					Columns[i]=new DerivedColumnNode(cname,this,new ColumnReferenceScalarNode(Source.Columns[i]));
				}
			}
		}
		public override void Dispose() {
			// Column nodes shared with Source are disposed by Source itself
			if (Columns==Source.Columns)
				Columns=new ColumnNode[0];
			base.Dispose();
			Source.Dispose();
			Source=null;
		}
		public override bool ExtraColumnsImmaterial {
			set {
				base.ExtraColumnsImmaterial=value;
				Source.ExtraColumnsImmaterial=value;
			}
		}
		public override bool ColumnOrderImmaterial {
			set {
				base.ColumnOrderImmaterial=value;
				Source.ColumnOrderImmaterial=value;
			}
		}
	}
	public class QueryExpressionNode : TableNode {
		public enum Operations {Union,Intersect,Except};
		public Operations Operator;
		public TableNode LeftOperand;
		public TableNode RightOperand;
		public bool All;
		public string[] CorrespondingNames;

		public QueryExpressionNode(NameGenerator ng,Operations op,bool all,TableNode l,TableNode r,CalleeInfo coalesceMethod,System.Collections.Generic.IList<string> corresp) {
			Operator=op;
			LeftOperand=l;
			RightOperand=r;
			All=all;
			if (corresp!=null) {
				// Make up some common names
				if (corresp.Count==0) {
					foreach (ColumnNode cn in LeftOperand.Columns) {
						if (RightOperand.FindUniqueColumnOrdinal(cn.Name)>=0 && LeftOperand.FindUniqueColumnOrdinal(cn.Name)>=0)
							corresp.Add(cn.Name);
					}
					if (corresp.Count==0)
						throw new Exception(GeneralKeyBuilder.I("Operands of ")+Operator.ToString().ToUpper()+GeneralKeyBuilder.I(" CORRESPONDING have no column names in common"));
				}
				CorrespondingNames=new string[corresp.Count];
				corresp.CopyTo(CorrespondingNames,0);
				Columns=new ColumnNode[CorrespondingNames.Length];
				for (int i=Columns.Length-1;i>=0;i--) {
					string name=CorrespondingNames[i];
					Columns[i]=new DerivedColumnNode(name,this,new OperationScalarNode(coalesceMethod,new ScalarNode[] {
							new ColumnReferenceScalarNode(LeftOperand.Columns[LeftOperand.FindUniqueColumnOrdinal(name)]),
							new ColumnReferenceScalarNode(RightOperand.Columns[RightOperand.FindUniqueColumnOrdinal(name)])}));
				}
			} else {
				if (LeftOperand.Columns.Length!=RightOperand.Columns.Length)
					throw new Exception(GeneralKeyBuilder.I("Operands of ")+Operator.ToString().ToUpper()+GeneralKeyBuilder.I(" have differing cardinality"));
				Columns=new ColumnNode[LeftOperand.Columns.Length];
				for (int i=Columns.Length-1;i>=0;i--) {
					string name=LeftOperand.Columns[i].Name;
					// Positionally paired columns keep the shared name only when both sides agree.
					// Otherwise a generated name is used, so the result never takes one side's
					// name.
					if (name!=RightOperand.Columns[i].Name)
						name=ng.GenerateName();
					Columns[i]=new DerivedColumnNode(name,this,new OperationScalarNode(coalesceMethod,new ScalarNode[] {
							new ColumnReferenceScalarNode(LeftOperand.Columns[i]),
							new ColumnReferenceScalarNode(RightOperand.Columns[i])}));
				}
			}
			// Every set operation except UNION ALL depends on all columns to compare rows, so each
			// result column is pinned as implicitly referenced. This prevents pruning and makes
			// RemoveResultColumn throw.
			if (Operator!=Operations.Union || !All) {
				// Mark all columns as ImplicitReference (so if we remove a column, it is noticed)
				for (int c=Columns.Length-1;c>=0;c--) {
					Columns[c].ImplicitReference=true;
				}
				TrivialColumnRemoval=false;
			} else { // Only union requires retention of unused columns in both operands
				// Under UNION ALL a result column can be dropped only if both operands can drop
				// their matching column freely.
				TrivialColumnRemoval=LeftOperand.TrivialColumnRemoval && RightOperand.TrivialColumnRemoval;
			}
			TrivialColumnReordering=LeftOperand.TrivialColumnReordering && RightOperand.TrivialColumnReordering;
		}
		public override void Dispose() {
			base.Dispose();
			LeftOperand.Dispose();
			LeftOperand=null;
			RightOperand.Dispose();
			RightOperand=null;
			CorrespondingNames=null;
		}
		public override bool ExtraColumnsImmaterial {
			set {
				base.ExtraColumnsImmaterial=value;
				LeftOperand.ExtraColumnsImmaterial=value;
				RightOperand.ExtraColumnsImmaterial=value;
			}
		}
		public override bool ColumnOrderImmaterial {
			set {
				base.ColumnOrderImmaterial=value;
				LeftOperand.ColumnOrderImmaterial=value;
				RightOperand.ColumnOrderImmaterial=value;
			}
		}
		public override void PruneUnusedColumns() {
			// Pruning removes result columns without renumbering operand columns. When this node's
			// columns are positional, each operand prunes on its own references.
			base.PruneUnusedColumns();
			LeftOperand.PruneUnusedColumns();
			RightOperand.PruneUnusedColumns();
		}
	}
	#endregion

	#region explicit, TVC and subquery tables
	public class ExplicitTableNode : TableNode {
		public ITable TableObject;
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="tableObject"></param>
		public ExplicitTableNode(ITable tableObject) {
			TableObject=tableObject;
			int n=TableObject.Fields.Count;
			int a=0;
			Columns=new ColumnNode[n];
			foreach (IField field in TableObject.Fields) {
				Columns[a++]=new TableColumnNode(field,this);
			}
			TrivialColumnRemoval=false;
			TrivialColumnReordering=false;
		}
	}

	public class TableValueConstructorNode : TableNode {
		public TableNode[] Rows;

		public TableValueConstructorNode(NameGenerator ng,System.Collections.Generic.IList<TableNode> rows) {
			int n=rows.Count;
			// Row 0 sets the expected width, so an empty row list throws here before the length
			// check runs.
			int tvw=rows[0].Columns.Length;

			TrivialColumnRemoval=true;
			TrivialColumnReordering=true;

			Rows=new TableNode[n];
			rows.CopyTo(Rows,0);
			foreach (TableNode i in Rows) {
				if (i.Columns.Length!=tvw)
					throw new Exception(GeneralKeyBuilder.I("Not all rows of Table Value Constructor have the same length"));
				// The constructor counts as trivial only if every row is trivial.
				TrivialColumnRemoval=TrivialColumnRemoval && i.TrivialColumnRemoval;
				TrivialColumnReordering=TrivialColumnReordering && i.TrivialColumnReordering;
			}
			Columns=new ColumnNode[tvw];
			while ((--tvw)>=0) {
				Columns[tvw]=new TVCColumnNode(ng.GenerateName(),this,tvw);
				// Mark all columns as ImplicitReference (so if we remove a column, it is noticed)
				if (!TrivialColumnRemoval)
					Columns[tvw].ImplicitReference=true;
			}
		}
		public override void Dispose() {
			base.Dispose();
			for (int c=Rows.Length-1;c>=0;c--) {
				Rows[c].Dispose();
				Rows[c]=null;
			}
			Rows=null;
		}
		public override void RemoveResultColumn(int i) {
			base.RemoveResultColumn(i);
			// Propagate the removal of one ColumnNode to all nodes of Rows
			for (int r=Rows.Length-1;r>=0;r--) {
				// Rows stay positionally aligned with Columns, so removing column i here also
				// removes column i from every row.
				Rows[r].RemoveResultColumn(i);
			}
		}
		/// <summary>
		/// This deliberately skips base pruning. The constructor's own columns are never removed
		/// here; instead every row column is pinned so that the rows keep their width and prune
		/// only what lies beneath them.
		/// </summary>
		public override void PruneUnusedColumns() {
			// Keep every column of each row, then let each row prune its own sub-trees
			for (int r=Rows.Length-1;r>=0;r--) {
				for (int c=Columns.Length-1;c>=0;c--) {
					Rows[r].Columns[c].ImplicitReference=true;
				}
				Rows[r].PruneUnusedColumns();
			}
		}
	}
	/// <summary>
	/// Hold an element of a SELECT list. Because a query is a syntax tree, there must be a tree node for every construct, and AsName is not something we need in the DBMS-specific processing.
	/// This item serves only to keep AsName for SelectStatementNode.
	/// </summary>
	public class SelectListExpressionNode {
		public ScalarNode Expression;
		public string AsName;

		public SelectListExpressionNode(ScalarNode n,string asname) {
			Expression=n;
			AsName=asname;
		}
	}
	/// <summary>
	/// Hold an element of a SELECT list. This item serves only to identify a table and its resulting columns as appearing in a SelectList
	/// </summary>
	public class SelectListTableNode {
		public TableNode Table;

		public SelectListTableNode(TableNode n) {
			Table=n;
		}
	}
	public class QuerySpecificationNode : TableNode {
		public class FromClauseNode : ExposingTableNode {
			public TableNode[] TableSource;

			public FromClauseNode(ExposingTableNode parent,System.Collections.Generic.IList<TableNode> tables)
				: base(parent) {
				// Traverse constituent tables of the FROM clause, collecting references to
				// duplicates and noting unqualified names additionally
				int c;
				int n=0;
				TableSource=new TableNode[tables.Count];
				tables.CopyTo(TableSource,0);

				// Merge our exposed name scope with theirs
				foreach (TableNode r in TableSource) {
					// The total width is counted in one pass together with the scope merge, which
					// throws on a duplicate exposed name before any columns are copied.
					n+=r.Columns.Length;
					MergeOperandScope(r);
				}
				Columns=new ColumnNode[n];
				n=0;
				foreach (TableNode r in TableSource) {
					// The FROM columns are the operand columns themselves, not copies,
					// concatenated in the order the tables are listed.
					for (c=0;c<r.Columns.Length;c++)
						Columns[n++]=r.Columns[c];
				}
				TrivialColumnRemoval=false;
				TrivialColumnReordering=false;
			}
			public override void Dispose() {
				base.Dispose();
				for (int c=TableSource.Length-1;c>=0;c--) {
					TableSource[c].Dispose();
					TableSource[c]=null;
				}
				TableSource=null;
			}
			public override void PruneUnusedColumns() {
				base.PruneUnusedColumns();
				for (int c=TableSource.Length-1;c>=0;c--) {
					TableSource[c].PruneUnusedColumns();
				}
			}
		}
		public DerivedColumnNode[] SelectList;
		public FromClauseNode FromClause;
		public ScalarNode Where;
		public ScalarNode[] Grouping;
		public ScalarNode Having;
		public uint TopCount;
		public bool TopPercent;
		public bool TopWithTies;

		public QuerySpecificationNode(FromClauseNode tables) {
			FromClause=tables;
			TrivialColumnRemoval=true;
			TrivialColumnReordering=true;
			// uint.MaxValue means no TOP limit.
			TopCount=uint.MaxValue;
			TopPercent=false;
			TopWithTies=false;
		}
		public override void Dispose() {
			base.Dispose();
			FromClause.Dispose();
			FromClause=null;
			if (Where!=null) {
				Where.Dispose();
				Where=null;
			}
			if (Having!=null) {
				Having.Dispose();
				Having=null;
			}
			// Select list entries are only cleared here, not disposed. When Columns is the same
			// array, base.Dispose above has already disposed them.
			for (int c=SelectList.Length-1;c>=0;c--) {
				SelectList[c]=null;
			}
			SelectList=null;
			// Grouping is disposed without a null check, so SetGrouping must have been called,
			// even with an empty list, before Dispose.
			for (int c=Grouping.Length-1;c>=0;c--) {
				Grouping[c].Dispose();
				Grouping[c]=null;
			}
			Grouping=null;
		}
		public void SetSelectStar() {
			Columns=SelectList=new DerivedColumnNode[FromClause.Columns.Length];
			for (int c=FromClause.Columns.Length-1;c>=0;c--) {
				// SELECT * keeps every FROM column, common columns included, under its own name.
				Columns[c]=SelectList[c]=new DerivedColumnNode(FromClause.Columns[c].Name,this,new ColumnReferenceScalarNode(FromClause.Columns[c]));
			}
		}
		public void SetSelectList(NameGenerator ng,System.Collections.ArrayList slist) {
			// First determine the final count of column
			int n=slist.Count;
			foreach (object oi in slist) {
				if (oi is SelectListTableNode) {
					n--;
					foreach (ColumnNode cn in ((SelectListTableNode)oi).Table.Columns) {
						if (!FromClause.IsCommonColumn(cn))
							n++;
					}
				}
			}
			// Now construct the references nodes with correct names in their place.
			Columns=SelectList=new DerivedColumnNode[n];
			// The loop runs on j, the output index, so it stops once n columns are filled. i
			// advances once per list item even when a table entry contributes several columns or
			// none.
			for (int i=0,j=0;j<n;) {
				if (slist[i] is SelectListTableNode) {
					foreach (ColumnNode cn in ((SelectListTableNode)slist[i]).Table.Columns) {
						if (!FromClause.IsCommonColumn(cn)) {
							Columns[j]=SelectList[j]=new DerivedColumnNode(cn.Name,this,new ColumnReferenceScalarNode(cn));
							j++;
						}
					}
				} else {
					SelectListExpressionNode ln=(SelectListExpressionNode)slist[i];
					DerivedColumnNode cn;
					// Naming precedence is the AS name, then the referenced column's name, then a
					// generated name.
					if (ln.AsName!=null) {
						cn=new DerivedColumnNode(ln.AsName,this,ln.Expression);
					} else if (ln.Expression is ColumnReferenceScalarNode) {
						cn=new DerivedColumnNode(((ColumnReferenceScalarNode)ln.Expression).Reference.Name,this,ln.Expression);
					} else {
						cn=new DerivedColumnNode(ng.GenerateName(),this,ln.Expression);
					}
					Columns[j]=SelectList[j]=cn;
					j++;
				}
				i++;
			}
		}
		public void SetSelectList(DerivedColumnNode[] slist) {
			// Columns and SelectList are the same array here too, so removing a result column also
			// clears the select-list entry.
			Columns=SelectList=slist;
		}
		public void SetWhere(ScalarNode w) {
			Where=w;
		}
		public void SetGrouping(System.Collections.Generic.IList<ScalarNode> l) {
			Grouping=new ScalarNode[l.Count];
			l.CopyTo(Grouping,0);
		}
		public void SetHaving(ScalarNode h) {
			Having=h;
		}
		public override void PruneUnusedColumns() {
			base.PruneUnusedColumns();
			// We don't call PruneUnusedColumns on SelectList - we assume the Columns take care of that
			FromClause.PruneUnusedColumns();
		}
	}
	#endregion

	public class RowValueConstructorNode : TableNode {
		public RowValueConstructorNode(NameGenerator ng,System.Collections.Generic.List<ScalarNode> elts) {
			BuildColumns(ng,elts);
		}
		public RowValueConstructorNode(NameGenerator ng,ScalarNode[] elts) {
			BuildColumns(ng,elts);
		}
		public RowValueConstructorNode(NameGenerator ng,ScalarNode elt) {
			System.Collections.Generic.List<ScalarNode> r=new System.Collections.Generic.List<ScalarNode>();
			r.Add(elt);
			BuildColumns(ng,r);
		}
		private void BuildColumns(NameGenerator ng,System.Collections.Generic.IList<ScalarNode> elts) {
			Columns=new DerivedColumnNode[elts.Count];
			// Every element gets a generated name, since a row value constructor has no column
			// names of its own.
			for (int c=elts.Count-1;c>=0;c--) {
				Columns[c]=new DerivedColumnNode(ng.GenerateName(),this,elts[c]);
			}
			TrivialColumnRemoval=true;
			TrivialColumnReordering=true;
		}
	}
	#endregion
	public class UndeclaredSqlObjectException : Exception {
		public string Name;

		public UndeclaredSqlObjectException([Invariant] string name,[Invariant] string format)
			: base(Strings.IFormat(format,name)) {
			Name=name;
		}
	}
	public class UndeclaredVariableException : UndeclaredSqlObjectException {
		public UndeclaredVariableException(string name)
			: base(name,"Undeclared variable or parameter '{0}'") {
		}
	}
	public class UndeclaredFunctionException : UndeclaredSqlObjectException {
		public UndeclaredFunctionException(string name)
			: base(name,"Undeclared function '{0}'") {
		}
	}
	public class UndeclaredTableException : UndeclaredSqlObjectException {
		public UndeclaredTableException(string name)
			: base(name,"Undeclared table '{0}'") {
		}
	}
	public class UndeclaredFieldException : UndeclaredSqlObjectException {
		public ITable Table;

		public UndeclaredFieldException(ITable container,string name)
			: base(name,Strings.IFormat("Undeclared field '{0}.{{0}}'",container.Name)) {
			Table=container;
		}
	}
}
