using System;
using System.Collections.Generic;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Sql {
	/// <summary>
	/// See comments on TableNode
	/// </summary>
	public abstract class ScalarNode {
		protected ScalarNode() {
		}
		public abstract TypeInfo.TypeInfo ResultType {
			get;
		}
		public virtual void Dispose() {
		}
	}
	/// <summary>
	/// A ConstantScalarNode is any constant value such as e.g. '2', '3.5', 'abc' etc.
	/// </summary>
	public class ConstantScalarNode : ScalarNode {
		TypeInfo.TypeInfo pResultType;
		object pValue;
		/// <summary>
		/// Construct the Parse-tree object for a constant node
		/// </summary>
		/// <param name="type"></param>
		/// <param name="val"></param>
		public ConstantScalarNode(TypeInfo.TypeInfo type, object val) {
			pResultType=type;
			pValue=val;
		}

		#region ScalarNode
		public override TypeInfo.TypeInfo ResultType {
			get {
				return pResultType;
			}
		}
		#endregion
		public object Value {
			get {
				return pValue;
			}
		}
	}
	/// <summary>
	/// A VariableScalarNode represents a value that will be subsituted via an "@name" variable.
	/// </summary>
	public class VariableScalarNode : ScalarNode {
		public IVariable VariableObject;

		public VariableScalarNode(IVariable v) {
			VariableObject=v;
		}

		#region ScalarNode
		public override TypeInfo.TypeInfo ResultType {
			get {
				return VariableObject.DataType;
			}
		}
		#endregion
	}
	/// <summary>
	/// A SubqueryResultScalarNode is an embedding of a query in a scalar context, e.g.
	/// Qty+((select min(QtyMin) from RealLot where Part=@Part)*FoolProof*@NbrFactor)/100
	/// </summary>
	public class SubqueryResultScalarNode : ScalarNode {
		public TableNode Data;
		public SubqueryResultScalarNode(TableNode s) {
			Data=s;
			// Marks the subquery's first column as referenced so that query-specification pruning
			// does not remove it.
			Data.Columns[0].ImplicitReference=true;
		}
		/// <summary>
		/// Disposes the wrapped subquery tree and drops the reference so it cannot be used
		/// afterwards.
		/// </summary>
		public override void Dispose() {
			base.Dispose();
			Data.Dispose();
			Data=null;
		}
		#region ScalarNode
		public override TypeInfo.TypeInfo ResultType {
			get {
				// Since our subqueries are really just a single "derived column", use the derived column's type
				// information, and provide for the query coming back empty.
				TypeInfo.TypeInfo ret=Data.Columns[0].GetTypeInfo();
				// An empty subquery yields null, so a non-nullable column type is widened to allow
				// null.
				if (!ret.AllowNull)
					ret=ret.UnionCompatible(NullTypeInfo.Universe);
				return ret;
			}
		}
		#endregion
	}
	/// <summary>
	/// An OperationScalarNode is any operation present in a Scalar expression, from operators such as "+"
	/// to keyword functions such as "max", to other functions such as "myrevcomp" (User defined function).
	/// It handles all combinations of Function(arg, arg, ...) (e.g. max(a,5)), Function(quantifier arg) (e.g. sum(all x)),
	/// Function(*) (e.g. count(*)), and Infixed-unary operator (e.g. not x), and binary operators (e.g. 2+5)
	/// in a uniform way.
	/// </summary>
	public class OperationScalarNode : ScalarNode {
		public CalleeInfo CalleeDef;
		public ScalarNode[] Args;
		public TableNode[] TableArgs;

		public enum Quantifiers {
			All,
			Some,
			Distinct,
			Unspecified
		};
		/// <summary>
		/// Used for a function call which can have a quantifier qualifier in the first argument, such as sum, count or max.
		/// </summary>
		public Quantifiers ArgQuantifier;
		public OperationScalarNode(CalleeInfo callee_def, System.Collections.Generic.IList<ScalarNode> args) {
			CalleeDef=callee_def;
			ArgQuantifier=Quantifiers.Unspecified;
			TableArgs=new TableNode[0];
			Args=new ScalarNode[args.Count];
			args.CopyTo(Args, 0);
			// Validation runs at the end of construction and may rewrite Args and TableArgs, so
			// the arrays must already be filled by then.
			CalleeDef.Validate(this);
		}
		public OperationScalarNode(CalleeInfo callee_def, Quantifiers quantifier, System.Collections.Generic.IList<TableNode> tableArgs, System.Collections.Generic.IList<ScalarNode> args) {
			CalleeDef=callee_def;
			ArgQuantifier=quantifier;
			TableArgs=new TableNode[tableArgs.Count];
			tableArgs.CopyTo(TableArgs, 0);
			Args=new ScalarNode[args.Count];
			args.CopyTo(Args, 0);
			CalleeDef.Validate(this);
		}

		#region ScalarNode
		public override void Dispose() {
			base.Dispose();
			// Children are disposed before the arrays are released. TableArgs is cleared element
			// by element but the array itself is kept.
			for (int i=Args.Length; --i>=0;) {
				Args[i].Dispose();
				Args[i]=null;
			}
			Args=null;
			for (int i=TableArgs.Length; --i>=0;) {
				TableArgs[i].Dispose();
				TableArgs[i]=null;
			}
		}
		public override TypeInfo.TypeInfo ResultType {
			get {
				// Computed on every access and not cached, so it reflects any later rewrite of the
				// arguments.
				return CalleeDef.GetResultType(this);
			}
		}
		#endregion
	}
	/// <summary>
	/// A CastScalarNode represents an explicit CAST of a expression to a specific type
	/// </summary>
	public class CastScalarNode : ScalarNode {
		public ScalarNode Operand;
		public TypeInfo.TypeInfo CastResultType;
		public CastScalarNode(ScalarNode operand, TypeInfo.TypeInfo restype) {
			CastResultType=restype;
			Operand=operand;
		}

		#region ScalarNode
		public override TypeInfo.TypeInfo ResultType {
			get {
				return CastResultType;
			}
		}
		#endregion
	}
	/// <summary>
	/// A ColumnReferenceScalarNode is used for an explicit reference to a column, e.g. part.id, or sequence not qualified to a part.
	/// </summary>
	public class ColumnReferenceScalarNode : ScalarNode {
		public ColumnNode Reference;
		public ColumnReferenceScalarNode(ColumnNode c) {
			Reference=c;
			// Registers itself on the column; Dispose removes it, keeping References in step with
			// the tree.
			Reference.References.Add(this);
		}

		public override void Dispose() {
			Reference.References.Remove(this);
			Reference=null;
		}
		#region ScalarNode
		public override TypeInfo.TypeInfo ResultType {
			get {
				return Reference.GetTypeInfo();
			}
		}
		#endregion
	}
}
