/*
 * Builds typed column paths for the periodicity, schedule, meter class, maintenance timing report
 * and scheduled work order report tables, so callers can name a column directly or reach one by
 * following a link column into another table. Each row-path class keeps one private cache field
 * per column and exposes them through its F accessor, which creates a PathToField or link path on
 * first read and returns that same object afterwards. Each link-path class wraps a referencing
 * column, and its F forwards to the referenced row path, so chains such as F.ScheduleID.F.Code
 * cross tables. LinkTo classes hold an Id row path; where built here, it comes from
 * PathThroughLinkage on an existing path through the target table's Id column.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToPeriodicityRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Created on first read and stored on the base row path, so every later read
					/// through an accessor of that row path returns this same object.
					/// </summary>
					public PathToField Interval {
						get {
							if (_BasePath._Interval == null) {
								_BasePath._Interval = new PathToField(_BasePath, Schema.T.Periodicity.F.Interval);
							}
							return _BasePath._Interval;
						}
					}
					/// <summary>
					/// Returns a link path rather than a plain field, so callers can continue into
					/// MeterClass columns, for example F.MeterClassID.F.UnitOfMeasureID.
					/// </summary>
					public PathToMeterClassLink MeterClassID {
						get {
							if (_BasePath._MeterClassID == null) {
								_BasePath._MeterClassID = new PathToMeterClassLink(_BasePath, Schema.T.Periodicity.F.MeterClassID);
							}
							return _BasePath._MeterClassID;
						}
					}
					/// <summary>
					/// Follows the same lazy, cached pattern as Interval, bound to the Periodicity
					/// table's CalendarUnit column.
					/// </summary>
					public PathToField CalendarUnit {
						get {
							if (_BasePath._CalendarUnit == null) {
								_BasePath._CalendarUnit = new PathToField(_BasePath, Schema.T.Periodicity.F.CalendarUnit);
							}
							return _BasePath._CalendarUnit;
						}
					}
				}
			}
			/// <summary>
			/// Path through a column that refers to a Periodicity row; the MaintenanceTimingReport
			/// accessor's PeriodicityID property builds one.
			/// </summary>
			[Invariant]
			public class PathToPeriodicityLink : DBI_Path {
				/// <summary>
				/// Backing field for L; it stays null until L is first read.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Created once per link path and reused afterwards; the link passes itself, so the
				/// accessor is tied to this path.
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
				/// Keeps no accessor of its own: it returns the referenced row path's F, so field
				/// paths reached through this link are cached on that row path and shared by all
				/// callers of the link.
				/// </summary>
				public PathToPeriodicityRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast succeeds only if the base property returns a PathToPeriodicityRow;
				/// NewPathToRow below is the override that builds rows of that type for this link.
				/// </summary>
				public PathToPeriodicityRow PathToReferencedRow {
					get {
						return (PathToPeriodicityRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// Internal, so outside code gets link paths from row accessors such as
				/// PeriodicityID; rootPath is the row path that holds column c.
				/// </summary>
				internal PathToPeriodicityLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Factory override that supplies the typed row path for the referenced table;
				/// changing the returned type breaks the cast in PathToReferencedRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToPeriodicityRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Starts from an existing path and builds a row path into Periodicity through its Id
			/// column, rather than from a link column owned by a row path.
			/// </summary>
			public class LinkToPeriodicity {
				public readonly PathToPeriodicityRow Id;
				public LinkToPeriodicity(DBI_Path referencing_path) {
					// Assigned once here and readonly, so a LinkToPeriodicity always refers to the
					// row path computed in this constructor.
					Id = new PathToPeriodicityRow(referencing_path.PathThroughLinkage(Schema.T.Periodicity.F.Id));
				}
			}
			/// <summary>
			/// Row path for the Schedule table; each column has one cache field, and each field
			/// stays null until the matching F property is read.
			/// </summary>
			[Invariant]
			public class PathToScheduleRow : DBI_PathToRow {
				/// <summary>
				/// Backing field for F; the accessor is created once and then reused.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// Each field below is written only by the matching FAccessor property; the nested
				/// class can reach them because a nested type can access private members of its
				/// enclosing type.
				/// </summary>
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToField _InhibitSeason;
				private PathToField _InhibitWeek;
				private PathToField _EnableSunday;
				private PathToField _EnableMonday;
				private PathToField _EnableTuesday;
				private PathToField _EnableWednesday;
				private PathToField _EnableThursday;
				private PathToField _EnableFriday;
				private PathToField _EnableSaturday;
				private PathToField _InhibitIfOverdue;
				private PathToField _SeasonStart;
				private PathToField _SeasonEnd;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Three constructors: a table with an explicit column list, a bare table, or
				/// another row path to copy from; link paths use the first one through
				/// NewPathToRow.
				/// </summary>
				internal PathToScheduleRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToScheduleRow(DBI_Table t) : base(t) {
				}
				internal PathToScheduleRow(DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// Holds no state besides the base path. It reads and fills the base path's cache
				/// fields, so two FAccessor instances over the same row path still hand out the
				/// same field objects.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToScheduleRow _BasePath;
					public FAccessor(PathToScheduleRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Sets the pattern for every property below: check the cache field; if it is
					/// null, create a path bound to this row path and the matching Schedule column;
					/// then return the cached object.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Schedule.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Schedule.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.Schedule.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Schedule.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Schedule.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					public PathToField InhibitSeason {
						get {
							if (_BasePath._InhibitSeason == null) {
								_BasePath._InhibitSeason = new PathToField(_BasePath, Schema.T.Schedule.F.InhibitSeason);
							}
							return _BasePath._InhibitSeason;
						}
					}
					public PathToField InhibitWeek {
						get {
							if (_BasePath._InhibitWeek == null) {
								_BasePath._InhibitWeek = new PathToField(_BasePath, Schema.T.Schedule.F.InhibitWeek);
							}
							return _BasePath._InhibitWeek;
						}
					}
					/// <summary>
					/// Each of the seven weekday enable columns gets its own field path, and none
					/// depends on another.
					/// </summary>
					public PathToField EnableSunday {
						get {
							if (_BasePath._EnableSunday == null) {
								_BasePath._EnableSunday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableSunday);
							}
							return _BasePath._EnableSunday;
						}
					}
					public PathToField EnableMonday {
						get {
							if (_BasePath._EnableMonday == null) {
								_BasePath._EnableMonday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableMonday);
							}
							return _BasePath._EnableMonday;
						}
					}
					public PathToField EnableTuesday {
						get {
							if (_BasePath._EnableTuesday == null) {
								_BasePath._EnableTuesday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableTuesday);
							}
							return _BasePath._EnableTuesday;
						}
					}
					public PathToField EnableWednesday {
						get {
							if (_BasePath._EnableWednesday == null) {
								_BasePath._EnableWednesday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableWednesday);
							}
							return _BasePath._EnableWednesday;
						}
					}
					public PathToField EnableThursday {
						get {
							if (_BasePath._EnableThursday == null) {
								_BasePath._EnableThursday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableThursday);
							}
							return _BasePath._EnableThursday;
						}
					}
					public PathToField EnableFriday {
						get {
							if (_BasePath._EnableFriday == null) {
								_BasePath._EnableFriday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableFriday);
							}
							return _BasePath._EnableFriday;
						}
					}
					public PathToField EnableSaturday {
						get {
							if (_BasePath._EnableSaturday == null) {
								_BasePath._EnableSaturday = new PathToField(_BasePath, Schema.T.Schedule.F.EnableSaturday);
							}
							return _BasePath._EnableSaturday;
						}
					}
					public PathToField InhibitIfOverdue {
						get {
							if (_BasePath._InhibitIfOverdue == null) {
								_BasePath._InhibitIfOverdue = new PathToField(_BasePath, Schema.T.Schedule.F.InhibitIfOverdue);
							}
							return _BasePath._InhibitIfOverdue;
						}
					}
					public PathToField SeasonStart {
						get {
							if (_BasePath._SeasonStart == null) {
								_BasePath._SeasonStart = new PathToField(_BasePath, Schema.T.Schedule.F.SeasonStart);
							}
							return _BasePath._SeasonStart;
						}
					}
					/// <summary>
					/// Last Schedule column; adding a column means adding a cache field above and a
					/// property here that follows the same pattern.
					/// </summary>
					public PathToField SeasonEnd {
						get {
							if (_BasePath._SeasonEnd == null) {
								_BasePath._SeasonEnd = new PathToField(_BasePath, Schema.T.Schedule.F.SeasonEnd);
							}
							return _BasePath._SeasonEnd;
						}
					}
				}
			}
			/// <summary>
			/// Link path over a column that refers to Schedule; MaintenanceTimingReport reaches it
			/// through F.ScheduleID.
			/// </summary>
			[Invariant]
			public class PathToScheduleLink : DBI_Path {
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
				/// Forwards to the referenced Schedule row path's accessor, for example
				/// F.ScheduleID.F.SeasonStart.
				/// </summary>
				public PathToScheduleRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToScheduleRow PathToReferencedRow {
					get {
						return (PathToScheduleRow)base.PathToReferencedRow;
					}
				}
				internal PathToScheduleLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Supplies a PathToScheduleRow so the cast in PathToReferencedRow holds.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToScheduleRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Builds a Schedule row path through its Id column, starting from any referencing
			/// path.
			/// </summary>
			public class LinkToSchedule {
				public readonly PathToScheduleRow Id;
				public LinkToSchedule(DBI_Path referencing_path) {
					Id = new PathToScheduleRow(referencing_path.PathThroughLinkage(Schema.T.Schedule.F.Id));
				}
			}
			/// <summary>
			/// Row path for MeterClass; unlike Schedule, one column, UnitOfMeasureID, is a link, so
			/// paths can continue into another table.
			/// </summary>
			[Invariant]
			public class PathToMeterClassRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				/// <summary>
				/// Typed as a link so the accessor can chain further; it still follows the same
				/// create-once caching.
				/// </summary>
				private PathToUnitOfMeasureLink _UnitOfMeasureID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToMeterClassRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToMeterClassRow(DBI_Table t) : base(t) {
				}
				internal PathToMeterClassRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToMeterClassRow _BasePath;
					public FAccessor(PathToMeterClassRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.MeterClass.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.MeterClass.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.MeterClass.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.MeterClass.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.MeterClass.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Builds the link against this row path and MeterClass's UnitOfMeasureID
					/// column; the row type on the far side comes from PathToUnitOfMeasureLink.
					/// </summary>
					public PathToUnitOfMeasureLink UnitOfMeasureID {
						get {
							if (_BasePath._UnitOfMeasureID == null) {
								_BasePath._UnitOfMeasureID = new PathToUnitOfMeasureLink(_BasePath, Schema.T.MeterClass.F.UnitOfMeasureID);
							}
							return _BasePath._UnitOfMeasureID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into MeterClass, created by the MeterClassID property of the Periodicity
			/// row accessor.
			/// </summary>
			[Invariant]
			public class PathToMeterClassLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToMeterClassRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToMeterClassRow PathToReferencedRow {
					get {
						return (PathToMeterClassRow)base.PathToReferencedRow;
					}
				}
				internal PathToMeterClassLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Must return a PathToMeterClassRow for the cast in PathToReferencedRow to
				/// succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToMeterClassRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Same pattern as LinkToPeriodicity, aimed at MeterClass's Id column.
			/// </summary>
			public class LinkToMeterClass {
				public readonly PathToMeterClassRow Id;
				public LinkToMeterClass(DBI_Path referencing_path) {
					Id = new PathToMeterClassRow(referencing_path.PathThroughLinkage(Schema.T.MeterClass.F.Id));
				}
			}
			/// <summary>
			/// Row path for MaintenanceTimingReport; both of its non-Id columns are links, one to
			/// Schedule and one to Periodicity.
			/// </summary>
			[Invariant]
			public class PathToMaintenanceTimingReportRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToScheduleLink _ScheduleID;
				private PathToPeriodicityLink _PeriodicityID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToMaintenanceTimingReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToMaintenanceTimingReportRow(DBI_Table t) : base(t) {
				}
				internal PathToMaintenanceTimingReportRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToMaintenanceTimingReportRow _BasePath;
					public FAccessor(PathToMaintenanceTimingReportRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.MaintenanceTimingReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Entry point for crossing into Schedule; the link is cached, so repeated
					/// traversals share one object.
					/// </summary>
					public PathToScheduleLink ScheduleID {
						get {
							if (_BasePath._ScheduleID == null) {
								_BasePath._ScheduleID = new PathToScheduleLink(_BasePath, Schema.T.MaintenanceTimingReport.F.ScheduleID);
							}
							return _BasePath._ScheduleID;
						}
					}
					/// <summary>
					/// Entry point for crossing into Periodicity and, through it, into MeterClass:
					/// F.PeriodicityID.F.MeterClassID.F.Code is a path across three tables.
					/// </summary>
					public PathToPeriodicityLink PeriodicityID {
						get {
							if (_BasePath._PeriodicityID == null) {
								_BasePath._PeriodicityID = new PathToPeriodicityLink(_BasePath, Schema.T.MaintenanceTimingReport.F.PeriodicityID);
							}
							return _BasePath._PeriodicityID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into MaintenanceTimingReport rows, built the same way as the other link
			/// classes.
			/// </summary>
			[Invariant]
			public class PathToMaintenanceTimingReportLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToMaintenanceTimingReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToMaintenanceTimingReportRow PathToReferencedRow {
					get {
						return (PathToMaintenanceTimingReportRow)base.PathToReferencedRow;
					}
				}
				internal PathToMaintenanceTimingReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToMaintenanceTimingReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Builds a MaintenanceTimingReport row path through its Id column.
			/// </summary>
			public class LinkToMaintenanceTimingReport {
				public readonly PathToMaintenanceTimingReportRow Id;
				public LinkToMaintenanceTimingReport(DBI_Path referencing_path) {
					Id = new PathToMaintenanceTimingReportRow(referencing_path.PathThroughLinkage(Schema.T.MaintenanceTimingReport.F.Id));
				}
			}
			/// <summary>
			/// Row path for ScheduledWorkOrderReport; its two link columns lead to scheduled work
			/// order rows and demand template rows.
			/// </summary>
			[Invariant]
			public class PathToScheduledWorkOrderReportRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToScheduledWorkOrderLink _ScheduledWorkOrderID;
				private PathToDemandTemplateLink _DemandTemplateID;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToScheduledWorkOrderReportRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToScheduledWorkOrderReportRow(DBI_Table t) : base(t) {
				}
				internal PathToScheduledWorkOrderReportRow(DBI_PathToRow p) : base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToScheduledWorkOrderReportRow _BasePath;
					public FAccessor(PathToScheduledWorkOrderReportRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ScheduledWorkOrderReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Creates the link once, bound to this row path and the report's
					/// ScheduledWorkOrderID column, then reuses it.
					/// </summary>
					public PathToScheduledWorkOrderLink ScheduledWorkOrderID {
						get {
							if (_BasePath._ScheduledWorkOrderID == null) {
								_BasePath._ScheduledWorkOrderID = new PathToScheduledWorkOrderLink(_BasePath, Schema.T.ScheduledWorkOrderReport.F.ScheduledWorkOrderID);
							}
							return _BasePath._ScheduledWorkOrderID;
						}
					}
					/// <summary>
					/// Same for DemandTemplateID; the referenced row type comes from
					/// PathToDemandTemplateLink.
					/// </summary>
					public PathToDemandTemplateLink DemandTemplateID {
						get {
							if (_BasePath._DemandTemplateID == null) {
								_BasePath._DemandTemplateID = new PathToDemandTemplateLink(_BasePath, Schema.T.ScheduledWorkOrderReport.F.DemandTemplateID);
							}
							return _BasePath._DemandTemplateID;
						}
					}
				}
			}
			/// <summary>
			/// Link path into ScheduledWorkOrderReport rows.
			/// </summary>
			[Invariant]
			public class PathToScheduledWorkOrderReportLink : DBI_Path {
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToScheduledWorkOrderReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToScheduledWorkOrderReportRow PathToReferencedRow {
					get {
						return (PathToScheduledWorkOrderReportRow)base.PathToReferencedRow;
					}
				}
				internal PathToScheduledWorkOrderReportLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Must return a PathToScheduledWorkOrderReportRow for the cast in
				/// PathToReferencedRow to succeed.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToScheduledWorkOrderReportRow(rootTableSchema, columns);
				}
			}
			public partial class LinkToScheduledWorkOrderReport {
				/// <summary>
				/// Readonly, so only a constructor of this partial class can assign it; it holds
				/// the row path into ScheduledWorkOrderReport.
				/// </summary>
				public readonly PathToScheduledWorkOrderReportRow Id;
			}
		}
	}
}
