using System;
using System.ComponentModel.Design;
using System.Runtime;
using System.Runtime.Serialization.Formatters;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Database {
	#region schema

	/// <summary>
	///Represents a strongly typed in-memory representation of the database schema for TelvaLix.
	///</summary>
	public partial class dsMB: Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region PathClass
		public partial class PathClass: global::System.Object {

			#region PathToPOLineLaborRow
			public partial class PathToPOLineLaborRow: Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				public partial class FAccessor {
					/// <summary>
					/// DemandLaborOutsideID is a simple column in the POLineLabor table.
					/// </summary>
					public PathClass.PathToDemandLaborOutsideLink DemandLaborOutsideID {
						get {
							// The column path is cached on the base row path, not on this
							// accessor. Every later read through any accessor of the same row path
							// returns this same instance.
							if (_BasePath._DemandLaborOutsideID == null)
								_BasePath._DemandLaborOutsideID = new dsMB.PathClass.PathToDemandLaborOutsideLink(_BasePath, Schema.T.POLineLabor.F.DemandLaborOutsideID);
							return _BasePath._DemandLaborOutsideID;
						}
					}
					/// <summary>
					/// Quantity is a simple column in the POLineLabor table.
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineLabor.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// ReceiveQuantity is a simple column in the POLineLabor table.
					/// </summary>
					public PathClass.PathToField ReceiveQuantity {
						get {
							if (_BasePath._ReceiveQuantity == null)
								_BasePath._ReceiveQuantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineLabor.F.ReceiveQuantity);
							return _BasePath._ReceiveQuantity;
						}
					}
				}
			}
			#endregion
			#region PathToPOLineLaborLink

			/// <summary>
			/// This class provides path access to a Row in the POLineLabor Table from a column link to it.
			/// It also serves as a "path" to that Row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPOLineLaborLink: Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Created on first use of L and reused after that, so there is at most one
				/// LAccessor per link path.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// This property provides the ability to write <a reftable="POLineLabor"/>_obj.L.link_to_me.Subcolumn.
				/// </summary>
				public LAccessor L {
					get {
						// If L is read concurrently from two threads, both may build an LAccessor.
						// Only one of them ends up stored.
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				public PathToPOLineLaborRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// This property provides the ability to write typed paths from current_row.F.column_name.
				/// </summary>
				public new PathToPOLineLaborRow PathToReferencedRow {
					// This cast holds only because NewPathToRow below always creates a
					// PathToPOLineLaborRow. If that override returned any other row type, this
					// getter would throw InvalidCastException.
					get { return (PathToPOLineLaborRow)base.PathToReferencedRow; }
				}
				/// <summary>
				/// The column c is the linking column in the referencing table, and rootPath is the
				/// row path it starts from. Both are passed through unchanged.
				/// </summary>
				internal PathToPOLineLaborLink(DBI_PathToRow rootPath, DBI_Column c) :
					base(rootPath, c) {
				}
				/// <summary>
				/// The base path calls this factory to build the row reached through the link. It
				/// must return the row type matching this table so that the typed
				/// PathToReferencedRow and F work.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPOLineLaborRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class provides links to a "referenced" table that is supplying path building blocks
			/// to another in the "referencing" table. It is used in the construction of mutually recursive tables.
			/// </summary>
			public class LinkToPOLineLabor {
				/// <summary>
				/// Built eagerly in the constructor, unlike the lazily cached F columns. Creating a
				/// LinkTo object always creates this row path.
				/// </summary>
				public readonly PathClass.PathToPOLineLaborRow Id;
				/// <summary>
				/// referencing_path must already lead to a row that holds a link to POLineLabor.
				/// The path is extended through the Id column of POLineLabor.
				/// </summary>
				public LinkToPOLineLabor(DBI_Path referencing_path) {
					Id = new PathClass.PathToPOLineLaborRow(referencing_path.PathThroughLinkage(Schema.T.POLineLabor.F.Id));
				}
			}
			#endregion
			#region PathToPOLineMiscellaneousRow
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPOLineMiscellaneousRow: Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				FAccessor _F;
				/// <summary>
				/// These fields cache the per-column paths. The nested FAccessor fills them, which
				/// C# allows because a nested class may reach its outer class's private members.
				/// Each stays null until its column is first asked for.
				/// </summary>
				PathClass.PathToField _Id;
				PathClass.PathToPOLineLink _POLineID;
				PathClass.PathToMiscellaneousLink _MiscellaneousID;
				PathClass.PathToField _Quantity;
				PathClass.PathToField _ReceiveQuantity;
				/// <summary>
				/// The FAccessor is created on first use and kept, so every F on this path returns
				/// the same accessor. Its column paths are stored on this row path, not on the
				/// accessor.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				/// <summary>
				/// This overload takes the root table and the chain of linking columns that leads
				/// to this row. It is the form NewPathToRow uses.
				/// </summary>
				internal PathToPOLineMiscellaneousRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				/// <summary>
				/// This overload roots the path directly at table t, with no linking columns.
				/// </summary>
				internal PathToPOLineMiscellaneousRow(DBI_Table t) : base(t) { }
				/// <summary>
				/// This overload wraps an existing row path, as the LinkTo classes do with the
				/// result of PathThroughLinkage.
				/// </summary>
				internal PathToPOLineMiscellaneousRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToPOLineMiscellaneousRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPOLineMiscellaneousRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Id is a simple column in the POLineMiscellaneous table.
					/// </summary>
					public PathClass.PathToField Id {
						get {
							// The path is built only on first read. Building every column path
							// when the row path is created would waste work and, for links that
							// lead back to this table, could recurse without end.
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineMiscellaneous.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// POLineID is a simple column in the POLineMiscellaneous table.
					/// </summary>
					public PathClass.PathToPOLineLink POLineID {
						get {
							if (_BasePath._POLineID == null)
								_BasePath._POLineID = new dsMB.PathClass.PathToPOLineLink(_BasePath, Schema.T.POLineMiscellaneous.F.POLineID);
							return _BasePath._POLineID;
						}
					}
					/// <summary>
					/// MiscellaneousID is a simple column in the POLineMiscellaneous table.
					/// </summary>
					public PathClass.PathToMiscellaneousLink MiscellaneousID {
						get {
							if (_BasePath._MiscellaneousID == null)
								_BasePath._MiscellaneousID = new dsMB.PathClass.PathToMiscellaneousLink(_BasePath, Schema.T.POLineMiscellaneous.F.MiscellaneousID);
							return _BasePath._MiscellaneousID;
						}
					}
					/// <summary>
					/// Quantity is a simple column in the POLineMiscellaneous table.
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineMiscellaneous.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// ReceiveQuantity is a simple column in the POLineMiscellaneous table.
					/// </summary>
					public PathClass.PathToField ReceiveQuantity {
						get {
							if (_BasePath._ReceiveQuantity == null)
								_BasePath._ReceiveQuantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineMiscellaneous.F.ReceiveQuantity);
							return _BasePath._ReceiveQuantity;
						}
					}
				}
			}
			#endregion
			#region PathToPOLineMiscellaneousLink

			/// <summary>
			/// This class provides path access to a Row in the POLineMiscellaneous Table from a column link to it.
			/// It also serves as a "path" to that Row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPOLineMiscellaneousLink: Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// This property provides the ability to write <a reftable="POLineMiscellaneous"/>_obj.L.link_to_me.Subcolumn.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				public PathToPOLineMiscellaneousRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// This property provides the ability to write typed paths from current_row.F.column_name.
				/// </summary>
				public new PathToPOLineMiscellaneousRow PathToReferencedRow {
					// The cast relies on the NewPathToRow override below returning
					// PathToPOLineMiscellaneousRow.
					get { return (PathToPOLineMiscellaneousRow)base.PathToReferencedRow; }
				}
				internal PathToPOLineMiscellaneousLink(DBI_PathToRow rootPath, DBI_Column c) :
					base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the row path type for POLineMiscellaneous. The typed
				/// PathToReferencedRow and F above depend on it.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPOLineMiscellaneousRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class provides links to a "referenced" table that is supplying path building blocks
			/// to another in the "referencing" table. It is used in the construction of mutually recursive tables.
			/// </summary>
			public class LinkToPOLineMiscellaneous {
				public readonly PathClass.PathToPOLineMiscellaneousRow Id;
				/// <summary>
				/// The Id row path is built once, when this object is constructed, by following the
				/// linkage through POLineMiscellaneous.Id.
				/// </summary>
				public LinkToPOLineMiscellaneous(DBI_Path referencing_path) {
					Id = new PathClass.PathToPOLineMiscellaneousRow(referencing_path.PathThroughLinkage(Schema.T.POLineMiscellaneous.F.Id));
				}
			}
			#endregion
			#region PathToPOLineOtherWorkRow
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPOLineOtherWorkRow: Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToPOLineLink _POLineID;
				PathClass.PathToDemandOtherWorkOutsideLink _DemandOtherWorkOutsideID;
				PathClass.PathToField _Quantity;
				PathClass.PathToField _ReceiveQuantity;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToPOLineOtherWorkRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPOLineOtherWorkRow(DBI_Table t) : base(t) { }
				internal PathToPOLineOtherWorkRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToPOLineOtherWorkRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPOLineOtherWorkRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Id is a simple column in the POLineOtherWork table.
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineOtherWork.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// POLineID is a simple column in the POLineOtherWork table.
					/// </summary>
					public PathClass.PathToPOLineLink POLineID {
						get {
							if (_BasePath._POLineID == null)
								_BasePath._POLineID = new dsMB.PathClass.PathToPOLineLink(_BasePath, Schema.T.POLineOtherWork.F.POLineID);
							return _BasePath._POLineID;
						}
					}
					/// <summary>
					/// DemandOtherWorkOutsideID is a simple column in the POLineOtherWork table.
					/// </summary>
					public PathClass.PathToDemandOtherWorkOutsideLink DemandOtherWorkOutsideID {
						get {
							if (_BasePath._DemandOtherWorkOutsideID == null)
								_BasePath._DemandOtherWorkOutsideID = new dsMB.PathClass.PathToDemandOtherWorkOutsideLink(_BasePath, Schema.T.POLineOtherWork.F.DemandOtherWorkOutsideID);
							return _BasePath._DemandOtherWorkOutsideID;
						}
					}
					/// <summary>
					/// Quantity is a simple column in the POLineOtherWork table.
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineOtherWork.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// ReceiveQuantity is a simple column in the POLineOtherWork table.
					/// </summary>
					public PathClass.PathToField ReceiveQuantity {
						get {
							if (_BasePath._ReceiveQuantity == null)
								_BasePath._ReceiveQuantity = new dsMB.PathClass.PathToField(_BasePath, Schema.T.POLineOtherWork.F.ReceiveQuantity);
							return _BasePath._ReceiveQuantity;
						}
					}
				}
			}
			#endregion
			#region PathToPOLineOtherWorkLink

			/// <summary>
			/// This class provides path access to a Row in the POLineOtherWork Table from a column link to it.
			/// It also serves as a "path" to that Row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPOLineOtherWorkLink: Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// This property provides the ability to write <a reftable="POLineOtherWork"/>_obj.L.link_to_me.Subcolumn.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				public PathToPOLineOtherWorkRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// This property provides the ability to write typed paths from current_row.F.column_name.
				/// </summary>
				public new PathToPOLineOtherWorkRow PathToReferencedRow {
					// The cast succeeds only because NewPathToRow returns
					// PathToPOLineOtherWorkRow.
					get { return (PathToPOLineOtherWorkRow)base.PathToReferencedRow; }
				}
				internal PathToPOLineOtherWorkLink(DBI_PathToRow rootPath, DBI_Column c) :
					base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPOLineOtherWorkRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class provides links to a "referenced" table that is supplying path building blocks
			/// to another in the "referencing" table. It is used in the construction of mutually recursive tables.
			/// </summary>
			public class LinkToPOLineOtherWork {
				public readonly PathClass.PathToPOLineOtherWorkRow Id;
				public LinkToPOLineOtherWork(DBI_Path referencing_path) {
					// Follows the linkage through POLineOtherWork.Id once, at construction.
					Id = new PathClass.PathToPOLineOtherWorkRow(referencing_path.PathThroughLinkage(Schema.T.POLineOtherWork.F.Id));
				}
			}
			#endregion
			#region PathToPurchaseOrderRow
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPurchaseOrderRow: Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				FAccessor _F;
				PathClass.PathToField _Id;
				/// <summary>
				/// Typed as a link path, so a query can continue from here into the purchase order
				/// state history row rather than stop at the key value.
				/// </summary>
				PathClass.PathToPurchaseOrderStateHistoryLink _CurrentPurchaseOrderStateHistoryID;
				PathClass.PathToField _Number;
				PathClass.PathToField _Subject;
				PathClass.PathToField _Comment;
				PathClass.PathToField _RequiredByDate;
				PathClass.PathToVendorLink _VendorID;
				PathClass.PathToLocationLink _ShipToLocationID;
				PathClass.PathToShippingModeLink _ShippingModeID;
				PathClass.PathToPaymentTermLink _PaymentTermID;
				PathClass.PathToPurchaseOrderCategoryLink _PurchaseOrderCategoryID;
				PathClass.PathToProjectLink _ProjectID;
				PathClass.PathToField _CommentToVendor;
				PathClass.PathToField _SelectPrintFlag;
				PathClass.PathToField _HasReceiving;
				PathClass.PathToField _TotalPurchase;
				PathClass.PathToField _TotalReceive;
				/// <summary>
				/// Same lazy pattern as the other row paths. Column paths reached through any
				/// PurchaseOrder link share these cached fields, because the link's F forwards to
				/// its referenced row path.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToPurchaseOrderRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToPurchaseOrderRow(DBI_Table t) : base(t) { }
				internal PathToPurchaseOrderRow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToPurchaseOrderRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPurchaseOrderRow basePath) { _BasePath = basePath; }
					/// <summary>
					/// Id is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// CurrentPurchaseOrderStateHistoryID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToPurchaseOrderStateHistoryLink CurrentPurchaseOrderStateHistoryID {
						get {
							if (_BasePath._CurrentPurchaseOrderStateHistoryID == null)
								_BasePath._CurrentPurchaseOrderStateHistoryID = new dsMB.PathClass.PathToPurchaseOrderStateHistoryLink(_BasePath, Schema.T.PurchaseOrder.F.CurrentPurchaseOrderStateHistoryID);
							return _BasePath._CurrentPurchaseOrderStateHistoryID;
						}
					}
					/// <summary>
					/// Number is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField Number {
						get {
							if (_BasePath._Number == null)
								_BasePath._Number = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.Number);
							return _BasePath._Number;
						}
					}
					/// <summary>
					/// Subject is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField Subject {
						get {
							if (_BasePath._Subject == null)
								_BasePath._Subject = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.Subject);
							return _BasePath._Subject;
						}
					}
					/// <summary>
					/// Comment is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.Comment);
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// RequiredByDate is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField RequiredByDate {
						get {
							if (_BasePath._RequiredByDate == null)
								_BasePath._RequiredByDate = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.RequiredByDate);
							return _BasePath._RequiredByDate;
						}
					}
					/// <summary>
					/// VendorID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null)
								_BasePath._VendorID = new dsMB.PathClass.PathToVendorLink(_BasePath, Schema.T.PurchaseOrder.F.VendorID);
							return _BasePath._VendorID;
						}
					}
					/// <summary>
					/// ShipToLocationID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToLocationLink ShipToLocationID {
						get {
							if (_BasePath._ShipToLocationID == null)
								_BasePath._ShipToLocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, Schema.T.PurchaseOrder.F.ShipToLocationID);
							return _BasePath._ShipToLocationID;
						}
					}
					/// <summary>
					/// ShippingModeID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToShippingModeLink ShippingModeID {
						get {
							if (_BasePath._ShippingModeID == null)
								_BasePath._ShippingModeID = new dsMB.PathClass.PathToShippingModeLink(_BasePath, Schema.T.PurchaseOrder.F.ShippingModeID);
							return _BasePath._ShippingModeID;
						}
					}
					/// <summary>
					/// PaymentTermID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToPaymentTermLink PaymentTermID {
						get {
							if (_BasePath._PaymentTermID == null)
								_BasePath._PaymentTermID = new dsMB.PathClass.PathToPaymentTermLink(_BasePath, Schema.T.PurchaseOrder.F.PaymentTermID);
							return _BasePath._PaymentTermID;
						}
					}
					/// <summary>
					/// PurchaseOrderCategoryID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToPurchaseOrderCategoryLink PurchaseOrderCategoryID {
						get {
							if (_BasePath._PurchaseOrderCategoryID == null)
								_BasePath._PurchaseOrderCategoryID = new dsMB.PathClass.PathToPurchaseOrderCategoryLink(_BasePath, Schema.T.PurchaseOrder.F.PurchaseOrderCategoryID);
							return _BasePath._PurchaseOrderCategoryID;
						}
					}
					/// <summary>
					/// ProjectID is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToProjectLink ProjectID {
						get {
							if (_BasePath._ProjectID == null)
								_BasePath._ProjectID = new dsMB.PathClass.PathToProjectLink(_BasePath, Schema.T.PurchaseOrder.F.ProjectID);
							return _BasePath._ProjectID;
						}
					}
					/// <summary>
					/// CommentToVendor is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField CommentToVendor {
						get {
							if (_BasePath._CommentToVendor == null)
								_BasePath._CommentToVendor = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.CommentToVendor);
							return _BasePath._CommentToVendor;
						}
					}
					/// <summary>
					/// SelectPrintFlag is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField SelectPrintFlag {
						get {
							if (_BasePath._SelectPrintFlag == null)
								_BasePath._SelectPrintFlag = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.SelectPrintFlag);
							return _BasePath._SelectPrintFlag;
						}
					}
					/// <summary>
					/// HasReceiving is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField HasReceiving {
						get {
							if (_BasePath._HasReceiving == null)
								_BasePath._HasReceiving = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.HasReceiving);
							return _BasePath._HasReceiving;
						}
					}
					/// <summary>
					/// TotalPurchase is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField TotalPurchase {
						get {
							if (_BasePath._TotalPurchase == null)
								_BasePath._TotalPurchase = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.TotalPurchase);
							return _BasePath._TotalPurchase;
						}
					}
					/// <summary>
					/// TotalReceive is a simple column in the PurchaseOrder table.
					/// </summary>
					public PathClass.PathToField TotalReceive {
						get {
							if (_BasePath._TotalReceive == null)
								_BasePath._TotalReceive = new dsMB.PathClass.PathToField(_BasePath, Schema.T.PurchaseOrder.F.TotalReceive);
							return _BasePath._TotalReceive;
						}
					}
				}
			}
			#endregion
			#region PathToPurchaseOrderLink

			/// <summary>
			/// This class provides path access to a Row in the PurchaseOrder Table from a column link to it.
			/// It also serves as a "path" to that Row.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPurchaseOrderLink: Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// This property provides the ability to write <a reftable="PurchaseOrder"/>_obj.L.link_to_me.Subcolumn.
				/// </summary>
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				public PathToPurchaseOrderRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// This property provides the ability to write typed paths from current_row.F.column_name.
				/// </summary>
				public new PathToPurchaseOrderRow PathToReferencedRow {
					// Valid only while NewPathToRow returns PathToPurchaseOrderRow.
					get { return (PathToPurchaseOrderRow)base.PathToReferencedRow; }
				}
				internal PathToPurchaseOrderLink(DBI_PathToRow rootPath, DBI_Column c) :
					base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPurchaseOrderRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class provides links to a "referenced" table that is supplying path building blocks
			/// to another in the "referencing" table. It is used in the construction of mutually recursive tables.
			/// </summary>
			public class LinkToPurchaseOrder {
				public readonly PathClass.PathToPurchaseOrderRow Id;
				public readonly PathClass.PathToPurchaseOrderRow Number;
				/// <summary>
				/// Two separate row paths are built here, one through Id and one through Number.
				/// Each one calls PathThroughLinkage, so each object holds its own path, and they
				/// are not shared instances.
				/// </summary>
				public LinkToPurchaseOrder(DBI_Path referencing_path) {
					Id = new PathClass.PathToPurchaseOrderRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrder.F.Id));
					Number = new PathClass.PathToPurchaseOrderRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrder.F.Number));
				}
			}
			#endregion
			#region PathToReceiveItemNonPORow
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToReceiveItemNonPORow: Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				FAccessor _F;
				PathClass.PathToField _Id;
				PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				PathClass.PathToItemLocationLink _ItemLocationID;
				PathClass.PathToVendorLink _VendorID;
				PathClass.PathToPaymentTermLink _PaymentTermID;
				PathClass.PathToField _Quantity;
				/// <summary>
				/// CorrectionID links ReceiveItemNonPO to itself. Only lazy construction of column
				/// paths keeps a row path from building an endless chain of correction paths.
				/// </summary>
				PathClass.PathToReceiveItemNonPOLink _CorrectionID;
				PathClass.PathToField _CorrectedQuantity;
				PathClass.PathToField _CorrectedCost;
				PathClass.PathToField _TotalQuantity;
				PathClass.PathToField _TotalCost;
				/// <summary>
				/// Same lazy pattern. FAccessor is partial, so its column properties for this table
				/// are declared elsewhere and use these fields.
				/// </summary>
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				internal PathToReceiveItemNonPORow(DBI_Table t, DBI_Column[] cols) : base(t, cols) { }
				internal PathToReceiveItemNonPORow(DBI_Table t) : base(t) { }
				internal PathToReceiveItemNonPORow(DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// This property provides the ability to write current_row.F.column_name and access information about the Columns contained in the Table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor {
					readonly dsMB.PathClass.PathToReceiveItemNonPORow _BasePath;
					/// <summary>
					/// The base path is fixed for the accessor's lifetime. Every column path this
					/// accessor creates is rooted at it and cached on it.
					/// </summary>
					public FAccessor(dsMB.PathClass.PathToReceiveItemNonPORow basePath) { _BasePath = basePath; }
				}
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
