/*
 * Builds the printable purchase order form on the RDL report model. The constructor gives the base
 * class the purchase order number field, sets the additional-blank-lines parameter ID and an
 * optional "Additional Information" prompt, then calls BasicRDLLayout. That method sets up the
 * title, a columns row for each line, two side-by-side info tables of vendor and invoice contact
 * details, and subject and comment rows. It then registers the per-purchase-order grouping, fixes
 * the sort order and adds a filter so only rows whose IsReceive is false reach the report.
 */
using System;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.TelvaLix.Database;

using I = Dalsavik.Libraries.RDL2010;
using KE = Dalsavik.Libraries.RDL2010.Expression;

namespace Dalsavik.TelvaLix.Controls.Reports {
	using Dalsavik.Libraries.Presentation;
	using Dalsavik.Libraries.RDLReports;
	public class PurchaseOrderFormReport : FormReport {
		public PurchaseOrderFormReport(I.Report r, ReportViewLogic logic)
		: base(r, logic, dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderNumber){
			additionalBlankLinesParameterID	= TIReports.POFormAdditionalBlankLinesID;
			// The parameter is nullable, so the prompt may be left empty, and multiline, so the
			// user can enter several lines of text.
			additionalInformationParameter					= new I.ReportParameter<String>(Report, "POFormAdditionalInformation").SetMultiline().SetNullable().SetPrompt(KB.K("Additional Information"));

			// Layout is built only after both parameter fields above have been assigned.
			BasicRDLLayout();
		}
		public override void BasicRDLLayout() {
			BuildReportContent(KB.K("Purchase Order"), dsMB.Schema.T.PurchaseOrderReport.F.PurchaseOrderNumber);
			// Column widths add up to 8 + 37.5 + 4 × 12.5 = 95.5. Unit Price and Cost are both
			// hidden when Logic.SuppressCosts is set, so a cost-free form shows only Item,
			// Description, Quantity and UOM.
			AddStandardReportColumnsRow(PerElementGrouping, false, false,
				new StandardReportColumn(KB.K("Item"), dsMB.Schema.T.PurchaseOrderFormReport.F.LineNumber, 8d),
				new StandardReportColumn(KB.K("Description"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderText, 37.5),
				new StandardReportColumn(KB.K("Unit Price"), dsMB.Schema.T.PurchaseOrderFormReport.F.UnitCost, 12.5).SetAlignment(I.TextAlignment.Right).SetHideOn(Logic.SuppressCosts),
				new StandardReportColumn(KB.K("Quantity"), IfIsNull(dsMB.Schema.T.PurchaseOrderFormReport.F.QuantityMinutes,dsMB.Schema.T.PurchaseOrderFormReport.F.Quantity,FormatMinutes(dsMB.Schema.T.PurchaseOrderFormReport.F.QuantityMinutes)), 12.5).SetFormatCode("0.##").SetAlignment(I.TextAlignment.Right),
				new StandardReportColumn(KB.K("UOM"), IfIsNull(dsMB.Schema.T.PurchaseOrderFormReport.F.QuantityMinutes, dsMB.Schema.T.PurchaseOrderFormReport.F.UOM, KB.K("Hours")), 12.5),
				new StandardReportColumn(KB.K("Cost"), Pick(dsMB.Schema.T.PurchaseOrderFormReport.F.IsReceive,KE.Null, dsMB.Schema.T.PurchaseOrderFormReport.F.Cost), 12.5).SetSum().SetFormatCode(GetFormatCode(dsMB.Schema.T.PurchaseOrderFormReport.F.Cost)).SetHideOn(Logic.SuppressCosts));
			leftInfoTable.AddRow(KB.K("Effective Date"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateDate).SetAlignment(I.TextAlignment.Right);
			// Each SetStrikeOutOn flag prints the value struck through when that record is marked
			// hidden, instead of dropping it.
			leftInfoTable.AddRow(KB.K("Vendor"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendor).SetBold().SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorHidden);
			// The location, phone, fax, email and web rows below all strike out on the contact's
			// hidden flag, not on a flag of their own.
			leftInfoTable.AddRow(KB.K("Vendor Sales Contact"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContact).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Vendor Sales Location"), dsMB.Schema.T.PurchaseOrderFormReport.F.VendorContactLocationDetail).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Vendor Sales Phone"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactPhone).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Vendor Sales Fax"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactFax).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Vendor Sales Email"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactEmail).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Vendor Sales Web URL"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactWebURL).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorContactHidden);
			leftInfoTable.AddRow(KB.K("Account Number"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderVendorAccountNumber);
			leftInfoTable.AddRow(KB.K("Required By Date"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderRequiredByDate).SetAlignment(I.TextAlignment.Right);
			leftInfoTable.AddRow(KB.K("Payment Term"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderPaymentTerm).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderPaymentTermHidden);

			// The right table mirrors the left: state and status first, then the Send Invoice To
			// contact, whose detail rows share SendInvoiceToContactHidden.
			rightInfoTable.AddRow(KB.K("State"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentState).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHidden);
			rightInfoTable.AddRow(KB.K("Status"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHistoryStatus).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCurrentStateHistoryStatusHidden).SetBold();
			rightInfoTable.AddRow(KB.K("Shipping Mode"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderShippingMode).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderShippingModeHidden);
			rightInfoTable.AddRow(KB.K("Ship To"),dsMB.Schema.T.PurchaseOrderFormReport.F.ShipTo).SetBold();
			rightInfoTable.AddRow(KB.K("Send Invoice To"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContact).SetBold().SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);
			rightInfoTable.AddRow(KB.K("Location"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactLocationDetail).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);
			rightInfoTable.AddRow(KB.K("Business Phone"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactPhoneNumber).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);
			rightInfoTable.AddRow(KB.K("Fax"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactFax).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);
			rightInfoTable.AddRow(KB.K("E-mail"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactEmail).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);
			rightInfoTable.AddRow(KB.K("Web URL"), dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactWebURL).SetStrikeOutOn(dsMB.Schema.T.PurchaseOrderFormReport.F.SendInvoiceToContactHidden);

			AddMulitLineRow(InnerGrouping.Before, KB.K("Subject"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderSubject, false, false);
			// Comments differs from Subject only in the first boolean passed.
			AddMulitLineRow(InnerGrouping.Before, KB.K("Comments"), dsMB.Schema.T.PurchaseOrderFormReport.F.PurchaseOrderCommentToVendor, true, false);
			blankLinesSectionTitle = KB.K("Additional Labor/Material");
			// Groups rows by PurchaseOrderID, so each purchase order forms its own group and form.
			// The lambda returns an empty string for any expression it is given.
			RecordGrouping(10, PerElementGrouping, dsMB.Schema.T.PurchaseOrderReport.F.PurchaseOrderID, null, null, null, (KE e) => (""), null, true, false, true, false, null, true);

			// Lines sort by LineNumber, with Code as a tie-breaker so lines sharing a number keep
			// a fixed order.
			setStaticSorting(dsMB.Schema.T.PurchaseOrderFormReport.F.LineNumber, dsMB.Schema.T.PurchaseOrderFormReport.F.Code);
			// The filter keeps only rows whose IsReceive is false.
			table.Filters.Add(new I.Filter(Field<I.BoolExpr>(dsMB.Schema.T.PurchaseOrderFormReport.F.IsReceive), I.Relation.Equal, false));
		}
	}
}
