namespace Dalsavik.TelvaLix.Database {
  /// <summary>
  ///Access to information on the types, tables, columns, etc. of the database.
  ///</summary>
  public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
    /// <summary>
    /// PathClass supplies the overloaded namespace of all possible paths to data using the DataSet and its schema declarations.
    /// </summary>
    public partial class PathClass {
      /// <summary>
      /// PathToDemandTemplateRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a DemandTemplate, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToDemandTemplateRow+n<linkN+1>
      ///          . ...
      /// </summary>
      public partial class PathToDemandTemplateRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        public partial class FAccessor {
          /// <summary>
          /// Data table: DemandTemplate
          /// Column: DemandLaborInsideTemplateID
          /// Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandLaborInsideTemplateLink DemandLaborInsideTemplateID
          {
            get {
              // The cache field lives on the base row path, not on this accessor. Any FAccessor
              // built over the same row therefore returns the same link object.
              if (_BasePath._DemandLaborInsideTemplateID == null)
                _BasePath._DemandLaborInsideTemplateID = new PathClass.PathToDemandLaborInsideTemplateLink(_BasePath, dsMB.Schema.T.DemandTemplate.F.DemandLaborInsideTemplateID);
              return _BasePath._DemandLaborInsideTemplateID;
            }
          }
          /// <summary>
          /// Data table: DemandTemplate
          /// Column: DemandOtherWorkInsideTemplateID
          /// Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandOtherWorkInsideTemplateLink DemandOtherWorkInsideTemplateID
          {
            get {
              // Built on first read and then kept for the life of the row path. Later reads return
              // the identical instance, so callers may compare these paths by reference.
              if (_BasePath._DemandOtherWorkInsideTemplateID == null)
                _BasePath._DemandOtherWorkInsideTemplateID = new PathClass.PathToDemandOtherWorkInsideTemplateLink(_BasePath, dsMB.Schema.T.DemandTemplate.F.DemandOtherWorkInsideTemplateID);
              return _BasePath._DemandOtherWorkInsideTemplateID;
            }
          }
          /// <summary>
          /// Data table: DemandTemplate
          /// Column: DemandItemTemplateID
          /// Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandItemTemplateLink DemandItemTemplateID
          {
            get {
              // Lazy creation matters here: building every link eagerly would construct the whole
              // reachable schema graph as soon as one row path is made.
              if (_BasePath._DemandItemTemplateID == null)
                _BasePath._DemandItemTemplateID = new PathClass.PathToDemandItemTemplateLink(_BasePath, dsMB.Schema.T.DemandTemplate.F.DemandItemTemplateID);
              return _BasePath._DemandItemTemplateID;
            }
          }
          /// <summary>
          /// Data table: DemandTemplate
          /// Column: DemandMiscellaneousWorkOrderCostTemplateID
          /// Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandMiscellaneousWorkOrderCostTemplateLink DemandMiscellaneousWorkOrderCostTemplateID
          {
            get {
              // Same lazy pattern as the other demand links. A null field means only that the
              // property has not been read yet, never that the column is absent.
              if (_BasePath._DemandMiscellaneousWorkOrderCostTemplateID == null)
                _BasePath._DemandMiscellaneousWorkOrderCostTemplateID = new PathClass.PathToDemandMiscellaneousWorkOrderCostTemplateLink(_BasePath, dsMB.Schema.T.DemandTemplate.F.DemandMiscellaneousWorkOrderCostTemplateID);
              return _BasePath._DemandMiscellaneousWorkOrderCostTemplateID;
            }
          }
        }
      }
      /// <summary>
      /// PathToDemandTemplateLink is used when the <see cref="PathToDemandTemplateRow"/> should be independent of the
      /// actual source of the reference cross-link and the path has a length of 1 (ie, is a simple foreign key reference).
      /// It is intended to be used as:
      ///   Path_n1 = Path1.PathToDemandTemplateLink
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToDemandTemplateLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private PathClass.LAccessor _L;
        /// <summary>
        /// Created on first use and then reused, so repeated reads of L return one accessor per
        /// link.
        /// </summary>
        public PathClass.LAccessor L { get {
            if (_L == null)
              _L = new PathClass.LAccessor(this);
            return _L; } }
        /// <summary>
        /// F is taken from the referenced row rather than built here. Every field reached through
        /// this link therefore shares that row's cache, and reading Link.F.X twice yields the same
        /// object as Link.PathToReferencedRow.F.X.
        /// </summary>
        public PathClass.PathToDemandTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
        public PathClass.PathToDemandTemplateRow PathToReferencedRow {
          get {
            // This cast holds only because NewPathToRow below builds a PathToDemandTemplateRow;
            // the base class is expected to create the referenced row path through that override.
            return (PathClass.PathToDemandTemplateRow)base.PathToReferencedRow; } }
        /// <summary>
        /// Internal because links are only meant to be created by an FAccessor property on the row
        /// they start from, with the column that holds the foreign key.
        /// </summary>
        internal PathToDemandTemplateLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
          : base(rootPath, c) {
        }
        /// <summary>
        /// The columns array carries the chain of links walked so far, so the new row path knows
        /// how it was reached from the root table.
        /// </summary>
        protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          // Factory hook the base link uses to create the row at the far end of the link.
          // Returning any other row type would make the cast in PathToReferencedRow throw.
          return new PathClass.PathToDemandTemplateRow(rootTableSchema, columns);
        }
      }
      /// <summary>
      /// LinkToDemandTemplate represents a schema-based cross-link to a DemandTemplate from whatever
      /// table that has the simple reference
      /// </summary>
      public class LinkToDemandTemplate {
        /// <summary>
        /// Set once in the constructor and never reassigned.
        /// </summary>
        public readonly PathClass.PathToDemandTemplateRow Id;
        public LinkToDemandTemplate(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          // Id is the referencing path carried one more step, through the linkage onto
          // DemandTemplate.Id. It is readonly and fixed at construction, so a LinkTo object always
          // points at the row reached from the path it was given.
          this.Id = new PathClass.PathToDemandTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.DemandTemplate.F.Id));
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateContainmentRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a WorkOrderTemplateContainment, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToWorkOrderTemplateContainmentRow+n<linkN+1>
      ///          . ...
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateContainmentRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        /// <summary>
        /// Holds the accessor once it has been created. The individual field caches below live on
        /// this row, not on the accessor.
        /// </summary>
        private PathClass.PathToWorkOrderTemplateContainmentRow.FAccessor _F;
        /// <summary>
        /// Built on first read. The accessor keeps no state of its own beyond a back reference to
        /// this row.
        /// </summary>
        public PathClass.PathToWorkOrderTemplateContainmentRow.FAccessor F { get {
            if (_F == null)
              _F = new PathClass.PathToWorkOrderTemplateContainmentRow.FAccessor(this);
            return _F; } }
        /// <summary>
        /// Backing caches for the FAccessor properties. They stay null until the matching property
        /// is first read, and afterwards hold that single instance.
        /// </summary>
        private PathClass.PathToField _Id;
        /// <summary>
        /// Both ends of a containment row point at WorkOrderTemplate, so two distinct link objects
        /// are needed. They must not share a cache field, or the contained and containing paths
        /// would be mixed up.
        /// </summary>
        private PathClass.PathToWorkOrderTemplateLink _ContainedWorkOrderTemplateID;
        private PathClass.PathToWorkOrderTemplateLink _ContainingWorkOrderTemplateID;
        /// <summary>
        /// Depth is a plain field path, not a link, so following it leads to no further table.
        /// </summary>
        private PathClass.PathToField _Depth;
        /// <summary>
        /// The constructor that receives a column chain is the one NewPathToRow calls when the row
        /// is reached through a link.
        /// </summary>
        internal PathToWorkOrderTemplateContainmentRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        /// <summary>
        /// This constructor starts a path rooted directly at the table, with no links walked before
        /// it.
        /// </summary>
        internal PathToWorkOrderTemplateContainmentRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        /// <summary>
        /// This constructor wraps an existing row path, as the LinkTo class does with the result of
        /// PathThroughLinkage.
        /// </summary>
        internal PathToWorkOrderTemplateContainmentRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
        [Dalsavik.Libraries.Translation.Invariant()]
        public class FAccessor {
          /// <summary>
          /// Back reference only. Every cached path is stored on this base row so that all
          /// accessors over it agree.
          /// </summary>
          private PathClass.PathToWorkOrderTemplateContainmentRow _BasePath;
          /// <summary>
          /// Nothing is created here. Each property builds its own path the first time it is read.
          /// </summary>
          public FAccessor(PathClass.PathToWorkOrderTemplateContainmentRow basePath) {
            _BasePath = basePath;
          }
          /// <summary> Data table: WorkOrderTemplateContainment, Column: Id
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Id {
            get {
              // Id is a plain field path, so it can be cached and compared like any other field.
              if (_BasePath._Id == null)
                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateContainment.F.Id);
              return _BasePath._Id;
            }
          }
          /// <summary> Data table: WorkOrderTemplateContainment, Column: ContainedWorkOrderTemplateID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToWorkOrderTemplateLink ContainedWorkOrderTemplateID {
            get {
              // Contained and containing templates use separate cache fields so that each
              // direction keeps its own link object.
              if (_BasePath._ContainedWorkOrderTemplateID == null)
                _BasePath._ContainedWorkOrderTemplateID = new PathClass.PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateContainment.F.ContainedWorkOrderTemplateID);
              return _BasePath._ContainedWorkOrderTemplateID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateContainment, Column: ContainingWorkOrderTemplateID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToWorkOrderTemplateLink ContainingWorkOrderTemplateID {
            get {
              // The containing side is cached independently of the contained side, even though
              // both target the same table.
              if (_BasePath._ContainingWorkOrderTemplateID == null)
                _BasePath._ContainingWorkOrderTemplateID = new PathClass.PathToWorkOrderTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateContainment.F.ContainingWorkOrderTemplateID);
              return _BasePath._ContainingWorkOrderTemplateID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateContainment, Column: Depth
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Depth {
            get {
              // Depth is cached like any other field. A null cache means only that it has not been
              // read yet.
              if (_BasePath._Depth == null)
                _BasePath._Depth = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateContainment.F.Depth);
              return _BasePath._Depth;
            }
          }
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateContainmentLink is used when the <see cref="PathToWorkOrderTemplateContainmentRow"/> should be independent of the
      /// actual source of the reference cross-link and the path has a length of 1 (ie, is a simple foreign key reference).
      /// It is intended to be used as:
      ///   Path_n1 = Path1.PathToWorkOrderTemplateContainmentLink
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateContainmentLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private PathClass.LAccessor _L;
        public PathClass.LAccessor L { get {
            if (_L == null)
              _L = new PathClass.LAccessor(this);
            return _L; } }
        /// <summary>
        /// Delegates to the referenced row's accessor, so field caches are shared between the link
        /// and its row.
        /// </summary>
        public PathClass.PathToWorkOrderTemplateContainmentRow.FAccessor F { get { return PathToReferencedRow.F; } }
        public PathClass.PathToWorkOrderTemplateContainmentRow PathToReferencedRow {
          get {
            // This cast relies on the override below producing a
            // PathToWorkOrderTemplateContainmentRow.
            return (PathClass.PathToWorkOrderTemplateContainmentRow)base.PathToReferencedRow; } }
        internal PathToWorkOrderTemplateContainmentLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
          : base(rootPath, c) {
        }
        protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          // Must return this row type, or the cast in PathToReferencedRow fails at run time.
          return new PathClass.PathToWorkOrderTemplateContainmentRow(rootTableSchema, columns);
        }
      }
      /// <summary>
      /// LinkToWorkOrderTemplateContainment represents a schema-based cross-link to a WorkOrderTemplateContainment from whatever
      /// table that has the simple reference
      /// </summary>
      public class LinkToWorkOrderTemplateContainment {
        public readonly PathClass.PathToWorkOrderTemplateContainmentRow Id;
        public LinkToWorkOrderTemplateContainment(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          // The path is taken through the linkage onto WorkOrderTemplateContainment.Id once, at
          // construction.
          this.Id = new PathClass.PathToWorkOrderTemplateContainmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateContainment.F.Id));
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateInsideRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a WorkOrderTemplateInside, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToWorkOrderTemplateInsideRow+n<linkN+1>
      ///          . ...
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateInsideRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private PathClass.PathToWorkOrderTemplateInsideRow.FAccessor _F;
        public PathClass.PathToWorkOrderTemplateInsideRow.FAccessor F { get {
            if (_F == null)
              _F = new PathClass.PathToWorkOrderTemplateInsideRow.FAccessor(this);
            return _F; } }
        private PathClass.PathToField _Id;
        private PathClass.PathToField _TableEnum;
        /// <summary>
        /// The Trade and DemandTemplate links lead to other tables and are created only when first
        /// read.
        /// </summary>
        private PathClass.PathToTradeLink _TradeID;
        private PathClass.PathToDemandTemplateLink _DemandTemplateID;
        /// <summary>
        /// ParentID links this table to itself. Only the lazy creation in the accessor keeps row
        /// paths from nesting without end: each new parent level is built only when ParentID is
        /// read again.
        /// </summary>
        private PathClass.PathToWorkOrderTemplateInsideLink _ParentID;
        internal PathToWorkOrderTemplateInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkOrderTemplateInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkOrderTemplateInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
        [Dalsavik.Libraries.Translation.Invariant()]
        public class FAccessor {
          private PathClass.PathToWorkOrderTemplateInsideRow _BasePath;
          public FAccessor(PathClass.PathToWorkOrderTemplateInsideRow basePath) {
            _BasePath = basePath;
          }
          /// <summary> Data table: WorkOrderTemplateInside, Column: Id
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateInside.F.Id);
              return _BasePath._Id;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInside, Column: TableEnum
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField TableEnum {
            get {
              // TableEnum is cached as an ordinary field path. Nothing here interprets its values.
              if (_BasePath._TableEnum == null)
                _BasePath._TableEnum = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateInside.F.TableEnum);
              return _BasePath._TableEnum;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInside, Column: TradeID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToTradeLink TradeID {
            get {
              if (_BasePath._TradeID == null)
                _BasePath._TradeID = new PathClass.PathToTradeLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateInside.F.TradeID);
              return _BasePath._TradeID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInside, Column: DemandTemplateID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandTemplateLink DemandTemplateID {
            get {
              if (_BasePath._DemandTemplateID == null)
                _BasePath._DemandTemplateID = new PathClass.PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateInside.F.DemandTemplateID);
              return _BasePath._DemandTemplateID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInside, Column: ParentID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToWorkOrderTemplateInsideLink ParentID {
            get {
              if (_BasePath._ParentID == null)
                _BasePath._ParentID = new PathClass.PathToWorkOrderTemplateInsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateInside.F.ParentID);
              return _BasePath._ParentID;
            }
          }
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateInsideLink is used when the <see cref="PathToWorkOrderTemplateInsideRow"/> should be independent of the
      /// actual source of the reference cross-link and the path has a length of 1 (ie, is a simple foreign key reference).
      /// It is intended to be used as:
      ///   Path_n1 = Path1.PathToWorkOrderTemplateInsideLink
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateInsideLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private PathClass.LAccessor _L;
        public PathClass.LAccessor L { get {
            if (_L == null)
              _L = new PathClass.LAccessor(this);
            return _L; } }
        public PathClass.PathToWorkOrderTemplateInsideRow.FAccessor F { get { return PathToReferencedRow.F; } }
        public PathClass.PathToWorkOrderTemplateInsideRow PathToReferencedRow {
          get {
            // The cast holds because NewPathToRow below returns a
            // PathToWorkOrderTemplateInsideRow.
            return (PathClass.PathToWorkOrderTemplateInsideRow)base.PathToReferencedRow; } }
        internal PathToWorkOrderTemplateInsideLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
          : base(rootPath, c) {
        }
        protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          // This override is also the factory used for ParentID chains, since ParentID is itself a
          // PathToWorkOrderTemplateInsideLink.
          return new PathClass.PathToWorkOrderTemplateInsideRow(rootTableSchema, columns);
        }
      }
      /// <summary>
      /// LinkToWorkOrderTemplateInside represents a schema-based cross-link to a WorkOrderTemplateInside from whatever
      /// table that has the simple reference
      /// </summary>
      public class LinkToWorkOrderTemplateInside {
        public readonly PathClass.PathToWorkOrderTemplateInsideRow Id;
        public LinkToWorkOrderTemplateInside(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          // The Id path is fixed when the LinkTo object is built and does not follow later changes
          // to the referencing path object.
          this.Id = new PathClass.PathToWorkOrderTemplateInsideRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateInside.F.Id));
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateInsideTreeViewRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a WorkOrderTemplateInsideTreeView, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToWorkOrderTemplateInsideTreeViewRow+n<linkN+1>
      ///          . ...
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateInsideTreeViewRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private PathClass.PathToWorkOrderTemplateInsideTreeViewRow.FAccessor _F;
        public PathClass.PathToWorkOrderTemplateInsideTreeViewRow.FAccessor F { get {
            if (_F == null)
              _F = new PathClass.PathToWorkOrderTemplateInsideTreeViewRow.FAccessor(this);
            return _F; } }
        private PathClass.PathToField _Id;
        /// <summary>
        /// FilterID and DisplayID both point at WorkOrderTemplateInside, so each keeps its own
        /// cache field and link instance.
        /// </summary>
        private PathClass.PathToWorkOrderTemplateInsideLink _FilterID;
        private PathClass.PathToWorkOrderTemplateInsideLink _DisplayID;
        private PathClass.PathToField _IsPrimary;
        internal PathToWorkOrderTemplateInsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToWorkOrderTemplateInsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToWorkOrderTemplateInsideTreeViewRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
        [Dalsavik.Libraries.Translation.Invariant()]
        public class FAccessor {
          private PathClass.PathToWorkOrderTemplateInsideTreeViewRow _BasePath;
          public FAccessor(PathClass.PathToWorkOrderTemplateInsideTreeViewRow basePath) {
            _BasePath = basePath;
          }
          /// <summary> Data table: WorkOrderTemplateInsideTreeView, Column: Id
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateInsideTreeView.F.Id);
              return _BasePath._Id;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInsideTreeView, Column: FilterID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToWorkOrderTemplateInsideLink FilterID {
            get {
              if (_BasePath._FilterID == null)
                _BasePath._FilterID = new PathClass.PathToWorkOrderTemplateInsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateInsideTreeView.F.FilterID);
              return _BasePath._FilterID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInsideTreeView, Column: DisplayID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToWorkOrderTemplateInsideLink DisplayID {
            get {
              if (_BasePath._DisplayID == null)
                _BasePath._DisplayID = new PathClass.PathToWorkOrderTemplateInsideLink(_BasePath, dsMB.Schema.T.WorkOrderTemplateInsideTreeView.F.DisplayID);
              return _BasePath._DisplayID;
            }
          }
          /// <summary> Data table: WorkOrderTemplateInsideTreeView, Column: IsPrimary
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField IsPrimary {
            get {
              if (_BasePath._IsPrimary == null)
                _BasePath._IsPrimary = new PathClass.PathToField(_BasePath, dsMB.Schema.T.WorkOrderTemplateInsideTreeView.F.IsPrimary);
              return _BasePath._IsPrimary;
            }
          }
        }
      }
      /// <summary>
      /// PathToWorkOrderTemplateInsideTreeViewLink is used when the <see cref="PathToWorkOrderTemplateInsideTreeViewRow"/> should be independent of the
      /// actual source of the reference cross-link and the path has a length of 1 (ie, is a simple foreign key reference).
      /// It is intended to be used as:
      ///   Path_n1 = Path1.PathToWorkOrderTemplateInsideTreeViewLink
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToWorkOrderTemplateInsideTreeViewLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private PathClass.LAccessor _L;
        public PathClass.LAccessor L { get {
            if (_L == null)
              _L = new PathClass.LAccessor(this);
            return _L; } }
        public PathClass.PathToWorkOrderTemplateInsideTreeViewRow.FAccessor F { get { return PathToReferencedRow.F; } }
        public PathClass.PathToWorkOrderTemplateInsideTreeViewRow PathToReferencedRow {
          get {
            // This cast depends on the override below producing a
            // PathToWorkOrderTemplateInsideTreeViewRow.
            return (PathClass.PathToWorkOrderTemplateInsideTreeViewRow)base.PathToReferencedRow; } }
        internal PathToWorkOrderTemplateInsideTreeViewLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
          : base(rootPath, c) {
        }
        protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          // Must return the tree view row type to match the cast in PathToReferencedRow.
          return new PathClass.PathToWorkOrderTemplateInsideTreeViewRow(rootTableSchema, columns);
        }
      }
      /// <summary>
      /// LinkToWorkOrderTemplateInsideTreeView represents a schema-based cross-link to a WorkOrderTemplateInsideTreeView from whatever
      /// table that has the simple reference
      /// </summary>
      public class LinkToWorkOrderTemplateInsideTreeView {
        public readonly PathClass.PathToWorkOrderTemplateInsideTreeViewRow Id;
        public LinkToWorkOrderTemplateInsideTreeView(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          // Id is built once here, through the linkage onto WorkOrderTemplateInsideTreeView.Id.
          this.Id = new PathClass.PathToWorkOrderTemplateInsideTreeViewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateInsideTreeView.F.Id));
        }
      }
      /// <summary>
      /// PathToDemandLaborInsideTemplateRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a DemandLaborInsideTemplate, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToDemandLaborInsideTemplateRow+n<linkN+1>
      ///          . ...
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToDemandLaborInsideTemplateRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private PathClass.PathToDemandLaborInsideTemplateRow.FAccessor _F;
        public PathClass.PathToDemandLaborInsideTemplateRow.FAccessor F { get {
            if (_F == null)
              _F = new PathClass.PathToDemandLaborInsideTemplateRow.FAccessor(this);
            return _F; } }
        private PathClass.PathToField _Id;
        private PathClass.PathToDemandTemplateLink _DemandTemplateID;
        /// <summary>
        /// The LaborInside link is created only on first read, like the other links on this row.
        /// </summary>
        private PathClass.PathToLaborInsideLink _LaborInsideID;
        private PathClass.PathToField _Quantity;
        internal PathToDemandLaborInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToDemandLaborInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToDemandLaborInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
        [Dalsavik.Libraries.Translation.Invariant()]
        public class FAccessor {
          private PathClass.PathToDemandLaborInsideTemplateRow _BasePath;
          public FAccessor(PathClass.PathToDemandLaborInsideTemplateRow basePath) {
            _BasePath = basePath;
          }
          /// <summary> Data table: DemandLaborInsideTemplate, Column: Id
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.DemandLaborInsideTemplate.F.Id);
              return _BasePath._Id;
            }
          }
          /// <summary> Data table: DemandLaborInsideTemplate, Column: DemandTemplateID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandTemplateLink DemandTemplateID {
            get {
              if (_BasePath._DemandTemplateID == null)
                _BasePath._DemandTemplateID = new PathClass.PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.DemandLaborInsideTemplate.F.DemandTemplateID);
              return _BasePath._DemandTemplateID;
            }
          }
          /// <summary> Data table: DemandLaborInsideTemplate, Column: LaborInsideID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToLaborInsideLink LaborInsideID {
            get {
              if (_BasePath._LaborInsideID == null)
                _BasePath._LaborInsideID = new PathClass.PathToLaborInsideLink(_BasePath, dsMB.Schema.T.DemandLaborInsideTemplate.F.LaborInsideID);
              return _BasePath._LaborInsideID;
            }
          }
          /// <summary> Data table: DemandLaborInsideTemplate, Column: Quantity
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Quantity {
            get {
              if (_BasePath._Quantity == null)
                _BasePath._Quantity = new PathClass.PathToField(_BasePath, dsMB.Schema.T.DemandLaborInsideTemplate.F.Quantity);
              return _BasePath._Quantity;
            }
          }
        }
      }
      /// <summary>
      /// PathToDemandLaborInsideTemplateLink is used when the <see cref="PathToDemandLaborInsideTemplateRow"/> should be independent of the
      /// actual source of the reference cross-link and the path has a length of 1 (ie, is a simple foreign key reference).
      /// It is intended to be used as:
      ///   Path_n1 = Path1.PathToDemandLaborInsideTemplateLink
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class PathToDemandLaborInsideTemplateLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path {
        private PathClass.LAccessor _L;
        public PathClass.LAccessor L { get {
            if (_L == null)
              _L = new PathClass.LAccessor(this);
            return _L; } }
        public PathClass.PathToDemandLaborInsideTemplateRow.FAccessor F { get { return PathToReferencedRow.F; } }
        public PathClass.PathToDemandLaborInsideTemplateRow PathToReferencedRow {
          get {
            // This cast holds only because NewPathToRow returns a
            // PathToDemandLaborInsideTemplateRow.
            return (PathClass.PathToDemandLaborInsideTemplateRow)base.PathToReferencedRow; } }
        internal PathToDemandLaborInsideTemplateLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
          : base(rootPath, c) {
        }
        protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
          // Factory used when DemandTemplate.F.DemandLaborInsideTemplateID is followed.
          return new PathClass.PathToDemandLaborInsideTemplateRow(rootTableSchema, columns);
        }
      }
      /// <summary>
      /// LinkToDemandLaborInsideTemplate represents a schema-based cross-link to a DemandLaborInsideTemplate from whatever
      /// table that has the simple reference
      /// </summary>
      public class LinkToDemandLaborInsideTemplate {
        public readonly PathClass.PathToDemandLaborInsideTemplateRow Id;
        public LinkToDemandLaborInsideTemplate(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
          // The path is taken through the linkage onto DemandLaborInsideTemplate.Id once, at
          // construction.
          this.Id = new PathClass.PathToDemandLaborInsideTemplateRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.DemandLaborInsideTemplate.F.Id));
        }
      }
      /// <summary>
      /// PathToDemandOtherWorkInsideTemplateRow is used when we need to factor the definition of a path traversal through
      /// a chain of several links (that terminates at a DemandOtherWorkInsideTemplate, but is intended to represent its Id)
      /// that could start at any row (the row is the base).
      /// It is intended to be used as:
      ///   PathRn = PathR1
      ///          . PathR1.PathTo<link1>.PathToDemandOtherWorkInsideTemplateRow+n<linkN+1>
      ///          . ...
      /// </summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public partial class PathToDemandOtherWorkInsideTemplateRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
        private PathClass.PathToDemandOtherWorkInsideTemplateRow.FAccessor _F;
        public PathClass.PathToDemandOtherWorkInsideTemplateRow.FAccessor F { get {
            if (_F == null)
              _F = new PathClass.PathToDemandOtherWorkInsideTemplateRow.FAccessor(this);
            return _F; } }
        private PathClass.PathToField _Id;
        private PathClass.PathToDemandTemplateLink _DemandTemplateID;
        /// <summary>
        /// Cache fields for OtherWorkInsideID and Quantity are declared here. Because the class is
        /// partial, their properties can be supplied by another part of the class.
        /// </summary>
        private PathClass.PathToOtherWorkInsideLink _OtherWorkInsideID;
        private PathClass.PathToField _Quantity;
        internal PathToDemandOtherWorkInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
        internal PathToDemandOtherWorkInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
        internal PathToDemandOtherWorkInsideTemplateRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
        [Dalsavik.Libraries.Translation.Invariant()]
        public partial class FAccessor {
          private PathClass.PathToDemandOtherWorkInsideTemplateRow _BasePath;
          public FAccessor(PathClass.PathToDemandOtherWorkInsideTemplateRow basePath) {
            _BasePath = basePath;
          }
          /// <summary> Data table: DemandOtherWorkInsideTemplate, Column: Id
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToField Id {
            get {
              if (_BasePath._Id == null)
                _BasePath._Id = new PathClass.PathToField(_BasePath, dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.Id);
              return _BasePath._Id;
            }
          }
          /// <summary> Data table: DemandOtherWorkInsideTemplate, Column: DemandTemplateID
          ///Return the path to the cross-reference of the underlying table and column.
          /// </summary>
          public PathClass.PathToDemandTemplateLink DemandTemplateID {
            get {
              if (_BasePath._DemandTemplateID == null)
                _BasePath._DemandTemplateID = new PathClass.PathToDemandTemplateLink(_BasePath, dsMB.Schema.T.DemandOtherWorkInsideTemplate.F.DemandTemplateID);
              return _BasePath._DemandTemplateID;
            }
          }
        }
      }
    }
  }
}
