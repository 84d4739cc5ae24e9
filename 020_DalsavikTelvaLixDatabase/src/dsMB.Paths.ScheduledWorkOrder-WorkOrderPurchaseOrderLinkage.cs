using System.Data;
using System.Xml.Serialization;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : XAFDataSet
	{
		/// <summary>
		/// Provides convenient strongly-typed access to all the tables and columns in the schema.
		/// </summary>
		public partial class PathClass
		{
			/// <summary>
			/// Provides an analog of a row accessed directly from a DataRow.
			/// Used as the common base to the dedicated representation of all rows 
			/// for the Table_ScheduledWorkOrder tables.
			/// </summary>
			public partial class PathToScheduledWorkOrderRow : DBI_PathToRow
			{
				/// <summary>
				/// Used to emulate DataSet.TableScheduledWorkOrder.FIELD column accesses.
				/// </summary>
				public partial class FAccessor
				{
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.UnitLocationID access
					/// </summary>
					public PathClass.PathToLocationLink UnitLocationID { get {
							// Each column path is created on first use and stored on the row path,
							// so later reads return the same instance rather than building a new
							// path each time.
							if (_BasePath._UnitLocationID == null)
								_BasePath._UnitLocationID = new PathClass.PathToLocationLink(_BasePath,Schema.T.ScheduledWorkOrder.F.UnitLocationID);
							return _BasePath._UnitLocationID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.Hidden access
					/// </summary>
					public PathClass.PathToField Hidden { get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathClass.PathToField(_BasePath,Schema.T.ScheduledWorkOrder.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.ScheduleID access
					/// </summary>
					public PathClass.PathToScheduleLink ScheduleID { get {
							if (_BasePath._ScheduleID == null)
								_BasePath._ScheduleID = new PathClass.PathToScheduleLink(_BasePath,Schema.T.ScheduledWorkOrder.F.ScheduleID);
							return _BasePath._ScheduleID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.SlackDays access
					/// </summary>
					public PathClass.PathToField SlackDays { get {
							if (_BasePath._SlackDays == null)
								_BasePath._SlackDays = new PathClass.PathToField(_BasePath,Schema.T.ScheduledWorkOrder.F.SlackDays);
							return _BasePath._SlackDays;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.Inhibit access
					/// </summary>
					public PathClass.PathToField Inhibit { get {
							if (_BasePath._Inhibit == null)
								_BasePath._Inhibit = new PathClass.PathToField(_BasePath,Schema.T.ScheduledWorkOrder.F.Inhibit);
							return _BasePath._Inhibit;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.RescheduleBasisAlgorithm access
					/// </summary>
					public PathClass.PathToField RescheduleBasisAlgorithm { get {
							if (_BasePath._RescheduleBasisAlgorithm == null)
								_BasePath._RescheduleBasisAlgorithm = new PathClass.PathToField(_BasePath,Schema.T.ScheduledWorkOrder.F.RescheduleBasisAlgorithm);
							return _BasePath._RescheduleBasisAlgorithm;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableScheduledWorkOrder.CurrentPMGenerationDetailID access
					/// </summary>
					public PathClass.PathToPMGenerationDetailLink CurrentPMGenerationDetailID { get {
							if (_BasePath._CurrentPMGenerationDetailID == null)
								_BasePath._CurrentPMGenerationDetailID = new PathClass.PathToPMGenerationDetailLink(_BasePath,Schema.T.ScheduledWorkOrder.F.CurrentPMGenerationDetailID);
							return _BasePath._CurrentPMGenerationDetailID;
						}
					}
				}
			}
			/// <summary>
			/// Provides an analog of a database pointer to a row in the table TableScheduledWorkOrder
			/// and dereferencing that pointer to obtain a row instance in any of the representations.
			/// </summary>
			[Invariant()]
			public class PathToScheduledWorkOrderLink : DBI_Path
			{
				LAccessor _L;
				/// <summary>
				/// Used to emulate DataSet.TableScheduledWorkOrder Relation accesses.
				/// </summary>
				public LAccessor L { get {
					// The relation accessor is created on first use and kept for the life of this
					// link path.
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
					}
				}
				/// <summary>
				/// Provides access to the accessors for the columns of the table pointed to by the Path
				/// and converts the Path to a DataRow-based column accessor.
				/// </summary>
				public PathClass.PathToScheduledWorkOrderRow.FAccessor F { get {
						// Delegates to the referenced row, so the cached column paths live on that
						// row path and not on this link; two reads of F through the same link give
						// the same column path objects.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides access to possibly extended Path object so that various specializing
				/// interfaces can be applied to the returned object.
				/// </summary>
				public new PathClass.PathToScheduledWorkOrderRow PathToReferencedRow
				{ get {
						// The cast holds only because NewPathToRow below creates a
						// PathToScheduledWorkOrderRow; if that override ever returned another row
						// type, this property would throw InvalidCastException.
						return (PathClass.PathToScheduledWorkOrderRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The link starts at rootPath and follows column c; the referenced row path is
				/// built later through NewPathToRow.
				/// </summary>
				internal PathToScheduledWorkOrderLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}
				/// <summary>
				/// Called by the DBI_Path base when the referenced row path is built, so that rows
				/// reached through this link get the typed accessors of the ScheduledWorkOrder
				/// table.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
				{
					return new PathToScheduledWorkOrderRow(rootTableSchema,columns);
				}
			}
			/// <summary>
			/// Wraps a path that reaches a ScheduledWorkOrder row through its Id column, typed so
			/// the row's column accessors are available.
			/// </summary>
			public class LinkToScheduledWorkOrder
			{
				public readonly PathClass.PathToScheduledWorkOrderRow Id;
				public LinkToScheduledWorkOrder(DBI_Path referencing_path)
				{
					// Built eagerly in the constructor, so referencing_path must be usable at
					// construction time.
					Id = new PathClass.PathToScheduledWorkOrderRow(referencing_path.PathThroughLinkage(Schema.T.ScheduledWorkOrder.F.Id));
				}
			}
			/// <summary>
			/// Provides an analog of a row accessed directly from a DataRow.
			/// Used as the common base to the dedicated representation of all rows 
			/// for the Table_WorkOrderStateTransition tables.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderStateTransitionRow : DBI_PathToRow
			{
				/// <summary>
				/// The column path caches are fields of the row path, not of FAccessor, so they are
				/// tied to this row path; FAccessor only holds a back reference and reaches these
				/// private fields as a nested class.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Operation;
				PathToField _OperationHint;
				PathToField _CanTransitionWithoutUI;
				PathToField _CopyStatusFromPrevious;
				PathToWorkOrderStateLink _FromStateID;
				PathToWorkOrderStateLink _ToStateID;
				PathToField _Rank;
				PathToField _RightName;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderStateTransition.FIELD column accesses.
				/// </summary>
				[Invariant()]
				public class FAccessor
				{
					/// <summary>
					/// Set once in the constructor; every accessor below reads and fills the cache
					/// fields of this row path.
					/// </summary>
					readonly PathToWorkOrderStateTransitionRow _BasePath;
					public FAccessor(PathToWorkOrderStateTransitionRow basePath)
					{
						_BasePath = basePath;
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.Id access
					/// </summary>
					public PathClass.PathToField Id { get {
							// Lazily created and then reused, so repeated reads of the same column
							// through one row path give one shared PathToField.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.Operation access
					/// </summary>
					public PathClass.PathToField Operation { get {
							if (_BasePath._Operation == null)
								_BasePath._Operation = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.Operation);
							return _BasePath._Operation;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.OperationHint access
					/// </summary>
					public PathClass.PathToField OperationHint { get {
							if (_BasePath._OperationHint == null)
								_BasePath._OperationHint = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.OperationHint);
							return _BasePath._OperationHint;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.CanTransitionWithoutUI access
					/// </summary>
					public PathClass.PathToField CanTransitionWithoutUI { get {
							if (_BasePath._CanTransitionWithoutUI == null)
								_BasePath._CanTransitionWithoutUI = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.CanTransitionWithoutUI);
							return _BasePath._CanTransitionWithoutUI;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.CopyStatusFromPrevious access
					/// </summary>
					public PathClass.PathToField CopyStatusFromPrevious { get {
							if (_BasePath._CopyStatusFromPrevious == null)
								_BasePath._CopyStatusFromPrevious = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.CopyStatusFromPrevious);
							return _BasePath._CopyStatusFromPrevious;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.FromStateID access
					/// </summary>
					public PathClass.PathToWorkOrderStateLink FromStateID { get {
							// The link type rather than a plain field lets callers continue the
							// path into the WorkOrderState table through this column.
							if (_BasePath._FromStateID == null)
								_BasePath._FromStateID = new PathClass.PathToWorkOrderStateLink(_BasePath,Schema.T.WorkOrderStateTransition.F.FromStateID);
							return _BasePath._FromStateID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.ToStateID access
					/// </summary>
					public PathClass.PathToWorkOrderStateLink ToStateID { get {
							// Same link type as FromStateID, but a separate cache field, so the
							// two columns never share a path object even though both point at
							// WorkOrderState.
							if (_BasePath._ToStateID == null)
								_BasePath._ToStateID = new PathClass.PathToWorkOrderStateLink(_BasePath,Schema.T.WorkOrderStateTransition.F.ToStateID);
							return _BasePath._ToStateID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.Rank access
					/// </summary>
					public PathClass.PathToField Rank { get {
							if (_BasePath._Rank == null)
								_BasePath._Rank = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.Rank);
							return _BasePath._Rank;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateTransition.RightName access
					/// </summary>
					public PathClass.PathToField RightName { get {
							if (_BasePath._RightName == null)
								_BasePath._RightName = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateTransition.F.RightName);
							return _BasePath._RightName;
						}
					}
				}
				/// <summary>
				/// Provides convenient and type-safe accces to DataSet.TableWorkOrderStateTransition.FIELD accesses.
				/// </summary>
				public FAccessor F
				{ get {
						// The FAccessor is created once per row path and reused, so all column
						// reads through F share one accessor and one set of caches.
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Constructors are internal, so row paths of this type are made only inside this
				/// assembly, either from a table with a column chain, from a table alone, or by
				/// wrapping an existing row path.
				/// </summary>
				internal PathToWorkOrderStateTransitionRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {}
				internal PathToWorkOrderStateTransitionRow(DBI_Table t)
					: base(t) {}
				internal PathToWorkOrderStateTransitionRow(DBI_PathToRow p)
					: base(p) {}
			}
			/// <summary>
			/// Provides an analog of a database pointer to a row in the table TableWorkOrderStateTransition
			/// and dereferencing that pointer to obtain a row instance in any of the representations.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderStateTransitionLink : DBI_Path
			{
				LAccessor _L;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderStateTransition Relation accesses.
				/// </summary>
				public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
					}
				}
				/// <summary>
				/// Provides access to the accessors for the columns of the table pointed to by the Path
				/// and converts the Path to a DataRow-based column accessor.
				/// </summary>
				public PathClass.PathToWorkOrderStateTransitionRow.FAccessor F { get {
						// Delegates to the referenced row, so the cached column paths live on that
						// row path and not on this link.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides access to possibly extended Path object so that various specializing
				/// interfaces can be applied to the returned object.
				/// </summary>
				public new PathClass.PathToWorkOrderStateTransitionRow PathToReferencedRow
				{ get {
						// The cast holds only because NewPathToRow below creates a
						// PathToWorkOrderStateTransitionRow; keep the two in step or this property
						// will throw InvalidCastException.
						return (PathClass.PathToWorkOrderStateTransitionRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The link starts at rootPath and follows column c into the
				/// WorkOrderStateTransition table.
				/// </summary>
				internal PathToWorkOrderStateTransitionLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}
				/// <summary>
				/// Called by the DBI_Path base when the referenced row path is built, so that rows
				/// reached through this link get the typed WorkOrderStateTransition accessors.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
				{
					return new PathToWorkOrderStateTransitionRow(rootTableSchema,columns);
				}
			}
			/// <summary>
			/// Wraps a path that reaches a WorkOrderStateTransition row through its Id column.
			/// </summary>
			public class LinkToWorkOrderStateTransition
			{
				public readonly PathClass.PathToWorkOrderStateTransitionRow Id;
				public LinkToWorkOrderStateTransition(DBI_Path referencing_path)
				{
					Id = new PathClass.PathToWorkOrderStateTransitionRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderStateTransition.F.Id));
				}
			}
			/// <summary>
			/// Provides an analog of a row accessed directly from a DataRow.
			/// Used as the common base to the dedicated representation of all rows 
			/// for the Table_WorkOrderStateHistoryReport tables.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderStateHistoryReportRow : DBI_PathToRow
			{
				/// <summary>
				/// Caches for the column paths of this row; each starts null and is filled by the
				/// matching FAccessor property on first read.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToWorkOrderStateHistoryLink _WorkOrderStateHistoryID;
				PathToWorkOrderStateHistoryLink _PreviousWorkOrderStateHistoryID;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderStateHistoryReport.FIELD column accesses.
				/// </summary>
				[Invariant()]
				public class FAccessor
				{
					readonly PathToWorkOrderStateHistoryReportRow _BasePath;
					public FAccessor(PathToWorkOrderStateHistoryReportRow basePath)
					{
						_BasePath = basePath;
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateHistoryReport.Id access
					/// </summary>
					public PathClass.PathToField Id { get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderStateHistoryReport.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateHistoryReport.WorkOrderStateHistoryID access
					/// </summary>
					public PathClass.PathToWorkOrderStateHistoryLink WorkOrderStateHistoryID { get {
							// Both this column and PreviousWorkOrderStateHistoryID point into the
							// WorkOrderStateHistory table; each keeps its own cached link path.
							if (_BasePath._WorkOrderStateHistoryID == null)
								_BasePath._WorkOrderStateHistoryID = new PathClass.PathToWorkOrderStateHistoryLink(_BasePath,Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryID);
							return _BasePath._WorkOrderStateHistoryID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderStateHistoryReport.PreviousWorkOrderStateHistoryID access
					/// </summary>
					public PathClass.PathToWorkOrderStateHistoryLink PreviousWorkOrderStateHistoryID { get {
							if (_BasePath._PreviousWorkOrderStateHistoryID == null)
								_BasePath._PreviousWorkOrderStateHistoryID = new PathClass.PathToWorkOrderStateHistoryLink(_BasePath,Schema.T.WorkOrderStateHistoryReport.F.PreviousWorkOrderStateHistoryID);
							return _BasePath._PreviousWorkOrderStateHistoryID;
						}
					}
				}
				/// <summary>
				/// Provides convenient and type-safe accces to DataSet.TableWorkOrderStateHistoryReport.FIELD accesses.
				/// </summary>
				public FAccessor F
				{ get {
						// The FAccessor is created once per row path and reused.
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Internal constructors: row paths of this type are made only inside this
				/// assembly, from a table with a column chain, a table alone, or an existing row
				/// path.
				/// </summary>
				internal PathToWorkOrderStateHistoryReportRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {}
				internal PathToWorkOrderStateHistoryReportRow(DBI_Table t)
					: base(t) {}
				internal PathToWorkOrderStateHistoryReportRow(DBI_PathToRow p)
					: base(p) {}
			}
			/// <summary>
			/// Provides an analog of a database pointer to a row in the table TableWorkOrderStateHistoryReport
			/// and dereferencing that pointer to obtain a row instance in any of the representations.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderStateHistoryReportLink : DBI_Path
			{
				LAccessor _L;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderStateHistoryReport Relation accesses.
				/// </summary>
				public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
					}
				}
				/// <summary>
				/// Provides access to the accessors for the columns of the table pointed to by the Path
				/// and converts the Path to a DataRow-based column accessor.
				/// </summary>
				public PathClass.PathToWorkOrderStateHistoryReportRow.FAccessor F { get {
						// Delegates to the referenced row, so the cached column paths live on that
						// row path and not on this link.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides access to possibly extended Path object so that various specializing
				/// interfaces can be applied to the returned object.
				/// </summary>
				public new PathClass.PathToWorkOrderStateHistoryReportRow PathToReferencedRow
				{ get {
						// The cast holds only because NewPathToRow below creates a
						// PathToWorkOrderStateHistoryReportRow; keep the two in step or this
						// property will throw InvalidCastException.
						return (PathClass.PathToWorkOrderStateHistoryReportRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The link starts at rootPath and follows column c into the
				/// WorkOrderStateHistoryReport table.
				/// </summary>
				internal PathToWorkOrderStateHistoryReportLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}
				/// <summary>
				/// Called by the DBI_Path base when the referenced row path is built, so that rows
				/// reached through this link get the typed WorkOrderStateHistoryReport accessors.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
				{
					return new PathToWorkOrderStateHistoryReportRow(rootTableSchema,columns);
				}
			}
			/// <summary>
			/// Exposes one row path per linkable column; all three are built eagerly from the same
			/// referencing_path, each through a different column of WorkOrderStateHistoryReport.
			/// </summary>
			public class LinkToWorkOrderStateHistoryReport
			{
				public readonly PathClass.PathToWorkOrderStateHistoryReportRow Id;
				public readonly PathClass.PathToWorkOrderStateHistoryReportRow WorkOrderStateHistoryID;
				public readonly PathClass.PathToWorkOrderStateHistoryReportRow PreviousWorkOrderStateHistoryID;
				public LinkToWorkOrderStateHistoryReport(DBI_Path referencing_path)
				{
					// Each field is a separate path object, so joining through Id,
					// WorkOrderStateHistoryID or PreviousWorkOrderStateHistoryID gives different
					// row paths.
					Id = new PathClass.PathToWorkOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderStateHistoryReport.F.Id));
					WorkOrderStateHistoryID = new PathClass.PathToWorkOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryID));
					PreviousWorkOrderStateHistoryID = new PathClass.PathToWorkOrderStateHistoryReportRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderStateHistoryReport.F.PreviousWorkOrderStateHistoryID));
				}
			}
			/// <summary>
			/// Provides an analog of a row accessed directly from a DataRow.
			/// Used as the common base to the dedicated representation of all rows 
			/// for the Table_WorkOrderPurchaseOrder tables.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderPurchaseOrderRow : DBI_PathToRow
			{
				/// <summary>
				/// Caches for the column paths of this row; each starts null and is filled on first
				/// read through F.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToWorkOrderLink _WorkOrderID;
				PathToPurchaseOrderLink _PurchaseOrderID;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderPurchaseOrder.FIELD column accesses.
				/// </summary>
				[Invariant()]
				public class FAccessor
				{
					readonly PathToWorkOrderPurchaseOrderRow _BasePath;
					public FAccessor(PathToWorkOrderPurchaseOrderRow basePath)
					{
						_BasePath = basePath;
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrder.Id access
					/// </summary>
					public PathClass.PathToField Id { get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderPurchaseOrder.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrder.WorkOrderID access
					/// </summary>
					public PathClass.PathToWorkOrderLink WorkOrderID { get {
							// The link type lets a path continue from this row into the WorkOrder
							// table.
							if (_BasePath._WorkOrderID == null)
								_BasePath._WorkOrderID = new PathClass.PathToWorkOrderLink(_BasePath,Schema.T.WorkOrderPurchaseOrder.F.WorkOrderID);
							return _BasePath._WorkOrderID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrder.PurchaseOrderID access
					/// </summary>
					public PathClass.PathToPurchaseOrderLink PurchaseOrderID { get {
							// The link type lets a path continue from this row into the
							// PurchaseOrder table.
							if (_BasePath._PurchaseOrderID == null)
								_BasePath._PurchaseOrderID = new PathClass.PathToPurchaseOrderLink(_BasePath,Schema.T.WorkOrderPurchaseOrder.F.PurchaseOrderID);
							return _BasePath._PurchaseOrderID;
						}
					}
				}
				/// <summary>
				/// Provides convenient and type-safe accces to DataSet.TableWorkOrderPurchaseOrder.FIELD accesses.
				/// </summary>
				public FAccessor F
				{ get {
						// The FAccessor is created once per row path and reused.
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Internal constructors: row paths of this type are made only inside this
				/// assembly.
				/// </summary>
				internal PathToWorkOrderPurchaseOrderRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {}
				internal PathToWorkOrderPurchaseOrderRow(DBI_Table t)
					: base(t) {}
				internal PathToWorkOrderPurchaseOrderRow(DBI_PathToRow p)
					: base(p) {}
			}
			/// <summary>
			/// Provides an analog of a database pointer to a row in the table TableWorkOrderPurchaseOrder
			/// and dereferencing that pointer to obtain a row instance in any of the representations.
			/// </summary>
			[Invariant()]
			public class PathToWorkOrderPurchaseOrderLink : DBI_Path
			{
				LAccessor _L;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderPurchaseOrder Relation accesses.
				/// </summary>
				public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
					}
				}
				/// <summary>
				/// Provides access to the accessors for the columns of the table pointed to by the Path
				/// and converts the Path to a DataRow-based column accessor.
				/// </summary>
				public PathClass.PathToWorkOrderPurchaseOrderRow.FAccessor F { get {
						// Delegates to the referenced row, so the cached column paths live on that
						// row path and not on this link.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Provides access to possibly extended Path object so that various specializing
				/// interfaces can be applied to the returned object.
				/// </summary>
				public new PathClass.PathToWorkOrderPurchaseOrderRow PathToReferencedRow
				{ get {
						// The cast holds only because NewPathToRow below creates a
						// PathToWorkOrderPurchaseOrderRow; keep the two in step or this property
						// will throw InvalidCastException.
						return (PathClass.PathToWorkOrderPurchaseOrderRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The link starts at rootPath and follows column c into the WorkOrderPurchaseOrder
				/// table.
				/// </summary>
				internal PathToWorkOrderPurchaseOrderLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {}
				/// <summary>
				/// Called by the DBI_Path base when the referenced row path is built, so that rows
				/// reached through this link get the typed WorkOrderPurchaseOrder accessors.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
				{
					return new PathToWorkOrderPurchaseOrderRow(rootTableSchema,columns);
				}
			}
			/// <summary>
			/// Wraps a path that reaches a WorkOrderPurchaseOrder row through its Id column.
			/// </summary>
			public class LinkToWorkOrderPurchaseOrder
			{
				public readonly PathClass.PathToWorkOrderPurchaseOrderRow Id;
				public LinkToWorkOrderPurchaseOrder(DBI_Path referencing_path)
				{
					Id = new PathClass.PathToWorkOrderPurchaseOrderRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderPurchaseOrder.F.Id));
				}
			}
			/// <summary>
			/// Provides an analog of a row accessed directly from a DataRow.
			/// Used as the common base to the dedicated representation of all rows 
			/// for the Table_WorkOrderPurchaseOrderLinkage tables.
			/// </summary>
			[Invariant()]
			public partial class PathToWorkOrderPurchaseOrderLinkageRow : DBI_PathToRow
			{
				/// <summary>
				/// Caches for the column paths of this row; each starts null and is filled on first
				/// read through F.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _TableEnum;
				PathToWorkOrderLink _LinkedWorkOrderID;
				PathToPurchaseOrderLink _LinkedPurchaseOrderID;
				PathToWorkOrderPurchaseOrderLink _WorkOrderPurchaseOrderID;
				/// <summary>
				/// Each link column keeps its own cache, so LinkedWorkOrderID and
				/// LinkedPurchaseOrderID stay distinct from the link through
				/// WorkOrderPurchaseOrderID.
				/// </summary>
				PathToPOLineLink _POLineID;
				PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// Used to emulate DataSet.TableWorkOrderPurchaseOrderLinkage.FIELD column accesses.
				/// </summary>
				[Invariant()]
				public partial class FAccessor
				{
					readonly PathToWorkOrderPurchaseOrderLinkageRow _BasePath;
					public FAccessor(PathToWorkOrderPurchaseOrderLinkageRow basePath)
					{
						_BasePath = basePath;
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.Id access
					/// </summary>
					public PathClass.PathToField Id { get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.TableEnum access
					/// </summary>
					public PathClass.PathToField TableEnum { get {
							if (_BasePath._TableEnum == null)
								_BasePath._TableEnum = new PathClass.PathToField(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.TableEnum);
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.LinkedWorkOrderID access
					/// </summary>
					public PathClass.PathToWorkOrderLink LinkedWorkOrderID { get {
							if (_BasePath._LinkedWorkOrderID == null)
								_BasePath._LinkedWorkOrderID = new PathClass.PathToWorkOrderLink(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.LinkedWorkOrderID);
							return _BasePath._LinkedWorkOrderID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.LinkedPurchaseOrderID access
					/// </summary>
					public PathClass.PathToPurchaseOrderLink LinkedPurchaseOrderID { get {
							if (_BasePath._LinkedPurchaseOrderID == null)
								_BasePath._LinkedPurchaseOrderID = new PathClass.PathToPurchaseOrderLink(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.LinkedPurchaseOrderID);
							return _BasePath._LinkedPurchaseOrderID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.WorkOrderPurchaseOrderID access
					/// </summary>
					public PathClass.PathToWorkOrderPurchaseOrderLink WorkOrderPurchaseOrderID { get {
							// This column links to the WorkOrderPurchaseOrder table, so the path
							// can continue through its F and L accessors.
							if (_BasePath._WorkOrderPurchaseOrderID == null)
								_BasePath._WorkOrderPurchaseOrderID = new PathClass.PathToWorkOrderPurchaseOrderLink(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.WorkOrderPurchaseOrderID);
							return _BasePath._WorkOrderPurchaseOrderID;
						}
					}
					/// <summary>
					///	Emulation of DataSet.TableWorkOrderPurchaseOrderLinkage.POLineID access
					/// </summary>
					public PathClass.PathToPOLineLink POLineID { get {
							if (_BasePath._POLineID == null)
								_BasePath._POLineID = new PathClass.PathToPOLineLink(_BasePath,Schema.T.WorkOrderPurchaseOrderLinkage.F.POLineID);
							return _BasePath._POLineID;
						}
					}
				}
				/// <summary>
				/// Provides convenient and type-safe accces to DataSet.TableWorkOrderPurchaseOrderLinkage.FIELD accesses.
				/// </summary>
				public FAccessor F
				{ get {
						// The FAccessor is created once per row path and reused.
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Internal constructors: row paths of this type are made only inside this
				/// assembly.
				/// </summary>
				internal PathToWorkOrderPurchaseOrderLinkageRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {}
				internal PathToWorkOrderPurchaseOrderLinkageRow(DBI_Table t)
					: base(t) {}
				internal PathToWorkOrderPurchaseOrderLinkageRow(DBI_PathToRow p)
					: base(p) {}
			}
		}
	}
}
