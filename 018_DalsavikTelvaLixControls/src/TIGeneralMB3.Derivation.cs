using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		/// <summary>
		/// Collects the layout, actions and attributes of the editor/browser Tbl for one derived record type (MostDerivedTable)
		/// and produces that Tbl in GetTbl.
		/// </summary>
		public class DerivationTblCreatorBase {
			/// <summary>
			/// A value that can be suggested for a control: the choice label, the id of the control holding the value, and the
			/// tip shown on the controls made readonly while the suggestion is used.
			/// </summary>
			public class SuggestedValueSource {
				public readonly Key Label;
				public readonly object SourceValueId;
				public readonly Key UsingTip;
				public SuggestedValueSource(Key label, object sourceValueId, Key usingTip) {
					Label = label;
					SourceValueId = sourceValueId;
					UsingTip = usingTip;
				}
			}
			protected readonly Tbl.TblIdentification Identification;
			public readonly DBI_Table MostDerivedTable;
			public readonly List<TblLayoutNode> DetailColumns = new List<TblLayoutNode>();
			public readonly List<TblActionNode> Actions = new List<TblActionNode>();
			protected readonly List<Tbl.IAttr> TblAttributes = new List<Tbl.IAttr>();
			public DerivationTblCreatorBase(Tbl.TblIdentification identification, DBI_Table mostDerivedTable) {
				Identification = identification;
				MostDerivedTable = mostDerivedTable;
			}
			public virtual Tbl GetTbl(params Tbl.IAttr[] tblAttrs) {
				TblAttributes.AddRange(tblAttrs);
				return new Tbl(MostDerivedTable, Identification, TblAttributes.ToArray(), new TblLayoutNodeArray(DetailColumns), Actions);
			}
			/// <summary>
			/// With any sources, make a choice control (manual entry, then each source) that copies the chosen source's value into
			/// target and makes the target's controls readonly (through setReadonly) while a source is chosen. Returns null with no sources.
			/// </summary>
			protected TblLayoutNode CreateSuggestedValueSelectorControl(EditInitTarget target, Action<EditorInitValue, Key> setReadonly, List<SuggestedValueSource> sources,
					object defaultSource, Key manualLabel, object controlId) {
				if (sources.Count == 0)
					return null;
				var labels = new Key[sources.Count + 1];
				var values = new object[sources.Count + 1];
				labels[0] = manualLabel;
				values[0] = 0L;
				int defaultChoice = 0;
				for (int i = 0; i < sources.Count; ++i) {
					labels[i + 1] = sources[i].Label;
					values[i + 1] = (long)(i + 1);
					if (Equals(sources[i].SourceValueId, defaultSource))
						defaultChoice = i + 1;
					int choice = i + 1;
					Actions.Add(Init.New(target, new ControlValue(sources[i].SourceValueId),
						new EditorCalculatedInitValue(BoolTypeInfo.NonNullUniverse, v => v[0] != null && Convert.ToInt64(v[0]) == choice, new ControlValue(controlId)),
						TblActionNode.Activity.Disabled, TblActionNode.SelectiveActivity(TblActionNode.Activity.Continuous, EdtMode.New, EdtMode.Clone)));
				}
				var choiceTypeInfo = new IntegralTypeInfo(false, 0, sources.Count);
				Actions.Add(Init.OnLoadNew(new ControlTarget(controlId), new ConstantValue(choiceTypeInfo, defaultChoice)));
				// An existing record holds its own value (the sources act only in New and Clone): it opens with manual entry.
				Actions.Add(Init.OnLoadEditUndelete(new ControlTarget(controlId), new ConstantValue(choiceTypeInfo, 0)));
				var tipSource = defaultChoice > 0 ? sources[defaultChoice - 1] : sources[0];
				setReadonly(new EditorCalculatedInitValue(BoolTypeInfo.NonNullUniverse, v => v[0] != null && Convert.ToInt64(v[0]) != 0, new ControlValue(controlId)), tipSource.UsingTip);
				return TblUnboundControlNode.New(choiceTypeInfo, new ECol(ECol.ReadonlyInUpdateAccess, Fmt.SetId(controlId),
					Fmt.SetEnumText(new EnumValueTextRepresentations(labels, null, values, 1u, null))));
			}
		}

		abstract protected partial class DerivationTblCreatorWithQuantityAndCostBase {
			protected readonly bool Correction;
			protected readonly TypeInfo UnitCostTypeInfo;
			readonly DBI_Path pQuantityPath;
			protected readonly DBI_Path OriginalRecordPath;
			protected readonly DBI_Path CostPath;
			protected readonly DBI_Path NetCostPath;
			readonly object pThisQuantityId;
			readonly object pNewNetQuantityId;
			protected readonly object ThisUnitCostId;
			protected readonly object ThisCostId;
			protected readonly object NewNetCostId;
			protected DBI_Path NetQuantityPath;
			protected TypeInfo NetQuantityTypeInfo { get { return NetQuantityPath.ReferencedColumn.EffectiveType; } }
			protected readonly List<SuggestedValueSource> SuggestedQuantitySources = new List<SuggestedValueSource>();
			protected readonly List<SuggestedValueSource> SuggestedCostSources = new List<SuggestedValueSource>();
			// The costing rows pending to go into one multi-column group of DetailColumns, and the controls of the row being built.
			List<TblRowNode> CostingRows;
			Key CostingRowLabel;
			List<TblLayoutNode> CostingRowControls;
			protected DerivationTblCreatorWithQuantityAndCostBase(Tbl.TblIdentification identification, TypeInfo unitCostTypeInfo, DBI_Path quantityPath,
					object thisCostId, bool correction, DBI_Path originalRecordPath, object thisQuantityId, object newQuantityId, DBI_Path costPath,
					object thisCostEditorReadonlyId, object newCostEditorReadonlyId, DBI_Path netCostPath, DBI_Table mostDerivedTable)
				: base(identification, mostDerivedTable) {
				UnitCostTypeInfo = unitCostTypeInfo;
				pQuantityPath = quantityPath;
				ThisUnitCostId = thisCostId;
				Correction = correction;
				OriginalRecordPath = originalRecordPath;
				pThisQuantityId = thisQuantityId;
				pNewNetQuantityId = newQuantityId;
				CostPath = costPath;
				ThisCostId = thisCostEditorReadonlyId;
				NewNetCostId = newCostEditorReadonlyId;
				NetCostPath = netCostPath;
			}
			/// <summary>
			/// The controls that precede the "this" total cost, and the as-corrected (new net) total cost, in their costing rows.
			/// </summary>
			protected virtual void PrefaceThisTotalCostControl() {
			}
			protected virtual void PrefaceNewNetTotalCostControl() {
			}
			public void StartCostingLayout() {
				FlushCostingLayout();
				CostingRows = new List<TblRowNode>();
			}
			public void StartCostingRow(Key label) {
				if (CostingRows == null)
					CostingRows = new List<TblRowNode>();
				CostingRowLabel = label;
				CostingRowControls = new List<TblLayoutNode>();
			}
			public void AddCostingControl(TblLayoutNode node) {
				if (CostingRowControls != null)
					CostingRowControls.Add(node);
				else
					DetailColumns.Add(node);
			}
			public void EndCostingRow() {
				CostingRows.Add(TblRowNode.New(CostingRowLabel, new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal }, CostingRowControls.ToArray()));
				CostingRowControls = null;
			}
			protected void AddWholeRowCostingEditControl(TblLayoutNode node) {
				FlushCostingLayout();
				DetailColumns.Add(node);
			}
			/// <summary>
			/// The costing rows' columns: quantity (or hours), unit cost (or hourly rate) and total; the total alone without a quantity.
			/// </summary>
			Key[] CostingColumnHeaders {
				get {
					if (pQuantityPath == null)
						return new Key[] { TotalCostLabel };
					return pQuantityPath.ReferencedColumn.EffectiveType is IntervalTypeInfo ? MulticolumnHoursHourlyRateTotalLabels : MulticolumnQuantityUnitCostTotalLabels;
				}
			}
			protected void FlushCostingLayout() {
				if (CostingRowControls != null)
					EndCostingRow();
				if (CostingRows != null && CostingRows.Count > 0)
					DetailColumns.Add(TblMultiColumnNode.New(new TblLayoutNode.ICtorArg[] { DCol.Normal, ECol.Normal }, CostingColumnHeaders, CostingRows.ToArray()));
				CostingRows = null;
			}
			/// <summary>
			/// Refuse negative values in the "this" cost (a correction's delta may be negative: its as-corrected cost may not).
			/// </summary>
			protected void ForbidNonNegativeValues() {
				Actions.Add(new Check1<decimal?>(c => c.HasValue && c.Value < 0 ? new EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new GeneralException(KB.K("Value must not be negative"))) : null).Operand1(Correction ? NewNetCostId : ThisCostId));
			}
			/// <summary>
			/// A correction copies from the original record all but its identity, the link to the original, unique columns and the
			/// values the correction itself holds (quantities and costs).
			/// </summary>
			protected bool PathShouldNotBeCopiedToCorrection(DBI_Path p) {
				var c = p.ReferencedColumn;
				return c == c.Table.InternalIdColumn || c == c.Table.VariantBaseRecordIDColumn || c.UConstrainedBy != null && c.UConstrainedBy.Unique
					|| c == OriginalRecordPath?.ReferencedColumn || c == pQuantityPath?.ReferencedColumn || c == NetQuantityPath?.ReferencedColumn || c == CostPath?.ReferencedColumn || c == NetCostPath?.ReferencedColumn
					|| c.Table.VariantDerivedRecordIDColumns.ContainsValue(c);
			}
		}

		protected partial class AccountingTransactionDerivationTblCreator {
			public enum ValueInterpretations { AnyDelta, PositiveDelta }
			protected static object EffectiveDateId { get { return TIWorkOrder.EffectiveDateId; } }
			/// <summary>
			/// The creator for an accounting transaction table laid out the usual way: Quantity (when quantityPath is given),
			/// CorrectionID, CorrectedQuantity, CorrectedCost and the AccountingTransaction's Cost.
			/// </summary>
			public AccountingTransactionDerivationTblCreator(Tbl.TblIdentification identification, bool correction, DBI_Table mostDerivedTable, ValueInterpretations valueInterpretation,
					DBI_Path quantityPath = null, TypeInfo unitCostTypeInfo = null)
				: this(identification, unitCostTypeInfo, quantityPath, GeneralKeyBuilder.I("ThisUnitCostId"), correction, new DBI_Path(mostDerivedTable.Columns["CorrectionID"]), valueInterpretation,
					GeneralKeyBuilder.I("ThisQuantityId"), GeneralKeyBuilder.I("NewNetQuantityId"), dsMB.Path.T.AccountingTransaction.F.Cost.ReOrientFromRelatedTable(mostDerivedTable),
					GeneralKeyBuilder.I("ThisCostId"), GeneralKeyBuilder.I("NewNetCostId"), new DBI_Path(mostDerivedTable.Columns["CorrectedCost"]),
					dsMB.Path.T.AccountingTransaction.F.Cost.ReOrientFromRelatedTable(mostDerivedTable), mostDerivedTable) {
				if (quantityPath != null)
					NetQuantityPath = new DBI_Path(mostDerivedTable.Columns["CorrectedQuantity"]);
			}
		}

		protected partial class AccountingTransactionWithQuantityDerivationTblCreator<QT> {
			readonly bool EchoQuantity;
			object pBasisQuantityId;
			static readonly object EchoThisQuantityId = GeneralKeyBuilder.I("EchoThisQuantityId");
			static readonly object QuantityForNetCostingId = GeneralKeyBuilder.I("QuantityForNetCostingId");
			static readonly object NewUnitNetCostId = GeneralKeyBuilder.I("NewUnitNetCostId");
			public AccountingTransactionWithQuantityDerivationTblCreator(Tbl.TblIdentification identification, bool correction, DBI_Table mostDerivedTable, ValueInterpretations valueInterpretation,
					bool echoQuantity, TypeInfo unitCostTypeInfo)
				: base(identification, correction, mostDerivedTable, valueInterpretation, new DBI_Path(mostDerivedTable.Columns[QuantityColumnName]), unitCostTypeInfo) {
				EchoQuantity = echoQuantity;
			}
			/// <summary>
			/// Add a unit cost control to the costing row, readonly or editable.
			/// </summary>
			public void AddUnitCostEditDisplay(object unitCostId, bool readOnly) {
				AddCostingControl(TblUnboundControlNode.New(UnitCostTypeInfo, new ECol(readOnly ? ECol.AllReadonlyAccess : ECol.NormalAccess, Fmt.SetId(unitCostId))));
			}
			/// <summary>
			/// While the condition control has a value, set the destination control to the source control's value, less (when
			/// subtractPathValue) the record's value at path.
			/// </summary>
			void AddConditionalCopyOperation<T>(object conditionId, object sourceId, DBI_Path path, bool subtractPathValue, object destinationId) where T : struct {
				Actions.Add(Init.Continuous(new ControlTarget(destinationId), new EditorCalculatedInitValue(path.ReferencedColumn.EffectiveType, v => {
					if (v[0] == null)
						return null;
					return subtractPathValue ? Compute.Subtract((T?)v[1], (T?)path.ReferencedColumn.EffectiveType.GenericAsNativeType(v[2], typeof(T))) : (T?)v[1];
				}, new ControlValue(conditionId), new ControlValue(sourceId), new EditorPathValue(path))));
			}
			/// <summary>
			/// The quantity moved (out of the storage assignment for sign 1, into it for sign -1) may not leave its on-hand quantity negative.
			/// </summary>
			void AddOverdraftLimitAction(int sign, DBI_PathToRow itemLocation) {
				Actions.Add(new Check2<QT?, QT?>(delegate(QT? quantity, QT? onHand) {
					if (quantity == null || onHand == null)
						return null;
					var left = sign > 0 ? Compute.Subtract(onHand, quantity) : Compute.Add(onHand, quantity);
					if (left.Value.CompareTo(Compute.Zero<QT>()) < 0)
						return new EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new GeneralException(KB.K("The quantity is more than the storage assignment has on hand")));
					return null;
				}).Operand1(ThisQuantityId).Operand2(KB.K("On Hand"), new DBI_Path(itemLocation, dsMB.Path.T.ItemLocation.F.ActualItemLocationID.F.OnHand)));
			}
			/// <summary>
			/// The transaction may not take effect before the storage assignment's current physical count.
			/// </summary>
			void AddEffectiveDateRestrictions(DBI_PathToRow itemLocation) {
				Actions.Add(new Check2<DateTime?, DateTime?>(delegate(DateTime? effective, DateTime? counted) {
					if (effective != null && counted != null && effective.Value < counted.Value)
						return new EditLogic.ValidatorAndCorrector.ValidatorStatus(0, new GeneralException(KB.K("The effective date is before the current physical count of the storage assignment")));
					return null;
				}).Operand1(EffectiveDateId).Operand2(KB.K("Physical Count Effective Date"), new DBI_Path(itemLocation, dsMB.Path.T.ItemLocation.F.ActualItemLocationID.F.PermanentItemLocationID.F.CurrentItemCountValueID.F.AccountingTransactionID.F.EffectiveDate)));
			}
		}
		/// <summary>
		/// Return an object that sets a unit cost column from a quantity column and a total cost column.
		/// </summary>
		public static Check UnitCostFromQuantityAndTotalCalculator<T>(object quantityCol, object totalCostCol, object unitCostCol) where T : struct, IComparable<T> {
			return new Check3<T?, decimal?, decimal?>().
				Operand1(quantityCol).
				Operand2(totalCostCol).
				Operand3(unitCostCol, (EditLogic.ValidatorAndCorrector3<T?, decimal?, decimal?>.Corrector3)delegate (T? quantity, decimal? total) {
					if (quantity.HasValue && !quantity.IsZero() && total.HasValue)
						return Compute.Divide(total, quantity);
					else
						return null;
				});
		}
	}
	/// <summary>
	/// Layout node attributes shared by the screens. Accounting (cost center) values need the Accounting view-cost right; the
	/// rights tree has no separate right to edit them, so editing needs the same right.
	/// </summary>
	public static class CommonNodeAttrs {
		static Right AccountingRight { get { return (Right)Database.Root.Rights.ViewCost.FindDirectChild("Accounting"); } }
		public static TblLayoutNode.ICtorArg PermissionToViewAccounting { get { return new PermissionToView(AccountingRight); } }
		public static TblLayoutNode.ICtorArg PermissionToEditAccounting { get { return new PermissionToEdit(AccountingRight); } }
	}
}
