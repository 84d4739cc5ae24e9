/*
 * Defines a typed dataset around a single table, PhysicalCount, with the columns ID,
 * StoreroomAssignmentID, Quantity and Cost. A static SchemaClass singleton describes the table and
 * its columns, and each dataset instance is built from that schema together with a client or a
 * server. Rows expose typed properties through a per-row accessor: it reads the raw value through
 * the table's column accessor and converts it with the schema column's effective type. PathClass
 * builds path objects from the same schema, so other code can name these fields and follow links
 * to them. Accessors are created lazily and cached; the cached table and column accessors are
 * cleared when the matching collections change.
 */
namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries.DBILibrary;
	using System.Data;
	using System;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.DBAccess;
	using System.ComponentModel;
	using Dalsavik.Libraries.Translation;

	[Serializable(), DesignerCategoryAttribute("code"), ToolboxItem(true), Invariant]
	public class dsPhysicalCount : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Reading this field starts SchemaClass's static initialisation. PathClass also reads
		/// SchemaClass.Instance when it initialises, so both singletons share one schema object.
		/// </summary>
		public readonly static Dalsavik.TelvaLix.Database.dsPhysicalCount.SchemaClass Schema = Dalsavik.TelvaLix.Database.dsPhysicalCount.SchemaClass.Instance;

		public readonly static Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass Path = Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.Instance;

		/// <summary>
		/// This cache is cleared by the DataVariables handler in CommonCTOR, so the next read of V
		/// builds a fresh accessor.
		/// </summary>
		private VAccessor _V;

		public VAccessor V {
			get {
				if (this._V == null)
					this._V = new VAccessor(this);
				return _V;
			}
		}

		[Invariant()]
		public class VAccessor {
			public VAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount this_dataset) {
			}
		}

		/// <summary>
		/// Every constructor calls this. InitClass runs first so the dataset name is set before the
		/// handlers are attached. The handlers drop the cached T and DT accessors, which look up
		/// tables by name, so they never keep pointing at a table that has been removed or
		/// replaced.
		/// </summary>
		internal void CommonCTOR() {
			this.InitClass();
			this.Tables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_T = null;
				_DT = null;
			};
			DataVariables.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_V = null;
			};
		}

		/// <summary>
		/// Because the Obsolete error flag is set, any call to this constructor in source code is a
		/// compile error, but reflection can still call it. It passes no schema to the base class.
		/// </summary>
		[System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsPhysicalCount()
			: base() {
			this.CommonCTOR();
		}

		/// <summary>
		/// Passes the shared schema singleton, so every instance describes the same table layout.
		/// </summary>
		public dsPhysicalCount(XAFClient db)
			: base(dsPhysicalCount.Schema, db) {
			this.CommonCTOR();
		}

		public dsPhysicalCount(IServer server)
			: base(Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema, server) {
			this.CommonCTOR();
		}

		/// <summary>
		/// The name, prefix and constraint setting are applied before base.InitClass runs. With
		/// EnforceConstraints false, ADO.NET does not check constraints while rows are loaded or
		/// changed.
		/// </summary>
		protected override void InitClass() {
			this.DataSetName = "dsPhysicalCount";
			this.Prefix = "";
			this.EnforceConstraints = false;
			base.InitClass();
		}

		/// <summary>
		/// By the designer's ShouldSerialize naming convention, returning false tells designer
		/// serialization to skip the PhysicalCount member.
		/// </summary>
		private bool ShouldSerializePhysicalCount() {
			return false;
		}

		private TAccessor _T;

		public TAccessor T {
			get {
				if (this._T == null)
					this._T = new TAccessor(this);
				return _T;
			}
		}

		public class TAccessor {
			public readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable PhysicalCount;

			public TAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount this_dataset) {
				// DataTableCollection's string indexer returns null for a missing name, so this
				// field is null if no PhysicalCount table exists when the accessor is built.
				this.PhysicalCount = (Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable)this_dataset.Tables["PhysicalCount"];
			}
		}

		private DTAccessor _DT;

		public DTAccessor DT {
			get {
				if (this._DT == null)
					this._DT = new DTAccessor(this);
				return _DT;
			}
		}

		public class DTAccessor {
			public readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable PhysicalCount;

			public DTAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount this_dataset) {
				// Looks up a table named "_DPhysicalCount" rather than "PhysicalCount", so T and
				// DT can hold different table instances of the same type. The field is null if
				// that table is absent.
				this.PhysicalCount = (Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable)this_dataset.Tables["_DPhysicalCount"];
			}
		}

		[Invariant]
		public class PhysicalCountDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow this[int index] {
				get {
					// Rows are created as PhysicalCountRow by NewRowFromBuilder, so this cast
					// holds. An out-of-range index throws from the row collection.
					return (Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow)this.Rows[index];
				}
			}

			public void AddPhysicalCountRow(Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow row) {
				this.Rows.Add(row);
			}

			public Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow AddNewPhysicalCountRow() {
				// Row creation is passed to the dataset's DB object, together with the schema's
				// PhysicalCount table. The table must belong to a DBDataSet: with no dataset, the
				// null cast makes the DB access throw, and with another dataset type, the cast
				// itself throws.
				return (Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow)((DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)this.DataSet, Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount);
			}

			override protected System.Data.DataTable CreateInstance() {
				// ADO.NET calls this when it clones the table. It creates the same subtype with
				// the same schema and server, so the clone keeps typed rows.
				return new PhysicalCountDataTable(this.Schema, this.Server);
			}

			override protected System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// This override makes every new row a PhysicalCountRow, which the indexer and
				// AddNewPhysicalCountRow rely on when they cast.
				return new PhysicalCountRow(builder);
			}

			override protected System.Type GetRowType() {
				return typeof(Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow);
			}

			public void RemovePhysicalCountRow(Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The handler in the constructor clears this cache whenever the column set changes,
			/// because FAccessor stores column references looked up by name.
			/// </summary>
			private FAccessor _F;

			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return _F;
				}
			}

			internal PhysicalCountDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the handler is attached, so adding
				// these initial columns does not trigger the reset.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null;
				};
			}

			internal class FAccessor {
				public readonly DBIDataColumn ID;
				public readonly DBIDataColumn StoreroomAssignmentID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Cost;

				public FAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable t) {
					// DataColumnCollection's string indexer returns null for a missing name, so a
					// column that is absent leaves its field null instead of throwing here.
					ID = (DBIDataColumn)t.Columns["ID"];
					StoreroomAssignmentID = (DBIDataColumn)t.Columns["StoreroomAssignmentID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
					Cost = (DBIDataColumn)t.Columns["Cost"];
				}
			}
		}

		[Invariant()]
		public class PhysicalCountRow : System.Data.DataRow {
			internal PhysicalCountRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// This cache is never reset. It holds the table the row belonged to when F was first
			/// read.
			/// </summary>
			private FAccessor _F;

			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return _F;
				}
			}

			[Invariant()]
			public class FAccessor {
				private readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable this_table;
				private readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow this_row;

				public FAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountRow this_row) {
					this.this_table = (Dalsavik.TelvaLix.Database.dsPhysicalCount.PhysicalCountDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid ID {
					get {
						// Reads the raw cell through the table's cached column accessor, then
						// converts it with the schema column's effective type to the requested CLR
						// type before the cast.
						return (System.Guid)Schema.T.PhysicalCount.F.ID.EffectiveType.GenericAsNativeType(this_table.F.ID[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// ID and StoreroomAssignmentID have getters only, so these two columns can be read
				/// through this accessor but not written.
				/// </summary>
				public object StoreroomAssignmentID {
					get {
						return (object)Schema.T.PhysicalCount.F.StoreroomAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.StoreroomAssignmentID[this_row], typeof(object));
					}
				}

				public System.Nullable<int> Quantity {
					get {
						return (System.Nullable<int>)Schema.T.PhysicalCount.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<int>));
					}
					set {
						// The setter stores the value directly, with no conversion. Reading it
						// back converts it again, so setting 5 gives 5, and setting null stores
						// null.
						this_table.F.Quantity[this_row] = value;
					}
				}

				public System.Nullable<decimal> Cost {
					get {
						return (System.Nullable<decimal>)Schema.T.PhysicalCount.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(System.Nullable<decimal>));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
			}
		}

		[Invariant()]
		public class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			/// <summary>
			/// Created during static initialisation. The constructor is private, so this is the
			/// only instance.
			/// </summary>
			public readonly static Dalsavik.TelvaLix.Database.dsPhysicalCount.SchemaClass Instance = new SchemaClass();

			private DBI_PhysicalCount __PhysicalCount;

			private TAccessor _T;

			public TAccessor T {
				get {
					return _T;
				}
			}

			private VAccessor vstruct;

			public VAccessor V {
				get {
					return vstruct;
				}
			}

			/// <summary>
			/// The order matters. The accessor structs wrap this object, the table definition is
			/// added to Tables, and only then does CompleteDBI receive the assembly, the resource
			/// reference and the dataset type.
			/// </summary>
			private SchemaClass()
				: base() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__PhysicalCount = new DBI_PhysicalCount();
				this.Tables.Add(__PhysicalCount);
				this.CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Client/PhysicalCounts/dsPhysicalCount.xafdb", typeof(Dalsavik.TelvaLix.Database.dsPhysicalCount));
			}

			public class DBI_PhysicalCount : DBI_Table {
				[Invariant()]
				public struct FAccessor {
					private DBI_PhysicalCount this_table;

					public FAccessor(DBI_PhysicalCount this_table) {
						this.this_table = this_table;
					}

					public DBI_Column ID {
						get {
							return this_table.__ID;
						}
					}

					public DBI_Column StoreroomAssignmentID {
						get {
							return this_table.__StoreroomAssignmentID;
						}
					}

					public DBI_Column Quantity {
						get {
							return this_table.__Quantity;
						}
					}

					public DBI_Column Cost {
						get {
							return this_table.__Cost;
						}
					}
				}

				/// <summary>
				/// Until SetupVariables assigns this field, F is a default struct whose table
				/// reference is null, so reading any of its columns throws.
				/// </summary>
				public FAccessor F;

				private DBI_Column __ID;

				private DBI_Column __StoreroomAssignmentID;

				private DBI_Column __Quantity;

				private DBI_Column __Cost;

				/// <summary>
				/// Looks up each column by name, then wraps this table. FAccessor reads these
				/// fields each time it is accessed, so later assignments are visible through it.
				/// </summary>
				public override void SetupVariables() {
					__ID = this.Columns["ID"];
					__StoreroomAssignmentID = this.Columns["StoreroomAssignmentID"];
					__Quantity = this.Columns["Quantity"];
					__Cost = this.Columns["Cost"];
					this.F = new FAccessor(this);
				}

				internal DBI_PhysicalCount()
					: base("PhysicalCount", delegate(DBI_Table tableSchema, IServer s) { return new PhysicalCountDataTable(tableSchema, s); }) {
				}
			}

			public struct TAccessor {
				private SchemaClass this_schema;

				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}

				public DBI_PhysicalCount PhysicalCount {
					get {
						return this_schema.__PhysicalCount;
					}
				}
			}

			public struct VAccessor {
				private SchemaClass this_schema;

				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
		}

		[Invariant()]
		public class PathClass {
			public readonly PathClass.TAccessor T;

			/// <summary>
			/// Instance field initialisers run before the constructor, so this path exists before T
			/// wraps it. Reading SchemaClass.Instance here triggers the schema singleton's
			/// initialisation.
			/// </summary>
			private PathToPhysicalCountRow __pPhysicalCount = new PathToPhysicalCountRow(Dalsavik.TelvaLix.Database.dsPhysicalCount.SchemaClass.Instance.T.PhysicalCount);

			public static readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass Instance = new PathClass();

			private PathClass() {
				this.T = new TAccessor(this);
			}

			public struct TAccessor {
				private PathClass this_path;

				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}

				public PathToPhysicalCountRow PhysicalCount {
					get {
						return this_path.__pPhysicalCount;
					}
				}
			}

			[Invariant()]
			public class PathToPhysicalCountRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private FAccessor _F;

				public FAccessor F {
					get {
						if (this._F == null)
							this._F = new FAccessor(this);
						return _F;
					}
				}

				[Invariant()]
				public class FAccessor {
					private readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToPhysicalCountRow _BasePath;

					public FAccessor(Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToPhysicalCountRow basePath) {
						_BasePath = basePath;
					}

					public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField ID {
						get {
							if (_BasePath._ID == null)
								_BasePath._ID = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount.F.ID);
							return _BasePath._ID;
						}
					}

					public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField StoreroomAssignmentID {
						get {
							if (_BasePath._StoreroomAssignmentID == null)
								_BasePath._StoreroomAssignmentID = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount.F.StoreroomAssignmentID);
							return _BasePath._StoreroomAssignmentID;
						}
					}

					public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount.F.Quantity);
							return _BasePath._Quantity;
						}
					}

					public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField Cost {
						get {
							if (_BasePath._Cost == null)
								_BasePath._Cost = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToField(_BasePath, Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount.F.Cost);
							return _BasePath._Cost;
						}
					}
				}

				private dsPhysicalCount.PathClass.PathToField _ID;

				private dsPhysicalCount.PathClass.PathToField _StoreroomAssignmentID;

				private dsPhysicalCount.PathClass.PathToField _Quantity;

				private dsPhysicalCount.PathClass.PathToField _Cost;

				internal PathToPhysicalCountRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}

				internal PathToPhysicalCountRow(DBI_Table t)
					: base(t) {
				}

				internal PathToPhysicalCountRow(DBI_PathToRow p)
					: base(p) {
				}
			}

			[Invariant()]
			public class PathToPhysicalCountLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;

				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return _L;
					}
				}

				public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToPhysicalCountRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}

				public new dsPhysicalCount.PathClass.PathToPhysicalCountRow PathToReferencedRow {
					get {
						// This cast holds because NewPathToRow below makes the base class build a
						// PathToPhysicalCountRow.
						return (dsPhysicalCount.PathClass.PathToPhysicalCountRow)base.PathToReferencedRow;
					}
				}

				internal PathToPhysicalCountLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}

				override protected Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToPhysicalCountRow(rootTableSchema, columns);
				}
			}

			public class LinkToPhysicalCount {
				public readonly Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToPhysicalCountRow ID;

				public LinkToPhysicalCount(DBI_Path referencing_path) {
					// Extends the referencing path through the schema's ID column and wraps the
					// result as a typed row path.
					this.ID = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.PathToPhysicalCountRow(referencing_path.PathThroughLinkage(Dalsavik.TelvaLix.Database.dsPhysicalCount.Schema.T.PhysicalCount.F.ID));
				}
			}

			public class PathToField : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private LAccessor _L;

				public LAccessor L {
					get {
						if (this._L == null)
							this._L = new LAccessor(this);
						return _L;
					}
				}

				[System.Obsolete("This field is not a linkage field", true)]
				public new dsPhysicalCount.PathClass.PathToField PathToReferencedRow {
					get {
						return null;
					}
				}

				internal PathToField(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c) {
				}
			}

			public class LAccessorBase {
				protected readonly Dalsavik.Libraries.DBILibrary.DBI_Path BasePath;

				/// <summary>
				/// Each LAccessor fills this cache on first access to PhysicalCount, so repeated
				/// reads share one link object.
				/// </summary>
				protected Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.LinkToPhysicalCount _PhysicalCount;

				protected LAccessorBase(Dalsavik.Libraries.DBILibrary.DBI_Path basePath) {
					this.BasePath = basePath;
				}
			}

			public class LAccessor : LAccessorBase {
				public LAccessor(Dalsavik.Libraries.DBILibrary.DBI_Path this_path)
					: base(this_path) {
				}

				public Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.LinkToPhysicalCount PhysicalCount {
					get {
						if (this._PhysicalCount == null)
							this._PhysicalCount = new Dalsavik.TelvaLix.Database.dsPhysicalCount.PathClass.LinkToPhysicalCount(BasePath);
						return _PhysicalCount;
					}
				}
			}
		}

		public class LabelKeyBuilder : GeneralKeyBuilder {
			/// <summary>
			/// The constructor is private, so K always builds keys with this single instance and
			/// the context that GetContext returns.
			/// </summary>
			static readonly private LabelKeyBuilder Instance = new LabelKeyBuilder();

			private LabelKeyBuilder()
				: base() {
			}

			override protected ContextReference GetContext() {
				return ContextReference.New("");
			}
			public static Key K([global::Dalsavik.Libraries.Translation.Context("")] string s) {
				return Instance.BuildKey(s);
			}
		}
	}
}
