/*
 * Defines a three-table dataset of requests, email requests and email parts, and gives typed,
 * lazily cached access to it at three levels. The dsEmailRequest dataset exposes its tables
 * through T and DT, each table exposes its column objects through an internal F, and each row
 * exposes converted cell values through its own F. SchemaClass holds one static descriptor per
 * table and completes them through CompleteDBI. PathClass builds field and link paths over those
 * descriptors, and the row relation helpers use these paths to find parent and child rows. The
 * dataset and table caches are cleared when their table, variable or column collections change,
 * and the root paths read SchemaClass.Instance directly instead of dsEmailRequest.Schema.
 */
namespace Dalsavik.TelvaLix.Database {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;

    /// <summary>
    ///Allows access to a <see cref="System.Data.DataTable">DataTable</see> contained in
    ///a <see cref="System.Data.DataSet">DataSet</see>
    ///as a formally-typed class.
    ///</summary>
    [Serializable(), DesignerCategory("code"), ToolboxItem(true)]
    [Invariant()]
    public class dsEmailRequest : XAFDataSet {
        // Declare the type-safe interface to the element type and table tree
        // TABLES SECTION

        public VAccessor V {
            // V is built on first read and kept until the DataVariables collection changes. When
            // that happens, the handler in CommonCTOR clears _V, so the next read builds a fresh
            // accessor.
            get {
                if (_V == null) {
                    _V = new VAccessor(this);
                }
                return _V;
            }
        }
        /// <summary>
        /// Null means either not built yet or invalidated by a variable change. Only the V getter
        /// fills it.
        /// </summary>
        private VAccessor _V;

        [Invariant()]
        public class VAccessor {
            public VAccessor(dsEmailRequest this_dataset) {
            }
        }

