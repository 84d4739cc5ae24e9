using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database
{
    [Serializable()]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [Invariant]
    public class dsBackupFileName_1_0_10_24 : XAFDataSet
    {

        private VAccessor _V;

        private TAccessor _T;

        private DTAccessor _DT;

        public VAccessor V
        {
            get
            {
                if (_V == null)
                {
                    _V = new VAccessor(this);
                }
                return this._V;
            }
        }

        internal void CommonCTOR()
        {
            this.InitClass();
            this.Tables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea)
            {
                this._T = null;
                this._DT = null;
            };
            this.DataVariables.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea)
            {
                this._V = null;
            };
        }

        [Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
        public dsBackupFileName_1_0_10_24() : base()
        {
            this.CommonCTOR();
        }

        public dsBackupFileName_1_0_10_24(XAFClient db) : base(Schema, db)
        {
            this.CommonCTOR();
        }

        public dsBackupFileName_1_0_10_24(IServer server) : base(Schema, server)
        {
            this.CommonCTOR();
        }

        protected override void InitClass()
        {
            this.DataSetName = "dsBackupFileName_1_0_10_24";
            this.Prefix = "";
            this.EnforceConstraints = false;
            base.InitClass();
        }

        public TAccessor T
        {
            get
            {
                if (_T == null)
                {
                    _T = new TAccessor(this);
                }
                return this._T;
            }
        }

        public DTAccessor DT
        {
            get
            {
                if (_DT == null)
                {
                    _DT = new DTAccessor(this);
                }
                return this._DT;
            }
        }
        private bool ShouldSerializeBackupFileName()
        {
            return false;
        }

        public static readonly SchemaClass Schema = SchemaClass.Instance;

        public static readonly PathClass Path = PathClass.Instance;

        [Invariant()]
        public class VAccessor
        {
            public VAccessor(dsBackupFileName_1_0_10_24 this_dataset)
            { }
        }



        public class TAccessor
        {

            public readonly BackupFileNameDataTable BackupFileName;
            public TAccessor(dsBackupFileName_1_0_10_24 this_dataset)
            {
                this.BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["BackupFileName"];
            }
        }

        public class DTAccessor
        {

            public readonly BackupFileNameDataTable BackupFileName;
            public DTAccessor(dsBackupFileName_1_0_10_24 this_dataset)
            {
                this.BackupFileName = (BackupFileNameDataTable)this_dataset.Tables["_DBackupFileName"];
            }
        }


        [Invariant()]
        public class BackupFileNameDataTable : DBIDataTable
        {
            private FAccessor _F;

            internal BackupFileNameDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s)
            {
                this.Schema.InitColumns(this);
                this.Columns.CollectionChanged += delegate (object sender, CollectionChangeEventArgs ea)
                {
                    this._F = null;
                };
            }
            internal FAccessor F
            {
                get
                {
                    if (_F == null)
                    {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }


            protected override DataTable CreateInstance()
            {
                return new BackupFileNameDataTable(Schema, Server);
            }

            [Browsable(false)]
            public int Count
            {
                get
                {
                    return Rows.Count;
                }
            }

            public BackupFileNameRow this[int index]
            {
                get
                {
                    return (BackupFileNameRow)Rows[index];
                }
            }

            public void AddBackupFileNameRow(BackupFileNameRow row)
            {
                Rows.Add(row);
            }

            public BackupFileNameRow AddNewBackupFileNameRow()
            {
                return (BackupFileNameRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsBackupFileName_1_0_10_24.Schema.T.BackupFileName);
            }

            protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)
            {
                return new BackupFileNameRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BackupFileNameRow);
            }

            public void RemoveBackupFileNameRow(BackupFileNameRow row)
            {
                Rows.Remove(row);
            }

            internal class FAccessor
            {
                public readonly DBIDataColumn Id;

                public readonly DBIDataColumn LastBackupDate;

                public readonly DBIDataColumn FileName;

                public readonly DBIDataColumn Comment;

                public readonly DBIDataColumn Message;

                public readonly DBIDataColumn DatabaseVersion;
                public FAccessor(BackupFileNameDataTable t)
                {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.LastBackupDate = (DBIDataColumn)t.Columns["LastBackupDate"];
                    this.FileName = (DBIDataColumn)t.Columns["FileName"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                    this.Message = (DBIDataColumn)t.Columns["Message"];
                    this.DatabaseVersion = (DBIDataColumn)t.Columns["DatabaseVersion"];
                }
            }
        }

        [Invariant()]
        public class BackupFileNameRow : DataRow
        {
            private FAccessor _F;
            public FAccessor F
            {
                get
                {
                    if (_F == null)
                    {
                        _F = new FAccessor(this);
                    }
                    return this._F;
                }
            }

            internal BackupFileNameRow(System.Data.DataRowBuilder rb) : base(rb)
            {
            }



            [Invariant()]
            public class FAccessor
            {
                private readonly BackupFileNameDataTable this_table;
                private readonly BackupFileNameRow this_row;

                public FAccessor(BackupFileNameRow this_row)
                {
                    this_table = (BackupFileNameDataTable)this_row.Table;
                    this.this_row = this_row;
                }



                public System.Guid Id
                {
                    get
                    {
                        return (System.Guid)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }



                public System.Nullable<DateTime> LastBackupDate
                {
                    get
                    {
                        return (System.Nullable<DateTime>)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.LastBackupDate.EffectiveType.GenericAsNativeType(this_table.F.LastBackupDate[this_row], typeof(System.Nullable<DateTime>));
                    }
                    set
                    {
                        this_table.F.LastBackupDate[this_row] = value;
                    }
                }


                public string FileName
                {
                    get
                    {
                        return (string)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.FileName.EffectiveType.GenericAsNativeType(this_table.F.FileName[this_row], typeof(string));
                    }
                    set
                    {
                        this_table.F.FileName[this_row] = value;
                    }
                }



                public string Comment
                {
                    get
                    {
                        return (string)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
                    }
                    set
                    {
                        this_table.F.Comment[this_row] = value;
                    }
                }



                public string Message
                {
                    get
                    {
                        return (string)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.Message.EffectiveType.GenericAsNativeType(this_table.F.Message[this_row], typeof(string));
                    }
                    set
                    {
                        this_table.F.Message[this_row] = value;
                    }
                }



                public string DatabaseVersion
                {
                    get
                    {
                        return (string)dsBackupFileName_1_0_10_24.Schema.T.BackupFileName.F.DatabaseVersion.EffectiveType.GenericAsNativeType(this_table.F.DatabaseVersion[this_row], typeof(string));
                    }
                    set
                    {
                        this_table.F.DatabaseVersion[this_row] = value;
                    }
                }
            }
        }
        [Invariant()]
        public class SchemaClass : DBI_Database
        {
            public static readonly new SchemaClass Instance = new SchemaClass();

            private DBI_BackupFileName __BackupFileName;

            private TAccessor _T;

            private VAccessor vstruct;

            private SchemaClass() : base()
            {
                this._T = new TAccessor(this);
                this.vstruct = new VAccessor(this);
                this.__BackupFileName = new DBI_BackupFileName();
                this.Tables.Add(__BackupFileName);
                CompleteDBI(Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsBackupFileName_1_0_10_24.xafdb", typeof(dsBackupFileName_1_0_10_24));
            }

            public TAccessor T
            {
                get
                {
                    return this._T;
                }
            }

            public VAccessor V
            {
                get
                {
                    return this.vstruct;
                }
            }

            public class DBI_BackupFileName : DBI_Table
            {
                public FAccessor F;

                private DBI_Column __Id;

                private DBI_Column __LastBackupDate;

                private DBI_Column __FileName;

                private DBI_Column __Comment;

                private DBI_Column __Message;

                private DBI_Column __DatabaseVersion;

                internal DBI_BackupFileName() : base("BackupFileName", delegate (DBI_Table tableSchema, IServer s) { return new BackupFileNameDataTable(tableSchema, s); })
                {

                }

                public override void SetupVariables()
                {
                    this.__Id = this.Columns["Id"];
                    this.__LastBackupDate = this.Columns["LastBackupDate"];
                    this.__FileName = this.Columns["FileName"];
                    this.__Comment = this.Columns["Comment"];
                    this.__Message = this.Columns["Message"];
                    this.__DatabaseVersion = this.Columns["DatabaseVersion"];
                    this.F = new FAccessor(this);
                }

                [Invariant()]
                public struct FAccessor
                {
                    private DBI_BackupFileName this_table;

                    public FAccessor(DBI_BackupFileName this_table)
                    {
                        this.this_table = this_table;
                    }

                    public DBI_Column Id
                    {
                        get
                        {
                            return this_table.__Id;
                        }
                    }
                    public DBI_Column LastBackupDate
                    {
                        get
                        {
                            return this_table.__LastBackupDate;
                        }
                    }
                    public DBI_Column FileName
                    {
                        get
                        {
                            return this_table.__FileName;
                        }
                    }
                    public DBI_Column Comment
                    {
                        get
                        {
                            return this_table.__Comment;
                        }
                    }
                    public DBI_Column Message
                    {
                        get
                        {
                            return this_table.__Message;
                        }
                    }
                    public DBI_Column DatabaseVersion
                    {
                        get
                        {
                            return this_table.__DatabaseVersion;
                        }
                    }
                }
            }




            public struct TAccessor
            {
                private SchemaClass this_schema;

                public TAccessor(SchemaClass this_schema)
                {
                    this.this_schema = this_schema;
                }
                public DBI_BackupFileName BackupFileName
                {
                    get
                    {
                        return this_schema.__BackupFileName;
                    }
                }
            }

            public struct VAccessor
            {
                private SchemaClass this_schema;

                public VAccessor(SchemaClass this_schema)
                {
                    this.this_schema = this_schema;
                }
            }
        }

        [Invariant()]
        public class PathClass
        {
            public readonly TAccessor T;
            private PathToBackupFileNameRow __pBackupFileName = new PathToBackupFileNameRow(SchemaClass.Instance.T.BackupFileName);

            private PathClass() : base()
            {
                this.T = new TAccessor(this);
            }


            public static readonly PathClass Instance = new PathClass();


            [Invariant()]
            public class PathToBackupFileNameRow : DBI_PathToRow
            {
                private FAccessor _F;

                private PathToField _Id;

                private PathToField _LastBackupDate;

                private PathToField _FileName;

                private PathToField _Comment;

                private PathToField _Message;

                private PathToField _DatabaseVersion;

                public FAccessor F
                {
                    get
                    {
                        if (_F == null)
                        {
                            _F = new FAccessor(this);
                        }
                        return this._F;
                    }
                }

                internal PathToBackupFileNameRow(DBI_Table t, DBI_Column[] cols) : base(t, cols)
                {
                }

                internal PathToBackupFileNameRow(DBI_Table t) : base(t)
                {
                }

                internal PathToBackupFileNameRow(DBI_PathToRow p) : base(p)
                {
                }



                [Invariant()]
                public class FAccessor
                {
                    readonly PathToBackupFileNameRow _BasePath;
                    public FAccessor(PathToBackupFileNameRow basePath)
                    {
                        _BasePath = basePath;
                    }

                    public PathToField Id
                    {
                        get
                        {
                            if (_BasePath._Id == null)
                            {
                                _BasePath._Id = new PathToField(_BasePath, Schema.T.BackupFileName.F.Id);
                            }
                            return _BasePath._Id;
                        }
                    }

                    public PathToField LastBackupDate
                    {
                        get
                        {
                            if (_BasePath._LastBackupDate == null)
                            {
                                _BasePath._LastBackupDate = new PathToField(_BasePath, Schema.T.BackupFileName.F.LastBackupDate);
                            }
                            return _BasePath._LastBackupDate;
                        }
                    }

                    public PathToField FileName
                    {
                        get
                        {
                            if (_BasePath._FileName == null)
                            {
                                _BasePath._FileName = new PathToField(_BasePath, Schema.T.BackupFileName.F.FileName);
                            }
                            return _BasePath._FileName;
                        }
                    }

                    public PathToField Comment
                    {
                        get
                        {
                            if (_BasePath._Comment == null)
                            {
                                _BasePath._Comment = new PathToField(_BasePath, Schema.T.BackupFileName.F.Comment);
                            }
                            return _BasePath._Comment;
                        }
                    }

                    public PathToField Message
                    {
                        get
                        {
                            if (_BasePath._Message == null)
                            {
                                _BasePath._Message = new PathToField(_BasePath, Schema.T.BackupFileName.F.Message);
                            }
                            return _BasePath._Message;
                        }
                    }

                    public PathToField DatabaseVersion
                    {
                        get
                        {
                            if (_BasePath._DatabaseVersion == null)
                            {
                                _BasePath._DatabaseVersion = new PathToField(_BasePath, Schema.T.BackupFileName.F.DatabaseVersion);
                            }
                            return _BasePath._DatabaseVersion;
                        }
                    }
                }
            }


            [Invariant()]
            public class PathToBackupFileNameLink : DBI_Path
            {

                private LAccessor _L;

                public LAccessor L
                {
                    get
                    {
                        if (_L == null)
                        {
                            _L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                public PathToBackupFileNameRow.FAccessor F
                {
                    get { return this.PathToReferencedRow.F; }
                }
                public new PathToBackupFileNameRow PathToReferencedRow
                {
                    get
                    {
                        return (PathToBackupFileNameRow)base.PathToReferencedRow;
                    }
                }
                internal PathToBackupFileNameLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c)
                {
                }

                protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns)
                {
                    return new PathToBackupFileNameRow(rootTableSchema, columns);
                }
            }

            public class LinkToBackupFileName
            {

                public readonly PathToBackupFileNameRow Id;



                public readonly PathToBackupFileNameRow FileName;
                public LinkToBackupFileName(DBI_Path referencing_path)
                {
                    Id = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.Id));
                    FileName = new PathToBackupFileNameRow(referencing_path.PathThroughLinkage(Schema.T.BackupFileName.F.FileName));
                }
            }

            public class PathToField : DBI_Path
            {

                private LAccessor _L;

                public LAccessor L
                {
                    get
                    {
                        if (_L == null)
                        {
                            _L = new LAccessor(this);
                        }
                        return this._L;
                    }
                }
                [Obsolete("This field is not a linkage field", true)]
                public new PathToField PathToReferencedRow
                {
                    get
                    {
                        return null;
                    }
                }

                internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c)
                {
                }
            }

            public struct TAccessor
            {
                private PathClass this_path;

                public TAccessor(PathClass this_path)
                {
                    this.this_path = this_path;
                }
                public PathToBackupFileNameRow BackupFileName
                {
                    get
                    {
                        return this_path.__pBackupFileName;
                    }
                }
            }

            public class LAccessorBase
            {

                protected readonly DBI_Path BasePath;

                protected LinkToBackupFileName _BackupFileName;

                protected LAccessorBase(DBI_Path basePath)
                {
                    this.BasePath = basePath;
                }
            }

            public class LAccessor : LAccessorBase
            {
                public LAccessor(DBI_Path this_path) : base(this_path) { }

                public LinkToBackupFileName BackupFileName
                {
                    get
                    {
                        return _BackupFileName ?? (_BackupFileName = new LinkToBackupFileName(BasePath));
                    }
                }
            }
        }

        public class LabelKeyBuilder : GeneralKeyBuilder
        {
            private LabelKeyBuilder()
            { }
            protected override ContextReference GetContext()
            {
                return ContextReference.New("");
            }

            public static Key K([Context("")] string s)
            {
                return Instance.BuildKey(s);
            }

            static LabelKeyBuilder Instance = new LabelKeyBuilder();
        }
    }
}
