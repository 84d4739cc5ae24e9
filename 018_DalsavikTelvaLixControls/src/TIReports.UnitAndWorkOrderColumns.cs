/*
 * Builds the column layouts for tabular reports on requests, meters, meter readings, units and
 * work order state history. Each method returns a ColumnBuilder made of column nodes, and a
 * FieldSelect value (effect) decides for each column whether it is shown, shown as its XID, or
 * hidden. Overloads that take a link path only follow the link and hand off to the row-path
 * overload, which holds the actual layout. Larger builders reuse smaller ones: request columns
 * pull in unit, state history and contact columns, and meter columns pull in meter class, unit and
 * current reading columns.
 */
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	//
	// Reports and Standard Reports
	//
	public partial class TIReports : TIGeneralMB3 {
		#region Unit Reports and Exports
		// Requests
		static TIReports.ColumnBuilder RequestColumns(dsMB.PathClass.PathToRequestRow Request, dsMB.PathClass.PathToRequestExtrasRow requestReport, FieldSelect effect = null) {
			// For ShowForRequestSummary, include just the code, subject and intended datetimes.
			// For ShowForRequest, add back in the contact info, unit full name and all address columns, and description, comment
			FieldSelect contactSelector = null;
			// Both selectors start as null. For any effect other than ShowForRequest or
			// ShowForRequestSummary they stay null, so the contact and unit builders receive a
			// null effect.
			FieldSelect unitSelector = null;
			// The full request layout widens the nested sections: contacts show business phone and
			// email, and units show their container and postal address.
			if(effect == ShowForRequest) {
				contactSelector = ShowContactBusPhoneEmail;
				unitSelector = ShowUnitAndContainingUnitAndUnitAddress;
			} else if(effect == ShowForRequestSummary) {
				// The summary passes no contact selector, the same as the fall-through case, so
				// ContactColumns gets null here too.
				contactSelector = null;
				// In UnitColumns, ShowXID is listed only in the unit Code column's ShowIfOneOf
				// list, so a summary narrows the 'Where' section to the unit code.
				unitSelector = ShowXID;
			}

			// Column sections run left, right, LVP rows (left empty here) and multi-line rows. The
			// request number heads the layout and is shown only for ShowForRequestSummary or
			// ShowXID. The created, in-progress and ended dates, the linked work order count and
			// the print flag use ShowNever, so they exist as columns but start out hidden.
			return ColumnBuilder.New(Request,
				// 'Overview' on its line
					TblColumnNode.New(Request.F.Number, FieldSelectMethods.ShowIfOneOf(effect, ShowForRequestSummary, ShowXID)))
				.ColumnSection(TabularReport.LeftColumnFmtId,
						// 'Where'
						UnitColumns(Request.F.UnitLocationID, unitSelector),
						// 'Status'
						RequestStateHistoryColumns(Request.F.CurrentRequestStateHistoryID),
						// Dates
						TblColumnNode.New(requestReport.F.CreatedDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						TblColumnNode.New(requestReport.F.InProgressDate, RDLReport.DateOnlyFmt, FieldSelect.ShowNever),
						TblColumnNode.New(requestReport.F.EndedDateIfEnded, RDLReport.DateOnlyFmt, FieldSelect.ShowNever)
				)
				.ColumnSection(TabularReport.RightColumnFmtId,
						ContactColumns(Request.F.RequestorID.F.ContactID, contactSelector),
						// Codes
						CodeDescColumnBuilder.New(Request.F.AccessCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForRequest)),
						CodeDescColumnBuilder.New(Request.F.RequestPriorityID, FieldSelectMethods.XIDIfOneOf(effect, ShowForRequest)),
						// Durations
						TblColumnNode.New(requestReport.F.Lifetime, RDLReport.DHMFmt, FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest)),
						TblColumnNode.New(requestReport.F.InNewDuration, RDLReport.DHMFmt, FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest)),
						TblColumnNode.New(requestReport.F.InProgressDuration, RDLReport.DHMFmt, FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest)),
						TblColumnNode.New(requestReport.F.RequestAssigneesAsText, FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest)),
						TblColumnNode.New(Request.F.Id.L.RequestExtras.RequestID.F.CountOfLinkedWorkOrders, FieldSelect.ShowNever),
						TblColumnNode.New(Request.F.SelectPrintFlag, FieldSelect.ShowNever)
				)
				.ColumnSection(TabularReport.LVPRowsFmtId)
				.ColumnSection(TabularReport.MultiLineRowsFmtId,
					TblColumnNode.New(Request.F.Subject, Fmt.SetFontStyle(FontStyle.Bold), FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest, ShowForRequestSummary)),
					TblColumnNode.New(Request.F.Description, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest)),
					TblColumnNode.New(Request.F.Comment, Fmt.SetMonospace(true), FieldSelectMethods.ShowIfOneOf(effect, ShowForRequest))
				);
		}
		static TIReports.ColumnBuilder MeterColumns(dsMB.PathClass.PathToMeterLink Meter, TIReports.FieldSelect effect) {
			// Follows the meter link to its row and uses the row overload's layout unchanged.
			return MeterColumns(Meter.PathToReferencedRow, effect);
		}
		static TIReports.ColumnBuilder MeterClassColumns(dsMB.PathClass.PathToMeterClassRow MeterClass, TIReports.FieldSelect effect) {
			// ShowReading is swapped for ShowXID before either builder sees it, so the meter class
			// and its unit of measure both show only their code and not their descriptive name.
			if(effect == ShowReading) {
				// Don't show the class name for ShowReading
				effect = ShowXID;
			}
			// The class's code/description columns come first, then the unit of measure's
			// code/description columns, joined through Concat.
			return CodeDescColumnBuilder.New(MeterClass, effect)
				.Concat(CodeDescColumnBuilder.New(MeterClass.F.UnitOfMeasureID, effect));
		}
		static TIReports.ColumnBuilder MeterColumns(dsMB.PathClass.PathToMeterRow Meter, TIReports.FieldSelect effect) {
			// The meter class and the unit always get ShowXID, whatever effect is passed in. Only
			// the current reading's columns respond to effect. The reading offset and comment take
			// no FieldSelect.
			return
				ColumnBuilder.New(Meter,
					MeterClassColumns(Meter.F.MeterClassID.PathToReferencedRow, ShowXID),
					TblColumnNode.New(Meter.F.MeterReadingOffset),
					UnitColumns(Meter.F.UnitLocationID, ShowXID),
					TblColumnNode.New(Meter.F.Comment),
					MeterReadingColumns(Meter.F.CurrentMeterReadingID.PathToReferencedRow, effect)
				);
		}
		static TIReports.ColumnBuilder MeterReadingColumns(dsMB.PathClass.PathToMeterReadingRow MeterReading, TIReports.FieldSelect effect) {
			// The work order number and entry date take no FieldSelect. The effective date, raw
			// reading and effective reading are shown only when effect is ShowAll or ShowReading.
			return
				ColumnBuilder.New(MeterReading,
					TblColumnNode.New(MeterReading.F.WorkOrderID.F.Number),
					DateHHMMColumnNode(MeterReading.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowReading)),
					DateHHMMColumnNode(MeterReading.F.EntryDate),
					TblColumnNode.New(MeterReading.F.Reading, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowReading)),
					TblColumnNode.New(MeterReading.F.EffectiveReading, FieldSelectMethods.ShowIfOneOf(effect, ShowAll, ShowReading))
				);
		}
		// Referenced by work order, request columns and Unit report
		public static ColumnBuilder UnitColumns(dsMB.PathClass.PathToLocationLink unitLink, FieldSelect effect = null) {
			// Follows the location link and builds from the referenced location row, keeping the
			// same effect.
			return UnitColumns(unitLink.PathToReferencedRow, effect);
		}
		static ColumnBuilder UnitColumns(dsMB.PathClass.PathToLocationRow unitLocation, FieldSelect effect = null) {
			// Shortcut to the unit's fields, reached through the relative location, used by the
			// identification, classification and asset columns below.
			dsMB.PathClass.PathToUnitRow.FAccessor unit = unitLocation.F.RelativeLocationID.F.UnitID.F;
			// Feature group argument passed to the UnitValue group at the end, so the asset
			// columns are tied to UnitValueAndServiceGroup.
			FeatureGroupArg unitValueAndServiceGroup = new FeatureGroupArg(xyzzy.UnitValueAndServiceGroup);
			// Key context shared with the external tag, so the barcode column's label "External
			// Tag Bar Code" is keyed relative to that field.
			SameKeyContextAs sameKey = new SameKeyContextAs(unitLocation.F.RelativeLocationID.F.ExternalTag.Key());
			// The code column turns bold only when effect is exactly ShowForUnit. The container
			// code sorts through the LocationSort map. Most identification and asset columns list
			// only ShowForUnit, so other effects leave them hidden or reduced to XID.
			// OriginalCost, ReplacementCost and ScrapValue add a footer Sum, so a report listing
			// several units shows their totals.
			return ColumnBuilder.New(unitLocation,
				// Top area
					// Name (lhs) (bold in ForUnit data)
					// description (rhs)
					// Container Name (rhs)
					// Unit at address (expanded address is shown for ForUnit/not here)
					// comment is at lhs
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.Code,
						FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit, ShowForUnitSummary, ShowAll, ShowXID, ShowUnitAndUnitAddress, ShowUnitAndContainingUnitAndUnitAddress, ShowUnitAndContainingUnit),
						effect == ShowForUnit ? Fmt.SetFontStyle(FontStyle.Bold) : null),
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.LocationID.F.Desc, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit, ShowForUnitSummary)),
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.ContainingLocationID.F.Code,
						FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit, ShowAll, ShowUnitAndContainingUnitAndUnitAddress, ShowUnitAndContainingUnit),
						new MapSortCol(new Map(RDLReport.LocationSort))),
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.UnitID.L.UnitReport.Id.F.UnitPostalAddress, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit, ShowUnitAndUnitAddress, ShowUnitAndContainingUnitAndUnitAddress)),
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.LocationID.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					TblClientTypeFormatterNode.New(unitLocation.F.RelativeLocationID.F.LocationID.F.GISLocation, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
				//Identification/service section is expanded for ForUnit and displays nothing in other cases
					TblColumnNode.New(unit.Make, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					TblColumnNode.New(unit.Model, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					TblColumnNode.New(unit.Serial, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					TblColumnNode.New(unit.Drawing, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					TblColumnNode.New(unitLocation.F.RelativeLocationID.F.ExternalTag, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
					//Hyperlink to user's external tool - for the reporting tool it is useless so never show it
					TblQueryValueNode.New(sameKey.K(KB.K("External Tag Bar Code")), ValueAsBarcode(unitLocation.F.RelativeLocationID.F.ExternalTag, false), Fmt.SetUsage(DBI_Value.UsageType.Image), FieldSelect.ShowNever),
					WorkOrderExpenseModelColumns(unit.WorkOrderExpenseModelID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit), false),
					CodeDescColumnBuilder.New(unit.UnitCategoryID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit, ShowForUnitSummary)),
					CodeDescColumnBuilder.New(unit.UnitUsageID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit, ShowForUnitSummary)),
					CodeDescColumnBuilder.New(unit.SystemCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit, ShowForUnitSummary)),
					CodeDescColumnBuilder.New(unit.AccessCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit))
				)
				//Asset Information section is in its own line for ForUniot and displays nothing in others
					.Group(TId.UnitValue, new TblLayoutNode.ICtorArg[] { unitValueAndServiceGroup },
						CodeDescColumnBuilder.New(unit.OwnershipID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit)),
						CodeDescColumnBuilder.New(unit.AssetCodeID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit)),
						VendorColumns(unit.PurchaseVendorID, FieldSelectMethods.XIDIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.PurchaseDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.OriginalCost, FooterAggregateCol.Sum(), FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.ReplacementCostLastDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.ReplacementCost, FooterAggregateCol.Sum(), FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.ScrapDate, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.ScrapValue, FooterAggregateCol.Sum(), FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit)),
						TblColumnNode.New(unit.TypicalLife, FieldSelectMethods.ShowIfOneOf(effect, ShowForUnit))
					)
				;
		}
		#endregion
		#region Standard Report Subsections
		// General Purpose constructs about scheduling, work orders etc.
		//
		// Referenced by Request and WorkOrder columns
		static TIReports.ColumnBuilder WorkOrderStateHistoryColumns(dsMB.PathClass.PathToWorkOrderStateHistoryLink pathToLink, FieldSelect effect = null) {
			// Follows the state history link to its row and reuses the row layout with the same
			// effect.
			return WorkOrderStateHistoryColumns(pathToLink.PathToReferencedRow, effect);
		}
		// Referenced by WorkOrder state history and extra columns
		static TIReports.ColumnBuilder WorkOrderStateHistoryColumns(dsMB.PathClass.PathToWorkOrderStateHistoryRow pathToRow, FieldSelect effect = null) {
			// The effective date is shown for ShowStateHistory or ShowXID. The state code is
			// chosen for ShowStateHistory or ShowXIDAndCurrentStateHistoryState, so a caller can
			// show the current state without the rest of the history. Entry date and comment are
			// shown only for ShowAll. The user columns always get a null effect.
			return ColumnBuilder.New(pathToRow,
				DateHHMMColumnNode(pathToRow.F.EffectiveDate, FieldSelectMethods.ShowIfOneOf(effect, ShowStateHistory, ShowXID)),
				CodeDescColumnBuilder.New(pathToRow.F.WorkOrderStateID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory, ShowXIDAndCurrentStateHistoryState)),
				CodeDescColumnBuilder.New(pathToRow.F.WorkOrderStateHistoryStatusID, FieldSelectMethods.XIDIfOneOf(effect, ShowStateHistory)),
				DateHHMMColumnNode(pathToRow.F.EntryDate, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				TblColumnNode.New(pathToRow.F.Comment, FieldSelectMethods.ShowIfOneOf(effect, ShowAll)),
				UserColumns(pathToRow.F.UserID, null/* Hide the label on a child row */)
			);
		}
		// Work Order Status history
		static TIReports.ColumnBuilder WorkOrderStateHistoryAndExtraColumns(dsMB.PathClass.PathToWorkOrderStateHistoryRow pathToRow, FieldSelect effect = null) {
			// The inner history columns always receive ShowStateHistory whatever effect this
			// method gets. End Date reads the effective date of the history row reached through
			// the report's PreviousWorkOrderStateHistoryID path and is hidden in details by
			// default. State Duration is computed by
			// CommonExpressions.WorkOrderStateHistoryDuration and is shown in details, formatted
			// as days, hours and minutes.
			return ColumnBuilder.New(pathToRow,
				WorkOrderStateHistoryColumns(pathToRow, ShowStateHistory),
				TblColumnNode.New(SameKeyContextAs.K(KB.K("End Date"), pathToRow), pathToRow.F.Id.L.WorkOrderStateHistoryReport.PreviousWorkOrderStateHistoryID.F.WorkOrderStateHistoryID.F.EffectiveDate,
					DefaultShowInDetailsCol.Hide(), RDLReport.DateOnlyFmt),
				TblQueryValueNode.New(SameKeyContextAs.K(KB.K("State Duration"), pathToRow), new TblQueryExpression(CommonExpressions.WorkOrderStateHistoryDuration(pathToRow.F)), DefaultShowInDetailsCol.Show(), RDLReport.DHMFmt)
				);
		}
		// Referenced by Request and Schedule columns
		static ColumnBuilder WorkOrderColumns(dsMB.PathClass.PathToWorkOrderLink WO, FieldSelect effect = null, bool excludeUnits = false) {
			// Follows the work order link to its row and passes effect and excludeUnits through
			// unchanged, so the flag for leaving out unit columns reaches the row builder.
			return WorkOrderColumns(WO.PathToReferencedRow, effect, excludeUnits);
		}
		#endregion Standard Report Subsections
	}
}
