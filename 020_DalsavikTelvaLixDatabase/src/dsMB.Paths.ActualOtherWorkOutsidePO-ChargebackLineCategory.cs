/*
 * Builds typed navigation paths over the ActualOtherWorkOutsidePO, BillableRequestor, Chargeback,
 * ChargebackLine and ChargebackLineCategory tables, nested in dsMB.PathClass. Each row-path class
 * holds one cache field per column. Its FAccessor, reached through F, fills those fields on first
 * read and returns the stored object on later reads. A plain column gets a PathToField, and a
 * column that refers to another table gets a typed link path. A link path starts from a row path
 * and one column, and its F hops to the referenced table's row path and that row path's accessor,
 * so calls chain across tables. The LinkTo classes go the other way, building an Id row path from
 * a path that a caller already holds.
 */
using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The strongly-typed schema-specific DataSet we use in the dbilibrary classes of the TelvaLix project.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
	[Dalsavik.Libraries.Translation.Invariant]
	public partial class PathClass {
	/// <summary>
	/// Path to table 'ActualOtherWorkOutsidePO'. This path is also the base class for each column link path for this table (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToActualOtherWorkOutsidePORow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
		/// <summary>
		/// Builds a row path from a table schema and a column array. NewPathToRow in
		/// PathToActualOtherWorkOutsidePOLink calls this overload, so this is how a link hop
		/// produces this typed row path.
		/// </summary>
		internal PathToActualOtherWorkOutsidePORow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
		/// <summary>
		/// Takes only the table schema and hands it unchanged to the DBI_PathToRow base.
		/// </summary>
		internal PathToActualOtherWorkOutsidePORow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
		/// <summary>
		/// Wraps an existing DBI_PathToRow. LinkToActualOtherWorkOutsidePO uses this overload with
		/// the path that PathThroughLinkage returns for the Id column.
		/// </summary>
		internal PathToActualOtherWorkOutsidePORow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
		/// <summary>
		/// Cache for the F accessor, null until F is first read.
		/// </summary>
		FAccessor _F;
		/// <summary>
		/// One cache field per column. Each stays null until the matching FAccessor property is
		/// first read, then keeps that object, so two reads of p.F.Quantity return the same
		/// reference.
		/// </summary>
		PathToField _Id;
		PathToAccountingTransactionLink _AccountingTransactionID;
		PathToPOLineOtherWorkLink _POLineOtherWorkID;
		PathToReceiptLink _ReceiptID;
		PathToField _Quantity;
		/// <summary>
		/// The correction column links back to this same table, so its link type is
		/// PathToActualOtherWorkOutsidePOLink and a path may chain p.F.CorrectionID.F.CorrectionID
		/// to any depth, each hop built only when it is read.
		/// </summary>
		PathToActualOtherWorkOutsidePOLink _CorrectionID;
		PathToField _CorrectedQuantity;
		PathToField _CorrectedCost;
		/// <summary>
		/// Accessor for paths to the columns of this table
		/// </summary>
		public PathClass.PathToActualOtherWorkOutsidePORow.FAccessor F {
			// Creates the accessor on the first read and reuses it afterwards, so every read of F
			// on one path returns one FAccessor bound to that path.
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}

		/// <summary>
		/// Column link root for this table
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class FAccessor {
			/// <summary>
			/// The row path whose cache fields this accessor fills. A nested class may write the
			/// outer class's private fields, which is how the column paths end up stored on the row
			/// path rather than on the accessor.
			/// </summary>
			private readonly dsMB.PathClass.PathToActualOtherWorkOutsidePORow _BasePath;
         /// <summary>
         /// Stores basePath as given. A null value is not caught here and only fails at the first
         /// column property read.
         /// </summary>
         public FAccessor(dsMB.PathClass.PathToActualOtherWorkOutsidePORow basePath) {
				_BasePath = basePath;
			}
			public PathClass.PathToField Id {
				get {
					// Each property pairs its cache field with the schema column of the same name
					// in dsMB.Schema.T.ActualOtherWorkOutsidePO.F. The first read creates a path
					// rooted at _BasePath, and later reads return it unchanged.
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.Id);
					return _BasePath._Id;
				}
			}
			/// <summary>
			/// Link columns return typed link paths instead of PathToField, so a caller can
			/// continue with .F into the referenced table's columns.
			/// </summary>
			public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
				get {
					if (_BasePath._AccountingTransactionID == null)
						_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.AccountingTransactionID);
					return _BasePath._AccountingTransactionID;
				}
			}
			public PathClass.PathToPOLineOtherWorkLink POLineOtherWorkID {
				get {
					if (_BasePath._POLineOtherWorkID == null)
						_BasePath._POLineOtherWorkID = new PathToPOLineOtherWorkLink(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID);
					return _BasePath._POLineOtherWorkID;
				}
			}
			public PathClass.PathToReceiptLink ReceiptID {
				get {
					if (_BasePath._ReceiptID == null)
						_BasePath._ReceiptID = new PathToReceiptLink(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.ReceiptID);
					return _BasePath._ReceiptID;
				}
			}
			public PathClass.PathToField Quantity {
				get {
					if (_BasePath._Quantity == null)
						_BasePath._Quantity = new PathToField(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.Quantity);
					return _BasePath._Quantity;
				}
			}
			public PathClass.PathToActualOtherWorkOutsidePOLink CorrectionID {
				get {
					if (_BasePath._CorrectionID == null)
						_BasePath._CorrectionID = new PathToActualOtherWorkOutsidePOLink(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectionID);
					return _BasePath._CorrectionID;
				}
			}
			public PathClass.PathToField CorrectedQuantity {
				get {
					if (_BasePath._CorrectedQuantity == null)
						_BasePath._CorrectedQuantity = new PathToField(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectedQuantity);
					return _BasePath._CorrectedQuantity;
				}
			}
			public PathClass.PathToField CorrectedCost {
				get {
					if (_BasePath._CorrectedCost == null)
						_BasePath._CorrectedCost = new PathToField(_BasePath, dsMB.Schema.T.ActualOtherWorkOutsidePO.F.CorrectedCost);
					return _BasePath._CorrectedCost;
				}
			}
		}
	}
	/// <summary>
	/// Path to single-column table link '<see cref="dsMB.Schema.T.ActualOtherWorkOutsidePO"/>'. This path is also the base class for each column link path for foreign tables (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToActualOtherWorkOutsidePOLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
		/// <summary>
		/// A root row path plus one link column define this link. Both arguments go straight to
		/// DBI_Path.
		/// </summary>
		internal PathToActualOtherWorkOutsidePOLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
		/// <summary>
		/// Cache for L, null until first read.
		/// </summary>
		PathClass.LAccessor _L;
		public PathClass.LAccessor L {
			get {
				// Builds one PathClass.LAccessor around this link path and returns that same
				// instance on every later read.
				if (_L == null)
					_L = new PathClass.LAccessor(this);
				return _L;
			}
		}

		/// <summary>
		/// F has no cache of its own. Each read goes through PathToReferencedRow, and that row
		/// path's F getter supplies its cached accessor.
		/// </summary>
		public PathClass.PathToActualOtherWorkOutsidePORow.FAccessor F { get { return PathToReferencedRow.F; } }
		/// <summary>
		/// Narrows the base's referenced row path to this table's typed row path. If the base held
		/// a row path of another type, the cast would throw InvalidCastException.
		/// </summary>
		public PathClass.PathToActualOtherWorkOutsidePORow PathToReferencedRow { get { return (PathClass.PathToActualOtherWorkOutsidePORow)base.PathToReferencedRow; } }
		/// <summary>
		/// Factory override that yields the typed row class. When the base's referenced row comes
		/// from here, the cast in PathToReferencedRow succeeds.
		/// </summary>
		protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
			return new dsMB.PathClass.PathToActualOtherWorkOutsidePORow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// Link through the columns of <see cref="dsMB.Schema.T.ActualOtherWorkOutsidePO"/>.
	/// </summary>
	public class LinkToActualOtherWorkOutsidePO {
		/// <summary>
		/// Assigned once in the constructor and readonly afterwards, so this row path is built
		/// eagerly, unlike the lazy caches on row paths.
		/// </summary>
		public readonly dsMB.PathClass.PathToActualOtherWorkOutsidePORow Id;
		public LinkToActualOtherWorkOutsidePO(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
			// Gets the referencing path's path through this table's Id column and wraps it with
			// the (DBI_PathToRow) constructor. A null referencing_path throws
			// NullReferenceException at this call.
			Id = new dsMB.PathClass.PathToActualOtherWorkOutsidePORow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ActualOtherWorkOutsidePO.F.Id));
		}
	}
	/// <summary>
	/// Path to table 'BillableRequestor'. This path is also the base class for each column link path for this table (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToBillableRequestorRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
		/// <summary>
		/// These are the same three constructor forms as the other row paths. The
		/// table-plus-columns form is used by PathToBillableRequestorLink.NewPathToRow, and the
		/// existing-path form by LinkToBillableRequestor.
		/// </summary>
		internal PathToBillableRequestorRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
		internal PathToBillableRequestorRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
		internal PathToBillableRequestorRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
		/// <summary>
		/// Lazy caches again: _F for the accessor and one field for each column, all filled through
		/// FAccessor.
		/// </summary>
		FAccessor _F;
		PathToField _Id;
		PathToField _Hidden;
		/// <summary>
		/// ContactID and AccountsReceivableCostCenterID are link columns. They are cached as typed
		/// link paths so callers can walk on into Contact and CostCenter columns.
		/// </summary>
		PathToContactLink _ContactID;
		PathToField _Comment;
		PathToCostCenterLink _AccountsReceivableCostCenterID;
		/// <summary>
		/// Accessor for paths to the columns of this table
		/// </summary>
		public PathClass.PathToBillableRequestorRow.FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}

		/// <summary>
		/// Column link root for this table
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class FAccessor {
			/// <summary>
			/// Never reassigned after construction, so every property of one accessor writes into
			/// the same row path.
			/// </summary>
			private readonly dsMB.PathClass.PathToBillableRequestorRow _BasePath;
         public FAccessor(dsMB.PathClass.PathToBillableRequestorRow basePath) {
				_BasePath = basePath;
			}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.BillableRequestor.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToField Hidden {
				get {
					if (_BasePath._Hidden == null)
						_BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.BillableRequestor.F.Hidden);
					return _BasePath._Hidden;
				}
			}
			public PathClass.PathToContactLink ContactID {
				get {
					if (_BasePath._ContactID == null)
						_BasePath._ContactID = new PathToContactLink(_BasePath, dsMB.Schema.T.BillableRequestor.F.ContactID);
					return _BasePath._ContactID;
				}
			}
			public PathClass.PathToField Comment {
				get {
					if (_BasePath._Comment == null)
						_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.BillableRequestor.F.Comment);
					return _BasePath._Comment;
				}
			}
			public PathClass.PathToCostCenterLink AccountsReceivableCostCenterID {
				get {
					if (_BasePath._AccountsReceivableCostCenterID == null)
						_BasePath._AccountsReceivableCostCenterID = new PathToCostCenterLink(_BasePath, dsMB.Schema.T.BillableRequestor.F.AccountsReceivableCostCenterID);
					return _BasePath._AccountsReceivableCostCenterID;
				}
			}
		}
	}
	/// <summary>
	/// Path to single-column table link '<see cref="dsMB.Schema.T.BillableRequestor"/>'. This path is also the base class for each column link path for foreign tables (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToBillableRequestorLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
		internal PathToBillableRequestorLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
		PathClass.LAccessor _L;
		public PathClass.LAccessor L {
			get {
				// The link caches only its LAccessor. The FAccessor it exposes lives on the
				// referenced row path.
				if (_L == null)
					_L = new PathClass.LAccessor(this);
				return _L;
			}
		}

		/// <summary>
		/// Example: c.F.BillableRequestorID.F.Comment starts from a Chargeback row path c. It then
		/// takes c's cached link for the BillableRequestorID column, that link's referenced
		/// BillableRequestor row path, and finally the Comment column path cached on that row path.
		/// </summary>
		public PathClass.PathToBillableRequestorRow.FAccessor F { get { return PathToReferencedRow.F; } }
		public PathClass.PathToBillableRequestorRow PathToReferencedRow { get { return (PathClass.PathToBillableRequestorRow)base.PathToReferencedRow; } }
		protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
			// Yields PathToBillableRequestorRow so the cast in PathToReferencedRow above can find
			// the expected type.
			return new dsMB.PathClass.PathToBillableRequestorRow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// Link through the columns of <see cref="dsMB.Schema.T.BillableRequestor"/>.
	/// </summary>
	public class LinkToBillableRequestor {
		public readonly dsMB.PathClass.PathToBillableRequestorRow Id;
		public LinkToBillableRequestor(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
			// Wraps whatever row path PathThroughLinkage returns for BillableRequestor.Id. Nothing
			// here checks that referencing_path can actually reach that table.
			Id = new dsMB.PathClass.PathToBillableRequestorRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.BillableRequestor.F.Id));
		}
	}
	/// <summary>
	/// Path to table 'Chargeback'. This path is also the base class for each column link path for this table (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToChargebackRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
		internal PathToChargebackRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
		internal PathToChargebackRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
		internal PathToChargebackRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
		/// <summary>
		/// Caches for F and six column paths, each null until first use.
		/// </summary>
		FAccessor _F;
		PathToField _Id;
		PathToField _Code;
		/// <summary>
		/// WorkOrderID and BillableRequestorID hold link paths, so from a Chargeback path a caller
		/// can reach work-order and billable-requestor columns.
		/// </summary>
		PathToWorkOrderLink _WorkOrderID;
		PathToBillableRequestorLink _BillableRequestorID;
		PathToField _Comment;
		PathToField _TotalCost;
		/// <summary>
		/// Accessor for paths to the columns of this table
		/// </summary>
		public PathClass.PathToChargebackRow.FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}

		/// <summary>
		/// Column link root for this table
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class FAccessor {
			private readonly dsMB.PathClass.PathToChargebackRow _BasePath;
         public FAccessor(dsMB.PathClass.PathToChargebackRow basePath) {
				_BasePath = basePath;
			}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.Chargeback.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToField Code {
				get {
					if (_BasePath._Code == null)
						_BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.Chargeback.F.Code);
					return _BasePath._Code;
				}
			}
			public PathClass.PathToWorkOrderLink WorkOrderID {
				get {
					if (_BasePath._WorkOrderID == null)
						_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, dsMB.Schema.T.Chargeback.F.WorkOrderID);
					return _BasePath._WorkOrderID;
				}
			}
			public PathClass.PathToBillableRequestorLink BillableRequestorID {
				get {
					if (_BasePath._BillableRequestorID == null)
						_BasePath._BillableRequestorID = new PathToBillableRequestorLink(_BasePath, dsMB.Schema.T.Chargeback.F.BillableRequestorID);
					return _BasePath._BillableRequestorID;
				}
			}
			public PathClass.PathToField Comment {
				get {
					if (_BasePath._Comment == null)
						_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.Chargeback.F.Comment);
					return _BasePath._Comment;
				}
			}
			public PathClass.PathToField TotalCost {
				get {
					if (_BasePath._TotalCost == null)
						_BasePath._TotalCost = new PathToField(_BasePath, dsMB.Schema.T.Chargeback.F.TotalCost);
					return _BasePath._TotalCost;
				}
			}
		}
	}
	/// <summary>
	/// Path to single-column table link '<see cref="dsMB.Schema.T.Chargeback"/>'. This path is also the base class for each column link path for foreign tables (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToChargebackLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
		internal PathToChargebackLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
		PathClass.LAccessor _L;
		public PathClass.LAccessor L {
			get {
				if (_L == null)
					_L = new PathClass.LAccessor(this);
				return _L;
			}
		}

		/// <summary>
		/// Reaching Chargeback columns through a link takes two steps: first the referenced row
		/// path, then its cached FAccessor.
		/// </summary>
		public PathClass.PathToChargebackRow.FAccessor F { get { return PathToReferencedRow.F; } }
		public PathClass.PathToChargebackRow PathToReferencedRow { get { return (PathClass.PathToChargebackRow)base.PathToReferencedRow; } }
		protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
			// Supplies PathToChargebackRow, the type PathToReferencedRow casts to.
			return new dsMB.PathClass.PathToChargebackRow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// Link through the columns of <see cref="dsMB.Schema.T.Chargeback"/>.
	/// </summary>
	public class LinkToChargeback {
		public readonly dsMB.PathClass.PathToChargebackRow Id;
		public LinkToChargeback(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
			// Builds the Chargeback row path eagerly from the referencing path through
			// Chargeback.Id and keeps it in the readonly Id field.
			Id = new dsMB.PathClass.PathToChargebackRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Chargeback.F.Id));
		}
	}
	/// <summary>
	/// Path to table 'ChargebackLine'. This path is also the base class for each column link path for this table (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToChargebackLineRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
		internal PathToChargebackLineRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
		internal PathToChargebackLineRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
		internal PathToChargebackLineRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
		/// <summary>
		/// Cache fields for F and seven column paths. CorrectionID points back into ChargebackLine
		/// itself.
		/// </summary>
		FAccessor _F;
		PathToField _Id;
		PathToAccountingTransactionLink _AccountingTransactionID;
		PathToChargebackLink _ChargebackID;
		PathToChargebackLineCategoryLink _ChargebackLineCategoryID;
		/// <summary>
		/// Self-referencing link: its F gives another ChargebackLine row path, so correction chains
		/// are walked one hop per .F.CorrectionID.
		/// </summary>
		PathToChargebackLineLink _CorrectionID;
		PathToField _CorrectedCost;
		PathToField _Comment;
		/// <summary>
		/// Accessor for paths to the columns of this table
		/// </summary>
		public PathClass.PathToChargebackLineRow.FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}
		}

		/// <summary>
		/// Column link root for this table
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class FAccessor {
			private readonly dsMB.PathClass.PathToChargebackLineRow _BasePath;
         public FAccessor(dsMB.PathClass.PathToChargebackLineRow basePath) {
				_BasePath = basePath;
			}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLine.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
				get {
					if (_BasePath._AccountingTransactionID == null)
						_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, dsMB.Schema.T.ChargebackLine.F.AccountingTransactionID);
					return _BasePath._AccountingTransactionID;
				}
			}
			public PathClass.PathToChargebackLink ChargebackID {
				get {
					if (_BasePath._ChargebackID == null)
						_BasePath._ChargebackID = new PathToChargebackLink(_BasePath, dsMB.Schema.T.ChargebackLine.F.ChargebackID);
					return _BasePath._ChargebackID;
				}
			}
			public PathClass.PathToChargebackLineCategoryLink ChargebackLineCategoryID {
				get {
					if (_BasePath._ChargebackLineCategoryID == null)
						_BasePath._ChargebackLineCategoryID = new PathToChargebackLineCategoryLink(_BasePath, dsMB.Schema.T.ChargebackLine.F.ChargebackLineCategoryID);
					return _BasePath._ChargebackLineCategoryID;
				}
			}
			public PathClass.PathToChargebackLineLink CorrectionID {
				get {
					if (_BasePath._CorrectionID == null)
						_BasePath._CorrectionID = new PathToChargebackLineLink(_BasePath, dsMB.Schema.T.ChargebackLine.F.CorrectionID);
					return _BasePath._CorrectionID;
				}
			}
			public PathClass.PathToField CorrectedCost {
				get {
					if (_BasePath._CorrectedCost == null)
						_BasePath._CorrectedCost = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLine.F.CorrectedCost);
					return _BasePath._CorrectedCost;
				}
			}
			public PathClass.PathToField Comment {
				get {
					if (_BasePath._Comment == null)
						_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLine.F.Comment);
					return _BasePath._Comment;
				}
			}
		}
	}
	/// <summary>
	/// Path to single-column table link '<see cref="dsMB.Schema.T.ChargebackLine"/>'. This path is also the base class for each column link path for foreign tables (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class PathToChargebackLineLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
		internal PathToChargebackLineLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
		PathClass.LAccessor _L;
		public PathClass.LAccessor L {
			get {
				if (_L == null)
					_L = new PathClass.LAccessor(this);
				return _L;
			}
		}

		/// <summary>
		/// As with the other link paths, F goes through PathToReferencedRow on every read and
		/// relies on that row path's cache.
		/// </summary>
		public PathClass.PathToChargebackLineRow.FAccessor F { get { return PathToReferencedRow.F; } }
		public PathClass.PathToChargebackLineRow PathToReferencedRow { get { return (PathClass.PathToChargebackLineRow)base.PathToReferencedRow; } }
		protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
			// Returns the typed ChargebackLine row path, which is what makes the cast in
			// PathToReferencedRow hold.
			return new dsMB.PathClass.PathToChargebackLineRow(rootTableSchema, columns);
		}
	}
	/// <summary>
	/// Link through the columns of <see cref="dsMB.Schema.T.ChargebackLine"/>.
	/// </summary>
	public class LinkToChargebackLine {
		public readonly dsMB.PathClass.PathToChargebackLineRow Id;
		public LinkToChargebackLine(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
			// A null referencing_path fails here with NullReferenceException before any row path
			// is stored.
			Id = new dsMB.PathClass.PathToChargebackLineRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ChargebackLine.F.Id));
		}
	}
	/// <summary>
	/// Path to table 'ChargebackLineCategory'. This path is also the base class for each column link path for this table (except those to computed columns).
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public partial class PathToChargebackLineCategoryRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
		/// <summary>
		/// These are the same three constructor forms as the other row paths: table plus columns,
		/// table only, or an existing row path.
		/// </summary>
		internal PathToChargebackLineCategoryRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
		internal PathToChargebackLineCategoryRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
		internal PathToChargebackLineCategoryRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
		/// <summary>
		/// Caches for F and the column paths. CostCenterID is the only link column among them.
		/// </summary>
		FAccessor _F;
		PathToField _Id;
		PathToField _Code;
		PathToField _Hidden;
		PathToField _Desc;
		PathToCostCenterLink _CostCenterID;
		PathToField _Comment;
		/// <summary>
		/// Accessor for paths to the columns of this table
		/// </summary>
		public PathClass.PathToChargebackLineCategoryRow.FAccessor F {
			get {
				if (_F == null)
					_F = new FAccessor(this);
				// Returns the same FAccessor instance for every read of F on this category path.
				return _F;
			}
		}

		/// <summary>
		/// Column link root for this table
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class FAccessor {
			private readonly dsMB.PathClass.PathToChargebackLineCategoryRow _BasePath;
         public FAccessor(dsMB.PathClass.PathToChargebackLineCategoryRow basePath) {
				// Binds the accessor to the category path whose cache fields its properties fill.
				_BasePath = basePath;
			}
			public PathClass.PathToField Id {
				get {
					if (_BasePath._Id == null)
						_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLineCategory.F.Id);
					return _BasePath._Id;
				}
			}
			public PathClass.PathToField Code {
				get {
					if (_BasePath._Code == null)
						_BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLineCategory.F.Code);
					return _BasePath._Code;
				}
			}
			public PathClass.PathToField Hidden {
				get {
					if (_BasePath._Hidden == null)
						_BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLineCategory.F.Hidden);
					// Hidden is a plain column path, created once and then reused like Id and
					// Code.
					return _BasePath._Hidden;
				}
			}
			public PathClass.PathToField Desc {
				get {
					if (_BasePath._Desc == null)
						_BasePath._Desc = new PathToField(_BasePath, dsMB.Schema.T.ChargebackLineCategory.F.Desc);
					// Desc follows the same first-read-creates, later-reads-reuse rule as the
					// other plain columns.
					return _BasePath._Desc;
				}
			}
			public PathClass.PathToCostCenterLink CostCenterID {
				get {
					if (_BasePath._CostCenterID == null)
						_BasePath._CostCenterID = new PathToCostCenterLink(_BasePath, dsMB.Schema.T.ChargebackLineCategory.F.CostCenterID);
					return _BasePath._CostCenterID;
				}
			}
		}
	}
	}
	}
}
