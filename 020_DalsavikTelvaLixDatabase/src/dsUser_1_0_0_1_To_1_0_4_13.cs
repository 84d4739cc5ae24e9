/*
 * Gives typed access to a dataset whose schema declares one table, User, with seven columns, built
 * on a generic database library. A single static SchemaClass builds the table and column
 * descriptors from an embedded schema resource. Its DBI_User factory makes every runtime table a
 * UserDataTable, whose rows are UserRow objects. Row values pass through UserRow.F, which reads
 * the table's cached column objects and converts each raw value with the schema column's effective
 * type. PathClass is built from the schema and exposes reusable path objects that name the table,
 * its fields and links to it; accessors on tables, rows and the dataset are built lazily and
 * dropped when their collections change.
 */
namespace Dalsavik.TelvaLix.Database {
  using System;
  using System.ComponentModel;
  using System.Data;
  using Dalsavik.Libraries.DBAccess;
  using Dalsavik.Libraries.DBILibrary;
  using Dalsavik.Libraries.Translation;
  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [global::System.Serializable()]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  [global::System.ComponentModel.ToolboxItem(true)]
  [Invariant()]
  public class dsUser_1_0_0_1_To_1_0_4_13 : Dalsavik.Libraries.DBAccess.XAFDataSet {
    /// <summary>
    /// Represents strongly named DataTable class.
    /// </summary>
    [Invariant()]
    public class UserDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
      /// <summary>
      /// Cached column lookup, rebuilt on demand by F and cleared whenever the column set changes,
      /// so it never keeps columns that were removed or replaced.
      /// </summary>
      private FAccessor _F;
      internal UserDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
        // Columns come from the table schema, and FAccessor later looks them up by name, so this
        // must run before F is first read.
        this.Schema.InitColumns(this);
        this.Columns.CollectionChanged += delegate {_F=null;};
      }
      /// <summary>
      /// Lazily builds the column cache; after any column change the next read resolves all seven
      /// names again.
      /// </summary>
      internal FAccessor F {
        get {
          if (_F==null)
          _F=new FAccessor(this);
          return _F;
        }
      }
      [Invariant()]
      internal class FAccessor {
        public readonly DBIDataColumn Id;
        public readonly DBIDataColumn ScopeName;
        public readonly DBIDataColumn UserName;
        public readonly DBIDataColumn Hidden;
        public readonly DBIDataColumn IsGroup;
        public readonly DBIDataColumn Desc;
        public readonly DBIDataColumn Comment;
        public FAccessor(UserDataTable t) {
          this.Id = (DBIDataColumn)t.Columns["Id"];
          this.ScopeName = (DBIDataColumn)t.Columns["ScopeName"];
          this.UserName = (DBIDataColumn)t.Columns["UserName"];
          this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
          this.IsGroup = (DBIDataColumn)t.Columns["IsGroup"];
          this.Desc = (DBIDataColumn)t.Columns["Desc"];
          this.Comment = (DBIDataColumn)t.Columns["Comment"];
        }
      }
      /// <summary>
      /// DataTable.Clone and Copy call this, so copies keep the typed class and the same schema and
      /// server.
      /// </summary>
      protected override System.Data.DataTable CreateInstance() {
        return new UserDataTable(this.Schema, this.Server);
      }

      [System.ComponentModel.Browsable(false)]
      public int Count {
        get {
          return this.Rows.Count;
        }
      }

      /// <summary>
      /// Casts the stored row; an index outside 0..Count-1 throws from the row collection.
      /// </summary>
      public UserRow this[int index] {
        get {
          return ((UserRow)(this.Rows[index]));
        }
      }

      /// <summary>
      /// The row must have been created by this table and not yet added, otherwise the row
      /// collection throws.
      /// </summary>
      public void AddUserRow(UserRow row) {
        this.Rows.Add(row);
      }

