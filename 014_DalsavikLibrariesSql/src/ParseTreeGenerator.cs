using System;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Sql {
	using Exception = System.Exception;	// not Dalsavik.Libraries.Exception, which takes translation keys
	/// <summary>
	/// Hands out names made of a fixed prefix followed by a counter, so that each generator
	/// produces a distinct sequence of names until it is reset.
	/// </summary>
	public class NameGenerator {
		public NameGenerator([Invariant]string prefix) {
			Prefix=prefix;
			Reset();
		}
		public void Reset() {
			Seed=0;
		}
		/// <summary>
		/// The counter is pre-incremented, so the first name after construction or Reset ends in 1,
		/// e.g. prefix " QEC " gives " QEC 1", then " QEC 2". Names repeat after a Reset.
		/// </summary>
		public string GenerateName() {
			return Prefix+(++Seed).ToString();
		}
		int Seed;
		string Prefix;
	}
	/// <summary>
	/// The ParseTreeGenerator class is responsible for the conversion of the data in the Antlr parse tree
	/// into a table parse tree (the nodes of which are the XXXNode classes) whose nodes contain resolved
	/// references to specific column and table definitions, which can then be used to generate appropriate
	/// code to execute the query.
	/// The class itself does not do very much, instead deferring to abstract lookup functions to access the
	/// database schema. The appropriate derived class, e.g. GWSParseTreeGenerator, must implement these
	/// functions on behalf of a specific database host.
	/// </summary>
	public abstract class ParseTreeGenerator {
		static Dictionary<Parser.yyToken, CalleeInfo> UnaryOpTable;
		static Dictionary<Parser.yyToken, CalleeInfo> BinaryOpTable;
		public static Dictionary<string, CalleeInfo> FunctionOpTable;
		public ParseTreeGenerator() {
		}
		#region CalleeDef lookup functions - see CalleeInfo class for major functions.
		public abstract TypeInfo.TypeInfo GetTypeFromSpecification (string specification);
		public abstract ITable GetTableObject (string tname);
		public abstract IVariable GetVariableObject (string vname);
		/// <summary>
		/// Folds type2 into an accumulated type; a null type1 means nothing has been accumulated
		/// yet, so the first call simply adopts type2. Callers start with null and call this once
		/// per operand.
		/// </summary>
		public static void MergeUnionType (ref TypeInfo.TypeInfo type1,TypeInfo.TypeInfo type2) {
			if (type1==null)
				// Use type2 as the combined result type.
				type1=type2;
			else {
				try {
					// Both types are present - merge them.
					type1=type1.UnionCompatible(type2);
				}
				catch (Exception e) {
					// The original exception is kept as the inner exception, and both type
					// specifications are reported so the failing pair of operands can be
					// identified.
					throw new GeneralException(e, KB.K("Unable to computed merged type for operands of types {0} and {1}"), type1.ToTypeSpecification(), type2.ToTypeSpecification());
				}
			}
		}
		#region function lookups
		#region static
		/// <summary>
		/// Returns null rather than throwing for an unknown name. Keys are stored lower-cased by
		/// AddNamedFunction, so callers must pass a lower-cased name for those entries to match.
		/// </summary>
		public static CalleeInfo GetFunctionObjectStatic(string fname) {
			if (FunctionOpTable.ContainsKey(fname))
				return FunctionOpTable[fname];
			else
				return null;
		}
		#endregion
		/// <summary>
		/// Derived generators can override this to add host-specific functions before falling back
		/// to the builtin table.
		/// </summary>
		public virtual CalleeInfo GetFunctionObject (string fname) {
			return GetFunctionObjectStatic(fname);
		}
		#endregion
		#region operator lookups
		#region static
		public static CalleeInfo GetUnaryOperatorFunctionObjectStatic (Parser.yyToken op) {
			if (UnaryOpTable.ContainsKey(op))
				return UnaryOpTable[op];
			else
				return null;
		}
		#endregion
		#region virtual
		public virtual CalleeInfo GetUnaryOperatorFunctionObject(Parser.yyToken op) {
			return GetUnaryOperatorFunctionObjectStatic(op);
		}
		#endregion
		#region static
		public static CalleeInfo GetBinaryOperatorFunctionObjectStatic (Parser.yyToken op) {
			if (BinaryOpTable.ContainsKey(op))
				return BinaryOpTable[op];
			else
				return null;
		}
		#endregion
		#region virtual
		public virtual CalleeInfo GetBinaryOperatorFunctionObject(Parser.yyToken op) {
			return GetBinaryOperatorFunctionObjectStatic(op);
		}
		#endregion
		#endregion
		#endregion
		#region Table CalleeDef initialization - add ability to find things
		#region set up builtin tables of operators and functions
		/// <summary>
		/// The builtin tables are filled once per process, before any static lookup can run, so the
		/// static lookup methods never see null tables.
		/// </summary>
		static ParseTreeGenerator () {
			SetupTypes();
		}
		#region builtin function type helper
		[Invariant]
		public abstract class BuiltinCalleeInfo : CalleeInfo {
			public ValidateD ValidateFunc;
			public GetResultTypeD GetResultTypeFunc;
			public UInt32 MinNargs;
			public UInt32 MaxNargs;
			public delegate TypeInfo.TypeInfo GetResultTypeD(OperationScalarNode node);
			public delegate void ValidateD(OperationScalarNode node);
			/// <summary>
			/// With no validator supplied, argument-count checking is the default validation.
			/// </summary>
			public BuiltinCalleeInfo (UInt32 minNargs, UInt32 maxNargs, GetResultTypeD fn) {
				GetResultTypeFunc=fn;
				ValidateFunc=CheckNargs;
				MinNargs=minNargs;
				MaxNargs=maxNargs;
			}
			public BuiltinCalleeInfo (UInt32 minNargs, UInt32 maxNargs, GetResultTypeD fn, ValidateD vfn) {
				GetResultTypeFunc=fn;
				ValidateFunc=vfn;
				MinNargs=minNargs;
				MaxNargs=maxNargs;
			}
			/// <summary>
			/// Table arguments count towards the limit alongside scalar ones, e.g. one scalar and
			/// one table argument give nargs 2.
			/// </summary>
			public void CheckNargs (OperationScalarNode node) {
				Int32 nargs=node.Args.Length+node.TableArgs.Length;
				if (nargs<MinNargs)
					throw new Exception("Insufficient arguments to "+Name+", found "+nargs.ToString()+" but require at least "+MinNargs.ToString());
				else if (nargs>MaxNargs)
					throw new Exception("Too many arguments to "+Name+", found "+nargs.ToString()+" but require at most "+MaxNargs.ToString());
			}
			#region CalleeDef
			/// <summary>
			/// A null validator means no validation at all, including no argument-count check.
			/// </summary>
			public override void Validate (OperationScalarNode node) {
				if (ValidateFunc!=null)
					ValidateFunc(node);
			}
			public override TypeInfo.TypeInfo GetResultType (OperationScalarNode node) {
				return GetResultTypeFunc(node);
			}
			#endregion
		}
		#endregion
		#region builtin operator CalleeDef helper
		public class TokenCalleeInfo : ParseTreeGenerator.BuiltinCalleeInfo {
			public Parser.yyToken TName;
			/// <summary>
			/// Operators have a fixed arity, so the minimum and maximum argument counts are both
			/// nargs.
			/// </summary>
			public TokenCalleeInfo (Parser.yyToken name, UInt32 nargs, GetResultTypeD fn)
				: base(nargs, nargs, fn) {
				TName=name;
			}
			public TokenCalleeInfo (Parser.yyToken name, UInt32 minNargs, UInt32 maxNargs, GetResultTypeD fn)
				: base(minNargs, maxNargs, fn) {
				TName=name;
			}
			public TokenCalleeInfo (Parser.yyToken name, UInt32 nargs, GetResultTypeD fn, ValidateD vfn)
				: base(nargs, nargs, fn, vfn) {
				TName=name;
			}
			public TokenCalleeInfo (Parser.yyToken name, UInt32 minNargs, UInt32 maxNargs, GetResultTypeD fn, ValidateD vfn)
				: base(minNargs, maxNargs, fn, vfn) {
				TName=name;
			}
			public override string Name {
				get {
					return Parser.KwdToID(TName);
				}
			}
			public override CalleeInfo.SpecialParsings SpecialParsing {
				get {
					return CalleeInfo.SpecialParsings.Operator;
				}
			}
			public override string Delimiter(Int32 i) {
				return Parser.KwdToID(TName);
			}
		}
		#endregion
		#region builtin named function CalleeDef helper
		[Invariant("By not-initialization")]
		public class NamedCalleeInfo : ParseTreeGenerator.BuiltinCalleeInfo {
			SpecialParsings pSpecialParsing;
			int pQuantifierAppliesToArgNumber;
			public string pName;
			public NamedCalleeInfo (string name, UInt32 nargs, GetResultTypeD fn)
				: this (name, nargs, SpecialParsings.Normal, fn) {
			}
			/// <summary>
			/// Quantifier-style notations apply the quantifier to argument 0; plain and
			/// custom-parsed functions report -1, meaning no quantifier argument. Operator is
			/// rejected because named functions must not be parsed as operators.
			/// </summary>
			public NamedCalleeInfo (string name, UInt32 nargs, SpecialParsings special1, GetResultTypeD fn)
				: base(nargs, nargs, fn) {
				pSpecialParsing=special1;
				switch (pSpecialParsing) {
				case SpecialParsings.OptionalQuantifier:
				case SpecialParsings.Star:
				case SpecialParsings.QualifiedStar:
					pQuantifierAppliesToArgNumber=0;
					break;
				case SpecialParsings.Normal:
				case SpecialParsings.CustomParse:
					pQuantifierAppliesToArgNumber=-1;
					break;
				case SpecialParsings.Operator:
					throw new Exception("Invalid SpecialParsings value for named function");
				}
				pName=name;
			}
			#region CalleeDef
			public override SpecialParsings SpecialParsing {
				get {
					return pSpecialParsing;
				}
			}
			public override Int32 QuantifierAppliesToArgNumber {
				get {
					return pQuantifierAppliesToArgNumber;
				}
			}
			public override string Name {
				get {
					return pName;
				}
			}
			#endregion
		}
		#endregion
		static void SetupTypes() {
			// Guards against a second fill, which would throw on duplicate dictionary keys.
			if (UnaryOpTable!=null)
				// We only need one copy, it is a singleton
				return;
			UnaryOpTable=new Dictionary<Parser.yyToken, CalleeInfo>();
			AddUnaryOperator((Parser.yyToken)'+', const_UnarySign);
			AddUnaryOperator((Parser.yyToken)'-', const_UnarySign);
			AddUnaryOperator(Parser.yyToken.K_NOT, const_UnaryNot);
			AddUnaryOperator(Parser.yyToken.K_NULL, const_UnaryNull, const_CheckUnaryNull);
			// CASE accepts any number of arguments, from 0 up to UInt32.MaxValue, and is added
			// directly because AddUnaryOperator fixes the arity at 1.
			UnaryOpTable.Add(Parser.yyToken.K_CASE, new TokenCalleeInfo(Parser.yyToken.K_CASE, 0, UInt32.MaxValue, const_Case));
			BinaryOpTable=new Dictionary<Parser.yyToken, CalleeInfo>();
			AddBinaryOperator((Parser.yyToken)'+', const_BinaryAdd);
			AddBinaryOperator((Parser.yyToken)'-', const_BinarySubtract);
			AddBinaryOperator((Parser.yyToken)'*', const_BinaryMultiply);
			AddBinaryOperator((Parser.yyToken)'/', const_BinaryDivide);
			AddBinaryOperator((Parser.yyToken)'%', const_BinaryModulo);
			AddBinaryOperator(Parser.yyToken.K_AND, const_BinaryBool);
			AddBinaryOperator(Parser.yyToken.K_OR, const_BinaryBool);
			// LIKE is stored in the binary table but takes three arguments, so it bypasses
			// AddBinaryOperator's fixed arity of 2.
			BinaryOpTable.Add(Parser.yyToken.K_LIKE, new TokenCalleeInfo(Parser.yyToken.K_LIKE, 3, const_Like));
			AddBinaryOperator((Parser.yyToken)'=', const_BinaryCompare, const_BinaryCompares);
			AddBinaryOperator((Parser.yyToken)'>', const_BinaryCompare, const_BinaryCompares);
			AddBinaryOperator((Parser.yyToken)'<', const_BinaryCompare, const_BinaryCompares);
			AddBinaryOperator(Parser.yyToken.NE, const_BinaryCompare, const_BinaryCompares);
			AddBinaryOperator(Parser.yyToken.GE, const_BinaryCompare, const_BinaryCompares);
			AddBinaryOperator(Parser.yyToken.LE, const_BinaryCompare, const_BinaryCompares);
			// Keyword function names come from Parser.KwdToID and are used unchanged as keys,
			// unlike AddNamedFunction, which lower-cases them.
			FunctionOpTable=new Dictionary<string, CalleeInfo>();
			AddKwdFunction(Parser.yyToken.K_COUNT, 1, NamedCalleeInfo.SpecialParsings.Star, const_Count);
			AddKwdFunction(Parser.yyToken.K_SUM, 1, CalleeInfo.SpecialParsings.OptionalQuantifier, const_SumAvg);
			AddKwdFunction(Parser.yyToken.K_AVG, 1, CalleeInfo.SpecialParsings.OptionalQuantifier, const_SumAvg);
			AddKwdFunction(Parser.yyToken.K_MIN, 1, CalleeInfo.SpecialParsings.OptionalQuantifier, const_MinMax);
			AddKwdFunction(Parser.yyToken.K_MAX, 1, CalleeInfo.SpecialParsings.OptionalQuantifier, const_MinMax);
			AddKwdFunction(Parser.yyToken.K_CURRENT_DATE, 0, NamedCalleeInfo.SpecialParsings.CustomParse, CurrentDate);
		}
		#region function and operator helpers
		public static void AddKwdFunction (Parser.yyToken name, UInt32 nargs, NamedCalleeInfo.SpecialParsings special1, BuiltinCalleeInfo.GetResultTypeD fn) {
			string nm=Parser.KwdToID(name);
			FunctionOpTable.Add(nm, new NamedCalleeInfo(nm, nargs, special1, fn));
		}
		public static void AddKwdFunction (Parser.yyToken name, UInt32 nargs, BuiltinCalleeInfo.GetResultTypeD fn) {
			AddKwdFunction (name, nargs, NamedCalleeInfo.SpecialParsings.Normal, fn);
		}
		protected static void AddNamedFunction (string name, UInt32 nargs, NamedCalleeInfo.SpecialParsings special1, BuiltinCalleeInfo.GetResultTypeD fn) {
			// Only keyword functions may use CustomParse; user-named functions must use one of the
			// other notations.
			if (special1==NamedCalleeInfo.SpecialParsings.CustomParse)
				throw new Exception(GeneralKeyBuilder.I("Invalid SpecialParsings value for non-keyword-named function"));
			// Lower-casing makes lookups case-insensitive only if callers also lower-case the
			// name. A duplicate name throws from Dictionary.Add.
			name=name.ToLower();
			FunctionOpTable.Add(name, new NamedCalleeInfo(name, nargs, special1, fn));
		}
		protected static void AddNamedFunction (string name, UInt32 nargs, BuiltinCalleeInfo.GetResultTypeD fn) {
			AddNamedFunction (name, nargs, NamedCalleeInfo.SpecialParsings.Normal, fn);
		}
		protected static void AddUnaryOperator (Parser.yyToken tok, BuiltinCalleeInfo.GetResultTypeD fn) {
			UnaryOpTable.Add(tok, new TokenCalleeInfo(tok, 1, fn));
		}
		protected static void AddUnaryOperator (Parser.yyToken tok, BuiltinCalleeInfo.GetResultTypeD fn, BuiltinCalleeInfo.ValidateD vfn) {
			UnaryOpTable.Add(tok, new TokenCalleeInfo(tok, 1, fn, vfn));
		}
		protected static void AddBinaryOperator (Parser.yyToken tok, BuiltinCalleeInfo.GetResultTypeD fn) {
			BinaryOpTable.Add(tok, new TokenCalleeInfo(tok, 2, fn));
		}
		protected static void AddBinaryOperator (Parser.yyToken tok, BuiltinCalleeInfo.GetResultTypeD fn, BuiltinCalleeInfo.ValidateD vfn) {
			BinaryOpTable.Add(tok, new TokenCalleeInfo(tok, 2, fn, vfn));
		}
		#endregion
		#region type computation for builtin functions
		#region These work on single values
		static TypeInfo.TypeInfo const_UnarySign (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_UnaryNot (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_UnaryNull (OperationScalarNode n) {
			return BoolTypeInfo.Universe;
		}
		/// <summary>
		/// Checks the argument count before possibly rewriting the table argument, because the
		/// rewrite moves it from TableArgs into Args.
		/// </summary>
		static void const_CheckUnaryNull (OperationScalarNode n) {
			((ParseTreeGenerator.BuiltinCalleeInfo)n.CalleeDef).CheckNargs(n);
			// For simplicity, we assume if it is not a scalar result, it will not end up being one at all.
			// This means we won't detect an error if its not a proper query, but that can't happen if you use
			// values from a database table to construct the query text.
			if (n.TableArgs.Length!=0) {
				// See if we can convert it to a scalar
				ScalarNode ret=TryScalarResult(n.TableArgs[0]);
				// Only a single-value parenthesization is unwrapped; any other table argument is
				// left as it is.
				if (ret!=null) {
					// Its almost certainly not as efficient to leave it as a table-valued constructor, so convert
					// it into a derived scalar and clean up the table value constructor.
					n.TableArgs=new TableNode[0];
					n.Args=new ScalarNode[] {ret};
				}
			}
		}

		#region Helpers
		/// <summary>
		/// Detects if the (table-value constructor) tree fits the pattern of a parenthesization as a single scalar value,
		/// i.e. () or (2) etc. etc. etc.
		/// </summary>
		/// <param name="tree"></param>
		/// <returns>The scalar that occurs in the possibly-single-level of parenthesization, or null</returns>
		static ScalarNode TryScalarResult (TableNode tree) {
			// More than one column can never be a single scalar, so this returns null at once.
			if (tree.Columns.Length>1)
				return null;
			TableValueConstructorNode tvc=tree as TableValueConstructorNode;
			RowValueConstructorNode row;
			// Accepts either a one-row table value constructor or a bare row value constructor;
			// both are taken to have one column at this point.
			if (tvc!=null && tvc.Rows.Length==1)
				row=tvc.Rows[0] as RowValueConstructorNode;
			else
				row=tree as RowValueConstructorNode;
			if (row!=null)
				return ((DerivedColumnNode)row.Columns[0]).Value;
			else
				return null;
		}
		#endregion
		/// <summary>
		/// Argument pairs are walked from the end. The start index rounds the count up to even,
		/// e.g. 5 args give i=4, 2, 0, and 4 args give i=2, 0. Null entries are skipped.
		/// </summary>
		static TypeInfo.TypeInfo const_Case (OperationScalarNode n) {
			TypeInfo.TypeInfo ret=null;
			// Essential algorithm is:  if the number of args is even, there is an implicit else;
			// if it is odd, the default is the last (extra) arg
			for (int i=(n.Args.Length+1) & ~1; (i-=2)>=0;)
				if (n.Args[i]!=null)
					ParseTreeGenerator.MergeUnionType(ref ret, n.Args[i].ResultType);
			// Since there must be a FALSE path, if we can't find any, we must have a programming error.
			System.Diagnostics.Debug.Assert(ret!=null);
			return ret;
		}
		static TypeInfo.TypeInfo const_BinaryAdd (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_BinarySubtract (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_BinaryMultiply (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_BinaryDivide (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_BinaryModulo (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_BinaryBool (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_Like (OperationScalarNode n) {
			// The result is nullable if either compared operand can be null; otherwise it is a
			// non-null boolean.
			return n.Args[0].ResultType.AllowNull || n.Args[1].ResultType.AllowNull
					? BoolTypeInfo.Universe
					: BoolTypeInfo.NonNullUniverse;
		}
		#region table-oriented variants of binary comparison operations
		/// <summary>
		/// The single argument form of the Compares function is intended for subsequent
		/// use by the count function. In turn it uses a new variant of the derived column
		/// mechanism, in which the table value constructor is used to find its single column.
		/// 
		/// form 1: to the "compares" can be two rows, e.g in '=' we hope to look for
		/// [exists row where row[] = row[]]. In this case, we can generate an expression
		/// that uses comparisons of the underlying rows. We transform f(row, row) into
		/// g(rowelementwise).
		/// 
		/// form 2: one of the arguments can be a nested query, so long as it is a Table Value
		/// constructor of one column, with one row or is a rowvalue (and hence one column,
		/// one row). In this case, we transform f(row,row) into counts, e.g. count(tablevalueconstructor)
		/// and then func (scalar, scalar).
		/// </summary>
		/// <param name="n"></param>
		#endregion
		static TypeInfo.TypeInfo const_BinaryCompare (OperationScalarNode n) {
			return n.Args[0].ResultType.AllowNull || n.Args[1].ResultType.AllowNull
					? BoolTypeInfo.Universe
					: BoolTypeInfo.NonNullUniverse;
		}
		static void const_BinaryCompares (OperationScalarNode n) {
			((ParseTreeGenerator.BuiltinCalleeInfo)n.CalleeDef).CheckNargs(n);
			// Both tables: the column counts must match, and if each side reduces to a single
			// scalar, the node is rewritten into a plain scalar comparison.
			if (n.TableArgs.Length==2) {
				// We have cases 1 and 2.
				if (n.TableArgs[0].Columns.Length!=n.TableArgs[1].Columns.Length)
					throw new Exception (GeneralKeyBuilder.I("Row-value arguments to compare operators must be of the same degree (column count)"));
				ScalarNode arg1=TryScalarResult(n.TableArgs[0]);
				ScalarNode arg2=TryScalarResult(n.TableArgs[1]);
				if (arg1!=null && arg2!=null) {
					// Case 2, aka its really a scalar operation in disguise
					n.TableArgs=new TableNode[0];
					n.Args=new ScalarNode[] {arg1, arg2};
					// The quantifier is cleared because it has no meaning once the comparison
					// becomes a scalar one.
					n.ArgQuantifier=OperationScalarNode.Quantifiers.Unspecified;
				}
				else {
					// Case 1 aka its really a table operation - keep checking for validity but don't
					// do the transformation steps
				}
			}
			else if (n.TableArgs.Length==0) {
				// Just a normal binary operator, check for validity with respect to the scalar arguments
			}
			else
				throw new Exception (GeneralKeyBuilder.I("Arguments to compare operators must either be both tables or both scalars"));
		}
		static TypeInfo.TypeInfo const_Count (OperationScalarNode n) {
			// The count type is a non-negative integer range capped at Int32.MaxValue.
			return new IntegralTypeInfo(false,0,Int32.MaxValue);
		}
		static TypeInfo.TypeInfo const_SumAvg (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo const_MinMax (OperationScalarNode n) {
			return n.Args[0].ResultType;
		}
		static TypeInfo.TypeInfo CurrentDate (OperationScalarNode n) {
			return DateTimeTypeInfo.NonNullableOneDayEpsilon;
		}
		#endregion
		#endregion
		#endregion
		#endregion
		#region Counters for common names.
		/// <summary>
		/// The TVC generator (Table Value Constructor generator) is used when a table
		/// value constructor is found in a context where a table value expression is required,
		/// e.g. followed "FROM". It is necessary to produce a name of this expression, so we produce
		/// names of the form "TVCC 1", "TVCC 2" etc. The leading blank ensures that these names do not
		/// conflict with any existing table names (no table name can contain blanks), and the uppercase
		/// letters and digits suggest by convention that they are auto-generated.
		/// </summary>
		NameGenerator pTVCCGenerator;
		/// <summary>
		/// Created on first use, so each generator instance keeps its own counter.
		/// </summary>
		public NameGenerator TVCCGenerator {
			get {
				if (pTVCCGenerator==null)
					pTVCCGenerator=new NameGenerator(" TVCC ");
				return pTVCCGenerator;
			}
		}
		/// <summary>
		/// The RVCC generator (Row Value Constructor generator) is used when a row value
		/// constructor is found in a context where a table value expression is required,
		/// e.g. followed "FROM". It is necessary to produce a name of this expression, so we produce
		/// names of the form "RVCC 1", "RVCC 2" etc. The leading blank ensures that these names do not
		/// conflict with any existing table names (no table name can contain blanks), and the uppercase
		/// letters and digits suggest by convention that they are auto-generated.
		/// </summary>
		NameGenerator pRVCCGenerator;
		public NameGenerator RVCCGenerator {
			get {
				if (pRVCCGenerator==null)
					pRVCCGenerator=new NameGenerator(" RVCC ");
				return pRVCCGenerator;
			}
		}
		/// <summary>
		/// The QEC generator (Query Expression Column generator) is used when no explicit
		/// column label has been defined for a column in a QuerySpec. It is necessary to produce
		/// a name of this expression, so we produce
		/// names of the form "QEC 1", "QEC 2" etc. The leading blank ensures that these names do not
		/// conflict with any existing "name" names (no name can contain blanks), and the uppercase
		/// letters and digits suggest by convention that they are auto-generated.
		/// </summary>
		NameGenerator pQECGenerator;
		public NameGenerator QECGenerator {
			get {
				if (pQECGenerator==null)
					pQECGenerator=new NameGenerator(" QEC ");
				return pQECGenerator;
			}
		}
		/// <summary>
		/// The QSC generator (Query Specification Correlation generator) is used when no correlation
		/// name has been defined for a TableExpression (subquery or Table Value constructor) is required,
		/// e.g. followed "FROM". It is necessary to produce a name of this correlation, so we produce
		/// names of the form "QSC 1", "QSC 2" etc. The leading blank ensures that these names do not
		/// conflict with any existing table names (no table name can contain blanks), and the uppercase
		/// letters and digits suggest by convention that they are auto-generated.
		/// </summary>
		NameGenerator pQSCGenerator;
		public NameGenerator QSCGenerator {
			get {
				if (pQSCGenerator==null)
					pQSCGenerator=new NameGenerator(" QSC ");
				return pQSCGenerator;
			}
		}
		#endregion
	}
}
