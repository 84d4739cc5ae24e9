using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Database;
using KB = Dalsavik.Libraries.Translation.KB;
namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Start of reports, used only for Access to static fields and methods for the moment.
	/// </summary>
	public partial class TIReports : TIGeneralMB3 {
        #region Column Information
        /// <summary>
        /// Builds the service contract columns in three sections: contract details on the left,
        /// vendor and cost on the right, comments as multi-line rows. The effect selects which
        /// columns are shown; summary reports keep only code, dates and cost.
        /// </summary>
        private static ColumnBuilder ServiceContractColumns(Database.dsMB.PathClass.PathToServiceContractRow ServiceContract, FieldSelect effect = null) {
            var CoverParts = KB.TOc(TId.Part).Translate();
            var CoverLabor = KB.TOi(TId.Labor).Translate();
			// Sized for both translated words plus the single separating space, the longest text
			// the calculation can return; e.g. words of 5 and 6 characters give a maximum of 12.
			TypeInfo Coverage = new StringTypeInfo(0, CoverParts.Length + CoverLabor.Length + 1, 0, true, true, true); //Max Possible Length of result
			TblQueryValueNode CoverageCalculation =
				TblQueryValueNode.New(
					SameKeyContextAs.K(KB.K("Coverage"), ServiceContract),
					new TblQueryCalculation(
						   values => {
							   var _result = new System.Text.StringBuilder();
							   // values[0] and values[1] arrive in the order the TblQueryPath
							   // arguments are listed below: Parts first, then Labor.
							   if ((bool)BoolTypeInfo.AsNativeType(values[0], typeof(bool))) _result.Append(CoverParts);
							   if ((bool)BoolTypeInfo.AsNativeType(values[1], typeof(bool))) {
								   // The space is added only when parts text is already present,
								   // so labour-only coverage has no leading space.
								   if (_result.Length > 0)
									   _result.Append(" ");
								   _result.Append(CoverLabor);
							   }
							   // Empty text becomes null so a contract covering neither parts nor
							   // labour shows a blank cell rather than an empty string.
							   return _result.Length > 0 ? _result.ToString() : null;
						   },
						   Coverage,
						   new TblQueryPath(ServiceContract.F.Parts),
						   new TblQueryPath(ServiceContract.F.Labor)),
					FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract)
					);

			return ColumnBuilder.New(ServiceContract)
				// First column group is about the serviceContract
				.ColumnSection(TabularReport.LeftColumnFmtId,
					TblColumnNode.New(ServiceContract.F.Code, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract, ShowForServiceContractSummary)),
					TblColumnNode.New(ServiceContract.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract)),
					TblColumnNode.New(ServiceContract.F.ContractNumber, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract)),
					TblColumnNode.New(ServiceContract.F.StartDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract, ShowForServiceContractSummary)),
					TblColumnNode.New(ServiceContract.F.EndDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract, ShowForServiceContractSummary)),
					CoverageCalculation
				// Second column is about the vendor
				).ColumnSection(TabularReport.RightColumnFmtId,
					VendorColumns(ServiceContract.F.VendorID, effect == ShowForServiceContract ? ShowServiceContactBusPhoneEmail : null),
					TblColumnNode.New(ServiceContract.F.Cost, FooterAggregateCol.Sum(), FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract, ShowForServiceContractSummary))
                    // Third column group, with multiple lines, is about the notes for the service contract
				).ColumnSection(TabularReport.MultiLineRowsFmtId,
					TblColumnNode.New(ServiceContract.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowForServiceContract))
				);
        }
        #endregion
        #region Child Definitions ("Pseudo Columns")
        /// <summary>
        /// Add a child for PurchaseOrderStateHistory of the appropriate type.
        /// </summary>
        /// <param name="POSH">Defines the path to a row of the PurchaseOrderStateHistory table</param>
        /// <param name="customGrouping">A set of TblLeafNodes specifying an alternate set of grouping columns for the child (rather than its ColumnsRowType enumeration)</param>
        /// <returns>An RTblBase.ICtorArg parameter suitable for passing to a RTblBase constructor. </returns>
        private static RTblBase.ICtorArg PurchaseOrderStateHistoryChildDefinition(Database.dsMB.PathClass.PathToPurchaseOrderStateHistoryRow POSH, System.Collections.Generic.IEnumerable<TblLeafNode> customGrouping = null) {
            // The child rows are ordered by EffectiveDate, and customGrouping, when given,
            // replaces the default grouping columns.
            return RTblBase.SetParentChildInformation(StateHistoryKey, RTblBase.ColumnsRowType.JoinWithChildren, null,
                PurchaseOrderStateHistoryAndExtraColumns(POSH, ShowStateHistory).LayoutArray(),
                customGrouping, new List<DBI_Path> { POSH.F.EffectiveDate });
        }
        #endregion
        /// <summary>
        /// Returns an array of view permissions, one for each Cost right of the table the path refers to
        /// </summary>
        public static PermissionToView[] ViewCostPermissionsFromPath(DBI_Path path) {
            // The path is cast to DBI_PathGeneric to reach its table, and one permission is
            // produced for each cost right of that table; a table with no cost rights yields an
            // empty array.
            return ((DBI_PathGeneric)path).Table.CostRights.Select(pn => new PermissionToView(Database.Root.Rights.ViewCost[pn])).ToArray();
        }
    }
}
