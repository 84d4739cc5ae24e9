using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.Libraries.Presentation.EditLogic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
    public partial class TIGeneralMB3 {
        protected class AssignmentDerivationTblCreator : DerivationTblCreatorBase {
            public AssignmentDerivationTblCreator(Tbl.TblIdentification identification, DBI_Table mostDerivedTable)
                : base(identification, mostDerivedTable) {
            }
            // The filters and displays of the picker being described, which CreateBoundPickerControl puts into the layout.
            readonly List<ECol.ICtorArg> PickerFilters = new List<ECol.ICtorArg>();
            readonly List<TblLayoutNode.ICtorArg> PickerFilterBinds = new List<TblLayoutNode.ICtorArg>();
            readonly List<TblLayoutNode> PickerPanelDisplays = new List<TblLayoutNode>();
            /// <summary>
            /// Add an editor control whose value decides which of the next picker's filters apply; returns its id.
            /// </summary>
            public object AddPickerFilterControl(Key label, TypeInfo typeInfo, params Fmt.ICtorArg[] attrs) {
                object id = new object();
                DetailColumns.Add(TblUnboundControlNode.New(label, typeInfo, new ECol(attrs), Fmt.SetId(id)));
                return id;
            }
            /// <summary>
            /// Add a filter to the next picker, applied while enabled(value of the filter control) is true.
            /// </summary>
            public void AddPickerFilter(BTbl.IBTblFilterArg filter, object filterControlId, Func<object, bool> enabled) {
                object filterId = new object();
                PickerFilters.Add(Fmt.SetBrowserFilter(BTbl.TaggedDisableableFilter(filter, false, filterId)));
                PickerFilterBinds.Add(new BrowsetteFilterBind(filterId, new EditorCalculatedInitValue(BoolTypeInfo.NonNullUniverse, v => enabled(v[0]), new Libraries.Presentation.ControlValue(filterControlId)), null));
            }
            /// <summary>
            /// Show the value at path (in the record the next picker picks) under that picker.
            /// </summary>
            public void AddPickerPanelDisplay(DBI_Path path) {
                PickerPanelDisplays.Add(TblColumnNode.New(path, DCol.Normal, ECol.AllReadonly));
            }
            /// <summary>
            /// Add the picker for path with the filters and displays gathered since the last picker.
            /// </summary>
            public void CreateBoundPickerControl(object id, DBI_Path path) {
                PickerFilters.Add(Fmt.SetId(id));
                PickerFilterBinds.Add(new ECol(PickerFilters.ToArray()));
                DetailColumns.Add(TblColumnNode.New(path, PickerFilterBinds.ToArray()));
                DetailColumns.AddRange(PickerPanelDisplays);
                PickerFilters.Clear();
                PickerFilterBinds.Clear();
                PickerPanelDisplays.Clear();
            }

            public override Tbl GetTbl(params Tbl.IAttr[] tblAttrs) {
                // Assignment records can never be opened in Update mode by the editor.
                TblAttributes.Add(new ETbl(ETbl.EditorAccess(false, EdtMode.Edit)));
                return base.GetTbl(tblAttrs);
            }
        }

        abstract protected partial class DerivationTblCreatorWithQuantityAndCostBase : DerivationTblCreatorBase {
            protected DBI_Path QuantityPath { get { return this.pQuantityPath; } }
            public TypeInfo NetCostTypeInfo { get { return NetCostPath.ReferencedColumn.EffectiveType; } }
            /// <summary>
            /// A creator is correctable only when it has an original-record path to link
            /// corrections back to.
            /// </summary>
            public bool Correctable { get { return this.OriginalRecordPath != null; } }
            public TypeInfo QuantityTypeInfo { get { return QuantityPath.ReferencedColumn.EffectiveType; } }
            /// <summary>
            /// The same type is used but null is also allowed, for controls that may be blank
            /// before a value is chosen.
            /// </summary>
            public TypeInfo NullableQuantityTypeInfo { get { return QuantityTypeInfo.UnionCompatible(NullTypeInfo.Universe); } }
            public TypeInfo CostTypeInfo { get { return this.CostPath?.ReferencedColumn.EffectiveType; } }
            /// <summary>
            /// This is null when there is no cost path, so callers must allow a null type info.
            /// </summary>
            public TypeInfo NullableCostTypeInfo { get { return CostTypeInfo?.UnionCompatible(NullTypeInfo.Universe); } }
            protected object ThisQuantityId { get { return this.pThisQuantityId; } }
            protected object NewNetQuantityId { get { return this.pNewNetQuantityId; } }
            /// <summary>
            /// The suffix is added to the identification only for correction editors, and it is
            /// empty otherwise.
            /// </summary>
            protected string CorrectionIdentification { get { return this.Correction ? GeneralKeyBuilder.I(" Correction") : ""; } }
            public static readonly object ItemPriceValueId = GeneralKeyBuilder.I("ItemPriceValueId");
            public static readonly object ItemPriceQuantityId = GeneralKeyBuilder.I("ItemPriceQuantityId");
            protected static readonly object ItemPriceUnitCostId = GeneralKeyBuilder.I("ItemPriceUnitCostId");
            public static readonly object ItemPricePickerId = GeneralKeyBuilder.I("ItemPricePickerId");
            /// <summary>
            /// Interval-typed quantities are labelled as hours. Other quantities use the quantity
            /// column's name.
            /// </summary>
            protected Key QuantityLabel { get { return this.QuantityTypeInfo is IntervalTypeInfo ? KB.K("Hours") : KB.K(QuantityColumnName); } }
            protected Key QuantityBeforeCorrectionLabel { get { return this.QuantityTypeInfo is IntervalTypeInfo ? KB.K("Hours before correction") : KB.K("Quantity before correction"); } }

            private class UnitCostSource<QT> : Source, Handler where QT : struct, IComparable<QT> {
                readonly Source TotalCostSource;
                readonly Source QuantitySource;
                readonly TypeInfo UnitCostTypeInfo;
                public UnitCostSource(TypeInfo unitCostTypeInfo, Source quantitySource, Source totalCostSource) {
                    this.UnitCostTypeInfo = unitCostTypeInfo;
                    this.TotalCostSource = totalCostSource;
                    this.QuantitySource = quantitySource;
                }
                public object GetValue() {
                    var v1 = TotalCostSource.GetValue();
                    var v2 = QuantitySource.GetValue();
                    // A missing total cost or quantity gives no unit cost at all. It is not
                    // treated as zero.
                    if (v1 == null || v2 == null)
                        return null;
                    // Quantity is converted to its native type so the zero test and the division
                    // run in QT arithmetic. An interval quantity is a TimeSpan, so the cost is
                    // divided by a duration rather than by a plain number.
                    var quantity = (QT)((Handler)QuantitySource).TypeInfo.GenericAsNativeType(v2, typeof(QT));
                    // A zero quantity also gives null, so the division below never sees a zero
                    // divisor.
                    if (Compute.Equal<QT>(quantity, Compute.Zero<QT>()))
                        return null;
                    return Compute.Divide<QT>((decimal)v1, quantity);
                }
                public TypeInfo TypeInfo { get { return this.UnitCostTypeInfo; } }
            }
            protected void AddUnitCostBrowserDisplayAndEditControl<QT>(Key label, DBI_Path quantityPath, object unitCostId, DBI_Path totalCostPath, params ECol.ICtorArg[] attrs) where QT : struct, IComparable<QT> {
                // Show a calculated unit cost (a browser displays it)
                this.AddCostingControl(TblInitSourceNode.New(new BrowserCalculatedInitValue(this.UnitCostTypeInfo, (v) => {
                    // Index 1 is the total cost because the total cost path is passed second
                    // below. Swapping the argument order would silently invert the division.
                    var totalCost = v[1];
                    var quantity = v[0];
                    if (totalCost == null || quantity == null)
                        return null;
                    // This lambda repeats the rule used by UnitCostSource. Values arrive in the
                    // order the BrowserPathValues are passed: quantity first, then total cost.
                    var qv = (QT)quantityPath.ReferencedColumn.EffectiveType.GenericAsNativeType(quantity, typeof(QT));
                    // A zero quantity shows an empty unit cost rather than failing on the
                    // division.
                    if (Compute.Equal<QT>(qv, Compute.Zero<QT>()))
                        return null;
                    return Compute.Divide<QT>((decimal)totalCost, qv);
                }, new BrowserPathValue(quantityPath), new BrowserPathValue(totalCostPath)), DCol.Normal));
                // Show an unbound editor for the unit cost that is editable and initialized from the above binding
                var ecolArgs = new List<ECol.ICtorArg>(attrs);
                // The unit cost id is appended after the caller's attrs, so callers can refer to
                // this unbound control by that id.
                ecolArgs.Add(Fmt.SetId(unitCostId));
                this.AddCostingControl(TblUnboundControlNode.New(label, this.UnitCostTypeInfo, new ECol(ecolArgs.ToArray())));
            }

            protected void SetupOldThisNewValues(Key oldNetLabel, DBI_Path oldNetPath, object thisControlId, object newNetControlId) {
                //Setup values and controls to show net old and new, including new setup, new clone, correction
                // Set up the readonly old net
                this.Actions.Add(Init.New(new ControlTarget(newNetControlId), new EditorPathValue(oldNetPath), null, TblActionNode.Activity.Always,
                                        TblActionNode.SelectiveActivity(TblActionNode.Activity.Never, EdtMode.Delete)));
                // Set up new cost to equal its hidden control
                if (!this.Correction)
                    this.Actions.Add(Init.ContinuousNew(new ControlTarget(newNetControlId), new ControlUncheckedValue(thisControlId)));
                else {
                    // Set up the new control for the Net cost to give the result of subtracting hidden control from old cost and storing it in the Net record AND
                    // to add hidden control to old cost and display that as the New cost (we use a different check to handle each datatype)
                    TypeInfo ti = oldNetPath.ReferencedColumn.EffectiveType;
                    // Only interval, integral and currency types get the summing triple. Any other
                    // type leaves the correction and new-net controls with no computed link.
                    if (ti is IntervalTypeInfo)
                        this.AddNewModeOriginalCorrectionNetSummingTriple<TimeSpan>(oldNetLabel, oldNetPath, thisControlId, newNetControlId);
                    else if (ti is IntegralTypeInfo)
                        this.AddNewModeOriginalCorrectionNetSummingTriple<Int64>(oldNetLabel, oldNetPath, thisControlId, newNetControlId);
                    else if (ti is CurrencyTypeInfo)
                        this.AddNewModeOriginalCorrectionNetSummingTriple<decimal>(oldNetLabel, oldNetPath, thisControlId, newNetControlId);
                }
            }
            void AddNewModeOriginalCorrectionNetSummingTriple<T>(Key oldNetLabel, DBI_Path oldNetPath, object thisControlId, object newNetControlId) where T : struct, IComparable<T> {
                // Operand 1 is the old net value and operand 3 is the displayed new net value. In
                // New and Clone mode, the "this" control is computed as new minus old, and the new
                // net is computed as old plus "this". Example: old 10, entered new 7 gives a
                // correction of -3, and old 10 with a correction of -3 shows 7. If either side is
                // null, the result is null.
                this.Actions.Add(new Check3<T?, T?, T?>()
                    .Operand1(oldNetLabel, oldNetPath)
                    .Operand2(thisControlId, delegate(T? original, T? net) { return (original.HasValue && net.HasValue) ? Compute.Subtract(net, original) : null; }, NewAndCloneOnly)
                    .Operand3(newNetControlId, delegate(T? original, T? correction) { return (original.HasValue && correction.HasValue) ? Compute.Add(original, correction) : null; }, NewAndCloneOnly)
                    );
            }

            /// <summary>
            /// Add a suggested quantity source for use in a "Derived" tree of tables.
            /// </summary>
            /// <param name="info">Information about the suggestion</param>
            public void AddQuantitySuggestion(SuggestedValueSource info) {
                this.SuggestedQuantitySources.Add(info);
            }
            // If there is more than one source for the quantity value, create a control group and action to support picking-one-of-the-
            // choices and setting it as the default work quantity, otherwise nothing needed.
            protected void CreateSuggestedQuantitySelectorControl(object defaultSourceQuantity) {
                var ctl = this.CreateSuggestedValueSelectorControl(new PathTarget(this.QuantityPath, 0), this.SetQuantityControlsReadonly, this.SuggestedQuantitySources,
                        defaultSourceQuantity, KB.K("Manually Enter Quantity"), GeneralKeyBuilder.I("SuggestedQuantityControlId"));
                // CreateSuggestedValueSelectorControl returns null when no picker is needed, and
                // then nothing is added.
                if (ctl != null)
                    DetailColumns.Add(ctl);
            }
            /// <summary>
            /// Set the readonly state of the "this" and New quantities to the indicated value AND its explanation
            /// </summary>
            /// <param name="readonlyValue">True to make it readonly, false to make it editable</param>
            /// <param name="readonlyExplanationTip">The string to show as the readonly (explanation) mouse-over tip</param>
            protected virtual void SetQuantityControlsReadonly(EditorInitValue readonlyValue, Key readonlyExplanationTip) {
                // When this is a correction, the new-net quantity is also editable, so it must
                // share the same readonly state. Otherwise a user could bypass the suggested value
                // through the other control.
                this.Actions.Add(Init.Continuous(new ControlReadonlyTarget(this.ThisQuantityId, readonlyExplanationTip), readonlyValue));
                if (this.Correction)
                    this.Actions.Add(Init.Continuous(new ControlReadonlyTarget(this.NewNetQuantityId, readonlyExplanationTip), readonlyValue));
            }

            // Identical to the quantity source section above, just targeted to the cost control.
            public void AddCostSuggestion(SuggestedValueSource info) {
                this.SuggestedCostSources.Add(info);
            }
            protected void CreateSuggestedCostSelectorControl(object defaultSourceCost) {
                var ctl = this.CreateSuggestedValueSelectorControl(new PathTarget(this.CostPath, 0), this.SetCostControlsReadonly, this.SuggestedCostSources,
                        defaultSourceCost, KB.K("Manually Enter Cost"), GeneralKeyBuilder.I("SuggestedCostControlId"));
                // The cost picker spans a whole costing row, unlike the quantity picker, which
                // goes into the detail columns.
                if (ctl != null)
                    this.AddWholeRowCostingEditControl(ctl);
            }
            /// <summary>
            /// Set the readonly state of the "this" and New net costs to the indicated value AND its explanation
            /// </summary>
            /// <param name="readonlyValue">If true indicates the control should be setup as readonly</param>
            /// <param name="readonlyExplanationTip">Explanatory text to display as to why the control is set readonly</param>
            protected virtual void SetCostControlsReadonly(EditorInitValue readonlyValue, Key readonlyExplanationTip) {
                // This is the cost counterpart of SetQuantityControlsReadonly. Both the "this" and
                // the new-net cost controls are kept in the same readonly state when correcting.
                this.Actions.Add(Init.Continuous(new ControlReadonlyTarget(this.ThisCostId, readonlyExplanationTip), readonlyValue));
                if (this.Correction)
                    this.Actions.Add(Init.Continuous(new ControlReadonlyTarget(this.NewNetCostId, readonlyExplanationTip), readonlyValue));
            }
        }
        /// <summary>
        /// Derivation branch for Accounting transactions.
        /// </summary>
        protected partial class AccountingTransactionDerivationTblCreator : DerivationTblCreatorWithQuantityAndCostBase {
            public List<ETbl.ICtorArg> ETblArgs = new List<ETbl.ICtorArg>();
            public readonly ValueInterpretations ValueInterpretation;
            // paths used in derived tables.
            public readonly DBI_Path AccountingCostPath;
            DBI_Path FromCCSourcePath;
            DBI_Path ToCCSourcePath;
            public void BuildCommonAccountingHeaderControls() {
                DetailColumns.Add(TblFixedRecordTypeNode.New());
                // The entry date is always readonly. The effective date below is editable except
                // in Update access.
                DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.EntryDate.ReOrientFromRelatedTable(this.MostDerivedTable), DCol.Normal, ECol.AllReadonly, new NonDefaultCol())
                    );
                DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.EffectiveDate.ReOrientFromRelatedTable(this.MostDerivedTable), DCol.Normal, new ECol(ECol.ReadonlyInUpdateAccess, Fmt.SetId(EffectiveDateId)), new NonDefaultCol())
                    );
                DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.UserID.F.ContactID.F.Code.ReOrientFromRelatedTable(this.MostDerivedTable), DCol.Normal, ECol.AllReadonly, new NonDefaultCol())
                    );
                // A new transaction is entered, and by default takes effect, now.
                foreach (var date in new[] { dsMB.Path.T.AccountingTransaction.F.EntryDate, dsMB.Path.T.AccountingTransaction.F.EffectiveDate })
                    Actions.Add(Init.OnLoadNew(new PathTarget(date.ReOrientFromRelatedTable(this.MostDerivedTable)), new EditorCalculatedInitValue(date.ReferencedColumn.EffectiveType, v => DateTime.Now)));
            }
            public virtual void SetFromCCSourcePath(DBI_Path path) {
                this.FromCCSourcePath = path;
            }
            public virtual void SetToCCSourcePath(DBI_Path path) {
                this.ToCCSourcePath = path;
            }
            public override Tbl GetTbl(params Tbl.IAttr[] tblAttrs) {
                // The ETbl attribute is built from ETblArgs at this point, so ETblArgs must be
                // complete before GetTbl is called.
                this.TblAttributes.Add(new ETbl(this.ETblArgs.ToArray()));
                // The pending costing layout is flushed before the cost-center and cloning actions
                // below are added.
                FlushCostingLayout();

                // If we limit the interpretation of the value range, don't allow negative numbers
                if (this.ValueInterpretation != ValueInterpretations.AnyDelta)
                    this.ForbidNonNegativeValues();
                this.DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.FromCostCenterID.F.Code.ReOrientFromRelatedTable(this.MostDerivedTable), DCol.Normal, ECol.AllReadonly, CommonNodeAttrs.PermissionToViewAccounting, AccountingFeatureArg));
                this.DetailColumns.Add(TblColumnNode.New(dsMB.Path.T.AccountingTransaction.F.ToCostCenterID.F.Code.ReOrientFromRelatedTable(this.MostDerivedTable), DCol.Normal, ECol.AllReadonly, CommonNodeAttrs.PermissionToViewAccounting, AccountingFeatureArg));

                // The entering user is set once, when a new record loads. It is shown readonly in
                // the header.
                this.Actions.Add(Init.OnLoadNew(new PathTarget(dsMB.Path.T.AccountingTransaction.F.UserID.ReOrientFromRelatedTable(this.MostDerivedTable)), new UserIDValue()));
                // Note that we run these cloning operations from the top of the record to the bottom.
                if (this.Correction) {
                    // When doing a correction,just transfer cloned info from the source record to the result. The specific "derived" operation
                    // converts the value to its reverse. Note that we cannot "copy" unique fields, and we need to cover the case where the AccountingTransaction may actually
                    // be a derived concept.
                    var pathToRow = new DBI_PathToRow(this.MostDerivedTable);
                    // The walk goes from the most derived table up through each variant base
                    // table, copying every copyable column from the original record. It stops at
                    // the table that has no base.
                    while (true) {
                        foreach (DBI_Column column in pathToRow.ReferencedTable.Columns) {
                            var p = new DBI_Path(pathToRow, column);
                            // Columns that must not be copied, such as unique fields, are skipped
                            // so that the correction record stays valid.
                            if (this.PathShouldNotBeCopiedToCorrection(p))
                                continue;
                            this.Actions.Add(Init.OnLoadNewClone(p, new EditorPathValue(new DBI_Path(this.OriginalRecordPath.PathToReferencedRow, p))));
                        }
                        if (pathToRow.ReferencedTable.VariantBaseTable == null)
                            break;
                        // This step moves to the base table's row through the variant base record
                        // ID. The original-record path is re-based from this row on the next pass.
                        pathToRow = new DBI_Path(pathToRow, pathToRow.ReferencedTable.VariantBaseRecordIDColumn).PathToReferencedRow;
                    }
                }
                else {
                    // Add/Bridging, no correction. Default the cost centers from their source paths.
                    this.Actions.Add(Init.ContinuousNewClone(dsMB.Path.T.AccountingTransaction.F.FromCostCenterID.ReOrientFromRelatedTable(this.MostDerivedTable), new EditorPathValue(this.FromCCSourcePath)));
                    if (this.ToCCSourcePath != null)
                        this.Actions.Add(Init.ContinuousNewClone(dsMB.Path.T.AccountingTransaction.F.ToCostCenterID.ReOrientFromRelatedTable(this.MostDerivedTable), new EditorPathValue(this.ToCCSourcePath)));
                    // A new non-correction record that supports corrections points its
                    // original-record link at its own ID. Later corrections of it can then reach
                    // the original.
                    if (this.Correctable)
                        this.Actions.Add(Init.OnLoadNewClone(this.OriginalRecordPath, new EditorPathValue(new DBI_Path(this.MostDerivedTable.InternalIdColumn))));
                }
                return base.GetTbl(tblAttrs);
            }
            /// <summary>
            /// This creator class adds items to be used in building derivation controls to the derivation tables for the Accounting related items.
            /// </summary>
            /// <param name="unitCostTypeInfo">The type info for unit cost</param>
            /// <param name="quantityPath">The path containing the quantity or hours spent control</param>
            /// <param name="thisCostId">The control id for the unit cost control</param>
            /// <param name="correction">True if its a correction derivation</param>
            /// <param name="originalRecordPath">The path to the original record for the correction</param>
            /// <param name="valueInterpretation">How the value range is interpreted</param>
            /// <param name="thisQuantityId">The control to edit this' quantity hours (the top one)</param>
            /// <param name="newQuantityId">The control to edit the new net quantity or hours</param>
            /// <param name="costPath">The path to the cost of the current record</param>
            /// <param name="thisCostEditorReadonlyId">The controlId used for the "this" cost editor (or readonly) control</param>
            /// <param name="newCostEditorReadonlyId">The control id to hold the new (net) cost control</param>
            /// <param name="netCostPath">The path to the "computed" column for the Net Cost</param>
            /// <param name="accountingCostPath">The path to the accounting cost</param>
            /// <param name="mostDerivedTable">The table being processed here, for use in column children that are bound to paths on the local table</param>
            public AccountingTransactionDerivationTblCreator(Tbl.TblIdentification identification, TypeInfo unitCostTypeInfo, DBI_Path quantityPath,
                    object thisCostId, bool correction, DBI_Path originalRecordPath, ValueInterpretations valueInterpretation,
                    object thisQuantityId, object newQuantityId, DBI_Path costPath, object thisCostEditorReadonlyId, object newCostEditorReadonlyId, DBI_Path netCostPath,
                    DBI_Path accountingCostPath, DBI_Table mostDerivedTable)
                : base(identification, unitCostTypeInfo, quantityPath, thisCostId, correction, originalRecordPath, thisQuantityId, newQuantityId, costPath, thisCostEditorReadonlyId, newCostEditorReadonlyId, netCostPath, mostDerivedTable) {
                // The value interpretation is stored here for GetTbl, which uses it to decide
                // whether negative values are forbidden.
                this.ValueInterpretation = valueInterpretation;
                this.AccountingCostPath = accountingCostPath;
            }
        }
    }
}
