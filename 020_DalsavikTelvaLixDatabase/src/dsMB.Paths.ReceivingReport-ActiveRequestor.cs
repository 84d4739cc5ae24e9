/*
 * Builds typed, navigable paths over the columns of the ReceivingReport, Trade, ReceiptReport,
 * ActiveRequestAgeHistogram, RequestedWorkOrder and ActiveRequestor tables, and suppresses the
 * missing-XML-documentation warning for the public members. For each table, a row-path class keeps
 * one private cache field per column, and a nested FAccessor fills those fields on first read and
 * returns the stored instance afterwards. A link-path class represents a foreign-key column; its F
 * forwards to the FAccessor of the row that the link reaches, so chains such as F.TradeID.F.Code
 * step from one table into another. The LinkTo classes do the reverse: given a referencing path,
 * they build row paths through the columns of the target table that can be linked to.
 */
#pragma warning disable 1591

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
#pragma warning restore 1591
		public partial class PathClass {
#pragma warning disable 1591
			public partial class PathToReceivingReportRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Each getter returns the path already stored on the base row or, on first
					/// read, creates it and stores it; the assignment inside ?? yields the new
					/// value, so the first call and every later call return the same object.
					/// </summary>
					public PathToField Code { get { return _BasePath._Code ?? (_BasePath._Code = new PathToField(_BasePath, Schema.T.ReceivingReport.F.Code));}}
					/// <summary>
					/// Returns a link path rather than a plain field, so navigation can continue
					/// into Trade. For example, F.TradeID.F.Code first creates a PathToTradeLink
					/// from this row and the TradeID column, then takes that link's referenced
					/// PathToTradeRow and lazily creates its Code field path.
					/// </summary>
					public PathToTradeLink TradeID { get { return _BasePath._TradeID ?? (_BasePath._TradeID = new PathToTradeLink(_BasePath, Schema.T.ReceivingReport.F.TradeID));}}
					public PathToField QuantityCount { get { return _BasePath._QuantityCount ?? (_BasePath._QuantityCount = new PathToField(_BasePath, Schema.T.ReceivingReport.F.QuantityCount));}}
					public PathToField QuantityDuration { get { return _BasePath._QuantityDuration ?? (_BasePath._QuantityDuration = new PathToField(_BasePath, Schema.T.ReceivingReport.F.QuantityDuration));}}
					public PathToField OriginalOrderedQuantity { get { return _BasePath._OriginalOrderedQuantity ?? (_BasePath._OriginalOrderedQuantity = new PathToField(_BasePath, Schema.T.ReceivingReport.F.OriginalOrderedQuantity));}}
					public PathToField OriginalOrderedLabor { get { return _BasePath._OriginalOrderedLabor ?? (_BasePath._OriginalOrderedLabor = new PathToField(_BasePath, Schema.T.ReceivingReport.F.OriginalOrderedLabor));}}
					public PathToField UnitCost { get { return _BasePath._UnitCost ?? (_BasePath._UnitCost = new PathToField(_BasePath, Schema.T.ReceivingReport.F.UnitCost));}}
				}
			}
			[Invariant]
			public class PathToReceivingReportLink : DBI_Path {
				/// <summary>
				/// Forwards to the referenced row's accessor, so field paths read through the link
				/// are cached on that row, not on the link.
				/// </summary>
				public PathToReceivingReportRow.FAccessor F {get{return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast relies on the base row being a PathToReceivingReportRow, which is the
				/// only type the NewPathToRow override below creates.
				/// </summary>
				public PathToReceivingReportRow PathToReferencedRow { get { return (PathToReceivingReportRow)base.PathToReferencedRow;}}
				/// <summary>
				/// Internal, so links are built inside this assembly, by a row accessor that passes
				/// its own row path and the foreign-key column.
				/// </summary>
				internal PathToReceivingReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Turns a table and a column chain into the concrete row-path type, so that
				/// members reached through this link are strongly typed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToReceivingReportRow(rootTableSchema, columns); }
				private LAccessor _L;
				/// <summary>
				/// Created on first read and then reused for the life of this link; it receives the
				/// link itself.
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			/// <summary>
			/// Holds, for a given referencing path, the row paths that reach ReceivingReport
			/// through each of its two linkable columns, Id and AccountingTransactionID.
			/// </summary>
			public class LinkToReceivingReport {
				public readonly PathToReceivingReportRow Id;
				public readonly PathToReceivingReportRow AccountingTransactionID;
				public LinkToReceivingReport(DBI_Path referencing_path) {
					// PathThroughLinkage yields a row path, which the copying constructor wraps in
					// the ReceivingReport row type.
					Id = new PathToReceivingReportRow(referencing_path.PathThroughLinkage(Schema.T.ReceivingReport.F.Id));
					AccountingTransactionID = new PathToReceivingReportRow(referencing_path.PathThroughLinkage(Schema.T.ReceivingReport.F.AccountingTransactionID));
				}
			}
			[Invariant]
			public class PathToTradeRow : DBI_PathToRow {
				/// <summary>
				/// Null until F is first read; later reads reuse it.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// The column path fields below stay null until the matching FAccessor property is
				/// first read; FAccessor writes them directly, since a nested class can reach
				/// private members of the class that contains it.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F;}}
				/// <summary>
				/// Used by PathToTradeLink.NewPathToRow with the table and the column chain that
				/// leads here.
				/// </summary>
				internal PathToTradeRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToTradeRow(DBI_Table t) : base(t) {}
				/// <summary>
				/// Wraps an existing row path; the LinkToTrade constructor uses it with the result
				/// of PathThroughLinkage.
				/// </summary>
				internal PathToTradeRow(DBI_PathToRow p) : base(p) {}
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// Back reference to the row path whose private fields act as this accessor's
					/// cache, so separate FAccessor instances for one row still share its field
					/// paths.
					/// </summary>
					private readonly PathToTradeRow _BasePath;
					public FAccessor(PathToTradeRow basePath) {_BasePath = basePath;}
					/// <summary>
					/// Same lazy create-and-store pattern as the other accessors, keyed to the
					/// Trade table's columns.
					/// </summary>
					public PathToField Id { get { return _BasePath._Id ?? (_BasePath._Id = new PathToField(_BasePath,Schema.T.Trade.F.Id));}}
					public PathToField Code { get { return _BasePath._Code ?? (_BasePath._Code = new PathToField(_BasePath,Schema.T.Trade.F.Code));}}
					public PathToField Hidden { get { return _BasePath._Hidden ?? (_BasePath._Hidden = new PathToField(_BasePath,Schema.T.Trade.F.Hidden));}}
					public PathToField Desc { get { return _BasePath._Desc ?? (_BasePath._Desc = new PathToField(_BasePath,Schema.T.Trade.F.Desc));}}
					public PathToField Comment { get { return _BasePath._Comment ?? (_BasePath._Comment = new PathToField(_BasePath,Schema.T.Trade.F.Comment));}}
				}
			}
			[Invariant]
			public class PathToTradeLink : DBI_Path {
				public PathToTradeRow.FAccessor F {get{return PathToReferencedRow.F;}}
				public PathToTradeRow PathToReferencedRow { get { return (PathToTradeRow)base.PathToReferencedRow;}}
				internal PathToTradeLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Creates a PathToTradeRow, which keeps the cast in PathToReferencedRow valid.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToTradeRow(rootTableSchema, columns); }
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			public class LinkToTrade {
				public readonly PathToTradeRow Id;
				public LinkToTrade(DBI_Path referencing_path) {
					// Trade is reached only through its Id column.
					Id = new PathToTradeRow(referencing_path.PathThroughLinkage(Schema.T.Trade.F.Id));
				}
			}
			[Invariant]
			public class PathToReceiptReportRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Typed as links rather than plain fields, so ReceiptID and
				/// AccountingTransactionID can be followed into the tables they reference.
				/// </summary>
				private PathToReceiptLink _ReceiptID;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F;}}
				internal PathToReceiptReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToReceiptReportRow(DBI_Table t) : base(t) {}
				internal PathToReceiptReportRow(DBI_PathToRow p) : base(p) {}
				[Invariant]
				public class FAccessor {
					private readonly PathToReceiptReportRow _BasePath;
					public FAccessor(PathToReceiptReportRow basePath) {_BasePath = basePath;}
					public PathToField Id { get { return _BasePath._Id ?? (_BasePath._Id = new PathToField(_BasePath,Schema.T.ReceiptReport.F.Id));}}
					/// <summary>
					/// Passes this row and the ReceiptID column, so the returned link starts at
					/// this ReceiptReport row.
					/// </summary>
					public PathToReceiptLink ReceiptID { get { return _BasePath._ReceiptID ?? (_BasePath._ReceiptID = new PathToReceiptLink(_BasePath, Schema.T.ReceiptReport.F.ReceiptID));}}
					public PathToAccountingTransactionLink AccountingTransactionID { get { return _BasePath._AccountingTransactionID ?? (_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ReceiptReport.F.AccountingTransactionID));}}
				}
			}
			[Invariant]
			public class PathToReceiptReportLink : DBI_Path {
				public PathToReceiptReportRow.FAccessor F {get{return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast holds because the override below creates only PathToReceiptReportRow
				/// instances.
				/// </summary>
				public PathToReceiptReportRow PathToReferencedRow { get { return (PathToReceiptReportRow)base.PathToReferencedRow;}}
				internal PathToReceiptReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToReceiptReportRow(rootTableSchema, columns); }
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			public class LinkToReceiptReport {
				public readonly PathToReceiptReportRow Id;
				public LinkToReceiptReport(DBI_Path referencing_path) {
					// Builds the ReceiptReport row path reached from the referencing path through
					// the Id column.
					Id = new PathToReceiptReportRow(referencing_path.PathThroughLinkage(Schema.T.ReceiptReport.F.Id));
				}
			}
			[Invariant]
			public class PathToActiveRequestAgeHistogramRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// RequestOpenDate and the three count columns are plain fields, with no links out
				/// of this table.
				/// </summary>
				private PathToField _RequestOpenDate;
				private PathToField _UnconvertedCount;
				private PathToField _ConvertedAllCompleteCount;
				private PathToField _ConvertedSomeIncompleteCount;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F;}}
				internal PathToActiveRequestAgeHistogramRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToActiveRequestAgeHistogramRow(DBI_Table t) : base(t) {}
				internal PathToActiveRequestAgeHistogramRow(DBI_PathToRow p) : base(p) {}
				[Invariant]
				public class FAccessor {
					private readonly PathToActiveRequestAgeHistogramRow _BasePath;
					public FAccessor(PathToActiveRequestAgeHistogramRow basePath) {_BasePath = basePath;}
					public PathToField Id { get { return _BasePath._Id ?? (_BasePath._Id = new PathToField(_BasePath,Schema.T.ActiveRequestAgeHistogram.F.Id));}}
					public PathToField RequestOpenDate { get { return _BasePath._RequestOpenDate ?? (_BasePath._RequestOpenDate = new PathToField(_BasePath,Schema.T.ActiveRequestAgeHistogram.F.RequestOpenDate));}}
					/// <summary>
					/// Each count column gets its own cached PathToField on the histogram row,
					/// shared by all reads through F.
					/// </summary>
					public PathToField UnconvertedCount { get { return _BasePath._UnconvertedCount ?? (_BasePath._UnconvertedCount = new PathToField(_BasePath,Schema.T.ActiveRequestAgeHistogram.F.UnconvertedCount));}}
					public PathToField ConvertedAllCompleteCount { get { return _BasePath._ConvertedAllCompleteCount ?? (_BasePath._ConvertedAllCompleteCount = new PathToField(_BasePath,Schema.T.ActiveRequestAgeHistogram.F.ConvertedAllCompleteCount));}}
					public PathToField ConvertedSomeIncompleteCount { get { return _BasePath._ConvertedSomeIncompleteCount ?? (_BasePath._ConvertedSomeIncompleteCount = new PathToField(_BasePath,Schema.T.ActiveRequestAgeHistogram.F.ConvertedSomeIncompleteCount));}}
				}
			}
			[Invariant]
			public class PathToActiveRequestAgeHistogramLink : DBI_Path {
				public PathToActiveRequestAgeHistogramRow.FAccessor F {get{return PathToReferencedRow.F;}}
				public PathToActiveRequestAgeHistogramRow PathToReferencedRow { get { return (PathToActiveRequestAgeHistogramRow)base.PathToReferencedRow;}}
				internal PathToActiveRequestAgeHistogramLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Keeps the typed row for histogram links consistent with the cast in
				/// PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToActiveRequestAgeHistogramRow(rootTableSchema, columns); }
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			public class LinkToActiveRequestAgeHistogram {
				public readonly PathToActiveRequestAgeHistogramRow Id;
				public LinkToActiveRequestAgeHistogram(DBI_Path referencing_path) {
					// The histogram is reachable only through its Id column.
					Id = new PathToActiveRequestAgeHistogramRow(referencing_path.PathThroughLinkage(Schema.T.ActiveRequestAgeHistogram.F.Id));
				}
			}
			[Invariant]
			public class PathToRequestedWorkOrderRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Both cached links stay null until first read and are then reused.
				/// </summary>
				private PathToRequestLink _RequestID;
				private PathToWorkOrderLink _WorkOrderID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F;}}
				internal PathToRequestedWorkOrderRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToRequestedWorkOrderRow(DBI_Table t) : base(t) {}
				internal PathToRequestedWorkOrderRow(DBI_PathToRow p) : base(p) {}
				[Invariant]
				public class FAccessor {
					private readonly PathToRequestedWorkOrderRow _BasePath;
					public FAccessor(PathToRequestedWorkOrderRow basePath) {_BasePath = basePath;}
					public PathToField Id { get { return _BasePath._Id ?? (_BasePath._Id = new PathToField(_BasePath,Schema.T.RequestedWorkOrder.F.Id));}}
					/// <summary>
					/// Returns a link so callers can continue from a requested work order into the
					/// request table's fields.
					/// </summary>
					public PathToRequestLink RequestID { get { return _BasePath._RequestID ?? (_BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.RequestedWorkOrder.F.RequestID));}}
					/// <summary>
					/// Same for the work order side; each of the two links is cached separately on
					/// this row.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID { get { return _BasePath._WorkOrderID ?? (_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.RequestedWorkOrder.F.WorkOrderID));}}
				}
			}
			[Invariant]
			public class PathToRequestedWorkOrderLink : DBI_Path {
				public PathToRequestedWorkOrderRow.FAccessor F {get{return PathToReferencedRow.F;}}
				public PathToRequestedWorkOrderRow PathToReferencedRow { get { return (PathToRequestedWorkOrderRow)base.PathToReferencedRow;}}
				internal PathToRequestedWorkOrderLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Creates a PathToRequestedWorkOrderRow so the typed F and PathToReferencedRow
				/// work through the link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToRequestedWorkOrderRow(rootTableSchema, columns); }
				private LAccessor _L;
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			public class LinkToRequestedWorkOrder {
				public readonly PathToRequestedWorkOrderRow Id;
				public LinkToRequestedWorkOrder(DBI_Path referencing_path) {
					// Wraps the row path reached from the referencing path through the Id column.
					Id = new PathToRequestedWorkOrderRow(referencing_path.PathThroughLinkage(Schema.T.RequestedWorkOrder.F.Id));
				}
			}
			[Invariant]
			public class PathToActiveRequestorRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// ContactID and RequestorID are both foreign-key links, so this row connects to
				/// two other tables.
				/// </summary>
				private PathToContactLink _ContactID;
				private PathToRequestorLink _RequestorID;
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F;}}
				internal PathToActiveRequestorRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToActiveRequestorRow(DBI_Table t) : base(t) {}
				internal PathToActiveRequestorRow(DBI_PathToRow p) : base(p) {}
				[Invariant]
				public class FAccessor {
					private readonly PathToActiveRequestorRow _BasePath;
					public FAccessor(PathToActiveRequestorRow basePath) {_BasePath = basePath;}
					public PathToField Id { get { return _BasePath._Id ?? (_BasePath._Id = new PathToField(_BasePath,Schema.T.ActiveRequestor.F.Id));}}
					/// <summary>
					/// On first read, creates a PathToContactLink from this row and the ContactID
					/// column and stores it; later reads return the stored link.
					/// </summary>
					public PathToContactLink ContactID { get { return _BasePath._ContactID ?? (_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.ActiveRequestor.F.ContactID));}}
					/// <summary>
					/// Same pattern for RequestorID, whose link carries its own L accessor and a
					/// typed F for the requestor row.
					/// </summary>
					public PathToRequestorLink RequestorID { get { return _BasePath._RequestorID ?? (_BasePath._RequestorID = new PathToRequestorLink(_BasePath, Schema.T.ActiveRequestor.F.RequestorID));}}
				}
			}
			[Invariant]
			public class PathToActiveRequestorLink : DBI_Path {
				public PathToActiveRequestorRow.FAccessor F {get{return PathToReferencedRow.F;}}
				/// <summary>
				/// Relies on NewPathToRow below, which always creates a PathToActiveRequestorRow.
				/// </summary>
				public PathToActiveRequestorRow PathToReferencedRow { get { return (PathToActiveRequestorRow)base.PathToReferencedRow;}}
				internal PathToActiveRequestorLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { return new PathToActiveRequestorRow(rootTableSchema, columns); }
				private LAccessor _L;
				/// <summary>
				/// One L per link, created on first read and then reused.
				/// </summary>
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L;}}
			}
			public partial class LinkToActiveRequestor {
				/// <summary>
				/// Being readonly, this field can be assigned only by a constructor of this partial
				/// class.
				/// </summary>
				public readonly PathToActiveRequestorRow Id;
			}
		}
	}
}
