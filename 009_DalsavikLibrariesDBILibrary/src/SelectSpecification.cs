/*
 * Describes a select command: its output column expressions, a filter handed to the base class,
 * optional grouping, sorting, a distinct flag and a top expression. The setters return the same
 * instance, so calls can be chained. The nested comparer gives value equality over all of these
 * parts, using the expression comparers on each element. As a result, two separately built
 * specifications with equal parts compare equal and hash alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

using System.Linq;

namespace Dalsavik.Libraries.DBILibrary {
	[Invariant]
	public class SelectSpecification : RowsetCommandSpecification {
		/// <summary>
		/// The ?? means querySchema's columns are read only when columns is null; in that case
		/// every column of the table becomes an output expression.
		/// </summary>
		public SelectSpecification(DBI_Table querySchema, SqlExpression[] columns, SqlExpression filter, SqlExpression[] grouping)
			: this(columns ?? Session.ColumnsToExpressions(querySchema.Columns.ToArray()), filter, grouping) {
		}
		public SelectSpecification(SqlExpression[] columns, SqlExpression filter, SqlExpression[] grouping)
			: base(filter) {
			// Columns and Grouping are cloned, so later changes to the caller's arrays do not
			// alter this specification. Grouping stays null when none is given, and the comparer
			// treats null as different from an empty array.
			Columns = (SqlExpression[])columns.Clone();
			if (grouping != null)
				Grouping = (SqlExpression[])grouping.Clone();
		}
		public SelectSpecification(DBI_Table querySchema, SqlExpression filter, SqlExpression[] grouping)
			: this(Session.ColumnsToExpressions(querySchema.Columns.ToArray()), filter, grouping) {
		}
		public SelectSpecification SetDistinct(bool setting) {
			Distinct = setting;
			return this;
		}
		/// <summary>
		/// The sort array is stored as passed, without the copy that Columns and Grouping get.
		/// </summary>
		public SelectSpecification SetSort(params SortKey<SqlExpression>[] sorting) {
			Sorting = sorting;
			return this;
		}
		public SelectSpecification SetSort(params SqlExpression[] sorting) {
			// Each expression becomes a sort key with false as its second argument, so SetSort(a,
			// b) yields two keys, a then b.
			Sorting = (from expr in sorting select new SortKey<SqlExpression>(expr, false)).ToArray();
			return this;
		}
		public SelectSpecification SetTop(SqlExpression xpr) {
			TopExpression = xpr;
			return this;
		}
		/// <summary>
		/// The count is wrapped as a constant expression, so TopExpression always holds an
		/// expression whichever overload is used.
		/// </summary>
		public SelectSpecification SetTop(int topN) {
			return SetTop(SqlExpression.Constant(topN));
		}
		public readonly SqlExpression[] Columns;
		public bool Distinct;
		public readonly SqlExpression[] Grouping;
		public SortKey<SqlExpression>[] Sorting;
		public SqlExpression TopExpression;
		#region Equality comparison
		/// <summary>
		/// The constructor is private, so the shared Instance is the only comparer.
		/// </summary>
		public class EqualityComparer : IEqualityComparer<SelectSpecification>, IEqualityComparer {
			EqualityComparer() {
			}
			public static readonly EqualityComparer Instance = new EqualityComparer();
			#region IEqualityComparer<SelectSpecification> Members
			/// <summary>
			/// Defers to the typed comparison only when both arguments are SelectSpecification;
			/// anything else falls back to object.Equals.
			/// </summary>
			public bool Equals(object x, object y) {
				SelectSpecification x1 = x as SelectSpecification;
				SelectSpecification y1 = y as SelectSpecification;
				if (x1 != null && y1 != null)
					return Equals(x1, y1);
				else
					return object.Equals(x, y);
			}
			/// <summary>
			/// A null x equals only a null y.
			/// </summary>
			public bool Equals(SelectSpecification x, SelectSpecification y) {
				if (x == null)
					return y == null;
				if (ReferenceEquals(x, y))
					return true;
				// Filter and TopExpression go through the expression comparer even when null. The
				// arrays are compared structurally, element by element in order, so the same sort
				// keys in a different order are not equal.
				if (SqlExpression.EqualityComparer.Instance.Equals(x.Filter, y.Filter)
						&& ((IStructuralEquatable)x.Columns).Equals(y.Columns, SqlExpression.EqualityComparer.Instance)
						&& (x.Grouping == null ? y.Grouping == null : ((IStructuralEquatable)x.Grouping).Equals(y.Grouping, SqlExpression.EqualityComparer.Instance))
						&& (x.Sorting == null ? y.Sorting == null : ((IStructuralEquatable)x.Sorting).Equals(y.Sorting, SqlExpression.SortKeyEqualityComparer.Instance))
						&& SqlExpression.EqualityComparer.Instance.Equals(x.TopExpression, y.TopExpression)
						&& x.Distinct == y.Distinct) {
					return true;
				}
				else
					return false;
			}
			/// <summary>
			/// Non-SelectSpecification objects use their own hash code.
			/// </summary>
			public int GetHashCode(object obj) {
				SelectSpecification x1 = obj as SelectSpecification;
				if (x1 != null)
					return GetHashCode(x1);
				else
					return obj.GetHashCode();
			}
			/// <summary>
			/// XORs hashes of the same parts that Equals compares, with the same comparers and 0
			/// for a null Grouping, Sorting or TopExpression, so equal specifications hash alike.
			/// </summary>
			public int GetHashCode(SelectSpecification obj) {
				return SqlExpression.EqualityComparer.Instance.GetHashCode(obj.Filter)
					^ ((IStructuralEquatable)obj.Columns).GetHashCode(SqlExpression.EqualityComparer.Instance)
					^ (obj.Grouping == null ? 0 : ((IStructuralEquatable)obj.Grouping).GetHashCode(SqlExpression.EqualityComparer.Instance))
					^ (obj.Sorting == null ? 0 : ((IStructuralEquatable)obj.Sorting).GetHashCode(SqlExpression.SortKeyEqualityComparer.Instance))
					^ (obj.TopExpression == null ? 0 : SqlExpression.EqualityComparer.Instance.GetHashCode(obj.TopExpression))
					^ obj.Distinct.GetHashCode();
			}
			#endregion
		}
		#endregion
	}
}
