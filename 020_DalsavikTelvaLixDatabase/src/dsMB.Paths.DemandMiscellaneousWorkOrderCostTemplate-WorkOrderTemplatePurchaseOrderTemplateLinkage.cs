using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.DBAccess;
#pragma warning disable IDE1006 // Naming Styles
namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries.Translation;
	/// <summary>
	/// Schema information for the TELVALIX database.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			#pragma warning disable IDE0022 // Expression-level Body
			#pragma warning disable DocumentationTags // Documentation requirements
			#pragma warning disable CA1802 // Use literals where appropriate
			#pragma warning disable SA1602 // Document Enumerations
			public partial class PathToDemandMiscellaneousWorkOrderCostTemplateRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// The cached link lives on the row path, not on this accessor, so every
					/// accessor over the same row hands back one shared link object. A second call
					/// returns the first instance.
					/// </summary>
					public PathToDemandTemplateLink 						DemandTemplateID { get { if (_BasePath._DemandTemplateID == null) _BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.DemandTemplateID); return _BasePath._DemandTemplateID; } }
					public PathToMiscellaneousWorkOrderCostLink 						MiscellaneousWorkOrderCostID { get { if (_BasePath._MiscellaneousWorkOrderCostID == null) _BasePath._MiscellaneousWorkOrderCostID = new PathToMiscellaneousWorkOrderCostLink(_BasePath, dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.MiscellaneousWorkOrderCostID); return _BasePath._MiscellaneousWorkOrderCostID; } }
				}
			}
			/// <summary>
			/// Contains path to a row
			/// </summary>
			[Invariant]
			public class PathToDemandMiscellaneousWorkOrderCostTemplateLink : DBI_Path {
				/// <summary>
				/// Built on the first read of L and then reused for the life of this link.
				/// </summary>
				LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Field paths are cached on the referenced row path, so reading F through this
				/// link and through that row yields the same field objects.
				/// </summary>
				public PathToDemandMiscellaneousWorkOrderCostTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast holds only because NewPathToRow below builds a
				/// PathToDemandMiscellaneousWorkOrderCostTemplateRow. If that override returned any
				/// other row type, this getter would throw InvalidCastException.
				/// </summary>
				public new PathToDemandMiscellaneousWorkOrderCostTemplateRow PathToReferencedRow { get { return (PathToDemandMiscellaneousWorkOrderCostTemplateRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Internal, so only this assembly can create the link, and it must supply the
				/// referencing row path and the linking column.
				/// </summary>
				internal PathToDemandMiscellaneousWorkOrderCostTemplateLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// The base path calls this to build the referenced row. Its return type fixes what
				/// PathToReferencedRow can be cast to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandMiscellaneousWorkOrderCostTemplateRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Contains the path to the primary key of the row
			/// </summary>
			public class LinkToDemandMiscellaneousWorkOrderCostTemplate {
				/// <summary>
				/// Readonly, so it is set once in the constructor and always points to the Id
				/// column reached from the referencing path.
				/// </summary>
				public readonly PathToDemandMiscellaneousWorkOrderCostTemplateRow Id;

				/// <summary>
				/// The referencing path must be able to pass through to this table's Id column.
				/// PathThroughLinkage supplies the column chain that the row path is built from.
				/// </summary>
				public LinkToDemandMiscellaneousWorkOrderCostTemplate(DBI_Path referencing_path) {
					Id = new PathToDemandMiscellaneousWorkOrderCostTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.DemandMiscellaneousWorkOrderCostTemplate.F.Id));
				}
			}
			/// <summary>
			/// Every field path below is created on the first read through F and then kept in its
			/// own field. An unread column never allocates a path.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateReportRow : DBI_PathToRow {
				/// <summary>
				/// Built on the first read of F. All FAccessor instances for this row share the
				/// cached fields below because they write back to this object.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Resource;
				PathToField _Code;
				PathToField _Quantity;
				PathToField _Labor;
				PathToField _UOM;
				/// <summary>
				/// Typed as a link rather than a plain field, so callers can keep walking into the
				/// work order template's own columns.
				/// </summary>
				PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				
				/// <summary>
				/// Gets the FAccessor object used to access fields of this row
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// The table-plus-column-chain form is the one used by the link's NewPathToRow
				/// override.
				/// </summary>
				internal PathToWorkOrderTemplateReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateReportRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path. The LinkTo constructor uses this form with the
				/// result of PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderTemplateReportRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Provides accessor methods for each field in this 'link' row
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					/// <summary>
					/// Readonly back-reference. The accessor holds no state of its own, and every
					/// cached path is stored on this row.
					/// </summary>
					readonly PathToWorkOrderTemplateReportRow _BasePath;
					/// <summary>
					/// Construct an FAccessor
					/// </summary>
					/// <param name="basePath">Path to this row</param>
					public FAccessor(PathToWorkOrderTemplateReportRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Column Id of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Column Resource of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					Resource { get { if (_BasePath._Resource == null) _BasePath._Resource = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.Resource); return _BasePath._Resource; } }
					/// <summary>
					/// Column Code of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					Code { get { if (_BasePath._Code == null) _BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.Code); return _BasePath._Code; } }
					/// <summary>
					/// Column Quantity of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					Quantity { get { if (_BasePath._Quantity == null) _BasePath._Quantity = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.Quantity); return _BasePath._Quantity; } }
					/// <summary>
					/// Column Labor of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					Labor { get { if (_BasePath._Labor == null) _BasePath._Labor = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.Labor); return _BasePath._Labor; } }
					/// <summary>
					/// Column UOM of table WorkOrderTemplateReport.
					/// </summary>
					public PathToField 					UOM { get { if (_BasePath._UOM == null) _BasePath._UOM = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.UOM); return _BasePath._UOM; } }
					/// <summary>
					/// Column WorkOrderTemplateID of table WorkOrderTemplateReport.
					/// </summary>
					public PathToWorkOrderTemplateLink 					WorkOrderTemplateID { get { if (_BasePath._WorkOrderTemplateID == null) _BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateReport.F.WorkOrderTemplateID); return _BasePath._WorkOrderTemplateID; } }
				}
			}
			/// <summary>
			/// Contains path to a row
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateReportLink : DBI_Path {
				/// <summary>
				/// Built on the first read of L, one per link instance.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Gets the LAccessor object used to access the fields of this 'link' row (as a single group that represents the entire path)
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Gets the FAccessor object used to access the fields of this 'link' row
				/// </summary>
				public PathToWorkOrderTemplateReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Return the current path as a PathToWorkOrderTemplateReportRow
				/// </summary>
				public new PathToWorkOrderTemplateReportRow PathToReferencedRow { get { return (PathToWorkOrderTemplateReportRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Only this assembly constructs the link, passing the row the path starts from and
				/// the column that carries the reference.
				/// </summary>
				internal PathToWorkOrderTemplateReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Must return PathToWorkOrderTemplateReportRow, or the PathToReferencedRow cast
				/// above fails at run time.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderTemplateReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Contains the path to the primary key of the row
			/// </summary>
			public class LinkToWorkOrderTemplateReport {
				/// <summary>
				/// The actual 'path' to the primary key of the root table.
				/// </summary>
				public readonly PathToWorkOrderTemplateReportRow Id;
				/// <summary>
				/// Initialize LinkToWorkOrderTemplateReport
				/// </summary>
				public LinkToWorkOrderTemplateReport(DBI_Path referencing_path) {
					// Id is the path through this table's Id column from the referencing path. It
					// is assigned once here and never changed.
					Id = new PathToWorkOrderTemplateReportRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateReport.F.Id));
				}
			}
			/// <summary>
			/// The Id field path and two link paths are each created lazily on first access and
			/// then reused for this row.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateRow : DBI_PathToRow {
				/// <summary>
				/// Built on the first read of F. The three cached paths below are shared by any
				/// accessor over this row.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				/// <summary>
				/// Holds the purchase order template side of the pair, next to the work order
				/// template link above.
				/// </summary>
				PathToPurchaseOrderTemplateLink _PurchaseOrderTemplateID;
				
				/// <summary>
				/// Gets the FAccessor object used to access fields of this row
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// This is the form the link's NewPathToRow override calls.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplatePurchaseOrderTemplateRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps a row path produced elsewhere, as the LinkTo constructor does.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Provides accessor methods for each field in this 'link' row
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					/// <summary>
					/// Every getter writes its cache into this row, not into the accessor.
					/// </summary>
					readonly PathToWorkOrderTemplatePurchaseOrderTemplateRow _BasePath;
					/// <summary>
					/// Construct an FAccessor
					/// </summary>
					/// <param name="basePath">Path to this row</param>
					public FAccessor(PathToWorkOrderTemplatePurchaseOrderTemplateRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Column Id of table WorkOrderTemplatePurchaseOrderTemplate.
					/// </summary>
					public PathToField 					Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Column WorkOrderTemplateID of table WorkOrderTemplatePurchaseOrderTemplate.
					/// </summary>
					public PathToWorkOrderTemplateLink 					WorkOrderTemplateID { get { if (_BasePath._WorkOrderTemplateID == null) _BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.WorkOrderTemplateID); return _BasePath._WorkOrderTemplateID; } }
					/// <summary>
					/// Column PurchaseOrderTemplateID of table WorkOrderTemplatePurchaseOrderTemplate.
					/// </summary>
					public PathToPurchaseOrderTemplateLink 					PurchaseOrderTemplateID { get { if (_BasePath._PurchaseOrderTemplateID == null) _BasePath._PurchaseOrderTemplateID = new PathToPurchaseOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.PurchaseOrderTemplateID); return _BasePath._PurchaseOrderTemplateID; } }
				}
			}
			/// <summary>
			/// Contains path to a row
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateLink : DBI_Path {
				/// <summary>
				/// Built on the first read of L, one per link instance.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Gets the LAccessor object used to access the fields of this 'link' row (as a single group that represents the entire path)
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Gets the FAccessor object used to access the fields of this 'link' row
				/// </summary>
				public PathToWorkOrderTemplatePurchaseOrderTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Return the current path as a PathToWorkOrderTemplatePurchaseOrderTemplateRow
				/// </summary>
				public new PathToWorkOrderTemplatePurchaseOrderTemplateRow PathToReferencedRow { get { return (PathToWorkOrderTemplatePurchaseOrderTemplateRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Only this assembly can construct the link, from a starting row path and the
				/// linking column.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Must return PathToWorkOrderTemplatePurchaseOrderTemplateRow, or the
				/// PathToReferencedRow cast fails.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderTemplatePurchaseOrderTemplateRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Contains the path to the primary key of the row
			/// </summary>
			public class LinkToWorkOrderTemplatePurchaseOrderTemplate {
				/// <summary>
				/// The actual 'path' to the primary key of the root table.
				/// </summary>
				public readonly PathToWorkOrderTemplatePurchaseOrderTemplateRow Id;
				/// <summary>
				/// Initialize LinkToWorkOrderTemplatePurchaseOrderTemplate
				/// </summary>
				public LinkToWorkOrderTemplatePurchaseOrderTemplate(DBI_Path referencing_path) {
					// This is the row path reached through this table's Id column from the
					// referencing path. It is set once.
					Id = new PathToWorkOrderTemplatePurchaseOrderTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplate.F.Id));
				}
			}
			/// <summary>
			/// There are two separate work order template links, so each gets its own cached field.
			/// Reading one never returns the other's path.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateWithContainersRow : DBI_PathToRow {
				/// <summary>
				/// Built on the first read of F, and shared by every accessor over this row.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _IsPrimary;
				/// <summary>
				/// This field is distinct from _WorkOrderTemplateID even though both are
				/// PathToWorkOrderTemplateLink. They follow different columns.
				/// </summary>
				PathToWorkOrderTemplateLink _BaseWorkOrderTemplateID;
				PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				
				/// <summary>
				/// Gets the FAccessor object used to access fields of this row
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// This is the form the link's NewPathToRow override calls.
				/// </summary>
				internal PathToWorkOrderTemplateWithContainersRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplateWithContainersRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path, as used by the LinkTo constructor.
				/// </summary>
				internal PathToWorkOrderTemplateWithContainersRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Provides accessor methods for each field in this 'link' row
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					/// <summary>
					/// All lazily built paths are stored on this row, so accessors stay
					/// interchangeable.
					/// </summary>
					readonly PathToWorkOrderTemplateWithContainersRow _BasePath;
					/// <summary>
					/// Construct an FAccessor
					/// </summary>
					/// <param name="basePath">Path to this row</param>
					public FAccessor(PathToWorkOrderTemplateWithContainersRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Column Id of table WorkOrderTemplateWithContainers.
					/// </summary>
					public PathToField 					Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateWithContainers.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Column IsPrimary of table WorkOrderTemplateWithContainers.
					/// </summary>
					public PathToField 					IsPrimary { get { if (_BasePath._IsPrimary == null) _BasePath._IsPrimary = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateWithContainers.F.IsPrimary); return _BasePath._IsPrimary; } }
					/// <summary>
					/// Column BaseWorkOrderTemplateID of table WorkOrderTemplateWithContainers.
					/// </summary>
					public PathToWorkOrderTemplateLink 					BaseWorkOrderTemplateID { get { if (_BasePath._BaseWorkOrderTemplateID == null) _BasePath._BaseWorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateWithContainers.F.BaseWorkOrderTemplateID); return _BasePath._BaseWorkOrderTemplateID; } }
					/// <summary>
					/// Column WorkOrderTemplateID of table WorkOrderTemplateWithContainers.
					/// </summary>
					public PathToWorkOrderTemplateLink 					WorkOrderTemplateID { get { if (_BasePath._WorkOrderTemplateID == null) _BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateWithContainers.F.WorkOrderTemplateID); return _BasePath._WorkOrderTemplateID; } }
				}
			}
			/// <summary>
			/// Contains path to a row
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplateWithContainersLink : DBI_Path {
				/// <summary>
				/// Built on the first read of L, one per link instance.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Gets the LAccessor object used to access the fields of this 'link' row (as a single group that represents the entire path)
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Gets the FAccessor object used to access the fields of this 'link' row
				/// </summary>
				public PathToWorkOrderTemplateWithContainersRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Return the current path as a PathToWorkOrderTemplateWithContainersRow
				/// </summary>
				public new PathToWorkOrderTemplateWithContainersRow PathToReferencedRow { get { return (PathToWorkOrderTemplateWithContainersRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Only this assembly can construct the link, from a starting row path and the
				/// linking column.
				/// </summary>
				internal PathToWorkOrderTemplateWithContainersLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Must return PathToWorkOrderTemplateWithContainersRow for the PathToReferencedRow
				/// cast to succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderTemplateWithContainersRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Contains the path to the primary key of the row
			/// </summary>
			public class LinkToWorkOrderTemplateWithContainers {
				/// <summary>
				/// The actual 'path' to the primary key of the root table.
				/// </summary>
				public readonly PathToWorkOrderTemplateWithContainersRow Id;
				/// <summary>
				/// Initialize LinkToWorkOrderTemplateWithContainers
				/// </summary>
				public LinkToWorkOrderTemplateWithContainers(DBI_Path referencing_path) {
					// Id is the path through this table's Id column. It is assigned once here.
					Id = new PathToWorkOrderTemplateWithContainersRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateWithContainers.F.Id));
				}
			}
			/// <summary>
			/// This row can reach four linked tables. Each link is cached separately, so each stays
			/// null until its own getter runs.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow : DBI_PathToRow {
				/// <summary>
				/// Built on the first read of F, and shared by every accessor over this row.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// This is a plain field, not a link, so no deeper walk is offered from it.
				/// </summary>
				PathToField _TableEnum;
				PathToWorkOrderTemplateLink _LinkedWorkOrderTemplateID;
				PathToPurchaseOrderTemplateLink _LinkedPurchaseOrderTemplateID;
				/// <summary>
				/// This link leads to PathToWorkOrderTemplatePurchaseOrderTemplateRow, whose own F
				/// exposes the work order and purchase order template links again.
				/// </summary>
				PathToWorkOrderTemplatePurchaseOrderTemplateLink _WorkOrderTemplatePurchaseOrderTemplateID;
				/// <summary>
				/// This is the only link here that leads to purchase line templates.
				/// </summary>
				PathToPOLineTemplateLink _POLineTemplateID;
				
				/// <summary>
				/// Gets the FAccessor object used to access fields of this row
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// This is the form the link's NewPathToRow override calls.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Wraps an existing row path, as used by the LinkTo constructor.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Provides accessor methods for each field in this 'link' row
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					/// <summary>
					/// Every getter stores its cache on this row, not on the accessor.
					/// </summary>
					readonly PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow _BasePath;
					/// <summary>
					/// Construct an FAccessor
					/// </summary>
					/// <param name="basePath">Path to this row</param>
					public FAccessor(PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Column Id of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToField 					Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Column TableEnum of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToField 					TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// Column LinkedWorkOrderTemplateID of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToWorkOrderTemplateLink 					LinkedWorkOrderTemplateID { get { if (_BasePath._LinkedWorkOrderTemplateID == null) _BasePath._LinkedWorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedWorkOrderTemplateID); return _BasePath._LinkedWorkOrderTemplateID; } }
					/// <summary>
					/// Column LinkedPurchaseOrderTemplateID of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToPurchaseOrderTemplateLink 					LinkedPurchaseOrderTemplateID { get { if (_BasePath._LinkedPurchaseOrderTemplateID == null) _BasePath._LinkedPurchaseOrderTemplateID = new PathToPurchaseOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedPurchaseOrderTemplateID); return _BasePath._LinkedPurchaseOrderTemplateID; } }
					/// <summary>
					/// Column WorkOrderTemplatePurchaseOrderTemplateID of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToWorkOrderTemplatePurchaseOrderTemplateLink 					WorkOrderTemplatePurchaseOrderTemplateID { get { if (_BasePath._WorkOrderTemplatePurchaseOrderTemplateID == null) _BasePath._WorkOrderTemplatePurchaseOrderTemplateID = new PathToWorkOrderTemplatePurchaseOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.WorkOrderTemplatePurchaseOrderTemplateID); return _BasePath._WorkOrderTemplatePurchaseOrderTemplateID; } }
					/// <summary>
					/// Column POLineTemplateID of table WorkOrderTemplatePurchaseOrderTemplateLinkage.
					/// </summary>
					public PathToPOLineTemplateLink 					POLineTemplateID { get { if (_BasePath._POLineTemplateID == null) _BasePath._POLineTemplateID = new PathToPOLineTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.POLineTemplateID); return _BasePath._POLineTemplateID; } }
				}
			}
			/// <summary>
			/// Contains path to a row
			/// </summary>
			[Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateLinkageLink : DBI_Path {
				/// <summary>
				/// Built on the first read of L, one per link instance.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Gets the LAccessor object used to access the fields of this 'link' row (as a single group that represents the entire path)
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Gets the FAccessor object used to access the fields of this 'link' row
				/// </summary>
				public PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Return the current path as a PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow
				/// </summary>
				public new PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow PathToReferencedRow { get { return (PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow)base.PathToReferencedRow; } }
				/// <summary>
				/// Only this assembly can construct the link, from a starting row path and the
				/// linking column.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateLinkageLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Must return PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow, or the
				/// PathToReferencedRow cast throws.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Contains the path to the primary key of the row
			/// </summary>
			public class LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage {
				/// <summary>
				/// The actual 'path' to the primary key of the root table.
				/// </summary>
				public readonly PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow Id;
				/// <summary>
				/// Initialize LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage
				/// </summary>
				public LinkToWorkOrderTemplatePurchaseOrderTemplateLinkage(DBI_Path referencing_path) {
					// Id is the path through this table's Id column from the referencing path. It
					// is set once and readonly afterwards.
					Id = new PathToWorkOrderTemplatePurchaseOrderTemplateLinkageRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.Id));
				}
			}
			#pragma warning restore SA1602
			#pragma warning restore CA1802
			#pragma warning restore DocumentationTags
			#pragma warning restore IDE0022
		}
	}
}
#pragma warning restore IDE1006 // Naming Styles
