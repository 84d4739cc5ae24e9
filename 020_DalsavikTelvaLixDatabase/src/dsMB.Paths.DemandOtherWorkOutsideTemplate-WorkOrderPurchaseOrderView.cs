/*
 * Builds typed, lazily cached path objects over the generated schema for several tables: a demand
 * template line, receipts, purchase-order and work-order assignee prospects, and a view pairing
 * work orders with purchase orders. Each row path class keeps one private slot per column. Its
 * nested FAccessor fills a slot on first read with a PathToField or a typed link path, so later
 * reads return the same object. Link path classes follow a foreign-key column and forward F to the
 * typed row they reach; NewPathToRow tells the base which row type to build. LinkTo classes start
 * from a referencing path and go through the target table's Id column.
 */
namespace Dalsavik.TelvaLix.Database {
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			#region Path Generation for PathToDemandOtherWorkOutsideTemplateRow
			public partial class PathToDemandOtherWorkOutsideTemplateRow : DBI_PathToRow {
				/// <summary>
				/// Wraps an existing row path, handing it to the base unchanged so this typed class
				/// can expose the table's columns through F.
				/// </summary>
				internal PathToDemandOtherWorkOutsideTemplateRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// Each property here reads and writes a cache slot on _BasePath rather than on the
				/// accessor, so the field paths belong to the row path. They are shared by every
				/// FAccessor built over that row path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path whose private slots hold the cached field paths; set once by
					/// the constructor.
					/// </summary>
					private readonly PathToDemandOtherWorkOutsideTemplateRow _BasePath;
					public FAccessor(PathToDemandOtherWorkOutsideTemplateRow basePath) { _BasePath = basePath; }
					#region Field Accessors
					/// <summary>
					/// On the first read, builds a field path from this row path and the schema's
					/// Id column and stores it. Later reads skip construction and return the stored
					/// instance.
					/// </summary>
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutsideTemplate.F.Id); return _BasePath._Id; } }
					/// <summary>
					/// Returns a link type rather than a plain field, so callers can keep going
					/// into the referenced demand template row through its F or L.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID { get { if (_BasePath._DemandTemplateID == null) _BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, Schema.T.DemandOtherWorkOutsideTemplate.F.DemandTemplateID); return _BasePath._DemandTemplateID; } }
					public PathToOtherWorkOutsideLink OtherWorkOutsideID { get { if (_BasePath._OtherWorkOutsideID == null) _BasePath._OtherWorkOutsideID = new PathToOtherWorkOutsideLink(_BasePath, Schema.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID); return _BasePath._OtherWorkOutsideID; } }
					/// <summary>
					/// Quantity and OrderQuantity are plain columns, so they end the path as
					/// PathToField with no further traversal.
					/// </summary>
					public PathToField Quantity { get { if (_BasePath._Quantity == null) _BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutsideTemplate.F.Quantity); return _BasePath._Quantity; } }
					public PathToField OrderQuantity { get { if (_BasePath._OrderQuantity == null) _BasePath._OrderQuantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutsideTemplate.F.OrderQuantity); return _BasePath._OrderQuantity; } }
					#endregion // Field Accessors
				}
			}

			/// <summary>
			/// Path that reaches a DemandOtherWorkOutsideTemplate row through a foreign-key column.
			/// It exposes that row's fields directly through F.
			/// </summary>
			[Invariant]
			public class PathToDemandOtherWorkOutsideTemplateLink : DBI_Path {
				/// <summary>
				/// Cache for the LAccessor; null until L is first read.
				/// </summary>
				private LAccessor _L = null;
				/// <summary>
				/// Builds the LAccessor around this link on first use and reuses it afterwards.
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Hides the base F, so callers get the typed field accessor of the referenced row
				/// without casting themselves.
				/// </summary>
				public new PathToDemandOtherWorkOutsideTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast relies on the base's referenced row being a
				/// PathToDemandOtherWorkOutsideTemplateRow, which is what NewPathToRow below
				/// returns. A row of any other type would raise InvalidCastException here.
				/// </summary>
				public new PathToDemandOtherWorkOutsideTemplateRow PathToReferencedRow { get { return (PathToDemandOtherWorkOutsideTemplateRow)base.PathToReferencedRow; } }
				#region Constructors
				/// <summary>
				/// rootPath is the row the link starts from and c is the referencing column on that
				/// row.
				/// </summary>
				internal PathToDemandOtherWorkOutsideTemplateLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory hook: receives the root table and the column chain, and returns the
				/// typed row path, which keeps the cast in PathToReferencedRow valid.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToDemandOtherWorkOutsideTemplateRow(rootTableSchema, columns);
				}
				#endregion
				#region T Accessors
				#endregion
			}

			/// <summary>
			/// Reaches a DemandOtherWorkOutsideTemplate row by matching its Id column against a
			/// path that references it.
			/// </summary>
			public class LinkToDemandOtherWorkOutsideTemplate {
				public readonly PathToDemandOtherWorkOutsideTemplateRow Id;
				public LinkToDemandOtherWorkOutsideTemplate(DBI_Path referencing_path) {
					// PathThroughLinkage joins referencing_path to the target table's Id column.
					// The result is wrapped through the copy constructor so it exposes the typed
					// F.
					Id = new PathToDemandOtherWorkOutsideTemplateRow(referencing_path.PathThroughLinkage(Schema.T.DemandOtherWorkOutsideTemplate.F.Id));
				}
			}
			#endregion PathToDemandOtherWorkOutsideTemplateRow

			#region Path Generation for PathToReceiptRow
			/// <summary>
			/// Typed path to a Receipt row. F gives lazily built paths to each Receipt column,
			/// including a link onward to the purchase order.
			/// </summary>
			[Invariant]
			public class PathToReceiptRow : DBI_PathToRow {
				/// <summary>
				/// Cache for the field accessor; null until F is first read.
				/// </summary>
				private FAccessor _F = null;
				/// <summary>
				/// One slot per Receipt column; each stays null until its FAccessor property is
				/// first read, then holds that path for the life of this row path.
				/// </summary>
				private PathToField _Id;
				private PathToField _Waybill;
				private PathToField _Reference;
				/// <summary>
				/// Typed as a link so a receipt path can continue into the purchase order's fields.
				/// </summary>
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToField _TotalReceive;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToField _EntryDate;
				/// <summary>
				/// Creates at most one FAccessor per row path. Because the field slots live on the
				/// row path, a second accessor would still share them.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				#region Constructors
				/// <summary>
				/// Built by PathToReceiptLink.NewPathToRow from the root table and the column chain
				/// leading here.
				/// </summary>
				internal PathToReceiptRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				/// <summary>
				/// Takes only the table, with no column chain.
				/// </summary>
				internal PathToReceiptRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// Copies an existing row path, as LinkToReceipt does with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToReceiptRow(DBI_PathToRow p) : base(p) { }
				#endregion
				#region T Accessors
				#endregion
				/// <summary>
				/// Lazy field accessors for Receipt; each one fills the matching slot on the owning
				/// PathToReceiptRow on first read.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToReceiptRow _BasePath;
					public FAccessor(PathToReceiptRow basePath) { _BasePath = basePath; }
					#region Field Accessors
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, Schema.T.Receipt.F.Id); return _BasePath._Id; } }
					public PathToField Waybill { get { if (_BasePath._Waybill == null) _BasePath._Waybill = new PathToField(_BasePath, Schema.T.Receipt.F.Waybill); return _BasePath._Waybill; } }
					public PathToField Reference { get { if (_BasePath._Reference == null) _BasePath._Reference = new PathToField(_BasePath, Schema.T.Receipt.F.Reference); return _BasePath._Reference; } }
					/// <summary>
					/// Builds a PathToPurchaseOrderLink over Receipt.PurchaseOrderID, so callers
					/// can go on to purchase order fields.
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID { get { if (_BasePath._PurchaseOrderID == null) _BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.Receipt.F.PurchaseOrderID); return _BasePath._PurchaseOrderID; } }
					public PathToField TotalReceive { get { if (_BasePath._TotalReceive == null) _BasePath._TotalReceive = new PathToField(_BasePath, Schema.T.Receipt.F.TotalReceive); return _BasePath._TotalReceive; } }
					public PathToField Desc { get { if (_BasePath._Desc == null) _BasePath._Desc = new PathToField(_BasePath, Schema.T.Receipt.F.Desc); return _BasePath._Desc; } }
					public PathToField Comment { get { if (_BasePath._Comment == null) _BasePath._Comment = new PathToField(_BasePath, Schema.T.Receipt.F.Comment); return _BasePath._Comment; } }
					/// <summary>
					/// EntryDate is a plain field path, built and cached like the other scalar
					/// columns.
					/// </summary>
					public PathToField EntryDate { get { if (_BasePath._EntryDate == null) _BasePath._EntryDate = new PathToField(_BasePath, Schema.T.Receipt.F.EntryDate); return _BasePath._EntryDate; } }
					#endregion // Field Accessors
				}
			}

			/// <summary>
			/// Path that reaches a Receipt row through a foreign-key column on another table.
			/// </summary>
			[Invariant]
			public class PathToReceiptLink : DBI_Path {
				private LAccessor _L = null;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				/// <summary>
				/// Forwards to the referenced row's cached accessor, so the field paths of that
				/// Receipt row are shared.
				/// </summary>
				public new PathToReceiptRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast holds only because NewPathToRow below builds a PathToReceiptRow.
				/// </summary>
				public new PathToReceiptRow PathToReferencedRow { get { return (PathToReceiptRow)base.PathToReferencedRow; } }
				#region Constructors
				internal PathToReceiptLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Supplies the Receipt-typed row for the base to use as the referenced row.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToReceiptRow(rootTableSchema, columns);
				}
				#endregion
				#region T Accessors
				#endregion
			}

			/// <summary>
			/// Reaches a Receipt row from a path that references it, joining through Receipt.Id.
			/// </summary>
			public class LinkToReceipt {
				public readonly PathToReceiptRow Id;
				public LinkToReceipt(DBI_Path referencing_path) {
					// The joined path is rewrapped as a typed PathToReceiptRow and exposed as the
					// readonly Id.
					Id = new PathToReceiptRow(referencing_path.PathThroughLinkage(Schema.T.Receipt.F.Id));
				}
			}
			#endregion PathToReceiptRow

			#region Path Generation for PathToPurchaseOrderAssigneeProspectRow
			/// <summary>
			/// Typed path to a PurchaseOrderAssigneeProspect row, whose columns link both to a
			/// purchase order and to a contact.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderAssigneeProspectRow : DBI_PathToRow {
				private FAccessor _F = null;
				private PathToField _Id;
				/// <summary>
				/// TableEnum is exposed only as a plain field path; it has no link.
				/// </summary>
				private PathToField _TableEnum;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				/// <summary>
				/// Contact link slot; traversal from here leads into contact fields.
				/// </summary>
				private PathToContactLink _ContactID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				#region Constructors
				/// <summary>
				/// Built by the matching link class's NewPathToRow.
				/// </summary>
				internal PathToPurchaseOrderAssigneeProspectRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPurchaseOrderAssigneeProspectRow(DBI_Table t) : base(t) { }
				internal PathToPurchaseOrderAssigneeProspectRow(DBI_PathToRow p) : base(p) { }
				#endregion
				#region T Accessors
				#endregion
				/// <summary>
				/// Lazy accessors that fill the slots on the owning prospect row path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToPurchaseOrderAssigneeProspectRow _BasePath;
					public FAccessor(PathToPurchaseOrderAssigneeProspectRow basePath) { _BasePath = basePath; }
					#region Field Accessors
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderAssigneeProspect.F.Id); return _BasePath._Id; } }
					public PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new PathToField(_BasePath, Schema.T.PurchaseOrderAssigneeProspect.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// PurchaseOrderID and ContactID return link paths, so a single prospect path
					/// can branch to either referenced table.
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID { get { if (_BasePath._PurchaseOrderID == null) _BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrderAssigneeProspect.F.PurchaseOrderID); return _BasePath._PurchaseOrderID; } }
					public PathToContactLink ContactID { get { if (_BasePath._ContactID == null) _BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.PurchaseOrderAssigneeProspect.F.ContactID); return _BasePath._ContactID; } }
					#endregion // Field Accessors
				}
			}

			/// <summary>
			/// Link path into PurchaseOrderAssigneeProspect, with typed F and lazily built L.
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderAssigneeProspectLink : DBI_Path {
				private LAccessor _L = null;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public new PathToPurchaseOrderAssigneeProspectRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Cast matches what NewPathToRow returns; a different row type would throw.
				/// </summary>
				public new PathToPurchaseOrderAssigneeProspectRow PathToReferencedRow { get { return (PathToPurchaseOrderAssigneeProspectRow)base.PathToReferencedRow; } }
				#region Constructors
				internal PathToPurchaseOrderAssigneeProspectLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory that keeps the referenced row typed as
				/// PathToPurchaseOrderAssigneeProspectRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPurchaseOrderAssigneeProspectRow(rootTableSchema, columns);
				}
				#endregion
				#region T Accessors
				#endregion
			}

			public class LinkToPurchaseOrderAssigneeProspect {
				public readonly PathToPurchaseOrderAssigneeProspectRow Id;
				public LinkToPurchaseOrderAssigneeProspect(DBI_Path referencing_path) {
					// Joins the referencing path to the prospect table's Id and wraps the result
					// as a typed row path.
					Id = new PathToPurchaseOrderAssigneeProspectRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderAssigneeProspect.F.Id));
				}
			}
			#endregion PathToPurchaseOrderAssigneeProspectRow

			#region Path Generation for PathToWorkOrderAssigneeProspectRow
			/// <summary>
			/// Typed path to a WorkOrderAssigneeProspect row, the work-order counterpart of the
			/// purchase order prospect path above, linking to a work order and a contact.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderAssigneeProspectRow : DBI_PathToRow {
				private FAccessor _F = null;
				private PathToField _Id;
				private PathToField _TableEnum;
				/// <summary>
				/// Typed as a work order link so callers can move into work order fields.
				/// </summary>
				private PathToWorkOrderLink _WorkOrderID;
				private PathToContactLink _ContactID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				#region Constructors
				/// <summary>
				/// Receives the root table and column chain from
				/// PathToWorkOrderAssigneeProspectLink.NewPathToRow.
				/// </summary>
				internal PathToWorkOrderAssigneeProspectRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderAssigneeProspectRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderAssigneeProspectRow(DBI_PathToRow p) : base(p) { }
				#endregion
				#region T Accessors
				#endregion
				/// <summary>
				/// Lazy accessors over the slots of PathToWorkOrderAssigneeProspectRow; the first
				/// read builds, later reads return the cached path.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToWorkOrderAssigneeProspectRow _BasePath;
					public FAccessor(PathToWorkOrderAssigneeProspectRow basePath) { _BasePath = basePath; }
					#region Field Accessors
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderAssigneeProspect.F.Id); return _BasePath._Id; } }
					public PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new PathToField(_BasePath, Schema.T.WorkOrderAssigneeProspect.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// Builds the work order link over WorkOrderAssigneeProspect.WorkOrderID on
					/// first use.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID { get { if (_BasePath._WorkOrderID == null) _BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderAssigneeProspect.F.WorkOrderID); return _BasePath._WorkOrderID; } }
					public PathToContactLink ContactID { get { if (_BasePath._ContactID == null) _BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.WorkOrderAssigneeProspect.F.ContactID); return _BasePath._ContactID; } }
					#endregion // Field Accessors
				}
			}

			/// <summary>
			/// Link path into WorkOrderAssigneeProspect; F forwards to the referenced row's
			/// accessor.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderAssigneeProspectLink : DBI_Path {
				private LAccessor _L = null;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				public new PathToWorkOrderAssigneeProspectRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Valid only while NewPathToRow returns PathToWorkOrderAssigneeProspectRow.
				/// </summary>
				public new PathToWorkOrderAssigneeProspectRow PathToReferencedRow { get { return (PathToWorkOrderAssigneeProspectRow)base.PathToReferencedRow; } }
				#region Constructors
				internal PathToWorkOrderAssigneeProspectLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
				/// <summary>
				/// Factory for the typed referenced row.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderAssigneeProspectRow(rootTableSchema, columns);
				}
				#endregion
				#region T Accessors
				#endregion
			}

			public class LinkToWorkOrderAssigneeProspect {
				public readonly PathToWorkOrderAssigneeProspectRow Id;
				public LinkToWorkOrderAssigneeProspect(DBI_Path referencing_path) {
					// Joins through WorkOrderAssigneeProspect.Id, then wraps the result as a typed
					// row path.
					Id = new PathToWorkOrderAssigneeProspectRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssigneeProspect.F.Id));
				}
			}
			#endregion PathToWorkOrderAssigneeProspectRow

			#region Path Generation for PathToWorkOrderPurchaseOrderViewRow
			/// <summary>
			/// Typed path to a WorkOrderPurchaseOrderView row. It exposes several link columns, to
			/// work orders, purchase orders, their linking record, PO lines and accounting
			/// transactions, each reachable for further traversal.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderPurchaseOrderViewRow : DBI_PathToRow {
				private FAccessor _F = null;
				private PathToField _Id;
				private PathToField _TableEnum;
				/// <summary>
				/// LinkedWorkOrderID and WorkOrderID share a type but have separate slots and
				/// schema columns, so they produce distinct paths; the same holds for the two
				/// purchase order links.
				/// </summary>
				private PathToWorkOrderLink _LinkedWorkOrderID;
				private PathToPurchaseOrderLink _LinkedPurchaseOrderID;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				/// <summary>
				/// Link into the table joining work orders to purchase orders, separate from the
				/// direct work order and purchase order links.
				/// </summary>
				private PathToWorkOrderPurchaseOrderLink _WorkOrderPurchaseOrderID;
				private PathToPOLineLink _POLineID;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// Lazily creates the single accessor that fills these slots.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				#region Constructors
				/// <summary>
				/// Receives the root table and the column chain leading to this view row.
				/// </summary>
				internal PathToWorkOrderPurchaseOrderViewRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToWorkOrderPurchaseOrderViewRow(DBI_Table t) : base(t) { }
				internal PathToWorkOrderPurchaseOrderViewRow(DBI_PathToRow p) : base(p) { }
				#endregion
				#region T Accessors
				#endregion
				/// <summary>
				/// Lazy accessors for the view's columns; each builds a typed path from the view
				/// row and the matching schema column, then caches it on that row.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToWorkOrderPurchaseOrderViewRow _BasePath;
					public FAccessor(PathToWorkOrderPurchaseOrderViewRow basePath) { _BasePath = basePath; }
					#region Field Accessors
					public PathToField Id { get { if (_BasePath._Id == null) _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.Id); return _BasePath._Id; } }
					public PathToField TableEnum { get { if (_BasePath._TableEnum == null) _BasePath._TableEnum = new PathToField(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.TableEnum); return _BasePath._TableEnum; } }
					/// <summary>
					/// Uses the view's LinkedWorkOrderID column; the WorkOrderID property below
					/// uses a different column and slot.
					/// </summary>
					public PathToWorkOrderLink LinkedWorkOrderID { get { if (_BasePath._LinkedWorkOrderID == null) _BasePath._LinkedWorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.LinkedWorkOrderID); return _BasePath._LinkedWorkOrderID; } }
					public PathToPurchaseOrderLink LinkedPurchaseOrderID { get { if (_BasePath._LinkedPurchaseOrderID == null) _BasePath._LinkedPurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.LinkedPurchaseOrderID); return _BasePath._LinkedPurchaseOrderID; } }
					public PathToWorkOrderLink WorkOrderID { get { if (_BasePath._WorkOrderID == null) _BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.WorkOrderID); return _BasePath._WorkOrderID; } }
					public PathToPurchaseOrderLink PurchaseOrderID { get { if (_BasePath._PurchaseOrderID == null) _BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.PurchaseOrderID); return _BasePath._PurchaseOrderID; } }
					/// <summary>
					/// Returns a link into the work-order/purchase-order join table so callers can
					/// read its fields.
					/// </summary>
					public PathToWorkOrderPurchaseOrderLink WorkOrderPurchaseOrderID { get { if (_BasePath._WorkOrderPurchaseOrderID == null) _BasePath._WorkOrderPurchaseOrderID = new PathToWorkOrderPurchaseOrderLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.WorkOrderPurchaseOrderID); return _BasePath._WorkOrderPurchaseOrderID; } }
					/// <summary>
					/// Link into PO lines through the view's POLineID column.
					/// </summary>
					public PathToPOLineLink POLineID { get { if (_BasePath._POLineID == null) _BasePath._POLineID = new PathToPOLineLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.POLineID); return _BasePath._POLineID; } }
					/// <summary>
					/// Link into accounting transactions through AccountingTransactionID, built on
					/// first read like the others.
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID { get { if (_BasePath._AccountingTransactionID == null) _BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.WorkOrderPurchaseOrderView.F.AccountingTransactionID); return _BasePath._AccountingTransactionID; } }
					#endregion // Field Accessors
				}
			}

			[Invariant]
			public partial class PathToWorkOrderPurchaseOrderViewLink : DBI_Path {
				/// <summary>
				/// Cache slot for this link path's LAccessor; null until first built.
				/// </summary>
				private LAccessor _L = null;
			}
			#endregion PathToWorkOrderPurchaseOrderViewRow
		}
	}
}
