/*
 * Provides a strongly typed DataSet over a single License table, linked to a schema description
 * and a path builder for the DBI layer. SchemaClass is a process-wide singleton that lists the
 * table and its columns. The nested table and row classes read and write values through those
 * schema columns. PathClass builds reusable path objects from that schema, so SchemaClass.Instance
 * is always created before PathClass.Instance uses it. Accessor objects (V, T, DT, F) are built on
 * first use and cleared when the collection they were read from changes, so the next access looks
 * them up again by name.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database
{
	using System;
	using System.ComponentModel;
	using System.Data;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.XAF.Database.Layout;

	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[global::System.Serializable]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
    [Invariant]
    public class dsLicense_1_1_4_2 : XAFDataSet {
        /// <summary>
        /// Cached dataset-level accessor; cleared by the DataVariables handler in CommonCTOR.
        /// </summary>
        private VAccessor _V;
        public VAccessor V { get { if (_V == null) _V = new VAccessor(this); return _V; } }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Invariant]
        public class LicenseDataTable : DBIDataTable {
            /// <summary>
            /// Column accessor cache for this table; cleared whenever Columns changes, because
            /// FAccessor holds column references looked up by name.
            /// </summary>
            private FAccessor _F;
            /// <summary>
            /// internal constructor called only by dsClass.
            /// </summary>
            internal LicenseDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s)
            {
                // The schema table creates this table's columns before the change handler is
                // hooked, so those initial additions do not trigger it; _F is still null at that
                // point anyway.
                tableSchema.InitColumns(this);
                Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            
            /// <summary>
            /// Built on first use from the current Columns; a column name missing from Columns
            /// leaves the matching FAccessor field null.
            /// </summary>
            internal FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

            /// <summary>
            /// Overridden so DataTable cloning produces a LicenseDataTable with the same schema
            /// table and server rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new LicenseDataTable(Schema, Server);
            }

            [Browsable(false)]
            public int Count {
                // Same as Rows.Count, so rows marked Deleted but not yet accepted are still
                // counted.
                get {
                    return this.Rows.Count;
                }
            }
            
            public LicenseRow this[int index] {
                get {
                    // The cast holds for rows this table created, because NewRowFromBuilder always
                    // builds LicenseRow instances.
                    return ((LicenseRow)(this.Rows[index]));
                }
            }
            public void AddLicenseRow(LicenseRow row) {
                this.Rows.Add(row);
            }

            public LicenseRow AddNewLicenseRow() {
                // Requires the table to belong to a DBDataSet; the row is created by that
                // dataset's DB from the static License schema table, and the result is cast back
                // to LicenseRow.
                return ((LicenseRow)(((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet,dsLicense_1_1_4_2.Schema.T.License)));
            }
			
			/// <summary>
			/// Makes NewRow and the other row factories of DataTable return LicenseRow, which the
			/// typed indexer and accessors depend on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new LicenseRow(builder);
			}
			
			protected override System.Type GetRowType() {
				return typeof(LicenseRow);
			}

			public void RemoveLicenseRow(LicenseRow row) {
                this.Rows.Remove(row);
            }
			
			/// <summary>
			/// Resolves each column once by name and casts it to DBIDataColumn, so row accessors
			/// can index columns without repeated lookups.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id, License, ApplicationID, Expiry, ExpiryModel, LicenseCount, LicenseModel, LicenseID;
                public FAccessor(LicenseDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.License = (DBIDataColumn)t.Columns["License"];
                    this.ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
                    this.Expiry = (DBIDataColumn)t.Columns["Expiry"];
                    this.ExpiryModel = (DBIDataColumn)t.Columns["ExpiryModel"];
                    this.LicenseCount = (DBIDataColumn)t.Columns["LicenseCount"];
                    this.LicenseModel = (DBIDataColumn)t.Columns["LicenseModel"];
                    this.LicenseID = (DBIDataColumn)t.Columns["LicenseID"];
                }
			}
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [Invariant]
        public class LicenseRow : System.Data.DataRow {
            /// <summary>
            /// Per-row accessor cache; it also caches the owning table, read when the accessor is
            /// first built.
            /// </summary>
            private FAccessor _F;
            public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }

            internal LicenseRow(DataRowBuilder rb) : base(rb) {}
            
            [Invariant]
            public class FAccessor {
                private readonly LicenseDataTable this_table;
                private readonly LicenseRow this_row;
                public FAccessor(LicenseRow this_row) {
                    // Captures Table when the accessor is created; the cast requires the row to
                    // come from a LicenseDataTable.
                    this_table = (LicenseDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// Read-only here: there is no setter, so Id cannot be changed through this
                /// accessor.
                /// </summary>
                public System.Guid Id {
                    get {
                        // The stored value is read through the table's column, converted by the
                        // schema column's EffectiveType to the requested CLR type, then unboxed;
                        // the other getters follow the same pattern.
                        return (System.Guid)dsLicense_1_1_4_2.Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(
                                        this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public string License {
                    get {
                        return (string)dsLicense_1_1_4_2.Schema.T.License.F.License.EffectiveType.GenericAsNativeType(
                                        this_table.F.License[this_row], typeof(string));
                    }
                    set {
                        // Setters store the given value as is through the column indexer; no
                        // conversion is done on write.
                        this_table.F.License[this_row] = value;
                    }
                }
                public int ApplicationID {
                    get {
                        return (int)dsLicense_1_1_4_2.Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(
                                        this_table.F.ApplicationID[this_row], typeof(int));
                    }
                    set {
                        this_table.F.ApplicationID[this_row] = value;
                    }
                }
                public Nullable<System.DateTime> Expiry {
                    get {
                        // Unlike the non-nullable getters, a null result from the conversion
                        // becomes a null DateTime? here instead of failing on unboxing.
                        return (Nullable<System.DateTime>)dsLicense_1_1_4_2.Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(
                                        this_table.F.Expiry[this_row], typeof(Nullable<System.DateTime>));
                    }
                    set {
						this_table.F.Expiry[this_row] = value;
                    }
                }
                public short ExpiryModel {
                    get {
                        return (short)dsLicense_1_1_4_2.Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(
                                        this_table.F.ExpiryModel[this_row], typeof(short));
                    }
                    set {
                        this_table.F.ExpiryModel[this_row] = value;
                    }
                }
                public long LicenseCount {
                    get {
                        return (long)dsLicense_1_1_4_2.Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(
                                        this_table.F.LicenseCount[this_row], typeof(long));
                    }
                    set {
						this_table.F.LicenseCount[this_row] = value;
                    }
                }
                public short LicenseModel {
                    get {
                        return (short)dsLicense_1_1_4_2.Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(
                                        this_table.F.LicenseModel[this_row], typeof(short));
                    }
                    set {
						this_table.F.LicenseModel[this_row] = value;
                    }
                }
                public long LicenseID {
                    get {
                        return (long)dsLicense_1_1_4_2.Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(
                                        this_table.F.LicenseID[this_row], typeof(long));
                    }
                    set {
						this_table.F.LicenseID[this_row] = value;
                    }
                }
            }
        }


        /// <summary>
        ///Represents a interactively defined subclass of the strongly named DataSet class.
        ///When DBI objects are used, instances of this class _must_ be used since the generic DBIDataSet lacks the Schema and Path components.
        ///</summary>
        [System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
        public dsLicense_1_1_4_2() {
            // Marking the constructor obsolete with the error flag stops direct calls at compile
            // time; reflection-based callers still reach it.
            CommonCTOR();
        }
        
        internal void CommonCTOR() {
            // InitClass runs before the handlers are hooked, so setting up the class does not
            // clear any accessor caches.
            InitClass();

            // Hook DataSet event handlers to clear accessors
            this.Tables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _T = null; _DT = null; };
            // V does not depend on Tables, so only a change to DataVariables clears it.
            this.DataVariables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _V = null; };
        }
        
        /// <summary>
		/// If this DataSet instance contains Server-data for a DBI implementation, 
        /// it is illegal to create one of these without specifying the server data
		/// </summary>
		public dsLicense_1_1_4_2(XAFClient db) : base(Schema, db) { CommonCTOR(); }

        /// <summary>
        /// Like the XAFClient overload, passes the shared static Schema to the base class, so every
        /// instance uses the same schema object.
        /// </summary>
        public dsLicense_1_1_4_2(IServer server) : base(Schema, server) { CommonCTOR(); }

        protected override /* abstract */ void InitClass() {
			this.DataSetName = "dsLicense_1_1_4_2";
			this.Prefix = "";
            // With this false, the DataSet does not check unique or foreign key constraints as
            // rows change.
            this.EnforceConstraints = false;
            // DataSetName and Prefix are set first so they are already in place when the base
            // setup runs.
            base.InitClass();
        }
        
        /// <summary>
        /// Shared by every instance of this dataset; Path is declared after it, and PathClass reads
        /// SchemaClass.Instance when it is built.
        /// </summary>
        public static readonly SchemaClass Schema = SchemaClass.Instance;
        public static readonly PathClass Path = PathClass.Instance;

        private TAccessor _T;
        /// <summary>
        /// Reads the table named "License"; gives null if that table is missing, and an invalid
        /// cast if it has another type.
        /// </summary>
        public TAccessor T { get { if (_T == null) _T = new TAccessor(this); return _T; } }
        
        private DTAccessor _DT;
        /// <summary>
        /// Same table class, but looked up under the name "_DLicense"; cleared together with T when
        /// Tables changes.
        /// </summary>
        public DTAccessor DT { get { if (_DT == null) _DT = new DTAccessor(this); return _DT; } }

		/// <summary>
		/// Returns false so serializers that follow the ShouldSerialize naming pattern skip a
		/// License member.
		/// </summary>
		private bool ShouldSerializeLicense() {
			return false;
		}

        [Invariant]
        public class VAccessor {
            /// <summary>
            /// Has no members; the dataset argument is accepted but not stored.
            /// </summary>
            public VAccessor(dsLicense_1_1_4_2 this_dataset) { }
        }

        public class TAccessor {
            public readonly LicenseDataTable License;
            public TAccessor(dsLicense_1_1_4_2 this_dataset) {
				// The value is read once at construction; a later table change reaches callers
				// only because the dataset then drops this accessor.
				this.License = (LicenseDataTable)((DataSet)this_dataset).Tables["License"];
            }
        }
        public class DTAccessor {
            public readonly LicenseDataTable License;
            public DTAccessor(dsLicense_1_1_4_2 this_dataset) {
                this.License = (LicenseDataTable)((DataSet)this_dataset).Tables["_DLicense"];
            }
        }
        
        /// <summary>
        ///Represents the struct of tables defined in the *.xafdb (SchemaClass.Instance).
        ///</summary>
        [Invariant]
		public class SchemaClass : DBI_Database {
            /// <summary>
            /// Created during static initialization; the private constructor means this is the only
            /// SchemaClass instance.
            /// </summary>
            public static readonly SchemaClass Instance = new SchemaClass();
			private DBI_License __License;

			private SchemaClass() : base() {
				// TAccessor only stores a reference to the schema and reads __License on each
				// access, so building it before __License is set is harmless.
				this._T = new TAccessor(this);
				this.vstruct = new VAccessor(this);
				this.__License = new DBI_License();
				// The table is added before CompleteDBI runs, so that step finds it in Tables.
				Tables.Add(this.__License);
                // Passes the executing assembly, the location of the embedded schema description
                // and the dataset type to the base setup.
                base.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(),@"manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsLicense_1_1_4_2.xafdb",typeof(dsLicense_1_1_4_2));
			}

			public TAccessor T { get { return _T; } }
			public VAccessor V { get { return vstruct; } }
			
			public class DBI_License : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __License;
				private DBI_Column __ApplicationID;
				private DBI_Column __Expiry;
				private DBI_Column __ExpiryModel;
				private DBI_Column __LicenseCount;
				private DBI_Column __LicenseModel;
				private DBI_Column __LicenseID;

				internal DBI_License() : base("License",
			        delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, IServer s) { 
                        return new dsLicense_1_1_4_2.LicenseDataTable(tableSchema,s); 
                        }) {}
				/// <summary>
				/// Fills the column fields by name and then builds F; until this runs, F is a
				/// default struct whose null table reference makes every property throw.
				/// </summary>
				public override void SetupVariables() {
						this.__Id = this.Columns["Id"];
						this.__License = this.Columns["License"];
						this.__ApplicationID = this.Columns["ApplicationID"];
						this.__Expiry = this.Columns["Expiry"];
						this.__ExpiryModel = this.Columns["ExpiryModel"];
						this.__LicenseCount = this.Columns["LicenseCount"];
						this.__LicenseModel = this.Columns["LicenseModel"];
						this.__LicenseID = this.Columns["LicenseID"];
					// F is created only after all column fields are assigned; the struct reads
					// those fields on each access, so it follows later reassignments too.
					this.F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_License this_table;
					/// <summary>
					/// Holds only the table reference; each property returns that table's current
					/// column field.
					/// </summary>
					public FAccessor(DBI_License this_table) { this.this_table = this_table; }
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
					public DBI_Column LicenseID {
						get {
							return this_table.__LicenseID;
						}
					}
				}
			}
			
			private TAccessor _T;
			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) { this.this_schema = this_schema; }
				public DBI_License License {
					get {
						// Accesses the private field of the schema through its stored reference,
						// so the value reflects any reassignment.
						return this_schema.__License;
					}
				}
			}
			
			private VAccessor vstruct;
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) { this.this_schema = this_schema; }
			}
		}
		
		/// <summary>
		/// The class that easily permits construction of a PathTo... for all tables in the database (Path is an instance of this).
		/// </summary>
		[Invariant]
		public class PathClass {
			/// <summary>
			/// Built on first use of PathClass; the field initializer below runs before the
			/// constructor body, so __pLicense already exists when T is set.
			/// </summary>
			public static readonly PathClass Instance = new PathClass();
			private PathClass() {
				this.T = new TAccessor(this);
			}
			/// <summary>
			/// A single root path for the License table, shared by every caller of Path.T.License
			/// along with its cached field paths.
			/// </summary>
			private PathToLicenseRow __pLicense = new PathToLicenseRow(SchemaClass.Instance.T.License);
			public readonly TAccessor T;
			
			/// <summary>
			/// Path to row from the table License
			/// </summary>
			[Invariant]
			public class PathToLicenseRow : DBI_PathToRow {
				/// <summary>
				/// Three constructors let the base class build the path from a table and column
				/// list, a table alone, or an existing row path.
				/// </summary>
				internal PathToLicenseRow(DBI_Table t, DBI_Column[] cols) : base(t, cols) {}
				internal PathToLicenseRow(DBI_Table t) : base(t) {}
				internal PathToLicenseRow(DBI_PathToRow p) : base(p) {}
				public FAccessor F { get { if (_F == null) _F = new FAccessor(this); return _F; } }
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _License;
				private PathToField _ApplicationID;
				private PathToField _Expiry;
				private PathToField _ExpiryModel;
				private PathToField _LicenseCount;
				private PathToField _LicenseModel;
				private PathToField _LicenseID;

				[Invariant]
				public class FAccessor {
					private readonly PathToLicenseRow _BasePath;
                    public FAccessor(PathToLicenseRow basePath) {
                        this._BasePath = basePath;
					}
					public PathToField Id {
						get {
							// The field path is cached on the owning path rather than on this
							// accessor, so repeated calls return the same PathToField instance.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.Id);
							return _BasePath._Id; 
						}
					}
					public PathToField License {
						get {
							if (_BasePath._License == null)
								_BasePath._License = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.License);
							return _BasePath._License; 
						}
					}
					public PathToField ApplicationID {
						get {
							if (_BasePath._ApplicationID == null)
								_BasePath._ApplicationID = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.ApplicationID);
							return _BasePath._ApplicationID; 
						}
					}
					public PathToField Expiry {
						get {
							if (_BasePath._Expiry == null)
								_BasePath._Expiry = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.Expiry);
							return _BasePath._Expiry; 
						}
					}
					public PathToField ExpiryModel {
						get {
							if (_BasePath._ExpiryModel == null)
								_BasePath._ExpiryModel = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.ExpiryModel);
							return _BasePath._ExpiryModel; 
						}
					}
					public PathToField LicenseCount {
						get {
							if (_BasePath._LicenseCount == null)
								_BasePath._LicenseCount = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.LicenseCount);
							return _BasePath._LicenseCount; 
						}
					}
					public PathToField LicenseModel {
						get {
							if (_BasePath._LicenseModel == null)
								_BasePath._LicenseModel = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.LicenseModel);
							return _BasePath._LicenseModel; 
						}
					}
					public PathToField LicenseID {
						get {
							if (_BasePath._LicenseID == null)
								_BasePath._LicenseID = new PathToField(_BasePath, SchemaClass.Instance.T.License.F.LicenseID);
							return _BasePath._LicenseID; 
						}
					}
				}
			}
			
			/// <summary>
			/// Path to row from a linkage into the table License
			/// </summary>
			[Invariant]
			public class PathToLicenseLink : DBI_Path {
				internal PathToLicenseLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
				private LAccessor _L;
				/// <summary>
				/// Overridden so that rows reached through this link are typed as PathToLicenseRow,
				/// which the cast in PathToReferencedRow relies on.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) { 
					return new PathToLicenseRow(rootTableSchema, columns); 
				}
				/// <summary>
				/// Forwards to the referenced row's field accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X give the same path.
				/// </summary>
				public PathToLicenseRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public PathToLicenseRow PathToReferencedRow { get { return (PathToLicenseRow)base.PathToReferencedRow; } }
			}
			public class LinkToLicense {
				public LinkToLicense(DBI_Path referencing_path) {
					// Builds a row path through the linkage on the Id column; only Id and License
					// get such paths here.
					this.Id = new PathToLicenseRow(referencing_path.PathThroughLinkage(SchemaClass.Instance.T.License.F.Id));
					this.License = new PathToLicenseRow(referencing_path.PathThroughLinkage(SchemaClass.Instance.T.License.F.License));
				}
				public readonly PathToLicenseRow Id;
				public readonly PathToLicenseRow License;
			}
			/// <summary>
            /// Path to a field inside a row
			/// </summary>
            public class PathToField : DBI_Path {
                /// <summary>
                /// A field path under a row path for one column; its L accessor gives links reached
                /// from that field.
                /// </summary>
                internal PathToField(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) { }
                public LAccessor L { get { if (_L == null) _L = new LAccessor(this); return _L; } }
                private LAccessor _L;
				/// <summary>
				/// Marked obsolete with the error flag so any use on a field path fails to compile;
				/// the getter itself returns null.
				/// </summary>
				[Obsolete("This field is not a linkage field", true)]
                public PathToField PathToReferencedRow { get { return null; } }
            }
			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) { this.this_path = this_path; }
				/// <summary>
				/// Returns the shared root path instead of creating a new one on each call.
				/// </summary>
				public PathToLicenseRow License { get { return this_path.__pLicense; } }
			
            }
            /// <summary>
            /// Table path accessor base class with NO fields or links, ONLY for those "levels" (nested L sub-structs)
            /// where no sub-elements can have PathTo_ values.
            /// </summary>
            public class LAccessorBase {
                protected readonly DBI_Path BasePath;
                protected LAccessorBase(DBI_Path basePath) { this.BasePath = basePath; }
                /// <summary>
                /// Cache for the link builder; it is protected so the derived LAccessor can fill it
                /// on first use.
                /// </summary>
                protected LinkToLicense _License;
            }
            /// <summary>
            /// Table path accessor class for PathTo_... for accessing the sub-fields of a df within the LAccessor sub-struct
            /// </summary>
            public class LAccessor : LAccessorBase {
                public LAccessor(DBI_Path this_path) : base (this_path) { }
                /// <summary>
                /// Built once per accessor from the stored base path and reused afterwards.
                /// </summary>
                public LinkToLicense License { get { if (_License == null) _License = new LinkToLicense(BasePath); return _License; } }
            }
        }
        /// <summary>
        ///Representation of key to internal LabelXL strings for dsLicense_1_1_4_2 for Translation strings.
        ///Represents keys in the corresponding Schema object.
        ///</summary>
        public class LabelKeyBuilder : GeneralKeyBuilder {
            private LabelKeyBuilder() { }
            private static LabelKeyBuilder Instance = new LabelKeyBuilder();
            /// <summary>
            /// Every key built here uses the "dsMBLabel" context.
            /// </summary>
            protected override ContextReference GetContext() { return ContextReference.New("dsMBLabel"); }
            /// <summary>
            /// Static entry point that delegates to the private singleton, so callers never create
            /// a builder themselves.
            /// </summary>
            public static Key K([Context("dsMBLabel")]string s) { return Instance.BuildKey(s); }
        }
    }
}
