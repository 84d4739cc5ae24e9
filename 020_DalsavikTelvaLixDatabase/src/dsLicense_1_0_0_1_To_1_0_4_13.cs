/*
 * Wraps a single License table in a typed ADO.NET dataset bound to a shared schema. Static
 * singletons carry the structure: SchemaClass describes the table and its eleven columns,
 * PathClass builds navigation path objects over them, and LabelKeyBuilder builds keys from
 * strings. The client and server constructors pass Schema to the base, then CommonCTOR attaches
 * handlers that clear the cached T, DT and V accessors whenever tables or variables change, so
 * they are looked up again by name on the next read. Row values flow from LicenseRow.F through the
 * table's cached column lookup, then through the schema column's EffectiveType conversion to a CLR
 * type. DBI_License.SetupVariables must have run before its F, or any path field built from it, is
 * used.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	/// Typed dataset holding the License table; T, DT and V are lazily built caches over its
	/// collections, and CommonCTOR keeps them from going stale.
	/// </summary>
	[Serializable]
    [DesignerCategory("code"), ToolboxItem(true)]
	[Invariant]
    public class dsLicense_1_0_0_1_To_1_0_4_13 : Dalsavik.Libraries.DBAccess.XAFDataSet
	{
        /// <summary>
        /// Has no members and ignores the dataset it is given; a fresh one is made on the next read
        /// of V after any DataVariables change.
        /// </summary>
        [Invariant]
        public class VAccessor
		{
			public VAccessor(dsLicense_1_0_0_1_To_1_0_4_13 this_dataset) {
			}
        }
        private dsLicense_1_0_0_1_To_1_0_4_13.VAccessor _V;
    	/// <summary>
    	/// Built on first read and kept until the DataVariables handler in CommonCTOR sets _V back
    	/// to null.
    	/// </summary>
    	public dsLicense_1_0_0_1_To_1_0_4_13.VAccessor V {
            get {
                if (_V == null)
                    _V = new dsLicense_1_0_0_1_To_1_0_4_13.VAccessor(this);
                return _V;
            }
        }

        /// <summary>
        /// Shared by every constructor. Each handler only nulls caches, so the next read of T, DT
        /// or V looks tables up by name again instead of returning a reference to a table that was
        /// removed or replaced.
        /// </summary>
        internal void CommonCTOR()
		{
			InitClass();
			// _T and _DT both hold LicenseDataTable references taken from Tables by name, so any
			// add or remove of a table drops both.
			this.Tables.CollectionChanged+= delegate { _T=null; _DT=null; };
			this.DataVariables.CollectionChanged+= delegate { _V=null; };
		}

        /// <summary>
        /// The error flag turns a direct call into a compile error, while reflection-based creation
        /// such as DataSet.Clone still reaches it; unlike the other constructors it hands no
        /// schema, client or server to the base.
        /// </summary>
        [Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
        public dsLicense_1_0_0_1_To_1_0_4_13()
        {
            CommonCTOR();
        }

        /// <summary>
        /// Passes the static SchemaClass singleton, upcast to DBI_Database, with the client;
        /// reading Schema here runs the class's static setup first, so the schema exists before the
        /// base constructor sees it.
        /// </summary>
        public dsLicense_1_0_0_1_To_1_0_4_13(Dalsavik.Libraries.DBAccess.XAFClient db)
            : base((Dalsavik.Libraries.DBILibrary.DBI_Database)Schema, db)
        {
            CommonCTOR();
        }

        /// <summary>
        /// Same as the client overload but binds the dataset to an IServer.
        /// </summary>
        public dsLicense_1_0_0_1_To_1_0_4_13(IServer server)
            : base((Dalsavik.Libraries.DBILibrary.DBI_Database)Schema, server)
        {
            CommonCTOR();
        }

        /// <summary>
        /// Name, empty Prefix and disabled constraint checking are set before base.InitClass runs,
        /// so the base sees these values; with EnforceConstraints false, ADO.NET does not check
        /// unique or foreign-key constraints as rows change.
        /// </summary>
        protected override void InitClass()
		{
            DataSetName = "dsLicense_1_0_0_1_To_1_0_4_13";
			Prefix = "";
			EnforceConstraints = false;
            base.InitClass();
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that component-model serializers find by
        /// reflection; returning false tells them to skip a member named License.
        /// </summary>
        private bool ShouldSerializeLicense() {
            return false;
        }

        /// <summary>
        /// new hides an inherited Schema member. SchemaClass.Instance is created once, on first
        /// use, so every dataset shares one schema object.
        /// </summary>
        public new static readonly SchemaClass Schema = SchemaClass.Instance;
        /// <summary>
        /// Initialising this runs PathClass setup, whose instance field initialiser reads
        /// SchemaClass.Instance, so the schema singleton is complete before any path object is
        /// built, whichever static is touched first.
        /// </summary>
        public static readonly PathClass Path = PathClass.Instance;

        /// <summary>
        /// Looks the table up by the name "License" once. DataTableCollection returns null for a
        /// missing name, so License is then null rather than an exception, while a table of another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public class TAccessor
		{
            public readonly LicenseDataTable License;
            public TAccessor(dsLicense_1_0_0_1_To_1_0_4_13 this_dataset)
			{
                License = (LicenseDataTable)this_dataset.Tables["License"];
			}
        }
        private dsLicense_1_0_0_1_To_1_0_4_13.TAccessor _T;
        /// <summary>
        /// new hides the base T. Cached until a Tables change clears _T.
        /// </summary>
        public new dsLicense_1_0_0_1_To_1_0_4_13.TAccessor T {
            get {
                if (_T == null)
                    _T = new dsLicense_1_0_0_1_To_1_0_4_13.TAccessor(this);
                return _T;
            }
		}

        /// <summary>
        /// Same shape as TAccessor but reads the table registered as "_DLicense", also typed as
        /// LicenseDataTable; a missing name leaves License null.
        /// </summary>
        public class DTAccessor
		{
            public readonly LicenseDataTable License;
            public DTAccessor(dsLicense_1_0_0_1_To_1_0_4_13 this_dataset)
			{
                License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
			}
        }
        private dsLicense_1_0_0_1_To_1_0_4_13.DTAccessor _DT;
        public new dsLicense_1_0_0_1_To_1_0_4_13.DTAccessor DT {
            get {
                if (_DT == null)
                    _DT = new dsLicense_1_0_0_1_To_1_0_4_13.DTAccessor(this);
                return _DT;
            }
        }

        /// <summary>
        /// Table class created by the factory delegate in DBI_License; it sets up its columns from
        /// its schema and keeps the by-name column cache F that LicenseRow.FAccessor reads through.
        /// </summary>
        [Invariant]
        public class LicenseDataTable : DBIDataTable
        {
            internal LicenseDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s)
            {
                // Schema here is the base table's member, not the dataset's static Schema, as
                // CreateInstance hands the same member back where a DBI_Table is required. Columns
                // are set up before the handler below is attached.
                Schema.InitColumns(this);
                // F caches DBIDataColumn references, so adding or removing a column drops the
                // cache and the next read of F looks the names up again.
                this.Columns.CollectionChanged+= delegate { _F=null; };
            }


            /// <summary>
            /// Each field is fetched by name once. DataColumnCollection returns null for a missing
            /// name, so a missing column leaves its field null, while a column of another type
            /// makes the cast throw.
            /// </summary>
            internal class FAccessor
            {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn License;
                public readonly DBIDataColumn ApplicationID;
                public readonly DBIDataColumn ApplicationName;
                public readonly DBIDataColumn Expiry;
                public readonly DBIDataColumn ExpiryModel;
                public readonly DBIDataColumn ExpiryModelName;
                public readonly DBIDataColumn LicenseCount;
                public readonly DBIDataColumn LicenseModel;
                public readonly DBIDataColumn LicenseModelName;
                public readonly DBIDataColumn LicenseID;
                public FAccessor(dsLicense_1_0_0_1_To_1_0_4_13.LicenseDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    License = (DBIDataColumn)t.Columns["License"];
                    ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
                    ApplicationName = (DBIDataColumn)t.Columns["ApplicationName"];
                    Expiry = (DBIDataColumn)t.Columns["Expiry"];
                    ExpiryModel = (DBIDataColumn)t.Columns["ExpiryModel"];
                    ExpiryModelName = (DBIDataColumn)t.Columns["ExpiryModelName"];
                    LicenseCount = (DBIDataColumn)t.Columns["LicenseCount"];
                    LicenseModel = (DBIDataColumn)t.Columns["LicenseModel"];
                    LicenseModelName = (DBIDataColumn)t.Columns["LicenseModelName"];
                    LicenseID = (DBIDataColumn)t.Columns["LicenseID"];
                }
			}

            private FAccessor _F;
            internal FAccessor F {
                get {
                    if (_F == null)
                        _F = new FAccessor(this);
                    return _F;
                }
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so copies are LicenseDataTable
            /// instances with the same schema and server rather than plain DataTables.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new LicenseDataTable(Schema, Server);
            }

            /// <summary>
            /// Plain DataRowCollection count, hidden from property browsers; it includes rows in
            /// every state, deleted but not yet accepted ones too.
            /// </summary>
            [Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }

            /// <summary>
            /// The cast is unchecked; it holds because NewRowFromBuilder makes every row built for
            /// this table a LicenseRow.
            /// </summary>
            public LicenseRow this[int index] {
                get { return (LicenseRow)Rows[index]; }
            }

            /// <summary>
            /// Standard DataRowCollection.Add: the row must be detached and created by this table,
            /// otherwise ADO.NET throws.
            /// </summary>
            public void AddLicenseRow(LicenseRow row) {
                Rows.Add(row);
            }

            /// <summary>
            /// Delegates to the DB of the owning dataset with the License schema table and casts
            /// the result. The table must sit in a DataSet derived from DBDataSet: a detached table
            /// has a null DataSet, so reading DB throws NullReferenceException, and any other
            /// dataset type throws InvalidCastException.
            /// </summary>
            public LicenseRow AddNewLicenseRow() {
                return (LicenseRow)((DBDataSet)base.DataSet).DB.AddNewRowAndBases((DBDataSet)base.DataSet, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License);
            }

            /// <summary>
            /// NewRow and row loading go through this override, which is what makes rows of this
            /// table LicenseRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LicenseRow(builder);
            }

            /// <summary>
            /// Reports LicenseRow as the row type so arrays ADO.NET builds for this table use it.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(LicenseRow);
            }

            /// <summary>
            /// Rows.Remove detaches the row at once rather than marking it deleted, so no pending
            /// delete remains in its row state.
            /// </summary>
            public void RemoveLicenseRow(LicenseRow row) {
                Rows.Remove(row);
            }
		}

        /// <summary>
        /// DataRow whose F property exposes each License column as a typed property.
        /// </summary>
        [Invariant]
        public class LicenseRow : DataRow
        {

            /// <summary>
            /// Getters read the raw value through the table's cached column, convert it with the
            /// EffectiveType of the matching column in the static schema, then cast to the property
            /// type; setters store the value as given, with no conversion here.
            /// </summary>
            [Invariant]
            public class FAccessor
            {
                private readonly LicenseDataTable this_table;
                private readonly LicenseRow this_row;
                public FAccessor(LicenseRow this_row) {
                    this_table = (LicenseDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// No setter, so Id cannot be changed through this accessor.
                /// </summary>
                public Guid Id {
                    get {
                        // The cast to Guid unboxes; if the conversion returns null, it throws
                        // NullReferenceException, as do the int, short and long properties.
                        return (Guid)Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(Guid));
                    }
                }
                public string License {
                    get {
                        return (string)Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row],typeof(string));
                    }
                    set {
                        this_table.F.License[this_row] = value;
                    }
                }
                public int ApplicationID {
                    get {
                        return (int)Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row],typeof(int));
                    }
                    set {
                        this_table.F.ApplicationID[this_row] = value;
                    }
                }
                public string ApplicationName {
                    get {
                        return (string)Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType(this_table.F.ApplicationName[this_row],typeof(string));
                    }
                    set {
                        this_table.F.ApplicationName[this_row] = value;
                    }
                }
                /// <summary>
                /// Requests DateTime?, so if the conversion returns null this property yields null
                /// instead of throwing like the non-nullable ones.
                /// </summary>
                public DateTime? Expiry {
                    get {
                        return (DateTime?)Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row],typeof(DateTime?));
                    }
                    set {
                        this_table.F.Expiry[this_row] = value;
                    }
                }
                public short ExpiryModel {
                    get {
                        return (short)Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row],typeof(short));
                    }
                    set {
                        this_table.F.ExpiryModel[this_row] = value;
                    }
                }
                public string ExpiryModelName {
                    get {
                        return (string)Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModelName[this_row],typeof(string));
                    }
                    set {
                        this_table.F.ExpiryModelName[this_row] = value;
                    }
                }
                public long LicenseCount {
                    get {
                        return (long)Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row],typeof(long));
                    }
                    set {
                        this_table.F.LicenseCount[this_row] = value;
                    }
                }
                public short LicenseModel {
                    get {
                        return (short)Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row],typeof(short));
                    }
                    set {
                        this_table.F.LicenseModel[this_row] = value;
                    }
                }
                public string LicenseModelName {
                    get {
                        return (string)Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType(this_table.F.LicenseModelName[this_row],typeof(string));
                    }
                    set {
                        this_table.F.LicenseModelName[this_row] = value;
                    }
                }
                public long LicenseID {
                    get {
                        return (long)Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row],typeof(long));
                    }
                    set {
                        this_table.F.LicenseID[this_row] = value;
                    }
                }
			}

            /// <summary>
            /// Created on first read and kept for the row's lifetime; it stores only the row and
            /// its table, never values, so cached reads still see current data.
            /// </summary>
            private FAccessor _F;
            public FAccessor F { get {
                if (_F == null)
                    _F= new FAccessor(this);
                return _F;
            }}

            /// <summary>
            /// Internal, so rows are made through NewRowFromBuilder rather than by outside code.
            /// </summary>
            internal LicenseRow(DataRowBuilder rb)
                : base(rb) {
            }
        }
        /// <summary>
        /// Single schema object for this dataset: it registers one DBI_License table and then hands
        /// CompleteDBI the assembly, a resource path and the dataset type.
        /// </summary>
        [Invariant]
        public class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database
        {
            /// <summary>
            /// Schema for the License table; the base receives the table name and a factory that
            /// builds LicenseDataTable, and SetupVariables caches each column by name.
            /// </summary>
            public class DBI_License : DBI_Table
			{

                /// <summary>
                /// Holds only the table reference, so each property reads the private column field
                /// at call time.
                /// </summary>
                [Invariant]
                public struct FAccessor
                {
                    private DBI_License this_table;
                    public FAccessor(DBI_License this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column License {
                        get {
                            return this_table.__License;
                        }
                    }
                    public DBI_Column ApplicationID {
                        get {
                            return this_table.__ApplicationID;
                        }
                    }
                    public DBI_Column ApplicationName {
                        get {
                            return this_table.__ApplicationName;
                        }
                    }
                    public DBI_Column Expiry {
                        get {
                            return this_table.__Expiry;
                        }
                    }
                    public DBI_Column ExpiryModel {
                        get {
                            return this_table.__ExpiryModel;
                        }
                    }
                    public DBI_Column ExpiryModelName {
                        get {
                            return this_table.__ExpiryModelName;
                        }
                    }
                    public DBI_Column LicenseCount {
                        get {
                            return this_table.__LicenseCount;
                        }
                    }
                    public DBI_Column LicenseModel {
                        get {
                            return this_table.__LicenseModel;
                        }
                    }
                    public DBI_Column LicenseModelName {
                        get {
                            return this_table.__LicenseModelName;
                        }
                    }
                    public DBI_Column LicenseID {
                        get {
                            return this_table.__LicenseID;
                        }
                    }
                }

                /// <summary>
                /// Public struct field: until SetupVariables assigns it, its this_table is null and
                /// reading any of its properties throws NullReferenceException.
                /// </summary>
                public FAccessor F;

                /// <summary>
                /// The lambda lets the base build a LicenseDataTable for a given table schema and
                /// server without referring to that type itself.
                /// </summary>
                internal DBI_License()
                    : base("License", new Dalsavik.Libraries.DBILibrary.DBI_Table.CreateDelegate((Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) => {return new Dalsavik.TelvaLix.Database.dsLicense_1_0_0_1_To_1_0_4_13.LicenseDataTable(tableSchema, s);})) {
                }
                private DBI_Column __Id;
                private DBI_Column __License;
                private DBI_Column __ApplicationID;
                private DBI_Column __ApplicationName;
                private DBI_Column __Expiry;
                private DBI_Column __ExpiryModel;
                private DBI_Column __ExpiryModelName;
                private DBI_Column __LicenseCount;
                private DBI_Column __LicenseModel;
                private DBI_Column __LicenseModelName;
                private DBI_Column __LicenseID;

                /// <summary>
                /// Each name must match an entry in Columns exactly; F is assigned last, after
                /// every column field is set.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __License = Columns["License"];
                    __ApplicationID = Columns["ApplicationID"];
                    __ApplicationName = Columns["ApplicationName"];
                    __Expiry = Columns["Expiry"];
                    __ExpiryModel = Columns["ExpiryModel"];
                    __ExpiryModelName = Columns["ExpiryModelName"];
                    __LicenseCount = Columns["LicenseCount"];
                    __LicenseModel = Columns["LicenseModel"];
                    __LicenseModelName = Columns["LicenseModelName"];
                    __LicenseID = Columns["LicenseID"];
                    F = new FAccessor(this);
                }
			}

            /// <summary>
            /// Built when SchemaClass is first touched; the constructor is private, so this is the
            /// only instance.
            /// </summary>
            public static readonly SchemaClass Instance = new SchemaClass();

            /// <summary>
            /// License reads the table field when called, not when the struct is built, which is
            /// why the constructor can create _T before __License is assigned.
            /// </summary>
            public struct TAccessor
            {
                public DBI_License License {
                    get {
                        return this_schema.__License;
                    }
                }

                private SchemaClass this_schema;
                public TAccessor(SchemaClass this_schema) {
                    this.this_schema = this_schema;
                }
            }
            /// <summary>
            /// Carries no members besides the reference it stores.
            /// </summary>
            public struct VAccessor
            {
                private SchemaClass this_schema;
                public VAccessor(SchemaClass this_schema) {
                    this.this_schema = this_schema;
                }
            }
            private TAccessor _T;
            /// <summary>
            /// new hides the base T; each read returns a copy of the struct, which holds just one
            /// reference.
            /// </summary>
            public new TAccessor T {
                get {
                    return _T;
                }}
            private VAccessor vstruct;
            public new VAccessor V {
                get {
                    return vstruct;
                }}


            private DBI_License __License;

            /// <summary>
            /// Order: accessors first, then the table is created and added to Tables, and
            /// CompleteDBI runs last, so it is called with the table already registered.
            /// </summary>
            private SchemaClass()
            {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);

                __License = new DBI_License();
                Tables.Add(__License);

				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsLicense_1_0_0_1_To_1_0_4_13.xafdb", typeof(dsLicense_1_0_0_1_To_1_0_4_13));
            }
		}
        /// <summary>
        /// Builds path objects naming the License table and its columns; field paths are created
        /// lazily and cached on the row path that owns them.
        /// </summary>
        [Invariant]
        public class PathClass
        {
            [Invariant]
            public class PathToLicenseRow : DBI_PathToRow
            {
                /// <summary>
                /// Each property creates its PathToField on first read and stores it on _BasePath,
                /// so repeated reads, even from another FAccessor over the same path, return one
                /// shared object.
                /// </summary>
                [Invariant]
                public class FAccessor
                {
                    private readonly PathToLicenseRow _BasePath;
                    public FAccessor(PathToLicenseRow basePath) {
                        _BasePath = basePath;
                    }
                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null)
                                _BasePath._Id = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.Id);
                            return _BasePath._Id;
                        }
                    }
                    public PathToField License {
                        get {
                            if (_BasePath._License == null)
                                _BasePath._License = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.License);
                            return _BasePath._License;
                        }
                    }
                    public PathToField ApplicationID {
                        get {
                            if (_BasePath._ApplicationID == null)
                                _BasePath._ApplicationID = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.ApplicationID);
                            return _BasePath._ApplicationID;
                        }
                    }
                    public PathToField ApplicationName {
                        get {
                            if (_BasePath._ApplicationName == null)
                                _BasePath._ApplicationName = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.ApplicationName);
                            return _BasePath._ApplicationName;
                        }
                    }
                    public PathToField Expiry {
                        get {
                            if (_BasePath._Expiry == null)
                                _BasePath._Expiry = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.Expiry);
                            return _BasePath._Expiry;
                        }
                    }
                    public PathToField ExpiryModel {
                        get {
                            if (_BasePath._ExpiryModel == null)
                                _BasePath._ExpiryModel = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.ExpiryModel);
                            return _BasePath._ExpiryModel;
                        }
                    }
                    public PathToField ExpiryModelName {
                        get {
                            if (_BasePath._ExpiryModelName == null)
                                _BasePath._ExpiryModelName = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.ExpiryModelName);
                            return _BasePath._ExpiryModelName;
                        }
                    }
                    public PathToField LicenseCount {
                        get {
                            if (_BasePath._LicenseCount == null)
                                _BasePath._LicenseCount = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.LicenseCount);
                            return _BasePath._LicenseCount;
                        }
                    }
                    public PathToField LicenseModel {
                        get {
                            if (_BasePath._LicenseModel == null)
                                _BasePath._LicenseModel = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.LicenseModel);
                            return _BasePath._LicenseModel;
                        }
                    }
                    public PathToField LicenseModelName {
                        get {
                            if (_BasePath._LicenseModelName == null)
                                _BasePath._LicenseModelName = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.LicenseModelName);
                            return _BasePath._LicenseModelName;
                        }
                    }
                    public PathToField LicenseID {
                        get {
                            if (_BasePath._LicenseID == null)
                                _BasePath._LicenseID = new PathToField(_BasePath, dsLicense_1_0_0_1_To_1_0_4_13.Schema.T.License.F.LicenseID);
                            return _BasePath._LicenseID;
                        }
                    }
                }
                /// <summary>
                /// Backing fields for the FAccessor properties; each stays null until its property
                /// is first read.
                /// </summary>
                private FAccessor _F;
                private PathToField _Id;
                private PathToField _License;
                private PathToField _ApplicationID;
                private PathToField _ApplicationName;
                private PathToField _Expiry;
                private PathToField _ExpiryModel;
                private PathToField _ExpiryModelName;
                private PathToField _LicenseCount;
                private PathToField _LicenseModel;
                private PathToField _LicenseModelName;
                private PathToField _LicenseID;
                public FAccessor F {
                    get {
                        if (_F == null)
                            _F = new FAccessor(this);
                        return _F;
                    }}
                /// <summary>
                /// Three ways in: a table with a column list, a table alone, or an existing row
                /// path such as those PathThroughLinkage returns in LinkToLicense.
                /// </summary>
                internal PathToLicenseRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToLicenseRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToLicenseRow(DBI_PathToRow p)
                    : base(p) {
                }
			}
            /// <summary>
            /// Runs before the constructor body and pulls the License schema table from
            /// SchemaClass.Instance, forcing the schema singleton to exist first.
            /// </summary>
            private PathToLicenseRow __pLicense = new PathToLicenseRow(SchemaClass.Instance.T.License);

            /// <summary>
            /// Path over a column that links to a License row: F forwards to the referenced row
            /// path, and NewPathToRow supplies PathToLicenseRow so the cast in PathToReferencedRow
            /// holds for row paths built through it.
            /// </summary>
            [Invariant]
            public class PathToLicenseLink : DBI_Path
            {
                private LAccessor _L;
                internal PathToLicenseLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                new public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }}
                new public PathToLicenseRow.FAccessor F {
                    get {
                        return PathToReferencedRow.F;
                    }}
                new public PathToLicenseRow PathToReferencedRow {
                    get {
                        return (PathToLicenseRow)base.PathToReferencedRow;
                    }}
                protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
                    return new PathToLicenseRow(rootTableSchema, columns);
                }
			}

            /// <summary>
            /// Reads __pLicense on each access; PathClass stores it in a readonly field set in its
            /// constructor.
            /// </summary>
            public struct TAccessor
            {
                public PathToLicenseRow License {
                    get {
                        return this_path.__pLicense;
                    }
                }
                private dsLicense_1_0_0_1_To_1_0_4_13.PathClass this_path;
                public TAccessor(dsLicense_1_0_0_1_To_1_0_4_13.PathClass this_path) {
                    this.this_path = this_path;
                }
            }
            public readonly TAccessor T;
            private PathClass() {
                T = new TAccessor(this);
            }
            /// <summary>
            /// Static, so it runs at type initialisation; the instance it creates builds its own
            /// __pLicense through the field initialiser above.
            /// </summary>
            public static readonly PathClass Instance = new PathClass();
            /// <summary>
            /// From a path holding a reference, builds row paths through the linkage on the Id and
            /// License columns; both are built eagerly in the constructor.
            /// </summary>
            public class LinkToLicense
            {
                public readonly PathToLicenseRow Id;
                public readonly PathToLicenseRow License;
                public LinkToLicense(DBI_Path referencing_path)
                {
                    Id = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.Id));
                    License = new PathToLicenseRow(referencing_path.PathThroughLinkage(Schema.T.License.F.License));
                }
			}

            /// <summary>
            /// Path ending at a plain column: it offers link accessors through L but no referenced
            /// row.
            /// </summary>
            public class PathToField : DBI_Path
            {
                private LAccessor _L;
                new public LAccessor L {
                    get {
                        if (_L == null)
                            _L = new LAccessor(this);
                        return _L;
                    }}
                internal PathToField(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
                /// <summary>
                /// The error flag makes reading PathToReferencedRow on a PathToField a compile
                /// error; the null getter is reached only by means that bypass that check, such as
                /// reflection.
                /// </summary>
                [Obsolete("This field is not a linkage field", true)]
                new public PathToField PathToReferencedRow {
                    get {
                        return null;
                    }}
            }

            /// <summary>
            /// Holds the path and the cache slot that LAccessor fills; _License is protected so the
            /// derived accessor controls its lazy creation.
            /// </summary>
            public class LAccessorBase
            {
                protected readonly DBI_Path BasePath;
                protected LAccessorBase(DBI_Path basePath)
                {
                    BasePath = basePath;
                }
                protected LinkToLicense _License;
            }
            public class LAccessor : LAccessorBase
            {
                public LAccessor(DBI_Path this_path)
                    : base(this_path) {
                }
                /// <summary>
                /// Built once per LAccessor; PathToField and PathToLicenseLink each cache their
                /// LAccessor, so one LinkToLicense exists per path object.
                /// </summary>
                public LinkToLicense License {
                    get {
                        if (_License == null)
                            _License = new LinkToLicense(BasePath);
                        return _License;
                    }}
            }
        }

        /// <summary>
        /// Single private instance; K forwards the string to the base BuildKey through it, and
        /// GetContext supplies a context reference created by ContextReference.New.
        /// </summary>
        public class LabelKeyBuilder : GeneralKeyBuilder
        {
            private LabelKeyBuilder()
            {
            }

            protected override ContextReference GetContext()
            {
                return ContextReference.New("");
            }

            /// <summary>
            /// Static, so callers need no instance; the Context attribute on the parameter carries
            /// the same value that GetContext passes to ContextReference.New.
            /// </summary>
            public static Key K([Context("")] string s)
            {
                return Instance.BuildKey(s);
            }

            private static LabelKeyBuilder Instance = new LabelKeyBuilder();
        }
    }
}
