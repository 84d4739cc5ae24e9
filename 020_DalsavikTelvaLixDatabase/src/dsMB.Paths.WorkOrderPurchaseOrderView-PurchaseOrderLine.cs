/*
 * Builds strongly typed navigation paths over the schema tables and views for work-order purchase
 * orders, purchase-order assignments, assignment and form reports, and purchase-order lines. For
 * most of these tables there is a row-path class, a link-path class and a LinkTo class. The row
 * path's F accessor creates one path object per column on first use and caches it on the row path.
 * The link path follows a linking column to that row and exposes the same F. The LinkTo class
 * walks from any existing path through the table's Id column. Link paths get their typed row
 * through the NewPathToRow override and a cast in PathToReferencedRow.
 */
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB
		: global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			#region PathToWorkOrderPurchaseOrderViewLink
			/// <summary>
			/// Represents a path through a linkage between two Tables, to a PathToWorkOrderPurchaseOrderViewRow.
			/// </summary>
			public partial class PathToWorkOrderPurchaseOrderViewLink
				: global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Creates the L accessor on the first read and returns that same instance
				/// afterwards, so callers may hold on to it. It is built around this link path, not
				/// around the referenced row.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's F. A column reached through this link, such as
				/// link.F.Id, is therefore the same cached object as link.PathToReferencedRow.F.Id.
				/// Each read evaluates PathToReferencedRow again, including its cast.
				/// </summary>
				public PathToWorkOrderPurchaseOrderViewRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Returns an instance of a path to a row in a WorkOrderPurchaseOrderView reached through the linkage identified by this instance.
				/// </summary>
				public new PathToWorkOrderPurchaseOrderViewRow PathToReferencedRow {
					get {
						// The base property is typed only as DBI_PathToRow. This hiding property
						// narrows it with an explicit cast, which throws InvalidCastException if
						// the base supplies any other row-path type.
						return (PathToWorkOrderPurchaseOrderViewRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Initializes a new instance of the PathToWorkOrderPurchaseOrderView class.
				/// </summary>
				/// <param name="rootPath">The parent path of the new instance.</param>
				/// <param name="c">The linkage column of the new instance.</param>
				internal PathToWorkOrderPurchaseOrderViewLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Factory for the typed row path, given the root table schema and the chain of
				/// columns that leads to it. Keep it returning the type that PathToReferencedRow
				/// casts to, or that cast will fail.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToWorkOrderPurchaseOrderViewRow(rootTableSchema, columns);
				}
			}
			#endregion

			/// <summary>
			/// Gives a typed row path reached from an arbitrary referencing path through the
			/// WorkOrderPurchaseOrderView Id column. It serves callers that hold a plain DBI_Path
			/// rather than one of the typed link classes.
			/// </summary>
			public class LinkToWorkOrderPurchaseOrderView
					{
				/// <summary>
				/// Assigned once in the constructor and readonly, so it stays fixed for the
				/// lifetime of this object.
				/// </summary>
				public readonly PathToWorkOrderPurchaseOrderViewRow Id;
				public LinkToWorkOrderPurchaseOrderView(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
						{
					// PathThroughLinkage extends referencing_path across the Id column. The result
					// is wrapped in the typed row path so its columns can be reached through F.
					Id = new PathToWorkOrderPurchaseOrderViewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderPurchaseOrderView.F.Id));
						}
			}
			#region PathToPurchaseOrdersWithAssignmentsRow
			/// <summary>
			/// Represents a path through a linkage between two Tables to a PathToPurchaseOrdersWithAssignmentsRow row of interest.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrdersWithAssignmentsRow
				: global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Starts null and is created by the F property. The column slots below are filled
				/// in by FAccessor, not by any constructor, so a freshly built row path starts with
				/// every slot null.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToPurchaseOrderAssignmentLink _PurchaseOrderAssignmentID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Called by PathToPurchaseOrdersWithAssignmentsLink.NewPathToRow with the root
				/// table schema and the column chain that reaches this row.
				/// </summary>
				internal PathToPurchaseOrdersWithAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Takes only the table, with no column chain.
				/// </summary>
				internal PathToPurchaseOrdersWithAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path. LinkToPurchaseOrdersWithAssignments calls this with
				/// the result of PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrdersWithAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Holds nothing but a back-reference; the cached column paths live in fields of
				/// _BasePath. Two FAccessor instances over the same row path therefore still hand
				/// out the same column objects.
				/// </summary>
				[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
				public class FAccessor {
					private readonly PathToPurchaseOrdersWithAssignmentsRow _BasePath;
					public FAccessor(PathToPurchaseOrdersWithAssignmentsRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							// Check for null, then assign. The first read builds a PathToField
							// from the row path and the schema column, and every later read
							// returns that same instance.
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrdersWithAssignments.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Unlike Id, this column is exposed as a link-path type rather than a
					/// PathToField. It is cached in _BasePath in the same check-then-assign way.
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null) {
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrdersWithAssignments.F.PurchaseOrderID);
							}
							return _BasePath._PurchaseOrderID;
						}
					}
					/// <summary>
					/// Second link column of this row. It goes into its own slot, so reading
					/// PurchaseOrderID never creates this path and the reverse is also true.
					/// </summary>
					public PathToPurchaseOrderAssignmentLink PurchaseOrderAssignmentID {
						get {
							if (_BasePath._PurchaseOrderAssignmentID == null) {
								_BasePath._PurchaseOrderAssignmentID = new PathToPurchaseOrderAssignmentLink(_BasePath, Schema.T.PurchaseOrdersWithAssignments.F.PurchaseOrderAssignmentID);
							}
							return _BasePath._PurchaseOrderAssignmentID;
						}
					}
				}
			}
			#endregion

			#region PathToPurchaseOrdersWithAssignmentsLink
			/// <summary>
			/// Represents a path to a PurchaseOrdersWithAssignments row reachable through a Linkage stemmed from the Table to which the path is anchored.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrdersWithAssignmentsLink
				: global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Backing slot for L, null until the first read.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// The same lazy single-instance pattern as the other link classes. The accessor
				/// receives the link itself, not PathToReferencedRow.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Returns PathToPurchaseOrdersWithAssignmentsRow.FAccessor, so
				/// link.F.PurchaseOrderID and link.PathToReferencedRow.F.PurchaseOrderID resolve to
				/// the one object cached on that row path.
				/// </summary>
				public PathToPurchaseOrdersWithAssignmentsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Returns an instance of a path to a row in a PurchaseOrdersWithAssignments reached through the linkage identified by this instance.
				/// </summary>
				public new PathToPurchaseOrdersWithAssignmentsRow PathToReferencedRow {
					get {
						// The cast succeeds only while the base hands back the
						// PathToPurchaseOrdersWithAssignmentsRow built by NewPathToRow below.
						return (PathToPurchaseOrdersWithAssignmentsRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Initializes a new instance of the PathToPurchaseOrdersWithAssignments class.
				/// </summary>
				/// <param name="rootPath">The parent path of the new instance.</param>
				/// <param name="c">The linkage column of the new instance.</param>
				internal PathToPurchaseOrdersWithAssignmentsLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the typed row that PathToReferencedRow casts to, using the (table,
				/// columns) constructor of the row class.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToPurchaseOrdersWithAssignmentsRow(rootTableSchema, columns);
				}
			}
			#endregion

			public class LinkToPurchaseOrdersWithAssignments
					{
				public readonly PathToPurchaseOrdersWithAssignmentsRow Id;
				public LinkToPurchaseOrdersWithAssignments(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
						{
					// Passes the path extended across the PurchaseOrdersWithAssignments Id column
					// to the row class's single-argument constructor. The new row path starts with
					// an empty column cache.
					Id = new PathToPurchaseOrdersWithAssignmentsRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrdersWithAssignments.F.Id));
						}
			}
			#region PathToPurchaseOrderAssignmentReportRow
			/// <summary>
			/// Represents a path through a linkage between two Tables to a PathToPurchaseOrderAssignmentReportRow row of interest.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderAssignmentReportRow
				: global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// F accessor slot followed by one cache slot per exposed column. Id is a plain
				/// field; the other two are link paths into the assignee and form-report tables.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPurchaseOrderAssigneeLink _PurchaseOrderAssigneeID;
				private PathToPurchaseOrderFormReportLink _PurchaseOrderFormReportID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Used by PathToPurchaseOrderAssignmentReportLink.NewPathToRow.
				/// </summary>
				internal PathToPurchaseOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPurchaseOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Used by LinkToPurchaseOrderAssignmentReport with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
				[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
				public class FAccessor {
					/// <summary>
					/// Back-reference to the owning row path, where all column paths for this
					/// accessor are stored.
					/// </summary>
					private readonly PathToPurchaseOrderAssignmentReportRow _BasePath;
					public FAccessor(PathToPurchaseOrderAssignmentReportRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderAssignmentReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Link-typed column: navigation can continue past it through the returned link
					/// object instead of stopping at a value.
					/// </summary>
					public PathToPurchaseOrderAssigneeLink PurchaseOrderAssigneeID {
						get {
							if (_BasePath._PurchaseOrderAssigneeID == null) {
								_BasePath._PurchaseOrderAssigneeID = new PathToPurchaseOrderAssigneeLink(_BasePath, Schema.T.PurchaseOrderAssignmentReport.F.PurchaseOrderAssigneeID);
							}
							return _BasePath._PurchaseOrderAssigneeID;
						}
					}
					/// <summary>
					/// Cached in _PurchaseOrderFormReportID. Repeated reads of
					/// row.F.PurchaseOrderFormReportID return one instance.
					/// </summary>
					public PathToPurchaseOrderFormReportLink PurchaseOrderFormReportID {
						get {
							if (_BasePath._PurchaseOrderFormReportID == null) {
								_BasePath._PurchaseOrderFormReportID = new PathToPurchaseOrderFormReportLink(_BasePath, Schema.T.PurchaseOrderAssignmentReport.F.PurchaseOrderFormReportID);
							}
							return _BasePath._PurchaseOrderFormReportID;
						}
					}
				}
			}
			#endregion

			#region PathToPurchaseOrderAssignmentReportLink
			/// <summary>
			/// Represents a path to a PurchaseOrderAssignmentReport row reachable through a Linkage stemmed from the Table to which the path is anchored.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderAssignmentReportLink
				: global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the referenced row, so this link shares that row's column cache.
				/// </summary>
				public PathToPurchaseOrderAssignmentReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Returns an instance of a path to a row in a PurchaseOrderAssignmentReport reached through the linkage identified by this instance.
				/// </summary>
				public new PathToPurchaseOrderAssignmentReportRow PathToReferencedRow {
					get {
						return (PathToPurchaseOrderAssignmentReportRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Initializes a new instance of the PathToPurchaseOrderAssignmentReport class.
				/// </summary>
				/// <param name="rootPath">The parent path of the new instance.</param>
				/// <param name="c">The linkage column of the new instance.</param>
				internal PathToPurchaseOrderAssignmentReportLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Returns the type that PathToReferencedRow above casts to.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToPurchaseOrderAssignmentReportRow(rootTableSchema, columns);
				}
			}
			#endregion

			public class LinkToPurchaseOrderAssignmentReport
					{
				public readonly PathToPurchaseOrderAssignmentReportRow Id;
				public LinkToPurchaseOrderAssignmentReport(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
						{
					// Extends referencing_path across the PurchaseOrderAssignmentReport Id column
					// and wraps it as a typed row path.
					Id = new PathToPurchaseOrderAssignmentReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderAssignmentReport.F.Id));
						}
			}
			#region PathToPurchaseOrderFormReportRow
			/// <summary>
			/// Represents a path through a linkage between two Tables to a PathToPurchaseOrderFormReportRow row of interest.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderFormReportRow
				: global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Seven column slots plus the accessor. Id and StateHistory hold plain PathToField
				/// objects; the other five hold link paths to other tables.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToField _StateHistory;
				private PathToContactLink _InvoiceContactID;
				private PathToPOLineLink _POLineID;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToCostCenterLink _CostCenterId;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Used by PathToPurchaseOrderFormReportLink.NewPathToRow.
				/// </summary>
				internal PathToPurchaseOrderFormReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPurchaseOrderFormReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Used by LinkToPurchaseOrderFormReport after PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderFormReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
				[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
				public class FAccessor {
					/// <summary>
					/// Back-reference used both to read and to fill the row path's column slots.
					/// </summary>
					private readonly PathToPurchaseOrderFormReportRow _BasePath;
					public FAccessor(PathToPurchaseOrderFormReportRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderFormReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null) {
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrderFormReport.F.PurchaseOrderID);
							}
							return _BasePath._PurchaseOrderID;
						}
					}
					/// <summary>
					/// A plain field path, like Id, so it ends navigation at the column itself
					/// rather than at another row.
					/// </summary>
					public PathToField StateHistory {
						get {
							if (_BasePath._StateHistory == null) {
								_BasePath._StateHistory = new PathToField(_BasePath, Schema.T.PurchaseOrderFormReport.F.StateHistory);
							}
							return _BasePath._StateHistory;
						}
					}
					/// <summary>
					/// Link path built over the InvoiceContactID column and typed as
					/// PathToContactLink.
					/// </summary>
					public PathToContactLink InvoiceContactID {
						get {
							if (_BasePath._InvoiceContactID == null) {
								_BasePath._InvoiceContactID = new PathToContactLink(_BasePath, Schema.T.PurchaseOrderFormReport.F.InvoiceContactID);
							}
							return _BasePath._InvoiceContactID;
						}
					}
					/// <summary>
					/// Link path over POLineID, cached in _POLineID on the row path.
					/// </summary>
					public PathToPOLineLink POLineID {
						get {
							if (_BasePath._POLineID == null) {
								_BasePath._POLineID = new PathToPOLineLink(_BasePath, Schema.T.PurchaseOrderFormReport.F.POLineID);
							}
							return _BasePath._POLineID;
						}
					}
					/// <summary>
					/// Link path over AccountingTransactionID, cached in _AccountingTransactionID.
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.PurchaseOrderFormReport.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// The property name is kept exactly as it is spelled in the schema column it
					/// maps to.
					/// </summary>
					public PathToCostCenterLink CostCenterId {
						get {
							if (_BasePath._CostCenterId == null) {
								_BasePath._CostCenterId = new PathToCostCenterLink(_BasePath, Schema.T.PurchaseOrderFormReport.F.CostCenterId);
							}
							return _BasePath._CostCenterId;
						}
					}
				}
			}
			#endregion

			#region PathToPurchaseOrderFormReportLink
			/// <summary>
			/// Represents a path to a PurchaseOrderFormReport row reachable through a Linkage stemmed from the Table to which the path is anchored.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderFormReportLink
				: global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Forwards to PathToReferencedRow.F, so fields read through the link and through
				/// the row share one cache.
				/// </summary>
				public PathToPurchaseOrderFormReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Returns an instance of a path to a row in a PurchaseOrderFormReport reached through the linkage identified by this instance.
				/// </summary>
				public new PathToPurchaseOrderFormReportRow PathToReferencedRow {
					get {
						// Narrows the base row path with a cast that depends on NewPathToRow below
						// returning this type.
						return (PathToPurchaseOrderFormReportRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Initializes a new instance of the PathToPurchaseOrderFormReport class.
				/// </summary>
				/// <param name="rootPath">The parent path of the new instance.</param>
				/// <param name="c">The linkage column of the new instance.</param>
				internal PathToPurchaseOrderFormReportLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// Builds the typed row from the root table schema and column chain.
					return new PathToPurchaseOrderFormReportRow(rootTableSchema, columns);
				}
			}
			#endregion

			public class LinkToPurchaseOrderFormReport
					{
				public readonly PathToPurchaseOrderFormReportRow Id;
				public LinkToPurchaseOrderFormReport(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
						{
					// Extends referencing_path across the PurchaseOrderFormReport Id column and
					// wraps it as a typed row path.
					Id = new PathToPurchaseOrderFormReportRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderFormReport.F.Id));
						}
			}
			#region PathToPurchaseOrderAssignmentByAssigneeRow
			/// <summary>
			/// Represents a path through a linkage between two Tables to a PathToPurchaseOrderAssignmentByAssigneeRow row of interest.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderAssignmentByAssigneeRow
				: global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Accessor slot plus four column slots. Id is a plain field; the other three are
				/// link paths to the assignment, purchase-order and contact tables.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToPurchaseOrderAssignmentLink _PurchaseOrderAssignmentID;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToContactLink _ContactID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Used by PathToPurchaseOrderAssignmentByAssigneeLink.NewPathToRow.
				/// </summary>
				internal PathToPurchaseOrderAssignmentByAssigneeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPurchaseOrderAssignmentByAssigneeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Used by LinkToPurchaseOrderAssignmentByAssignee with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderAssignmentByAssigneeRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
				[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
				public class FAccessor {
					private readonly PathToPurchaseOrderAssignmentByAssigneeRow _BasePath;
					public FAccessor(PathToPurchaseOrderAssignmentByAssigneeRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderAssignmentByAssignee.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Cached on the row path, so every FAccessor over the same row returns the
					/// same link object.
					/// </summary>
					public PathToPurchaseOrderAssignmentLink PurchaseOrderAssignmentID {
						get {
							if (_BasePath._PurchaseOrderAssignmentID == null) {
								_BasePath._PurchaseOrderAssignmentID = new PathToPurchaseOrderAssignmentLink(_BasePath, Schema.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderAssignmentID);
							}
							return _BasePath._PurchaseOrderAssignmentID;
						}
					}
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null) {
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderID);
							}
							return _BasePath._PurchaseOrderID;
						}
					}
					/// <summary>
					/// Link path over the ContactID column. It uses the same check-then-assign
					/// caching as the other columns.
					/// </summary>
					public PathToContactLink ContactID {
						get {
							if (_BasePath._ContactID == null) {
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.PurchaseOrderAssignmentByAssignee.F.ContactID);
							}
							return _BasePath._ContactID;
						}
					}
				}
			}
			#endregion

			#region PathToPurchaseOrderAssignmentByAssigneeLink
			/// <summary>
			/// Represents a path to a PurchaseOrderAssignmentByAssignee row reachable through a Linkage stemmed from the Table to which the path is anchored.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public class PathToPurchaseOrderAssignmentByAssigneeLink
				: global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Shares the referenced row's FAccessor and column cache.
				/// </summary>
				public PathToPurchaseOrderAssignmentByAssigneeRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Returns an instance of a path to a row in a PurchaseOrderAssignmentByAssignee reached through the linkage identified by this instance.
				/// </summary>
				public new PathToPurchaseOrderAssignmentByAssigneeRow PathToReferencedRow {
					get {
						// The cast depends on NewPathToRow below returning
						// PathToPurchaseOrderAssignmentByAssigneeRow.
						return (PathToPurchaseOrderAssignmentByAssigneeRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// Initializes a new instance of the PathToPurchaseOrderAssignmentByAssignee class.
				/// </summary>
				/// <param name="rootPath">The parent path of the new instance.</param>
				/// <param name="c">The linkage column of the new instance.</param>
				internal PathToPurchaseOrderAssignmentByAssigneeLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// Builds the typed row from the root table schema and column chain.
					return new PathToPurchaseOrderAssignmentByAssigneeRow(rootTableSchema, columns);
				}
			}
			#endregion

			public class LinkToPurchaseOrderAssignmentByAssignee
					{
				public readonly PathToPurchaseOrderAssignmentByAssigneeRow Id;
				public LinkToPurchaseOrderAssignmentByAssignee(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
						{
					// Extends referencing_path across the PurchaseOrderAssignmentByAssignee Id
					// column and wraps it as a typed row path.
					Id = new PathToPurchaseOrderAssignmentByAssigneeRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderAssignmentByAssignee.F.Id));
						}
			}
			#region PathToPurchaseOrderLineRow
			/// <summary>
			/// Represents a path through a linkage between two Tables to a PathToPurchaseOrderLineRow row of interest.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
			public partial class PathToPurchaseOrderLineRow
				: global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Lazily created accessor followed by one slot per column. Each slot starts null.
				/// _ParentID is typed as a link back to this same table.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _TableEnum;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToPOLineLink _POLineID;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToWorkOrderExpenseModelEntryLink _WorkOrderExpenseModelEntryID;
				private PathToPurchaseOrderLineLink _ParentID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Takes a table schema and a column chain, like the other row classes'
				/// two-argument constructors.
				/// </summary>
				internal PathToPurchaseOrderLineRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPurchaseOrderLineRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path.
				/// </summary>
				internal PathToPurchaseOrderLineRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p)
					: base(p) {
				}
				[global::Dalsavik.Libraries.Translation.InvariantAttribute()]
				public partial class FAccessor {
					/// <summary>
					/// Back-reference to the owning row path, which owns the cached column slots.
					/// </summary>
					private readonly PathToPurchaseOrderLineRow _BasePath;
					public FAccessor(PathToPurchaseOrderLineRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderLine.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Plain field path cached in _TableEnum. The first read creates it and later
					/// reads reuse it.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.PurchaseOrderLine.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// Link path over AccountingTransactionID, typed as
					/// PathToAccountingTransactionLink.
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.PurchaseOrderLine.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					public PathToPOLineLink POLineID {
						get {
							if (_BasePath._POLineID == null) {
								_BasePath._POLineID = new PathToPOLineLink(_BasePath, Schema.T.PurchaseOrderLine.F.POLineID);
							}
							return _BasePath._POLineID;
						}
					}
					/// <summary>
					/// Link path over the PurchaseOrderID column, cached on the row path like the
					/// other columns.
					/// </summary>
					public PathToPurchaseOrderLink PurchaseOrderID {
						get {
							if (_BasePath._PurchaseOrderID == null) {
								_BasePath._PurchaseOrderID = new PathToPurchaseOrderLink(_BasePath, Schema.T.PurchaseOrderLine.F.PurchaseOrderID);
							}
							return _BasePath._PurchaseOrderID;
						}
					}
				}
			}
			#endregion

		}
	}
}
