namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	/// <summary>
	/// Represents a strongly typed in-memory cache of data defined by the XAF schema.
	/// </summary>
	[Invariant]
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// This is the class describing the XAF DataSet.
		/// </summary>
		[Invariant]
		public partial class PathClass {
			/// <summary>
			/// Provides paths to the ID column of a related row of table ScheduledWorkOrderReport, as seen from a referring schema element.
			/// </summary>
			public partial class LinkToScheduledWorkOrderReport {
				/// <summary>
				/// This is the constructor for the object.
				/// </summary>
				/// <param name="referencing_path">This is the path to the referencing object.</param>
				public LinkToScheduledWorkOrderReport(DBI_Path referencing_path) {
					// The Id path is built once, here in the constructor, by following the
					// referencing path through the Id column of ScheduledWorkOrderReport. Every
					// later read of Id returns this same object.
					Id = new PathToScheduledWorkOrderReportRow(referencing_path.PathThroughLinkage(Schema.T.ScheduledWorkOrderReport.F.Id));
				}
			}
			/// <summary>
			/// Helper object providing access to table Meter that is a specialized class.
			/// </summary>
			[Invariant()]
			public class PathToMeterRow : DBI_PathToRow {
				/// <summary>
				/// Provides convenient access to specialized DBI_Path subclasses in a PathToMeterRow.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					/// <summary>
					/// This is the base path for the accessor.
					/// </summary>
					private readonly PathToMeterRow _BasePath;
					/// <summary>
					/// This construct creates the object from a base path.
					/// </summary>
					/// <param name="basePath">This is the path to use for the constructed result.</param>
					public FAccessor(PathToMeterRow basePath) {
						// The accessor holds no cached paths of its own. Every field path is
						// stored in backing fields on the base row path. So any FAccessor built
						// over the same row path sees and fills the same cache, and a path built
						// through one accessor is returned by all of them.
						this._BasePath = basePath;
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Id {
						get {
							// This is a null check followed by assignment. The first read builds
							// the path and every later read returns that same instance, so callers
							// may compare repeated results by reference.
							if (_BasePath._Id == null) {
								// The field path is rooted at this row path, not at the table. Two
								// different row paths therefore give two distinct Id paths, even
								// though both name the same schema column.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Meter.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToLocationLink UnitLocationID {
						get {
							if (_BasePath._UnitLocationID == null) {
								// The result is a typed link rather than a plain field. Callers
								// can keep walking from the meter into the referenced location's
								// own fields through its F accessor.
								_BasePath._UnitLocationID = new PathToLocationLink(_BasePath, Schema.T.Meter.F.UnitLocationID);
							}
							return _BasePath._UnitLocationID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToMeterClassLink MeterClassID {
						get {
							if (_BasePath._MeterClassID == null) {
								// This is a link, so it can be followed into the meter class row.
								// Building it only on first use means a row path that never
								// touches MeterClassID never creates the linked path.
								_BasePath._MeterClassID = new PathToMeterClassLink(_BasePath, Schema.T.Meter.F.MeterClassID);
							}
							return _BasePath._MeterClassID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								// This is a plain field path, so it ends the walk. No linked row
								// can be reached through Hidden.
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.Meter.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Meter.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField MeterReadingOffset {
						get {
							if (_BasePath._MeterReadingOffset == null) {
								// MeterReadingOffset is exposed only as a plain field path. Any
								// arithmetic on the offset happens wherever the field's value is
								// read, not in this path object.
								_BasePath._MeterReadingOffset = new PathToField(_BasePath, Schema.T.Meter.F.MeterReadingOffset);
							}
							return _BasePath._MeterReadingOffset;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToMeterReadingLink CurrentMeterReadingID {
						get {
							if (_BasePath._CurrentMeterReadingID == null) {
								// This is a typed link into the meter reading table, so a walk can
								// go from a meter to its current reading's columns. It is created
								// and cached on first use like the other link columns.
								_BasePath._CurrentMeterReadingID = new PathToMeterReadingLink(_BasePath, Schema.T.Meter.F.CurrentMeterReadingID);
							}
							return _BasePath._CurrentMeterReadingID;
						}
					}
				}
				/// <summary>
				/// This is the backing value for the F-Property, e.g. the Meter-specific accessor.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// This is the backing value for the Id-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This is the backing value for the UnitLocationID-Property, e.g. the specialized path.
				/// </summary>
				private PathToLocationLink _UnitLocationID;
				/// <summary>
				/// This is the backing value for the MeterClassID-Property, e.g. the specialized path.
				/// </summary>
				private PathToMeterClassLink _MeterClassID;
				/// <summary>
				/// This is the backing value for the Hidden-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Hidden;
				/// <summary>
				/// This is the backing value for the Comment-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Comment;
				/// <summary>
				/// This is the backing value for the MeterReadingOffset-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _MeterReadingOffset;
				/// <summary>
				/// This is the backing value for the CurrentMeterReadingID-Property, e.g. the specialized path.
				/// </summary>
				private PathToMeterReadingLink _CurrentMeterReadingID;
				/// <summary>
				/// Provides access to a specialized DBI_Path via the field notation.
				/// </summary>
				public FAccessor F {
					get {
						// The accessor is created lazily and kept. Every read of F on this row
						// path returns the same FAccessor, and through it the same cached field
						// paths.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and an ordered set of columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				/// <param name="cols">The ordered collection of columns of the table to access.</param>
				internal PathToMeterRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and its underlying columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				internal PathToMeterRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructs a new Table cursor for the table at the end of a path and its underlying columns.
				/// </summary>
				/// <param name="p">The path to access.</param>
				internal PathToMeterRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			/// <summary>
			/// Helper object providing access to class Meter.
			/// </summary>
			[Invariant()]
			public class PathToMeterLink : DBI_Path {
				#region Convenient access to specialized DBI_Path subclasses.
				/// <summary>
				/// This is the backing value for the Path-Property.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Returned to refer to the specialized path.
				/// </summary>
				public LAccessor L {
					// This follows the same lazy pattern as F. One LAccessor is made per link
					// path, on first read, and reused after that.
					get {
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Forwarding accessor to the path's slot values.
				/// </summary>
				public PathToMeterRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Forwarding accessor to the path's reference's base.
				/// </summary>
				public PathToMeterRow PathToReferencedRow => (PathToMeterRow)base.PathToReferencedRow;
				/// <summary>
				/// This is the constructor for an XAF class path.
				/// </summary>
				/// <param name="rootPath">This is the path to the input referencing row/record.</param>
				/// <param name="c">This is the column that points to the referenced record/row.</param>
				internal PathToMeterLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This method is overridden to create an xaf object from the table and column information.
				/// </summary>
				/// <param name="rootTableSchema">This is the table that provides the $Table$, e.g. the rootTableSchema. From the schema file.</param>
				/// <param name="columns">This is the array of columns that provide the $Columns$, e.g. the columns of the row of the table. from the schema file.</param>
				/// <returns>The PathToMeterRow object.</returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// The base path calls this to build the row path at the far end of the link.
					// Returning the Meter-specific type is what makes the typed F and
					// PathToReferencedRow above work.
					return new PathToMeterRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides paths to the ID column of a related row of table Meter, as seen from a referring schema element.
			/// </summary>
			public class LinkToMeter {
				/// <summary>
				/// This is the field for accessing the path.
				/// </summary>
				public readonly PathToMeterRow Id;
				/// <summary>
				/// This is the constructor for the object.
				/// </summary>
				/// <param name="referencing_path">This is the path to the referencing object.</param>
				public LinkToMeter(DBI_Path referencing_path) {
					// The Id path comes from PathThroughLinkage on Meter's Id column. It is
					// readonly and set only here, so it is fixed for the life of the object.
					Id = new PathToMeterRow(referencing_path.PathThroughLinkage(Schema.T.Meter.F.Id));
				}
			}
			/// <summary>
			/// Helper object providing access to table PMInitializingGenerationDetail that is a specialized class.
			/// </summary>
			[Invariant()]
			public class PathToPMInitializingGenerationDetailRow : DBI_PathToRow {
				/// <summary>
				/// Provides convenient access to specialized DBI_Path subclasses in a PathToPMInitializingGenerationDetailRow.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					/// <summary>
					/// This is the base path for the accessor.
					/// </summary>
					private readonly PathToPMInitializingGenerationDetailRow _BasePath;
					/// <summary>
					/// This construct creates the object from a base path.
					/// </summary>
					/// <param name="basePath">This is the path to use for the constructed result.</param>
					public FAccessor(PathToPMInitializingGenerationDetailRow basePath) {
						// This stores the owning row path. All field paths below are cached on it
						// rather than on this accessor.
						this._BasePath = basePath;
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PMInitializingGenerationDetail.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToScheduledWorkOrderLink ScheduledWorkOrderID {
						get {
							if (_BasePath._ScheduledWorkOrderID == null) {
								// This link is cached on the row path on first use. Repeated reads
								// from any accessor over the same row path return one shared
								// object.
								_BasePath._ScheduledWorkOrderID = new PathToScheduledWorkOrderLink(_BasePath, Schema.T.PMInitializingGenerationDetail.F.ScheduledWorkOrderID);
							}
							return _BasePath._ScheduledWorkOrderID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPeriodicityLink PeriodicityID {
						get {
							if (_BasePath._PeriodicityID == null) {
								// This is a typed link into the periodicity table. Being typed
								// lets a caller reach the periodicity fields through its F
								// accessor without a cast.
								_BasePath._PeriodicityID = new PathToPeriodicityLink(_BasePath, Schema.T.PMInitializingGenerationDetail.F.PeriodicityID);
							}
							return _BasePath._PeriodicityID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToMeterLink MeterID {
						get {
							if (_BasePath._MeterID == null) {
								// This uses the Meter link class defined above. Its F accessor
								// forwards to a PathToMeterRow, so meter fields are reachable from
								// a generation detail.
								_BasePath._MeterID = new PathToMeterLink(_BasePath, Schema.T.PMInitializingGenerationDetail.F.MeterID);
							}
							return _BasePath._MeterID;
						}
					}
				}
				/// <summary>
				/// This is the backing value for the F-Property, e.g. the PMInitializingGenerationDetail-specific accessor.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// This is the backing value for the Id-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This is the backing value for the ScheduledWorkOrderID-Property, e.g. the specialized path.
				/// </summary>
				private PathToScheduledWorkOrderLink _ScheduledWorkOrderID;
				/// <summary>
				/// This is the backing value for the PeriodicityID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPeriodicityLink _PeriodicityID;
				/// <summary>
				/// This is the backing value for the MeterID-Property, e.g. the specialized path.
				/// </summary>
				private PathToMeterLink _MeterID;
				/// <summary>
				/// Provides access to a specialized DBI_Path via the field notation.
				/// </summary>
				public FAccessor F {
					get {
						// F is built on first read and reused. Field paths created through it
						// persist for the life of this row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and an ordered set of columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				/// <param name="cols">The ordered collection of columns of the table to access.</param>
				internal PathToPMInitializingGenerationDetailRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and its underlying columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				internal PathToPMInitializingGenerationDetailRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructs a new Table cursor for the table at the end of a path and its underlying columns.
				/// </summary>
				/// <param name="p">The path to access.</param>
				internal PathToPMInitializingGenerationDetailRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			/// <summary>
			/// Helper object providing access to class PMInitializingGenerationDetail.
			/// </summary>
			[Invariant()]
			public class PathToPMInitializingGenerationDetailLink : DBI_Path {
				#region Convenient access to specialized DBI_Path subclasses.
				/// <summary>
				/// This is the backing value for the Path-Property.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Returned to refer to the specialized path.
				/// </summary>
				public LAccessor L {
					get {
						// This follows the same one-time lazy creation as the other link paths' L
						// accessors.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Forwarding accessor to the path's slot values.
				/// </summary>
				public PathToPMInitializingGenerationDetailRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Forwarding accessor to the path's reference's base.
				/// </summary>
				public PathToPMInitializingGenerationDetailRow PathToReferencedRow => (PathToPMInitializingGenerationDetailRow)base.PathToReferencedRow;
				/// <summary>
				/// This is the constructor for an XAF class path.
				/// </summary>
				/// <param name="rootPath">This is the path to the input referencing row/record.</param>
				/// <param name="c">This is the column that points to the referenced record/row.</param>
				internal PathToPMInitializingGenerationDetailLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This method is overridden to create an xaf object from the table and column information.
				/// </summary>
				/// <param name="rootTableSchema">This is the table that provides the $Table$, e.g. the rootTableSchema. From the schema file.</param>
				/// <param name="columns">This is the array of columns that provide the $Columns$, e.g. the columns of the row of the table. from the schema file.</param>
				/// <returns>The PathToPMInitializingGenerationDetailRow object.</returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// The base path uses this factory for the referenced end. The concrete type
					// here must match the cast in PathToReferencedRow.
					return new PathToPMInitializingGenerationDetailRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides paths to the ID column of a related row of table PMInitializingGenerationDetail, as seen from a referring schema element.
			/// </summary>
			public class LinkToPMInitializingGenerationDetail {
				/// <summary>
				/// This is the field for accessing the path.
				/// </summary>
				public readonly PathToPMInitializingGenerationDetailRow Id;
				/// <summary>
				/// This is the constructor for the object.
				/// </summary>
				/// <param name="referencing_path">This is the path to the referencing object.</param>
				public LinkToPMInitializingGenerationDetail(DBI_Path referencing_path) {
					// This path is built once through the linkage on the target's Id column and
					// then held in a readonly field.
					Id = new PathToPMInitializingGenerationDetailRow(referencing_path.PathThroughLinkage(Schema.T.PMInitializingGenerationDetail.F.Id));
				}
			}
			/// <summary>
			/// Helper object providing access to table PMGenerationDetailAndScheduledWorkOrderAndLocation that is a specialized class.
			/// </summary>
			[Invariant()]
			public class PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow : DBI_PathToRow {
				/// <summary>
				/// Provides convenient access to specialized DBI_Path subclasses in a PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					/// <summary>
					/// This is the base path for the accessor.
					/// </summary>
					private readonly PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow _BasePath;
					/// <summary>
					/// This construct creates the object from a base path.
					/// </summary>
					/// <param name="basePath">This is the path to use for the constructed result.</param>
					public FAccessor(PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow basePath) {
						// The field paths below are cached on this base path, so every accessor
						// created over it shares them.
						this._BasePath = basePath;
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								// TableEnum is exposed only as a plain field path, so no walk
								// continues from it.
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink ParentID {
						get {
							if (_BasePath._ParentID == null) {
								// ParentID links back to this same table type. Each step is built
								// only when it is read, so a chain of parents grows one level per
								// access and only as deep as callers actually walk.
								_BasePath._ParentID = new PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ParentID);
							}
							return _BasePath._ParentID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToLocationLink LocationID {
						get {
							if (_BasePath._LocationID == null) {
								// The location link is cached separately from ParentID. Reaching a
								// location through a parent row goes through that parent's own
								// cache, not this one.
								_BasePath._LocationID = new PathToLocationLink(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.LocationID);
							}
							return _BasePath._LocationID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToScheduledWorkOrderLink ScheduledWorkOrderID {
						get {
							if (_BasePath._ScheduledWorkOrderID == null) {
								// This is a typed link to scheduled work orders, shared by every
								// accessor over this row path.
								_BasePath._ScheduledWorkOrderID = new PathToScheduledWorkOrderLink(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ScheduledWorkOrderID);
							}
							return _BasePath._ScheduledWorkOrderID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationDetailLink PMGenerationDetailID {
						get {
							if (_BasePath._PMGenerationDetailID == null) {
								// This is a typed link into PM generation details. It is created
								// on first read and reused after that.
								_BasePath._PMGenerationDetailID = new PathToPMGenerationDetailLink(_BasePath, Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.PMGenerationDetailID);
							}
							return _BasePath._PMGenerationDetailID;
						}
					}
				}
				/// <summary>
				/// This is the backing value for the F-Property, e.g. the PMGenerationDetailAndScheduledWorkOrderAndLocation-specific accessor.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// This is the backing value for the Id-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This is the backing value for the TableEnum-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _TableEnum;
				/// <summary>
				/// This is the backing value for the ParentID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink _ParentID;
				/// <summary>
				/// This is the backing value for the LocationID-Property, e.g. the specialized path.
				/// </summary>
				private PathToLocationLink _LocationID;
				/// <summary>
				/// This is the backing value for the ScheduledWorkOrderID-Property, e.g. the specialized path.
				/// </summary>
				private PathToScheduledWorkOrderLink _ScheduledWorkOrderID;
				/// <summary>
				/// This is the backing value for the PMGenerationDetailID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationDetailLink _PMGenerationDetailID;
				/// <summary>
				/// Provides access to a specialized DBI_Path via the field notation.
				/// </summary>
				public FAccessor F {
					get {
						// The accessor is made once per row path and reused, so the cached field
						// paths are never rebuilt.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and an ordered set of columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				/// <param name="cols">The ordered collection of columns of the table to access.</param>
				internal PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and its underlying columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				internal PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructs a new Table cursor for the table at the end of a path and its underlying columns.
				/// </summary>
				/// <param name="p">The path to access.</param>
				internal PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			/// <summary>
			/// Helper object providing access to class PMGenerationDetailAndScheduledWorkOrderAndLocation.
			/// </summary>
			[Invariant()]
			public class PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink : DBI_Path {
				#region Convenient access to specialized DBI_Path subclasses.
				/// <summary>
				/// This is the backing value for the Path-Property.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Returned to refer to the specialized path.
				/// </summary>
				public LAccessor L {
					get {
						// L is created lazily, once per link path.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Forwarding accessor to the path's slot values.
				/// </summary>
				public PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Forwarding accessor to the path's reference's base.
				/// </summary>
				public PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow PathToReferencedRow => (PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow)base.PathToReferencedRow;
				/// <summary>
				/// This is the constructor for an XAF class path.
				/// </summary>
				/// <param name="rootPath">This is the path to the input referencing row/record.</param>
				/// <param name="c">This is the column that points to the referenced record/row.</param>
				internal PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This method is overridden to create an xaf object from the table and column information.
				/// </summary>
				/// <param name="rootTableSchema">This is the table that provides the $Table$, e.g. the rootTableSchema. From the schema file.</param>
				/// <param name="columns">This is the array of columns that provide the $Columns$, e.g. the columns of the row of the table. from the schema file.</param>
				/// <returns>The PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow object.</returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// The concrete type returned here is what lets PathToReferencedRow's cast
					// succeed.
					return new PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides paths to the ID column of a related row of table PMGenerationDetailAndScheduledWorkOrderAndLocation, as seen from a referring schema element.
			/// </summary>
			public class LinkToPMGenerationDetailAndScheduledWorkOrderAndLocation {
				/// <summary>
				/// This is the field for accessing the path.
				/// </summary>
				public readonly PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow Id;
				/// <summary>
				/// This is the constructor for the object.
				/// </summary>
				/// <param name="referencing_path">This is the path to the referencing object.</param>
				public LinkToPMGenerationDetailAndScheduledWorkOrderAndLocation(DBI_Path referencing_path) {
					// This is fixed at construction through PathThroughLinkage on the Id column
					// and cannot be reassigned.
					Id = new PathToPMGenerationDetailAndScheduledWorkOrderAndLocationRow(referencing_path.PathThroughLinkage(Schema.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.Id));
				}
			}
			/// <summary>
			/// Helper object providing access to table PMGenerationDetailAndContainers that is a specialized class.
			/// </summary>
			[Invariant()]
			public class PathToPMGenerationDetailAndContainersRow : DBI_PathToRow {
				/// <summary>
				/// Provides convenient access to specialized DBI_Path subclasses in a PathToPMGenerationDetailAndContainersRow.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					/// <summary>
					/// This is the base path for the accessor.
					/// </summary>
					private readonly PathToPMGenerationDetailAndContainersRow _BasePath;
					/// <summary>
					/// This construct creates the object from a base path.
					/// </summary>
					/// <param name="basePath">This is the path to use for the constructed result.</param>
					public FAccessor(PathToPMGenerationDetailAndContainersRow basePath) {
						// The field paths below are cached on this base path, not on the accessor.
						this._BasePath = basePath;
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PMGenerationDetailAndContainers.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink FilterID {
						get {
							if (_BasePath._FilterID == null) {
								// FilterID and DisplayID point at the same table, but each has its
								// own column and its own backing field. They give two separate
								// cached paths that never share state.
								_BasePath._FilterID = new PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink(_BasePath, Schema.T.PMGenerationDetailAndContainers.F.FilterID);
							}
							return _BasePath._FilterID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								// This is cached independently of FilterID. Reading one never
								// creates or replaces the other.
								_BasePath._DisplayID = new PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink(_BasePath, Schema.T.PMGenerationDetailAndContainers.F.DisplayID);
							}
							return _BasePath._DisplayID;
						}
					}
				}
				/// <summary>
				/// This is the backing value for the F-Property, e.g. the PMGenerationDetailAndContainers-specific accessor.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// This is the backing value for the Id-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This is the backing value for the FilterID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink _FilterID;
				/// <summary>
				/// This is the backing value for the DisplayID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationDetailAndScheduledWorkOrderAndLocationLink _DisplayID;
				/// <summary>
				/// Provides access to a specialized DBI_Path via the field notation.
				/// </summary>
				public FAccessor F {
					get {
						// F is created once and reused for the life of this row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and an ordered set of columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				/// <param name="cols">The ordered collection of columns of the table to access.</param>
				internal PathToPMGenerationDetailAndContainersRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and its underlying columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				internal PathToPMGenerationDetailAndContainersRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructs a new Table cursor for the table at the end of a path and its underlying columns.
				/// </summary>
				/// <param name="p">The path to access.</param>
				internal PathToPMGenerationDetailAndContainersRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			/// <summary>
			/// Helper object providing access to class PMGenerationDetailAndContainers.
			/// </summary>
			[Invariant()]
			public class PathToPMGenerationDetailAndContainersLink : DBI_Path {
				#region Convenient access to specialized DBI_Path subclasses.
				/// <summary>
				/// This is the backing value for the Path-Property.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Returned to refer to the specialized path.
				/// </summary>
				public LAccessor L {
					get {
						// L is created lazily, once per link path.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Forwarding accessor to the path's slot values.
				/// </summary>
				public PathToPMGenerationDetailAndContainersRow.FAccessor F => PathToReferencedRow.F;
				/// <summary>
				/// Forwarding accessor to the path's reference's base.
				/// </summary>
				public PathToPMGenerationDetailAndContainersRow PathToReferencedRow => (PathToPMGenerationDetailAndContainersRow)base.PathToReferencedRow;
				/// <summary>
				/// This is the constructor for an XAF class path.
				/// </summary>
				/// <param name="rootPath">This is the path to the input referencing row/record.</param>
				/// <param name="c">This is the column that points to the referenced record/row.</param>
				internal PathToPMGenerationDetailAndContainersLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This method is overridden to create an xaf object from the table and column information.
				/// </summary>
				/// <param name="rootTableSchema">This is the table that provides the $Table$, e.g. the rootTableSchema. From the schema file.</param>
				/// <param name="columns">This is the array of columns that provide the $Columns$, e.g. the columns of the row of the table. from the schema file.</param>
				/// <returns>The PathToPMGenerationDetailAndContainersRow object.</returns>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					// The base path uses this to build the referenced end, and the type must match
					// the cast above.
					return new PathToPMGenerationDetailAndContainersRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Provides paths to the ID column of a related row of table PMGenerationDetailAndContainers, as seen from a referring schema element.
			/// </summary>
			public class LinkToPMGenerationDetailAndContainers {
				/// <summary>
				/// This is the field for accessing the path.
				/// </summary>
				public readonly PathToPMGenerationDetailAndContainersRow Id;
				/// <summary>
				/// This is the constructor for the object.
				/// </summary>
				/// <param name="referencing_path">This is the path to the referencing object.</param>
				public LinkToPMGenerationDetailAndContainers(DBI_Path referencing_path) {
					// This is built once from the linkage through the target's Id column and
					// stored in a readonly field.
					Id = new PathToPMGenerationDetailAndContainersRow(referencing_path.PathThroughLinkage(Schema.T.PMGenerationDetailAndContainers.F.Id));
				}
			}
			/// <summary>
			/// Helper object providing access to table CommittedPMGenerationDetailAndPMGenerationBatch that is a specialized class.
			/// </summary>
			[Invariant()]
			public class PathToCommittedPMGenerationDetailAndPMGenerationBatchRow : DBI_PathToRow {
				/// <summary>
				/// Provides convenient access to specialized DBI_Path subclasses in a PathToCommittedPMGenerationDetailAndPMGenerationBatchRow.
				/// </summary>
				[Invariant()]
				public class FAccessor {
					/// <summary>
					/// This is the base path for the accessor.
					/// </summary>
					private readonly PathToCommittedPMGenerationDetailAndPMGenerationBatchRow _BasePath;
					/// <summary>
					/// This construct creates the object from a base path.
					/// </summary>
					/// <param name="basePath">This is the path to use for the constructed result.</param>
					public FAccessor(PathToCommittedPMGenerationDetailAndPMGenerationBatchRow basePath) {
						// The paths below are cached on this base path and shared by all accessors
						// over it.
						this._BasePath = basePath;
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToField TableEnum {
						get {
							if (_BasePath._TableEnum == null) {
								_BasePath._TableEnum = new PathToField(_BasePath, Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToCommittedPMGenerationDetailAndPMGenerationBatchLink ParentID {
						get {
							if (_BasePath._ParentID == null) {
								// ParentID refers back to this same table type. Each parent step
								// is built only when read, so the walk extends one level per
								// access.
								_BasePath._ParentID = new PathToCommittedPMGenerationDetailAndPMGenerationBatchLink(_BasePath, Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.ParentID);
							}
							return _BasePath._ParentID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationBatchLink PMGenerationBatchID {
						get {
							if (_BasePath._PMGenerationBatchID == null) {
								// This is a typed link into PM generation batches, cached on first
								// read.
								_BasePath._PMGenerationBatchID = new PathToPMGenerationBatchLink(_BasePath, Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationBatchID);
							}
							return _BasePath._PMGenerationBatchID;
						}
					}
					/// <summary>
					/// Returned to refer to the specialized path.
					/// </summary>
					public PathToPMGenerationDetailLink PMGenerationDetailID {
						get {
							if (_BasePath._PMGenerationDetailID == null) {
								// This is a typed link into PM generation details. It has its own
								// backing field, separate from the batch link.
								_BasePath._PMGenerationDetailID = new PathToPMGenerationDetailLink(_BasePath, Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationDetailID);
							}
							return _BasePath._PMGenerationDetailID;
						}
					}
				}
				/// <summary>
				/// This is the backing value for the F-Property, e.g. the CommittedPMGenerationDetailAndPMGenerationBatch-specific accessor.
				/// </summary>
				private FAccessor _F;
				/// <summary>
				/// This is the backing value for the Id-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This is the backing value for the TableEnum-Property, e.g. the specialized path.
				/// </summary>
				private PathToField _TableEnum;
				/// <summary>
				/// This is the backing value for the ParentID-Property, e.g. the specialized path.
				/// </summary>
				private PathToCommittedPMGenerationDetailAndPMGenerationBatchLink _ParentID;
				/// <summary>
				/// This is the backing value for the PMGenerationBatchID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationBatchLink _PMGenerationBatchID;
				/// <summary>
				/// This is the backing value for the PMGenerationDetailID-Property, e.g. the specialized path.
				/// </summary>
				private PathToPMGenerationDetailLink _PMGenerationDetailID;
				/// <summary>
				/// Provides access to a specialized DBI_Path via the field notation.
				/// </summary>
				public FAccessor F {
					get {
						// F is made on first read and reused for the life of this row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and an ordered set of columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				/// <param name="cols">The ordered collection of columns of the table to access.</param>
				internal PathToCommittedPMGenerationDetailAndPMGenerationBatchRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				/// <summary>
				/// Constructs a new Table cursor from the table and its underlying columns.
				/// </summary>
				/// <param name="t">The table to access.</param>
				internal PathToCommittedPMGenerationDetailAndPMGenerationBatchRow(DBI_Table t)
					: base(t) {
				}
				/// <summary>
				/// Constructs a new Table cursor for the table at the end of a path and its underlying columns.
				/// </summary>
				/// <param name="p">The path to access.</param>
				internal PathToCommittedPMGenerationDetailAndPMGenerationBatchRow(DBI_PathToRow p)
					: base(p) {
				}
			}
			/// <summary>
			/// Helper object providing access to class CommittedPMGenerationDetailAndPMGenerationBatch.
			/// </summary>
			[Invariant()]
			public partial class PathToCommittedPMGenerationDetailAndPMGenerationBatchLink : DBI_Path {
				#region Convenient access to specialized DBI_Path subclasses.
				/// <summary>
				/// This is the backing value for the Path-Property.
				/// </summary>
				private LAccessor _L;
				/// <summary>
				/// Returned to refer to the specialized path.
				/// </summary>
				public LAccessor L {
					get {
						// L is created on first read and then reused.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				#endregion
			}
		}
	}
}