      public UserRow AddNewUserRow() {
        // Hands creation and insertion to the owning dataset's DB object, passing the static User
        // schema table, so this table must belong to a DBDataSet. The result is cast back to
        // UserRow.
        return ((dsUser_1_0_0_1_To_1_0_4_13.UserRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((Dalsavik.Libraries.DBAccess.DBDataSet)(this.DataSet)), dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User)));
      }

      /// <summary>
      /// Together with GetRowType, this makes every row the table creates a UserRow.
      /// </summary>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
        return new UserRow(builder);
      }

      protected override System.Type GetRowType() {
        return typeof(UserRow);
      }

      /// <summary>
      /// Removes the row from the collection outright rather than marking it deleted, so no
      /// deletion is recorded for it.
      /// </summary>
      public void RemoveUserRow(UserRow row) {
        this.Rows.Remove(row);
      }
    }

    /// <summary>
    /// Represents strongly named DataRow class.
    /// </summary>
    [Invariant()]
    public class UserRow : System.Data.DataRow {
      private FAccessor _F;
      /// <summary>
      /// Built on first use and kept for the row's lifetime; a row's table does not change, so the
      /// cached table reference stays valid.
      /// </summary>
      public FAccessor F {
        get {
          if (_F==null)
          _F=new FAccessor(this);
          return _F;
        }
      }

      internal UserRow(System.Data.DataRowBuilder rb) : base(rb) {
      }
      [Invariant()]
      public class FAccessor {
        private readonly UserDataTable this_table;
        private readonly UserRow this_row;
        public FAccessor(UserRow this_row) {
          this.this_table = (UserDataTable)this_row.Table;
          this.this_row = this_row;
        }

        /// <summary>
        /// Reads the raw value through the table's cached column and converts it with the static
        /// schema column's effective type before casting. There is no setter, so Id is read-only
        /// through this accessor.
        /// </summary>
        public System.Guid Id {
          get {
            return (System.Guid)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
          }
        }

        public string ScopeName {
          get {
            return (string)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string));
          }
          // Writes the value as given, without the conversion the getter applies.
          set {
            this_table.F.ScopeName[this_row] = value;
          }
        }

        public string UserName {
          get {
            return (string)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string));
          }
          set {
            this_table.F.UserName[this_row] = value;
          }
        }

        /// <summary>
        /// The cast target is a nullable DateTime, so a null result from the conversion passes
        /// through as a property value with no date.
        /// </summary>
        public System.Nullable<System.DateTime> Hidden {
          get {
            return (System.Nullable<System.DateTime>)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
          }
          set {
            this_table.F.Hidden[this_row] = value;
          }
        }

        /// <summary>
        /// The converted result is unboxed to bool, so unlike the string and nullable properties a
        /// null result would throw instead of being returned.
        /// </summary>
        public bool IsGroup {
          get {
            return (bool)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.IsGroup.EffectiveType.GenericAsNativeType(this_table.F.IsGroup[this_row], typeof(bool));
          }
          set {
            this_table.F.IsGroup[this_row] = value;
          }
        }

        public string Desc {
          get {
            return (string)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
          }
          set {
            this_table.F.Desc[this_row] = value;
          }
        }

        public string Comment {
          get {
            return (string)dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
          }
          set {
            this_table.F.Comment[this_row] = value;
          }
        }
      }
    }

    /// <summary>
    /// Shared by every constructor. InitClass must run first; the handlers then make T, DT and V
    /// rebuild after the table or variable collections change.
    /// </summary>
    internal void CommonCTOR() {
      InitClass();
      this.Tables.CollectionChanged += delegate {_T=null; _DT=null;};
      this.DataVariables.CollectionChanged += delegate {_V=null;};
    }

    [System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
    public dsUser_1_0_0_1_To_1_0_4_13() {
      CommonCTOR();
    }

    /// <summary>
    /// Passes the static schema and the client to the base; CommonCTOR runs only after the base is
    /// set up.
    /// </summary>
    public dsUser_1_0_0_1_To_1_0_4_13(Dalsavik.Libraries.DBAccess.XAFClient db) : base(Schema, db) {
      CommonCTOR();
    }

    public dsUser_1_0_0_1_To_1_0_4_13(Dalsavik.Libraries.DBILibrary.IServer server) : base(Schema, server) {
      CommonCTOR();
    }

    protected override void InitClass() {
      this.DataSetName = "dsUser_1_0_0_1_To_1_0_4_13";
      this.Prefix = "";
      // Constraint checking is off, so rows that violate keys or relations load without an
      // exception.
      this.EnforceConstraints = false;
      base.InitClass();
    }

    /// <summary>
    /// DataVariables container class
    /// </summary>
    [Invariant()]
    public class VAccessor {
      public VAccessor(dsUser_1_0_0_1_To_1_0_4_13 this_dataset) {
      }
    }
    private VAccessor _V = null;

    /// <summary>
    /// Built once and reset to null whenever DataVariables changes.
    /// </summary>
    public VAccessor V {
      get {
        if (this._V == null)
          this._V = new VAccessor(this);
        return this._V;
      }
    }

    /// <summary>
    /// Add a reference to a tables to simplify using the table and avoid quoting the table name
    /// </summary>
    public class TAccessor {
      public readonly UserDataTable User;
      public TAccessor(dsUser_1_0_0_1_To_1_0_4_13 this_dataset) {
        // Looks the table up by name; if the dataset has no table named User, the field is null.
        User = (UserDataTable)this_dataset.Tables["User"];
      }
    }

    /// <summary>
    /// Add a reference to a tables to simplify using the table and avoid quoting the table name
    /// </summary>
    public class DTAccessor {
      public readonly UserDataTable User;
      public DTAccessor(dsUser_1_0_0_1_To_1_0_4_13 this_dataset) {
        // Points at the table named _DUser rather than User, and is null when the dataset has no
        // such table.
        User = (UserDataTable)this_dataset.Tables["_DUser"];
      }
    }

    /// <summary>
    /// Rebuilt after any change to Tables, so the reference follows a replaced User table.
    /// </summary>
    public TAccessor T {
      get {
        if (this._T == null)
          this._T = new TAccessor(this);
        return this._T;
      }
    }

    public DTAccessor DT {
      get {
        if (this._DT == null)
          this._DT = new DTAccessor(this);
        return this._DT;
      }
    }

    private bool ShouldSerializeUser() {
      return false;
    }
    /// <summary>
    /// Both caches are cleared by the Tables handler set up in CommonCTOR.
    /// </summary>
    private TAccessor _T = null;
    private DTAccessor _DT = null;
    /// <summary>
    /// Represents the static Schema that was originally used for this data set.
    /// The Path and Schema objects are static singletons.
    /// </summary>
    public static readonly SchemaClass Schema = SchemaClass.Instance;
    /// <summary>
    /// PathClass reads SchemaClass.Instance in a field initializer, so the schema singleton is
    /// created before the path singleton, whichever is touched first.
    /// </summary>
    public static readonly PathClass Path = PathClass.Instance;
    [Invariant()]
    public class SchemaClass : DBI_Database {
      private DBI_User __User;
      private TAccessor _T;
      /// <summary>
      /// Private, so only the static Instance exists. The accessors and the User descriptor are
      /// created and added to Tables before CompleteDBI loads the schema from a manifest resource
      /// in this assembly and ties it to the dataset type.
      /// </summary>
      private SchemaClass() {
        this._T = new TAccessor(this);
        this.vstruct = new VAccessor(this);
        // Construct tables and root path objects
        this.__User=new DBI_User();
        Tables.Add(__User);
        // Initialize the schema
        CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUser_1_0_0_1_To_1_0_4_13.xafdb", typeof(dsUser_1_0_0_1_To_1_0_4_13));
      }
      public static readonly SchemaClass Instance = new SchemaClass();
      public TAccessor T {
        get {
          return _T;
        }
      }
      /// <summary>
      /// A value type wrapping the schema; every copy points at the same singleton's User
      /// descriptor.
      /// </summary>
      public struct TAccessor {
        private SchemaClass this_schema;
        public TAccessor(SchemaClass this_schema) {this.this_schema = this_schema;}
        public DBI_User User {
          get {
            return this_schema.__User;
          }
        }

      }

      public class DBI_User : DBI_Table {
        [Invariant()]
        public struct FAccessor {
          DBI_User this_table;
          public FAccessor(DBI_User this_table) {
            this.this_table = this_table;
          }
          public DBI_Column Id {
            get {
              return this_table.__Id;
            }
          }
          public DBI_Column ScopeName {
            get {
              return this_table.__ScopeName;
            }
          }
          public DBI_Column UserName {
            get {
              return this_table.__UserName;
            }
          }
          public DBI_Column Hidden {
            get {
              return this_table.__Hidden;
            }
          }
          public DBI_Column IsGroup {
            get {
              return this_table.__IsGroup;
            }
          }
          public DBI_Column Desc {
            get {
              return this_table.__Desc;
            }
          }
          public DBI_Column Comment {
            get {
              return this_table.__Comment;
            }
          }
        }

        /// <summary>
        /// Holds its default value until SetupVariables runs. Before that its table reference is
        /// null, and reading any column property throws NullReferenceException.
        /// </summary>
        public FAccessor F;
        private DBI_Column __Id;
        private DBI_Column __ScopeName;
        private DBI_Column __UserName;
        private DBI_Column __Hidden;
        private DBI_Column __IsGroup;
        private DBI_Column __Desc;
        private DBI_Column __Comment;
        /// <summary>
        /// Registers the table name and a factory, so tables made from this descriptor are
        /// UserDataTable instances bound to the given server.
        /// </summary>
        internal DBI_User() : base("User", delegate(DBI_Table tableSchema, IServer s) { return new dsUser_1_0_0_1_To_1_0_4_13.UserDataTable(tableSchema, s);}) {
        }
        /// <summary>
        /// Caches the seven column descriptors by name for F's properties, then assigns F so it
        /// refers to this table.
        /// </summary>
        public override void SetupVariables() {
          __Id=Columns["Id"];
          __ScopeName=Columns["ScopeName"];
          __UserName=Columns["UserName"];
          __Hidden=Columns["Hidden"];
          __IsGroup=Columns["IsGroup"];
          __Desc=Columns["Desc"];
          __Comment=Columns["Comment"];
          this.F=new FAccessor(this);
        }
      }

      public struct VAccessor {
        private SchemaClass this_schema;
        public VAccessor(SchemaClass this_schema) {this.this_schema = this_schema;}
      }

      private VAccessor vstruct;
      public VAccessor V {
        get {
          return vstruct;
        }
      }
    }

    [Invariant()]
    public class PathClass {
      public readonly TAccessor T;
      /// <summary>
      /// The single root path on the schema's User table. Reading SchemaClass.Instance here forces
      /// the schema singleton to exist before this path is made.
      /// </summary>
      private PathToUserRow __pUser = new PathToUserRow(SchemaClass.Instance.T.User);
      private PathClass() {
        // T is readonly and set only here, after the field initializer above has built the root
        // path it exposes.
        T = new TAccessor(this);
      }
      public static readonly PathClass Instance = new PathClass();
      public struct TAccessor {
        private PathClass this_path;
        public TAccessor(PathClass this_path) { this.this_path = this_path; }
        public PathToUserRow User {
          get {
            return this_path.__pUser;
          }
        }

      }

      /// <summary>
      /// This class implements the properties of a path leading to a row of the User table.
      /// </summary>
      [Invariant()]
      public class PathToUserRow : DBI_PathToRow {
        private FAccessor _F;
        /// <summary>
        /// Lazy; the PathToField objects it hands out are stored on this path, not on the accessor.
        /// </summary>
        public FAccessor F {
          get {
            if (_F==null)
            _F=new FAccessor(this);
            return _F;
          }
        }

        internal PathToUserRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
        }
        internal PathToUserRow(DBI_Table t) : base(t) {
        }
        internal PathToUserRow(DBI_PathToRow p) : base(p) {
        }
        [Invariant()]
        public class FAccessor {
          private readonly PathToUserRow _BasePath;
          public FAccessor(PathToUserRow basePath) {
          this._BasePath = basePath;
          }
          /// <summary>
          /// Each field path is made once per base path and reused, so repeated reads of F.Id
          /// return the same object.
          /// </summary>
          public PathToField Id {
            get {
              if (this._BasePath._Id==null)
              this._BasePath._Id = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Id);
              return this._BasePath._Id;
            }
          }

          public PathToField ScopeName {
            get {
              if (this._BasePath._ScopeName==null)
              this._BasePath._ScopeName = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.ScopeName);
              return this._BasePath._ScopeName;
            }
          }

          public PathToField UserName {
            get {
              if (this._BasePath._UserName==null)
              this._BasePath._UserName = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.UserName);
              return this._BasePath._UserName;
            }
          }

          public PathToField Hidden {
            get {
              if (this._BasePath._Hidden==null)
              this._BasePath._Hidden = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Hidden);
              return this._BasePath._Hidden;
            }
          }

          public PathToField IsGroup {
            get {
              if (this._BasePath._IsGroup==null)
              this._BasePath._IsGroup = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.IsGroup);
              return this._BasePath._IsGroup;
            }
          }

          public PathToField Desc {
            get {
              if (this._BasePath._Desc==null)
              this._BasePath._Desc = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Desc);
              return this._BasePath._Desc;
            }
          }

          public PathToField Comment {
            get {
              if (this._BasePath._Comment==null)
              this._BasePath._Comment = new PathToField(_BasePath, dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Comment);
              return this._BasePath._Comment;
            }
          }

        }
        /// <summary>
        /// Backing storage for the accessor's lazily built field paths, kept on the path so they
        /// are shared.
        /// </summary>
        private PathToField _Id;
        private PathToField _ScopeName;
        private PathToField _UserName;
        private PathToField _Hidden;
        private PathToField _IsGroup;
        private PathToField _Desc;
        private PathToField _Comment;
      }
      /// <summary>
      /// This class implements the linkage path object that gives access to the referenced User row.
      /// </summary>
      [Invariant()]
      public class PathToUserLink : DBI_Path {
        public LAccessor L {
          get {
            if (_L==null)
            _L=new LAccessor(this);
            return _L;
          }
        }

        /// <summary>
        /// Forwards to the referenced row's field accessor, so F.UserName on a link gives the
        /// UserName field of the User row it points to.
        /// </summary>
        public PathToUserRow.FAccessor F {
          get {
            return PathToReferencedRow.F;
          }
        }
        /// <summary>
        /// The cast holds because NewPathToRow below supplies PathToUserRow objects.
        /// </summary>
        public PathToUserRow PathToReferencedRow {
          get {
            return (PathToUserRow)(base.PathToReferencedRow);
          }
        }
        internal PathToUserLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
        }
        /// <summary>
        /// Lets the base path create row paths of the typed class for this table.
        /// </summary>
        protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
          return new PathToUserRow(rootTableSchema, columns);
        }
        private LAccessor _L;
      }

      public class LinkToUser {
        public LinkToUser(DBI_Path referencing_path) {
          // Builds the path reached by following the referencing path through the User table's Id
          // column.
          Id = new PathToUserRow(referencing_path.PathThroughLinkage(dsUser_1_0_0_1_To_1_0_4_13.Schema.T.User.F.Id));
        }
        public readonly PathToUserRow Id;
      }

      public class LAccessorBase {
        protected readonly DBI_Path BasePath;
        /// <summary>
        /// Cached by LAccessor.User and null until that property is first read.
        /// </summary>
        protected LinkToUser _User;
        protected LAccessorBase(DBI_Path basePath) {
         BasePath=basePath;
        }

      }

      public class LAccessor : LAccessorBase {
        public LAccessor(DBI_Path this_path) : base(this_path) {
        }
        /// <summary>
        /// Built once per accessor from the stored base path.
        /// </summary>
        public LinkToUser User {
          get {
            if (_User==null)
            _User = new LinkToUser(BasePath);
            return _User;
          }
        }
      }

      /// <summary>
      /// This class implements the field path object that points to the final field in a path.
      /// </summary>
      public class PathToField : DBI_Path {
        /// <summary>
        /// Lazy, in the same way as the link accessor on PathToUserLink.
        /// </summary>
        public LAccessor L {
          get {
            if (_L==null)
            _L=new LAccessor(this);
            return _L;
          }
        }

        [System.Obsolete("This field is not a linkage field", true)]
        public PathToField PathToReferencedRow {
          get {
            return null;
          }
        }
        internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
        }
        private LAccessor _L;
      }
    }

    public class LabelKeyBuilder : GeneralKeyBuilder {
      private LabelKeyBuilder() {}
      /// <summary>
      /// The single instance behind K, so every key is built with the context GetContext returns.
      /// </summary>
      static private LabelKeyBuilder Instance = new LabelKeyBuilder();
      protected override ContextReference GetContext() {
        return ContextReference.New("");
      }
      /// <summary>
      /// Builds a translation key from s through the shared instance.
      /// </summary>
      public static Key K([Context("")]string s) {
        return Instance.BuildKey(s);
      }
    }
  }
}
