/*
 * Defines typed navigation paths over the WorkOrderEndDateHistogram, WorkOrderExtras,
 * PMGenerationDetail and ScheduledWorkOrder tables, plus the constructor of
 * LinkToWorkOrderCountsByStatus. Each table gets a row path whose F accessor hands out one path
 * object per column, created on first read and kept in a private field of that row path. Columns
 * that refer to another table come back as that table's link path, so callers can keep walking
 * from one table into the next. Each link path wraps a link column and overrides NewPathToRow to
 * supply the typed row path. It forwards F to that row, so field paths reached through the link
 * are cached on the row object. The LinkTo classes start from a referencing path and build row
 * paths through linkage on chosen columns of the target table.
 */
#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database
{
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.XAF.Database.Service;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.XAF.Database.Service.MSSql;
	using Dalsavik.Libraries;


	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class LinkToWorkOrderCountsByStatus {
				/// <summary>
				/// Builds the Id row path once, in the constructor, by asking the referencing path
				/// to step through the WorkOrderCountsByStatus Id column.
				/// </summary>
				public LinkToWorkOrderCountsByStatus(DBI_Path referencing_path) {
					// Id is filled here and nowhere else in the shown code, so it is set as soon
					// as the object exists.
					Id = new PathToWorkOrderCountsByStatusRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderCountsByStatus.F.Id));
				}
			}

			// Instances of PathToWorkOrderEndDateHistogramRow move through a WorkOrderEndDateHistogram in its native state.
			[Invariant]
			public class PathToWorkOrderEndDateHistogramRow : DBI_PathToRow {
				/// <summary>
				/// The accessor is created on the first read and then reused, so every read of F on
				/// one row path returns the same FAccessor.
				/// </summary>
				public PathToWorkOrderEndDateHistogramRow.FAccessor F {
					get {
						// Casting to object makes this a plain reference test, so no user-defined
						// equality operator can take part in the null check.
						if (((object)_F) == null)
							_F = new FAccessor(this);
						return ((PathToWorkOrderEndDateHistogramRow.FAccessor)_F);
					}
				}
				/// <summary>
				/// Each field below caches the path for one column; it stays null until the
				/// matching FAccessor getter first runs.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _WorkEndDate;
				private PathToField _PMWorkOrderCount;
				private PathToField _CMWorkOrderCount;
				private PathToField _RequestedPMWorkOrderCount;
				private PathToField _RequestedCMWorkOrderCount;
				/// <summary>
				/// This overload takes a table and an explicit column array; NewPathToRow in the
				/// link class uses it to build the referenced row.
				/// </summary>
				internal PathToWorkOrderEndDateHistogramRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// This overload takes just the table and passes it to the base constructor
				/// unchanged.
				/// </summary>
				internal PathToWorkOrderEndDateHistogramRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// This overload builds a typed row path from an existing DBI_PathToRow, which is
				/// how the LinkTo classes wrap the result of PathThroughLinkage.
				/// </summary>
				internal PathToWorkOrderEndDateHistogramRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					/// <summary>
					/// The accessor keeps no cache of its own and writes straight into the row
					/// path's private fields. Two accessors built on the same row therefore share
					/// one set of column paths.
					/// </summary>
					public FAccessor(PathToWorkOrderEndDateHistogramRow basePath) {
						_BasePath = basePath;
					}
					readonly PathToWorkOrderEndDateHistogramRow _BasePath;
					/// <summary>
					/// On first read this pairs the owning row path with the schema's Id column,
					/// and later reads return the cached object.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.Id);
							return ((PathToField)_BasePath._Id);
						}
					}
					public PathToField WorkEndDate {
						get {
							if (_BasePath._WorkEndDate == null)
								_BasePath._WorkEndDate = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.WorkEndDate);
							return ((PathToField)_BasePath._WorkEndDate);
						}
					}
					public PathToField PMWorkOrderCount {
						get {
							if (_BasePath._PMWorkOrderCount == null)
								_BasePath._PMWorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.PMWorkOrderCount);
							return ((PathToField)_BasePath._PMWorkOrderCount);
						}
					}
					public PathToField CMWorkOrderCount {
						get {
							if (_BasePath._CMWorkOrderCount == null)
								_BasePath._CMWorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.CMWorkOrderCount);
							return ((PathToField)_BasePath._CMWorkOrderCount);
						}
					}
					public PathToField RequestedPMWorkOrderCount {
						get {
							if (_BasePath._RequestedPMWorkOrderCount == null)
								_BasePath._RequestedPMWorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.RequestedPMWorkOrderCount);
							return ((PathToField)_BasePath._RequestedPMWorkOrderCount);
						}
					}
					public PathToField RequestedCMWorkOrderCount {
						get {
							if (_BasePath._RequestedCMWorkOrderCount == null)
								_BasePath._RequestedCMWorkOrderCount = new PathToField(_BasePath, Schema.T.WorkOrderEndDateHistogram.F.RequestedCMWorkOrderCount);
							return ((PathToField)_BasePath._RequestedCMWorkOrderCount);
						}
					}
				}
			}
			// Instances of PathToWorkOrderEndDateHistogramLink move through a link column normally.
			[Invariant]
			public class PathToWorkOrderEndDateHistogramLink : DBI_Path {
				/// <summary>
				/// Holds the link path's LAccessor, created on the first read of L and reused after
				/// that.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (((object)_L) == null)
							_L = new LAccessor(this);
						return ((LAccessor)_L);
					}
				}
				/// <summary>
				/// Holds no cache of its own and goes through PathToReferencedRow, so field paths
				/// reached through this link live on the referenced row object and are built once
				/// there.
				/// </summary>
				public PathToWorkOrderEndDateHistogramRow.FAccessor F {
					get {
						return (PathToReferencedRow).F;
					}
				}
				/// <summary>
				/// Hides the base property so callers get the typed row without casting. The cast
				/// succeeds when the base row object is a PathToWorkOrderEndDateHistogramRow, and
				/// NewPathToRow below returns exactly that type.
				/// </summary>
				new public PathToWorkOrderEndDateHistogramRow PathToReferencedRow {
					get {
						return ((PathToWorkOrderEndDateHistogramRow)base.PathToReferencedRow);
					}
				}
				/// <summary>
				/// Records the row path the link starts from and the link column it crosses;
				/// instances are made by FAccessor getters of tables that refer to this one.
				/// </summary>
				internal PathToWorkOrderEndDateHistogramLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the typed row for this link, so that F and PathToReferencedRow on the
				/// link expose WorkOrderEndDateHistogram columns.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderEndDateHistogramRow(rootTableSchema, columns);
				}
			}
			// Instances of LinkToWorkOrderEndDateHistogram move through a WorkOrderEndDateHistogram in its native state except for the Id link,
			// which is the special one moving from WorkOrderEndDateHistogram link to WorkOrderEndDateHistogram row.
			public class LinkToWorkOrderEndDateHistogram {
				/// <summary>
				/// Readonly and set only in the constructor, so a LinkToWorkOrderEndDateHistogram
				/// always keeps the row path it was built with.
				/// </summary>
				public readonly PathToWorkOrderEndDateHistogramRow Id;
				public LinkToWorkOrderEndDateHistogram(DBI_Path referencing_path) {
					// Wraps the untyped result of PathThroughLinkage in the typed row path through
					// the DBI_PathToRow constructor overload.
					Id = new PathToWorkOrderEndDateHistogramRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderEndDateHistogram.F.Id));
				}
			}
			// Instances of PathToWorkOrderExtrasRow move through a WorkOrderExtras in its native state.
			[Invariant]
			public class PathToWorkOrderExtrasRow : DBI_PathToRow {
				public PathToWorkOrderExtrasRow.FAccessor F {
					get {
						if (((object)_F) == null)
							_F = new FAccessor(this);
						return ((PathToWorkOrderExtrasRow.FAccessor)_F);
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// Typed as a work-order link rather than a plain field, so a caller can continue
				/// from WorkOrderExtras into the referenced WorkOrder columns.
				/// </summary>
				private PathToWorkOrderLink _WorkOrderID;
				private PathToField _CreatedDate;
				private PathToField _FirstOpenedDate;
				private PathToField _EndedDateIfEnded;
				private PathToField _EarliestOpenDate;
				private PathToField _EarliestEndDate;
				private PathToField _WorkOrderAssigneesAsText;
				/// <summary>
				/// Like WorkOrderID, this is a link path, so it leads on into WorkOrderTemplate
				/// columns.
				/// </summary>
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				private PathToField _StateHistoryAsText;
				internal PathToWorkOrderExtrasRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToWorkOrderExtrasRow(DBI_Table t)
					: base(t) {
				}
				internal PathToWorkOrderExtrasRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					public FAccessor(PathToWorkOrderExtrasRow basePath) {
						_BasePath = basePath;
					}
					readonly PathToWorkOrderExtrasRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.Id);
							return ((PathToField)_BasePath._Id);
						}
					}
					/// <summary>
					/// On first read this builds a PathToWorkOrderLink rooted at this row and the
					/// WorkOrderID column, and later reads return that same link object.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderExtras.F.WorkOrderID);
							return ((PathToWorkOrderLink)_BasePath._WorkOrderID);
						}
					}
					public PathToField CreatedDate {
						get {
							if (_BasePath._CreatedDate == null)
								_BasePath._CreatedDate = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.CreatedDate);
							return ((PathToField)_BasePath._CreatedDate);
						}
					}
					public PathToField FirstOpenedDate {
						get {
							if (_BasePath._FirstOpenedDate == null)
								_BasePath._FirstOpenedDate = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.FirstOpenedDate);
							return ((PathToField)_BasePath._FirstOpenedDate);
						}
					}
					public PathToField EndedDateIfEnded {
						get {
							if (_BasePath._EndedDateIfEnded == null)
								_BasePath._EndedDateIfEnded = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.EndedDateIfEnded);
							return ((PathToField)_BasePath._EndedDateIfEnded);
						}
					}
					public PathToField EarliestOpenDate {
						get {
							if (_BasePath._EarliestOpenDate == null)
								_BasePath._EarliestOpenDate = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.EarliestOpenDate);
							return ((PathToField)_BasePath._EarliestOpenDate);
						}
					}
					public PathToField EarliestEndDate {
						get {
							if (_BasePath._EarliestEndDate == null)
								_BasePath._EarliestEndDate = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.EarliestEndDate);
							return ((PathToField)_BasePath._EarliestEndDate);
						}
					}
					public PathToField WorkOrderAssigneesAsText {
						get {
							if (_BasePath._WorkOrderAssigneesAsText == null)
								_BasePath._WorkOrderAssigneesAsText = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.WorkOrderAssigneesAsText);
							return ((PathToField)_BasePath._WorkOrderAssigneesAsText);
						}
					}
					/// <summary>
					/// Returns the template link cached on the row, so repeated reads share one
					/// link and thus one referenced row path.
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {
						get {
							if (_BasePath._WorkOrderTemplateID == null)
								_BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, Schema.T.WorkOrderExtras.F.WorkOrderTemplateID);
							return ((PathToWorkOrderTemplateLink)_BasePath._WorkOrderTemplateID);
						}
					}
					public PathToField StateHistoryAsText {
						get {
							if (_BasePath._StateHistoryAsText == null)
								_BasePath._StateHistoryAsText = new PathToField(_BasePath, Schema.T.WorkOrderExtras.F.StateHistoryAsText);
							return ((PathToField)_BasePath._StateHistoryAsText);
						}
					}
				}
			}
			// Instances of PathToWorkOrderExtrasLink move through a link column normally.
			[Invariant]
			public class PathToWorkOrderExtrasLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (((object)_L) == null)
							_L = new LAccessor(this);
						return ((LAccessor)_L);
					}
				}
				/// <summary>
				/// Forwards to the referenced WorkOrderExtras row, so the ten column paths are
				/// cached there, not on the link.
				/// </summary>
				public PathToWorkOrderExtrasRow.FAccessor F {
					get {
						return (PathToReferencedRow).F;
					}
				}
				new public PathToWorkOrderExtrasRow PathToReferencedRow {
					get {
						return ((PathToWorkOrderExtrasRow)base.PathToReferencedRow);
					}
				}
				internal PathToWorkOrderExtrasLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the typed WorkOrderExtras row for this link.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToWorkOrderExtrasRow(rootTableSchema, columns);
				}
			}
			// Instances of LinkToWorkOrderExtras move through a WorkOrderExtras in its native state except for the Id link,
			// which is the special one moving from WorkOrderExtras link to WorkOrderExtras row.
			public class LinkToWorkOrderExtras {
				public readonly PathToWorkOrderExtrasRow Id;
				/// <summary>
				/// A second entry point into WorkOrderExtras, reached through linkage on
				/// WorkOrderID instead of Id.
				/// </summary>
				public readonly PathToWorkOrderExtrasRow WorkOrderID;

				/// <summary>
				/// Both row paths are built eagerly here, one for each column the referencing path
				/// can link through, and they do not share column caches.
				/// </summary>
				public LinkToWorkOrderExtras(DBI_Path referencing_path) {
					Id = new PathToWorkOrderExtrasRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderExtras.F.Id));
					WorkOrderID = new PathToWorkOrderExtrasRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderExtras.F.WorkOrderID));
				}
			}
			// Instances of PathToPMGenerationDetailRow move through a PMGenerationDetail in its native state.
			[Invariant]
			public class PathToPMGenerationDetailRow : DBI_PathToRow {
				public PathToPMGenerationDetailRow.FAccessor F {
					get {
						if (((object)_F) == null)
							_F = new FAccessor(this);
						return ((PathToPMGenerationDetailRow.FAccessor)_F);
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _FirmScheduleData;
				private PathToField _DetailType;
				/// <summary>
				/// Refers back to ScheduledWorkOrder, whose row path in turn holds a link to
				/// PMGenerationDetail. Because column paths are made only on first read, building
				/// either row path does not build the other up front.
				/// </summary>
				private PathToScheduledWorkOrderLink _ScheduledWorkOrderID;
				private PathToPMGenerationBatchLink _PMGenerationBatchID;
				private PathToField _ScheduleDate;
				private PathToField _ScheduleReading;
				/// <summary>
				/// The meter that triggered this detail is held as a link path, so meter columns
				/// can be reached from here.
				/// </summary>
				private PathToMeterLink _TriggeringMeterID;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToField _WorkStartDate;
				private PathToField _NextAvailableDate;
				private PathToField _DetailContext;
				private PathToField _BasisDetails;
				private PathToField _Sequence;
				internal PathToPMGenerationDetailRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToPMGenerationDetailRow(DBI_Table t)
					: base(t) {
				}
				internal PathToPMGenerationDetailRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					public FAccessor(PathToPMGenerationDetailRow basePath) {
						_BasePath = basePath;
					}
					readonly PathToPMGenerationDetailRow _BasePath;
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.Id);
							return ((PathToField)_BasePath._Id);
						}
					}
					public PathToField FirmScheduleData {
						get {
							if (_BasePath._FirmScheduleData == null)
								_BasePath._FirmScheduleData = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.FirmScheduleData);
							return ((PathToField)_BasePath._FirmScheduleData);
						}
					}
					public PathToField DetailType {
						get {
							if (_BasePath._DetailType == null)
								_BasePath._DetailType = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.DetailType);
							return ((PathToField)_BasePath._DetailType);
						}
					}
					/// <summary>
					/// Creates the ScheduledWorkOrder link on first read, rooted at this
					/// PMGenerationDetail row and its ScheduledWorkOrderID column.
					/// </summary>
					public PathToScheduledWorkOrderLink ScheduledWorkOrderID {
						get {
							if (_BasePath._ScheduledWorkOrderID == null)
								_BasePath._ScheduledWorkOrderID = new PathToScheduledWorkOrderLink(_BasePath, Schema.T.PMGenerationDetail.F.ScheduledWorkOrderID);
							return ((PathToScheduledWorkOrderLink)_BasePath._ScheduledWorkOrderID);
						}
					}
					/// <summary>
					/// Caches the batch link on the row path, so every read through this accessor
					/// yields the same link object.
					/// </summary>
					public PathToPMGenerationBatchLink PMGenerationBatchID {
						get {
							if (_BasePath._PMGenerationBatchID == null)
								_BasePath._PMGenerationBatchID = new PathToPMGenerationBatchLink(_BasePath, Schema.T.PMGenerationDetail.F.PMGenerationBatchID);
							return ((PathToPMGenerationBatchLink)_BasePath._PMGenerationBatchID);
						}
					}
					public PathToField ScheduleDate {
						get {
							if (_BasePath._ScheduleDate == null)
								_BasePath._ScheduleDate = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.ScheduleDate);
							return ((PathToField)_BasePath._ScheduleDate);
						}
					}
					public PathToField ScheduleReading {
						get {
							if (_BasePath._ScheduleReading == null)
								_BasePath._ScheduleReading = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.ScheduleReading);
							return ((PathToField)_BasePath._ScheduleReading);
						}
					}
					/// <summary>
					/// Like the other link-typed getters, it returns a PathToMeterLink instead of a
					/// PathToField, which lets callers walk into the meter's columns.
					/// </summary>
					public PathToMeterLink TriggeringMeterID {
						get {
							if (_BasePath._TriggeringMeterID == null)
								_BasePath._TriggeringMeterID = new PathToMeterLink(_BasePath, Schema.T.PMGenerationDetail.F.TriggeringMeterID);
							return ((PathToMeterLink)_BasePath._TriggeringMeterID);
						}
					}
					/// <summary>
					/// PMGenerationDetail and WorkOrderExtras each expose their own WorkOrderID
					/// link, and each is cached separately on its own row path.
					/// </summary>
					public PathToWorkOrderLink WorkOrderID {
						get {
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.PMGenerationDetail.F.WorkOrderID);
							return ((PathToWorkOrderLink)_BasePath._WorkOrderID);
						}
					}
					public PathToField WorkStartDate {
						get {
							if (_BasePath._WorkStartDate == null)
								_BasePath._WorkStartDate = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.WorkStartDate);
							return ((PathToField)_BasePath._WorkStartDate);
						}
					}
					public PathToField NextAvailableDate {
						get {
							if (_BasePath._NextAvailableDate == null)
								_BasePath._NextAvailableDate = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.NextAvailableDate);
							return ((PathToField)_BasePath._NextAvailableDate);
						}
					}
					public PathToField DetailContext {
						get {
							if (_BasePath._DetailContext == null)
								_BasePath._DetailContext = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.DetailContext);
							return ((PathToField)_BasePath._DetailContext);
						}
					}
					public PathToField BasisDetails {
						get {
							if (_BasePath._BasisDetails == null)
								_BasePath._BasisDetails = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.BasisDetails);
							return ((PathToField)_BasePath._BasisDetails);
						}
					}
					/// <summary>
					/// Same lazy pattern for the last column here: null until first read, then the
					/// cached path.
					/// </summary>
					public PathToField Sequence {
						get {
							if (_BasePath._Sequence == null)
								_BasePath._Sequence = new PathToField(_BasePath, Schema.T.PMGenerationDetail.F.Sequence);
							return ((PathToField)_BasePath._Sequence);
						}
					}
				}
			}
			// Instances of PathToPMGenerationDetailLink move through a link column normally.
			[Invariant]
			public class PathToPMGenerationDetailLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (((object)_L) == null)
							_L = new LAccessor(this);
						return ((LAccessor)_L);
					}
				}
				/// <summary>
				/// Reads through to the referenced PMGenerationDetail row, so its fourteen cached
				/// column paths are shared by every use of this link.
				/// </summary>
				public PathToPMGenerationDetailRow.FAccessor F {
					get {
						return (PathToReferencedRow).F;
					}
				}
				new public PathToPMGenerationDetailRow PathToReferencedRow {
					get {
						return ((PathToPMGenerationDetailRow)base.PathToReferencedRow);
					}
				}
				internal PathToPMGenerationDetailLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// Supplies the typed PMGenerationDetail row for this link; PathToReferencedRow
				/// casts to that type.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPMGenerationDetailRow(rootTableSchema, columns);
				}
			}
			// Instances of LinkToPMGenerationDetail move through a PMGenerationDetail in its native state except for the Id link,
			// which is the special one moving from PMGenerationDetail link to PMGenerationDetail row.
			public class LinkToPMGenerationDetail {
				public readonly PathToPMGenerationDetailRow Id;
				public LinkToPMGenerationDetail(DBI_Path referencing_path) {
					// Wraps the linkage through PMGenerationDetail Id in a typed row path once,
					// when the object is built.
					Id = new PathToPMGenerationDetailRow(referencing_path.PathThroughLinkage(Schema.T.PMGenerationDetail.F.Id));
				}
			}
			// Instances of PathToScheduledWorkOrderRow move through a ScheduledWorkOrder in its native state.
			[Invariant]
			public partial class PathToScheduledWorkOrderRow : DBI_PathToRow {
				/// <summary>
				/// Same lazy, single-instance accessor as the other row paths, declared on a
				/// partial class.
				/// </summary>
				public PathToScheduledWorkOrderRow.FAccessor F {
					get {
						if (((object)_F) == null)
							_F = new FAccessor(this);
						return ((PathToScheduledWorkOrderRow.FAccessor)_F);
					}
				}
				/// <summary>
				/// The column caches sit on the row path, as in the other row classes here, so the
				/// partial FAccessor can fill them from any of its parts.
				/// </summary>
				private FAccessor _F;
				private PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				private PathToField _Id;
				private PathToLocationLink _UnitLocationID;
				private PathToField _Hidden;
				private PathToScheduleLink _ScheduleID;
				private PathToField _SlackDays;
				private PathToField _Inhibit;
				private PathToField _RescheduleBasisAlgorithm;
				/// <summary>
				/// Links to the PMGenerationDetail classes above, closing the navigation loop with
				/// PMGenerationDetail.ScheduledWorkOrderID.
				/// </summary>
				private PathToPMGenerationDetailLink _CurrentPMGenerationDetailID;
				internal PathToScheduledWorkOrderRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToScheduledWorkOrderRow(DBI_Table t)
					: base(t) {
				}
				internal PathToScheduledWorkOrderRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Keeps only the owning row path; both getters below read and write that row's
					/// fields.
					/// </summary>
					public FAccessor(PathToScheduledWorkOrderRow basePath) {
						_BasePath = basePath;
					}
					readonly PathToScheduledWorkOrderRow _BasePath;
					/// <summary>
					/// Returns a template link rooted at this ScheduledWorkOrder row, created on
					/// first read and reused after that.
					/// </summary>
					public PathToWorkOrderTemplateLink WorkOrderTemplateID {
						get {
							if (_BasePath._WorkOrderTemplateID == null)
								_BasePath._WorkOrderTemplateID = new PathToWorkOrderTemplateLink(_BasePath, Schema.T.ScheduledWorkOrder.F.WorkOrderTemplateID);
							return ((PathToWorkOrderTemplateLink)_BasePath._WorkOrderTemplateID);
						}
					}
					/// <summary>
					/// Creates the Id field path on first read from the ScheduledWorkOrder schema
					/// column and returns the cached one after that.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ScheduledWorkOrder.F.Id);
							return ((PathToField)_BasePath._Id);
						}
					}
				}
			}
		}
	}
}
