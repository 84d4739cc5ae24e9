using Dalsavik.Libraries.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using System.Runtime.CompilerServices;
using Dalsavik.Libraries.Xml;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : XAFDataSet
	{
		/// <summary>
		/// A class whose instances are untyped PathToXXXXRow objects, plus Link... classes to describe the foreign key attributes from rows to other tables
		/// </summary>
		public partial class PathClass
		{
			public partial class PathToCommittedPMGenerationDetailAndPMGenerationBatchLink : DBI_Path
			{
				/// <summary>
				/// This hands back the referenced row's own accessor, so its cached field paths are
				/// shared by the link and by the row.
				/// </summary>
				public new PathToCommittedPMGenerationDetailAndPMGenerationBatchRow.FAccessor F {get {return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast holds only because NewPathToRow below always builds this row type for
				/// the base class.
				/// </summary>
				public new PathToCommittedPMGenerationDetailAndPMGenerationBatchRow PathToReferencedRow {get {return (PathToCommittedPMGenerationDetailAndPMGenerationBatchRow)base.PathToReferencedRow;}}
				internal PathToCommittedPMGenerationDetailAndPMGenerationBatchLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// The base class calls this factory to build the row path that PathToReferencedRow
				/// returns. It must return
				/// PathToCommittedPMGenerationDetailAndPMGenerationBatchRow, or the cast in
				/// PathToReferencedRow fails at run time.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {return new PathToCommittedPMGenerationDetailAndPMGenerationBatchRow(rootTableSchema, columns);}
			} // End of class PathToCommittedPMGenerationDetailAndPMGenerationBatchLink
			/// <summary>
			/// NB: This class is not intended for public use; use parts of PathToCommittedPMGenerationDetailAndPMGenerationBatchRow instead
			/// </summary>
			public class LinkToCommittedPMGenerationDetailAndPMGenerationBatch
			{
				public readonly PathToCommittedPMGenerationDetailAndPMGenerationBatchRow Id;
				public LinkToCommittedPMGenerationDetailAndPMGenerationBatch(DBI_Path referencing_path)
				{
					// This path is taken through the Id column of the linked table. Id is
					// readonly, so one instance always points at the same row path.
					Id=new PathToCommittedPMGenerationDetailAndPMGenerationBatchRow(referencing_path.PathThroughLinkage(Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.Id));
				}
			}
		} // End of class PathClass
		public partial class PathClass
		{
			/// <summary>
			/// This is a typed path to a CommittedPMGenerationDetailAndBatches row. The three
			/// constructors accept a table, a table plus the columns followed from a root, or an
			/// existing row path, and each passes its arguments unchanged to the base.
			/// </summary>
			[Invariant] public class PathToCommittedPMGenerationDetailAndBatchesRow : DBI_PathToRow
			{
				internal PathToCommittedPMGenerationDetailAndBatchesRow(DBI_Table t, DBI_Column[] cols) : base(t,cols) {}
				internal PathToCommittedPMGenerationDetailAndBatchesRow(DBI_Table t) : base(t) {}
				internal PathToCommittedPMGenerationDetailAndBatchesRow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// These fields cache the paths handed out by FAccessor. They stay null until the
				/// matching member is first read, and after that the same object is returned each
				/// time.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToCommittedPMGenerationDetailAndPMGenerationBatchLink _FilterID;
				private PathToCommittedPMGenerationDetailAndPMGenerationBatchLink _DisplayID;
				/// <summary>
				/// An untyped class that provides easy member access that leads to PathToField objects or further Paths to classes for that field
				/// </summary>
				[Invariant] public class FAccessor
				{
					/// <summary>
					/// The accessor keeps no cache of its own; every member stores its path on
					/// _BasePath. Two accessors built over the same row path therefore share one
					/// set of cached paths.
					/// </summary>
					public FAccessor(PathToCommittedPMGenerationDetailAndBatchesRow basePath) {_BasePath=basePath;}
					readonly PathToCommittedPMGenerationDetailAndBatchesRow _BasePath;
					/// <summary>
					/// A field path is built on first read and reused afterwards, so callers can
					/// compare the returned paths by reference.
					/// </summary>
					public PathToField Id {get {if (_BasePath._Id==null) _BasePath._Id=new PathToField(_BasePath,Schema.T.CommittedPMGenerationDetailAndBatches.F.Id);return _BasePath._Id;}}
					/// <summary>
					/// This path leads to a PathToCommittedPMGenerationDetailAndPMGenerationBatchRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToCommittedPMGenerationDetailAndPMGenerationBatchLink FilterID {get {if (_BasePath._FilterID==null) _BasePath._FilterID=new PathToCommittedPMGenerationDetailAndPMGenerationBatchLink(_BasePath,Schema.T.CommittedPMGenerationDetailAndBatches.F.FilterID);return _BasePath._FilterID;}}
					/// <summary>
					/// This path leads to a PathToCommittedPMGenerationDetailAndPMGenerationBatchRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToCommittedPMGenerationDetailAndPMGenerationBatchLink DisplayID {get {if (_BasePath._DisplayID==null) _BasePath._DisplayID=new PathToCommittedPMGenerationDetailAndPMGenerationBatchLink(_BasePath,Schema.T.CommittedPMGenerationDetailAndBatches.F.DisplayID);return _BasePath._DisplayID;}}
				} // End of class FAccessor
				/// <summary>
				/// The accessor itself is made on first use and then kept, so F always returns the
				/// same instance for this path.
				/// </summary>
				public FAccessor F {get {if (_F==null) _F=new FAccessor(this);return _F;}}
			} // End of class PathToCommittedPMGenerationDetailAndBatchesRow
		} // End of class PathClass
		public partial class PathClass
		{
			/// <summary>
			/// This link path follows a foreign key column into
			/// CommittedPMGenerationDetailAndBatches. Typed field access through F goes to the
			/// referenced row, and L is a separate lazily made accessor.
			/// </summary>
			[Invariant] public class PathToCommittedPMGenerationDetailAndBatchesLink : DBI_Path
			{
				public new PathToCommittedPMGenerationDetailAndBatchesRow.FAccessor F {get {return PathToReferencedRow.F;}}
				public new PathToCommittedPMGenerationDetailAndBatchesRow PathToReferencedRow {get {return (PathToCommittedPMGenerationDetailAndBatchesRow)base.PathToReferencedRow;}}
				internal PathToCommittedPMGenerationDetailAndBatchesLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// The factory must return PathToCommittedPMGenerationDetailAndBatchesRow so the
				/// cast in PathToReferencedRow succeeds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {return new PathToCommittedPMGenerationDetailAndBatchesRow(rootTableSchema, columns);}
				private LAccessor _L_Field;
				/// <summary>
				/// LAccessor is created with this link on first read and cached in _L_Field, so
				/// later reads return the same object.
				/// </summary>
				public LAccessor L {get {if (_L_Field==null) _L_Field=new LAccessor(this);return _L_Field;}}
			} // End of class PathToCommittedPMGenerationDetailAndBatchesLink
			/// <summary>
			/// NB: This class is not intended for public use; use parts of PathToCommittedPMGenerationDetailAndBatchesRow instead
			/// </summary>
			public class LinkToCommittedPMGenerationDetailAndBatches
			{
				public readonly PathToCommittedPMGenerationDetailAndBatchesRow Id;
				public LinkToCommittedPMGenerationDetailAndBatches(DBI_Path referencing_path)
				{
					// This follows the referencing path through this table's Id column. Both the
					// FilterID and DisplayID columns point at the same target table type, so
					// either one can be the referencing path.
					Id=new PathToCommittedPMGenerationDetailAndBatchesRow(referencing_path.PathThroughLinkage(Schema.T.CommittedPMGenerationDetailAndBatches.F.Id));
				}
			}
		} // End of class PathClass
		public partial class PathClass
		{
			/// <summary>
			/// This is a typed path to a MaintenanceForecastReport row. Plain fields such as
			/// Subject and WorkStartDate produce a PathToField, while foreign key columns produce
			/// link paths that can be followed further.
			/// </summary>
			[Invariant] public class PathToMaintenanceForecastReportRow : DBI_PathToRow
			{
				internal PathToMaintenanceForecastReportRow(DBI_Table t, DBI_Column[] cols) : base(t,cols) {}
				internal PathToMaintenanceForecastReportRow(DBI_Table t) : base(t) {}
				internal PathToMaintenanceForecastReportRow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// Every field and link path is created lazily and cached here, one slot per
				/// column. A new column needs both a slot and an accessor member that writes to it.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _PMGenerationDetailType;
				private PathToPMGenerationBatchLink _PMGenerationBatchID;
				private PathToScheduleLink _ScheduleID;
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToField _Subject;
				private PathToWorkCategoryLink _WorkCategoryID;
				private PathToAccessCodeLink _AccessCodeID;
				private PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private PathToProjectLink _ProjectID;
				private PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				private PathToWorkOrderStateHistoryLink _WorkOrderCurrentStateID;
				private PathToLocationLink _UnitLocationID;
				private PathToField _WorkStartDate;
				/// <summary>
				/// An untyped class that provides easy member access that leads to PathToField objects or further Paths to classes for that field
				/// </summary>
				[Invariant] public class FAccessor
				{
					/// <summary>
					/// The cache lives on _BasePath, not on this accessor, so that repeated F reads
					/// share the same paths.
					/// </summary>
					public FAccessor(PathToMaintenanceForecastReportRow basePath) {_BasePath=basePath;}
					readonly PathToMaintenanceForecastReportRow _BasePath;
					/// <summary>
					/// Each member tests its own slot for null, builds the path once against the
					/// MaintenanceForecastReport schema column, and returns the stored object after
					/// that.
					/// </summary>
					public PathToField Id {get {if (_BasePath._Id==null) _BasePath._Id=new PathToField(_BasePath,Schema.T.MaintenanceForecastReport.F.Id);return _BasePath._Id;}}
					public PathToField PMGenerationDetailType {get {if (_BasePath._PMGenerationDetailType==null) _BasePath._PMGenerationDetailType=new PathToField(_BasePath,Schema.T.MaintenanceForecastReport.F.PMGenerationDetailType);return _BasePath._PMGenerationDetailType;}}
					/// <summary>
					/// This path leads to a PathToPMGenerationBatchRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToPMGenerationBatchLink PMGenerationBatchID {get {if (_BasePath._PMGenerationBatchID==null) _BasePath._PMGenerationBatchID=new PathToPMGenerationBatchLink(_BasePath,Schema.T.MaintenanceForecastReport.F.PMGenerationBatchID);return _BasePath._PMGenerationBatchID;}}
					/// <summary>
					/// This path leads to a PathToScheduleRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToScheduleLink ScheduleID {get {if (_BasePath._ScheduleID==null) _BasePath._ScheduleID=new PathToScheduleLink(_BasePath,Schema.T.MaintenanceForecastReport.F.ScheduleID);return _BasePath._ScheduleID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderTemplateRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {get {if (_BasePath._WorkOrderTemplateID==null) _BasePath._WorkOrderTemplateID=new PathToWorkOrderTemplateLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkOrderTemplateID);return _BasePath._WorkOrderTemplateID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID {get {if (_BasePath._WorkOrderID==null) _BasePath._WorkOrderID=new PathToWorkOrderLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkOrderID);return _BasePath._WorkOrderID;}}
					public PathToField Subject {get {if (_BasePath._Subject==null) _BasePath._Subject=new PathToField(_BasePath,Schema.T.MaintenanceForecastReport.F.Subject);return _BasePath._Subject;}}
					/// <summary>
					/// This path leads to a PathToWorkCategoryRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkCategoryLink WorkCategoryID {get {if (_BasePath._WorkCategoryID==null) _BasePath._WorkCategoryID=new PathToWorkCategoryLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkCategoryID);return _BasePath._WorkCategoryID;}}
					/// <summary>
					/// This path leads to a PathToAccessCodeRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToAccessCodeLink AccessCodeID {get {if (_BasePath._AccessCodeID==null) _BasePath._AccessCodeID=new PathToAccessCodeLink(_BasePath,Schema.T.MaintenanceForecastReport.F.AccessCodeID);return _BasePath._AccessCodeID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderExpenseModelRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {get {if (_BasePath._WorkOrderExpenseModelID==null) _BasePath._WorkOrderExpenseModelID=new PathToWorkOrderExpenseModelLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkOrderExpenseModelID);return _BasePath._WorkOrderExpenseModelID;}}
					/// <summary>
					/// This path leads to a PathToProjectRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToProjectLink ProjectID {get {if (_BasePath._ProjectID==null) _BasePath._ProjectID=new PathToProjectLink(_BasePath,Schema.T.MaintenanceForecastReport.F.ProjectID);return _BasePath._ProjectID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderPriorityRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderPriorityLink WorkOrderPriorityID {get {if (_BasePath._WorkOrderPriorityID==null) _BasePath._WorkOrderPriorityID=new PathToWorkOrderPriorityLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkOrderPriorityID);return _BasePath._WorkOrderPriorityID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderStateHistoryRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderStateHistoryLink WorkOrderCurrentStateID {get {if (_BasePath._WorkOrderCurrentStateID==null) _BasePath._WorkOrderCurrentStateID=new PathToWorkOrderStateHistoryLink(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkOrderCurrentStateID);return _BasePath._WorkOrderCurrentStateID;}}
					/// <summary>
					/// This path leads to a PathToLocationRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToLocationLink UnitLocationID {get {if (_BasePath._UnitLocationID==null) _BasePath._UnitLocationID=new PathToLocationLink(_BasePath,Schema.T.MaintenanceForecastReport.F.UnitLocationID);return _BasePath._UnitLocationID;}}
					public PathToField WorkStartDate {get {if (_BasePath._WorkStartDate==null) _BasePath._WorkStartDate=new PathToField(_BasePath,Schema.T.MaintenanceForecastReport.F.WorkStartDate);return _BasePath._WorkStartDate;}}
				} // End of class FAccessor
				/// <summary>
				/// F is made once per row path, and it reaches the per-column caches above.
				/// </summary>
				public FAccessor F {get {if (_F==null) _F=new FAccessor(this);return _F;}}
			} // End of class PathToMaintenanceForecastReportRow
		} // End of class PathClass
		public partial class PathClass
		{
			[Invariant] public class PathToMaintenanceForecastReportLink : DBI_Path
			{
				public new PathToMaintenanceForecastReportRow.FAccessor F {get {return PathToReferencedRow.F;}}
				/// <summary>
				/// The cast depends on NewPathToRow returning PathToMaintenanceForecastReportRow.
				/// </summary>
				public new PathToMaintenanceForecastReportRow PathToReferencedRow {get {return (PathToMaintenanceForecastReportRow)base.PathToReferencedRow;}}
				internal PathToMaintenanceForecastReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// The base class calls this to build the referenced row when the link is followed.
				/// Changing the returned type breaks PathToReferencedRow and F.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {return new PathToMaintenanceForecastReportRow(rootTableSchema, columns);}
				private LAccessor _L_Field;
				/// <summary>
				/// L is made on first read and kept for the life of this link path.
				/// </summary>
				public LAccessor L {get {if (_L_Field==null) _L_Field=new LAccessor(this);return _L_Field;}}
			} // End of class PathToMaintenanceForecastReportLink
			/// <summary>
			/// NB: This class is not intended for public use; use parts of PathToMaintenanceForecastReportRow instead
			/// </summary>
			public class LinkToMaintenanceForecastReport
			{
				public readonly PathToMaintenanceForecastReportRow Id;
				public LinkToMaintenanceForecastReport(DBI_Path referencing_path)
				{
					// The target row path is built through MaintenanceForecastReport's Id column,
					// starting from whichever path refers to it.
					Id=new PathToMaintenanceForecastReportRow(referencing_path.PathThroughLinkage(Schema.T.MaintenanceForecastReport.F.Id));
				}
			}
		} // End of class PathClass
		public partial class PathClass
		{
			[Invariant] public partial class PathToExistingAndForecastResourcesRow : DBI_PathToRow
			{
				/// <summary>
				/// These constructors take a table, a table plus the columns followed from a root,
				/// or an existing row path. They all pass straight to DBI_PathToRow.
				/// </summary>
				internal PathToExistingAndForecastResourcesRow(DBI_Table t, DBI_Column[] cols) : base(t,cols) {}
				internal PathToExistingAndForecastResourcesRow(DBI_Table t) : base(t) {}
				internal PathToExistingAndForecastResourcesRow(DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// These are lazily filled caches for the paths handed out by FAccessor. Each slot
				/// stays null until its member is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToDemandTemplateLink _DemandTemplateID;
				private PathToPMGenerationDetailLink _PMGenerationDetailID;
				private PathToField _Code;
				private PathToLocationLink _UnitLocationID;
				private PathToField _Subject;
				private PathToField _Description;
				private PathToField _ClosingComment;
				private PathToWorkOrderExpenseModelLink _WorkOrderExpenseModelID;
				private PathToWorkCategoryLink _WorkCategoryID;
				private PathToAccessCodeLink _AccessCodeID;
				private PathToProjectLink _ProjectID;
				private PathToWorkOrderPriorityLink _WorkOrderPriorityID;
				private PathToCloseCodeLink _CloseCodeID;
				private PathToField _StartDateEstimate;
				private PathToField _EndDateEstimate;
				private PathToField _Downtime;
				private PathToField _SelectPrintFlag;
				private PathToField _GenerateLeadTime;
				private PathToField _QuantityTime;
				private PathToField _QuantityCount;
				private PathToTradeLink _TradeID;
				private PathToEmployeeLink _EmployeeID;
				private PathToVendorLink _VendorID;
				private PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// An untyped class that provides easy member access that leads to PathToField objects or further Paths to classes for that field
				/// </summary>
				[Invariant] public partial class FAccessor
				{
					/// <summary>
					/// The accessor writes into the row path's slots, so paths are shared across
					/// every accessor built over the same row.
					/// </summary>
					public FAccessor(PathToExistingAndForecastResourcesRow basePath) {_BasePath=basePath;}
					readonly PathToExistingAndForecastResourcesRow _BasePath;
					/// <summary>
					/// On first read this builds the path from the ExistingAndForecastResources
					/// schema column, and every later read returns the cached object.
					/// </summary>
					public PathToField Id {get {if (_BasePath._Id==null) _BasePath._Id=new PathToField(_BasePath,Schema.T.ExistingAndForecastResources.F.Id);return _BasePath._Id;}}
					/// <summary>
					/// This path leads to a PathToDemandRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToDemandLink DemandID {get {if (_BasePath._DemandID==null) _BasePath._DemandID=new PathToDemandLink(_BasePath,Schema.T.ExistingAndForecastResources.F.DemandID);return _BasePath._DemandID;}}
					/// <summary>
					/// This path leads to a PathToDemandTemplateRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID {get {if (_BasePath._DemandTemplateID==null) _BasePath._DemandTemplateID=new PathToDemandTemplateLink(_BasePath,Schema.T.ExistingAndForecastResources.F.DemandTemplateID);return _BasePath._DemandTemplateID;}}
					/// <summary>
					/// This path leads to a PathToPMGenerationDetailRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToPMGenerationDetailLink PMGenerationDetailID {get {if (_BasePath._PMGenerationDetailID==null) _BasePath._PMGenerationDetailID=new PathToPMGenerationDetailLink(_BasePath,Schema.T.ExistingAndForecastResources.F.PMGenerationDetailID);return _BasePath._PMGenerationDetailID;}}
					public PathToField Code {get {if (_BasePath._Code==null) _BasePath._Code=new PathToField(_BasePath,Schema.T.ExistingAndForecastResources.F.Code);return _BasePath._Code;}}
					/// <summary>
					/// This path leads to a PathToLocationRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToLocationLink UnitLocationID {get {if (_BasePath._UnitLocationID==null) _BasePath._UnitLocationID=new PathToLocationLink(_BasePath,Schema.T.ExistingAndForecastResources.F.UnitLocationID);return _BasePath._UnitLocationID;}}
					public PathToField Subject {get {if (_BasePath._Subject==null) _BasePath._Subject=new PathToField(_BasePath,Schema.T.ExistingAndForecastResources.F.Subject);return _BasePath._Subject;}}
					public PathToField Description {get {if (_BasePath._Description==null) _BasePath._Description=new PathToField(_BasePath,Schema.T.ExistingAndForecastResources.F.Description);return _BasePath._Description;}}
					public PathToField ClosingComment {get {if (_BasePath._ClosingComment==null) _BasePath._ClosingComment=new PathToField(_BasePath,Schema.T.ExistingAndForecastResources.F.ClosingComment);return _BasePath._ClosingComment;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderExpenseModelRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderExpenseModelLink WorkOrderExpenseModelID {get {if (_BasePath._WorkOrderExpenseModelID==null) _BasePath._WorkOrderExpenseModelID=new PathToWorkOrderExpenseModelLink(_BasePath,Schema.T.ExistingAndForecastResources.F.WorkOrderExpenseModelID);return _BasePath._WorkOrderExpenseModelID;}}
					/// <summary>
					/// This path leads to a PathToWorkCategoryRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkCategoryLink WorkCategoryID {get {if (_BasePath._WorkCategoryID==null) _BasePath._WorkCategoryID=new PathToWorkCategoryLink(_BasePath,Schema.T.ExistingAndForecastResources.F.WorkCategoryID);return _BasePath._WorkCategoryID;}}
					/// <summary>
					/// This path leads to a PathToAccessCodeRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToAccessCodeLink AccessCodeID {get {if (_BasePath._AccessCodeID==null) _BasePath._AccessCodeID=new PathToAccessCodeLink(_BasePath,Schema.T.ExistingAndForecastResources.F.AccessCodeID);return _BasePath._AccessCodeID;}}
					/// <summary>
					/// This path leads to a PathToProjectRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToProjectLink ProjectID {get {if (_BasePath._ProjectID==null) _BasePath._ProjectID=new PathToProjectLink(_BasePath,Schema.T.ExistingAndForecastResources.F.ProjectID);return _BasePath._ProjectID;}}
					/// <summary>
					/// This path leads to a PathToWorkOrderPriorityRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToWorkOrderPriorityLink WorkOrderPriorityID {get {if (_BasePath._WorkOrderPriorityID==null) _BasePath._WorkOrderPriorityID=new PathToWorkOrderPriorityLink(_BasePath,Schema.T.ExistingAndForecastResources.F.WorkOrderPriorityID);return _BasePath._WorkOrderPriorityID;}}
					/// <summary>
					/// This path leads to a PathToCloseCodeRow that provides access to link (foreign key) fields and links from within that row.
					/// </summary>
					public PathToCloseCodeLink CloseCodeID {get {if (_BasePath._CloseCodeID==null) _BasePath._CloseCodeID=new PathToCloseCodeLink(_BasePath,Schema.T.ExistingAndForecastResources.F.CloseCodeID);return _BasePath._CloseCodeID;}}
				} // End of class FAccessor
				/// <summary>
				/// F is made on first access and then reused, so members reached through it keep
				/// returning the same path objects.
				/// </summary>
				public FAccessor F {get {if (_F==null) _F=new FAccessor(this);return _F;}}
			} // End of class PathToExistingAndForecastResourcesRow
		} // End of class PathClass
	}
}