        /// <summary>
        /// Every constructor ends here. InitClass runs first to fix the dataset's name and options,
        /// and then the two handlers are attached. Without these handlers, T, DT and V would keep
        /// returning accessors built from tables or variables that were later added, removed or
        /// replaced.
        /// </summary>
        internal void CommonCTOR() {
            InitClass();
            // TAccessor and DTAccessor copy their table references once, when they are built. Any
            // change to Tables therefore drops both, and the next T or DT read looks every table
            // up again by name.
            Tables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                _T = null;
                _DT = null;
            };
            // Variables change independently of tables, so a variable change drops only _V and
            // leaves the two table caches alone.
            DataVariables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                _V = null;
            };
        }

        /// <summary>
        /// The Obsolete attribute has its error flag set, so a direct call in source does not
        /// compile. Reflection-based creation, such as DataSet.Clone's, can still reach it. Unlike
        /// the other two constructors, it passes nothing to the base constructor.
        /// </summary>
        [Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
        public dsEmailRequest()
            : base() {
            CommonCTOR();
        }

        /// <summary>
        /// Binds the dataset to the shared static Schema and a client. Every instance built this
        /// way or through the IServer overload gets the same SchemaClass object, because Schema is
        /// one static readonly field.
        /// </summary>
        public dsEmailRequest(XAFClient db)
            : base(Schema, db) {
            CommonCTOR();
        }

        /// <summary>
        /// Takes an IServer instead of an XAFClient. Apart from that second base argument, it
        /// initialises exactly like the XAFClient overload, through CommonCTOR.
        /// </summary>
        public dsEmailRequest(IServer server)
            : base(Schema, server) {
            CommonCTOR();
        }

        /// <summary>
        ///For <see cref="DataSet">DataSet</see> use only:
        ///Function to support cloning of a typed <see cref="System.Data.DataSet">DataSet</see>.
        ///There is no reason to directly call this function.
        ///</summary>
        protected override void InitClass() {
            // The name, prefix and constraint flag are set before base.InitClass runs, so whatever
            // the base class does there sees the final values.
            DataSetName = "dsEmailRequest";
            Prefix = "";
            // With EnforceConstraints false, DataSet does not check unique or foreign-key
            // constraints while rows are edited. Rows can then be added in any order without a
            // constraint exception at each step.
            EnforceConstraints = false;
            base.InitClass();
        }

        /// <summary>
        /// Holds the three typed tables, each looked up by name once in the constructor. It never
        /// refreshes itself, which is why the dataset discards it whenever Tables changes.
        /// </summary>
        public class TAccessor {
            public readonly RequestDataTable Request;
            public readonly EmailRequestDataTable EmailRequest;
            public readonly EmailPartDataTable EmailPart;

            public TAccessor(dsEmailRequest this_dataset) {
                // If no table has this name, the DataTableCollection string indexer returns null
                // and the field stays null. A table that exists but is not a RequestDataTable
                // makes this cast throw InvalidCastException.
                this.Request = ((RequestDataTable)(this_dataset.Tables["Request"]));
                this.EmailRequest = ((EmailRequestDataTable)(this_dataset.Tables["EmailRequest"]));
                this.EmailPart = ((EmailPartDataTable)(this_dataset.Tables["EmailPart"]));
            }
        }

        /// <summary>
        /// Built lazily. A read after a Tables change builds a new TAccessor, so code still holding
        /// an earlier one keeps the earlier references.
        /// </summary>
        public TAccessor T {
            get {
                if (_T == null) {
                    _T = new TAccessor(this);
                }
                return _T;
            }
        }
        private TAccessor _T;

        /// <summary>
        /// Has the same shape and types as TAccessor, but resolves the tables whose names carry the
        /// _D prefix. Each field is null when the dataset holds no table of that name.
        /// </summary>
        public class DTAccessor {
            public readonly RequestDataTable Request;
            public readonly EmailRequestDataTable EmailRequest;
            public readonly EmailPartDataTable EmailPart;

            public DTAccessor(dsEmailRequest this_dataset) {
                this.Request = ((RequestDataTable)(this_dataset.Tables["_DRequest"]));
                this.EmailRequest = ((EmailRequestDataTable)(this_dataset.Tables["_DEmailRequest"]));
                this.EmailPart = ((EmailPartDataTable)(this_dataset.Tables["_DEmailPart"]));
            }
        }

        /// <summary>
        /// Cached like T and cleared by the same Tables handler, so both accessors are dropped
        /// together on every table change.
        /// </summary>
        public DTAccessor DT {
            get {
                if (_DT == null) {
                    _DT = new DTAccessor(this);
                }
                return _DT;
            }
        }
        private DTAccessor _DT;

        /// <summary>
        /// Each of these three methods returns false. Where the ShouldSerialize naming convention
        /// is consulted for the matching name, that table's rows are therefore not written out.
        /// </summary>
        private Boolean ShouldSerializeRequest() {
            return false;	// Don't do table data.
        }

        private Boolean ShouldSerializeEmailRequest() {
            return false;	// Don't do table data.
        }

        private Boolean ShouldSerializeEmailPart() {
            return false;	// Don't do table data.
        }

        // A schema reference to support access to column descriptors
        public static readonly SchemaClass Schema = SchemaClass.Instance;
        // A hard-coded-help path object which provides properties to ease creation of paths to target tables.
        public static readonly PathClass Path = PathClass.Instance;

        // TABLES SECTION
        /// <summary>
        ///A <see cref="TypedDataTable">typed</see> <see cref="System.Data.DataTable">DataTable</see> class.
        ///</summary>
        [Invariant()]
        public class RequestDataTable : DBIDataTable {

            // Direct accessors for Column objects; eases coding and incurs no overhead since it's all static information
            internal FAccessor F {
                // Builds the column accessor on first use. The Columns handler attached in the
                // constructor clears it, so a column added or removed later is picked up on the
                // next F read.
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            // Allow construction only through DataSet methods
            internal RequestDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                // The columns are set up through Schema before the handler below is attached, so
                // filling them does not fire it. _F is still null at this point anyway.
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            // CreateInstance is called when the DataSet is cloned to get a new run-time instance of this class.
            protected override DataTable CreateInstance() {
                // DataSet.Clone and Copy get a new table through this method. It builds the table
                // from the same Schema and Server this instance resolves to, so the constructor's
                // InitColumns call gives the clone the same columns.
                return new RequestDataTable(Schema, Server);
            }

            /// <summary>
            ///Gets the count of the number of <see cref="RequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            [System.ComponentModel.Browsable(false)]
            public Int32 Count {
                get {
                    return Rows.Count;
                }
            }

            /// <summary>
            ///Gets the specified <see cref="RequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            public RequestRow this[int index] {
                get {
                    // Rows[index] throws IndexOutOfRangeException for any index outside 0 to Count
                    // - 1. The cast cannot fail for rows created through the table, because
                    // NewRowFromBuilder makes each of them a RequestRow.
                    return ((RequestRow)(Rows[index]));
                }
            }

            /// <summary>
            ///Adds a row to the table.
            ///</summary>
            public void AddRequestRow(RequestRow row) {
                // DataRowCollection.Add throws ArgumentException if the row belongs to another
                // table or is already in this one. The row should come from this table's NewRow.
                Rows.Add(row);
            }

            /// <summary>
            ///Creates and adds a new empty row to the table.
            ///</summary>
            /// <returns>
            ///A new <see cref="RequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            public RequestRow AddNewRequestRow() {
                // Creation is handed to the DB object of the owning dataset, which receives the
                // dataset and the Request descriptor; the returned row is cast to RequestRow. The
                // table must sit in a DBAccess.DBDataSet. With no dataset, the null cast passes
                // and reading DB throws NullReferenceException; any other dataset type makes the
                // cast throw InvalidCastException.
                return (RequestRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsEmailRequest.Schema.T.Request);
            }

            /// <summary>
            ///Creates a new row from an existing row object.
            ///</summary>
            /// <param name="builder">
            ///A <see cref="System.Data.DataRow">DataRow</see> instance
            ///</param>
            /// <returns>
            ///A new <see cref="RequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // DataTable calls this for every row it creates, so each row in the table is a
                // RequestRow. The indexer and the relation helpers rely on this when they cast
                // without checking.
                return new RequestRow(builder);
            }

            /// <summary>
            ///Finds the <see cref="System.Type">Type</see> of the <see cref="System.Data.DataRow">DataRow</see> of this table.
            ///</summary>
            /// <returns>
            ///A <see cref="System.Type">Type</see> instance that represents the <see cref="RequestRow">typed</see>
            ///<see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override Type GetRowType() {
                // Reports RequestRow as the row type to the DataTable machinery, matching what
                // NewRowFromBuilder builds.
                return typeof(RequestRow);
            }

            /// <summary>
            ///Removes a row from the table.
            ///</summary>
            public void RemoveRequestRow(RequestRow row) {
                // DataRowCollection.Remove takes the row out of the collection outright, leaving
                // it detached, instead of marking it Deleted the way DataRow.Delete does.
                Rows.Remove(row);
            }

            /// <summary>
            /// Holds the DBIDataColumn object for each column, fetched by name when the accessor is
            /// built. A name that Columns does not contain leaves its field null.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public FAccessor(RequestDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                }
            }
        }

        /// <summary>
        ///A <see cref="RequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
        ///</summary>
        [Invariant()]
        public class RequestRow : DataRow {
            /// <summary>
            /// Built once per row and never cleared. It stores only the row and its table, and
            /// reaches the cells through the table's F on every read, so a rebuilt table accessor
            /// is still used after a column change.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            /// <summary>
            /// Called from NewRowFromBuilder with the DataRowBuilder that DataTable supplies. It
            /// adds no state of its own, so _F starts null.
            /// </summary>
            internal RequestRow(DataRowBuilder rb)
                : base(rb) {
            }

            /// <summary>
            ///Returns the child <see cref="EmailRequestRow">typed</see> rows for this row.
            ///</summary>
            public EmailRequestRow[] GetEmailRequestRequestIDChildRows() {
                // Asks the RequestID link path on EmailRequest for the EmailRequest rows that
                // point at this row. The array cast needs the returned array's runtime type to be
                // EmailRequestRow[]; an array created as plain DataRow[] would throw
                // InvalidCastException even if every element were typed.
                return (EmailRequestRow[])(Path.T.EmailRequest.F.RequestID.GetChildRows(this));
            }

            /// <summary>
            /// Row-level view that converts the raw cell to a native type on each read. It holds no
            /// copy of any value, so every read sees the row's current contents.
            /// </summary>
            [Invariant()]
            public class FAccessor {
                private readonly RequestDataTable this_table;
                private readonly RequestRow this_row;
                public FAccessor(RequestRow this_row) {
                    // The table is taken once, when the accessor is first built. A row whose Table
                    // is not a RequestDataTable makes this cast throw.
                    this.this_table = ((RequestDataTable)(this_row.Table));
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        // The raw cell is read through the table's Id column, converted by the
                        // schema column's EffectiveType to Guid, then unboxed. A null result from
                        // the conversion would make the unboxing cast throw
                        // NullReferenceException. No setter exists, so Id cannot be changed
                        // through this accessor.
                        return (System.Guid)(dsEmailRequest.Schema.T.Request.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
            }
        }
        /// <summary>
        ///A <see cref="TypedDataTable">typed</see> <see cref="System.Data.DataTable">DataTable</see> class.
        ///</summary>
        [Invariant()]
        public class EmailRequestDataTable : DBIDataTable {

            // Direct accessors for Column objects; eases coding and incurs no overhead since it's all static information
            internal FAccessor F {
                // Lazily built column accessor, cleared by the constructor's Columns handler so
                // the next read sees a changed column set.
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            // Allow construction only through DataSet methods
            internal EmailRequestDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                // As in RequestDataTable, the columns come from Schema before the change handler
                // is attached, so the initial fill does not clear anything.
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            // CreateInstance is called when the DataSet is cloned to get a new run-time instance of this class.
            protected override DataTable CreateInstance() {
                // Gives DataSet.Clone a new EmailRequestDataTable bound to the same Schema and
                // Server, so the clone's constructor sets up identical columns.
                return new EmailRequestDataTable(Schema, Server);
            }

            /// <summary>
            ///Gets the count of the number of <see cref="EmailRequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            [System.ComponentModel.Browsable(false)]
            public Int32 Count {
                get {
                    return Rows.Count;
                }
            }

            /// <summary>
            ///Gets the specified <see cref="EmailRequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            public EmailRequestRow this[int index] {
                get {
                    // Index range is 0 to Count - 1, and anything outside it throws. The cast
                    // holds for rows this table created, since NewRowFromBuilder makes them
                    // EmailRequestRow.
                    return ((EmailRequestRow)(Rows[index]));
                }
            }

            /// <summary>
            ///Adds a row to the table.
            ///</summary>
            public void AddEmailRequestRow(EmailRequestRow row) {
                // The row must be new and come from this table. Adding a row that already belongs
                // to a table throws ArgumentException.
                Rows.Add(row);
            }

            /// <summary>
            ///Creates and adds a new empty row to the table.
            ///</summary>
            /// <returns>
            ///A new <see cref="EmailRequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            public EmailRequestRow AddNewEmailRequestRow() {
                // Same path as AddNewRequestRow, but with the EmailRequest descriptor. It needs
                // the owning DataSet to be a DBAccess.DBDataSet, and the returned row is cast to
                // EmailRequestRow.
                return (EmailRequestRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsEmailRequest.Schema.T.EmailRequest);
            }

            /// <summary>
            ///Creates a new row from an existing row object.
            ///</summary>
            /// <param name="builder">
            ///A <see cref="System.Data.DataRow">DataRow</see> instance
            ///</param>
            /// <returns>
            ///A new <see cref="EmailRequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Every row DataTable builds for this table becomes an EmailRequestRow here, which
                // keeps the indexer's cast valid.
                return new EmailRequestRow(builder);
            }

            /// <summary>
            ///Finds the <see cref="System.Type">Type</see> of the <see cref="System.Data.DataRow">DataRow</see> of this table.
            ///</summary>
            /// <returns>
            ///A <see cref="System.Type">Type</see> instance that represents the <see cref="EmailRequestRow">typed</see>
            ///<see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override Type GetRowType() {
                // Keeps the reported row type in step with NewRowFromBuilder.
                return typeof(EmailRequestRow);
            }

            /// <summary>
            ///Removes a row from the table.
            ///</summary>
            public void RemoveEmailRequestRow(EmailRequestRow row) {
                // Detaches the row instead of marking it Deleted.
                Rows.Remove(row);
            }

            /// <summary>
            /// Eleven column objects, each fetched by name when the accessor is built. A missing
            /// name leaves its field null, and a row accessor reading that column would then fail
            /// on the null field.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FromEmailAddress;
                public readonly DBIDataColumn RequestorEmailAddress;
                public readonly DBIDataColumn RequestorEmailDisplayName;
                public readonly DBIDataColumn ProcessingState;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn ReceiveDate;
                public readonly DBIDataColumn MailHeader;
                public readonly DBIDataColumn MailMessage;
                public readonly DBIDataColumn RequestID;
                public readonly DBIDataColumn PreferredLanguage;
                public FAccessor(EmailRequestDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.FromEmailAddress = (DBIDataColumn)t.Columns["FromEmailAddress"];
                    this.RequestorEmailAddress = (DBIDataColumn)t.Columns["RequestorEmailAddress"];
                    this.RequestorEmailDisplayName = (DBIDataColumn)t.Columns["RequestorEmailDisplayName"];
                    this.ProcessingState = (DBIDataColumn)t.Columns["ProcessingState"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                    this.ReceiveDate = (DBIDataColumn)t.Columns["ReceiveDate"];
                    this.MailHeader = (DBIDataColumn)t.Columns["MailHeader"];
                    this.MailMessage = (DBIDataColumn)t.Columns["MailMessage"];
                    this.RequestID = (DBIDataColumn)t.Columns["RequestID"];
                    this.PreferredLanguage = (DBIDataColumn)t.Columns["PreferredLanguage"];
                }
            }
        }
        /// <summary>
        ///A <see cref="EmailRequestRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
        ///</summary>
        [Invariant()]
        public class EmailRequestRow : DataRow {
            /// <summary>
            /// Built once per row. It reads through the table's current F each time, so it does not
            /// go stale when the table's columns are rebuilt.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            internal EmailRequestRow(DataRowBuilder rb)
                : base(rb) {
            }

            /// <summary>
            ///Returns the parent <see cref="RequestRow">typed</see> row for this row.
            ///</summary>
            public RequestRow RequestIDParentRow {
                get {
                    // Follows this row's RequestID through the link path to the Request row it
                    // names. Casting a null result to RequestRow simply yields null.
                    return (RequestRow)(Path.T.EmailRequest.F.RequestID.GetParentRow(this));
                }
            }

            /// <summary>
            ///Returns the child <see cref="EmailPartRow">typed</see> rows for this row.
            ///</summary>
            public EmailPartRow[] GetEmailPartEmailRequestIDChildRows() {
                // Returns the EmailPart rows whose EmailRequestID names this row. As with the
                // other helpers, the cast needs an array created as EmailPartRow[].
                return (EmailPartRow[])(Path.T.EmailPart.F.EmailRequestID.GetChildRows(this));
            }

            /// <summary>
            /// Typed view of one EmailRequest row. Getters convert through the schema column's
            /// EffectiveType, and setters store the given value unconverted.
            /// </summary>
            [Invariant()]
            public class FAccessor {
                private readonly EmailRequestDataTable this_table;
                private readonly EmailRequestRow this_row;
                public FAccessor(EmailRequestRow this_row) {
                    // The table is captured once. If the row is not in an EmailRequestDataTable,
                    // the cast throws when F is first read.
                    this.this_table = ((EmailRequestDataTable)(this_row.Table));
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        // Read-only like Request's Id. A null conversion result would make the
                        // Guid unboxing throw.
                        return (System.Guid)(dsEmailRequest.Schema.T.EmailRequest.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                public System.String FromEmailAddress {
                    get {
                        // A string result is a reference cast, so a null from the converter passes
                        // through as null instead of throwing. The same holds for every string
                        // property below.
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.FromEmailAddress.EffectiveType.GenericAsNativeType(this_table.F.FromEmailAddress[this_row], typeof(System.String)));
                    }
                    set {
                        // The value goes straight into the column's row indexer. Any conversion or
                        // checking happens there, not here.
                        this_table.F.FromEmailAddress[this_row] = value;
                    }
                }
                public System.String RequestorEmailAddress {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.RequestorEmailAddress.EffectiveType.GenericAsNativeType(this_table.F.RequestorEmailAddress[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.RequestorEmailAddress[this_row] = value;
                    }
                }
                public System.String RequestorEmailDisplayName {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.RequestorEmailDisplayName.EffectiveType.GenericAsNativeType(this_table.F.RequestorEmailDisplayName[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.RequestorEmailDisplayName[this_row] = value;
                    }
                }
                public System.Int16 ProcessingState {
                    get {
                        // Unboxing needs the converter to return exactly a boxed Int16. A boxed
                        // Int32 of the same number would throw InvalidCastException.
                        return (System.Int16)(dsEmailRequest.Schema.T.EmailRequest.F.ProcessingState.EffectiveType.GenericAsNativeType(this_table.F.ProcessingState[this_row], typeof(System.Int16)));
                    }
                    set {
                        // value is a short, so it is boxed as Int16 when written. The range is
                        // -32768 to 32767.
                        this_table.F.ProcessingState[this_row] = value;
                    }
                }
                public System.String Comment {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;
                    }
                }
                public System.DateTime ReceiveDate {
                    get {
                        // DateTime is a value type, so a null conversion result would make this
                        // unboxing throw, unlike the string properties.
                        return (System.DateTime)(dsEmailRequest.Schema.T.EmailRequest.F.ReceiveDate.EffectiveType.GenericAsNativeType(this_table.F.ReceiveDate[this_row], typeof(System.DateTime)));
                    }
                    set {
                        this_table.F.ReceiveDate[this_row] = value;
                    }
                }
                public System.String MailHeader {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.MailHeader.EffectiveType.GenericAsNativeType(this_table.F.MailHeader[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.MailHeader[this_row] = value;
                    }
                }
                public System.String MailMessage {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailRequest.F.MailMessage.EffectiveType.GenericAsNativeType(this_table.F.MailMessage[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.MailMessage[this_row] = value;
                    }
                }
                public System.Guid? RequestID {
                    get {
                        // A nullable Guid: a null from the converter becomes a RequestID with no
                        // value instead of throwing. EmailRequestRow.RequestIDParentRow follows
                        // this column to the Request table.
                        return (System.Guid?)(dsEmailRequest.Schema.T.EmailRequest.F.RequestID.EffectiveType.GenericAsNativeType(this_table.F.RequestID[this_row], typeof(System.Guid?)));
                    }
                    set {
                        // Boxing a Guid? that has no value gives a null reference, so clearing
                        // RequestID writes null into the column.
                        this_table.F.RequestID[this_row] = value;
                    }
                }
                public System.Int32? PreferredLanguage {
                    get {
                        // Nullable like RequestID, so an empty cell reads as a PreferredLanguage
                        // with no value rather than an exception.
                        return (System.Int32?)(dsEmailRequest.Schema.T.EmailRequest.F.PreferredLanguage.EffectiveType.GenericAsNativeType(this_table.F.PreferredLanguage[this_row], typeof(System.Int32?)));
                    }
                    set {
                        this_table.F.PreferredLanguage[this_row] = value;
                    }
                }
            }
        }
        /// <summary>
        ///A <see cref="TypedDataTable">typed</see> <see cref="System.Data.DataTable">DataTable</see> class.
        ///</summary>
        [Invariant()]
        public class EmailPartDataTable : DBIDataTable {

            // Direct accessors for Column objects; eases coding and incurs no overhead since it's all static information
            internal FAccessor F {
                // Lazily built column accessor, cleared on any change to Columns.
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            // Allow construction only through DataSet methods
            internal EmailPartDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                // Columns come from Schema before the handler is attached, so _F is not touched
                // during construction.
                Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    _F = null;
                };
            }

            // CreateInstance is called when the DataSet is cloned to get a new run-time instance of this class.
            protected override DataTable CreateInstance() {
                // A clone of this table is built from the same Schema and Server, and gets
                // identical columns through the constructor.
                return new EmailPartDataTable(Schema, Server);
            }

            /// <summary>
            ///Gets the count of the number of <see cref="EmailPartRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            [System.ComponentModel.Browsable(false)]
            public Int32 Count {
                get {
                    return Rows.Count;
                }
            }

            /// <summary>
            ///Gets the specified <see cref="EmailPartRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>s.
            ///</summary>
            public EmailPartRow this[int index] {
                get {
                    // Index must lie in 0 to Count - 1. Rows created by this table are
                    // EmailPartRow, so the cast holds for them.
                    return ((EmailPartRow)(Rows[index]));
                }
            }

            /// <summary>
            ///Adds a row to the table.
            ///</summary>
            public void AddEmailPartRow(EmailPartRow row) {
                // Only a new row from this table can be added. A row that already belongs to a
                // table makes Add throw.
                Rows.Add(row);
            }

            /// <summary>
            ///Creates and adds a new empty row to the table.
            ///</summary>
            /// <returns>
            ///A new <see cref="EmailPartRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            public EmailPartRow AddNewEmailPartRow() {
                // Creation goes to the owning DBDataSet's DB object with the EmailPart descriptor.
                // This fails with NullReferenceException when the table is in no dataset, and with
                // InvalidCastException when the dataset is of another type.
                return (EmailPartRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsEmailRequest.Schema.T.EmailPart);
            }

            /// <summary>
            ///Creates a new row from an existing row object.
            ///</summary>
            /// <param name="builder">
            ///A <see cref="System.Data.DataRow">DataRow</see> instance
            ///</param>
            /// <returns>
            ///A new <see cref="EmailPartRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every new row an EmailPartRow, which the typed indexer and the ParentID
                // and EmailRequestID helpers depend on.
                return new EmailPartRow(builder);
            }

            /// <summary>
            ///Finds the <see cref="System.Type">Type</see> of the <see cref="System.Data.DataRow">DataRow</see> of this table.
            ///</summary>
            /// <returns>
            ///A <see cref="System.Type">Type</see> instance that represents the <see cref="EmailPartRow">typed</see>
            ///<see cref="System.Data.DataRow">DataRow</see>.
            ///</returns>
            protected override Type GetRowType() {
                // Matches NewRowFromBuilder so the DataTable machinery works with EmailPartRow.
                return typeof(EmailPartRow);
            }

            /// <summary>
            ///Removes a row from the table.
            ///</summary>
            public void RemoveEmailPartRow(EmailPartRow row) {
                // Removes the row from the collection outright, leaving it detached.
                Rows.Remove(row);
            }

            /// <summary>
            /// Nine column objects fetched by name, including the two link columns ParentID and
            /// EmailRequestID. A missing name leaves a null field.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn ParentID;
                public readonly DBIDataColumn EmailRequestID;
                public readonly DBIDataColumn ContentType;
                public readonly DBIDataColumn Header;
                public readonly DBIDataColumn ContentLength;
                public readonly DBIDataColumn Name;
                public readonly DBIDataColumn Order;
                public readonly DBIDataColumn Content;
                public FAccessor(EmailPartDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.ParentID = (DBIDataColumn)t.Columns["ParentID"];
                    this.EmailRequestID = (DBIDataColumn)t.Columns["EmailRequestID"];
                    this.ContentType = (DBIDataColumn)t.Columns["ContentType"];
                    this.Header = (DBIDataColumn)t.Columns["Header"];
                    this.ContentLength = (DBIDataColumn)t.Columns["ContentLength"];
                    this.Name = (DBIDataColumn)t.Columns["Name"];
                    this.Order = (DBIDataColumn)t.Columns["Order"];
                    this.Content = (DBIDataColumn)t.Columns["Content"];
                }
            }
        }
        /// <summary>
        ///A <see cref="EmailPartRow">typed</see> <see cref="System.Data.DataRow">DataRow</see>.
        ///</summary>
        [Invariant()]
        public class EmailPartRow : DataRow {
            /// <summary>
            /// Built once per row. Each read goes through the table's current column accessor.
            /// </summary>
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            private FAccessor _F;

            internal EmailPartRow(DataRowBuilder rb)
                : base(rb) {
            }

            /// <summary>
            ///Returns the parent <see cref="EmailPartRow">typed</see> row for this row.
            ///</summary>
            public EmailPartRow ParentIDParentRow {
                get {
                    // ParentID refers back into EmailPart itself, so parts can nest. This returns
                    // the part one level up through the ParentID link path, and a null result
                    // simply casts to null.
                    return (EmailPartRow)(Path.T.EmailPart.F.ParentID.GetParentRow(this));
                }
            }

            /// <summary>
            ///Returns the parent <see cref="EmailRequestRow">typed</see> row for this row.
            ///</summary>
            public EmailRequestRow EmailRequestIDParentRow {
                get {
                    // Follows EmailRequestID to the EmailRequest row this part belongs to. A null
                    // result casts to null.
                    return (EmailRequestRow)(Path.T.EmailPart.F.EmailRequestID.GetParentRow(this));
                }
            }

            /// <summary>
            ///Returns the child <see cref="EmailPartRow">typed</see> rows for this row.
            ///</summary>
            public EmailPartRow[] GetEmailPartParentIDChildRows() {
                // Returns only the direct children, meaning the parts whose ParentID names this
                // part. Walking a whole nested structure means calling it again on each child.
                return (EmailPartRow[])(Path.T.EmailPart.F.ParentID.GetChildRows(this));
            }

            /// <summary>
            /// Typed view of one EmailPart row. Getters convert through EffectiveType, and setters
            /// write the raw value.
            /// </summary>
            [Invariant()]
            public class FAccessor {
                private readonly EmailPartDataTable this_table;
                private readonly EmailPartRow this_row;
                public FAccessor(EmailPartRow this_row) {
                    // The table is captured once. A row outside an EmailPartDataTable makes this
                    // cast throw.
                    this.this_table = ((EmailPartDataTable)(this_row.Table));
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        // Read-only. A null conversion result would make the Guid unboxing throw
                        // NullReferenceException.
                        return (System.Guid)(dsEmailRequest.Schema.T.EmailPart.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
                    }
                }
                public System.Guid? ParentID {
                    get {
                        // Nullable, so a part with an empty ParentID reads as no value instead of
                        // throwing. That case is what ParentIDParentRow meets for a part at the
                        // top level.
                        return (System.Guid?)(dsEmailRequest.Schema.T.EmailPart.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?)));
                    }
                    set {
                        this_table.F.ParentID[this_row] = value;
                    }
                }
                public System.Guid EmailRequestID {
                    get {
                        // Unlike ParentID, this is a plain Guid, so a null conversion result
                        // throws on unboxing instead of yielding an empty value.
                        return (System.Guid)(dsEmailRequest.Schema.T.EmailPart.F.EmailRequestID.EffectiveType.GenericAsNativeType(this_table.F.EmailRequestID[this_row], typeof(System.Guid)));
                    }
                    set {
                        this_table.F.EmailRequestID[this_row] = value;
                    }
                }
                public System.String ContentType {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailPart.F.ContentType.EffectiveType.GenericAsNativeType(this_table.F.ContentType[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.ContentType[this_row] = value;
                    }
                }
                public System.String Header {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailPart.F.Header.EffectiveType.GenericAsNativeType(this_table.F.Header[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Header[this_row] = value;
                    }
                }
                public System.Int32 ContentLength {
                    get {
                        // Stored independently of Content: nothing here keeps the two in step. For
                        // example, assigning a 10-byte Content leaves ContentLength at whatever it
                        // held before.
                        return (System.Int32)(dsEmailRequest.Schema.T.EmailPart.F.ContentLength.EffectiveType.GenericAsNativeType(this_table.F.ContentLength[this_row], typeof(System.Int32)));
                    }
                    set {
                        // value is an int and is boxed as Int32, the same type the getter unboxes.
                        this_table.F.ContentLength[this_row] = value;
                    }
                }
                public System.String Name {
                    get {
                        return (System.String)(dsEmailRequest.Schema.T.EmailPart.F.Name.EffectiveType.GenericAsNativeType(this_table.F.Name[this_row], typeof(System.String)));
                    }
                    set {
                        this_table.F.Name[this_row] = value;
                    }
                }
                public System.Int16 Order {
                    get {
                        // Unboxing needs an exact boxed Int16. A caller holding an int must narrow
                        // it explicitly before assigning, and values outside -32768 to 32767 do
                        // not fit.
                        return (System.Int16)(dsEmailRequest.Schema.T.EmailPart.F.Order.EffectiveType.GenericAsNativeType(this_table.F.Order[this_row], typeof(System.Int16)));
                    }
                    set {
                        this_table.F.Order[this_row] = value;
                    }
                }
                public System.Byte[] Content {
                    get {
                        // A reference cast, so a null from the converter comes back as a null
                        // array rather than an exception.
                        return (System.Byte[])(dsEmailRequest.Schema.T.EmailPart.F.Content.EffectiveType.GenericAsNativeType(this_table.F.Content[this_row], typeof(System.Byte[])));
                    }
                    set {
                        this_table.F.Content[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        ///A class to describe the schema.
        ///<remarks>IMPORTANT: currently, any change to the names used in the schema
        /// requirements MUST be accompanied by a change to the "Hard-Coded Help" since
        /// we have no programmatic way to extract this information for the presently-used
        /// <i>compiled</i> help file.</remarks>
        ///</summary>
        [Invariant()]
        public class SchemaClass : DBI_Database {
            /// <summary>
            /// Created during SchemaClass's static initialisation, so the first touch of
            /// SchemaClass.Instance runs the whole constructor below, including CompleteDBI.
            /// </summary>
            public static readonly SchemaClass Instance = new SchemaClass();

            /// <summary>
            /// The order here matters. The two accessor structs only keep a reference to this
            /// schema, the three descriptors are then created and added to Tables one at a time,
            /// and CompleteDBI runs last with the executing assembly, a manifest resource location
            /// and dsEmailRequest's type.
            /// </summary>
            private SchemaClass() {
                // TAccessor reads the table fields at access time, not at construction, so
                // building it before those fields are assigned does no harm.
                _T = new TAccessor(this);
                vstruct = new VAccessor(this);
                __Request = new DBI_Request();
                // Each descriptor is added right after it is created, which puts Tables in the
                // order Request, EmailRequest, EmailPart.
                Tables.Add(__Request);
                __EmailRequest = new DBI_EmailRequest();
                Tables.Add(__EmailRequest);
                __EmailPart = new DBI_EmailPart();
                Tables.Add(__EmailPart);
                // Called only after all three descriptors are in Tables, so whatever it does with
                // the schema sees every table.
                CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsEmailMessageToPartsUpgradeStep.xafdb", typeof(dsEmailRequest));
            }
            // Declare the all-table schema class. This encapsulates the use of the generic strings and cast operations
            public class DBI_Request : DBI_Table {
                /// <summary>
                /// The F struct stays at its default, with a null table reference, until
                /// SetupVariables assigns it. Reading F.Id before then throws
                /// NullReferenceException.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// The delegate passed to the base constructor is a factory that builds a
                /// RequestDataTable from a descriptor and a server.
                /// </summary>
                internal DBI_Request()
                    : base("Request", delegate(DBI_Table tableSchema, IServer s) { return new RequestDataTable(tableSchema, s); }) {
                }
                /// <summary>
                /// The column field is fetched by name first and F is built afterwards. F's getter
                /// returns __Id as it stands when read, so the result is the column fetched here.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];

                    F = new FAccessor(this);
                }
                private DBI_Column __Id;
                /// <summary>
                /// A struct holding only the table reference. Every copy reads the same private
                /// fields, so a copy taken at any time returns the columns set in SetupVariables.
                /// </summary>
                [Invariant()]
                public struct FAccessor {
                    DBI_Request this_table;
                    public FAccessor(DBI_Request this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                }
            }
            // Declare the all-table schema class. This encapsulates the use of the generic strings and cast operations
            public class DBI_EmailRequest : DBI_Table {
                /// <summary>
                /// Stays a default struct until SetupVariables runs. Until then, any F property
                /// read throws NullReferenceException.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// The factory delegate builds an EmailRequestDataTable for this descriptor and a
                /// given server.
                /// </summary>
                internal DBI_EmailRequest()
                    : base("EmailRequest", delegate(DBI_Table tableSchema, IServer s) { return new EmailRequestDataTable(tableSchema, s); }) {
                }
                /// <summary>
                /// Fetches all eleven columns by name and only then builds F, so F's getters hand
                /// out the columns fetched here.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __FromEmailAddress = Columns["FromEmailAddress"];
                    __RequestorEmailAddress = Columns["RequestorEmailAddress"];
                    __RequestorEmailDisplayName = Columns["RequestorEmailDisplayName"];
                    __ProcessingState = Columns["ProcessingState"];
                    __Comment = Columns["Comment"];
                    __ReceiveDate = Columns["ReceiveDate"];
                    __MailHeader = Columns["MailHeader"];
                    __MailMessage = Columns["MailMessage"];
                    __RequestID = Columns["RequestID"];
                    __PreferredLanguage = Columns["PreferredLanguage"];

                    F = new FAccessor(this);
                }
                private DBI_Column __Id;
                private DBI_Column __FromEmailAddress;
                private DBI_Column __RequestorEmailAddress;
                private DBI_Column __RequestorEmailDisplayName;
                private DBI_Column __ProcessingState;
                private DBI_Column __Comment;
                private DBI_Column __ReceiveDate;
                private DBI_Column __MailHeader;
                private DBI_Column __MailMessage;
                private DBI_Column __RequestID;
                private DBI_Column __PreferredLanguage;
                /// <summary>
                /// A struct that forwards each property to the matching private column field of
                /// DBI_EmailRequest.
                /// </summary>
                [Invariant()]
                public struct FAccessor {
                    DBI_EmailRequest this_table;
                    public FAccessor(DBI_EmailRequest this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column FromEmailAddress {
                        get {
                            return this_table.__FromEmailAddress;
                        }
                    }
                    public DBI_Column RequestorEmailAddress {
                        get {
                            return this_table.__RequestorEmailAddress;
                        }
                    }
                    public DBI_Column RequestorEmailDisplayName {
                        get {
                            return this_table.__RequestorEmailDisplayName;
                        }
                    }
                    public DBI_Column ProcessingState {
                        get {
                            return this_table.__ProcessingState;
                        }
                    }
                    public DBI_Column Comment {
                        get {
                            return this_table.__Comment;
                        }
                    }
                    public DBI_Column ReceiveDate {
                        get {
                            return this_table.__ReceiveDate;
                        }
                    }
                    public DBI_Column MailHeader {
                        get {
                            return this_table.__MailHeader;
                        }
                    }
                    public DBI_Column MailMessage {
                        get {
                            return this_table.__MailMessage;
                        }
                    }
                    public DBI_Column RequestID {
                        get {
                            return this_table.__RequestID;
                        }
                    }
                    public DBI_Column PreferredLanguage {
                        get {
                            return this_table.__PreferredLanguage;
                        }
                    }
                }
            }
            // Declare the all-table schema class. This encapsulates the use of the generic strings and cast operations
            public class DBI_EmailPart : DBI_Table {
                /// <summary>
                /// Default, with a null table reference, until SetupVariables assigns it.
                /// </summary>
                public FAccessor F;
                /// <summary>
                /// The factory delegate builds an EmailPartDataTable for this descriptor and a
                /// given server.
                /// </summary>
                internal DBI_EmailPart()
                    : base("EmailPart", delegate(DBI_Table tableSchema, IServer s) { return new EmailPartDataTable(tableSchema, s); }) {
                }
                /// <summary>
                /// Fetches the nine EmailPart columns by name, then builds F, in the same order as
                /// the other descriptors.
                /// </summary>
                public override void SetupVariables() {
                    __Id = Columns["Id"];
                    __ParentID = Columns["ParentID"];
                    __EmailRequestID = Columns["EmailRequestID"];
                    __ContentType = Columns["ContentType"];
                    __Header = Columns["Header"];
                    __ContentLength = Columns["ContentLength"];
                    __Name = Columns["Name"];
                    __Order = Columns["Order"];
                    __Content = Columns["Content"];

                    F = new FAccessor(this);
                }
                private DBI_Column __Id;
                private DBI_Column __ParentID;
                private DBI_Column __EmailRequestID;
                private DBI_Column __ContentType;
                private DBI_Column __Header;
                private DBI_Column __ContentLength;
                private DBI_Column __Name;
                private DBI_Column __Order;
                private DBI_Column __Content;
                /// <summary>
                /// A struct that forwards each property to the matching private column field of
                /// DBI_EmailPart.
                /// </summary>
                [Invariant()]
                public struct FAccessor {
                    DBI_EmailPart this_table;
                    public FAccessor(DBI_EmailPart this_table) {
                        this.this_table = this_table;
                    }
                    public DBI_Column Id {
                        get {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column ParentID {
                        get {
                            return this_table.__ParentID;
                        }
                    }
                    public DBI_Column EmailRequestID {
                        get {
                            return this_table.__EmailRequestID;
                        }
                    }
                    public DBI_Column ContentType {
                        get {
                            return this_table.__ContentType;
                        }
                    }
                    public DBI_Column Header {
                        get {
                            return this_table.__Header;
                        }
                    }
                    public DBI_Column ContentLength {
                        get {
                            return this_table.__ContentLength;
                        }
                    }
                    public DBI_Column Name {
                        get {
                            return this_table.__Name;
                        }
                    }
                    public DBI_Column Order {
                        get {
                            return this_table.__Order;
                        }
                    }
                    public DBI_Column Content {
                        get {
                            return this_table.__Content;
                        }
                    }
                }
            }
            /// <summary>
            /// A value-type view of the schema that stores only the SchemaClass reference. Each
            /// copy returned by T therefore sees the table fields as they are now.
            /// </summary>
            public struct TAccessor {
                SchemaClass this_schema;
                public TAccessor(SchemaClass this_schema) {
                    this.this_schema = this_schema;
                }
                public DBI_Request Request {
                    get {
                        return this_schema.__Request;
                    }
                }
                public DBI_EmailRequest EmailRequest {
                    get {
                        return this_schema.__EmailRequest;
                    }
                }
                public DBI_EmailPart EmailPart {
                    get {
                        return this_schema.__EmailPart;
                    }
                }
            }
            /// <summary>
            /// Returns a copy of the struct built in the constructor. The copy is cheap and reads
            /// the same three fields.
            /// </summary>
            public TAccessor T {
                get {
                    return _T;
                }
            }
            TAccessor _T;

            /// <summary>
            /// Assigned only in the constructor and read only through TAccessor.
            /// </summary>
            private DBI_Request __Request;
            private DBI_EmailRequest __EmailRequest;
            private DBI_EmailPart __EmailPart;

            public struct VAccessor {
                SchemaClass this_schema;
                public VAccessor(SchemaClass this_schema) {
                    this.this_schema = this_schema;
                }
            }
            public VAccessor V {
                get {
                    return vstruct;
                }
            }
            VAccessor vstruct;
        }

        /// <summary>
        ///A class to describe the paths.
        ///</summary>
        [Invariant()]
        public class PathClass {
            /// <summary>
            /// Creating this instance runs the field initialisers for the three root paths before
            /// the constructor body. By the time T is assigned, the roots already exist.
            /// </summary>
            public static readonly PathClass Instance = new PathClass();

            /// <summary>
            /// T holds this instance and reads the root fields on each access.
            /// </summary>
            private PathClass() {
                T = new TAccessor(this);
            }
            // Declare the root "table path", which is inherited by all subsequent paths
            [Invariant()]
            public class PathToRequestRow : DBI_PathToRow {
                /// <summary>
                /// Path ending at a Request row. Its F is built on first read and never cleared.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null) {
                            _F = new FAccessor(this);
                        }
                        return _F;
                    }
                }
                private FAccessor _F;

                /// <summary>
                /// Cache for the Id field path. FAccessor fills it on first read and returns the
                /// same object after that.
                /// </summary>
                private PathToField _Id;
                /// <summary>
                /// Called from PathToRequestLink.NewPathToRow with a root table and a column chain,
                /// to form the row path at the far end of a link.
                /// </summary>
                internal PathToRequestRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                /// <summary>
                /// Root form, starting at the Request table itself. PathClass uses it for its
                /// Request root.
                /// </summary>
                internal PathToRequestRow(DBI_Table t)
                    : base(t) {
                }
                /// <summary>
                /// Wraps an existing row path. LinkToRequest uses it on the result of
                /// PathThroughLinkage.
                /// </summary>
                internal PathToRequestRow(DBI_PathToRow p)
                    : base(p) {
                }
                /// <summary>
                /// Stores each field path it creates in the base path's own fields, not in itself.
                /// Repeated reads therefore return one shared object per field and path.
                /// </summary>
                [Invariant()]
                public class FAccessor {
                    private readonly PathToRequestRow _BasePath;
                    public FAccessor(PathToRequestRow basePath) {
                        this._BasePath = basePath;
                    }
                    #region AutoDoc
                    public PathToField Id {
                        get {
                            // Created on first read from this path and the Request Id descriptor.
                            // Later reads return the same PathToField, so two reads compare equal
                            // by reference.
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.Request.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }
                    #endregion
                }
            }

            /// <summary>
            ///Defines a path to a Link to Row <i>definition</i>.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            [Invariant()]
            public class PathToRequestLink : DBI_Path {
                /// <summary>
                /// Path through a column that references a Request row. L is built on first read
                /// and kept for the life of the path.
                /// </summary>
                public LAccessor L {
                    get {
                        if (_L == null) {
                            _L = new LAccessor(this);
                        }
                        return _L;
                    }
                }
                private LAccessor _L;
                /// <summary>
                /// Forwards to the referenced row path's F. A chain such as
                /// Path.T.EmailRequest.F.RequestID.F.Id needs no explicit hop, and the field paths
                /// it reaches are cached on that row path.
                /// </summary>
                public PathToRequestRow.FAccessor F {
                    get {
                        return PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Hides the base property with a typed one. The cast relies on the base holding
                /// the PathToRequestRow that NewPathToRow below creates.
                /// </summary>
                public new PathToRequestRow PathToReferencedRow {
                    get {
                        return (PathToRequestRow)base.PathToReferencedRow;
                    }
                }

                internal PathToRequestLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }

                /// <summary>
                /// The row path for the far end of this link is created here. Returning the typed
                /// PathToRequestRow is what lets the cast in PathToReferencedRow succeed.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToRequestRow(rootTableSchema, columns);
                }
            }

            /// <summary>
            ///Defines (but does not create an actual instance of) a path to a Linked To Row instance.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            public class LinkToRequest {
                /// <summary>
                /// Works in the reverse direction. PathThroughLinkage is given the Id column of
                /// Request, and the result is wrapped as a typed row path. Schema resolves to
                /// dsEmailRequest.Schema and is read when this object is built, which LAccessor
                /// does on first access.
                /// </summary>
                public LinkToRequest(DBI_Path referencing_path) {
                    Id = new PathToRequestRow(referencing_path.PathThroughLinkage(Schema.T.Request.F.Id));
                }
                #region AutoDoc
                /// <summary>
                /// Set once in the constructor. Reading it never triggers further path building.
                /// </summary>
                public readonly PathToRequestRow Id;
                #endregion
            }

            // Declare the root "table path", which is inherited by all subsequent paths
            [Invariant()]
            public class PathToEmailRequestRow : DBI_PathToRow {
                /// <summary>
                /// Path ending at an EmailRequest row. Its F is built on first read.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null) {
                            _F = new FAccessor(this);
                        }
                        return _F;
                    }
                }
                private FAccessor _F;

                /// <summary>
                /// One cache slot per column. Only _RequestID holds a link path; the others hold
                /// plain field paths.
                /// </summary>
                private PathToField _Id;
                private PathToField _FromEmailAddress;
                private PathToField _RequestorEmailAddress;
                private PathToField _RequestorEmailDisplayName;
                private PathToField _ProcessingState;
                private PathToField _Comment;
                private PathToField _ReceiveDate;
                private PathToField _MailHeader;
                private PathToField _MailMessage;
                /// <summary>
                /// Typed as PathToRequestLink because RequestID references the Request table.
                /// </summary>
                private PathToRequestLink _RequestID;
                private PathToField _PreferredLanguage;
                internal PathToEmailRequestRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToEmailRequestRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToEmailRequestRow(DBI_PathToRow p)
                    : base(p) {
                }
                /// <summary>
                /// Like Request's field accessor, it keeps every created path on the base path so
                /// each field has one shared path object.
                /// </summary>
                [Invariant()]
                public class FAccessor {
                    private readonly PathToEmailRequestRow _BasePath;
                    public FAccessor(PathToEmailRequestRow basePath) {
                        this._BasePath = basePath;
                    }
                    #region AutoDoc
                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.EmailRequest.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField FromEmailAddress {
                        get {
                            if (_BasePath._FromEmailAddress == null) {
                                _BasePath._FromEmailAddress = new PathToField(_BasePath, Schema.T.EmailRequest.F.FromEmailAddress);
                            }
                            return _BasePath._FromEmailAddress;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField RequestorEmailAddress {
                        get {
                            if (_BasePath._RequestorEmailAddress == null) {
                                _BasePath._RequestorEmailAddress = new PathToField(_BasePath, Schema.T.EmailRequest.F.RequestorEmailAddress);
                            }
                            return _BasePath._RequestorEmailAddress;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField RequestorEmailDisplayName {
                        get {
                            if (_BasePath._RequestorEmailDisplayName == null) {
                                _BasePath._RequestorEmailDisplayName = new PathToField(_BasePath, Schema.T.EmailRequest.F.RequestorEmailDisplayName);
                            }
                            return _BasePath._RequestorEmailDisplayName;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField ProcessingState {
                        get {
                            if (_BasePath._ProcessingState == null) {
                                _BasePath._ProcessingState = new PathToField(_BasePath, Schema.T.EmailRequest.F.ProcessingState);
                            }
                            return _BasePath._ProcessingState;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField Comment {
                        get {
                            if (_BasePath._Comment == null) {
                                _BasePath._Comment = new PathToField(_BasePath, Schema.T.EmailRequest.F.Comment);
                            }
                            return _BasePath._Comment;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField ReceiveDate {
                        get {
                            if (_BasePath._ReceiveDate == null) {
                                _BasePath._ReceiveDate = new PathToField(_BasePath, Schema.T.EmailRequest.F.ReceiveDate);
                            }
                            return _BasePath._ReceiveDate;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField MailHeader {
                        get {
                            if (_BasePath._MailHeader == null) {
                                _BasePath._MailHeader = new PathToField(_BasePath, Schema.T.EmailRequest.F.MailHeader);
                            }
                            return _BasePath._MailHeader;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField MailMessage {
                        get {
                            if (_BasePath._MailMessage == null) {
                                _BasePath._MailMessage = new PathToField(_BasePath, Schema.T.EmailRequest.F.MailMessage);
                            }
                            return _BasePath._MailMessage;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    /// <summary>
                    /// Returns a link path instead of a PathToField, so a caller can continue into
                    /// the Request row. RequestRow's child lookup and EmailRequestRow's parent
                    /// lookup both use the object this returns for the root path.
                    /// </summary>
                    public PathToRequestLink RequestID {
                        get {
                            if (_BasePath._RequestID == null) {
                                _BasePath._RequestID = new PathToRequestLink(_BasePath, Schema.T.EmailRequest.F.RequestID);
                            }
                            return _BasePath._RequestID;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField PreferredLanguage {
                        get {
                            if (_BasePath._PreferredLanguage == null) {
                                _BasePath._PreferredLanguage = new PathToField(_BasePath, Schema.T.EmailRequest.F.PreferredLanguage);
                            }
                            return _BasePath._PreferredLanguage;
                        }
                    }
                    #endregion
                }
            }

            /// <summary>
            ///Defines a path to a Link to Row <i>definition</i>.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            [Invariant()]
            public class PathToEmailRequestLink : DBI_Path {
                /// <summary>
                /// Path through a column that references an EmailRequest row, such as EmailPart's
                /// EmailRequestID.
                /// </summary>
                public LAccessor L {
                    get {
                        if (_L == null) {
                            _L = new LAccessor(this);
                        }
                        return _L;
                    }
                }
                private LAccessor _L;
                /// <summary>
                /// Forwards to the referenced EmailRequest row path's F, so reached fields are
                /// cached on that row path.
                /// </summary>
                public PathToEmailRequestRow.FAccessor F {
                    get {
                        return PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Typed cover over the base property. It depends on NewPathToRow below producing
                /// PathToEmailRequestRow.
                /// </summary>
                public new PathToEmailRequestRow PathToReferencedRow {
                    get {
                        return (PathToEmailRequestRow)base.PathToReferencedRow;
                    }
                }

                internal PathToEmailRequestLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }

                /// <summary>
                /// Supplies the typed row path for the far end of the link, which is what makes the
                /// cast in PathToReferencedRow hold.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToEmailRequestRow(rootTableSchema, columns);
                }
            }

            /// <summary>
            ///Defines (but does not create an actual instance of) a path to a Linked To Row instance.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            public class LinkToEmailRequest {
                /// <summary>
                /// Reverse link to EmailRequest. It is built from the referencing path through
                /// EmailRequest's Id column, with Schema read when this constructor runs.
                /// </summary>
                public LinkToEmailRequest(DBI_Path referencing_path) {
                    Id = new PathToEmailRequestRow(referencing_path.PathThroughLinkage(Schema.T.EmailRequest.F.Id));
                }
                #region AutoDoc
                public readonly PathToEmailRequestRow Id;
                #endregion
            }

            // Declare the root "table path", which is inherited by all subsequent paths
            [Invariant()]
            public class PathToEmailPartRow : DBI_PathToRow {
                /// <summary>
                /// Path ending at an EmailPart row. Its F is built on first read.
                /// </summary>
                public FAccessor F {
                    get {
                        if (_F == null) {
                            _F = new FAccessor(this);
                        }
                        return _F;
                    }
                }
                private FAccessor _F;

                private PathToField _Id;
                /// <summary>
                /// Two of the slots are links. _ParentID leads back into EmailPart and
                /// _EmailRequestID leads to EmailRequest.
                /// </summary>
                private PathToEmailPartLink _ParentID;
                private PathToEmailRequestLink _EmailRequestID;
                private PathToField _ContentType;
                private PathToField _Header;
                private PathToField _ContentLength;
                private PathToField _Name;
                private PathToField _Order;
                private PathToField _Content;
                internal PathToEmailPartRow(DBI_Table t, DBI_Column[] cols)
                    : base(t, cols) {
                }
                internal PathToEmailPartRow(DBI_Table t)
                    : base(t) {
                }
                internal PathToEmailPartRow(DBI_PathToRow p)
                    : base(p) {
                }
                /// <summary>
                /// Caches each created field or link path on the base EmailPart path.
                /// </summary>
                [Invariant()]
                public class FAccessor {
                    private readonly PathToEmailPartRow _BasePath;
                    public FAccessor(PathToEmailPartRow basePath) {
                        this._BasePath = basePath;
                    }
                    #region AutoDoc
                    public PathToField Id {
                        get {
                            if (_BasePath._Id == null) {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.EmailPart.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    /// <summary>
                    /// A self-referencing link: following it yields another PathToEmailPartRow.
                    /// Path.T.EmailPart.F.ParentID.F.ParentID therefore reaches two levels up, and
                    /// EmailPartRow's parent and child helpers use this object.
                    /// </summary>
                    public PathToEmailPartLink ParentID {
                        get {
                            if (_BasePath._ParentID == null) {
                                _BasePath._ParentID = new PathToEmailPartLink(_BasePath, Schema.T.EmailPart.F.ParentID);
                            }
                            return _BasePath._ParentID;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    /// <summary>
                    /// Link into EmailRequest, used by EmailPartRow.EmailRequestIDParentRow and
                    /// EmailRequestRow's child lookup.
                    /// </summary>
                    public PathToEmailRequestLink EmailRequestID {
                        get {
                            if (_BasePath._EmailRequestID == null) {
                                _BasePath._EmailRequestID = new PathToEmailRequestLink(_BasePath, Schema.T.EmailPart.F.EmailRequestID);
                            }
                            return _BasePath._EmailRequestID;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField ContentType {
                        get {
                            if (_BasePath._ContentType == null) {
                                _BasePath._ContentType = new PathToField(_BasePath, Schema.T.EmailPart.F.ContentType);
                            }
                            return _BasePath._ContentType;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField Header {
                        get {
                            if (_BasePath._Header == null) {
                                _BasePath._Header = new PathToField(_BasePath, Schema.T.EmailPart.F.Header);
                            }
                            return _BasePath._Header;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField ContentLength {
                        get {
                            if (_BasePath._ContentLength == null) {
                                _BasePath._ContentLength = new PathToField(_BasePath, Schema.T.EmailPart.F.ContentLength);
                            }
                            return _BasePath._ContentLength;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField Name {
                        get {
                            if (_BasePath._Name == null) {
                                _BasePath._Name = new PathToField(_BasePath, Schema.T.EmailPart.F.Name);
                            }
                            return _BasePath._Name;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField Order {
                        get {
                            if (_BasePath._Order == null) {
                                _BasePath._Order = new PathToField(_BasePath, Schema.T.EmailPart.F.Order);
                            }
                            return _BasePath._Order;
                        }
                    }
                    #endregion
                    #region AutoDoc
                    public PathToField Content {
                        get {
                            if (_BasePath._Content == null) {
                                _BasePath._Content = new PathToField(_BasePath, Schema.T.EmailPart.F.Content);
                            }
                            return _BasePath._Content;
                        }
                    }
                    #endregion
                }
            }

            /// <summary>
            ///Defines a path to a Link to Row <i>definition</i>.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            [Invariant()]
            public class PathToEmailPartLink : DBI_Path {
                /// <summary>
                /// Path through ParentID into EmailPart. L is built on first read.
                /// </summary>
                public LAccessor L {
                    get {
                        if (_L == null) {
                            _L = new LAccessor(this);
                        }
                        return _L;
                    }
                }
                private LAccessor _L;
                public PathToEmailPartRow.FAccessor F {
                    get {
                        return PathToReferencedRow.F;
                    }
                }
                /// <summary>
                /// Typed cover over the base property. It relies on NewPathToRow returning
                /// PathToEmailPartRow.
                /// </summary>
                public new PathToEmailPartRow PathToReferencedRow {
                    get {
                        return (PathToEmailPartRow)base.PathToReferencedRow;
                    }
                }

                internal PathToEmailPartLink(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }

                /// <summary>
                /// Creates the EmailPart row path for the far end of the self-reference.
                /// </summary>
                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
                    return new PathToEmailPartRow(rootTableSchema, columns);
                }
            }

            /// <summary>
            ///Defines (but does not create an actual instance of) a path to a Linked To Row instance.
            ///</summary>
            ///<remarks>Implemented with an inner class to make the names identical in scope to those of the
            ///<see cref="DBI_Path"/> and <see cref="DBI_PathToRow"/> definitions (the C# language does not
            ///allow multiple definitions of the same name that defines overloaded meanings).</remarks>
            public class LinkToEmailPart {
                /// <summary>
                /// Reverse link to EmailPart. It is built through EmailPart's Id column from
                /// whatever path it is given.
                /// </summary>
                public LinkToEmailPart(DBI_Path referencing_path) {
                    Id = new PathToEmailPartRow(referencing_path.PathThroughLinkage(Schema.T.EmailPart.F.Id));
                }
                #region AutoDoc
                public readonly PathToEmailPartRow Id;
                #endregion
            }

            /// <summary>
            /// Path ending at a column that links nowhere. It still exposes L, so reverse links can
            /// start from it.
            /// </summary>
            public class PathToField : DBI_Path {
                public LAccessor L {
                    get {
                        if (_L == null) {
                            _L = new LAccessor(this);
                        }
                        return _L;
                    }
                }
                private LAccessor _L;
                /// <summary>
                /// Hides the base member with an error-level Obsolete, so code typed as PathToField
                /// cannot compile a call to it. Through a DBI_Path reference, the base member is
                /// still the one called.
                /// </summary>
                [Obsolete("This field is not a linkage field", true)]
                public new PathToField PathToReferencedRow {
                    get {
                        return null;
                    }
                }

                internal PathToField(DBI_PathToRow rootPath, DBI_Column c)
                    : base(rootPath, c) {
                }
            }

            // Declare members of the T struct
            public struct TAccessor {
                /// <summary>
                /// A struct holding only the PathClass instance. Each getter reads the private root
                /// field directly, so every copy returns the same three roots.
                /// </summary>
                PathClass this_path;
                public TAccessor(PathClass this_path) {
                    this.this_path = this_path;
                }
                #region AutoDoc
                public PathToRequestRow Request {
                    get {
                        return this_path.__pRequest;
                    }
                }
                #endregion
                #region AutoDoc
                public PathToEmailRequestRow EmailRequest {
                    get {
                        return this_path.__pEmailRequest;
                    }
                }
                #endregion
                #region AutoDoc
                public PathToEmailPartRow EmailPart {
                    get {
                        return this_path.__pEmailPart;
                    }
                }
                #endregion
            }
            /// <summary>
            /// Assigned in the constructor body, after the field initialisers below have built the
            /// roots it returns.
            /// </summary>
            public readonly TAccessor T;

            /// <summary>
            /// These root paths read SchemaClass.Instance.T as they are initialized; the Schema field of
            /// the data set may not be set yet when PathClass is initialized.
            /// </summary>
            private PathToRequestRow __pRequest = new PathToRequestRow(SchemaClass.Instance.T.Request);

            private PathToEmailRequestRow __pEmailRequest = new PathToEmailRequestRow(SchemaClass.Instance.T.EmailRequest);

            private PathToEmailPartRow __pEmailPart = new PathToEmailPartRow(SchemaClass.Instance.T.EmailPart);

            // "L" stuff - stands for LINK, used to get a DBI_PathToReferencedByParent or DBI_PathToChildrenReferencingParent instances
            public class LAccessorBase {
                /// <summary>
                /// Every LAccessor that BasePath belongs to builds its LinkTo objects from this
                /// path. The three protected slots below start null and are filled by LAccessor.
                /// </summary>
                protected readonly DBI_Path BasePath;
                protected LinkToRequest _Request;
                protected LinkToEmailRequest _EmailRequest;
                protected LinkToEmailPart _EmailPart;
                protected LAccessorBase(DBI_Path basePath) {
                    BasePath = basePath;
                }
            }

            /// <summary>
            /// Offers a reverse link to each of the three tables from any path. Each LinkTo object
            /// is built once per accessor, on first read, and reused after that.
            /// </summary>
            public class LAccessor : LAccessorBase {
                #region AutoDoc
                public LAccessor(DBI_Path this_path)
                    : base(this_path) {
                }
                /// <summary>
                /// Built from BasePath on first read. Later reads return the same LinkToRequest,
                /// and so the same Id row path.
                /// </summary>
                public LinkToRequest Request {
                    get {
                        if (_Request == null) {
                            _Request = new LinkToRequest(BasePath);
                        }
                        return _Request;
                    }
                }
                #endregion

                /// <summary>
                /// Same lazy pattern: one LinkToEmailRequest per accessor, built on first read.
                /// </summary>
                public LinkToEmailRequest EmailRequest {
                    get {
                        if (_EmailRequest == null) {
                            _EmailRequest = new LinkToEmailRequest(BasePath);
                        }
                        return _EmailRequest;
                    }
                }

                /// <summary>
                /// Same lazy pattern: one LinkToEmailPart per accessor, built on first read.
                /// </summary>
                public LinkToEmailPart EmailPart {
                    get {
                        if (_EmailPart == null) {
                            _EmailPart = new LinkToEmailPart(BasePath);
                        }
                        return _EmailPart;
                    }
                }
            }
        }

        /// <summary>
        ///A class to disamgiguate the key-building methods.
        ///</summary>
        public class LabelKeyBuilder : GeneralKeyBuilder {
            /// <summary>
            /// Private, so instances come only from the static Instance field below, and K always
            /// forwards to that one object.
            /// </summary>
            private LabelKeyBuilder() { }
            // Provide GeneralKeyBuilder with our context
            protected override Dalsavik.Libraries.Translation.ContextReference GetContext() {
                // A new ContextReference is built on each call rather than cached.
                return Dalsavik.Libraries.Translation.ContextReference.New("");
            }

            /// <summary>
            ///Function to build a <see cref="Key">Key</see>.
            ///</summary>
            public static Key K([Context("")] string s) {
                // Instance is assigned during static initialisation, which finishes before K can
                // read the field, so BuildKey is always called on a constructed object.
                return Instance.BuildKey(s);
            }
            private static LabelKeyBuilder Instance = new LabelKeyBuilder();
        }
    }
}
