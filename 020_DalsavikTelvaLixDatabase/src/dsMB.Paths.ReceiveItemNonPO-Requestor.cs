/*
 * Builds typed path objects that name columns of the ReceiveItemNonPO, ReceiveItemPO,
 * ReceiveMiscellaneousPO and Requestor tables, starting from a row path. Each table has a row path
 * whose F accessor gives out one path object per column. Each column path is created on first read
 * and stored on the row path, so later reads return the same object. Each table also has a link
 * path for a column that references it, and a LinkTo class that goes the other way, from a
 * referencing path to the table's Id. On each of the three receive tables, CorrectionID is typed
 * as that same table's link path, so a path can step from one row to another row of the same
 * table.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using DBIS = Dalsavik.Libraries.XAF.Database.Service;
using DSTSQL=Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Dalsavik.Libraries.XAF.Database.Service;
namespace Dalsavik.TelvaLix.Database {
public partial class dsMB : XAFDataSet {
public partial class PathClass {
	public partial class PathToReceiveItemNonPORow : DBI_PathToRow {
		public partial class FAccessor {
			/// <summary>
			/// Every getter in this accessor works the same way. On first read it builds the path
			/// from the row path and the column's schema entry, then stores it on the row path. For
			/// example, row.F.Quantity == row.F.Quantity is true, because the second read returns
			/// the stored object.
			/// </summary>
			public PathClass.PathToField Id {
				get {
					// A null field means the column path has not been built yet. Nothing here
					// resets the field once it is set.
					if (_BasePath._Id==null)
						_BasePath._Id=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.Id);
					return _BasePath._Id;
				}
			}
			/// <summary>
			/// Columns that reference another table are returned as that table's link path rather
			/// than as a plain PathToField.
			/// </summary>
			public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
				get {
					if (_BasePath._AccountingTransactionID==null)
						_BasePath._AccountingTransactionID=new PathClass.PathToAccountingTransactionLink(_BasePath,Schema.T.ReceiveItemNonPO.F.AccountingTransactionID);
					return _BasePath._AccountingTransactionID;
				}
			}
			public PathClass.PathToItemLocationLink ItemLocationID {
				get {
					if (_BasePath._ItemLocationID==null)
						_BasePath._ItemLocationID=new PathClass.PathToItemLocationLink(_BasePath,Schema.T.ReceiveItemNonPO.F.ItemLocationID);
					return _BasePath._ItemLocationID;
				}
			}
			public PathClass.PathToVendorLink VendorID {
				get {
					if (_BasePath._VendorID==null)
						_BasePath._VendorID=new PathClass.PathToVendorLink(_BasePath,Schema.T.ReceiveItemNonPO.F.VendorID);
					return _BasePath._VendorID;
				}
			}
			public PathClass.PathToPaymentTermLink PaymentTermID {
				get {
					if (_BasePath._PaymentTermID==null)
						_BasePath._PaymentTermID=new PathClass.PathToPaymentTermLink(_BasePath,Schema.T.ReceiveItemNonPO.F.PaymentTermID);
					return _BasePath._PaymentTermID;
				}
			}
			public PathClass.PathToField Quantity {
				get {
					if (_BasePath._Quantity==null)
						_BasePath._Quantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.Quantity);
					return _BasePath._Quantity;
				}
			}
			/// <summary>
			/// CorrectionID points back into ReceiveItemNonPO. Its F returns a
			/// PathToReceiveItemNonPORow.FAccessor for the referenced row, so accessors can be
			/// chained within the same table.
			/// </summary>
			public PathClass.PathToReceiveItemNonPOLink CorrectionID {
				get {
					if (_BasePath._CorrectionID==null)
						_BasePath._CorrectionID=new PathClass.PathToReceiveItemNonPOLink(_BasePath,Schema.T.ReceiveItemNonPO.F.CorrectionID);
					return _BasePath._CorrectionID;
				}
			}
			public PathClass.PathToField CorrectedQuantity {
				get {
					if (_BasePath._CorrectedQuantity==null)
						_BasePath._CorrectedQuantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.CorrectedQuantity);
					return _BasePath._CorrectedQuantity;
				}
			}
			public PathClass.PathToField CorrectedCost {
				get {
					if (_BasePath._CorrectedCost==null)
						_BasePath._CorrectedCost=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.CorrectedCost);
					return _BasePath._CorrectedCost;
				}
			}
			public PathClass.PathToField TotalQuantity {
				get {
					if(_BasePath._TotalQuantity==null)
						_BasePath._TotalQuantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.TotalQuantity);
					return _BasePath._TotalQuantity;
				}
			}
			public PathClass.PathToField TotalCost {
				get {
					if(_BasePath._TotalCost==null)
						_BasePath._TotalCost=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemNonPO.F.TotalCost);
					return _BasePath._TotalCost;
				}
			}
		}
	}
	/// <summary>
	/// Path for a column whose value references a ReceiveItemNonPO row. It exposes that row's
	/// columns through F and creates its L accessor on demand.
	/// </summary>
	[Invariant]
	public class PathToReceiveItemNonPOLink : DBI_Path {
		private LAccessor _L;
		/// <summary>
		/// The LAccessor is created on first read and kept for the lifetime of this link path.
		/// </summary>
		public LAccessor L {
			get {
				if(_L == null)
					_L = new LAccessor(this);
				return _L;
			}
		}
		/// <summary>
		/// This property keeps no cache of its own. It hands back the F of the referenced row path,
		/// and that row path creates and keeps its accessor.
		/// </summary>
		public PathToReceiveItemNonPORow.FAccessor F {
			get { return PathToReferencedRow.F; }
		}
		/// <summary>
		/// The new modifier hides the base property so callers get the typed row. The cast succeeds
		/// only if the base's referenced row is a PathToReceiveItemNonPORow, which is the type the
		/// NewPathToRow override creates; any other type would throw InvalidCastException.
		/// </summary>
		new public PathToReceiveItemNonPORow PathToReferencedRow {
			get { return (PathToReceiveItemNonPORow)base.PathToReferencedRow; }
		}
		/// <summary>
		/// Being internal, the constructor is reachable only inside this assembly, for example from
		/// an FAccessor getter that passes its owning row path and the link column.
		/// </summary>
		internal PathToReceiveItemNonPOLink( DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		/// <summary>
		/// Overrides the base factory so that a row path for this link is built as the typed
		/// PathToReceiveItemNonPORow, from the given root table schema and column array.
		/// </summary>
		protected override DBI_PathToRow NewPathToRow( DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToReceiveItemNonPORow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// Reverse direction: from any referencing path, Id is the ReceiveItemNonPO row path reached
	/// through the linkage on the table's Id column.
	/// </summary>
	public class LinkToReceiveItemNonPO {
		public readonly PathToReceiveItemNonPORow Id;
		public LinkToReceiveItemNonPO( DBI_Path referencing_path) {
			// Id is computed once in the constructor and is readonly afterwards. For a referencing
			// path p, Id is a row path built from
			// p.PathThroughLinkage(Schema.T.ReceiveItemNonPO.F.Id).
			Id = new PathToReceiveItemNonPORow(referencing_path.PathThroughLinkage(Schema.T.ReceiveItemNonPO.F.Id));
		}
	}
	/// <summary>
	/// Row path for ReceiveItemPO. Its private fields cache the column paths that the nested
	/// FAccessor builds.
	/// </summary>
	[Invariant]
	public class PathToReceiveItemPORow : DBI_PathToRow {
		/// <summary>
		/// There is at most one accessor per row path, created by the F getter.
		/// </summary>
		private FAccessor _F;
		/// <summary>
		/// Each of these fields stays null until the matching FAccessor getter first runs, and
		/// keeps that object from then on.
		/// </summary>
		private PathClass.PathToField _Id;
		private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
		private PathClass.PathToPOLineItemLink _POLineItemID;
		private PathClass.PathToItemLocationLink _ItemLocationID;
		private PathClass.PathToReceiptLink _ReceiptID;
		private PathClass.PathToField _Quantity;
		private PathClass.PathToReceiveItemPOLink _CorrectionID;
		private PathClass.PathToField _CorrectedQuantity;
		private PathClass.PathToField _CorrectedCost;
		private PathClass.PathToField _TotalQuantity;
		private PathClass.PathToField _TotalCost;
		/// <summary>
		/// The accessor is created on first read; every later read returns the same instance.
		/// </summary>
		public FAccessor F {
			get {
				if (_F == null)
					_F=new FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// Table plus column array: this is the overload that PathToReceiveItemPOLink.NewPathToRow
		/// calls.
		/// </summary>
		internal PathToReceiveItemPORow( DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
		internal PathToReceiveItemPORow( DBI_Table t) : base(t) { }
		/// <summary>
		/// Copies from an existing row path. LinkToReceiveItemPO passes the result of
		/// PathThroughLinkage to a constructor of this class.
		/// </summary>
		internal PathToReceiveItemPORow(DBI_PathToRow p) : base(p) { }
		[Invariant]
		public class FAccessor {
			/// <summary>
			/// Set once by the constructor. The getters write into this row path's private fields,
			/// which C# lets a nested class reach.
			/// </summary>
			private readonly PathToReceiveItemPORow _BasePath;
			public FAccessor(PathToReceiveItemPORow basePath) {_BasePath=basePath;}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id==null)
						_BasePath._Id=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
				get {
					if (_BasePath._AccountingTransactionID==null)
						_BasePath._AccountingTransactionID=new PathClass.PathToAccountingTransactionLink(_BasePath,Schema.T.ReceiveItemPO.F.AccountingTransactionID);
					return _BasePath._AccountingTransactionID;
				}
			}
			/// <summary>
			/// Both POLineItemID and ReceiptID reference other tables and are typed as those
			/// tables' link paths.
			/// </summary>
			public PathClass.PathToPOLineItemLink POLineItemID {
				get {
					if (_BasePath._POLineItemID==null)
						_BasePath._POLineItemID=new PathClass.PathToPOLineItemLink(_BasePath,Schema.T.ReceiveItemPO.F.POLineItemID);
					return _BasePath._POLineItemID;
				}
			}
			public PathClass.PathToItemLocationLink ItemLocationID {
				get {
					if (_BasePath._ItemLocationID==null)
						_BasePath._ItemLocationID=new PathClass.PathToItemLocationLink(_BasePath,Schema.T.ReceiveItemPO.F.ItemLocationID);
					return _BasePath._ItemLocationID;
				}
			}
			public PathClass.PathToReceiptLink ReceiptID {
				get {
					if (_BasePath._ReceiptID==null)
						_BasePath._ReceiptID=new PathClass.PathToReceiptLink(_BasePath,Schema.T.ReceiveItemPO.F.ReceiptID);
					return _BasePath._ReceiptID;
				}
			}
			public PathClass.PathToField Quantity {
				get {
					if (_BasePath._Quantity==null)
						_BasePath._Quantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.Quantity);
					return _BasePath._Quantity;
				}
			}
			/// <summary>
			/// CorrectionID references ReceiveItemPO itself, so its F gives another
			/// PathToReceiveItemPORow.FAccessor.
			/// </summary>
			public PathClass.PathToReceiveItemPOLink CorrectionID {
				get {
					if (_BasePath._CorrectionID==null)
						_BasePath._CorrectionID=new PathClass.PathToReceiveItemPOLink(_BasePath,Schema.T.ReceiveItemPO.F.CorrectionID);
					return _BasePath._CorrectionID;
				}
			}
			public PathClass.PathToField CorrectedQuantity {
				get {
					if (_BasePath._CorrectedQuantity==null)
						_BasePath._CorrectedQuantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.CorrectedQuantity);
					return _BasePath._CorrectedQuantity;
				}
			}
			public PathClass.PathToField CorrectedCost {
				get {
					if (_BasePath._CorrectedCost==null)
						_BasePath._CorrectedCost=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.CorrectedCost);
					return _BasePath._CorrectedCost;
				}
			}
			/// <summary>
			/// TotalQuantity and TotalCost are plain field paths, cached in the same way as
			/// Quantity.
			/// </summary>
			public PathClass.PathToField TotalQuantity {
				get {
					if(_BasePath._TotalQuantity==null)
						_BasePath._TotalQuantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.TotalQuantity);
					return _BasePath._TotalQuantity;
				}
			}
			public PathClass.PathToField TotalCost {
				get {
					if(_BasePath._TotalCost==null)
						_BasePath._TotalCost=new PathClass.PathToField(_BasePath,Schema.T.ReceiveItemPO.F.TotalCost);
					return _BasePath._TotalCost;
				}
			}
		}
	}
	/// <summary>
	/// Link path for a column that references a ReceiveItemPO row. It follows the same pattern as
	/// the non-PO link, with PathToReceiveItemPORow as the typed row.
	/// </summary>
	[Invariant]
	public class PathToReceiveItemPOLink : DBI_Path {
		private LAccessor _L;
		public LAccessor L {
			get {
				if(_L == null)
					_L = new LAccessor(this);
				return _L;
			}
		}
		public PathToReceiveItemPORow.FAccessor F {
			get { return PathToReferencedRow.F; }
		}
		/// <summary>
		/// The cast depends on the referenced row having come from the NewPathToRow override below;
		/// a row of any other type throws on this cast.
		/// </summary>
		new public PathToReceiveItemPORow PathToReferencedRow {
			get { return (PathToReceiveItemPORow)base.PathToReferencedRow; }
		}
		internal PathToReceiveItemPOLink( DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		protected override DBI_PathToRow NewPathToRow( DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToReceiveItemPORow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// From a referencing path, Id reaches ReceiveItemPO through its Id column. The value is built
	/// once in the constructor.
	/// </summary>
	public class LinkToReceiveItemPO {
		public readonly PathToReceiveItemPORow Id;
		public LinkToReceiveItemPO( DBI_Path referencing_path) {
			Id = new PathToReceiveItemPORow(referencing_path.PathThroughLinkage(Schema.T.ReceiveItemPO.F.Id));
		}
	}
	/// <summary>
	/// Row path for ReceiveMiscellaneousPO. Compared with the two receive item tables it has no
	/// ItemLocationID, TotalQuantity or TotalCost, so it caches eight column paths.
	/// </summary>
	[Invariant]
	public class PathToReceiveMiscellaneousPORow : DBI_PathToRow {
		private FAccessor _F;
		private PathClass.PathToField _Id;
		private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
		private PathClass.PathToPOLineMiscellaneousLink _POLineMiscellaneousID;
		private PathClass.PathToReceiptLink _ReceiptID;
		private PathClass.PathToField _Quantity;
		private PathClass.PathToReceiveMiscellaneousPOLink _CorrectionID;
		private PathClass.PathToField _CorrectedQuantity;
		private PathClass.PathToField _CorrectedCost;
		/// <summary>
		/// The accessor is created on first read and reused after that.
		/// </summary>
		public FAccessor F {
			get {
				if (_F == null)
					_F=new FAccessor(this);
				return _F;
			}
		}
		internal PathToReceiveMiscellaneousPORow( DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
		internal PathToReceiveMiscellaneousPORow( DBI_Table t) : base(t) { }
		internal PathToReceiveMiscellaneousPORow(DBI_PathToRow p) : base(p) { }
		/// <summary>
		/// Accessor over a ReceiveMiscellaneousPO row path. Each getter builds its path once and
		/// stores it on the base path.
		/// </summary>
		[Invariant]
		public class FAccessor {
			/// <summary>
			/// Holds the row path whose private cache fields the getters fill.
			/// </summary>
			private readonly PathToReceiveMiscellaneousPORow _BasePath;
			public FAccessor(PathToReceiveMiscellaneousPORow basePath) {_BasePath=basePath;}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id==null)
						_BasePath._Id=new PathClass.PathToField(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
				get {
					if (_BasePath._AccountingTransactionID==null)
						_BasePath._AccountingTransactionID=new PathClass.PathToAccountingTransactionLink(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.AccountingTransactionID);
					return _BasePath._AccountingTransactionID;
				}
			}
			/// <summary>
			/// The misc line reference is typed as PathToPOLineMiscellaneousLink, where the receive
			/// item tables carry POLineItemID instead.
			/// </summary>
			public PathClass.PathToPOLineMiscellaneousLink POLineMiscellaneousID {
				get {
					if (_BasePath._POLineMiscellaneousID==null)
						_BasePath._POLineMiscellaneousID=new PathClass.PathToPOLineMiscellaneousLink(_BasePath,
								Schema.T.ReceiveMiscellaneousPO.F.POLineMiscellaneousID);
					return _BasePath._POLineMiscellaneousID;
				}
			}
			public PathClass.PathToReceiptLink ReceiptID {
				get {
					if (_BasePath._ReceiptID==null)
						_BasePath._ReceiptID=new PathClass.PathToReceiptLink(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.ReceiptID);
					return _BasePath._ReceiptID;
				}
			}
			public PathClass.PathToField Quantity {
				get {
					if (_BasePath._Quantity==null)
						_BasePath._Quantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.Quantity);
					return _BasePath._Quantity;
				}
			}
			/// <summary>
			/// This self-reference is typed as PathToReceiveMiscellaneousPOLink, so following it
			/// leads to another ReceiveMiscellaneousPO row path.
			/// </summary>
			public PathClass.PathToReceiveMiscellaneousPOLink CorrectionID {
				get {
					if (_BasePath._CorrectionID==null)
						_BasePath._CorrectionID=new PathClass.PathToReceiveMiscellaneousPOLink(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.CorrectionID);
					return _BasePath._CorrectionID;
				}
			}
			public PathClass.PathToField CorrectedQuantity {
				get {
					if (_BasePath._CorrectedQuantity==null)
						_BasePath._CorrectedQuantity=new PathClass.PathToField(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.CorrectedQuantity);
					return _BasePath._CorrectedQuantity;
				}
			}
			public PathClass.PathToField CorrectedCost {
				get {
					if (_BasePath._CorrectedCost==null)
						_BasePath._CorrectedCost=new PathClass.PathToField(_BasePath,Schema.T.ReceiveMiscellaneousPO.F.CorrectedCost);
					return _BasePath._CorrectedCost;
				}
			}
		}
	}
	/// <summary>
	/// Link path for a column that references a ReceiveMiscellaneousPO row. It follows the same L,
	/// F, typed row and factory pattern as the other link classes here.
	/// </summary>
	[Invariant]
	public class PathToReceiveMiscellaneousPOLink : DBI_Path {
		private LAccessor _L;
		public LAccessor L {
			get {
				if(_L == null)
					_L = new LAccessor(this);
				return _L;
			}
		}
		public PathToReceiveMiscellaneousPORow.FAccessor F {
			get { return PathToReferencedRow.F; }
		}
		/// <summary>
		/// The cast holds only when the base's referenced row is the
		/// PathToReceiveMiscellaneousPORow that the override below creates.
		/// </summary>
		new public PathToReceiveMiscellaneousPORow PathToReferencedRow {
			get { return (PathToReceiveMiscellaneousPORow)base.PathToReferencedRow; }
		}
		internal PathToReceiveMiscellaneousPOLink( DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		protected override DBI_PathToRow NewPathToRow( DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToReceiveMiscellaneousPORow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// From a referencing path, Id reaches ReceiveMiscellaneousPO through its Id column. Id is
	/// readonly once the constructor has run.
	/// </summary>
	public class LinkToReceiveMiscellaneousPO {
		public readonly PathToReceiveMiscellaneousPORow Id;
		public LinkToReceiveMiscellaneousPO( DBI_Path referencing_path) {
			Id = new PathToReceiveMiscellaneousPORow(referencing_path.PathThroughLinkage(Schema.T.ReceiveMiscellaneousPO.F.Id));
		}
	}
	/// <summary>
	/// Row path for Requestor, with five column paths. ContactID is the only one that references
	/// another table; Hidden, Comment and ReceiveAcknowledgement are plain field paths.
	/// </summary>
	[Invariant]
	public class PathToRequestorRow : DBI_PathToRow {
		private FAccessor _F;
		private PathClass.PathToField _Id;
		private PathClass.PathToField _Hidden;
		private PathClass.PathToContactLink _ContactID;
		private PathClass.PathToField _Comment;
		private PathClass.PathToField _ReceiveAcknowledgement;
		/// <summary>
		/// The accessor is created on first read; every later read returns the same object.
		/// </summary>
		public FAccessor F {
			get {
				if (_F == null)
					_F=new FAccessor(this);
				return _F;
			}
		}
		/// <summary>
		/// The table plus column array overload is the one PathToRequestorLink.NewPathToRow calls.
		/// </summary>
		internal PathToRequestorRow( DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
		internal PathToRequestorRow( DBI_Table t) : base(t) { }
		internal PathToRequestorRow(DBI_PathToRow p) : base(p) { }
		/// <summary>
		/// Accessor over a Requestor row path. It stores each column path on the base path the
		/// first time that column is read.
		/// </summary>
		[Invariant]
		public class FAccessor {
			private readonly PathToRequestorRow _BasePath;
			public FAccessor(PathToRequestorRow basePath) {_BasePath=basePath;}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id==null)
						_BasePath._Id=new PathClass.PathToField(_BasePath,Schema.T.Requestor.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToField Hidden {
				get {
					if(_BasePath._Hidden==null)
						_BasePath._Hidden=new PathClass.PathToField(_BasePath,Schema.T.Requestor.F.Hidden);
					return _BasePath._Hidden;
				}
			}
			/// <summary>
			/// Returned as PathToContactLink, so a Requestor path can continue into the Contact
			/// table.
			/// </summary>
			public PathClass.PathToContactLink ContactID {
				get {
					if (_BasePath._ContactID==null)
						_BasePath._ContactID=new PathClass.PathToContactLink(_BasePath,Schema.T.Requestor.F.ContactID);
					return _BasePath._ContactID;
				}
			}
			public PathClass.PathToField Comment {
				get {
					if (_BasePath._Comment==null)
						_BasePath._Comment=new PathClass.PathToField(_BasePath,Schema.T.Requestor.F.Comment);
					return _BasePath._Comment;
				}
			}
			public PathClass.PathToField ReceiveAcknowledgement {
				get {
					if (_BasePath._ReceiveAcknowledgement==null)
						_BasePath._ReceiveAcknowledgement=new PathClass.PathToField(_BasePath,Schema.T.Requestor.F.ReceiveAcknowledgement);
					return _BasePath._ReceiveAcknowledgement;
				}
			}
		}
	}
	/// <summary>
	/// Link path for a column that references a Requestor row. F goes through the typed referenced
	/// row, and L is created on demand.
	/// </summary>
	[Invariant]
	public class PathToRequestorLink : DBI_Path {
		private LAccessor _L;
		public LAccessor L {
			get {
				if(_L == null)
					_L = new LAccessor(this);
				return _L;
			}
		}
		public PathToRequestorRow.FAccessor F {
			get { return PathToReferencedRow.F; }
		}
		/// <summary>
		/// The new modifier hides the base property and casts to PathToRequestorRow. The cast holds
		/// only when the base's referenced row is the PathToRequestorRow that NewPathToRow below
		/// creates.
		/// </summary>
		new public PathToRequestorRow PathToReferencedRow {
			get { return (PathToRequestorRow)base.PathToReferencedRow; }
		}
		internal PathToRequestorLink( DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
		/// <summary>
		/// Builds the typed Requestor row path from the given root schema and columns.
		/// </summary>
		protected override DBI_PathToRow NewPathToRow( DBI_Table rootTableSchema, DBI_Column[] columns) {
			return new PathToRequestorRow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// From a referencing path p, Id is the Requestor row path built from
	/// p.PathThroughLinkage(Schema.T.Requestor.F.Id). It is set once in the constructor.
	/// </summary>
	public class LinkToRequestor {
		public readonly PathToRequestorRow Id;
		public LinkToRequestor( DBI_Path referencing_path) {
			Id = new PathToRequestorRow(referencing_path.PathThroughLinkage(Schema.T.Requestor.F.Id));
		}
	}
} // PathClass
} // dsMB
} // Dalsavik.TelvaLix.Database
