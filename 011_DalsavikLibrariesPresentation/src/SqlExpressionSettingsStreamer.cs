/*
 * Converts SqlExpression trees to and from a compact binary form for settings storage. ToWriter
 * walks the tree in prefix order: for each node it writes one opcode byte, then the node's own
 * data, then its operand subtrees. FromReader reads bytes in exactly the same order and rebuilds
 * each node through SqlExpression's factory and fluent methods. Schema turns stored path strings
 * and table names back into schema objects. The callee and custom-leaf delegates encode the parts
 * this class cannot describe on its own. Any change to one side's field order must be made on the
 * other side too, or every node that follows is misread.
 */
using System;
using System.IO;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation {
	public class SqlExpressionSettingsStreamer {
		public delegate SqlExpression.ICallable CalleeFromStreamDelegate(BinaryReader reader);
		public delegate void CalleeToStreamDelegate(BinaryWriter writer, SqlExpression.ICallable callable);
		public delegate object CustomLeafValueFromStreamDelegate(BinaryReader reader);
		public delegate void CustomLeafValueToStreamDelegate(BinaryWriter writer, object customLeafValue);
		/// <summary>
		/// Overload for trees whose custom leaves are SearchValue objects: each is stored by name
		/// and looked up again in searchValueProvider on read.
		/// </summary>
		public SqlExpressionSettingsStreamer(DBI_Database schema, SearchValueProvider searchValueProvider, SearchValue specialUnnamedValue, CalleeToStreamDelegate calleeToStream, CalleeFromStreamDelegate calleeFromStream)
			: this(schema, calleeToStream, calleeFromStream,
					(writer, obj) => {
						// obj is typed as object, so this is a reference comparison; only the
						// exact specialUnnamedValue instance is stored as the empty string.
						if (obj == specialUnnamedValue)
							writer.Write(string.Empty);
						else
							writer.Write(((SearchValue)obj).Key.IdentifyingName);
					},
					(reader) => {
						var name=reader.ReadString();
						// An empty or missing name maps back to specialUnnamedValue; any other
						// name goes through the provider's indexer.
						return string.IsNullOrEmpty(name)?specialUnnamedValue: searchValueProvider[name];
					})
		{
		}
		/// <summary>
		/// The custom-leaf delegates default to null, but a tree containing CustomLeafNode
		/// expressions calls them directly, so such trees need both supplied.
		/// </summary>
		public SqlExpressionSettingsStreamer(DBI_Database schema, CalleeToStreamDelegate calleeToStream, CalleeFromStreamDelegate calleeFromStream, CustomLeafValueToStreamDelegate customLeafValueToStream=null, CustomLeafValueFromStreamDelegate customLeafValueFromStream=null) {
			Schema=schema;
			this.CalleeToStream=calleeToStream;
			this.CalleeFromStream=calleeFromStream;
			this.CustomLeafValueToStream=customLeafValueToStream;
			this.CustomLeafValueFromStream=customLeafValueFromStream;
		}
		private readonly DBI_Database Schema;
		private readonly CalleeToStreamDelegate CalleeToStream;
		private readonly CalleeFromStreamDelegate CalleeFromStream;
		private readonly CustomLeafValueToStreamDelegate CustomLeafValueToStream;
		private readonly CustomLeafValueFromStreamDelegate CustomLeafValueFromStream;
		/// <summary>
		/// Each member's ordinal, cast to byte, is the opcode written to the stream, so inserting,
		/// removing or reordering members changes the meaning of previously stored data. The
		/// NotUsed members hold their positions, and new opcodes belong at the end.
		/// </summary>
		private enum StreamedOp {
			Constant,
			Path,
			Now,
			NotUsedWasDataFlowSource,
			NewId,
			IsNull,
			IsNotNull,
			IsTrue,
			IsFalse,
			Not,
			Negate,
			And,
			Or,
			Equals,
			NotEquals,
			Less,
			Greater,
			LessEq,
			GreaterEq,
			Plus,
			Minus,
			Times,
			Divide,
			Modulus,
			Like,
			Avg,
			OldCount,
			Min,
			Max,
			Sum,
			OldCountRows,
			As,
			In,
			Cast,
			Lower,
			Call,
			ScalarSubquery,
			RowSubquery,
			TableSubquery,
			Exists,
			NotUsedWasExprStr,
			NullExpressionReference,
			Case,
			CustomLeafNode,
			TypedCustomLeafNode,
			Count,
			OldCountRows2,    // like OldCountRows but has path-to-row argument
			CountRows       // Same as OldCountRows2 but argument treated as a DBI_Table
		}
		/// <summary>
		/// Save the expression 
		/// </summary>
		public void ToWriter(BinaryWriter writer, object o) {
			// Anything that is not a SqlExpression, including null, is written as a single
			// NullExpressionReference byte, which FromReader turns back into null.
			SqlExpression e2 = o as SqlExpression;
			SqlExpression expr;
			if (e2 == null) {
				writer.Write((byte)StreamedOp.NullExpressionReference); return;
			} else
				expr = e2;
			switch (expr.Op) {
				case SqlExpression.OpName.Constant:
					writer.Write((byte)StreamedOp.Constant);
					SettingsSerialization.DefaultToWriter(writer, expr.ConstantVal); break;
				case SqlExpression.OpName.Path:
					writer.Write((byte)StreamedOp.Path);
					// The scope distance comes first, then the path's string form, which the
					// reader passes to DBI_Path.DeSerialize against Schema.
					writer.Write(expr.OuterScopeDistance);
					writer.Write(expr.Path.ToString());
					break;
				case SqlExpression.OpName.Now:
					writer.Write((byte)StreamedOp.Now);
					// The result type is stored as its text specification and is rebuilt by
					// TypeFromReader.
					writer.Write(expr.ResultType.ToTypeSpecification());
					break;
				case SqlExpression.OpName.NewId:
					writer.Write((byte)StreamedOp.NewId); break;
				case SqlExpression.OpName.CountRows:
					writer.Write((byte)StreamedOp.CountRows);
					// A missing table is written as the empty string, which FromReader maps back
					// to a null table.
					writer.Write(expr.TableToCount==null?"":expr.TableToCount.Name);
					break;
				case SqlExpression.OpName.IsNull:
					UnaryExprToWriter(writer, StreamedOp.IsNull, expr);
					break;
				case SqlExpression.OpName.IsNotNull:
					UnaryExprToWriter(writer, StreamedOp.IsNotNull, expr);
					break;
				case SqlExpression.OpName.IsTrue:
					UnaryExprToWriter(writer, StreamedOp.IsTrue, expr);
					break;
				case SqlExpression.OpName.IsFalse:
					UnaryExprToWriter(writer, StreamedOp.IsFalse, expr);
					break;
				case SqlExpression.OpName.Not:
					UnaryExprToWriter(writer, StreamedOp.Not, expr);
					break;
				case SqlExpression.OpName.Negate:
					UnaryExprToWriter(writer, StreamedOp.Negate, expr);
					break;
				case SqlExpression.OpName.Avg:
					UnaryExprToWriter(writer, StreamedOp.Avg, expr);
					break;
				case SqlExpression.OpName.Count:
					writer.Write((byte)StreamedOp.Count);
					// The distinct flag comes before the operand, matching the reader, which reads
					// the flag before recursing.
					writer.Write(expr.Distinct);
					ToWriter(writer, expr.Left);
					break;
				case SqlExpression.OpName.Min:
					UnaryExprToWriter(writer, StreamedOp.Min, expr);
					break;
				case SqlExpression.OpName.Max:
					UnaryExprToWriter(writer, StreamedOp.Max, expr);
					break;
				case SqlExpression.OpName.Sum:
					UnaryExprToWriter(writer, StreamedOp.Sum, expr);
					break;
				case SqlExpression.OpName.Lower:
					UnaryExprToWriter(writer, StreamedOp.Lower, expr);
					break;
				case SqlExpression.OpName.As:
					UnaryExprToWriter(writer, StreamedOp.As, expr);
					// The alias string follows the operand subtree.
					writer.Write(expr.ColumnName);
					break;
				case SqlExpression.OpName.Cast:
					UnaryExprToWriter(writer, StreamedOp.Cast, expr);
					writer.Write(expr.SpecifiedType.ToTypeSpecification());
					break;
				case SqlExpression.OpName.Call: {
					writer.Write((byte)StreamedOp.Call);
					// The callee is encoded by the caller-supplied delegate; the argument count
					// and each argument subtree follow it.
					CalleeToStream(writer, expr.CLRCallee);
					var aL = expr.CLRArglist;
					writer.Write(aL.Length);
					for (int i = 0; i < aL.Length; ++i)
						ToWriter(writer, aL[i]);
				}
					break;
				case SqlExpression.OpName.Case: {
					writer.Write((byte)StreamedOp.Case);
					ToWriter(writer, expr.Left);
					var cL = expr.Caselist;
					writer.Write(cL.Length);
					for (int i = 0; i < cL.Length; ++i)
						ToWriter(writer, cL[i]);
				}
					break;
				case SqlExpression.OpName.ScalarSubquery:
					SubqueryWriter(writer, StreamedOp.ScalarSubquery, expr.Subqueryval);
					break;
				case SqlExpression.OpName.RowSubquery:
					SubqueryWriter(writer, StreamedOp.RowSubquery, expr.Subqueryval);
					break;
				case SqlExpression.OpName.TableSubquery:
					SubqueryWriter(writer, StreamedOp.TableSubquery, expr.Subqueryval);
					break;
				case SqlExpression.OpName.Exists:
					SubqueryWriter(writer, StreamedOp.Exists, expr.Subqueryval);
					break;
				case SqlExpression.OpName.CustomLeafNode:
					// When the leaf value carries its own type and that type equals the
					// expression's result type, the type specification is left out because the
					// reader can recover it from the value; otherwise the type text is written
					// before the value.
					if (expr.CustomLeafValue is SqlExpression.ITypedCustomLeafValue typedValue && typedValue.TypeInfo.TypeEquals(expr.ResultType)) {
						writer.Write((byte)StreamedOp.TypedCustomLeafNode);
					} else {
						writer.Write((byte)StreamedOp.CustomLeafNode);
						writer.Write(expr.ResultType.ToTypeSpecification());
					}
					CustomLeafValueToStream(writer, expr.CustomLeafValue);
					break;
				case SqlExpression.OpName.In:
					BinaryExprToWriter(writer, StreamedOp.In, expr);
					break;
				case SqlExpression.OpName.And:
					BinaryExprToWriter(writer, StreamedOp.And, expr);
					break;
				case SqlExpression.OpName.Or:
					BinaryExprToWriter(writer, StreamedOp.Or, expr);
					break;
				case SqlExpression.OpName.Equals:
					BinaryExprToWriter(writer, StreamedOp.Equals, expr);
					break;
				case SqlExpression.OpName.NotEquals:
					BinaryExprToWriter(writer, StreamedOp.NotEquals, expr);
					break;
				case SqlExpression.OpName.Less:
					BinaryExprToWriter(writer, StreamedOp.Less, expr);
					break;
				case SqlExpression.OpName.Greater:
					BinaryExprToWriter(writer, StreamedOp.Greater, expr);
					break;
				case SqlExpression.OpName.LessEq:
					BinaryExprToWriter(writer, StreamedOp.LessEq, expr);
					break;
				case SqlExpression.OpName.GreaterEq:
					BinaryExprToWriter(writer, StreamedOp.GreaterEq, expr);
					break;
				case SqlExpression.OpName.Plus:
					BinaryExprToWriter(writer, StreamedOp.Plus, expr);
					break;
				case SqlExpression.OpName.Minus:
					BinaryExprToWriter(writer, StreamedOp.Minus, expr);
					break;
				case SqlExpression.OpName.Times:
					BinaryExprToWriter(writer, StreamedOp.Times, expr);
					break;
				case SqlExpression.OpName.Divide:
					BinaryExprToWriter(writer, StreamedOp.Divide, expr);
					break;
				case SqlExpression.OpName.Modulus:
					BinaryExprToWriter(writer, StreamedOp.Modulus, expr);
					break;
				case SqlExpression.OpName.Like:
					BinaryExprToWriter(writer, StreamedOp.Like, expr);
					break;
				default:
					throw new NotImplementedException();
				}
			}
		/// <summary>
		/// Writes the opcode and a single operand taken from Left; callers such as As and Cast
		/// append extra fields after the operand.
		/// </summary>
		private void UnaryExprToWriter(BinaryWriter writer, StreamedOp op, SqlExpression expr) {
			writer.Write((byte)op);
			ToWriter(writer, expr.Left);
		}
		/// <summary>
		/// Left is written before Right, and FromReader relies on this order.
		/// </summary>
		private void BinaryExprToWriter(BinaryWriter writer, StreamedOp op, SqlExpression expr) {
			writer.Write((byte)op);
			ToWriter(writer, expr.Left);
			ToWriter(writer, expr.Right);
		}
		/// <summary>
		/// Subquery layout is: column count and columns, filter, grouping count and items, sort
		/// count with a descending flag before each key, top expression, then the distinct flag. A
		/// null filter or top becomes a NullExpressionReference byte; null grouping or sorting
		/// arrays are written as count 0.
		/// </summary>
		private void SubqueryWriter(BinaryWriter writer, StreamedOp op, SelectSpecification expr) {
			writer.Write((byte)op);
			writer.Write(expr.Columns.Length);
			foreach (var e in expr.Columns)
				ToWriter(writer, e);
			ToWriter(writer, expr.Filter);
			if (expr.Grouping!=null) {
				writer.Write(expr.Grouping.Length);
				foreach (var e in expr.Grouping)
					ToWriter(writer, e);
			} else
				writer.Write(0);
			if (expr.Sorting!=null) {
				writer.Write(expr.Sorting.Length);
				foreach (var e in expr.Sorting) {
					writer.Write(e.Descending);
					ToWriter(writer, e.Value);
				}
			} else
				writer.Write(0);
			ToWriter(writer, expr.TopExpression);
			writer.Write(expr.Distinct);
		}
		public SqlExpression FromReader(BinaryReader reader) {
			// Reads one opcode byte and recurses for operand subtrees, so a single call consumes
			// exactly one complete node and all of its descendants.
			var op=(StreamedOp)reader.ReadByte();
			switch (op) {
				case StreamedOp.NullExpressionReference: return null;
				case StreamedOp.Now:
					return SqlExpression.Now(TypeFromReader(reader));
				case StreamedOp.NewId:
					return SqlExpression.NewId();
				case StreamedOp.OldCountRows:
					// Legacy opcode with no payload; it yields a row count with no table.
					return SqlExpression.CountRows(null);
				case StreamedOp.OldCountRows2:    // like OldCountRows but has path-to-row argument
					// The path is deserialized generically. Only its table is kept.
					return SqlExpression.CountRows(DBI_PathToRow.DeSerialize(Schema, reader.ReadString()).Table);
				case StreamedOp.CountRows:    // Same as OldCountRows2 but argument treated as a DBI_Table
					string tableName = reader.ReadString();
					// An empty name means no table, mirroring the writer's empty-string encoding;
					// a nonempty name is resolved through Schema.Tables.
					return SqlExpression.CountRows(string.IsNullOrEmpty(tableName)?null: Schema.Tables[tableName]);
				case StreamedOp.IsNull:
					return FromReader(reader).IsNull();
				case StreamedOp.IsNotNull:
					return FromReader(reader).IsNotNull();
				case StreamedOp.IsTrue:
					return FromReader(reader).IsTrue();
				case StreamedOp.IsFalse:
					return FromReader(reader).IsFalse();
				case StreamedOp.Not:
					return FromReader(reader).Not();
				case StreamedOp.Negate:
					return FromReader(reader).Negate();
				case StreamedOp.Avg:
					return FromReader(reader).Avg();
				case StreamedOp.Count: {
					var distinct=reader.ReadBoolean();
					return FromReader(reader).Count(distinct);
				}
				case StreamedOp.Min:
					return FromReader(reader).Min();
				case StreamedOp.Max:
					return FromReader(reader).Max();
				case StreamedOp.Sum:
					return FromReader(reader).Sum();
				case StreamedOp.Lower:
					return FromReader(reader).Lower();
				case StreamedOp.And:
					// C# evaluates the receiver before the argument, so the first FromReader reads
					// the left operand and the second reads the right, matching
					// BinaryExprToWriter. For example, a + b is stored as Plus, a, b and is read
					// back in that order.
					return FromReader(reader).And(FromReader(reader));
				case StreamedOp.Or:
					return FromReader(reader).Or(FromReader(reader));
				case StreamedOp.Equals:
					return FromReader(reader).Eq(FromReader(reader));
				case StreamedOp.NotEquals:
					return FromReader(reader).NEq(FromReader(reader));
				case StreamedOp.Less:
					return FromReader(reader).Lt(FromReader(reader));
				case StreamedOp.Greater:
					return FromReader(reader).Gt(FromReader(reader));
				case StreamedOp.LessEq:
					return FromReader(reader).LEq(FromReader(reader));
				case StreamedOp.GreaterEq:
					return FromReader(reader).GEq(FromReader(reader));
				case StreamedOp.Plus:
					return FromReader(reader).Plus(FromReader(reader));
				case StreamedOp.Minus:
					return FromReader(reader).Minus(FromReader(reader));
				case StreamedOp.Times:
					return FromReader(reader).Times(FromReader(reader));
				case StreamedOp.Divide:
					return FromReader(reader).Div(FromReader(reader));
				case StreamedOp.Modulus:
					return FromReader(reader).Mod(FromReader(reader));
				case StreamedOp.Like:
					return FromReader(reader).Like(FromReader(reader));
				case StreamedOp.In:
					return FromReader(reader).In(FromReader(reader));
				case StreamedOp.As:
					// The operand is read before the alias string because the receiver is
					// evaluated first.
					return FromReader(reader).As(reader.ReadString());
				case StreamedOp.Cast:
					return FromReader(reader).Cast(TypeFromReader(reader));
				case StreamedOp.Call: {
					// The callee must be read before the argument count, the same order ToWriter
					// uses.
					var callee=CalleeFromStream(reader);
					var argc=reader.ReadInt32();
					var args=new SqlExpression[argc];
					for (int i = 0; i < argc; ++i)
						args[i]=FromReader(reader);
					return SqlExpression.Call(callee,args);
				}
				case StreamedOp.Case: {
					var left=FromReader(reader);
					var argc=reader.ReadInt32();
					var args=new SqlExpression[argc];
					for (int i = 0; i < argc; ++i)
						args[i]=FromReader(reader);
					return left.Case(args);
				}
				case StreamedOp.ScalarSubquery:
					return SqlExpression.ScalarSubquery(SubqueryFromReader(reader));
				case StreamedOp.RowSubquery:
					return SqlExpression.RowSubquery(SubqueryFromReader(reader));
				case StreamedOp.TableSubquery:
					return SqlExpression.TableSubquery(SubqueryFromReader(reader));
				case StreamedOp.Exists:
					return SqlExpression.Exists(SubqueryFromReader(reader));
				case StreamedOp.Constant:
					return SqlExpression.Constant(SettingsSerialization.DefaultFromReader(reader));
				case StreamedOp.Path: {
					int OuterScopeDistance=reader.ReadInt32();
					string path=reader.ReadString();
					return new SqlExpression(DBI_Path.DeSerialize(Schema,path),OuterScopeDistance);
				}
				case StreamedOp.CustomLeafNode:{
					// In the untyped form the type text comes before the value, so it is parsed
					// first.
					var typ=TypeFromReader(reader);
					return SqlExpression.CustomLeafNode(CustomLeafValueFromStream(reader), typ);
				}
				case StreamedOp.TypedCustomLeafNode:
					// Here the value supplies its own type, so the delegate must return an
					// ITypedCustomLeafValue for the cast to succeed.
					return SqlExpression.CustomLeafNode((SqlExpression.ITypedCustomLeafValue)CustomLeafValueFromStream(reader));
				default:
					// Unrecognized codes, including the NotUsed ones, produce null rather than an
					// error, unlike ToWriter, which throws on operators it does not list.
					return null;
			}
		}
		public SelectSpecification SubqueryFromReader(BinaryReader reader) {
			// Reads the layout produced by SubqueryWriter, starting just after its opcode byte.
			var cL = new SqlExpression[reader.ReadInt32()];
			for (var i = 0; i < cL.Length; ++i)
				cL[i]=FromReader(reader);
			var filter=FromReader(reader);
			var argc=reader.ReadInt32();
			SqlExpression[] args;
			// A grouping count of 0 passes null to SelectSpecification, so an empty grouping array
			// round-trips as null.
			if (argc>0) {
				args=new SqlExpression[argc];
				for (int i = 0; i < args.Length; ++i)
					args[i]=FromReader(reader);
			} else
				args=null;
			var sub = new SelectSpecification(cL,filter,args);
			// Sorting is applied only when the count is positive; with 0, SetSort is not called.
			argc=reader.ReadInt32();
			if (argc>0) {
				var sL = new SortKey<SqlExpression>[argc];
				for (var i = 0; i < sL.Length; ++i) {
					var desc=reader.ReadBoolean();
					sL[i]=new SortKey<SqlExpression>(FromReader(reader),desc);
				}
				sub.SetSort(sL);
			}
			// The top expression and the distinct flag are read last, in the order SubqueryWriter
			// wrote them.
			sub.SetTop(FromReader(reader));
			sub.SetDistinct(reader.ReadBoolean());
			return sub;
		}
		/// <summary>
		/// Parses the text written by ToTypeSpecification back into a TypeInfo, using a fresh
		/// TypeInfoBuilder.
		/// </summary>
		private static TypeInfo.TypeInfo TypeFromReader(BinaryReader reader) {
			var txt=reader.ReadString();
			TypeInfoBuilder builder=new TypeInfoBuilder();
			return builder.FromText(txt);
		}
	}
}
