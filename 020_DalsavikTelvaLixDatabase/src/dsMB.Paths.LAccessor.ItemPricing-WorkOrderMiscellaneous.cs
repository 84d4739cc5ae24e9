/*
 * Gives the accessor one read-only property per related entity. The entities cover item pricing,
 * receiving and restocking, storage locations, purchase-order templates and lines, receipts,
 * requests and their assignments, and parts of work orders. Every getter follows the same lazy
 * pattern: it tests its own backing field for null, builds a link object from BasePath only on
 * that first read, stores it, and returns the stored instance from then on. Each property caches
 * on its own, so reading one link never constructs another, and the order in which properties are
 * first read makes no difference. Repeated reads of one property return a single object, so
 * callers may keep or compare it by reference.
 */
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
    /// <summary>
    /// The XAF schema for the TELVALIX2000 database as defined by TelvaLix support on XAF tables.
    /// </summary>
    public partial class dsMB : XAFDataSet {

        public partial class PathClass {
            /// <summary>
            /// A detail LineNode that begins with a Path from some related xaf Table's LineNode when created.
            /// It also provides named Links for any LinkToManys and such Links have an added single tablefilter
            /// for the link.
            /// Can be used for 'path-able' entities that do not have a table (such as joins) to provide a the
            /// same functionality as the tables provide.
            /// </summary>
            public partial class LAccessor : LAccessorBase {
                /// <summary>
                /// A null backing field means this link has not been requested yet. The first read
                /// builds LinkToItemPricing from whatever BasePath returns at that moment. Later
                /// reads skip the constructor and return that same object, without reading BasePath
                /// again.
                /// </summary>
                public dsMB.PathClass.LinkToItemPricing ItemPricing { get { if (_ItemPricing==null) {_ItemPricing = new dsMB.PathClass.LinkToItemPricing(BasePath);} return _ItemPricing; } }
                /// <summary>
                /// The field is assigned only after the constructor returns. If building
                /// LinkToItemReceiving throws, the field stays null and the next read tries again,
                /// so no half-built link is ever cached.
                /// </summary>
                public dsMB.PathClass.LinkToItemReceiving ItemReceiving { get { if (_ItemReceiving==null) {_ItemReceiving = new dsMB.PathClass.LinkToItemReceiving(BasePath);} return _ItemReceiving; } }
                /// <summary>
                /// There is no setter, so this getter is the only member shown that makes the
                /// restocking field non-null. Code outside it cannot replace the link through this
                /// property.
                /// </summary>
                public dsMB.PathClass.LinkToItemRestocking ItemRestocking { get { if (_ItemRestocking==null) {_ItemRestocking = new dsMB.PathClass.LinkToItemRestocking(BasePath);} return _ItemRestocking; } }
                /// <summary>
                /// As an example of the caching, two reads of ItemRestockingReport give references
                /// for which ReferenceEquals returns true. The second read finds the field set and
                /// returns it without constructing anything.
                /// </summary>
                public dsMB.PathClass.LinkToItemRestockingReport ItemRestockingReport { get { if (_ItemRestockingReport==null) {_ItemRestockingReport = new dsMB.PathClass.LinkToItemRestockingReport(BasePath);} return _ItemRestockingReport; } }
                /// <summary>
                /// The new link is given BasePath rather than this accessor. Its path therefore
                /// starts where this accessor's path starts.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderTemplate WorkOrderTemplate { get { if (_WorkOrderTemplate==null) {_WorkOrderTemplate = new dsMB.PathClass.LinkToWorkOrderTemplate(BasePath);} return _WorkOrderTemplate; } }
                /// <summary>
                /// The property type matches the constructed type exactly, so callers get the
                /// concrete link class and need no cast to reach its members.
                /// </summary>
                public dsMB.PathClass.LinkToLocationDerivationsAndItemLocations LocationDerivationsAndItemLocations { get { if (_LocationDerivationsAndItemLocations==null) {_LocationDerivationsAndItemLocations = new dsMB.PathClass.LinkToLocationDerivationsAndItemLocations(BasePath);} return _LocationDerivationsAndItemLocations; } }
                /// <summary>
                /// Reading PermanentStorage builds only this one link. For example, after reading
                /// just this property, every other backing field used in this class is still null.
                /// </summary>
                public dsMB.PathClass.LinkToPermanentStorage PermanentStorage { get { if (_PermanentStorage==null) {_PermanentStorage = new dsMB.PathClass.LinkToPermanentStorage(BasePath);} return _PermanentStorage; } }
                /// <summary>
                /// Construction is deferred until the first read, so an accessor whose callers
                /// never touch PlainRelativeLocation never pays for building that link.
                /// </summary>
                public dsMB.PathClass.LinkToPlainRelativeLocation PlainRelativeLocation { get { if (_PlainRelativeLocation==null) {_PlainRelativeLocation = new dsMB.PathClass.LinkToPlainRelativeLocation(BasePath);} return _PlainRelativeLocation; } }
                /// <summary>
                /// Once the first read has set the field, this getter is a single null test
                /// followed by a return. Calling it repeatedly in a loop costs no further
                /// allocations.
                /// </summary>
                public dsMB.PathClass.LinkToPostalAddress PostalAddress { get { if (_PostalAddress==null) {_PostalAddress = new dsMB.PathClass.LinkToPostalAddress(BasePath);} return _PostalAddress; } }
                /// <summary>
                /// Same lazy rule as the neighbouring properties. The storage link is built once
                /// from BasePath on first read and reused afterwards.
                /// </summary>
                public dsMB.PathClass.LinkToTemplateTemporaryStorage TemplateTemporaryStorage { get { if (_TemplateTemporaryStorage==null) {_TemplateTemporaryStorage = new dsMB.PathClass.LinkToTemplateTemporaryStorage(BasePath);} return _TemplateTemporaryStorage; } }
                /// <summary>
                /// If a caller reads Unit and then PostalAddress, exactly two link objects exist
                /// afterwards, one per property, and each getter returns its own on later reads.
                /// </summary>
                public dsMB.PathClass.LinkToUnit Unit { get { if (_Unit==null) {_Unit = new dsMB.PathClass.LinkToUnit(BasePath);} return _Unit; } }
                public dsMB.PathClass.LinkToItemLocationContainment ItemLocationContainment { get { if (_ItemLocationContainment==null) {_ItemLocationContainment = new dsMB.PathClass.LinkToItemLocationContainment(BasePath);} return _ItemLocationContainment; } }
                /// <summary>
                /// The containment link is cached separately from ItemLocationContainment above.
                /// Reading one does not build or reuse the other, even though both are built from
                /// the same BasePath.
                /// </summary>
                public dsMB.PathClass.LinkToLocationContainment LocationContainment { get { if (_LocationContainment==null) {_LocationContainment = new dsMB.PathClass.LinkToLocationContainment(BasePath);} return _LocationContainment; } }
                public dsMB.PathClass.LinkToItemLocationAndContainers ItemLocationAndContainers { get { if (_ItemLocationAndContainers==null) {_ItemLocationAndContainers = new dsMB.PathClass.LinkToItemLocationAndContainers(BasePath);} return _ItemLocationAndContainers; } }
                /// <summary>
                /// Because the link is created inside the getter, any failure in building the
                /// purchase-order template link shows up at the first read of this property, not
                /// when the accessor is created.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderTemplate PurchaseOrderTemplate { get { if (_PurchaseOrderTemplate==null) {_PurchaseOrderTemplate = new dsMB.PathClass.LinkToPurchaseOrderTemplate(BasePath);} return _PurchaseOrderTemplate; } }
                public dsMB.PathClass.LinkToShippingMode ShippingMode { get { if (_ShippingMode==null) {_ShippingMode = new dsMB.PathClass.LinkToShippingMode(BasePath);} return _ShippingMode; } }
                /// <summary>
                /// Each call either finds the field already set and returns it, or constructs,
                /// assigns and then returns it. There is no path that returns null unless the
                /// constructor itself could yield null, which a C# constructor call cannot.
                /// </summary>
                public dsMB.PathClass.LinkToPaymentTerm PaymentTerm { get { if (_PaymentTerm==null) {_PaymentTerm = new dsMB.PathClass.LinkToPaymentTerm(BasePath);} return _PaymentTerm; } }
                public dsMB.PathClass.LinkToPurchaseOrderCategory PurchaseOrderCategory { get { if (_PurchaseOrderCategory==null) {_PurchaseOrderCategory = new dsMB.PathClass.LinkToPurchaseOrderCategory(BasePath);} return _PurchaseOrderCategory; } }
                /// <summary>
                /// Reads are idempotent: the first read decides which object every later read
                /// returns. For example, three reads of Project perform one construction and three
                /// returns.
                /// </summary>
                public dsMB.PathClass.LinkToProject Project { get { if (_Project==null) {_Project = new dsMB.PathClass.LinkToProject(BasePath);} return _Project; } }
                public dsMB.PathClass.LinkToPurchaseOrderTemplateReport PurchaseOrderTemplateReport { get { if (_PurchaseOrderTemplateReport==null) {_PurchaseOrderTemplateReport = new dsMB.PathClass.LinkToPurchaseOrderTemplateReport(BasePath);} return _PurchaseOrderTemplateReport; } }
                /// <summary>
                /// The two PO line template properties around this line share the same BasePath
                /// argument but keep separate fields, so each has its own cached instance.
                /// </summary>
                public dsMB.PathClass.LinkToPOLineTemplate POLineTemplate { get { if (_POLineTemplate==null) {_POLineTemplate = new dsMB.PathClass.LinkToPOLineTemplate(BasePath);} return _POLineTemplate; } }
                public dsMB.PathClass.LinkToPurchaseOrderTemplateLine PurchaseOrderTemplateLine { get { if (_PurchaseOrderTemplateLine==null) {_PurchaseOrderTemplateLine = new dsMB.PathClass.LinkToPurchaseOrderTemplateLine(BasePath);} return _PurchaseOrderTemplateLine; } }
                /// <summary>
                /// Like every getter here, this one has no argument and no side effect beyond
                /// filling its own field on the first read.
                /// </summary>
                public dsMB.PathClass.LinkToPOLineItemTemplate POLineItemTemplate { get { if (_POLineItemTemplate==null) {_POLineItemTemplate = new dsMB.PathClass.LinkToPOLineItemTemplate(BasePath);} return _POLineItemTemplate; } }
                public dsMB.PathClass.LinkToPOLineLaborTemplate POLineLaborTemplate { get { if (_POLineLaborTemplate==null) {_POLineLaborTemplate = new dsMB.PathClass.LinkToPOLineLaborTemplate(BasePath);} return _POLineLaborTemplate; } }
                /// <summary>
                /// The miscellaneous template link is built lazily. Code that only reads other
                /// template links leaves this one unconstructed.
                /// </summary>
                public dsMB.PathClass.LinkToPOLineMiscellaneousTemplate POLineMiscellaneousTemplate { get { if (_POLineMiscellaneousTemplate==null) {_POLineMiscellaneousTemplate = new dsMB.PathClass.LinkToPOLineMiscellaneousTemplate(BasePath);} return _POLineMiscellaneousTemplate; } }
                public dsMB.PathClass.LinkToPOLineOtherWorkTemplate POLineOtherWorkTemplate { get { if (_POLineOtherWorkTemplate==null) {_POLineOtherWorkTemplate = new dsMB.PathClass.LinkToPOLineOtherWorkTemplate(BasePath);} return _POLineOtherWorkTemplate; } }
                /// <summary>
                /// The BasePath used for this link is captured at first read. Anything that changes
                /// what BasePath returns afterwards does not reach the cached outside-labor
                /// template link.
                /// </summary>
                public dsMB.PathClass.LinkToDemandLaborOutsideTemplate DemandLaborOutsideTemplate { get { if (_DemandLaborOutsideTemplate==null) {_DemandLaborOutsideTemplate = new dsMB.PathClass.LinkToDemandLaborOutsideTemplate(BasePath);} return _DemandLaborOutsideTemplate; } }
                public dsMB.PathClass.LinkToDemandOtherWorkOutsideTemplate DemandOtherWorkOutsideTemplate { get { if (_DemandOtherWorkOutsideTemplate==null) {_DemandOtherWorkOutsideTemplate = new dsMB.PathClass.LinkToDemandOtherWorkOutsideTemplate(BasePath);} return _DemandOtherWorkOutsideTemplate; } }
                /// <summary>
                /// A caller holding the Receipt link from an earlier read sees the same object as
                /// any later reader of this property on the same accessor.
                /// </summary>
                public dsMB.PathClass.LinkToReceipt Receipt { get { if (_Receipt==null) {_Receipt = new dsMB.PathClass.LinkToReceipt(BasePath);} return _Receipt; } }
                public dsMB.PathClass.LinkToPurchaseOrderAssigneeProspect PurchaseOrderAssigneeProspect { get { if (_PurchaseOrderAssigneeProspect==null) {_PurchaseOrderAssigneeProspect = new dsMB.PathClass.LinkToPurchaseOrderAssigneeProspect(BasePath);} return _PurchaseOrderAssigneeProspect; } }
                /// <summary>
                /// Separate from PurchaseOrderAssigneeProspect above. The two prospect links are
                /// cached in different fields and built independently, each on its own first read.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderAssigneeProspect WorkOrderAssigneeProspect { get { if (_WorkOrderAssigneeProspect==null) {_WorkOrderAssigneeProspect = new dsMB.PathClass.LinkToWorkOrderAssigneeProspect(BasePath);} return _WorkOrderAssigneeProspect; } }
                public dsMB.PathClass.LinkToWorkOrderPurchaseOrderView WorkOrderPurchaseOrderView { get { if (_WorkOrderPurchaseOrderView==null) {_WorkOrderPurchaseOrderView = new dsMB.PathClass.LinkToWorkOrderPurchaseOrderView(BasePath);} return _WorkOrderPurchaseOrderView; } }
                /// <summary>
                /// Building happens on demand, so the total number of link objects this accessor
                /// creates equals the number of distinct properties actually read, at most one per
                /// property.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrdersWithAssignments PurchaseOrdersWithAssignments { get { if (_PurchaseOrdersWithAssignments==null) {_PurchaseOrdersWithAssignments = new dsMB.PathClass.LinkToPurchaseOrdersWithAssignments(BasePath);} return _PurchaseOrdersWithAssignments; } }
                public dsMB.PathClass.LinkToPurchaseOrderAssignmentReport PurchaseOrderAssignmentReport { get { if (_PurchaseOrderAssignmentReport==null) {_PurchaseOrderAssignmentReport = new dsMB.PathClass.LinkToPurchaseOrderAssignmentReport(BasePath);} return _PurchaseOrderAssignmentReport; } }
                /// <summary>
                /// The report link follows the same construct-once rule. A first read that throws
                /// leaves the field null, so a retry is possible.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderFormReport PurchaseOrderFormReport { get { if (_PurchaseOrderFormReport==null) {_PurchaseOrderFormReport = new dsMB.PathClass.LinkToPurchaseOrderFormReport(BasePath);} return _PurchaseOrderFormReport; } }
                public dsMB.PathClass.LinkToPurchaseOrderAssignmentByAssignee PurchaseOrderAssignmentByAssignee { get { if (_PurchaseOrderAssignmentByAssignee==null) {_PurchaseOrderAssignmentByAssignee = new dsMB.PathClass.LinkToPurchaseOrderAssignmentByAssignee(BasePath);} return _PurchaseOrderAssignmentByAssignee; } }
                /// <summary>
                /// Nothing here validates BasePath before passing it on. Whatever that value is at
                /// first read goes unchanged into the purchase order line link.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderLine PurchaseOrderLine { get { if (_PurchaseOrderLine==null) {_PurchaseOrderLine = new dsMB.PathClass.LinkToPurchaseOrderLine(BasePath);} return _PurchaseOrderLine; } }
                public dsMB.PathClass.LinkToWorkOrderExpenseModelEntry WorkOrderExpenseModelEntry { get { if (_WorkOrderExpenseModelEntry==null) {_WorkOrderExpenseModelEntry = new dsMB.PathClass.LinkToWorkOrderExpenseModelEntry(BasePath);} return _WorkOrderExpenseModelEntry; } }
                /// <summary>
                /// Because the field is checked before use, the getter stays correct whether it is
                /// first read early or late in the accessor's lifetime.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderExtras PurchaseOrderExtras { get { if (_PurchaseOrderExtras==null) {_PurchaseOrderExtras = new dsMB.PathClass.LinkToPurchaseOrderExtras(BasePath);} return _PurchaseOrderExtras; } }
                public dsMB.PathClass.LinkToPurchaseOrderStateTransition PurchaseOrderStateTransition { get { if (_PurchaseOrderStateTransition==null) {_PurchaseOrderStateTransition = new dsMB.PathClass.LinkToPurchaseOrderStateTransition(BasePath);} return _PurchaseOrderStateTransition; } }
                /// <summary>
                /// The state history status link is independent of PurchaseOrderStateTransition
                /// above. Each keeps its own cached instance.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderStateHistoryStatus PurchaseOrderStateHistoryStatus { get { if (_PurchaseOrderStateHistoryStatus==null) {_PurchaseOrderStateHistoryStatus = new dsMB.PathClass.LinkToPurchaseOrderStateHistoryStatus(BasePath);} return _PurchaseOrderStateHistoryStatus; } }
                public dsMB.PathClass.LinkToPurchaseOrderStateHistoryReport PurchaseOrderStateHistoryReport { get { if (_PurchaseOrderStateHistoryReport==null) {_PurchaseOrderStateHistoryReport = new dsMB.PathClass.LinkToPurchaseOrderStateHistoryReport(BasePath);} return _PurchaseOrderStateHistoryReport; } }
                /// <summary>
                /// Returns the stored counter link after the first read. A new link object is
                /// constructed only while the field is still null.
                /// </summary>
                public dsMB.PathClass.LinkToPurchaseOrderSequenceCounter PurchaseOrderSequenceCounter { get { if (_PurchaseOrderSequenceCounter==null) {_PurchaseOrderSequenceCounter = new dsMB.PathClass.LinkToPurchaseOrderSequenceCounter(BasePath);} return _PurchaseOrderSequenceCounter; } }
                public dsMB.PathClass.LinkToReceiptActivity ReceiptActivity { get { if (_ReceiptActivity==null) {_ReceiptActivity = new dsMB.PathClass.LinkToReceiptActivity(BasePath);} return _ReceiptActivity; } }
                /// <summary>
                /// The receiving report link is constructed on first access only. The getter then
                /// returns the field rather than a fresh object.
                /// </summary>
                public dsMB.PathClass.LinkToReceivingReport ReceivingReport { get { if (_ReceivingReport==null) {_ReceivingReport = new dsMB.PathClass.LinkToReceivingReport(BasePath);} return _ReceivingReport; } }
                public dsMB.PathClass.LinkToTrade Trade { get { if (_Trade==null) {_Trade = new dsMB.PathClass.LinkToTrade(BasePath);} return _Trade; } }
                /// <summary>
                /// Same pattern as the other report links. One object is created per accessor for
                /// this property, on the first read.
                /// </summary>
                public dsMB.PathClass.LinkToReceiptReport ReceiptReport { get { if (_ReceiptReport==null) {_ReceiptReport = new dsMB.PathClass.LinkToReceiptReport(BasePath);} return _ReceiptReport; } }
                public dsMB.PathClass.LinkToActiveRequestAgeHistogram ActiveRequestAgeHistogram { get { if (_ActiveRequestAgeHistogram==null) {_ActiveRequestAgeHistogram = new dsMB.PathClass.LinkToActiveRequestAgeHistogram(BasePath);} return _ActiveRequestAgeHistogram; } }
                /// <summary>
                /// A first read allocates one LinkToRequestedWorkOrder from BasePath. Subsequent
                /// reads allocate nothing.
                /// </summary>
                public dsMB.PathClass.LinkToRequestedWorkOrder RequestedWorkOrder { get { if (_RequestedWorkOrder==null) {_RequestedWorkOrder = new dsMB.PathClass.LinkToRequestedWorkOrder(BasePath);} return _RequestedWorkOrder; } }
                public dsMB.PathClass.LinkToActiveRequestor ActiveRequestor { get { if (_ActiveRequestor==null) {_ActiveRequestor = new dsMB.PathClass.LinkToActiveRequestor(BasePath);} return _ActiveRequestor; } }
                /// <summary>
                /// The histogram links for assigned and unassigned requests are separate properties
                /// with separate caches. Reading one leaves the other unbuilt.
                /// </summary>
                public dsMB.PathClass.LinkToAssignedActiveRequestAgeHistogram AssignedActiveRequestAgeHistogram { get { if (_AssignedActiveRequestAgeHistogram==null) {_AssignedActiveRequestAgeHistogram = new dsMB.PathClass.LinkToAssignedActiveRequestAgeHistogram(BasePath);} return _AssignedActiveRequestAgeHistogram; } }
                public dsMB.PathClass.LinkToAssignedRequestCountsByPriority AssignedRequestCountsByPriority { get { if (_AssignedRequestCountsByPriority==null) {_AssignedRequestCountsByPriority = new dsMB.PathClass.LinkToAssignedRequestCountsByPriority(BasePath);} return _AssignedRequestCountsByPriority; } }
                /// <summary>
                /// The priority link is built only when read, so request-related properties that
                /// are never read add no cost to this accessor.
                /// </summary>
                public dsMB.PathClass.LinkToRequestPriority RequestPriority { get { if (_RequestPriority==null) {_RequestPriority = new dsMB.PathClass.LinkToRequestPriority(BasePath);} return _RequestPriority; } }
                public dsMB.PathClass.LinkToAssignedRequestCountsByStatus AssignedRequestCountsByStatus { get { if (_AssignedRequestCountsByStatus==null) {_AssignedRequestCountsByStatus = new dsMB.PathClass.LinkToAssignedRequestCountsByStatus(BasePath);} return _AssignedRequestCountsByStatus; } }
                /// <summary>
                /// The state history status link for requests is distinct from the purchase-order
                /// and work-order ones. Each is cached in its own field.
                /// </summary>
                public dsMB.PathClass.LinkToRequestStateHistoryStatus RequestStateHistoryStatus { get { if (_RequestStateHistoryStatus==null) {_RequestStateHistoryStatus = new dsMB.PathClass.LinkToRequestStateHistoryStatus(BasePath);} return _RequestStateHistoryStatus; } }
                public dsMB.PathClass.LinkToManageRequestTransition ManageRequestTransition { get { if (_ManageRequestTransition==null) {_ManageRequestTransition = new dsMB.PathClass.LinkToManageRequestTransition(BasePath);} return _ManageRequestTransition; } }
                /// <summary>
                /// Returns a single shared AccessCode link per accessor once built. The getter
                /// always passes BasePath, not any other path.
                /// </summary>
                public dsMB.PathClass.LinkToAccessCode AccessCode { get { if (_AccessCode==null) {_AccessCode = new dsMB.PathClass.LinkToAccessCode(BasePath);} return _AccessCode; } }
                public dsMB.PathClass.LinkToEmailRequest EmailRequest { get { if (_EmailRequest==null) {_EmailRequest = new dsMB.PathClass.LinkToEmailRequest(BasePath);} return _EmailRequest; } }
                /// <summary>
                /// The lazy check runs on every read. Only the first read finds the field null and
                /// so builds a new link.
                /// </summary>
                public dsMB.PathClass.LinkToRequestAssigneeProspect RequestAssigneeProspect { get { if (_RequestAssigneeProspect==null) {_RequestAssigneeProspect = new dsMB.PathClass.LinkToRequestAssigneeProspect(BasePath);} return _RequestAssigneeProspect; } }
                public dsMB.PathClass.LinkToRequestsWithAssignments RequestsWithAssignments { get { if (_RequestsWithAssignments==null) {_RequestsWithAssignments = new dsMB.PathClass.LinkToRequestsWithAssignments(BasePath);} return _RequestsWithAssignments; } }
                /// <summary>
                /// Assignment report links use the same caching. Two reads give one object, created
                /// on the first.
                /// </summary>
                public dsMB.PathClass.LinkToRequestAssignmentReport RequestAssignmentReport { get { if (_RequestAssignmentReport==null) {_RequestAssignmentReport = new dsMB.PathClass.LinkToRequestAssignmentReport(BasePath);} return _RequestAssignmentReport; } }
                public dsMB.PathClass.LinkToRequestReport RequestReport { get { if (_RequestReport==null) {_RequestReport = new dsMB.PathClass.LinkToRequestReport(BasePath);} return _RequestReport; } }
                /// <summary>
                /// The link is created from BasePath on first read and held in its field. Later
                /// reads never call the constructor again.
                /// </summary>
                public dsMB.PathClass.LinkToRequestAssignmentByAssignee RequestAssignmentByAssignee { get { if (_RequestAssignmentByAssignee==null) {_RequestAssignmentByAssignee = new dsMB.PathClass.LinkToRequestAssignmentByAssignee(BasePath);} return _RequestAssignmentByAssignee; } }
                public dsMB.PathClass.LinkToRequestCountsByPriority RequestCountsByPriority { get { if (_RequestCountsByPriority==null) {_RequestCountsByPriority = new dsMB.PathClass.LinkToRequestCountsByPriority(BasePath);} return _RequestCountsByPriority; } }
                /// <summary>
                /// Counts-by-status and counts-by-priority are separate links. Reading this
                /// property leaves RequestCountsByPriority unbuilt if it has not been read.
                /// </summary>
                public dsMB.PathClass.LinkToRequestCountsByStatus RequestCountsByStatus { get { if (_RequestCountsByStatus==null) {_RequestCountsByStatus = new dsMB.PathClass.LinkToRequestCountsByStatus(BasePath);} return _RequestCountsByStatus; } }
                public dsMB.PathClass.LinkToRequestExtras RequestExtras { get { if (_RequestExtras==null) {_RequestExtras = new dsMB.PathClass.LinkToRequestExtras(BasePath);} return _RequestExtras; } }
                /// <summary>
                /// The request state transition link is constructed at most once per accessor, on
                /// the first read that finds the field null.
                /// </summary>
                public dsMB.PathClass.LinkToRequestStateTransition RequestStateTransition { get { if (_RequestStateTransition==null) {_RequestStateTransition = new dsMB.PathClass.LinkToRequestStateTransition(BasePath);} return _RequestStateTransition; } }
                public dsMB.PathClass.LinkToRequestStateHistoryReport RequestStateHistoryReport { get { if (_RequestStateHistoryReport==null) {_RequestStateHistoryReport = new dsMB.PathClass.LinkToRequestStateHistoryReport(BasePath);} return _RequestStateHistoryReport; } }
                /// <summary>
                /// The sequence counter link for requests is independent of the purchase-order
                /// counter link above, each in its own field.
                /// </summary>
                public dsMB.PathClass.LinkToRequestSequenceCounter RequestSequenceCounter { get { if (_RequestSequenceCounter==null) {_RequestSequenceCounter = new dsMB.PathClass.LinkToRequestSequenceCounter(BasePath);} return _RequestSequenceCounter; } }
                public dsMB.PathClass.LinkToEmailPart EmailPart { get { if (_EmailPart==null) {_EmailPart = new dsMB.PathClass.LinkToEmailPart(BasePath);} return _EmailPart; } }
                /// <summary>
                /// Reading ServiceLog constructs one link from BasePath the first time. Afterwards
                /// the stored object is returned directly.
                /// </summary>
                public dsMB.PathClass.LinkToServiceLog ServiceLog { get { if (_ServiceLog==null) {_ServiceLog = new dsMB.PathClass.LinkToServiceLog(BasePath);} return _ServiceLog; } }
                public dsMB.PathClass.LinkToRequestAcknowledgement RequestAcknowledgement { get { if (_RequestAcknowledgement==null) {_RequestAcknowledgement = new dsMB.PathClass.LinkToRequestAcknowledgement(BasePath);} return _RequestAcknowledgement; } }
                /// <summary>
                /// The first of the work-order link group. It follows the same lazy
                /// construct-then-cache steps as every property above.
                /// </summary>
                public dsMB.PathClass.LinkToAssignedWorkOrderCountsByStatus AssignedWorkOrderCountsByStatus { get { if (_AssignedWorkOrderCountsByStatus==null) {_AssignedWorkOrderCountsByStatus = new dsMB.PathClass.LinkToAssignedWorkOrderCountsByStatus(BasePath);} return _AssignedWorkOrderCountsByStatus; } }
                public dsMB.PathClass.LinkToWorkOrderAssignment WorkOrderAssignment { get { if (_WorkOrderAssignment==null) {_WorkOrderAssignment = new dsMB.PathClass.LinkToWorkOrderAssignment(BasePath);} return _WorkOrderAssignment; } }
                /// <summary>
                /// The work-order state history status link has its own cache. Reading it does not
                /// affect the request or purchase-order versions.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderStateHistoryStatus WorkOrderStateHistoryStatus { get { if (_WorkOrderStateHistoryStatus==null) {_WorkOrderStateHistoryStatus = new dsMB.PathClass.LinkToWorkOrderStateHistoryStatus(BasePath);} return _WorkOrderStateHistoryStatus; } }
                public dsMB.PathClass.LinkToAssignedWorkOrderCountsByPriority AssignedWorkOrderCountsByPriority { get { if (_AssignedWorkOrderCountsByPriority==null) {_AssignedWorkOrderCountsByPriority = new dsMB.PathClass.LinkToAssignedWorkOrderCountsByPriority(BasePath);} return _AssignedWorkOrderCountsByPriority; } }
                /// <summary>
                /// Priority links for requests and work orders are separate properties. Each is
                /// constructed only when it is itself read.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderPriority WorkOrderPriority { get { if (_WorkOrderPriority==null) {_WorkOrderPriority = new dsMB.PathClass.LinkToWorkOrderPriority(BasePath);} return _WorkOrderPriority; } }
                public dsMB.PathClass.LinkToAssignedWorkOrderEndDateHistogram AssignedWorkOrderEndDateHistogram { get { if (_AssignedWorkOrderEndDateHistogram==null) {_AssignedWorkOrderEndDateHistogram = new dsMB.PathClass.LinkToAssignedWorkOrderEndDateHistogram(BasePath);} return _AssignedWorkOrderEndDateHistogram; } }
                /// <summary>
                /// The form report link is created on demand. Accessors that never read it never
                /// construct it.
                /// </summary>
                public dsMB.PathClass.LinkToChargebackFormReport ChargebackFormReport { get { if (_ChargebackFormReport==null) {_ChargebackFormReport = new dsMB.PathClass.LinkToChargebackFormReport(BasePath);} return _ChargebackFormReport; } }
                public dsMB.PathClass.LinkToChargebackActivity ChargebackActivity { get { if (_ChargebackActivity==null) {_ChargebackActivity = new dsMB.PathClass.LinkToChargebackActivity(BasePath);} return _ChargebackActivity; } }
                /// <summary>
                /// CloseCode is built once from BasePath and then reused for every later read on
                /// the same accessor.
                /// </summary>
                public dsMB.PathClass.LinkToCloseCode CloseCode { get { if (_CloseCode==null) {_CloseCode = new dsMB.PathClass.LinkToCloseCode(BasePath);} return _CloseCode; } }
                public dsMB.PathClass.LinkToDemandWorkOrderExpenseModelEntry DemandWorkOrderExpenseModelEntry { get { if (_DemandWorkOrderExpenseModelEntry==null) {_DemandWorkOrderExpenseModelEntry = new dsMB.PathClass.LinkToDemandWorkOrderExpenseModelEntry(BasePath);} return _DemandWorkOrderExpenseModelEntry; } }
                /// <summary>
                /// The outside-labor activity link is separate from DemandLaborOutsideTemplate
                /// earlier. The two have distinct fields and instances.
                /// </summary>
                public dsMB.PathClass.LinkToDemandLaborOutsideActivity DemandLaborOutsideActivity { get { if (_DemandLaborOutsideActivity==null) {_DemandLaborOutsideActivity = new dsMB.PathClass.LinkToDemandLaborOutsideActivity(BasePath);} return _DemandLaborOutsideActivity; } }
                public dsMB.PathClass.LinkToDemandOtherWorkOutsideActivity DemandOtherWorkOutsideActivity { get { if (_DemandOtherWorkOutsideActivity==null) {_DemandOtherWorkOutsideActivity = new dsMB.PathClass.LinkToDemandOtherWorkOutsideActivity(BasePath);} return _DemandOtherWorkOutsideActivity; } }
                /// <summary>
                /// On first read this builds the inside work link. A failure leaves the field null,
                /// so the next read retries the construction.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderInside WorkOrderInside { get { if (_WorkOrderInside==null) {_WorkOrderInside = new dsMB.PathClass.LinkToWorkOrderInside(BasePath);} return _WorkOrderInside; } }
                public dsMB.PathClass.LinkToWorkOrderInsideTreeView WorkOrderInsideTreeView { get { if (_WorkOrderInsideTreeView==null) {_WorkOrderInsideTreeView = new dsMB.PathClass.LinkToWorkOrderInsideTreeView(BasePath);} return _WorkOrderInsideTreeView; } }
                /// <summary>
                /// The expense model link is independent of WorkOrderExpenseModelEntry and
                /// DemandWorkOrderExpenseModelEntry. Each caches its own object.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderExpenseModel WorkOrderExpenseModel { get { if (_WorkOrderExpenseModel==null) {_WorkOrderExpenseModel = new dsMB.PathClass.LinkToWorkOrderExpenseModel(BasePath);} return _WorkOrderExpenseModel; } }
                public dsMB.PathClass.LinkToWorkOrderItems WorkOrderItems { get { if (_WorkOrderItems==null) {_WorkOrderItems = new dsMB.PathClass.LinkToWorkOrderItems(BasePath);} return _WorkOrderItems; } }
                /// <summary>
                /// Tree-view variants are separate properties from their plain counterparts.
                /// Reading WorkOrderItems does not build this link, and reading this does not build
                /// that one.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderItemsTreeView WorkOrderItemsTreeView { get { if (_WorkOrderItemsTreeView==null) {_WorkOrderItemsTreeView = new dsMB.PathClass.LinkToWorkOrderItemsTreeView(BasePath);} return _WorkOrderItemsTreeView; } }
                public dsMB.PathClass.LinkToWorkOrderTemporaryStorage WorkOrderTemporaryStorage { get { if (_WorkOrderTemporaryStorage==null) {_WorkOrderTemporaryStorage = new dsMB.PathClass.LinkToWorkOrderTemporaryStorage(BasePath);} return _WorkOrderTemporaryStorage; } }
                /// <summary>
                /// Like the items tree-view link, this temporary storage tree-view link is cached
                /// apart from WorkOrderTemporaryStorage.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderTemporaryStorageTreeView WorkOrderTemporaryStorageTreeView { get { if (_WorkOrderTemporaryStorageTreeView==null) {_WorkOrderTemporaryStorageTreeView = new dsMB.PathClass.LinkToWorkOrderTemporaryStorageTreeView(BasePath);} return _WorkOrderTemporaryStorageTreeView; } }
                /// <summary>
                /// The last lazy link in this part of the class. Its first read builds
                /// LinkToWorkOrderMiscellaneous from BasePath, and every later read returns that
                /// stored object.
                /// </summary>
                public dsMB.PathClass.LinkToWorkOrderMiscellaneous WorkOrderMiscellaneous { get { if (_WorkOrderMiscellaneous==null) {_WorkOrderMiscellaneous = new dsMB.PathClass.LinkToWorkOrderMiscellaneous(BasePath);} return _WorkOrderMiscellaneous; } }
            }
        }
    }
}
