#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	
	
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			public partial class PathToDatabaseStatusRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor{
					public PathToField LatestGenerationEndDate {
						get { 
							if (_BasePath._LatestGenerationEndDate==null) 
								_BasePath._LatestGenerationEndDate = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.LatestGenerationEndDate);
							return _BasePath._LatestGenerationEndDate;
						}
					}
					public PathToField LastBackupDate {
						get { 
							if (_BasePath._LastBackupDate==null) 
								_BasePath._LastBackupDate = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.LastBackupDate);
							return _BasePath._LastBackupDate;
						}
					}
					public PathToField LastBackupFileName {
						get { 
							if (_BasePath._LastBackupFileName==null) 
								_BasePath._LastBackupFileName = new PathToField(_BasePath, Schema.T.DatabaseStatus.F.LastBackupFileName);
							return _BasePath._LastBackupFileName;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToDatabaseStatusLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToDatabaseStatusRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToDatabaseStatusRow PathToReferencedRow {get { return (PathToDatabaseStatusRow)base.PathToReferencedRow; } }
				internal PathToDatabaseStatusLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {return new PathToDatabaseStatusRow(rootTableSchema, columns);}
			}
			public class LinkToDatabaseStatus {
		
				public readonly PathToDatabaseStatusRow Id;
				public LinkToDatabaseStatus(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToDatabaseStatusRow(referencing_path.PathThroughLinkage(Schema.T.DatabaseStatus.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationReportRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToLocationLink _LocationID;
				PathToField _Hidden;
				PathToField _LocationType;
				PathToLocationLink _ContainingLocationID;
				PathToField _LocationCode;
				PathToField _LocationDetail;
				PathToField _OrderByRank;
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this); return _F;} }

				internal PathToLocationReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToLocationReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToLocationReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor{
					readonly PathToLocationReportRow _BasePath;
					public FAccessor(PathToLocationReportRow basePath){_BasePath=basePath;}
					public PathToField Id {
						get { 
							if (_BasePath._Id==null) 
								_BasePath._Id = new PathToField(_BasePath, Schema.T.LocationReport.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToLocationLink LocationID {
						get { 
							if (_BasePath._LocationID==null) 
								_BasePath._LocationID = new PathToLocationLink(_BasePath, Schema.T.LocationReport.F.LocationID);
							return _BasePath._LocationID;
						}
					}
					public PathToField Hidden {
						get { 
							if (_BasePath._Hidden==null) 
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.LocationReport.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField LocationType {
						get { 
							if (_BasePath._LocationType==null) 
								_BasePath._LocationType = new PathToField(_BasePath, Schema.T.LocationReport.F.LocationType);
							return _BasePath._LocationType;
						}
					}
					public PathToLocationLink ContainingLocationID {
						get { 
							if (_BasePath._ContainingLocationID==null) 
								_BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, Schema.T.LocationReport.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
					public PathToField LocationCode {
						get { 
							if (_BasePath._LocationCode==null) 
								_BasePath._LocationCode = new PathToField(_BasePath, Schema.T.LocationReport.F.LocationCode);
							return _BasePath._LocationCode;
						}
					}
					public PathToField LocationDetail {
						get { 
							if (_BasePath._LocationDetail==null) 
								_BasePath._LocationDetail = new PathToField(_BasePath, Schema.T.LocationReport.F.LocationDetail);
							return _BasePath._LocationDetail;
						}
					}
					public PathToField OrderByRank {
						get { 
							if (_BasePath._OrderByRank==null) 
								_BasePath._OrderByRank = new PathToField(_BasePath, Schema.T.LocationReport.F.OrderByRank);
							return _BasePath._OrderByRank;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationReportLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToLocationReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToLocationReportRow PathToReferencedRow {get { return (PathToLocationReportRow)base.PathToReferencedRow; } }
				internal PathToLocationReportLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {return new PathToLocationReportRow(rootTableSchema, columns);}
			}
			public class LinkToLocationReport {
		
				public readonly PathToLocationReportRow Id;
				public readonly PathToLocationReportRow LocationID;
				public LinkToLocationReport(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToLocationReportRow(referencing_path.PathThroughLinkage(Schema.T.LocationReport.F.Id));
					LocationID = new PathToLocationReportRow(referencing_path.PathThroughLinkage(Schema.T.LocationReport.F.LocationID));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationDerivationsRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToField _TableEnum;
				PathToLocationLink _ContainingLocationID;
				PathToLocationLink _LocationID;
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this); return _F;} }

				internal PathToLocationDerivationsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToLocationDerivationsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToLocationDerivationsRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor{
					readonly PathToLocationDerivationsRow _BasePath;
					public FAccessor(PathToLocationDerivationsRow basePath){_BasePath=basePath;}
					public PathToField Id {
						get { 
							if (_BasePath._Id==null) 
								_BasePath._Id = new PathToField(_BasePath, Schema.T.LocationDerivations.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField TableEnum {
						get { 
							if (_BasePath._TableEnum==null) 
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.LocationDerivations.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					public PathToLocationLink ContainingLocationID {
						get { 
							if (_BasePath._ContainingLocationID==null) 
								_BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, Schema.T.LocationDerivations.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
					public PathToLocationLink LocationID {
						get { 
							if (_BasePath._LocationID==null) 
								_BasePath._LocationID = new PathToLocationLink(_BasePath, Schema.T.LocationDerivations.F.LocationID);
							return _BasePath._LocationID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationDerivationsLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToLocationDerivationsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToLocationDerivationsRow PathToReferencedRow {get { return (PathToLocationDerivationsRow)base.PathToReferencedRow; } }
				internal PathToLocationDerivationsLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {return new PathToLocationDerivationsRow(rootTableSchema, columns);}
			}
			public class LinkToLocationDerivations {
		
				public readonly PathToLocationDerivationsRow Id;
				public LinkToLocationDerivations(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToLocationDerivationsRow(referencing_path.PathThroughLinkage(Schema.T.LocationDerivations.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationAndContainersRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToLocationDerivationsLink _FilterID;
				PathToLocationDerivationsLink _DisplayID;
				PathToField _IsPrimary;
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this); return _F;} }

				internal PathToLocationAndContainersRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToLocationAndContainersRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToLocationAndContainersRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor{
					readonly PathToLocationAndContainersRow _BasePath;
					public FAccessor(PathToLocationAndContainersRow basePath){_BasePath=basePath;}
					public PathToField Id {
						get { 
							if (_BasePath._Id==null) 
								_BasePath._Id = new PathToField(_BasePath, Schema.T.LocationAndContainers.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToLocationDerivationsLink FilterID {
						get { 
							if (_BasePath._FilterID==null) 
								_BasePath._FilterID = new PathToLocationDerivationsLink(_BasePath, Schema.T.LocationAndContainers.F.FilterID);
							return _BasePath._FilterID;
						}
					}
					public PathToLocationDerivationsLink DisplayID {
						get { 
							if (_BasePath._DisplayID==null) 
								_BasePath._DisplayID = new PathToLocationDerivationsLink(_BasePath, Schema.T.LocationAndContainers.F.DisplayID);
							return _BasePath._DisplayID;
						}
					}
					public PathToField IsPrimary {
						get { 
							if (_BasePath._IsPrimary==null) 
								_BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.LocationAndContainers.F.IsPrimary);
							return _BasePath._IsPrimary;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLocationAndContainersLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToLocationAndContainersRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToLocationAndContainersRow PathToReferencedRow {get { return (PathToLocationAndContainersRow)base.PathToReferencedRow; } }
				internal PathToLocationAndContainersLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {return new PathToLocationAndContainersRow(rootTableSchema, columns);}
			}
			public class LinkToLocationAndContainers {
		
				public readonly PathToLocationAndContainersRow Id;
				public LinkToLocationAndContainers(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToLocationAndContainersRow(referencing_path.PathThroughLinkage(Schema.T.LocationAndContainers.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToActiveTemporaryStorageWithItemAssignmentsRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToField _TableEnum;
				PathToLocationLink _LocationID;
				PathToItemLocationLink _ItemLocationID;
				PathToLocationLink _ContainingLocationID;
				PathToActiveTemporaryStorageWithItemAssignmentsLink _ParentID;
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this); return _F;} }

				internal PathToActiveTemporaryStorageWithItemAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToActiveTemporaryStorageWithItemAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToActiveTemporaryStorageWithItemAssignmentsRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor{
					readonly PathToActiveTemporaryStorageWithItemAssignmentsRow _BasePath;
					public FAccessor(PathToActiveTemporaryStorageWithItemAssignmentsRow basePath){_BasePath=basePath;}
					public PathToField Id {
						get { 
							if (_BasePath._Id==null) 
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField TableEnum {
						get { 
							if (_BasePath._TableEnum==null) 
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					public PathToLocationLink LocationID {
						get { 
							if (_BasePath._LocationID==null) 
								_BasePath._LocationID = new PathToLocationLink(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.LocationID);
							return _BasePath._LocationID;
						}
					}
					public PathToItemLocationLink ItemLocationID {
						get { 
							if (_BasePath._ItemLocationID==null) 
								_BasePath._ItemLocationID = new PathToItemLocationLink(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ItemLocationID);
							return _BasePath._ItemLocationID;
						}
					}
					public PathToLocationLink ContainingLocationID {
						get { 
							if (_BasePath._ContainingLocationID==null) 
								_BasePath._ContainingLocationID = new PathToLocationLink(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ContainingLocationID);
							return _BasePath._ContainingLocationID;
						}
					}
					public PathToActiveTemporaryStorageWithItemAssignmentsLink ParentID {
						get { 
							if (_BasePath._ParentID==null) 
								_BasePath._ParentID = new PathToActiveTemporaryStorageWithItemAssignmentsLink(_BasePath, Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ParentID);
							return _BasePath._ParentID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToActiveTemporaryStorageWithItemAssignmentsLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
				LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToActiveTemporaryStorageWithItemAssignmentsRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToActiveTemporaryStorageWithItemAssignmentsRow PathToReferencedRow {get { return (PathToActiveTemporaryStorageWithItemAssignmentsRow)base.PathToReferencedRow; } }
				internal PathToActiveTemporaryStorageWithItemAssignmentsLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {return new PathToActiveTemporaryStorageWithItemAssignmentsRow(rootTableSchema, columns);}
			}
			public class LinkToActiveTemporaryStorageWithItemAssignments {
		
				public readonly PathToActiveTemporaryStorageWithItemAssignmentsRow Id;
				public LinkToActiveTemporaryStorageWithItemAssignments(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new PathToActiveTemporaryStorageWithItemAssignmentsRow(referencing_path.PathThroughLinkage(Schema.T.ActiveTemporaryStorageWithItemAssignments.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToPeriodicityRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				FAccessor _F;
				PathToField _Id;
				PathToScheduleLink _ScheduleID;
				PathToField _Interval;
				PathToMeterClassLink _MeterClassID;
				PathToField _CalendarUnit;
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this); return _F;} }

				internal PathToPeriodicityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToPeriodicityRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToPeriodicityRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor{
					readonly PathToPeriodicityRow _BasePath;
					public FAccessor(PathToPeriodicityRow basePath){_BasePath=basePath;}
					public PathToField Id {
						get { 
							if (_BasePath._Id==null) 
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Periodicity.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToScheduleLink ScheduleID {
						get { 
							if (_BasePath._ScheduleID==null) 
								_BasePath._ScheduleID = new PathToScheduleLink(_BasePath, Schema.T.Periodicity.F.ScheduleID);
							return _BasePath._ScheduleID;
						}
					}
				}
			}
		}
	}
}

#pragma warning restore 1591
