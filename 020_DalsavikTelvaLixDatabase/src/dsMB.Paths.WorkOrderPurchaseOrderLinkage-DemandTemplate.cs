using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using System.Data.SqlTypes;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		/*
		 * Code for DBI_Path's referring to fields in the tables appears below. There are two such paths, one starting
		 * at a particular field, and one starting at arbitrary instances of the row containing this row.
		 * 
		 * Also, those rows that are the target of foreign keys will have Path classes for those rows.
		 *
		 */
		public partial class PathClass {
			public partial class PathToWorkOrderPurchaseOrderLinkageRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToAccountingTransactionLink"/> containing the related Accounting Transaction.</para>
					/// </summary>
					public PathToAccountingTransactionLink AccountingTransactionID { get { return _BasePath._AccountingTransactionID == null ? _BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.WorkOrderPurchaseOrderLinkage.F.AccountingTransactionID) : _BasePath._AccountingTransactionID; } }
				}
			}
			/// <summary>
			///	<para>Represents the Link to <see cref="PathClass.PathToWorkOrderPurchaseOrderLinkageRow"/> instances that reference a <see cref="PathClass.PathToWorkOrderPurchaseOrderLinkageRow"/> instance via the provided reference.</para>
			/// </summary>
			[Invariant]
			public class PathToWorkOrderPurchaseOrderLinkageLink : DBI_Path {
					/// <summary>
					/// Created on the first read of L and reused after that, so every caller of L
					/// on this link gets the same accessor.
					/// </summary>
					LAccessor _L;
					/// <summary>
					///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToWorkOrderPurchaseOrderLinkageLink"/> associated to the <see cref="DBI_Path"/>(<see cref="FAccessor"/>) that references a <see cref="DBI_Table"/>(<see cref="Schema.T.WorkOrderPurchaseOrderLinkage"/>) as a an Link or Child Table.</para>
					/// </summary>
					public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
					/// <summary>
					///	<para>The <see cref="PathToWorkOrderPurchaseOrderLinkageRow.FAccessor"/> associated the this path.</para>
					/// </summary>
					public PathToWorkOrderPurchaseOrderLinkageRow.FAccessor F { get { return PathToReferencedRow.F; } }
					/// <summary>
					///	<para>Returns the referenced <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/> associated to the <see cref="DBI_PathToRow"/> given at construct time.</para>
					/// </summary>
					public new PathToWorkOrderPurchaseOrderLinkageRow PathToReferencedRow { get { return (PathToWorkOrderPurchaseOrderLinkageRow)base.PathToReferencedRow; } }
					/// <summary>
					///	<para>Constructs a path that identifies one instance of the <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/> that has the provided *+** Instance.</para>
					///	<para><paramref name="c"/>=The referencing <see cref="DBI_Column"/>, expected to be a reference to the <see cref="DBI_Table"/> for the <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/> of this path.</para>
					///	<para><paramref name="rootPath"/>=The <see cref="DBI_PathToRow"/> to the instance of the containing row.</para>
					/// </summary>
					internal PathToWorkOrderPurchaseOrderLinkageLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
					}
					/// <summary>
					///	<para>Constructs an instance of a <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/> associated to the provided <para>rootTableSchema</para>.</para>
					/// </summary>
					protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
						// The base path calls this to build the row at the far end of the link, so
						// it must return this typed row class; PathToReferencedRow casts the base
						// result to PathToWorkOrderPurchaseOrderLinkageRow and would throw
						// InvalidCastException on any other type.
						return new PathToWorkOrderPurchaseOrderLinkageRow(rootTableSchema, columns);
					}
				}
			/// <summary>
			///	<para>Contains all possible <see cref="PathToWorkOrderPurchaseOrderLinkageLink"/>s to a <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/> instance, expected to be used starting wth <see cref="DBI_Table"/> for <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/>.</para>
			/// </summary>
			public class LinkToWorkOrderPurchaseOrderLinkage {
				/// <summary>
				///	<para>The <see cref="DBI_PathToRow"/> accessor to a <see cref="DBI_Table"/> that references the <see cref="DBI_Table"/> for this <see cref="PathToWorkOrderPurchaseOrderLinkageRow"/>.</para>
				/// </summary>
				public readonly PathToWorkOrderPurchaseOrderLinkageRow Id;
				/// <summary>
				///	<para>Constructs the an instance of the PathToWorkOrderPurchaseOrderLinkageRow for a given corresponding *+** Instance.</para>
				/// </summary>
				public LinkToWorkOrderPurchaseOrderLinkage(DBI_Path referencing_path) {
					// Id is built once, here, by routing the referencing path through the
					// linkage's Id column, and is readonly afterwards; a null referencing_path
					// fails here on the call.
					Id = new PathToWorkOrderPurchaseOrderLinkageRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderPurchaseOrderLinkage.F.Id));
				}
			}
			[Invariant]
			public class PathToWorkOrderLinkedPurchaseOrdersTreeviewRow : DBI_PathToRow {
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The accessor keeps no paths of its own; each field path is cached on this
					/// row path, so a new FAccessor over the same row still returns the same path
					/// objects.
					/// </summary>
					private readonly PathToWorkOrderLinkedPurchaseOrdersTreeviewRow _BasePath;
					public FAccessor(PathToWorkOrderLinkedPurchaseOrdersTreeviewRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate Id field.</para>
					/// </summary>
					public PathToField Id { get { return _BasePath._Id == null ? _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.Id) : _BasePath._Id; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderPurchaseOrderViewLink"/> containing the related Filter Id.</para>
					/// </summary>
					public PathToWorkOrderPurchaseOrderViewLink FilterID { get { return _BasePath._FilterID == null ? _BasePath._FilterID = new PathToWorkOrderPurchaseOrderViewLink(_BasePath, Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.FilterID) : _BasePath._FilterID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderPurchaseOrderViewLink"/> containing the related Display Id.</para>
					/// </summary>
					public PathToWorkOrderPurchaseOrderViewLink DisplayID { get { return _BasePath._DisplayID == null ? _BasePath._DisplayID = new PathToWorkOrderPurchaseOrderViewLink(_BasePath, Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.DisplayID) : _BasePath._DisplayID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate IsPrimary field.</para>
					/// </summary>
					public PathToField IsPrimary { get { return _BasePath._IsPrimary == null ? _BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.IsPrimary) : _BasePath._IsPrimary; } }
				}
				/// <summary>
				/// Cache slots filled on first access through F and reused after that; they belong
				/// to this row path, so two row paths over the same table keep separate caches.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// FilterID and DisplayID both lead to the same kind of view row through different
				/// columns, so each needs its own slot.
				/// </summary>
				PathToWorkOrderPurchaseOrderViewLink _FilterID;
				PathToWorkOrderPurchaseOrderViewLink _DisplayID;
				PathToField _IsPrimary;
				/// <summary>
				///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> associated to this <see cref="DBI_PathToRow"/>.</para>
				/// </summary>
				public FAccessor F { get { return _F == null ? _F = new FAccessor(this) : _F; } }
				/// <summary>
				///	<para>Constructs a path to a new instance that corresponds to the provided <see cref="DBI_Table"/> that references a single instance of a <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> via the provided <see cref="DBI_Column"/>s.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="cols"/>=The <see cref="DBI_Column"/>s.</para>
				/// </summary>
				internal PathToWorkOrderLinkedPurchaseOrdersTreeviewRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				///	<para>Constructs a path that designates the row corresponding to to the given <see cref="DBI_Table"/>, with no further constraints, so it matches *all* rows in the indicated <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				/// </summary>
				internal PathToWorkOrderLinkedPurchaseOrdersTreeviewRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				///	<para>Constructs a path that is a copy of the given path.</para>
				///	<para><paramref name="p"/>=The source <see cref="DBI_PathToRow"/> to copy.</para>
				/// </summary>
				internal PathToWorkOrderLinkedPurchaseOrdersTreeviewRow(DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			///	<para>Represents the Link to <see cref="PathClass.PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> instances that reference a <see cref="PathClass.PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> instance via the provided reference.</para>
			/// </summary>
			[Invariant]
			public class PathToWorkOrderLinkedPurchaseOrdersTreeviewLink : DBI_Path {
					/// <summary>
					/// Created on the first read of L and reused after that, so every caller of L
					/// on this link gets the same accessor.
					/// </summary>
					LAccessor _L;
					/// <summary>
					///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewLink"/> associated to the <see cref="DBI_Path"/>(<see cref="FAccessor"/>) that references a <see cref="DBI_Table"/>(<see cref="Schema.T.WorkOrderLinkedPurchaseOrdersTreeview"/>) as a an Link or Child Table.</para>
					/// </summary>
					public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
					/// <summary>
					///	<para>The <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow.FAccessor"/> associated the this path.</para>
					/// </summary>
					public PathToWorkOrderLinkedPurchaseOrdersTreeviewRow.FAccessor F { get { return PathToReferencedRow.F; } }
					/// <summary>
					///	<para>Returns the referenced <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> associated to the <see cref="DBI_PathToRow"/> given at construct time.</para>
					/// </summary>
					public new PathToWorkOrderLinkedPurchaseOrdersTreeviewRow PathToReferencedRow { get { return (PathToWorkOrderLinkedPurchaseOrdersTreeviewRow)base.PathToReferencedRow; } }
					/// <summary>
					///	<para>Constructs a path that identifies one instance of the <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> that has the provided *+** Instance.</para>
					///	<para><paramref name="c"/>=The referencing <see cref="DBI_Column"/>, expected to be a reference to the <see cref="DBI_Table"/> for the <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> of this path.</para>
					///	<para><paramref name="rootPath"/>=The <see cref="DBI_PathToRow"/> to the instance of the containing row.</para>
					/// </summary>
					internal PathToWorkOrderLinkedPurchaseOrdersTreeviewLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
					}
					/// <summary>
					///	<para>Constructs an instance of a <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> associated to the provided <para>rootTableSchema</para>.</para>
					/// </summary>
					protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
						// The base path calls this to build the referenced row, and
						// PathToReferencedRow casts that result to
						// PathToWorkOrderLinkedPurchaseOrdersTreeviewRow, so returning another row
						// type would make that cast throw.
						return new PathToWorkOrderLinkedPurchaseOrdersTreeviewRow(rootTableSchema, columns);
					}
				}
			/// <summary>
			///	<para>Contains all possible <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewLink"/>s to a <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/> instance, expected to be used starting wth <see cref="DBI_Table"/> for <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/>.</para>
			/// </summary>
			public class LinkToWorkOrderLinkedPurchaseOrdersTreeview {
				/// <summary>
				///	<para>The <see cref="DBI_PathToRow"/> accessor to a <see cref="DBI_Table"/> that references the <see cref="DBI_Table"/> for this <see cref="PathToWorkOrderLinkedPurchaseOrdersTreeviewRow"/>.</para>
				/// </summary>
				public readonly PathToWorkOrderLinkedPurchaseOrdersTreeviewRow Id;
				/// <summary>
				///	<para>Constructs the an instance of the PathToWorkOrderLinkedPurchaseOrdersTreeviewRow for a given corresponding *+** Instance.</para>
				/// </summary>
				public LinkToWorkOrderLinkedPurchaseOrdersTreeview(DBI_Path referencing_path) {
					// Id is built once, here, by routing the referencing path through the
					// treeview's Id column, and is readonly afterwards; a null referencing_path
					// fails here on the call.
					Id = new PathToWorkOrderLinkedPurchaseOrdersTreeviewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.Id));
				}
			}
			[Invariant]
			public class PathToPurchaseOrderLinkedWorkOrdersTreeviewRow : DBI_PathToRow {
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The accessor keeps no paths of its own; each field path is cached on this
					/// row path, so a new FAccessor over the same row still returns the same path
					/// objects.
					/// </summary>
					private readonly PathToPurchaseOrderLinkedWorkOrdersTreeviewRow _BasePath;
					public FAccessor(PathToPurchaseOrderLinkedWorkOrdersTreeviewRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate Id field.</para>
					/// </summary>
					public PathToField Id { get { return _BasePath._Id == null ? _BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.Id) : _BasePath._Id; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderPurchaseOrderViewLink"/> containing the related Filter Id.</para>
					/// </summary>
					public PathToWorkOrderPurchaseOrderViewLink FilterID { get { return _BasePath._FilterID == null ? _BasePath._FilterID = new PathToWorkOrderPurchaseOrderViewLink(_BasePath, Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.FilterID) : _BasePath._FilterID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderPurchaseOrderViewLink"/> containing the related Display Id.</para>
					/// </summary>
					public PathToWorkOrderPurchaseOrderViewLink DisplayID { get { return _BasePath._DisplayID == null ? _BasePath._DisplayID = new PathToWorkOrderPurchaseOrderViewLink(_BasePath, Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.DisplayID) : _BasePath._DisplayID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate IsPrimary field.</para>
					/// </summary>
					public PathToField IsPrimary { get { return _BasePath._IsPrimary == null ? _BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.IsPrimary) : _BasePath._IsPrimary; } }
				}
				/// <summary>
				/// Cache slots filled on first access through F and reused after that; they belong
				/// to this row path, so two row paths over the same table keep separate caches.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				/// FilterID and DisplayID both lead to the same kind of view row through different
				/// columns, so each needs its own slot.
				/// </summary>
				PathToWorkOrderPurchaseOrderViewLink _FilterID;
				PathToWorkOrderPurchaseOrderViewLink _DisplayID;
				PathToField _IsPrimary;
				/// <summary>
				///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> associated to this <see cref="DBI_PathToRow"/>.</para>
				/// </summary>
				public FAccessor F { get { return _F == null ? _F = new FAccessor(this) : _F; } }
				/// <summary>
				///	<para>Constructs a path to a new instance that corresponds to the provided <see cref="DBI_Table"/> that references a single instance of a <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> via the provided <see cref="DBI_Column"/>s.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="cols"/>=The <see cref="DBI_Column"/>s.</para>
				/// </summary>
				internal PathToPurchaseOrderLinkedWorkOrdersTreeviewRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				///	<para>Constructs a path that designates the row corresponding to to the given <see cref="DBI_Table"/>, with no further constraints, so it matches *all* rows in the indicated <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				/// </summary>
				internal PathToPurchaseOrderLinkedWorkOrdersTreeviewRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				///	<para>Constructs a path that is a copy of the given path.</para>
				///	<para><paramref name="p"/>=The source <see cref="DBI_PathToRow"/> to copy.</para>
				/// </summary>
				internal PathToPurchaseOrderLinkedWorkOrdersTreeviewRow(DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			///	<para>Represents the Link to <see cref="PathClass.PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> instances that reference a <see cref="PathClass.PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> instance via the provided reference.</para>
			/// </summary>
			[Invariant]
			public class PathToPurchaseOrderLinkedWorkOrdersTreeviewLink : DBI_Path {
					/// <summary>
					/// Created on the first read of L and reused after that, so every caller of L
					/// on this link gets the same accessor.
					/// </summary>
					LAccessor _L;
					/// <summary>
					///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewLink"/> associated to the <see cref="DBI_Path"/>(<see cref="FAccessor"/>) that references a <see cref="DBI_Table"/>(<see cref="Schema.T.PurchaseOrderLinkedWorkOrdersTreeview"/>) as a an Link or Child Table.</para>
					/// </summary>
					public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
					/// <summary>
					///	<para>The <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow.FAccessor"/> associated the this path.</para>
					/// </summary>
					public PathToPurchaseOrderLinkedWorkOrdersTreeviewRow.FAccessor F { get { return PathToReferencedRow.F; } }
					/// <summary>
					///	<para>Returns the referenced <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> associated to the <see cref="DBI_PathToRow"/> given at construct time.</para>
					/// </summary>
					public new PathToPurchaseOrderLinkedWorkOrdersTreeviewRow PathToReferencedRow { get { return (PathToPurchaseOrderLinkedWorkOrdersTreeviewRow)base.PathToReferencedRow; } }
					/// <summary>
					///	<para>Constructs a path that identifies one instance of the <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> that has the provided *+** Instance.</para>
					///	<para><paramref name="c"/>=The referencing <see cref="DBI_Column"/>, expected to be a reference to the <see cref="DBI_Table"/> for the <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> of this path.</para>
					///	<para><paramref name="rootPath"/>=The <see cref="DBI_PathToRow"/> to the instance of the containing row.</para>
					/// </summary>
					internal PathToPurchaseOrderLinkedWorkOrdersTreeviewLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
					}
					/// <summary>
					///	<para>Constructs an instance of a <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> associated to the provided <para>rootTableSchema</para>.</para>
					/// </summary>
					protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
						// The base path calls this to build the referenced row, and
						// PathToReferencedRow casts that result to
						// PathToPurchaseOrderLinkedWorkOrdersTreeviewRow, so returning another row
						// type would make that cast throw.
						return new PathToPurchaseOrderLinkedWorkOrdersTreeviewRow(rootTableSchema, columns);
					}
				}
			/// <summary>
			///	<para>Contains all possible <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewLink"/>s to a <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/> instance, expected to be used starting wth <see cref="DBI_Table"/> for <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/>.</para>
			/// </summary>
			public class LinkToPurchaseOrderLinkedWorkOrdersTreeview {
				/// <summary>
				///	<para>The <see cref="DBI_PathToRow"/> accessor to a <see cref="DBI_Table"/> that references the <see cref="DBI_Table"/> for this <see cref="PathToPurchaseOrderLinkedWorkOrdersTreeviewRow"/>.</para>
				/// </summary>
				public readonly PathToPurchaseOrderLinkedWorkOrdersTreeviewRow Id;
				/// <summary>
				///	<para>Constructs the an instance of the PathToPurchaseOrderLinkedWorkOrdersTreeviewRow for a given corresponding *+** Instance.</para>
				/// </summary>
				public LinkToPurchaseOrderLinkedWorkOrdersTreeview(DBI_Path referencing_path) {
					// Id is built once, here, by routing the referencing path through the
					// treeview's Id column, and is readonly afterwards; a null referencing_path
					// fails here on the call.
					Id = new PathToPurchaseOrderLinkedWorkOrdersTreeviewRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.Id));
				}
			}
			[Invariant]
			public class PathToWorkOrderSequenceCounterRow : DBI_PathToRow {
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The accessor keeps no paths of its own; each field path is cached on this
					/// row path, so a new FAccessor over the same row still returns the same path
					/// objects.
					/// </summary>
					private readonly PathToWorkOrderSequenceCounterRow _BasePath;
					public FAccessor(PathToWorkOrderSequenceCounterRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate Id field.</para>
					/// </summary>
					public PathToField Id { get { return _BasePath._Id == null ? _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderSequenceCounter.F.Id) : _BasePath._Id; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate SpoiledValue field.</para>
					/// </summary>
					public PathToField SpoiledValue { get { return _BasePath._SpoiledValue == null ? _BasePath._SpoiledValue = new PathToField(_BasePath, Schema.T.WorkOrderSequenceCounter.F.SpoiledValue) : _BasePath._SpoiledValue; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate FormattedValue field.</para>
					/// </summary>
					public PathToField FormattedValue { get { return _BasePath._FormattedValue == null ? _BasePath._FormattedValue = new PathToField(_BasePath, Schema.T.WorkOrderSequenceCounter.F.FormattedValue) : _BasePath._FormattedValue; } }
				}
				/// <summary>
				/// Cache slots filled on first access through F and reused after that; they belong
				/// to this row path, so two row paths over the same table keep separate caches.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _SpoiledValue;
				PathToField _FormattedValue;
				/// <summary>
				///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToWorkOrderSequenceCounterRow"/> associated to this <see cref="DBI_PathToRow"/>.</para>
				/// </summary>
				public FAccessor F { get { return _F == null ? _F = new FAccessor(this) : _F; } }
				/// <summary>
				///	<para>Constructs a path to a new instance that corresponds to the provided <see cref="DBI_Table"/> that references a single instance of a <see cref="PathToWorkOrderSequenceCounterRow"/> via the provided <see cref="DBI_Column"/>s.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="cols"/>=The <see cref="DBI_Column"/>s.</para>
				/// </summary>
				internal PathToWorkOrderSequenceCounterRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				///	<para>Constructs a path that designates the row corresponding to to the given <see cref="DBI_Table"/>, with no further constraints, so it matches *all* rows in the indicated <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				/// </summary>
				internal PathToWorkOrderSequenceCounterRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				///	<para>Constructs a path that is a copy of the given path.</para>
				///	<para><paramref name="p"/>=The source <see cref="DBI_PathToRow"/> to copy.</para>
				/// </summary>
				internal PathToWorkOrderSequenceCounterRow(DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			///	<para>Represents the Link to <see cref="PathClass.PathToWorkOrderSequenceCounterRow"/> instances that reference a <see cref="PathClass.PathToWorkOrderSequenceCounterRow"/> instance via the provided reference.</para>
			/// </summary>
			[Invariant]
			public class PathToWorkOrderSequenceCounterLink : DBI_Path {
					/// <summary>
					/// Created on the first read of L and reused after that, so every caller of L
					/// on this link gets the same accessor.
					/// </summary>
					LAccessor _L;
					/// <summary>
					///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToWorkOrderSequenceCounterLink"/> associated to the <see cref="DBI_Path"/>(<see cref="FAccessor"/>) that references a <see cref="DBI_Table"/>(<see cref="Schema.T.WorkOrderSequenceCounter"/>) as a an Link or Child Table.</para>
					/// </summary>
					public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
					/// <summary>
					///	<para>The <see cref="PathToWorkOrderSequenceCounterRow.FAccessor"/> associated the this path.</para>
					/// </summary>
					public PathToWorkOrderSequenceCounterRow.FAccessor F { get { return PathToReferencedRow.F; } }
					/// <summary>
					///	<para>Returns the referenced <see cref="PathToWorkOrderSequenceCounterRow"/> associated to the <see cref="DBI_PathToRow"/> given at construct time.</para>
					/// </summary>
					public new PathToWorkOrderSequenceCounterRow PathToReferencedRow { get { return (PathToWorkOrderSequenceCounterRow)base.PathToReferencedRow; } }
					/// <summary>
					///	<para>Constructs a path that identifies one instance of the <see cref="PathToWorkOrderSequenceCounterRow"/> that has the provided *+** Instance.</para>
					///	<para><paramref name="c"/>=The referencing <see cref="DBI_Column"/>, expected to be a reference to the <see cref="DBI_Table"/> for the <see cref="PathToWorkOrderSequenceCounterRow"/> of this path.</para>
					///	<para><paramref name="rootPath"/>=The <see cref="DBI_PathToRow"/> to the instance of the containing row.</para>
					/// </summary>
					internal PathToWorkOrderSequenceCounterLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
					}
					/// <summary>
					///	<para>Constructs an instance of a <see cref="PathToWorkOrderSequenceCounterRow"/> associated to the provided <para>rootTableSchema</para>.</para>
					/// </summary>
					protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
						// The base path calls this to build the referenced row, and
						// PathToReferencedRow casts that result to
						// PathToWorkOrderSequenceCounterRow, so returning another row type would
						// make that cast throw.
						return new PathToWorkOrderSequenceCounterRow(rootTableSchema, columns);
					}
				}
			/// <summary>
			///	<para>Contains all possible <see cref="PathToWorkOrderSequenceCounterLink"/>s to a <see cref="PathToWorkOrderSequenceCounterRow"/> instance, expected to be used starting wth <see cref="DBI_Table"/> for <see cref="PathToWorkOrderSequenceCounterRow"/>.</para>
			/// </summary>
			public class LinkToWorkOrderSequenceCounter {
				/// <summary>
				///	<para>The <see cref="DBI_PathToRow"/> accessor to a <see cref="DBI_Table"/> that references the <see cref="DBI_Table"/> for this <see cref="PathToWorkOrderSequenceCounterRow"/>.</para>
				/// </summary>
				public readonly PathToWorkOrderSequenceCounterRow Id;
				/// <summary>
				///	<para>Constructs the an instance of the PathToWorkOrderSequenceCounterRow for a given corresponding *+** Instance.</para>
				/// </summary>
				public LinkToWorkOrderSequenceCounter(DBI_Path referencing_path) {
					// Id is built once, here, by routing the referencing path through the
					// counter's Id column, and is readonly afterwards; a null referencing_path
					// fails here on the call.
					Id = new PathToWorkOrderSequenceCounterRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderSequenceCounter.F.Id));
				}
			}
			[Invariant]
			public class PathToNonLoopedWorkOrderTemplatesRow : DBI_PathToRow {
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The accessor keeps no paths of its own; each field path is cached on this
					/// row path, so a new FAccessor over the same row still returns the same path
					/// objects.
					/// </summary>
					private readonly PathToNonLoopedWorkOrderTemplatesRow _BasePath;
					public FAccessor(PathToNonLoopedWorkOrderTemplatesRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate Id field.</para>
					/// </summary>
					public PathToField Id { get { return _BasePath._Id == null ? _BasePath._Id = new PathToField(_BasePath, Schema.T.NonLoopedWorkOrderTemplates.F.Id) : _BasePath._Id; } }
				}
				/// <summary>
				/// Cache slots filled on first access through F and reused after that; they belong
				/// to this row path, so two row paths over the same table keep separate caches.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				/// <summary>
				///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> associated to this <see cref="DBI_PathToRow"/>.</para>
				/// </summary>
				public FAccessor F { get { return _F == null ? _F = new FAccessor(this) : _F; } }
				/// <summary>
				///	<para>Constructs a path to a new instance that corresponds to the provided <see cref="DBI_Table"/> that references a single instance of a <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> via the provided <see cref="DBI_Column"/>s.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="cols"/>=The <see cref="DBI_Column"/>s.</para>
				/// </summary>
				internal PathToNonLoopedWorkOrderTemplatesRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				///	<para>Constructs a path that designates the row corresponding to to the given <see cref="DBI_Table"/>, with no further constraints, so it matches *all* rows in the indicated <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				/// </summary>
				internal PathToNonLoopedWorkOrderTemplatesRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				///	<para>Constructs a path that is a copy of the given path.</para>
				///	<para><paramref name="p"/>=The source <see cref="DBI_PathToRow"/> to copy.</para>
				/// </summary>
				internal PathToNonLoopedWorkOrderTemplatesRow(DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			///	<para>Represents the Link to <see cref="PathClass.PathToNonLoopedWorkOrderTemplatesRow"/> instances that reference a <see cref="PathClass.PathToNonLoopedWorkOrderTemplatesRow"/> instance via the provided reference.</para>
			/// </summary>
			[Invariant]
			public class PathToNonLoopedWorkOrderTemplatesLink : DBI_Path {
					/// <summary>
					/// Created on the first read of L and reused after that, so every caller of L
					/// on this link gets the same accessor.
					/// </summary>
					LAccessor _L;
					/// <summary>
					///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToNonLoopedWorkOrderTemplatesLink"/> associated to the <see cref="DBI_Path"/>(<see cref="FAccessor"/>) that references a <see cref="DBI_Table"/>(<see cref="Schema.T.NonLoopedWorkOrderTemplates"/>) as a an Link or Child Table.</para>
					/// </summary>
					public LAccessor L { get { return _L ?? (_L = new LAccessor(this)); } }
					/// <summary>
					///	<para>The <see cref="PathToNonLoopedWorkOrderTemplatesRow.FAccessor"/> associated the this path.</para>
					/// </summary>
					public PathToNonLoopedWorkOrderTemplatesRow.FAccessor F { get { return PathToReferencedRow.F; } }
					/// <summary>
					///	<para>Returns the referenced <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> associated to the <see cref="DBI_PathToRow"/> given at construct time.</para>
					/// </summary>
					public new PathToNonLoopedWorkOrderTemplatesRow PathToReferencedRow { get { return (PathToNonLoopedWorkOrderTemplatesRow)base.PathToReferencedRow; } }
					/// <summary>
					///	<para>Constructs a path that identifies one instance of the <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> that has the provided *+** Instance.</para>
					///	<para><paramref name="c"/>=The referencing <see cref="DBI_Column"/>, expected to be a reference to the <see cref="DBI_Table"/> for the <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> of this path.</para>
					///	<para><paramref name="rootPath"/>=The <see cref="DBI_PathToRow"/> to the instance of the containing row.</para>
					/// </summary>
					internal PathToNonLoopedWorkOrderTemplatesLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
					}
					/// <summary>
					///	<para>Constructs an instance of a <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> associated to the provided <para>rootTableSchema</para>.</para>
					/// </summary>
					protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
						// The base path calls this to build the referenced row, and
						// PathToReferencedRow casts that result to
						// PathToNonLoopedWorkOrderTemplatesRow, so returning another row type
						// would make that cast throw.
						return new PathToNonLoopedWorkOrderTemplatesRow(rootTableSchema, columns);
					}
				}
			/// <summary>
			///	<para>Contains all possible <see cref="PathToNonLoopedWorkOrderTemplatesLink"/>s to a <see cref="PathToNonLoopedWorkOrderTemplatesRow"/> instance, expected to be used starting wth <see cref="DBI_Table"/> for <see cref="PathToNonLoopedWorkOrderTemplatesRow"/>.</para>
			/// </summary>
			public class LinkToNonLoopedWorkOrderTemplates {
				/// <summary>
				///	<para>The <see cref="DBI_PathToRow"/> accessor to a <see cref="DBI_Table"/> that references the <see cref="DBI_Table"/> for this <see cref="PathToNonLoopedWorkOrderTemplatesRow"/>.</para>
				/// </summary>
				public readonly PathToNonLoopedWorkOrderTemplatesRow Id;
				/// <summary>
				///	<para>Constructs the an instance of the PathToNonLoopedWorkOrderTemplatesRow for a given corresponding *+** Instance.</para>
				/// </summary>
				public LinkToNonLoopedWorkOrderTemplates(DBI_Path referencing_path) {
					// Id is built once, here, by routing the referencing path through the
					// template's Id column, and is readonly afterwards; a null referencing_path
					// fails here on the call.
					Id = new PathToNonLoopedWorkOrderTemplatesRow(referencing_path.PathThroughLinkage(Schema.T.NonLoopedWorkOrderTemplates.F.Id));
				}
			}
			[Invariant]
			public partial class PathToDemandTemplateRow : DBI_PathToRow {
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// The accessor keeps no paths of its own; each field path is cached on this
					/// row path, so a new FAccessor over the same row still returns the same path
					/// objects.
					/// </summary>
					private readonly PathToDemandTemplateRow _BasePath;
					public FAccessor(PathToDemandTemplateRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate Id field.</para>
					/// </summary>
					public PathToField Id { get { return _BasePath._Id == null ? _BasePath._Id = new PathToField(_BasePath, Schema.T.DemandTemplate.F.Id) : _BasePath._Id; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderTemplateLink"/> containing the related Work Order Template.</para>
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID { get { return _BasePath._WorkOrderTemplateID == null ? _BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, Schema.T.DemandTemplate.F.WorkOrderTemplateID) : _BasePath._WorkOrderTemplateID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate DemandActualCalculationInitValue field.</para>
					/// </summary>
					public PathToField DemandActualCalculationInitValue { get { return _BasePath._DemandActualCalculationInitValue == null ? _BasePath._DemandActualCalculationInitValue = new PathToField(_BasePath, Schema.T.DemandTemplate.F.DemandActualCalculationInitValue) : _BasePath._DemandActualCalculationInitValue; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToWorkOrderExpenseCategoryLink"/> containing the related Expense Category.</para>
					/// </summary>
					public PathToWorkOrderExpenseCategoryLink WorkOrderExpenseCategoryID { get { return _BasePath._WorkOrderExpenseCategoryID == null ? _BasePath._WorkOrderExpenseCategoryID = new PathToWorkOrderExpenseCategoryLink(_BasePath, Schema.T.DemandTemplate.F.WorkOrderExpenseCategoryID) : _BasePath._WorkOrderExpenseCategoryID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToField"/> containing the appropriate EstimateCost field.</para>
					/// </summary>
					public PathToField EstimateCost { get { return _BasePath._EstimateCost == null ? _BasePath._EstimateCost = new PathToField(_BasePath, Schema.T.DemandTemplate.F.EstimateCost) : _BasePath._EstimateCost; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToDemandLaborOutsideTemplateLink"/> containing the related Demand Labor (Outside).</para>
					/// </summary>
					public PathToDemandLaborOutsideTemplateLink DemandLaborOutsideTemplateID { get { return _BasePath._DemandLaborOutsideTemplateID == null ? _BasePath._DemandLaborOutsideTemplateID = new PathToDemandLaborOutsideTemplateLink(_BasePath, Schema.T.DemandTemplate.F.DemandLaborOutsideTemplateID) : _BasePath._DemandLaborOutsideTemplateID; } }
					/// <summary>
					///	<para>Gets the path to the instance of <see cref="PathToDemandOtherWorkOutsideTemplateLink"/> containing the related Demand Other Work (Outside).</para>
					/// </summary>
					public PathToDemandOtherWorkOutsideTemplateLink DemandOtherWorkOutsideTemplateID { get { return _BasePath._DemandOtherWorkOutsideTemplateID == null ? _BasePath._DemandOtherWorkOutsideTemplateID = new PathToDemandOtherWorkOutsideTemplateLink(_BasePath, Schema.T.DemandTemplate.F.DemandOtherWorkOutsideTemplateID) : _BasePath._DemandOtherWorkOutsideTemplateID; } }
				}
				/// <summary>
				/// Cache slots filled on first access through the accessor and reused after that;
				/// they belong to this row path, so two row paths over the same table keep separate
				/// caches.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				PathToField _DemandActualCalculationInitValue;
				PathToWorkOrderExpenseCategoryLink _WorkOrderExpenseCategoryID;
				PathToField _EstimateCost;
				PathToDemandLaborOutsideTemplateLink _DemandLaborOutsideTemplateID;
				PathToDemandOtherWorkOutsideTemplateLink _DemandOtherWorkOutsideTemplateID;
				PathToDemandLaborInsideTemplateLink _DemandLaborInsideTemplateID;
				PathToDemandOtherWorkInsideTemplateLink _DemandOtherWorkInsideTemplateID;
				PathToDemandItemTemplateLink _DemandItemTemplateID;
				PathToDemandMiscellaneousWorkOrderCostTemplateLink _DemandMiscellaneousWorkOrderCostTemplateID;
				/// <summary>
				///	<para>Gets an object that offers access to the different field <see cref="DBI_Path"/>s out of the <see cref="PathToDemandTemplateRow"/> associated to this <see cref="DBI_PathToRow"/>.</para>
				/// </summary>
				public FAccessor F { get { return _F == null ? _F = new FAccessor(this) : _F; } }
				/// <summary>
				///	<para>Constructs a path to a new instance that corresponds to the provided <see cref="DBI_Table"/> that references a single instance of a <see cref="PathToDemandTemplateRow"/> via the provided <see cref="DBI_Column"/>s.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="cols"/>=The <see cref="DBI_Column"/>s.</para>
				/// </summary>
				internal PathToDemandTemplateRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				///	<para>Constructs a path that designates the row corresponding to to the given <see cref="DBI_Table"/>, with no further constraints, so it matches *all* rows in the indicated <see cref="DBI_Table"/>.</para>
				///	<para><paramref name="t"/>=The containing <see cref="DBI_Table"/>.</para>
				/// </summary>
				internal PathToDemandTemplateRow(DBI_Table t) : base(t) {
				}
				/// <summary>
				///	<para>Constructs a path that is a copy of the given path.</para>
				///	<para><paramref name="p"/>=The source <see cref="DBI_PathToRow"/> to copy.</para>
				/// </summary>
				internal PathToDemandTemplateRow(DBI_PathToRow p) : base(p) {
				}
			}
		}
	}
}
