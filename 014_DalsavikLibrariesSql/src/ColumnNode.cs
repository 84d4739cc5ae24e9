using System;
using System.Diagnostics;
using Dalsavik.Libraries.TypeInfo;
using System.Collections.Generic;

namespace Dalsavik.Libraries.Sql {
	public abstract class ColumnNode {
		#region ColumnNode
		public string Name;
		public TableNode Container; // Backpointer, null if a derived-column or a total row value constructor
		public bool IsCommonColumn;	// true if its one of the common columns and might need to be erased when query-specification pruning occurs

		// This list of references is something we don't need to keep up to date while we generate parse-trees -
		// the parse-generator should count on just being given a static tree manufactured by the Antlr manipulations.
		// But if a subsequent operation, e.g. the one that writes out the SQL text, or the one keeping blithe doesn't
		// operate on the SQL text, alters the tree (e.g. query-specification pruning), it uses these references to keep
		// everything up to date.
		public List<ColumnReferenceScalarNode> References;
		/// <summary>
		/// ImplicitReference is true if this column is effectively referenced by its own table. This has been
		/// added for query-specification pruning where there are conditions we are unwilling to handle, e.g.
		/// query-specifications in the Select list of the inner-most query-specification of a conjunctive where-clause.
		/// The ImplicitReference prevents the query-specification from getting pruned as we would remove the
		/// user-specified select-column without replacing it with an implicitly related one.
		/// </summary>
		public bool ImplicitReference;

		public abstract TypeInfo.TypeInfo GetTypeInfo();

		/// <summary>
		/// Create a new column node
		/// </summary>
		/// <param name="n">Name of the column</param>
		/// <param name="ctnr">Parent table node (or null for a derived column)</param>
		protected ColumnNode(string n, TableNode ctnr) {
			// Column names are stored lower-cased, so comparisons against them must use lower case
			// too.
			Name=n.ToLower();
			Container=ctnr;
			IsCommonColumn=false;
			References=new List<ColumnReferenceScalarNode>();
			ImplicitReference=false;
		}
		public virtual void Dispose () {
		}
		#endregion	// ColumnNode
	}

	public class TableColumnNode : ColumnNode {
		#region TableColumnNode
		public IField FieldObject;

		public TableColumnNode(IField f, ExplicitTableNode ctnr)
		: base(f.Name, ctnr) {
			FieldObject=f;
		}
		#endregion
		#region ColumnNode
		public override TypeInfo.TypeInfo GetTypeInfo() {
			return FieldObject.DataType;
		}
		#endregion
	}
	public class TVCColumnNode : ColumnNode {
		public Int32 ColumnNumber;

		public TVCColumnNode(string n, TableValueConstructorNode ctnr, Int32 colno)
		: base(n, ctnr) {
			ColumnNumber=colno;
		}
		#region ColumnNode
		public override TypeInfo.TypeInfo GetTypeInfo() {
			// Note that we have to union type together from all the rows.
			TypeInfo.TypeInfo ret=null;
			// Container is assumed to be a TableValueConstructorNode; the cast throws otherwise.
			// The type is merged from this column's position in every row.
			foreach (TableNode row in ((TableValueConstructorNode)Container).Rows)
				ParseTreeGenerator.MergeUnionType(ref ret, row.Columns[ColumnNumber].GetTypeInfo());
			// We must (by definition) have at least one column (and have specified the column number within range)
			System.Diagnostics.Debug.Assert(ret!=null);
			return ret;
		}
		#endregion
	}
	public class DerivedColumnNode : ColumnNode {
		public ScalarNode Value;

		public DerivedColumnNode(string n, TableNode ctnr, ScalarNode val)
		: base(n, ctnr) {
			Value=val;
		}
		#region ColumnNode
		public override TypeInfo.TypeInfo GetTypeInfo() {
			return Value.ResultType;
		}
		public override void Dispose() {
			base.Dispose();
			// Disposes the owned expression; the column node must not be used afterwards.
			Value.Dispose();
			Value=null;
		}
		#endregion
	}
}
