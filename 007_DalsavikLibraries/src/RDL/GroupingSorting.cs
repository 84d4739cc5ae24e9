/*
 * A chain of three abstract RDL bases in which each level adds one part to the emitted XML: a
 * grouping, then sorting, then visibility. Every level overrides a two-argument AddProperties that
 * calls its base before adding its own part, so the output order is grouping, sorting, visibility.
 * The one-argument override at each level only passes Required as the grouping's cardinality.
 * HasContent likewise ORs each level's own part into the inherited flag.
 */
using System.Xml;

namespace Dalsavik.Libraries.RDL {
	#pragma warning disable 1591	// No XML comment for public members

	public abstract class GroupingBase
		: RdlBase {
		protected GroupingBase() : base() {}
		/// <summary>
		/// Reading the property creates an empty Grouping on demand, but IsUsed still reports it as
		/// unused until that grouping has content.
		/// </summary>
		public Grouping Grouping { get {
				if (pGrouping == null)
					pGrouping = new Grouping();
				return pGrouping;
			} set {
				pGrouping = value;
			}
		}
		/// <summary>
		/// The cardinality is taken as an argument so a caller can choose how strictly the grouping
		/// is required. The one-argument form always passes Required.
		/// </summary>
		protected virtual void AddProperties(XmlElement node, Cardinality GroupingCardinality) {
			Helpers.AddProperty(GroupingCardinality, node, pGrouping);
		}
		protected override void AddProperties(XmlElement node) {
			AddProperties(node, Cardinality.Required);
		}
		internal override bool HasContent {get {
				hasContent = hasContent || RdlBase.IsUsed(pGrouping);
			return hasContent;}}

		protected Grouping pGrouping;
	}

	public abstract class GroupingSorting
		: GroupingBase {
		protected GroupingSorting() : base() {}
		/// <summary>
		/// Specify whether and how data of the parent report item is sorted and grouped
		/// </summary>
		public Sorting Sorting {
			get {
				if (pSorting == null)
					pSorting = new Sorting();
				return pSorting;
			}
			set {pSorting = value;}
		}

		protected override void AddProperties(XmlElement node, Cardinality GroupingCardinality) {
			base.AddProperties(node, GroupingCardinality);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Sorting", pSorting);
		}
		protected override void AddProperties(XmlElement node) {
			AddProperties(node, Cardinality.Required);
		}
		internal override bool HasContent {get {
				hasContent = hasContent || base.HasContent || RdlBase.IsUsed(pSorting);
			return hasContent;}}

		private Sorting pSorting;
	}

	public abstract class GroupingSortingVisibility
		: GroupingSorting {
		protected GroupingSortingVisibility() : base() {}

		public Visibility Visibility {get {
				if (pVisibility == null)
					pVisibility = new Visibility();
				return pVisibility;}
				set {pVisibility = value;}}

		protected override void AddProperties(XmlElement node, Cardinality GroupingCardinality) {
			base.AddProperties(node, GroupingCardinality);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
		}
		protected override void AddProperties(XmlElement node) {
			AddProperties(node, Cardinality.Required);
		}
		internal override bool HasContent {get {
				hasContent = hasContent || base.HasContent || RdlBase.IsUsed(pVisibility);
			return hasContent;}}

		private Visibility pVisibility;
	}
}
