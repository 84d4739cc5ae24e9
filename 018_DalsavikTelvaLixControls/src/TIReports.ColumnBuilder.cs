using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports {
		/// <summary>
		/// Passed to the field selectors: true makes the selector a report filter rather than a column show/hide option.
		/// </summary>
		private const bool AsFilter = true;
		/// <summary>
		/// Passed to the field selectors with several options: true combines the options with Or, false with And.
		/// </summary>
		private const bool throughCombiningWithOr = true;

		/// <summary>
		/// A field selector: the layout options (keys, each on or off) under which a column is shown, and, as a column
		/// attribute, whether the column shows in details by default. Selectors are compared by reference.
		/// </summary>
		public class FieldSelect : DefaultShowInDetailsCol {
			public static readonly FieldSelect ShowNever = new FieldSelect(false);
			public static readonly FieldSelect ShowAlways = new FieldSelect(true);
			public readonly KeyValuePair<Key, bool>[] Options;
			public readonly bool IsFilter;
			public readonly bool Bold;
			public readonly bool ExtraFlag;
			public readonly bool CombineWithOr;
			private FieldSelect(bool show)
				: base(show) {
				Options = new KeyValuePair<Key, bool>[0];
			}
			public FieldSelect(KeyValuePair<Key, bool>[] options, bool asFilter, bool bold, bool extraFlag, bool combineWithOr)
				: base(null) {
				Options = options;
				IsFilter = asFilter;
				Bold = bold;
				ExtraFlag = extraFlag;
				CombineWithOr = combineWithOr;
			}
			public FieldSelect(KeyValuePair<Key, bool>[] options, bool asFilter, bool bold, bool combineWithOr = throughCombiningWithOr)
				: this(options, asFilter, bold, false, combineWithOr) {
			}
			public FieldSelect(KeyValuePair<Key, bool> option, bool asFilter, bool bold)
				: this(new[] { option }, asFilter, bold) {
			}
			/// <summary>
			/// The option key, switched on, followed by the additional option keys.
			/// </summary>
			public FieldSelect(Key option, bool asFilter, bool bold, params Key[] additionalOptions)
				: this(new[] { option }.Concat(additionalOptions).Select(k => new KeyValuePair<Key, bool>(k, true)).ToArray(), asFilter, bold) {
			}
		}

		/// <summary>
		/// Key builder that puts new keys in the context (the trailing "of the ..." part) of a given key or path.
		/// </summary>
		public class SameKeyContextAs {
			private readonly Key Context;
			public SameKeyContextAs(Key sameAs) {
				XKey.SplitContext(sameAs, out Context);
			}
			public Key K(Key k) {
				return XKey.New(k, Context);
			}
			/// <summary>
			/// The key in the context of the row the path leads to.
			/// </summary>
			public static Key K(Key k, DBI_PathToRow row) {
				return XKey.New(k, row.PathToReferencedRowId.Key());
			}
			/// <summary>
			/// The key in the context of the row a link leads to, or of the row holding any other column.
			/// </summary>
			public static Key K(Key k, DBI_Path path) {
				return K(k, path.ReferencedColumn.IsConstrained ? path.PathToReferencedRow : path.PathToContainingRow);
			}
		}

		/// <summary>
		/// Collects the layout nodes for the columns of a row (nodes, other builders and nulls, which are skipped),
		/// optionally in sections, and gives them as a layout array or as one group.
		/// </summary>
		public class ColumnBuilder {
			private readonly DBI_Path Link;
			private readonly List<TblLayoutNode> Nodes = new List<TblLayoutNode>();
			private ColumnBuilder(DBI_Path link) {
				Link = link;
			}
			public static ColumnBuilder New(DBI_Path link, params object[] parts) {
				return new ColumnBuilder(link).Concat(parts);
			}
			public static ColumnBuilder New(DBI_PathToRow row, params object[] parts) {
				return new ColumnBuilder(row.IsSimple ? null : row.PathToReferencingColumn).Concat(parts);
			}
			private static IEnumerable<TblLayoutNode> NodesOf(object[] parts) {
				foreach (object p in parts) {
					if (p is ColumnBuilder b)
						foreach (TblLayoutNode n in b.Nodes)
							yield return n;
					else if (p is TblLayoutNode n)
						yield return n;
					else if (p is IEnumerable<TblLayoutNode> ns)
						foreach (TblLayoutNode m in ns)
							yield return m;
				}
			}
			public ColumnBuilder Concat(params object[] parts) {
				Nodes.AddRange(NodesOf(parts));
				return this;
			}
			/// <summary>
			/// Adds the parts as a section identified by sectionId (e.g. TabularReport.LeftColumnFmtId).
			/// </summary>
			public ColumnBuilder ColumnSection(object sectionId, params object[] parts) {
				Nodes.Add(TblSectionNode.New(new TblLayoutNode.ICtorArg[] { Fmt.SetId(sectionId) }, NodesOf(parts).ToArray()));
				return this;
			}
			/// <summary>
			/// Adds the parts as one group labelled by the identification.
			/// </summary>
			public ColumnBuilder Group(Tbl.TblIdentification label, TblLayoutNode.ICtorArg[] attrs, params object[] parts) {
				Nodes.Add(TblGroupNode.New(label.TranslationKey, attrs, NodesOf(parts).ToArray()));
				return this;
			}
			public TblLayoutNodeArray LayoutArray() {
				return new TblLayoutNodeArray(Nodes);
			}
			/// <summary>
			/// The columns as one group labelled by the link leading to the row (unlabelled for the root row).
			/// </summary>
			public TblGroupNode AsTblGroup() {
				return Link == null ? TblGroupNode.New((Key)null, new TblLayoutNode.ICtorArg[0], Nodes.ToArray()) : TblGroupNode.New(Link, new TblLayoutNode.ICtorArg[0], Nodes.ToArray());
			}
		}

		/// <summary>
		/// The Code and Desc columns of the row a link refers to: the code shows for the identifying selectors, the
		/// description for ShowAll.
		/// </summary>
		public static class CodeDescColumnBuilder {
			public static ColumnBuilder New(DBI_Path link, FieldSelect effect = null, params TblLayoutNode.ICtorArg[] attrs) {
				return New(ColumnBuilder.New(link), link.PathToReferencedRow, effect, attrs);
			}
			/// <summary>
			/// The Code and Desc columns of the row itself; attrs go on both columns.
			/// </summary>
			public static ColumnBuilder New(DBI_PathToRow row, FieldSelect effect = null, params TblLayoutNode.ICtorArg[] attrs) {
				return New(ColumnBuilder.New(row), row, effect, attrs);
			}
			private static ColumnBuilder New(ColumnBuilder columns, DBI_PathToRow row, FieldSelect effect, TblLayoutNode.ICtorArg[] attrs) {
				return columns.Concat(
					TblColumnNode.New(new DBI_Path(row, row.ReferencedTable.Columns["Code"]), attrs.Append(FieldSelectMethods.ShowIfOneOf(effect, ShowXID, ShowXIDBold, ShowAll)).ToArray()),
					TblColumnNode.New(new DBI_Path(row, row.ReferencedTable.Columns["Desc"]), attrs.Append(FieldSelectMethods.ShowIfOneOf(effect, ShowAll)).ToArray()));
			}
		}
	}

	public static class FieldSelectMethods {
		/// <summary>
		/// Shows the column when effect is (by reference) one of the given selectors, else hides it.
		/// </summary>
		public static TIReports.FieldSelect ShowIfOneOf(this TIReports.FieldSelect effect, params TIReports.FieldSelect[] ofThese) {
			return effect != null && ofThese.Contains(effect) ? TIReports.FieldSelect.ShowAlways : TIReports.FieldSelect.ShowNever;
		}
		/// <summary>
		/// ShowXID when effect is one of the given selectors (the identifying columns show), else null (the default).
		/// </summary>
		public static TIReports.FieldSelect XIDIfOneOf(this TIReports.FieldSelect effect, params TIReports.FieldSelect[] ofThese) {
			return effect != null && ofThese.Contains(effect) ? TIReports.ShowXID : null;
		}
	}
}
