namespace Dalsavik.TelvaLix.Database
{
  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [Dalsavik.Libraries.Translation.Invariant]
  public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
    [Dalsavik.Libraries.Translation.Invariant]
    public partial class PathClass {
      public partial class PathToWorkOrderOutsideTreeViewRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        public FAccessor F {
          get {
            if (_F == null) {
              _F = new FAccessor(this);
            }
            return _F;
          }
        }
        internal PathToWorkOrderOutsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkOrderOutsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkOrderOutsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }

        // Create the optional anchor of the table path from column anchors declared in the Schema
        [Dalsavik.Libraries.Translation.Invariant]
        public class FAccessor {
          private readonly PathToWorkOrderOutsideTreeViewRow _BasePath;
          public FAccessor(PathToWorkOrderOutsideTreeViewRow basePath) {
            _BasePath = basePath;
          }
          public dsMB.PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderOutsideTreeView.F.Id);
              return _BasePath._Id;
            }
          }
          public dsMB.PathClass.PathToWorkOrderOutsideLink FilterID {
            get {
              if (_BasePath._FilterID == null)
                _BasePath._FilterID = new PathToWorkOrderOutsideLink(_BasePath, Schema.T.WorkOrderOutsideTreeView.F.FilterID);
              return _BasePath._FilterID;
            }
          }
          public dsMB.PathClass.PathToWorkOrderOutsideLink DisplayID {
            get {
              if (_BasePath._DisplayID == null)
                _BasePath._DisplayID = new PathToWorkOrderOutsideLink(_BasePath, Schema.T.WorkOrderOutsideTreeView.F.DisplayID);
              return _BasePath._DisplayID;
            }
          }
          public dsMB.PathClass.PathToField IsPrimary {
            get {
              if (_BasePath._IsPrimary == null)
                _BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.WorkOrderOutsideTreeView.F.IsPrimary);
              return _BasePath._IsPrimary;
            }
          }
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkOrderOutsideTreeViewLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private LAccessor _L;
        public LAccessor L {
          get {
            if (_L == null) {
              _L = new LAccessor(this);
            }
            return _L;
          }
        }
        public PathToWorkOrderOutsideTreeViewRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
        public new dsMB.PathClass.PathToWorkOrderOutsideTreeViewRow PathToReferencedRow {
          get {
            return (dsMB.PathClass.PathToWorkOrderOutsideTreeViewRow)base.PathToReferencedRow;
          }
        }
        internal PathToWorkOrderOutsideTreeViewLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
        protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          return new PathToWorkOrderOutsideTreeViewRow(rootTableSchema, columns);
        }
      }
      // This class is a helper class for navigation. It is returned from various 'navigate from an anchor' methods.
      public class LinkToWorkOrderOutsideTreeView {
        public readonly PathToWorkOrderOutsideTreeViewRow Id;
        public LinkToWorkOrderOutsideTreeView(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          Id = new PathToWorkOrderOutsideTreeViewRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderOutsideTreeView.F.Id));
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkCategoryRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private FAccessor _F;
        private PathToField _Id;
        private PathToField _Code;
        private PathToField _Hidden;
        private PathToField _Desc;
        private PathToField _Comment;
        public FAccessor F {
          get {
            if (_F == null) {
              _F = new FAccessor(this);
            }
            return _F;
          }
        }
        internal PathToWorkCategoryRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkCategoryRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkCategoryRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }

        // Create the optional anchor of the table path from column anchors declared in the Schema
        [Dalsavik.Libraries.Translation.Invariant]
        public class FAccessor {
          private readonly PathToWorkCategoryRow _BasePath;
          public FAccessor(PathToWorkCategoryRow basePath) {
            _BasePath = basePath;
          }
          public dsMB.PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkCategory.F.Id);
              return _BasePath._Id;
            }
          }
          public dsMB.PathClass.PathToField Code {
            get {
              if (_BasePath._Code == null)
                _BasePath._Code = new PathToField(_BasePath, Schema.T.WorkCategory.F.Code);
              return _BasePath._Code;
            }
          }
          public dsMB.PathClass.PathToField Hidden {
            get {
              if (_BasePath._Hidden == null)
                _BasePath._Hidden = new PathToField(_BasePath, Schema.T.WorkCategory.F.Hidden);
              return _BasePath._Hidden;
            }
          }
          public dsMB.PathClass.PathToField Desc {
            get {
              if (_BasePath._Desc == null)
                _BasePath._Desc = new PathToField(_BasePath, Schema.T.WorkCategory.F.Desc);
              return _BasePath._Desc;
            }
          }
          public dsMB.PathClass.PathToField Comment {
            get {
              if (_BasePath._Comment == null)
                _BasePath._Comment = new PathToField(_BasePath, Schema.T.WorkCategory.F.Comment);
              return _BasePath._Comment;
            }
          }
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkCategoryLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private LAccessor _L;
        public LAccessor L {
          get {
            if (_L == null) {
              _L = new LAccessor(this);
            }
            return _L;
          }
        }
        public PathToWorkCategoryRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
        public new dsMB.PathClass.PathToWorkCategoryRow PathToReferencedRow {
          get {
            return (dsMB.PathClass.PathToWorkCategoryRow)base.PathToReferencedRow;
          }
        }
        internal PathToWorkCategoryLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
        protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          return new PathToWorkCategoryRow(rootTableSchema, columns);
        }
      }
      // This class is a helper class for navigation. It is returned from various 'navigate from an anchor' methods.
      public class LinkToWorkCategory {
        public readonly PathToWorkCategoryRow Id;
        public LinkToWorkCategory(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          Id = new PathToWorkCategoryRow(referencing_path.PathThroughLinkage(Schema.T.WorkCategory.F.Id));
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToPMGenerationBatchRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private FAccessor _F;
        private PathToField _Id;
        private PathToSessionLink _SessionID;
        private PathToField _EntryDate;
        private PathToUserLink _UserID;
        private PathToField _EndDate;
        private PathToField _FilterUsed;
        private PathToField _Comment;
        private PathToField _SinglePurchaseOrders;
        private PathToPurchaseOrderStateLink _PurchaseOrderCreationStateID;
        private PathToWorkOrderStateLink _WorkOrderCreationStateID;
        private PathToField _AccessCodeUnitTaskPriority;
        private PathToField _WorkOrderExpenseModelUnitTaskPriority;
        public FAccessor F {
          get {
            if (_F == null) {
              _F = new FAccessor(this);
            }
            return _F;
          }
        }
        internal PathToPMGenerationBatchRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToPMGenerationBatchRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToPMGenerationBatchRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }

        // Create the optional anchor of the table path from column anchors declared in the Schema
        [Dalsavik.Libraries.Translation.Invariant]
        public class FAccessor {
          private readonly PathToPMGenerationBatchRow _BasePath;
          public FAccessor(PathToPMGenerationBatchRow basePath) {
            _BasePath = basePath;
          }
          public dsMB.PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.Id);
              return _BasePath._Id;
            }
          }
          public dsMB.PathClass.PathToSessionLink SessionID {
            get {
              if (_BasePath._SessionID == null)
                _BasePath._SessionID = new PathToSessionLink(_BasePath, Schema.T.PMGenerationBatch.F.SessionID);
              return _BasePath._SessionID;
            }
          }
          public dsMB.PathClass.PathToField EntryDate {
            get {
              if (_BasePath._EntryDate == null)
                _BasePath._EntryDate = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.EntryDate);
              return _BasePath._EntryDate;
            }
          }
          public dsMB.PathClass.PathToUserLink UserID {
            get {
              if (_BasePath._UserID == null)
                _BasePath._UserID = new PathToUserLink(_BasePath, Schema.T.PMGenerationBatch.F.UserID);
              return _BasePath._UserID;
            }
          }
          public dsMB.PathClass.PathToField EndDate {
            get {
              if (_BasePath._EndDate == null)
                _BasePath._EndDate = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.EndDate);
              return _BasePath._EndDate;
            }
          }
          public dsMB.PathClass.PathToField FilterUsed {
            get {
              if (_BasePath._FilterUsed == null)
                _BasePath._FilterUsed = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.FilterUsed);
              return _BasePath._FilterUsed;
            }
          }
          public dsMB.PathClass.PathToField Comment {
            get {
              if (_BasePath._Comment == null)
                _BasePath._Comment = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.Comment);
              return _BasePath._Comment;
            }
          }
          public dsMB.PathClass.PathToField SinglePurchaseOrders {
            get {
              if (_BasePath._SinglePurchaseOrders == null)
                _BasePath._SinglePurchaseOrders = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.SinglePurchaseOrders);
              return _BasePath._SinglePurchaseOrders;
            }
          }
          public dsMB.PathClass.PathToPurchaseOrderStateLink PurchaseOrderCreationStateID {
            get {
              if (_BasePath._PurchaseOrderCreationStateID == null)
                _BasePath._PurchaseOrderCreationStateID = new PathToPurchaseOrderStateLink(_BasePath, Schema.T.PMGenerationBatch.F.PurchaseOrderCreationStateID);
              return _BasePath._PurchaseOrderCreationStateID;
            }
          }
          public dsMB.PathClass.PathToWorkOrderStateLink WorkOrderCreationStateID {
            get {
              if (_BasePath._WorkOrderCreationStateID == null)
                _BasePath._WorkOrderCreationStateID = new PathToWorkOrderStateLink(_BasePath, Schema.T.PMGenerationBatch.F.WorkOrderCreationStateID);
              return _BasePath._WorkOrderCreationStateID;
            }
          }
          public dsMB.PathClass.PathToField AccessCodeUnitTaskPriority {
            get {
              if (_BasePath._AccessCodeUnitTaskPriority == null)
                _BasePath._AccessCodeUnitTaskPriority = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.AccessCodeUnitTaskPriority);
              return _BasePath._AccessCodeUnitTaskPriority;
            }
          }
          public dsMB.PathClass.PathToField WorkOrderExpenseModelUnitTaskPriority {
            get {
              if (_BasePath._WorkOrderExpenseModelUnitTaskPriority == null)
                _BasePath._WorkOrderExpenseModelUnitTaskPriority = new PathToField(_BasePath, Schema.T.PMGenerationBatch.F.WorkOrderExpenseModelUnitTaskPriority);
              return _BasePath._WorkOrderExpenseModelUnitTaskPriority;
            }
          }
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToPMGenerationBatchLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private LAccessor _L;
        public LAccessor L {
          get {
            if (_L == null) {
              _L = new LAccessor(this);
            }
            return _L;
          }
        }
        public PathToPMGenerationBatchRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
        public new dsMB.PathClass.PathToPMGenerationBatchRow PathToReferencedRow {
          get {
            return (dsMB.PathClass.PathToPMGenerationBatchRow)base.PathToReferencedRow;
          }
        }
        internal PathToPMGenerationBatchLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
        protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          return new PathToPMGenerationBatchRow(rootTableSchema, columns);
        }
      }
      // This class is a helper class for navigation. It is returned from various 'navigate from an anchor' methods.
      public class LinkToPMGenerationBatch {
        public readonly PathToPMGenerationBatchRow Id;
        public readonly PathToPMGenerationBatchRow EntryDate;
        public LinkToPMGenerationBatch(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          Id = new PathToPMGenerationBatchRow(referencing_path.PathThroughLinkage(Schema.T.PMGenerationBatch.F.Id));
          EntryDate = new PathToPMGenerationBatchRow(referencing_path.PathThroughLinkage(Schema.T.PMGenerationBatch.F.EntryDate));
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkOrderAssignmentAllRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private FAccessor _F;
        private PathToField _Id;
        private PathToWorkOrderAssignmentLink _WorkOrderAssignmentID;
        private PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
        private PathToWorkOrderLink _WorkOrderID;
        public FAccessor F {
          get {
            if (_F == null) {
              _F = new FAccessor(this);
            }
            return _F;
          }
        }
        internal PathToWorkOrderAssignmentAllRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkOrderAssignmentAllRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkOrderAssignmentAllRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }

        // Create the optional anchor of the table path from column anchors declared in the Schema
        [Dalsavik.Libraries.Translation.Invariant]
        public class FAccessor {
          private readonly PathToWorkOrderAssignmentAllRow _BasePath;
          public FAccessor(PathToWorkOrderAssignmentAllRow basePath) {
            _BasePath = basePath;
          }
          public dsMB.PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderAssignmentAll.F.Id);
              return _BasePath._Id;
            }
          }
          public dsMB.PathClass.PathToWorkOrderAssignmentLink WorkOrderAssignmentID {
            get {
              if (_BasePath._WorkOrderAssignmentID == null)
                _BasePath._WorkOrderAssignmentID = new PathToWorkOrderAssignmentLink(_BasePath, Schema.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID);
              return _BasePath._WorkOrderAssignmentID;
            }
          }
          public dsMB.PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
            get {
              if (_BasePath._WorkOrderAssigneeID == null)
                _BasePath._WorkOrderAssigneeID = new PathToWorkOrderAssigneeLink(_BasePath, Schema.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID);
              return _BasePath._WorkOrderAssigneeID;
            }
          }
          public dsMB.PathClass.PathToWorkOrderLink WorkOrderID {
            get {
              if (_BasePath._WorkOrderID == null)
                _BasePath._WorkOrderID = new PathToWorkOrderLink(_BasePath, Schema.T.WorkOrderAssignmentAll.F.WorkOrderID);
              return _BasePath._WorkOrderID;
            }
          }
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkOrderAssignmentAllLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private LAccessor _L;
        public LAccessor L {
          get {
            if (_L == null) {
              _L = new LAccessor(this);
            }
            return _L;
          }
        }
        public PathToWorkOrderAssignmentAllRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
        public new dsMB.PathClass.PathToWorkOrderAssignmentAllRow PathToReferencedRow {
          get {
            return (dsMB.PathClass.PathToWorkOrderAssignmentAllRow)base.PathToReferencedRow;
          }
        }
        internal PathToWorkOrderAssignmentAllLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) { }
        protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          return new PathToWorkOrderAssignmentAllRow(rootTableSchema, columns);
        }
      }
      // This class is a helper class for navigation. It is returned from various 'navigate from an anchor' methods.
      public class LinkToWorkOrderAssignmentAll {
        public readonly PathToWorkOrderAssignmentAllRow Id;
        public LinkToWorkOrderAssignmentAll(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          Id = new PathToWorkOrderAssignmentAllRow(referencing_path.PathThroughLinkage(Schema.T.WorkOrderAssignmentAll.F.Id));
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public class PathToWorkOrderAssignmentReportRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private FAccessor _F;
        private PathToField _Id;
        private PathToWorkOrderAssigneeLink _WorkOrderAssigneeID;
        private PathToWorkOrderFormReportLink _WorkOrderFormReportID;
        public FAccessor F {
          get {
            if (_F == null) {
              _F = new FAccessor(this);
            }
            return _F;
          }
        }
        internal PathToWorkOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkOrderAssignmentReportRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }

        // Create the optional anchor of the table path from column anchors declared in the Schema
        [Dalsavik.Libraries.Translation.Invariant]
        public class FAccessor {
          private readonly PathToWorkOrderAssignmentReportRow _BasePath;
          public FAccessor(PathToWorkOrderAssignmentReportRow basePath) {
            _BasePath = basePath;
          }
          public dsMB.PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathToField(_BasePath, Schema.T.WorkOrderAssignmentReport.F.Id);
              return _BasePath._Id;
            }
          }
          public dsMB.PathClass.PathToWorkOrderAssigneeLink WorkOrderAssigneeID {
            get {
              if (_BasePath._WorkOrderAssigneeID == null)
                _BasePath._WorkOrderAssigneeID = new PathToWorkOrderAssigneeLink(_BasePath, Schema.T.WorkOrderAssignmentReport.F.WorkOrderAssigneeID);
              return _BasePath._WorkOrderAssigneeID;
            }
          }
          public dsMB.PathClass.PathToWorkOrderFormReportLink WorkOrderFormReportID {
            get {
              if (_BasePath._WorkOrderFormReportID == null)
                _BasePath._WorkOrderFormReportID = new PathToWorkOrderFormReportLink(_BasePath, Schema.T.WorkOrderAssignmentReport.F.WorkOrderFormReportID);
              return _BasePath._WorkOrderFormReportID;
            }
          }
        }
      }

      [Dalsavik.Libraries.Translation.Invariant]
      public partial class PathToWorkOrderAssignmentReportLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private LAccessor _L;
        public LAccessor L {
          get {
            if (_L == null) {
              _L = new LAccessor(this);
            }
            return _L;
          }
        }
        public PathToWorkOrderAssignmentReportRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
      }
    }
  }
}
