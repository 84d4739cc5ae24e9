namespace Dalsavik.TelvaLix.Database
{
	using System.Linq.Expressions;
	using System.Xml.Serialization;

	using ADOI=System.Data.IDataParameter;
	using ADODB=System.Data.Common;
	using ADP=System.Data.SqlClient;

	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using DBI=Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.Database.Layout;

	public partial class dsMB : XAFDataSet
	{
		public partial class PathClass
		{
			public class LinkToWorkOrderStateHistoryStatus
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToWorkOrderStateHistoryStatusRow Id;
				public LinkToWorkOrderStateHistoryStatus(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The referencing path must link to WorkOrderStateHistoryStatus. The row path
					// is built from the linkage through that table's Id column.
					Id=new PathToWorkOrderStateHistoryStatusRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderStateHistoryStatus.F.Id));
				}
			}

			[Invariant]
			public class PathToAssignedWorkOrderCountsByPriorityRow : DBI.DBI_PathToRow
			{
				[Invariant]
				public class FAccessor
				{
					readonly PathToAssignedWorkOrderCountsByPriorityRow _BasePath;
					public FAccessor(PathToAssignedWorkOrderCountsByPriorityRow basePath) {
						_BasePath=basePath;
					}

					/// <summary>The path to the named data element.</summary>
					public PathToField Id {
						get {
							// The first read stores the new path in the owning row path's _Id
							// field, and every later read returns that same instance. Code that
							// compares field paths by reference can rely on this, but only within
							// one row path. Each row path keeps its own cache.
							if (_BasePath._Id == null)
								_BasePath._Id=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
						get {
							// This column is exposed as a link rather than a plain field, so
							// callers can keep navigating into the assignee row. It is cached in
							// the same way as the plain fields.
							if (_BasePath._WorkOrderAssigneeID == null)
								_BasePath._WorkOrderAssigneeID=new PathToWorkOrderAssigneeLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderAssigneeID);
							return _BasePath._WorkOrderAssigneeID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToWorkOrderPriorityLink WorkOrderPriorityID {
						get {
							// This is a link to the priority table. Its F forwards to a
							// PathToWorkOrderPriorityRow, so WorkOrderPriorityID.F.Rank reaches
							// the priority's rank through this row.
							if (_BasePath._WorkOrderPriorityID == null)
								_BasePath._WorkOrderPriorityID=new PathToWorkOrderPriorityLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderPriorityID);
							return _BasePath._WorkOrderPriorityID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField WorkOrderCount {
						get {
							if (_BasePath._WorkOrderCount == null)
								_BasePath._WorkOrderCount=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.WorkOrderCount);
							return _BasePath._WorkOrderCount;
						}
					}
				}
				FAccessor _F;
				public FAccessor F {
					get {
						// One accessor is created per row path on first use and then reused. The
						// accessor itself holds no cache; it writes into this row path's
						// underscore fields.
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				/// <summary>The path to the named data element.</summary>
				PathToField _Id;
				/// <summary>The path to the named data element.</summary>
				PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				/// <summary>The path to the named data element.</summary>
				PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				/// <summary>The path to the named data element.</summary>
				PathToField _WorkOrderCount;

				/// <summary>
				/// This takes a table plus a column list, which is the form NewPathToRow uses when
				/// a link resolves to this table.
				/// </summary>
				internal PathToAssignedWorkOrderCountsByPriorityRow(DBI.DBI_Table t, DBI.DBI_Column[] cols)
					: base(t,cols)
				{
				}
				/// <summary>
				/// This form starts from the table alone.
				/// </summary>
				internal PathToAssignedWorkOrderCountsByPriorityRow(DBI.DBI_Table t)
					: base(t)
				{
				}
				/// <summary>
				/// This form wraps an existing row path, as the LinkTo classes do with the result
				/// of PathThroughLinkage.
				/// </summary>
				internal PathToAssignedWorkOrderCountsByPriorityRow(DBI.DBI_PathToRow p)
					: base(p)
				{
				}
			}
			[Invariant]
			public class PathToAssignedWorkOrderCountsByPriorityLink : DBI.DBI_Path
			{
				LAccessor _L;
				public LAccessor L {
					get {
						// Like F on row paths, the link accessor is created once per link path and
						// reused on later reads.
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This forwards to the referenced row's accessor, so reaching a field through the
				/// link or through PathToReferencedRow gives the same cached field paths.
				/// </summary>
				public PathToAssignedWorkOrderCountsByPriorityRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToAssignedWorkOrderCountsByPriorityRow PathToReferencedRow {
					get {
						// The cast succeeds only while the row path held by the base is a
						// PathToAssignedWorkOrderCountsByPriorityRow. NewPathToRow below returns
						// that type, so both must change together or this getter throws
						// InvalidCastException.
						return (PathToAssignedWorkOrderCountsByPriorityRow)base.PathToReferencedRow;
					}
				}
				internal PathToAssignedWorkOrderCountsByPriorityLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath,c)
				{
				}
				/// <summary>
				/// Returns the typed row class so that the cast in PathToReferencedRow holds.
				/// Returning the plain base row type here would break that cast.
				/// </summary>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns)
				{
					return new PathToAssignedWorkOrderCountsByPriorityRow(rootTableSchema,columns);
				}
			}
			public class LinkToAssignedWorkOrderCountsByPriority
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToAssignedWorkOrderCountsByPriorityRow Id;
				/// <summary>
				/// Builds the Id row path by passing the referencing path through the linkage on
				/// the target table's Id column. The referencing path must therefore be one that
				/// links to AssignedWorkOrderCountsByPriority.
				/// </summary>
				public LinkToAssignedWorkOrderCountsByPriority(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					Id=new PathToAssignedWorkOrderCountsByPriorityRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderCountsByPriority.F.Id));
				}
			}

			/// <summary>
			/// This typed row path covers the WorkOrderPriority table. Each column gets a lazily
			/// created, cached field path.
			/// </summary>
			[Invariant]
			public class PathToWorkOrderPriorityRow : DBI.DBI_PathToRow
			{
				[Invariant]
				public class FAccessor
				{
					readonly PathToWorkOrderPriorityRow _BasePath;
					public FAccessor(PathToWorkOrderPriorityRow basePath) {
						_BasePath=basePath;
					}

					/// <summary>The path to the named data element.</summary>
					public PathToField Id {
						get {
							// The field path is created on first access and kept on the row path,
							// so later reads return the same object.
							if (_BasePath._Id == null)
								_BasePath._Id=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Code);
							return _BasePath._Code;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Desc);
							return _BasePath._Desc;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Comment);
							return _BasePath._Comment;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField Rank {
						get {
							if (_BasePath._Rank == null)
								_BasePath._Rank=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Rank);
							return _BasePath._Rank;
						}
					}
				}
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				/// <summary>The path to the named data element.</summary>
				PathToField _Id;
				/// <summary>The path to the named data element.</summary>
				PathToField _Code;
				/// <summary>The path to the named data element.</summary>
				PathToField _Hidden;
				/// <summary>The path to the named data element.</summary>
				PathToField _Desc;
				/// <summary>The path to the named data element.</summary>
				PathToField _Comment;
				/// <summary>The path to the named data element.</summary>
				PathToField _Rank;

				internal PathToWorkOrderPriorityRow(DBI.DBI_Table t, DBI.DBI_Column[] cols)
					: base(t,cols)
				{
				}
				internal PathToWorkOrderPriorityRow(DBI.DBI_Table t)
					: base(t)
				{
				}
				internal PathToWorkOrderPriorityRow(DBI.DBI_PathToRow p)
					: base(p)
				{
				}
			}
			[Invariant]
			public class PathToWorkOrderPriorityLink : DBI.DBI_Path
			{
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This forwards to the referenced priority row, so it shares that row's field
				/// cache.
				/// </summary>
				public PathToWorkOrderPriorityRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToWorkOrderPriorityRow PathToReferencedRow {
					get {
						// This cast depends on NewPathToRow below returning
						// PathToWorkOrderPriorityRow.
						return (PathToWorkOrderPriorityRow)base.PathToReferencedRow;
					}
				}
				internal PathToWorkOrderPriorityLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath,c)
				{
				}
				/// <summary>
				/// Returns the typed priority row path that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns)
				{
					return new PathToWorkOrderPriorityRow(rootTableSchema,columns);
				}
			}
			public class LinkToWorkOrderPriority
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToWorkOrderPriorityRow Id;
				public LinkToWorkOrderPriority(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The referencing path must link to WorkOrderPriority. The row path is built
					// through that table's Id column.
					Id=new PathToWorkOrderPriorityRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderPriority.F.Id));
				}
			}

			/// <summary>
			/// This typed row path covers AssignedWorkOrderEndDateHistogram. Only the assignee
			/// column is a link; the date and the four count columns are plain fields.
			/// </summary>
			[Invariant]
			public class PathToAssignedWorkOrderEndDateHistogramRow : DBI.DBI_PathToRow
			{
				[Invariant]
				public class FAccessor
				{
					readonly PathToAssignedWorkOrderEndDateHistogramRow _BasePath;
					public FAccessor(PathToAssignedWorkOrderEndDateHistogramRow basePath) {
						_BasePath=basePath;
					}

					/// <summary>The path to the named data element.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
						get {
							// The assignee column is a link, so navigation can continue into the
							// assignee row. It is cached on first access.
							if (_BasePath._WorkOrderAssigneeID == null)
								_BasePath._WorkOrderAssigneeID=new PathToWorkOrderAssigneeLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.WorkOrderAssigneeID);
							return _BasePath._WorkOrderAssigneeID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField WorkEndDate {
						get {
							// Each plain field is created once and cached on this row path.
							if (_BasePath._WorkEndDate == null)
								_BasePath._WorkEndDate=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.WorkEndDate);
							return _BasePath._WorkEndDate;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField PMWorkOrderCount {
						get {
							if (_BasePath._PMWorkOrderCount == null)
								_BasePath._PMWorkOrderCount=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.PMWorkOrderCount);
							return _BasePath._PMWorkOrderCount;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField CMWorkOrderCount {
						get {
							if (_BasePath._CMWorkOrderCount == null)
								_BasePath._CMWorkOrderCount=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.CMWorkOrderCount);
							return _BasePath._CMWorkOrderCount;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField RequestedPMWorkOrderCount {
						get {
							if (_BasePath._RequestedPMWorkOrderCount == null)
								_BasePath._RequestedPMWorkOrderCount=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount);
							return _BasePath._RequestedPMWorkOrderCount;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField RequestedCMWorkOrderCount {
						get {
							if (_BasePath._RequestedCMWorkOrderCount == null)
								_BasePath._RequestedCMWorkOrderCount=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount);
							return _BasePath._RequestedCMWorkOrderCount;
						}
					}
				}
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				/// <summary>The path to the named data element.</summary>
				PathToField _Id;
				/// <summary>The path to the named data element.</summary>
				PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
				/// <summary>The path to the named data element.</summary>
				PathToField _WorkEndDate;
				/// <summary>The path to the named data element.</summary>
				PathToField _PMWorkOrderCount;
				/// <summary>The path to the named data element.</summary>
				PathToField _CMWorkOrderCount;
				/// <summary>The path to the named data element.</summary>
				PathToField _RequestedPMWorkOrderCount;
				/// <summary>The path to the named data element.</summary>
				PathToField _RequestedCMWorkOrderCount;

				internal PathToAssignedWorkOrderEndDateHistogramRow(DBI.DBI_Table t, DBI.DBI_Column[] cols)
					: base(t,cols)
				{
				}
				internal PathToAssignedWorkOrderEndDateHistogramRow(DBI.DBI_Table t)
					: base(t)
				{
				}
				internal PathToAssignedWorkOrderEndDateHistogramRow(DBI.DBI_PathToRow p)
					: base(p)
				{
				}
			}
			[Invariant]
			public class PathToAssignedWorkOrderEndDateHistogramLink : DBI.DBI_Path
			{
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This forwards to the referenced histogram row, so it shares that row's cache.
				/// </summary>
				public PathToAssignedWorkOrderEndDateHistogramRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToAssignedWorkOrderEndDateHistogramRow PathToReferencedRow {
					get {
						// This cast depends on NewPathToRow below returning the histogram row
						// type.
						return (PathToAssignedWorkOrderEndDateHistogramRow)base.PathToReferencedRow;
					}
				}
				internal PathToAssignedWorkOrderEndDateHistogramLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath,c)
				{
				}
				/// <summary>
				/// Returns the typed row path that the cast in PathToReferencedRow expects.
				/// </summary>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns)
				{
					return new PathToAssignedWorkOrderEndDateHistogramRow(rootTableSchema,columns);
				}
			}
			public class LinkToAssignedWorkOrderEndDateHistogram
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToAssignedWorkOrderEndDateHistogramRow Id;
				public LinkToAssignedWorkOrderEndDateHistogram(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The referencing path must link to AssignedWorkOrderEndDateHistogram. The row
					// path is built through that table's Id column.
					Id=new PathToAssignedWorkOrderEndDateHistogramRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.AssignedWorkOrderEndDateHistogram.F.Id));
				}
			}

			/// <summary>
			/// This typed row path covers ChargebackFormReport. Both of its non-Id columns are
			/// links, to the chargeback and to the chargeback line.
			/// </summary>
			[Invariant]
			public class PathToChargebackFormReportRow : DBI.DBI_PathToRow
			{
				[Invariant]
				public class FAccessor
				{
					readonly PathToChargebackFormReportRow _BasePath;
					public FAccessor(PathToChargebackFormReportRow basePath) {
						_BasePath=basePath;
					}

					/// <summary>The path to the named data element.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackFormReport.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToChargebackLink ChargebackID {
						get {
							// The chargeback column is a link, so it can be followed into the
							// chargeback row. It is cached on first access.
							if (_BasePath._ChargebackID == null)
								_BasePath._ChargebackID=new PathToChargebackLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackID);
							return _BasePath._ChargebackID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToChargebackLineLink ChargebackLineID {
						get {
							// The chargeback line column is also a link. It is cached separately
							// from ChargebackID.
							if (_BasePath._ChargebackLineID == null)
								_BasePath._ChargebackLineID=new PathToChargebackLineLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackFormReport.F.ChargebackLineID);
							return _BasePath._ChargebackLineID;
						}
					}
				}
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				/// <summary>The path to the named data element.</summary>
				PathToField _Id;
				/// <summary>The path to the named data element.</summary>
				PathToChargebackLink _ChargebackID;
				/// <summary>The path to the named data element.</summary>
				PathToChargebackLineLink _ChargebackLineID;

				internal PathToChargebackFormReportRow(DBI.DBI_Table t, DBI.DBI_Column[] cols)
					: base(t,cols)
				{
				}
				internal PathToChargebackFormReportRow(DBI.DBI_Table t)
					: base(t)
				{
				}
				internal PathToChargebackFormReportRow(DBI.DBI_PathToRow p)
					: base(p)
				{
				}
			}
			[Invariant]
			public class PathToChargebackFormReportLink : DBI.DBI_Path
			{
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This forwards to the referenced report row and shares its cache.
				/// </summary>
				public PathToChargebackFormReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToChargebackFormReportRow PathToReferencedRow {
					get {
						// This cast depends on NewPathToRow below returning
						// PathToChargebackFormReportRow.
						return (PathToChargebackFormReportRow)base.PathToReferencedRow;
					}
				}
				internal PathToChargebackFormReportLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath,c)
				{
				}
				/// <summary>
				/// Returns the typed row path that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns)
				{
					return new PathToChargebackFormReportRow(rootTableSchema,columns);
				}
			}
			public class LinkToChargebackFormReport
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToChargebackFormReportRow Id;
				public LinkToChargebackFormReport(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The referencing path must link to ChargebackFormReport, and the path goes
					// through that table's Id column.
					Id=new PathToChargebackFormReportRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackFormReport.F.Id));
				}
			}

			/// <summary>
			/// This typed row path covers ChargebackActivity. ParentID and TableEnum are plain
			/// fields here, not links, so they cannot be navigated further. AccountingTransactionID
			/// and ChargebackID are links.
			/// </summary>
			[Invariant]
			public class PathToChargebackActivityRow : DBI.DBI_PathToRow
			{
				[Invariant]
				public class FAccessor
				{
					readonly PathToChargebackActivityRow _BasePath;
					public FAccessor(PathToChargebackActivityRow basePath) {
						_BasePath=basePath;
					}

					/// <summary>The path to the named data element.</summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null)
								_BasePath._TableEnum=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							// The accounting transaction column is a link, so it can be followed
							// into the transaction row. It is cached on first access.
							if (_BasePath._AccountingTransactionID == null)
								_BasePath._AccountingTransactionID=new PathToAccountingTransactionLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.AccountingTransactionID);
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToField ParentID {
						get {
							// ParentID is exposed as a plain field, so this path ends at the value
							// and does not reach a parent row.
							if (_BasePath._ParentID == null)
								_BasePath._ParentID=new PathToField(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.ParentID);
							return _BasePath._ParentID;
						}
					}
					/// <summary>The path to the named data element.</summary>
					public PathToChargebackLink ChargebackID {
						get {
							// The chargeback column is a link to the chargeback row. It is cached
							// like the other fields.
							if (_BasePath._ChargebackID == null)
								_BasePath._ChargebackID=new PathToChargebackLink(_BasePath,global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.ChargebackID);
							return _BasePath._ChargebackID;
						}
					}
				}
				FAccessor _F;
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}

				/// <summary>The path to the named data element.</summary>
				PathToField _Id;
				/// <summary>The path to the named data element.</summary>
				PathToField _TableEnum;
				/// <summary>The path to the named data element.</summary>
				PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>The path to the named data element.</summary>
				PathToField _ParentID;
				/// <summary>The path to the named data element.</summary>
				PathToChargebackLink _ChargebackID;

				internal PathToChargebackActivityRow(DBI.DBI_Table t, DBI.DBI_Column[] cols)
					: base(t,cols)
				{
				}
				internal PathToChargebackActivityRow(DBI.DBI_Table t)
					: base(t)
				{
				}
				internal PathToChargebackActivityRow(DBI.DBI_PathToRow p)
					: base(p)
				{
				}
			}
			[Invariant]
			public class PathToChargebackActivityLink : DBI.DBI_Path
			{
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// This forwards to the referenced activity row and shares its cache.
				/// </summary>
				public PathToChargebackActivityRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToChargebackActivityRow PathToReferencedRow {
					get {
						// This cast depends on NewPathToRow below returning
						// PathToChargebackActivityRow.
						return (PathToChargebackActivityRow)base.PathToReferencedRow;
					}
				}
				internal PathToChargebackActivityLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath,c)
				{
				}
				/// <summary>
				/// Returns the typed row path that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns)
				{
					return new PathToChargebackActivityRow(rootTableSchema,columns);
				}
			}
			public class LinkToChargebackActivity
			{
				///<summary>The path to the row containing the referenced Id field in path form.</summary>
				public readonly PathToChargebackActivityRow Id;
				public LinkToChargebackActivity(Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The referencing path must link to ChargebackActivity, and the path goes
					// through that table's Id column.
					Id=new PathToChargebackActivityRow(referencing_path.PathThroughLinkage(global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.ChargebackActivity.F.Id));
				}
			}
		}
	}
}
