/*
 * Typed navigation over the Vendor, VoidCode and WorkOrder tables, built on the DBI path library.
 * Each table has three parts. A row-path class stands for a path that ends at a row of that table.
 * Its FAccessor hands out one path object per column. A link class stands for a foreign-key column
 * that points at that table, and it reaches the same FAccessor through the row it references.
 * Every column path is created lazily on first read and cached in a private field of the row path,
 * so later reads return the same instance.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			/// <summary>
			/// Path to a Vendor row; the F property is the entry point to its columns, and the
			/// cached column paths live in the private fields declared further down in this class.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToVendorRow : DBI_PathToRow {
				/// <summary>
				/// Column accessor for a Vendor row path; it keeps no cache of its own and reads
				/// and writes the owning row's private fields, which a nested class may do.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					#region Constructor
					/// <summary>
					/// Two FAccessor objects built over the same row share one cache, because every
					/// getter stores into basePath rather than into the accessor.
					/// </summary>
					public FAccessor(PathToVendorRow basePath) {
						_BasePath = basePath;
					}
					#endregion
					#region Implementation
					/// <summary>
					/// The row whose fields hold the cached column paths; it is fixed for the
					/// accessor's lifetime.
					/// </summary>
					private readonly PathToVendorRow _BasePath;

					/// <summary>
					/// The first read builds a PathToField bound to this row and the Vendor Id
					/// column and stores it in _Id. A second read finds _Id non-null and returns
					/// that same object, so two reads compare equal by reference.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.Id);
							return _BasePath._Id;
						}
					}

					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.Code);
							return _BasePath._Code;
						}
					}

					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.Hidden);
							return _BasePath._Hidden;
						}
					}

					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.Desc);
							return _BasePath._Desc;
						}
					}

					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.Comment);
							return _BasePath._Comment;
						}
					}

					/// <summary>
					/// Foreign-key columns return a typed link path instead of a plain PathToField.
					/// A caller can then keep going through the link, as in F.SalesContactID.F, to
					/// reach columns of the referenced row.
					/// </summary>
					public PathToContactLink SalesContactID {
						get {
							if (_BasePath._SalesContactID == null)
								_BasePath._SalesContactID = new PathToContactLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.SalesContactID);
							return _BasePath._SalesContactID;
						}
					}

					public PathToContactLink ServiceContactID {
						get {
							if (_BasePath._ServiceContactID == null)
								_BasePath._ServiceContactID = new PathToContactLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.ServiceContactID);
							return _BasePath._ServiceContactID;
						}
					}

					/// <summary>
					/// This is the third contact link on Vendor. Each of the three is a separate
					/// PathToContactLink with its own cache field, so each one traverses its own
					/// foreign-key column.
					/// </summary>
					public PathToContactLink PayablesContactID {
						get {
							if (_BasePath._PayablesContactID == null)
								_BasePath._PayablesContactID = new PathToContactLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.PayablesContactID);
							return _BasePath._PayablesContactID;
						}
					}

					/// <summary>
					/// Cached the same way as the contact links; the link type picks the referenced
					/// table's accessor that the caller gets next.
					/// </summary>
					public PathToVendorCategoryLink VendorCategoryID {
						get {
							if (_BasePath._VendorCategoryID == null)
								_BasePath._VendorCategoryID = new PathToVendorCategoryLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.VendorCategoryID);
							return _BasePath._VendorCategoryID;
						}
					}

					public PathToField AccountNumber {
						get {
							if (_BasePath._AccountNumber == null)
								_BasePath._AccountNumber = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.AccountNumber);
							return _BasePath._AccountNumber;
						}
					}

					/// <summary>
					/// The column is a cost center reference, so the result is a
					/// PathToCostCenterLink rather than a plain field path.
					/// </summary>
					public PathToCostCenterLink AccountsPayableCostCenterID {
						get {
							if (_BasePath._AccountsPayableCostCenterID == null)
								_BasePath._AccountsPayableCostCenterID = new PathToCostCenterLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.AccountsPayableCostCenterID);
							return _BasePath._AccountsPayableCostCenterID;
						}
					}

					/// <summary>
					/// This is the last Vendor column handled by the accessor; a new Vendor column
					/// needs a getter here and a matching cache field below.
					/// </summary>
					public PathToPaymentTermLink PaymentTermID {
						get {
							if (_BasePath._PaymentTermID == null)
								_BasePath._PaymentTermID = new PathToPaymentTermLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.Vendor.F.PaymentTermID);
							return _BasePath._PaymentTermID;
						}
					}

					#endregion
				}
				#region Constructor
				/// <summary>
				/// The internal constructors forward unchanged to DBI_PathToRow, so only code in
				/// this assembly can create a Vendor row path. This one takes a root table plus an
				/// array of columns, the form NewPathToRow in PathToVendorLink calls.
				/// </summary>
				internal PathToVendorRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Builds a row path from a table alone, with no column list.
				/// </summary>
				internal PathToVendorRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Wraps an existing row path, such as the one LinkToVendor gets from
				/// PathThroughLinkage, so the result gains the typed F accessor.
				/// </summary>
				internal PathToVendorRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
				#region Implementation
				/// <summary>
				/// Null until F is first read. The column fields after it stay null until their
				/// getters in FAccessor run, so a column nobody reads never allocates a path.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// Link-typed cache fields use fully qualified names but are the same nested
				/// PathClass types that the accessor getters construct.
				/// </summary>
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToContactLink _SalesContactID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToContactLink _ServiceContactID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToContactLink _PayablesContactID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToVendorCategoryLink _VendorCategoryID;
				private PathToField _AccountNumber;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToCostCenterLink _AccountsPayableCostCenterID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToPaymentTermLink _PaymentTermID;
				/// <summary>
				/// The accessor is built once per row path and then reused; its own state is only
				/// the back-reference, so caching it just avoids repeated allocation.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				#endregion
			}

			/// <summary>
			/// Path through a column that references Vendor; it adds typed access to the referenced
			/// row on top of the general DBI_Path behavior.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToVendorLink : DBI_Path {
				#region Implementation
				/// <summary>
				/// Convenience shortcut, so link.F.Code means the same as
				/// link.PathToReferencedRow.F.Code and uses that row's cache.
				/// </summary>
				public PathToVendorRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property with a typed version. The cast expects the base to hold
				/// a PathToVendorRow, the type NewPathToRow returns; a row of another type would
				/// make the cast throw InvalidCastException.
				/// </summary>
				public new PathToVendorRow PathToReferencedRow {
					get {
						return (PathToVendorRow)base.PathToReferencedRow;
					}
				}
				#endregion
				#region Constructor
				/// <summary>
				/// rootPath is the row that owns the foreign-key column c; the accessor getters
				/// pass their own row and a Vendor column here.
				/// </summary>
				internal PathToVendorLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				#endregion
				#region DBI_Path Overrides
				/// <summary>
				/// Factory hook the base class uses to build the referenced row path. Returning
				/// PathToVendorRow is what lets the typed PathToReferencedRow cast succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToVendorRow(rootTableSchema, columns);
				}
				#endregion
				#region Implementation
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor _L;
				/// <summary>
				/// The LAccessor is created on first read with this link as its argument and then
				/// cached for later reads.
				/// </summary>
				public global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
			}

			/// <summary>
			/// Holds a path to a Vendor row reached through a referencing path via the Vendor Id
			/// column.
			/// </summary>
			public class LinkToVendor {
				#region Constructor
				public LinkToVendor(DBI_Path referencing_path) {
					// PathThroughLinkage is called with Vendor's Id column, and its result is
					// wrapped as a typed row path, so Id.F gives the Vendor columns for the row
					// that referencing_path leads to.
					Id = new PathToVendorRow(referencing_path.PathThroughLinkage(Schema.T.Vendor.F.Id));
				}
				#endregion
				#region Implementation
				/// <summary>
				/// Readonly, so it is fixed once the constructor assigns it and every later read
				/// returns the same row path.
				/// </summary>
				public readonly global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToVendorRow Id;
				#endregion
			}
			/// <summary>
			/// Path to a VoidCode row. It follows the same lazy pattern as the Vendor row path but
			/// has only five plain columns and no links.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToVoidCodeRow : DBI_PathToRow {
				/// <summary>
				/// The accessor stores each column path in the VoidCode row's own fields, so every
				/// accessor over that row sees the same instances.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					#region Constructor
					public FAccessor(PathToVoidCodeRow basePath) {
						_BasePath = basePath;
					}
					#endregion
					#region Implementation
					private readonly PathToVoidCodeRow _BasePath;

					/// <summary>
					/// For example, two reads of F.Id return one PathToField, because the first
					/// read stores it in _Id.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.VoidCode.F.Id);
							return _BasePath._Id;
						}
					}

					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.VoidCode.F.Code);
							return _BasePath._Code;
						}
					}

					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.VoidCode.F.Hidden);
							return _BasePath._Hidden;
						}
					}

					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.VoidCode.F.Desc);
							return _BasePath._Desc;
						}
					}

					/// <summary>
					/// The last VoidCode column; since none of its columns are foreign keys, every
					/// getter returns a PathToField.
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.VoidCode.F.Comment);
							return _BasePath._Comment;
						}
					}

					#endregion
				}
				#region Constructor
				/// <summary>
				/// The constructors only forward to DBI_PathToRow, matching the three forms used
				/// for Vendor.
				/// </summary>
				internal PathToVoidCodeRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToVoidCodeRow(DBI_Table t)
					: base(t) {
				}
				internal PathToVoidCodeRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
				#region Implementation
				/// <summary>
				/// Every cache field starts null and is filled by the FAccessor getter of the same
				/// name.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// Builds the accessor once and reuses it on later reads.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				#endregion
			}

			/// <summary>
			/// A link to VoidCode that works like PathToVendorLink; its F and PathToReferencedRow
			/// both resolve to a PathToVoidCodeRow.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToVoidCodeLink : DBI_Path {
				#region Implementation
				public PathToVoidCodeRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast depends on the row having been made by NewPathToRow below.
				/// </summary>
				public new PathToVoidCodeRow PathToReferencedRow {
					get {
						return (PathToVoidCodeRow)base.PathToReferencedRow;
					}
				}
				#endregion
				#region Constructor
				internal PathToVoidCodeLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				#endregion
				#region DBI_Path Overrides
				/// <summary>
				/// Supplies the VoidCode row type to the base class, which keeps the typed cast
				/// above valid.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToVoidCodeRow(rootTableSchema, columns);
				}
				#endregion
				#region Implementation
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor _L;
				/// <summary>
				/// Cached on first read in the same way as the Vendor link's LAccessor.
				/// </summary>
				public global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
			}

			public class LinkToVoidCode {
				#region Constructor
				public LinkToVoidCode(DBI_Path referencing_path) {
					// Works like LinkToVendor, but the path goes through VoidCode's Id column.
					Id = new PathToVoidCodeRow(referencing_path.PathThroughLinkage(Schema.T.VoidCode.F.Id));
				}
				#endregion
				#region Implementation
				public readonly global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToVoidCodeRow Id;
				#endregion
			}
			/// <summary>
			/// Path to a WorkOrder row, the widest table here. It mixes plain field paths with
			/// links to nine other tables, all cached lazily on this row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderRow : DBI_PathToRow {
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					#region Constructor
					public FAccessor(PathToWorkOrderRow basePath) {
						_BasePath = basePath;
					}
					#endregion
					#region Implementation
					private readonly PathToWorkOrderRow _BasePath;

					/// <summary>
					/// Same first-read cache as every other getter: the first call fills _Id and
					/// later calls return it.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.Id);
							return _BasePath._Id;
						}
					}

					/// <summary>
					/// The first read gives a PathToWorkOrderStateHistoryLink, so a caller can go
					/// on through that link's F to columns of the referenced state history row.
					/// </summary>
					public PathToWorkOrderStateHistoryLink CurrentWorkOrderStateHistoryID {
						get {
							if (_BasePath._CurrentWorkOrderStateHistoryID == null)
								_BasePath._CurrentWorkOrderStateHistoryID = new PathToWorkOrderStateHistoryLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.CurrentWorkOrderStateHistoryID);
							return _BasePath._CurrentWorkOrderStateHistoryID;
						}
					}

					public PathToField Number {
						get {
							if (_BasePath._Number == null)
								_BasePath._Number = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.Number);
							return _BasePath._Number;
						}
					}

					/// <summary>
					/// Link-valued columns like this one let a path chain further. For example,
					/// F.UnitLocationID.F reaches the Location accessor, and each link in the chain
					/// caches its own row.
					/// </summary>
					public PathToLocationLink UnitLocationID {
						get {
							if (_BasePath._UnitLocationID == null)
								_BasePath._UnitLocationID = new PathToLocationLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.UnitLocationID);
							return _BasePath._UnitLocationID;
						}
					}

					public PathToPMGenerationBatchLink PMGenerationBatchID {
						get {
							if (_BasePath._PMGenerationBatchID == null)
								_BasePath._PMGenerationBatchID = new PathToPMGenerationBatchLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.PMGenerationBatchID);
							return _BasePath._PMGenerationBatchID;
						}
					}

					public PathToField Subject {
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.Subject);
							return _BasePath._Subject;
						}
					}

					public PathToField Description {
						get {
							if (_BasePath._Description == null)
								_BasePath._Description = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.Description);
							return _BasePath._Description;
						}
					}

					public PathToField ClosingComment {
						get {
							if (_BasePath._ClosingComment == null)
								_BasePath._ClosingComment = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.ClosingComment);
							return _BasePath._ClosingComment;
						}
					}

					/// <summary>
					/// As with the other links, only the link object is cached here; the row it
					/// references is reached through the link's PathToReferencedRow.
					/// </summary>
					public PathToRequestorLink RequestorID {
						get {
							if (_BasePath._RequestorID == null)
								_BasePath._RequestorID = new PathToRequestorLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.RequestorID);
							return _BasePath._RequestorID;
						}
					}

					public PathToWorkCategoryLink WorkCategoryID {
						get {
							if (_BasePath._WorkCategoryID == null)
								_BasePath._WorkCategoryID = new PathToWorkCategoryLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.WorkCategoryID);
							return _BasePath._WorkCategoryID;
						}
					}

					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {
						get {
							if (_BasePath._WorkOrderExpenseModelID == null)
								_BasePath._WorkOrderExpenseModelID = new PathToWorkOrderExpenseModelLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.WorkOrderExpenseModelID);
							return _BasePath._WorkOrderExpenseModelID;
						}
					}

					public PathToAccessCodeLink AccessCodeID {
						get {
							if (_BasePath._AccessCodeID == null)
								_BasePath._AccessCodeID = new PathToAccessCodeLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.AccessCodeID);
							return _BasePath._AccessCodeID;
						}
					}

					public PathToProjectLink ProjectID {
						get {
							if (_BasePath._ProjectID == null)
								_BasePath._ProjectID = new PathToProjectLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.ProjectID);
							return _BasePath._ProjectID;
						}
					}

					public PathToWorkOrderPriorityLink WorkOrderPriorityID {
						get {
							if (_BasePath._WorkOrderPriorityID == null)
								_BasePath._WorkOrderPriorityID = new PathToWorkOrderPriorityLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.WorkOrderPriorityID);
							return _BasePath._WorkOrderPriorityID;
						}
					}

					public PathToCloseCodeLink CloseCodeID {
						get {
							if (_BasePath._CloseCodeID == null)
								_BasePath._CloseCodeID = new PathToCloseCodeLink(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.CloseCodeID);
							return _BasePath._CloseCodeID;
						}
					}

					public PathToField Downtime {
						get {
							if (_BasePath._Downtime == null)
								_BasePath._Downtime = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.Downtime);
							return _BasePath._Downtime;
						}
					}

					public PathToField StartDateEstimate {
						get {
							if (_BasePath._StartDateEstimate == null)
								_BasePath._StartDateEstimate = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.StartDateEstimate);
							return _BasePath._StartDateEstimate;
						}
					}

					public PathToField EndDateEstimate {
						get {
							if (_BasePath._EndDateEstimate == null)
								_BasePath._EndDateEstimate = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.EndDateEstimate);
							return _BasePath._EndDateEstimate;
						}
					}

					public PathToField WorkDueDate {
						get {
							if (_BasePath._WorkDueDate == null)
								_BasePath._WorkDueDate = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.WorkDueDate);
							return _BasePath._WorkDueDate;
						}
					}

					public PathToField SelectPrintFlag {
						get {
							if (_BasePath._SelectPrintFlag == null)
								_BasePath._SelectPrintFlag = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.SelectPrintFlag);
							return _BasePath._SelectPrintFlag;
						}
					}

					/// <summary>
					/// Plain field path; nothing in this accessor works out its value, which comes
					/// from whatever the path is used for.
					/// </summary>
					public PathToField TotalDemand {
						get {
							if (_BasePath._TotalDemand == null)
								_BasePath._TotalDemand = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.TotalDemand);
							return _BasePath._TotalDemand;
						}
					}

					public PathToField TotalActual {
						get {
							if (_BasePath._TotalActual == null)
								_BasePath._TotalActual = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.TotalActual);
							return _BasePath._TotalActual;
						}
					}

					/// <summary>
					/// The last WorkOrder column in the accessor; a new column needs both a getter
					/// here and a private cache field below.
					/// </summary>
					public PathToField TemporaryStorageEmpty {
						get {
							if (_BasePath._TemporaryStorageEmpty == null)
								_BasePath._TemporaryStorageEmpty = new PathToField(_BasePath, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrder.F.TemporaryStorageEmpty);
							return _BasePath._TemporaryStorageEmpty;
						}
					}

					#endregion
				}
				#region Constructor
				/// <summary>
				/// These forward to DBI_PathToRow in the same way as the Vendor constructors; the
				/// column-array form is the one PathToWorkOrderLink.NewPathToRow uses.
				/// </summary>
				internal PathToWorkOrderRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
				#region Implementation
				/// <summary>
				/// Twenty-three column caches follow _F, each typed to match what its accessor
				/// getter builds.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderStateHistoryLink _CurrentWorkOrderStateHistoryID;
				private PathToField _Number;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToLocationLink _UnitLocationID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToPMGenerationBatchLink _PMGenerationBatchID;
				private PathToField _Subject;
				private PathToField _Description;
				private PathToField _ClosingComment;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToRequestorLink _RequestorID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkCategoryLink _WorkCategoryID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToAccessCodeLink _AccessCodeID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToProjectLink _ProjectID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToCloseCodeLink _CloseCodeID;
				private PathToField _Downtime;
				private PathToField _StartDateEstimate;
				private PathToField _EndDateEstimate;
				private PathToField _WorkDueDate;
				private PathToField _SelectPrintFlag;
				private PathToField _TotalDemand;
				private PathToField _TotalActual;
				private PathToField _TemporaryStorageEmpty;
				/// <summary>
				/// Creates the WorkOrder accessor on first use and returns the cached one
				/// afterward.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				#endregion
			}

			/// <summary>
			/// A link to WorkOrder that works like the Vendor and VoidCode links, typed to
			/// PathToWorkOrderRow.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToWorkOrderLink : DBI_Path {
				#region Implementation
				/// <summary>
				/// Delegates to the referenced row's F, so the cache used is the referenced row's.
				/// </summary>
				public PathToWorkOrderRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Typed shadow of the base property; the cast relies on NewPathToRow returning
				/// PathToWorkOrderRow.
				/// </summary>
				public new PathToWorkOrderRow PathToReferencedRow {
					get {
						return (PathToWorkOrderRow)base.PathToReferencedRow;
					}
				}
				#endregion
				#region Constructor
				internal PathToWorkOrderLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				#endregion
				#region DBI_Path Overrides
				/// <summary>
				/// Keeps the typed cast above valid by building the referenced row as a WorkOrder
				/// row path.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderRow(rootTableSchema, columns);
				}
				#endregion
				#region Implementation
				private global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor _L;
				/// <summary>
				/// The LAccessor is built with this link and reused on later reads.
				/// </summary>
				public global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor L {
					get {
						if (_L == null)
							_L = new global::Dalsavik.TelvaLix.Database.dsMB.PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
			}

			public partial class LinkToWorkOrder {
				#region Implementation
				/// <summary>
				/// These readonly fields are set only while a LinkToWorkOrder is being constructed,
				/// and each holds a WorkOrder row path.
				/// </summary>
				public readonly global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderRow Id;
				public readonly global::Dalsavik.TelvaLix.Database.dsMB.PathClass.PathToWorkOrderRow Number;
				#endregion
			}
		}
	}
}
