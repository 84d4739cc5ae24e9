/*
 * Typed dataset, table, row and schema wrappers for one CultureInfo table with the columns LCID,
 * Name, DisplayName and CultureTypes. SchemaClass.Instance describes the layout and is reached
 * through dsCultureInfo.Schema, and PathClass.Instance builds typed column paths from it. Dataset,
 * table and row objects expose lazily created accessors (T, DT, V, F) that look tables and columns
 * up by name. The dataset and table drop their cached accessors whenever the matching collection
 * changes, so the next access looks the names up again.
 */
using System;
using System.Data;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.TypeInfo;
using System.ComponentModel;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBAccess {
	using global::System;
	using STS=global::System.Type;
    #region DATASET
	[System.Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.ToolboxItem(true)]
    [Invariant()]
    public class dsCultureInfo : XAFDataSet {
		// dsCultureInfo - _V
		private VAccessor _V;
		#region _V Accessor
		/// <summary>
		/// Created on first use and cached until DataVariables changes.
		/// </summary>
		public VAccessor V { get {
			if (_V == null)
				_V = new VAccessor(this);
			return _V;
		} }
		#endregion

		#region CommonCTOR
		/// <summary>
		/// Shared by every constructor: InitClass sets the dataset properties first. The handlers
		/// then clear the cached accessors whenever Tables or DataVariables change, so T, DT and V
		/// stop returning references to tables no longer in the set.
		/// </summary>
		internal void CommonCTOR() {
			InitClass();
			Tables.CollectionChanged += (object sender, CollectionChangeEventArgs ea) => {
				// Zero our tables accessor when the tables collection is modified.
				_T = null;
				_DT = null;
			};
			DataVariables.CollectionChanged += (object sender, CollectionChangeEventArgs ea) => {
				// Zero our variables accessor when the variables collection is modified.
				_V = null;
			};
		}
		#endregion
		#region DataSet Constructors
#pragma warning disable 419
		/// <summary>
		/// Passing true to Obsolete makes any direct call a compile-time error, while creation by
		/// reflection still reaches this parameterless constructor.
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
#pragma warning restore 419
		public dsCultureInfo():base() {
			CommonCTOR();
		}
#pragma warning disable 618
		/// <summary>
		/// Both working constructors pass the shared Schema to the base class along with the client
		/// or server that backs the data.
		/// </summary>
		public dsCultureInfo(XAFClient db)
#pragma warning restore 618
			:base(Schema, db) {
			CommonCTOR();
		}
		public dsCultureInfo(IServer server)
			:base(Schema, server) {
			CommonCTOR();
		}
		#endregion
		// CodeGenerationInitClass
		protected override void InitClass() {
			DataSetName = "dsCultureInfo";
			Prefix = "";
			// Constraints are not enforced when rows in this dataset are added or changed.
			EnforceConstraints = false;
			base.InitClass();
		}
		// CodeGenerationTableAccessors
		#region TAccessor
		// dsCultureInfo - T
		private TAccessor _T;
		/// <summary>
		/// T looks up the table named CultureInfo and DT the one named _DCultureInfo; each is
		/// cached until Tables changes.
		/// </summary>
		public TAccessor T { get {
			if (_T == null)
				_T = new TAccessor(this);
			return _T;
		} }
		#endregion

		#region DTAccessor
		// dsCultureInfo - DT
		private DTAccessor _DT;
		public DTAccessor DT { get {
			if (_DT == null)
				_DT = new DTAccessor(this);
			return _DT;
		} }
		#endregion

		// CodeGenerationHideDataTableSerialization

        private bool ShouldSerializeCultureInfo() {
			// Following the ShouldSerialize naming pattern, returning false tells designer
			// serialization not to persist CultureInfo.
			return false;
		}
		// CodeGenerationSchemaInstances

        public static readonly SchemaClass Schema = SchemaClass.Instance;
		/// <summary>
		/// PathClass builds its root path from SchemaClass.Instance, so the schema singleton exists
		/// before any path does.
		/// </summary>
		public static readonly PathClass Path=PathClass.Instance;
        #region VAccessor
        [Invariant()]
        public class VAccessor {
			/// <summary>
			/// The dataset defines no variables, so this accessor holds nothing.
			/// </summary>
			public VAccessor(dsCultureInfo this_dataset) {
			}
		}
		#endregion

		#region TAccessor
		public class TAccessor {
			#region CultureInfo
			public readonly dsCultureInfo.CultureInfoDataTable CultureInfo;
			#endregion

			public TAccessor(dsCultureInfo this_dataset) {
				// DataTableCollection returns null for a missing name, so the field is null when
				// the table is absent. A table of another type throws InvalidCastException here.
				CultureInfo=(dsCultureInfo.CultureInfoDataTable)this_dataset.Tables["CultureInfo"];
			}
		}
		#endregion
		#region DTAccessor
		public class DTAccessor
		{
			#region CultureInfo
			public readonly dsCultureInfo.CultureInfoDataTable CultureInfo;
			#endregion

			public DTAccessor(dsCultureInfo this_dataset) {
				// Same lookup for the table named _DCultureInfo.
				CultureInfo=(dsCultureInfo.CultureInfoDataTable)this_dataset.Tables["_DCultureInfo"];
			}
		}
		#endregion

		#region CultureInfoDataTable
		[Invariant()]
		public class CultureInfoDataTable : DBIDataTable {
			internal CultureInfoDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Columns are created from the table's schema before the handler is attached.
				// Later column changes clear the cached F, so it rereads the columns by name.
				Schema.InitColumns(this);

				Columns.CollectionChanged += (object sender, CollectionChangeEventArgs ea) => {
					// Zero our columns when the columns collection is modified.
					_F = null;
				};
			}
			protected override DataTable CreateInstance() {
				// DataTable uses CreateInstance when cloning, so a clone is again a
				// CultureInfoDataTable with the same schema and server.
				return new CultureInfoDataTable(Schema, Server);
			}

			#region F
			private FAccessor _F;
			internal FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			} }
			#endregion

			/// <summary>
			/// Hidden from property browsers; it equals Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count=>Rows.Count;
			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every row of this table a
			/// CultureInfoRow.
			/// </summary>
			public CultureInfoRow this[int index] => (CultureInfoRow)(Rows[index]);

			public void AddCultureInfoRow(CultureInfoRow row) {
				Rows.Add(row);
			}
			public CultureInfoRow AddNewCultureInfoRow() {
				// Requires the table to belong to a DBDataSet. The new row is made through that
				// set's DB by AddNewRowAndBases rather than by NewRow.
				return (CultureInfoRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsCultureInfo.Schema.T.CultureInfo);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new CultureInfoRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(CultureInfoRow);
			}
			public void RemoveCultureInfoRow(CultureInfoRow row) {
				Rows.Remove(row);
			}
			#region FAccessor
			internal class FAccessor {
				#region LCID
				public readonly DBIDataColumn LCID;
				#endregion
				#region Name
				public readonly DBIDataColumn Name;
				#endregion
				#region DisplayName
				public readonly DBIDataColumn DisplayName;
				#endregion
				#region CultureTypes
				public readonly DBIDataColumn CultureTypes;
				#endregion
				public FAccessor(CultureInfoDataTable t) {
					// DataColumnCollection returns null for a missing name, so a column absent
					// from the table leaves its field null.
					LCID=(DBIDataColumn)t.Columns["LCID"];
					Name=(DBIDataColumn)t.Columns["Name"];
					DisplayName=(DBIDataColumn)t.Columns["DisplayName"];
					CultureTypes=(DBIDataColumn)t.Columns["CultureTypes"];
				}
			}
			#endregion
		}
		#endregion

		#region CultureInfoRow
		[Invariant()]
		public class CultureInfoRow : DataRow {
			internal CultureInfoRow(DataRowBuilder rb) : base(rb) {
			}
			#region F
			private FAccessor _F;
			/// <summary>
			/// Created on first use and, unlike the table's F, never cleared.
			/// </summary>
			public FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			} }
			#endregion

			#region FAccessor
			[Invariant()]
			public class FAccessor {
				public FAccessor(CultureInfoRow this_row) {
					// The table is kept so each property can use that table's cached column
					// accessors.
					this_table=(CultureInfoDataTable)(this_row.Table);
					this.this_row=this_row;
				}
				private readonly CultureInfoDataTable this_table;
				private readonly CultureInfoRow this_row;
				#region LCID
				public int LCID { get {
					// Reads the raw cell through the table's LCID column and converts it to int
					// with the schema column's EffectiveType before the cast. LCID has no setter
					// here.
					return (int)Schema.T.CultureInfo.F.LCID.EffectiveType.GenericAsNativeType(this_table.F.LCID[this_row], typeof(int));
				}
				}
				#endregion
				#region Name
				public string Name { get {
					return (string)Schema.T.CultureInfo.F.Name.EffectiveType.GenericAsNativeType(this_table.F.Name[this_row], typeof(string));
				}
				set	{
					// Setters store the value into the cell as given; only the getters convert
					// through EffectiveType.
					this_table.F.Name[this_row]=value;
				} }
				#endregion
				#region DisplayName
				public string DisplayName { get {
					return (string)Schema.T.CultureInfo.F.DisplayName.EffectiveType.GenericAsNativeType(this_table.F.DisplayName[this_row], typeof(string));
				}
				set	{
					this_table.F.DisplayName[this_row]=value;
				} }
				#endregion
				#region CultureTypes
				public SByte CultureTypes { get {
					// CultureTypes is converted and read as an SByte.
					return (SByte)Schema.T.CultureInfo.F.CultureTypes.EffectiveType.GenericAsNativeType(this_table.F.CultureTypes[this_row], typeof(SByte));
				}
				set	{
					this_table.F.CultureTypes[this_row]=value;
				} }
				#endregion
			}
			#endregion
		}
		#endregion

        #region SchemaClass
        [Invariant()]
        public class SchemaClass : DBI_Database {
            private DBI_CultureInfo __CultureInfo;
            private SchemaClass()
                : base() {
                // _T and vstruct hold only a reference to this schema and read __CultureInfo when
                // used, so creating them before __CultureInfo is assigned does not matter.
                _T = new TAccessor(this);
                vstruct = new VAccessor(this);
                __CultureInfo = new DBI_CultureInfo();
                // The table is in Tables before CompleteDBI is called with this assembly, the
                // embedded layout resource and the dataset type.
                Tables.Add(__CultureInfo);
                CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/Libraries/DBAccess/PseudoDatabases/CultureInfo/CultureInfo.xafdb", typeof(dsCultureInfo));
            }
			public struct TAccessor
			{
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema=this_schema;
				}
	#region CultureInfo
					public dsCultureInfo.SchemaClass.DBI_CultureInfo CultureInfo { get {
						return this_schema.__CultureInfo;
					} }
	#endregion
			}
			private TAccessor _T;
			public TAccessor T { get {
				return _T;
			} }
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema=this_schema;
				}
			}
			private VAccessor vstruct;
			public VAccessor V { get {
				return vstruct;
			} }
			/// <summary>
			/// Created once, during type initialization; dsCultureInfo.Schema and PathClass both
			/// use this instance.
			/// </summary>
			public static readonly SchemaClass Instance=new SchemaClass();
            #region DBI_CultureInfo
            public class DBI_CultureInfo : DBI_Table {
				/// <summary>
				/// The factory lambda is how this table schema creates a CultureInfoDataTable for a
				/// given server.
				/// </summary>
				internal DBI_CultureInfo()
				    : base("CultureInfo", (DBI_Table tableSchema, IServer s) => new global::Dalsavik.Libraries.DBAccess.dsCultureInfo.CultureInfoDataTable(tableSchema, s)) {
				}
				/// <summary>
				/// Fills the column fields by name and builds F. Until this runs, F is a default
				/// struct with no table and the column fields are null.
				/// </summary>
				public override void SetupVariables() {
					__LCID=Columns["LCID"];
					__Name=Columns["Name"];
					__DisplayName=Columns["DisplayName"];
					__CultureTypes=Columns["CultureTypes"];
					F=new FAccessor(this);
				}
				[Invariant()]
				public struct FAccessor
				{
					private DBI_CultureInfo this_table;
					public FAccessor(DBI_CultureInfo this_table) {
						this.this_table=this_table;
					}
                    #region LCID
                    public DBI_Column LCID { get {
						return this_table.__LCID;
					} }
                    #endregion
                    #region Name
                    public DBI_Column Name { get {
						return this_table.__Name;
					} }
                    #endregion
                    #region DisplayName
                    public DBI_Column DisplayName { get {
						return this_table.__DisplayName;
					} }
                    #endregion
                    #region CultureTypes
                    public DBI_Column CultureTypes { get {
						return this_table.__CultureTypes;
					} }
                    #endregion
                }
				/// <summary>
				/// A public field rather than a property, assigned by SetupVariables.
				/// </summary>
				public FAccessor F;
				private DBI_Column __LCID;
				private DBI_Column __Name;
				private DBI_Column __DisplayName;
				private DBI_Column __CultureTypes;
			}
            #endregion
        }
        #endregion
        #region PathClass
        [Invariant()]
        public class PathClass {
			#region PathToCultureInfoRow
			[Invariant()]
			public class PathToCultureInfoRow : DBI_PathToRow {
				#region F
				private FAccessor _F;
				/// <summary>
				/// Field paths are cached on the row path itself (_LCID and the others). Every
				/// FAccessor for the same row path therefore returns the same PathToField objects.
				/// </summary>
				public FAccessor F { get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				} }
				#endregion

				#region FAccessor
				[Invariant()]
				public class FAccessor
				{
					private readonly PathToCultureInfoRow _BasePath;
					public FAccessor(PathToCultureInfoRow basePath)
					{
						_BasePath=basePath;
					}
					#region LCID
					public PathToField LCID { get {
						if (_BasePath._LCID == null)
							_BasePath._LCID = new PathToField(_BasePath, dsCultureInfo.Schema.T.CultureInfo.F.LCID);
						return _BasePath._LCID;
					} }
					#endregion
					#region Name
					public PathToField Name { get {
						if (_BasePath._Name == null)
							_BasePath._Name = new PathToField(_BasePath, dsCultureInfo.Schema.T.CultureInfo.F.Name);
						return _BasePath._Name;
					} }
					#endregion
					#region DisplayName
					public PathToField DisplayName { get {
						if (_BasePath._DisplayName == null)
							_BasePath._DisplayName = new PathToField(_BasePath, dsCultureInfo.Schema.T.CultureInfo.F.DisplayName);
						return _BasePath._DisplayName;
					} }
					#endregion
					#region CultureTypes
					public PathToField CultureTypes { get {
						if (_BasePath._CultureTypes == null)
							_BasePath._CultureTypes = new PathToField(_BasePath, dsCultureInfo.Schema.T.CultureInfo.F.CultureTypes);
						return _BasePath._CultureTypes;
					} }
					#endregion
				}
				#endregion
				private PathToField _LCID;
				private PathToField _Name;
				private PathToField _DisplayName;
				private PathToField _CultureTypes;
				internal PathToCultureInfoRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToCultureInfoRow(DBI_Table t) : base(t) {
				}
				internal PathToCultureInfoRow(DBI_PathToRow p) : base(p) {
				}
			}
			#endregion

			#region PathToCultureInfoLink
			[Invariant()]
			public class PathToCultureInfoLink : DBI_Path {
				#region L
				private LAccessor _L;
				public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				} }
				#endregion
				public PathToCultureInfoRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Exposes the base referenced-row path typed as PathToCultureInfoRow; F forwards
				/// to that path's field accessors.
				/// </summary>
				public new PathToCultureInfoRow PathToReferencedRow { get { return (PathToCultureInfoRow)base.PathToReferencedRow; } }
				internal PathToCultureInfoLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				/// <summary>
				/// Overrides the base factory so the row paths it makes are PathToCultureInfoRow.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToCultureInfoRow(rootTableSchema, columns);
				}
			}
			#endregion

			#region LinkToCultureInfo
			public class LinkToCultureInfo {
				public readonly PathToCultureInfoRow LCID;
				public LinkToCultureInfo(DBI_Path referencing_path) {
					// Wraps, in a typed row path, the path that PathThroughLinkage returns from
					// the referencing path for the LCID column.
					LCID=new PathToCultureInfoRow(referencing_path.PathThroughLinkage(dsCultureInfo.Schema.T.CultureInfo.F.LCID));
				}
			}
			#endregion

			#region PathToField
			public class PathToField : DBI_Path {
				#region L
				private LAccessor _L;
				public LAccessor L { get {
					if (_L == null)
						_L = new LAccessor(this);
					return _L;
				} }
				#endregion
				/// <summary>
				/// A field path has no referenced row; marking this hiding member obsolete with
				/// error true makes any use a compile-time error, and it returns null.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
				public new PathToField PathToReferencedRow { get { return null; } }
				internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
			}
			#endregion

			#region TAccessor
			public readonly TAccessor T;
			public struct TAccessor
			{
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path=this_path;
				}
				#region CultureInfo
				public PathToCultureInfoRow CultureInfo { get {
					return this_path.__pCultureInfo;
				} }
				#endregion

			}
			#endregion
			#region LAccessorBase
			public class LAccessorBase {
				protected readonly DBI_Path BasePath;
				/// <summary>
				/// Cached LinkToCultureInfo, created by LAccessor on first use.
				/// </summary>
				protected LinkToCultureInfo _CultureInfo;
				protected LAccessorBase(DBI_Path basePath) {
					BasePath=basePath;
				}
			}
			#endregion
			#region LAccessor
			public class LAccessor:LAccessorBase {
				#region CultureInfo
				public LinkToCultureInfo CultureInfo { get {
					if (_CultureInfo==null)
						_CultureInfo=new LinkToCultureInfo(BasePath);
					return _CultureInfo;
				} }
				#endregion
				public LAccessor(DBI_Path this_path) : base(this_path)
				{
				}
			}
			#endregion
			#region PCultureInfoRow
			/// <summary>
			/// Field initializers run before the constructor body, so __pCultureInfo, the root path
			/// for the schema's CultureInfo table, is set before T is built.
			/// </summary>
			private PathToCultureInfoRow __pCultureInfo = new PathToCultureInfoRow(SchemaClass.Instance.T.CultureInfo);
			private PathClass () {
				T = new TAccessor(this);
				}
			public static readonly PathClass Instance=new PathClass();
			#endregion
		}
		#endregion

        #region LabelKeyBuilder
        public class LabelKeyBuilder : GeneralKeyBuilder {
            /// <summary>
            /// The single instance used by K; the constructor is private, so this class alone
            /// creates it.
            /// </summary>
            static LabelKeyBuilder Instance = new LabelKeyBuilder();
            LabelKeyBuilder() {
            }
            protected override ContextReference GetContext() {
                // Every key built here gets the dsCultureInfoLabel context, matching the Context
                // attribute on K's parameter.
                return ContextReference.New("dsCultureInfoLabel");
            }
            public static Key K([Context("dsCultureInfoLabel")] string s) {
                return Instance.BuildKey(s);
            }
        }
        #endregion
    }
    #endregion
}
