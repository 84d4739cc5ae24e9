using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			#region PathToPurchaseOrderAssigneeLink
				public partial class PathToPurchaseOrderAssigneeLink : DBI_Path {
			/// <summary>
			/// The base path calls this to build the row this link leads to. It must return
			/// PathToPurchaseOrderAssigneeRow, because code that reads the referenced row casts it
			/// to that type.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new dsMB.PathClass.PathToPurchaseOrderAssigneeRow(rootTableSchema, columns);
			}
			} // End of <LINKNAME>Link class
			#endregion
			#region LinkToPurchaseOrderAssignee
			/// <summary>
			/// Builds a typed row path for each listed PurchaseOrderAssignee column, reached
			/// through that column from the referencing path. The constructor builds them all at
			/// once, not on first use.
			/// </summary>
			public class LinkToPurchaseOrderAssignee{
					public readonly dsMB.PathClass.PathToPurchaseOrderAssigneeRow Id;
					public readonly dsMB.PathClass.PathToPurchaseOrderAssigneeRow ContactID;
					public LinkToPurchaseOrderAssignee(DBI_Path referencing_path) {
						// Each member goes through a different column of the PurchaseOrderAssignee
						// table, so Id and ContactID name two separate paths.
						Id = new dsMB.PathClass.PathToPurchaseOrderAssigneeRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderAssignee.F.Id));
						ContactID = new dsMB.PathClass.PathToPurchaseOrderAssigneeRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderAssignee.F.ContactID));
					}
			}
			#endregion
	
			#region PathToPurchaseOrderAssigneeStatisticsRow
			/// <summary>
			/// A typed path that ends at a PurchaseOrderAssigneeStatistics row. F hands out one
			/// cached PathToField or link path per column.
			/// </summary>
			[InvariantAttribute()]public class PathToPurchaseOrderAssigneeStatisticsRow : DBI_PathToRow {
			/// <summary>
			/// FAccessor is built on first use, and the same instance is returned after that.
			/// </summary>
			private FAccessor _F = null;
			public FAccessor F{get{if (_F == null) _F = new FAccessor(this); return _F;}}
				/// <summary>
				/// These caches live on the row path rather than on FAccessor. Every FAccessor made
				/// for this row path therefore hands back the same field path objects.
				/// </summary>
				private PathToField _Id;
				/// <summary>
				/// This column is a link and not a plain field, so callers can keep following it
				/// into the PurchaseOrderAssignee row.
				/// </summary>
				private PathToPurchaseOrderAssigneeLink _PurchaseOrderAssigneeID;
				private PathToField _NumNew;
				private PathToField _NumInProgress;
				/// <summary>
				/// Field accessor sub-subclass for PathToRow subclass. Provides quick access to all the field paths that make up the Row. 
				/// </summary>
				[InvariantAttribute()]	public  class FAccessor {
					/// <summary>
					/// The row path that owns the cached field paths. Each getter fills one of that
					/// row path's private fields on first use.
					/// </summary>
					private readonly dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A path to the Id column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Id{get{if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.Id); return _BasePath._Id;}}
					/// <summary>
					/// A path to the PurchaseOrderAssigneeID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToPurchaseOrderAssigneeLink PurchaseOrderAssigneeID{get{if (_BasePath._PurchaseOrderAssigneeID == null) _BasePath._PurchaseOrderAssigneeID = new dsMB.PathClass.PathToPurchaseOrderAssigneeLink(_BasePath, dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.PurchaseOrderAssigneeID); return _BasePath._PurchaseOrderAssigneeID;}}
					/// <summary>
					/// A path to the NumNew column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField NumNew{get{if (_BasePath._NumNew == null) _BasePath._NumNew = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.NumNew); return _BasePath._NumNew;}}
					/// <summary>
					/// A path to the NumInProgress column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField NumInProgress{get{if (_BasePath._NumInProgress == null) _BasePath._NumInProgress = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.NumInProgress); return _BasePath._NumInProgress;}}
				}  //End of <TABLENAME>Row.Accessor class
				/// <summary>
				/// Takes a root table and the chain of columns that leads to it. NewPathToRow in
				/// the link class uses this constructor.
				/// </summary>
				internal PathToPurchaseOrderAssigneeStatisticsRow(DBI_Table t, DBI_Column[] cols) : base(t, cols){}
				internal PathToPurchaseOrderAssigneeStatisticsRow(DBI_Table t) : base(t){}
				/// <summary>
				/// Wraps an existing row path as this typed row.
				/// LinkToPurchaseOrderAssigneeStatistics uses this constructor.
				/// </summary>
				internal PathToPurchaseOrderAssigneeStatisticsRow(DBI_PathToRow p): base(p) {}
			}	// End of <TABLENAME>Row class
			#endregion
	
			#region PathToPurchaseOrderAssigneeStatisticsLink
			
			/// <summary>
			/// A link path whose referenced row is a PurchaseOrderAssigneeStatistics row.
			/// </summary>
			[InvariantAttribute()]public class PathToPurchaseOrderAssigneeStatisticsLink : DBI_Path {
			private LAccessor _L = null;
			public LAccessor L{get{if (_L == null) _L = new LAccessor(this); return _L;}}
			/// <summary>
			/// Passes through to the referenced row's F. Fields reached through the link are the
			/// same cached objects as those reached through the row.
			/// </summary>
			public dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow.FAccessor F {get {return PathToReferencedRow.F;}}
			/// <summary>
			/// Hides the base property with a typed one. The cast holds only while NewPathToRow
			/// below returns this same row type.
			/// </summary>
			public new dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow PathToReferencedRow{get{ return (dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow)base.PathToReferencedRow;}}
			internal PathToPurchaseOrderAssigneeStatisticsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
			/// <summary>
			/// Must return PathToPurchaseOrderAssigneeStatisticsRow, or the cast in
			/// PathToReferencedRow fails.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow(rootTableSchema, columns);
			}
			} // End of <LINKNAME>Link class
			#endregion
			#region LinkToPurchaseOrderAssigneeStatistics
			/// <summary>
			/// Builds a statistics row path through the Id column and another through the
			/// PurchaseOrderAssigneeID column. Both are built when the object is created.
			/// </summary>
			public class LinkToPurchaseOrderAssigneeStatistics{
					public readonly dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow Id;
					public readonly dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow PurchaseOrderAssigneeID;
					public LinkToPurchaseOrderAssigneeStatistics(DBI_Path referencing_path) {
						Id = new dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.Id));
						PurchaseOrderAssigneeID = new dsMB.PathClass.PathToPurchaseOrderAssigneeStatisticsRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderAssigneeStatistics.F.PurchaseOrderAssigneeID));
					}
			}
			#endregion
	
			#region PathToExternalTagRow
			/// <summary>
			/// A typed path to an ExternalTag row. RequestID, WorkOrderID, PurchaseOrderID,
			/// ItemLocationID and LocationID are link paths, so each one can be followed into its
			/// own table.
			/// </summary>
			[InvariantAttribute()]public class PathToExternalTagRow : DBI_PathToRow {
			private FAccessor _F = null;
			public FAccessor F{get{if (_F == null) _F = new FAccessor(this); return _F;}}
				private PathToField _Id;
				/// <summary>
				/// This column holds the tag value itself and is a plain field, unlike the ID
				/// columns below it.
				/// </summary>
				private PathToField _ExternalTag;
				private PathToRequestLink _RequestID;
				private PathToWorkOrderLink _WorkOrderID;
				private PathToPurchaseOrderLink _PurchaseOrderID;
				private PathToItemLocationLink _ItemLocationID;
				private PathToLocationLink _LocationID;
				/// <summary>
				/// Field accessor sub-subclass for PathToRow subclass. Provides quick access to all the field paths that make up the Row. 
				/// </summary>
				[InvariantAttribute()]	public  class FAccessor {
					private readonly dsMB.PathClass.PathToExternalTagRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToExternalTagRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A path to the Id column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Id{get{if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ExternalTag.F.Id); return _BasePath._Id;}}
					/// <summary>
					/// A path to the ExternalTag column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField ExternalTag{get{if (_BasePath._ExternalTag == null) _BasePath._ExternalTag = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.ExternalTag.F.ExternalTag); return _BasePath._ExternalTag;}}
					/// <summary>
					/// A path to the RequestID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToRequestLink RequestID{get{if (_BasePath._RequestID == null) _BasePath._RequestID = new dsMB.PathClass.PathToRequestLink(_BasePath, dsMB.Schema.T.ExternalTag.F.RequestID); return _BasePath._RequestID;}}
					/// <summary>
					/// A path to the WorkOrderID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderLink WorkOrderID{get{if (_BasePath._WorkOrderID == null) _BasePath._WorkOrderID = new dsMB.PathClass.PathToWorkOrderLink(_BasePath, dsMB.Schema.T.ExternalTag.F.WorkOrderID); return _BasePath._WorkOrderID;}}
					/// <summary>
					/// A path to the PurchaseOrderID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToPurchaseOrderLink PurchaseOrderID{get{if (_BasePath._PurchaseOrderID == null) _BasePath._PurchaseOrderID = new dsMB.PathClass.PathToPurchaseOrderLink(_BasePath, dsMB.Schema.T.ExternalTag.F.PurchaseOrderID); return _BasePath._PurchaseOrderID;}}
					/// <summary>
					/// A path to the ItemLocationID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToItemLocationLink ItemLocationID{get{if (_BasePath._ItemLocationID == null) _BasePath._ItemLocationID = new dsMB.PathClass.PathToItemLocationLink(_BasePath, dsMB.Schema.T.ExternalTag.F.ItemLocationID); return _BasePath._ItemLocationID;}}
					/// <summary>
					/// A path to the LocationID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToLocationLink LocationID{get{if (_BasePath._LocationID == null) _BasePath._LocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, dsMB.Schema.T.ExternalTag.F.LocationID); return _BasePath._LocationID;}}
				}  //End of <TABLENAME>Row.Accessor class
				/// <summary>
				/// Used by PathToExternalTagLink.NewPathToRow.
				/// </summary>
				internal PathToExternalTagRow(DBI_Table t, DBI_Column[] cols) : base(t, cols){}
				internal PathToExternalTagRow(DBI_Table t) : base(t){}
				/// <summary>
				/// Used by LinkToExternalTag to wrap the path reached through the Id column.
				/// </summary>
				internal PathToExternalTagRow(DBI_PathToRow p): base(p) {}
			}	// End of <TABLENAME>Row class
			#endregion
	
			#region PathToExternalTagLink
			
			/// <summary>
			/// A link path whose referenced row is an ExternalTag row.
			/// </summary>
			[InvariantAttribute()]public class PathToExternalTagLink : DBI_Path {
			private LAccessor _L = null;
			public LAccessor L{get{if (_L == null) _L = new LAccessor(this); return _L;}}
			/// <summary>
			/// Passes through to the referenced row's F, so the field paths are shared with that
			/// row.
			/// </summary>
			public dsMB.PathClass.PathToExternalTagRow.FAccessor F {get {return PathToReferencedRow.F;}}
			/// <summary>
			/// The cast depends on NewPathToRow returning PathToExternalTagRow.
			/// </summary>
			public new dsMB.PathClass.PathToExternalTagRow PathToReferencedRow{get{ return (dsMB.PathClass.PathToExternalTagRow)base.PathToReferencedRow;}}
			internal PathToExternalTagLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
			/// <summary>
			/// Must return PathToExternalTagRow, or the cast in PathToReferencedRow fails.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new dsMB.PathClass.PathToExternalTagRow(rootTableSchema, columns);
			}
			} // End of <LINKNAME>Link class
			#endregion
			#region LinkToExternalTag
			/// <summary>
			/// Only the Id column gets a reverse path here.
			/// </summary>
			public class LinkToExternalTag{
					public readonly dsMB.PathClass.PathToExternalTagRow Id;
					public LinkToExternalTag(DBI_Path referencing_path) {
						Id = new dsMB.PathClass.PathToExternalTagRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ExternalTag.F.Id));
					}
			}
			#endregion
	
			#region PathToRequestRow
			/// <summary>
			/// A typed path to a Request row. The ID-named columns are link paths into their own
			/// tables, and the rest are plain fields.
			/// </summary>
			[InvariantAttribute()]public class PathToRequestRow : DBI_PathToRow {
			private FAccessor _F = null;
			public FAccessor F{get{if (_F == null) _F = new FAccessor(this); return _F;}}
				private PathToField _Id;
				private PathToField _Number;
				private PathToField _Subject;
				private PathToField _Description;
				private PathToField _Comment;
				/// <summary>
				/// Follows the request's current state-history record.
				/// </summary>
				private PathToRequestStateHistoryLink _CurrentRequestStateHistoryID;
				private PathToRequestorLink _RequestorID;
				/// <summary>
				/// The column is named UnitLocationID, but it is typed as a Location link. The path
				/// therefore leads to a Location row.
				/// </summary>
				private PathToLocationLink _UnitLocationID;
				private PathToAccessCodeLink _AccessCodeID;
				private PathToRequestPriorityLink _RequestPriorityID;
				private PathToField _SelectPrintFlag;
				private PathToField _LastRequestorAcknowledgementDate;
				private PathToField _LastRequestorAcknowledgementError;
				/// <summary>
				/// Field accessor sub-subclass for PathToRow subclass. Provides quick access to all the field paths that make up the Row. 
				/// </summary>
				[InvariantAttribute()]	public  class FAccessor {
					private readonly dsMB.PathClass.PathToRequestRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToRequestRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A path to the Id column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Id{get{if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.Id); return _BasePath._Id;}}
					/// <summary>
					/// A path to the Number column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Number{get{if (_BasePath._Number == null) _BasePath._Number = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.Number); return _BasePath._Number;}}
					/// <summary>
					/// A path to the Subject column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Subject{get{if (_BasePath._Subject == null) _BasePath._Subject = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.Subject); return _BasePath._Subject;}}
					/// <summary>
					/// A path to the Description column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Description{get{if (_BasePath._Description == null) _BasePath._Description = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.Description); return _BasePath._Description;}}
					/// <summary>
					/// A path to the Comment column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Comment{get{if (_BasePath._Comment == null) _BasePath._Comment = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.Comment); return _BasePath._Comment;}}
					/// <summary>
					/// A path to the CurrentRequestStateHistoryID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToRequestStateHistoryLink CurrentRequestStateHistoryID{get{if (_BasePath._CurrentRequestStateHistoryID == null) _BasePath._CurrentRequestStateHistoryID = new dsMB.PathClass.PathToRequestStateHistoryLink(_BasePath, dsMB.Schema.T.Request.F.CurrentRequestStateHistoryID); return _BasePath._CurrentRequestStateHistoryID;}}
					/// <summary>
					/// A path to the RequestorID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToRequestorLink RequestorID{get{if (_BasePath._RequestorID == null) _BasePath._RequestorID = new dsMB.PathClass.PathToRequestorLink(_BasePath, dsMB.Schema.T.Request.F.RequestorID); return _BasePath._RequestorID;}}
					/// <summary>
					/// A path to the UnitLocationID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToLocationLink UnitLocationID{get{if (_BasePath._UnitLocationID == null) _BasePath._UnitLocationID = new dsMB.PathClass.PathToLocationLink(_BasePath, dsMB.Schema.T.Request.F.UnitLocationID); return _BasePath._UnitLocationID;}}
					/// <summary>
					/// A path to the AccessCodeID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToAccessCodeLink AccessCodeID{get{if (_BasePath._AccessCodeID == null) _BasePath._AccessCodeID = new dsMB.PathClass.PathToAccessCodeLink(_BasePath, dsMB.Schema.T.Request.F.AccessCodeID); return _BasePath._AccessCodeID;}}
					/// <summary>
					/// A path to the RequestPriorityID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToRequestPriorityLink RequestPriorityID{get{if (_BasePath._RequestPriorityID == null) _BasePath._RequestPriorityID = new dsMB.PathClass.PathToRequestPriorityLink(_BasePath, dsMB.Schema.T.Request.F.RequestPriorityID); return _BasePath._RequestPriorityID;}}
					/// <summary>
					/// A path to the SelectPrintFlag column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField SelectPrintFlag{get{if (_BasePath._SelectPrintFlag == null) _BasePath._SelectPrintFlag = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.SelectPrintFlag); return _BasePath._SelectPrintFlag;}}
					/// <summary>
					/// A path to the LastRequestorAcknowledgementDate column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField LastRequestorAcknowledgementDate{get{if (_BasePath._LastRequestorAcknowledgementDate == null) _BasePath._LastRequestorAcknowledgementDate = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.LastRequestorAcknowledgementDate); return _BasePath._LastRequestorAcknowledgementDate;}}
					/// <summary>
					/// A path to the LastRequestorAcknowledgementError column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField LastRequestorAcknowledgementError{get{if (_BasePath._LastRequestorAcknowledgementError == null) _BasePath._LastRequestorAcknowledgementError = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.Request.F.LastRequestorAcknowledgementError); return _BasePath._LastRequestorAcknowledgementError;}}
				}  //End of <TABLENAME>Row.Accessor class
				/// <summary>
				/// Used by PathToRequestLink.NewPathToRow.
				/// </summary>
				internal PathToRequestRow(DBI_Table t, DBI_Column[] cols) : base(t, cols){}
				internal PathToRequestRow(DBI_Table t) : base(t){}
				/// <summary>
				/// Used by LinkToRequest to wrap each path reached through a linkage.
				/// </summary>
				internal PathToRequestRow(DBI_PathToRow p): base(p) {}
			}	// End of <TABLENAME>Row class
			#endregion
	
			#region PathToRequestLink
			
			/// <summary>
			/// A link path whose referenced row is a Request row.
			/// </summary>
			[InvariantAttribute()]public class PathToRequestLink : DBI_Path {
			private LAccessor _L = null;
			public LAccessor L{get{if (_L == null) _L = new LAccessor(this); return _L;}}
			/// <summary>
			/// Passes through to the referenced row's F, so the field paths are shared with that
			/// row.
			/// </summary>
			public dsMB.PathClass.PathToRequestRow.FAccessor F {get {return PathToReferencedRow.F;}}
			/// <summary>
			/// The cast depends on NewPathToRow returning PathToRequestRow.
			/// </summary>
			public new dsMB.PathClass.PathToRequestRow PathToReferencedRow{get{ return (dsMB.PathClass.PathToRequestRow)base.PathToReferencedRow;}}
			internal PathToRequestLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
			/// <summary>
			/// Must return PathToRequestRow, or the cast in PathToReferencedRow fails.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new dsMB.PathClass.PathToRequestRow(rootTableSchema, columns);
			}
			} // End of <LINKNAME>Link class
			#endregion
			#region LinkToRequest
			/// <summary>
			/// Builds a Request row path through Id and another through Number. Both are built when
			/// the object is created.
			/// </summary>
			public class LinkToRequest{
					public readonly dsMB.PathClass.PathToRequestRow Id;
					public readonly dsMB.PathClass.PathToRequestRow Number;
					public LinkToRequest(DBI_Path referencing_path) {
						Id = new dsMB.PathClass.PathToRequestRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Request.F.Id));
						Number = new dsMB.PathClass.PathToRequestRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Request.F.Number));
					}
			}
			#endregion
	
			#region PathToPermanentItemLocationRow
			/// <summary>
			/// A typed path to a PermanentItemLocation row.
			/// </summary>
			[InvariantAttribute()]public class PathToPermanentItemLocationRow : DBI_PathToRow {
			private FAccessor _F = null;
			public FAccessor F{get{if (_F == null) _F = new FAccessor(this); return _F;}}
				private PathToField _Id;
				/// <summary>
				/// Maximum and Minimum are plain fields. No path here enforces any relationship
				/// between them.
				/// </summary>
				private PathToField _Maximum;
				private PathToField _Minimum;
				/// <summary>
				/// This column is a link into the ActualItemLocation table.
				/// </summary>
				private PathToActualItemLocationLink _ActualItemLocationID;
				/// <summary>
				/// Here ExternalTag is a plain field on this row. It is not a link into the
				/// ExternalTag table.
				/// </summary>
				private PathToField _ExternalTag;
				/// <summary>
				/// Follows the row's current item count value record.
				/// </summary>
				private PathToItemCountValueLink _CurrentItemCountValueID;
				/// <summary>
				/// Field accessor sub-subclass for PathToRow subclass. Provides quick access to all the field paths that make up the Row. 
				/// </summary>
				[InvariantAttribute()]	public  class FAccessor {
					private readonly dsMB.PathClass.PathToPermanentItemLocationRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPermanentItemLocationRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// A path to the Id column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Id{get{if (_BasePath._Id == null) _BasePath._Id = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.Id); return _BasePath._Id;}}
					/// <summary>
					/// A path to the Maximum column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Maximum{get{if (_BasePath._Maximum == null) _BasePath._Maximum = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.Maximum); return _BasePath._Maximum;}}
					/// <summary>
					/// A path to the Minimum column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField Minimum{get{if (_BasePath._Minimum == null) _BasePath._Minimum = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.Minimum); return _BasePath._Minimum;}}
					/// <summary>
					/// A path to the ActualItemLocationID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToActualItemLocationLink ActualItemLocationID{get{if (_BasePath._ActualItemLocationID == null) _BasePath._ActualItemLocationID = new dsMB.PathClass.PathToActualItemLocationLink(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.ActualItemLocationID); return _BasePath._ActualItemLocationID;}}
					/// <summary>
					/// A path to the ExternalTag column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToField ExternalTag{get{if (_BasePath._ExternalTag == null) _BasePath._ExternalTag = new dsMB.PathClass.PathToField(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.ExternalTag); return _BasePath._ExternalTag;}}
					/// <summary>
					/// A path to the CurrentItemCountValueID column in the base path. 
					/// </summary>
					public dsMB.PathClass.PathToItemCountValueLink CurrentItemCountValueID{get{if (_BasePath._CurrentItemCountValueID == null) _BasePath._CurrentItemCountValueID = new dsMB.PathClass.PathToItemCountValueLink(_BasePath, dsMB.Schema.T.PermanentItemLocation.F.CurrentItemCountValueID); return _BasePath._CurrentItemCountValueID;}}
				}  //End of <TABLENAME>Row.Accessor class
				/// <summary>
				/// Used by PathToPermanentItemLocationLink.NewPathToRow.
				/// </summary>
				internal PathToPermanentItemLocationRow(DBI_Table t, DBI_Column[] cols) : base(t, cols){}
				internal PathToPermanentItemLocationRow(DBI_Table t) : base(t){}
				internal PathToPermanentItemLocationRow(DBI_PathToRow p): base(p) {}
			}	// End of <TABLENAME>Row class
			#endregion
	
			#region PathToPermanentItemLocationLink
			
			/// <summary>
			/// A link path whose referenced row is a PermanentItemLocation row.
			/// </summary>
			[InvariantAttribute()]public class PathToPermanentItemLocationLink : DBI_Path {
			private LAccessor _L = null;
			public LAccessor L{get{if (_L == null) _L = new LAccessor(this); return _L;}}
			/// <summary>
			/// Passes through to the referenced row's F, so the field paths are shared with that
			/// row.
			/// </summary>
			public dsMB.PathClass.PathToPermanentItemLocationRow.FAccessor F {get {return PathToReferencedRow.F;}}
			/// <summary>
			/// The cast depends on NewPathToRow returning PathToPermanentItemLocationRow.
			/// </summary>
			public new dsMB.PathClass.PathToPermanentItemLocationRow PathToReferencedRow{get{ return (dsMB.PathClass.PathToPermanentItemLocationRow)base.PathToReferencedRow;}}
			internal PathToPermanentItemLocationLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
			/// <summary>
			/// Must return PathToPermanentItemLocationRow, or the cast in PathToReferencedRow
			/// fails.
			/// </summary>
			protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
				return new dsMB.PathClass.PathToPermanentItemLocationRow(rootTableSchema, columns);
			}
			} // End of <LINKNAME>Link class
			#endregion
		} //End of PathClass
	} // End of dsMB class
} //End of namespace
