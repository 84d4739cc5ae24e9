/*
 * Builds the Tbl definitions for several tables. Each definition pairs a schema table with a TId,
 * a set of attributes and a layout. The attributes are a group, a BTbl naming the list columns
 * and, for editable tables, an ETbl. The instance methods build a new Tbl on every call. The
 * static DelayedCreateTbl fields each wrap a delegate that builds one. ExternalTagTable differs
 * from the others: it returns a CompositeTbl of views, one for each kind of record a tag can point
 * at.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using dsMB = Dalsavik.TelvaLix.Database.dsMB;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {

		#region Tbl SessionTables
		/// <summary>
		/// Creates a Tbl of the Session table
		/// </summary>
		public Tbl SessionTables()
		{
			dsMB.SchemaClass.DBI_Session table = dsMB.Schema.T.Session;
			TId subformTId = TId.Session;
			// Only ClientName and Creation are list columns; ApplicationID appears only in the
			// layout below.
			Tbl.IAttr[] tblAttrs = new Tbl.IAttr[]{
				SessionsGroup,
				new BTbl(dsMB.Path.T.Session.F.ClientName.ListColumn(),
				dsMB.Path.T.Session.F.Creation.ListColumn())
			};
			// These layout nodes pass only a DCol and no ECol, and the attributes hold no ETbl,
			// unlike GetLocationTbl and EditablePostalAddressTable.
			TblLayoutNodeArray basicLayout = new TblLayoutNodeArray(
				dsMB.Path.T.Session.F.ApplicationID.New(DCol.Normal),
				dsMB.Path.T.Session.F.ClientName.New(DCol.Normal),
				dsMB.Path.T.Session.F.Creation.New(DCol.Normal)
			);

			// An empty action node array is passed, so this Tbl declares no actions.
			return new Tbl(table, subformTId, tblAttrs, basicLayout, new TblActionNode[0]);
		}
		#endregion

		#region Tbl ExternalTagTable
		/// <summary>
		/// Creates a Tbl of the ExternalTag table
		/// </summary>
		public Tbl ExternalTagTable()
		{
			dsMB.SchemaClass.DBI_ExternalTag table = dsMB.Schema.T.ExternalTag;
			TId subformTId = TId.ExternalTag;
			// The seven group values are combined with the | operator into a single attribute.
			Tbl.IAttr[] tblAttrs = new Tbl.IAttr[] {
				WorkOrdersGroup | RequestsGroup | PurchasingGroup | UnitsDependentGroup | PurchasingAssignmentsGroup | RequestsAssignmentsGroup | WorkOrdersAssignmentsGroup,
				new BTbl(dsMB.Path.T.ExternalTag.F.ExternalTag.ListColumn())
			};
			// The six views differ only in their path; they share the same recognizer,
			// OnlyViewEdit and ExportNewVerb(false). The paths cover request, work order and
			// purchase order. They also reach a permanent item location through ItemLocationID and
			// ActualItemLocationID, and a unit or permanent storage through LocationID and
			// RelativeLocationID.
			CompositeView[] basicLayout = new CompositeView[] {
																	new CompositeView(dsMB.Path.T.ExternalTag.F.RequestID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false)),
																	new CompositeView(dsMB.Path.T.ExternalTag.F.WorkOrderID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false)),
																	new CompositeView(dsMB.Path.T.ExternalTag.F.PurchaseOrderID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false)),
																	new CompositeView(dsMB.Path.T.ExternalTag.F.ItemLocationID.F.ActualItemLocationID.F.PermanentItemLocationID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false)),
																	new CompositeView(dsMB.Path.T.ExternalTag.F.LocationID.F.RelativeLocationID.F.UnitID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false)),
																	new CompositeView(dsMB.Path.T.ExternalTag.F.LocationID.F.RelativeLocationID.F.PermanentStorageID, CompositeView.RecognizeByValidEditLinkage(),OnlyViewEdit,CompositeView.ExportNewVerb(false))               
																  };		
			// The fourth argument is null, and the views array comes last in place of a
			// TblLayoutNodeArray.
			return new CompositeTbl(table, subformTId, tblAttrs,null, basicLayout);
		}
		#endregion

		#region Tbl GetLocationTbl

		/// <summary>
		/// Builds the Tbl for PlainRelativeLocation under TId.SubLocation. Code and
		/// ContainingLocationID are reached through RelativeLocationID, while Desc, Comment, Code
		/// and GISLocation go one step further through LocationID.
		/// </summary>
		public Tbl GetLocationTbl()
		{
			dsMB.SchemaClass.DBI_PlainRelativeLocation table = dsMB.Schema.T.PlainRelativeLocation;
			TId subformTId = TId.SubLocation;
			// The Desc list column takes NonPerViewColumn, as the PostalAddress Desc column does.
			Tbl.IAttr[] tblAttrs = new Tbl.IAttr[]{
				LocationGroup,
				new BTbl(dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.Code.ListColumn(),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.LocationID.F.Desc.ListColumn(NonPerViewColumn)),
				new ETbl()
			};
			// The fixed record type node comes first so the record type is shown above the code
			// and location fields. A sub location is a PlainRelativeLocation: its RelativeLocation
			// and Location base rows are made with it, where the RelativeLocation base table alone
			// would get no new row.
			TblLayoutNodeArray basicLayout = new TblLayoutNodeArray(
				TblFixedRecordTypeNode.New(),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.Code.New(DCol.Normal, ECol.Normal),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.LocationID.F.Desc.New(DCol.Normal, ECol.Normal),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.ContainingLocationID.New(DCol.Normal, ECol.Normal),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.LocationID.F.Comment.New(DCol.Normal, ECol.Normal),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.LocationID.F.Code.New(DCol.Normal),
				dsMB.Path.T.PlainRelativeLocation.F.RelativeLocationID.F.LocationID.F.GISLocation.New(DCol.Normal, ECol.Normal)
			);
			// The location Code node above is given DCol only, with no ECol, while every other
			// field node has both.
			return new Tbl(table, subformTId, tblAttrs, basicLayout, new TblActionNode[0]);
		}
		#endregion

		#region Registered browse Tbls
		/// <summary>
		/// The contacts, by code, with their business phone and email.
		/// </summary>
		public static readonly DelayedCreateTbl ContactBrowseTblCreator = new DelayedCreateTbl(delegate () {
			// The alias shortens the field paths. The list shows code, business phone and email,
			// and the layout adds the location code reached through LocationID.
			var C = dsMB.Path.T.Contact.F;
			// This Tbl constructor takes four arguments, with no action node array, unlike the
			// instance methods above.
			return new Tbl(dsMB.Schema.T.Contact, TId.Contact, new Tbl.IAttr[] { ContactsDependentGroup, new BTbl(C.Code.ListColumn(), C.BusinessPhone.ListColumn(), C.Email.ListColumn()) },
				new TblLayoutNodeArray(C.Code.New(DCol.Normal), C.BusinessPhone.New(DCol.Normal), C.Email.New(DCol.Normal), C.LocationID.F.Code.New(DCol.Normal)));
		});
		/// <summary>
		/// The vendors, by code, with their description.
		/// </summary>
		public static readonly DelayedCreateTbl VendorBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var V = dsMB.Path.T.Vendor.F;
			// Vendor and trade follow the same pattern: the list shows Code and Desc, and the
			// layout adds Comment.
			return new Tbl(dsMB.Schema.T.Vendor, TId.Vendor, new Tbl.IAttr[] { VendorsDependentGroup, new BTbl(V.Code.ListColumn(), V.Desc.ListColumn()) },
				new TblLayoutNodeArray(V.Code.New(DCol.Normal), V.Desc.New(DCol.Normal), V.Comment.New(DCol.Normal)));
		});
		/// <summary>
		/// The trades, by code, with their description.
		/// </summary>
		public static readonly DelayedCreateTbl TradeBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var T = dsMB.Path.T.Trade.F;
			// The trade Tbl is filed under WorkOrdersGroup rather than a group of its own.
			return new Tbl(dsMB.Schema.T.Trade, TId.Trade, new Tbl.IAttr[] { WorkOrdersGroup, new BTbl(T.Code.ListColumn(), T.Desc.ListColumn()) },
				new TblLayoutNodeArray(T.Code.New(DCol.Normal), T.Desc.New(DCol.Normal), T.Comment.New(DCol.Normal)));
		});
		/// <summary>
		/// The purchase order template lines that order a task's hourly outside demand, by purchase order template.
		/// </summary>
		public static readonly DelayedCreateTbl POLineLaborTemplateBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var L = dsMB.Path.T.POLineLaborTemplate.F;
			// The purchase order template code comes through POLineTemplateID. The outside labor
			// code comes through DemandLaborOutsideTemplateID and then LaborOutsideID, and only
			// the former and Quantity are listed.
			return new Tbl(dsMB.Schema.T.POLineLaborTemplate, TId.PurchaseOrderTemplateHourlyOutside, new Tbl.IAttr[] { PurchasingGroup, new BTbl(L.POLineTemplateID.F.PurchaseOrderTemplateID.F.Code.ListColumn(), L.Quantity.ListColumn()) },
				new TblLayoutNodeArray(L.POLineTemplateID.F.PurchaseOrderTemplateID.F.Code.New(DCol.Normal), L.DemandLaborOutsideTemplateID.F.LaborOutsideID.F.Code.New(DCol.Normal), L.Quantity.New(DCol.Normal)));
		});
		/// <summary>
		/// The purchase order template lines that order a task's per job outside demand, by purchase order template.
		/// </summary>
		public static readonly DelayedCreateTbl POLineOtherWorkTemplateBrowseTblCreator = new DelayedCreateTbl(delegate () {
			var L = dsMB.Path.T.POLineOtherWorkTemplate.F;
			// Mirrors the labor template Tbl, reaching the outside work code through
			// DemandOtherWorkOutsideTemplateID and OtherWorkOutsideID.
			return new Tbl(dsMB.Schema.T.POLineOtherWorkTemplate, TId.PurchaseOrderTemplatePerJobOutside, new Tbl.IAttr[] { PurchasingGroup, new BTbl(L.POLineTemplateID.F.PurchaseOrderTemplateID.F.Code.ListColumn(), L.Quantity.ListColumn()) },
				new TblLayoutNodeArray(L.POLineTemplateID.F.PurchaseOrderTemplateID.F.Code.New(DCol.Normal), L.DemandOtherWorkOutsideTemplateID.F.OtherWorkOutsideID.F.Code.New(DCol.Normal), L.Quantity.New(DCol.Normal)));
		});
		#endregion

		#region PostalAddressTable
		/// <summary>
		/// Builds the postal address Tbl. Its ETbl turns on UseNewConcurrency and adds a Show on
		/// map command to the editor.
		/// </summary>
		private Tbl EditablePostalAddressTable()
		{
			dsMB.SchemaClass.DBI_PostalAddress table = dsMB.Schema.T.PostalAddress;
			TId subformTId = TId.PostalAddress;
			Tbl.IAttr[] tblAttrs = new Tbl.IAttr[]{
				LocationGroup,
				new BTbl(dsMB.Path.T.PostalAddress.F.Code.ListColumn(),
						dsMB.Path.T.PostalAddress.F.LocationID.F.Desc.ListColumn(NonPerViewColumn)),
				new ETbl(ETbl.UseNewConcurrency(true),
						ETbl.CustomCommand((EditLogic editorLogic) => {
							// The label goes through KB.K for translation. The command wraps the
							// EditLogic passed to this callback, so each editor gets its own
							// ShowOnMapCommand.
							EditLogic.CommandDeclaration cd = new EditLogic.CommandDeclaration(KB.K("Show on map"),new ShowOnMapCommand(editorLogic));
							// The set holds just this one command.
							EditLogic.MutuallyExclusiveCommandSetDeclaration mecs = new EditLogic.MutuallyExclusiveCommandSetDeclaration();
							mecs.Add(cd);
							return mecs;
						}
													)
				)
			};
			// The first tab holds the address fields. The four browsette tabs list related rows by
			// matching PostalAddress.LocationID against a location column in another table.
			// Contacts match on their own LocationID. Units and permanent storerooms match on the
			// ContainingLocationID of their relative location. Active temporary storage matches on
			// its ContainingLocationID.
			TblLayoutNodeArray basicLayout = new TblLayoutNodeArray(
				DetailsTabNode.New(
					TblFixedRecordTypeNode.New(),
					dsMB.Path.T.PostalAddress.F.Code.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.LocationID.F.Desc.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.Address1.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.Address2.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.City.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.Territory.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.Country.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.PostalCode.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.LocationID.F.GISLocation.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.PostalAddress.F.LocationID.F.Comment.New(DCol.Normal, ECol.Normal)
				),
				BrowsetteTabNode.New(TId.Contact, TId.PostalAddress, TblColumnNode.NewBrowsette(dsMB.Path.T.PostalAddress.F.LocationID, dsMB.Path.T.Contact.F.LocationID, DCol.Normal, ECol.Normal)),
				BrowsetteTabNode.New(TId.Unit, TId.PostalAddress, TblColumnNode.NewBrowsette(dsMB.Path.T.PostalAddress.F.LocationID, dsMB.Path.T.Unit.F.RelativeLocationID.F.ContainingLocationID, DCol.Normal, ECol.Normal)),
				BrowsetteTabNode.New(TId.Storeroom, TId.PostalAddress, TblColumnNode.NewBrowsette(dsMB.Path.T.PostalAddress.F.LocationID, dsMB.Path.T.PermanentStorage.F.RelativeLocationID.F.ContainingLocationID, DCol.Normal, ECol.Normal)),
				BrowsetteTabNode.New(TId.TemporaryStorageAndItem, TId.PostalAddress, TblColumnNode.NewBrowsette(dsMB.Path.T.PostalAddress.F.LocationID, dsMB.Path.T.ActiveTemporaryStorageWithItemAssignments.F.ContainingLocationID, DCol.Normal, ECol.Normal))
			);
			// As in the other instance methods, no action nodes are declared.
			return new Tbl(table, subformTId, tblAttrs, basicLayout, new TblActionNode[0]);
		}


		#endregion PostalAddressTable
	}
}
