using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// Common base of the reports whose layout comes from the Tbl: manages the show/hide parameters of the main and child record fields.
	/// </summary>
	public abstract class TblDrivenReportBase : StandardReport {
		public TblDrivenReportBase(RDL2010.Report r, ReportViewLogic logic) : base(r, logic) {
		}
		protected ParameterManager ShowParameters;
		protected ParameterManager ShowChildParameters;
		protected ReportViewLogic.BooleanOption ShowChildrenOption;
		public override void CreateReportParameters() {
			if (ParametersCreated)
				return;
			ShowParameters = new ParameterManager(this, Logic.GetShowItemOption, Logic.TInfo.Columns);
			if (Logic.RTbl.ChildColumnNodes != null) {
				ShowChildrenOption = Logic.GetShowChildClassOption(Logic.RTbl.ChildIdentification);
				ShowChildParameters = new ParameterManager(this, Logic.GetShowChildItemOption, Logic.RTbl.ChildColumnNodes);
			}
			else
				ShowChildrenOption = new ReportViewLogic.BooleanOption(false);
			base.CreateReportParameters();
		}
		public override void StartDataSchemaGeneration(IEnumerable<SortingGrouping> grouping) {
			base.StartDataSchemaGeneration(grouping);
			// The record key is a query column, so it is set while columns may still be added (the layout counts records by it).
			SetPrimaryRecordPath(Logic.PrimaryPath.PathToReferencedRowId);
			ShowParameters.PreAnalyzeNodes();
			if (ShowChildrenOption.IsTrue) {
				ShowChildParameters.PreAnalyzeNodes();
				if (Logic.RTbl.ChildSortingValues != null)
					foreach (var v in Logic.RTbl.ChildSortingValues)
						setStaticSorting(v);
			}
		}
		/// <summary>
		/// A node is displayed in the record details unless a group header already shows it.
		/// </summary>
		public virtual bool DisplayThisNode(TblLayoutNode n) {
			return !(n is TblLeafNode leaf && NodesShownInGroupHeaders.Contains(leaf));
		}
		protected override bool NodeShouldBeVisibleInFinalLayoutDetails(TblLayoutNode node) {
			return ShowParameters.DisplayThisNode(node, true);
		}
		/// <summary>
		/// Reports the values of the parameters coded in the Tbl as label/value rows ahead of the records.
		/// </summary>
		protected virtual void ReportTblCodedParameters() {
			foreach (RTblBase.ReportParameterArg p in Logic.RTbl.ReportParameterArgs) {
				if (p.Where == RTblBase.Location.ChildRowSelection)
					continue;
				var value = Logic.GetBoxedParameterValue(p.ControlNode);
				var formatter = p.TypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo);
				var hl = new HorizontalList(100);
				hl.AddCell(LabelTablixCell(p.ControlNode.Label, 1, TextAlignment.Right), 30);
				hl.AddCell(ValueTablixCell(value == null ? null : formatter.Format(value)), 70);
				new TableRow(OuterGrouping.GroupHeader, new TablixCell(hl, -1));
			}
		}
		/// <summary>
		/// Returns the start and end positions (percent of the width) of each displayed node in turn, sized by the longest of its label
		/// and its typical value.
		/// </summary>
		protected double[] CalculateColumnPositions(TblLayoutNodeArray nodes, ParameterManager parameters, Dictionary<TblLayoutNode, Key> labels, bool excludeIfShownInHeaders) {
			var widths = new List<double>();
			foreach (TblLayoutNode n in nodes) {
				if (!parameters.DisplayThisNode(n, excludeIfShownInHeaders))
					continue;
				var info = GetAnalyzedColumnInformation((TblLeafNode)n, out Expression _, false);
				double w = info.CharacterLengthsValid ? info.nthPercentileCharacterLength : info.maxCharacterLength;
				if (labels != null && labels.TryGetValue(n, out Key label) && label != null)
					w = Math.Max(w, label.Translate().Length);
				widths.Add(Math.Max(w, 1));
			}
			var total = widths.Sum();
			var positions = new double[2 * widths.Count];
			double at = 0;
			for (int i = 0; i < widths.Count; i++) {
				positions[2 * i] = at;
				at += 100 * widths[i] / total;
				positions[2 * i + 1] = at;
			}
			return positions;
		}
	}
}
