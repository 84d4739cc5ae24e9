using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Extension of XAF.Database for the DBI. Also, inheritable schema.
	/// </summary>
	[Invariant]
	public class DBI_Database : XAF.Database.Layout.Database {
		#region -- added Collections and objects
		public readonly TableCollection Tables;
		public readonly VariableCollection Variables;
		#endregion

		private IValueEncoderProvider pVariableEncoderProviderObject;
		/// <summary>
		/// Construct an implementation of The DBI.
		/// </summary>
		public DBI_Database() {
			// The wrappers share the base collections, so tables and variables added through
			// either view appear in both.
			Tables = new TableCollection(base.Tables);
			Variables = new VariableCollection(base.Variables);
			// Until CompleteDBIForSchemaOperations runs, the schema as loaded is this object
			// itself; that call repoints it to the schema that was merged in.
			pSchemaAsLoaded = this;
		}

		/// <summary>
		/// This provides access to a version of the database as loaded from XML without any
		/// non-XML-based (code generated) extensions of any sort, used as an image of a database on
		/// a server.
		/// </summary>
		public DBI_Database SchemaAsLoaded { get { return pSchemaAsLoaded; } }

		// pSchemaAsLoaded will point to a different DBI_Database after calls to CompleteDBIForSchemaOperations(DBI_Database, ...)
		private DBI_Database pSchemaAsLoaded;
		// This will be non-null if and only if we have a custom generated DataSet used to access the data.
		private System.Type pCustomDataSetClass;
		/// <summary>
		/// The custom generated DataSet class given to CompleteDBI, if any.
		/// </summary>
		public System.Type CustomDataSetClass { get { return pCustomDataSetClass; } }
		/// <summary>
		/// Add some additional recognized definitions for contracted SQL-only table extensions that might typically appear in
		/// custom tables.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="classname"></param>
		/// <returns></returns>
		public override XAF.Database.Layout.ExtensionObject CreateExtensionObject(string name, string classname) {
			// Only these three class names get DBI-specific objects; any other name falls through
			// to the base factory.
			if (classname == "trigger")
				return new DBI_Trigger(name);
			else if (classname == "function")
				return new DBI_Function(name);
			else if (classname == "procedure")
				return new DBI_Procedure(name);
			else
				return base.CreateExtensionObject(name, classname);
		}
		/// <summary>
		/// Called when this database is instantiated by reading in external schema. This is really a factory that allows the caller to override this method and create its own version of the table.
		/// Do not invoke this method; it is invoked by the constructor of objects that contain a child TableCollection.
		/// </summary>
		/// <returns>the constructed Table</returns>
		public override XAF.Database.Layout.Table CreateTable(string tname) {
			// TableCreationReason is switched by CompleteDBIForSchemaOperations around each merge,
			// so the kind of table built depends on which service is being merged at the time.
			switch (TableCreationReason) {
			case TableCreationReasons.Disallow:
				// Once merging switches to Disallow, any table not already present makes the merge
				// fail instead of adding a table.
				throw new System.Exception(Strings.IFormat("Table '{0}' is in the XML declaration but not the custom generated DataSet", tname));
			case TableCreationReasons.Normal:
				return new DBI_Table(tname);
			case TableCreationReasons.ForDefaults:
				// Default tables are named with a two-character prefix ahead of the main table's
				// name; the prefix is stripped to find the main table, which must already exist.
				return new DBI_Table(tname, Tables[tname.Substring(2)]);
			case TableCreationReasons.ForVariables:
				// The variables table is remembered here so VariablesTable can return it after the
				// variables service has been merged.
				pVariablesTable = new DBI___Variables(tname);
				return VariablesTable;
			default:
				// Unreachable for the declared reasons; a new enum value would silently yield a
				// null table.
				return null;
			}
		}
		/// <summary>
		/// Called when this object is instantiated by reading in external schema. This is really a factory that allows the caller to override this method and create its own version of the object.
		/// Do not invoke this method; it is invoked by the constructor of objects that contain a child FieldCollection.
		/// </summary>
		/// <returns>the constructed DataObject</returns>
		public override XAF.Database.Layout.Field CreateVariable(string vname) {
			return new DBI_Variable(vname);
		}

		/// <summary>
		/// Called when this object is instantiated by reading in external schema. This is really a factory that allows the caller to override this method and create its ownversion of the object.
		/// Do not invoke this method; it is invoked by the constructor of objects that contain a child ConstraintCollection.
		/// </summary>
		/// <returns>the constructed ForeignConstraint</returns>
		public override ForeignConstraint CreateForeignConstraint(ConstraintCollection container, ForeignConstraint.LinkageTypes linkageType, ArrayList fields, UniqueConstraint uc) {
			return new DBI_Relation(container, linkageType, fields, uc);
		}
		/// <summary>
		/// Called when this object is instantiated by reading in external schema. This is really a factory that allows the caller to override this method and create its own version of the object.
		/// Do not invoke this method; it is invoked by the constructor of objects that contain a child FieldCollection.
		/// </summary>
		/// <returns>the constructed DataObject</returns>
		public override XAF.Database.Layout.Field CreateField(string fname) {
			return new DBI_Column(fname);
		}

		// A class that overrides loading of included XML files to ensure that included files contain a DBI_Database:
		// define that type and what to put in a fresh Database object if not.
		class XmlInputContext : XAF.Database.Layout.Database.XmlInputContext {
			public XmlInputContext(XmlResolver res)
				: base(res) {
			}
			public XmlInputContext(XAF.Database.Layout.Database.XmlInputContext outerContext)
				: base(outerContext) {
			}
			/// <summary>
			/// Databases pulled in through XML inclusion are built as DBI_Database, so DBI
			/// extensions and factories also apply to included files.
			/// </summary>
			public override XAF.Database.Layout.Database CreateDatabaseForInclusion() {
				return new DBI_Database();
			}
		}
		/// <summary>
		/// Outside of the XML context, we need one of these. Placed here because this is the least specific subclass.
		/// </summary>
		/// <param name="res"></param>
		/// <returns></returns>
		protected override XAF.Database.Layout.Database.XmlInputContext GetInitialInputContext(XmlResolver res) {
			return new XmlInputContext(res);
		}
		/// <summary>
		/// While parsing XML within a Database: needs to use a subclass of Database
		/// </summary>
		/// <param name="outerContext"></param>
		/// <returns></returns>
		protected override XAF.Database.Layout.Database.XmlInputContext GetInitialInputContext(XAF.Database.Layout.Database.XmlInputContext outerContext) {
			return new XmlInputContext(outerContext);
		}
		/// <summary>
		/// Supply Resolver Functionality for the resources of this assembly
		/// </summary>
		/// <returns></returns>
		public static void SetupResolver(ManifestXmlResolver res) {
			res.RegisterAssembly(Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Records the settings given via the SqlLockingPrincipal, SqlDefaultLockName, VariableStorageType and
		/// VariableEncoderProvider extensions. Each may be given only once.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="content"></param>
		/// <returns></returns>
		protected override void FromXmlExtension(string name, string content) {
			// Each recognized extension may appear once per loaded document; a second occurrence
			// throws rather than replacing the first value.
			if (name == GeneralKeyBuilder.I("SqlLockingPrincipal")) {
				if (SqlLockingPrincipal != null) {
					throw new GeneralException(GeneralKeyBuilder.T("<extension name=\"SqlLockingPrincipal\"> specified multiple times"));
				} else {
					SqlLockingPrincipal = content;
				}
			} else if (name == GeneralKeyBuilder.I("SqlDefaultLockName")) {
				if (SqlDefaultLockName != null) {
					throw new GeneralException(GeneralKeyBuilder.T("<extension name=\"SqlDefaultLockName\"> specified multiple times"));
				} else {
					SqlDefaultLockName = content;
				}
			} else if (name == GeneralKeyBuilder.I("VariableStorageType")) {
				if (VariableStorageType != null) {
					throw new GeneralException(GeneralKeyBuilder.T("<extension name=\"VariableStorageType\"> specified multiple times"));
				} else {
					try {
						// A bad type specification keeps its original exception, with context
						// naming the extension added before it is rethrown.
						VariableStorageType = new TypeInfoBuilder().FromText(content);
					} catch (System.Exception e) {
						Exception.AddContext(e, new MessageExceptionContext(GeneralKeyBuilder.T("<extension name=\"VariableStorageType\"> contains an invalid type specification")));
						throw;
					}
				}
			} else if (name == GeneralKeyBuilder.I("VariableEncoderProvider")) {
				if (VariableEncoderProvider != null) {
					throw new GeneralException(GeneralKeyBuilder.T("<extension name=\"VariableEncoderProvider\"> specified multiple times"));
				} else {
					VariableEncoderProvider = content;
				}
			}
		}
		/// <summary>
		/// This method is compiled in only in DEBUG builds; it computes values and throws nothing
		/// itself, so any failure comes from the members it reads.
		/// </summary>
		[Conditional("DEBUG")]
		void CheckSchema() {
			#region -- added logic that has the effect of an assertion.
			foreach (DBI_Value v in Variables) {
				CheckValue(v);
			}
			foreach (DBI_Table t in Tables) {
				// Find out what we need to check
				DBI_Column LinkageBaseColumn = null, LinkageOwnerColumn = null;
				foreach (DBI_Column c in t.Columns) {
					if (c.IsConstrained && c.LinkageType == DBI_Relation.LinkageTypes.Base && LinkageBaseColumn == null)
						LinkageBaseColumn = c;
				}
				// The owner linkage column is searched up the whole variant-base chain, while the
				// base linkage column is searched on this table only.
				for (DBI_Table tt = t; tt != null; tt = tt.VariantBaseTable) {
					foreach (DBI_Column c in tt.Columns) {
						if (c.IsConstrained && c.LinkageType == DBI_Relation.LinkageTypes.Owner && LinkageOwnerColumn == null)
							LinkageOwnerColumn = c;
					}
				}
				// Tables without SQL query text get the full checks; query-backed tables skip to
				// the plain type check on their columns.
				if (t.SqlQueryText == null) {
					if (t.DeleteMethod == DBI_Table.DeleteMethods.Hide) {
						DBI_Path hp = t.PathToHiddenColumn;
						if (hp.IsSimple) {
							if (t.ExternalId.Length > 0 && t.ExternalId[0].UConstrainedBy != null) {
								bool sawpk = false, sawreq = false;
								foreach (DBI_Column c in t.ExternalId) {
									if (c==hp.ReferencedColumn)
										sawpk = true;
									else if (c.LinkageType != DBI_Relation.LinkageTypes.Captive && c.LinkageType != DBI_Relation.LinkageTypes.Owner)
										sawreq = true;
								}
							}
						}
					}
					foreach (DBI_Column c in t.Columns)
						CheckValue(c);
					if (t.PathEquates != null) {
						foreach (DBI_Table.PathEquate p in t.PathEquates) {
							DBI_Path pp = p.Left;
							// Links are walked starting after the first one, so the first link's
							// column is never examined.
							while ((pp = pp.AllButFirstLink) != null) {
								DBI_Relation.LinkageTypes lt = pp.Column.LinkageType;
							}
							pp = p.Right;
							while ((pp = pp.AllButFirstLink) != null) {
								DBI_Relation.LinkageTypes lt = pp.Column.LinkageType;
							}
						}
					}
					continue;
				}
				foreach (DBI_Column c in t.Columns)
					CheckValueTypes(c);
			}
			#endregion
		}
		void CheckValue(DBI_Value v) {
			// Derived values are excluded from the type check.
			if (v.LinkageType != DBI_Relation.LinkageTypes.Derived) {
				CheckValueTypes(v);
			}
		}
		void CheckValueTypes(DBI_Value v) {
			if (!v.ReadType.SubtypeOf(v.EffectiveType)) {
				// A read type that is only wider than the declared type by allowing null is
				// tolerated.
				if (v.ReadType.SubtypeOf(v.EffectiveType.UnionCompatible(NullTypeInfo.Universe))) {
					// not really a problem
					if (v.Container.OwnerTable != null) {//e.g. it's a variable from a schema for something else
						string comment = v.Container.OwnerTable.Id.Name;
					}
				}
			}
		}

		#region -- added members-
		#region -- DBI_Database-specific Extensions

		/// <summary>
		/// The Variables DBI-defined intensional table (=Table without an instance table).
		/// </summary>
		[Invariant]
		public class DBI___Variables : DBI_Table {
			public FStruct F;
			DBI_Column __Name, __Value;
			internal DBI___Variables(string tname)
				: base(tname, delegate (DBI_Table variableTableSchema, IServer s) {
					// Never will be made physical. This just keeps the base class happy.
					return null;
				}) {
				// Set to false so the variables table is treated as more than a reference-only
				// table.
				RefOnly = false;
			}
			/// <summary>
			/// Used internally to find the Variable FFields in the Variable table.
			/// </summary>
			public override void SetupVariables() {
				__Name = Columns["Name"];
				__Value = Columns["Value"];
				F = new FStruct(this);
			}
			/// <summary>
			/// Gives typed access to the two fixed columns through the owning table, so the values
			/// reflect the latest SetupVariables call.
			/// </summary>
			public struct FStruct {
				DBI___Variables this_table;
				public FStruct(DBI___Variables this_table) {
					this.this_table = this_table;
				}
				public DBI_Column Name {
					get {
						return this_table.__Name;
					}
				}
				public DBI_Column Value {
					get {
						return this_table.__Value;
					}
				}
			}
		}
		/// <summary>
		/// A typed view over the base FieldCollection; entries are cast to DBI_Variable, which
		/// CreateVariable guarantees for entries built by the factory.
		/// </summary>
		public class VariableCollection {
			public DBI_Variable this[[Invariant] string name] {
				get {
					return (DBI_Variable)(InnerCollection[name]);
				}
			}
			public int Count {
				get {
					return InnerCollection.Count;
				}
			}
			public DBI_Variable Add([Invariant] string name) {
				return (DBI_Variable)InnerCollection.Add(name);
			}
			public IEnumerator GetEnumerator() {
				return ((IEnumerable)InnerCollection).GetEnumerator();
			}
			FieldCollection InnerCollection;
			public VariableCollection(FieldCollection innerCollection) {
				this.InnerCollection = innerCollection;
			}
		}
		/// <summary>
		/// A typed view over the base table collection; a table added from outside that is not a
		/// DBI_Table would make these casts throw.
		/// </summary>
		public class TableCollection {
			public DBI_Table this[int ix] {
				get {
					return (DBI_Table)(InnerCollection[ix]);
				}
			}
			public DBI_Table this[[Invariant] string name] {
				get {
					return (DBI_Table)(InnerCollection[name]);
				}
			}
			/// <summary>
			/// Looks up by the data table's name, so the DataTable and the schema table must share
			/// the same name.
			/// </summary>
			public DBI_Table this[DBIDataTable dt] {
				get {
					return (DBI_Table)(InnerCollection[dt.TableName]);
				}
			}
			public int Count {
				get {
					return InnerCollection.Count;
				}
			}
			public DBI_Table Add([Invariant] string name) {
				return (DBI_Table)InnerCollection.Add(name);
			}
			public void Add(DBI_Table t) {
				InnerCollection.Add(t);
			}
			public DBI_Table Reference([Invariant] string name) {
				return (DBI_Table)InnerCollection.Reference(name);
			}
			public IEnumerator GetEnumerator() {
				return ((IEnumerable)InnerCollection).GetEnumerator();
			}
			XAF.Database.Layout.TableCollection InnerCollection;
			public TableCollection(XAF.Database.Layout.TableCollection innerCollection) {
				this.InnerCollection = innerCollection;
			}
		}
		#region --  Schema variable storage

		Dalsavik.Libraries.TypeInfo.TypeInfo pVariableStorageType;
		/// <summary>
		/// This stores the TypeInfo given for the "VariableStorageType" extension.
		/// </summary>
		public Dalsavik.Libraries.TypeInfo.TypeInfo VariableStorageType {
			get {
				return pVariableStorageType;
			}
			private set {
				pVariableStorageType = value;
			}
		}
		string pVariableEncoderProvider;
		/// <summary>
		/// This stores the class name given for the "VariableEncoderProvider" extension.
		/// </summary>
		public string VariableEncoderProvider {
			get {
				return pVariableEncoderProvider;
			}
			private set {
				pVariableEncoderProvider = value;
			}
		}
		/// <summary>
		/// The implementation of IValueEncoderProvider.
		/// </summary>
		public IValueEncoderProvider VariableEncoderProviderObject {
			get {
				// The provider is created lazily on first use and cached; a failed attempt leaves
				// the cache null, so the next access tries again.
				if (pVariableEncoderProviderObject == null) {
					string className = VariableEncoderProvider;
					if (String.IsNullOrEmpty(className)) {
						throw new GeneralException(KB.K("No <extension name=\"VariableEncoderProvider\"> class name was specified"));
					}
					try {
						Type t = Type.GetType(className);
						if (t == null) {
							throw new GeneralException(KB.K("Type could not be found"));
						}
						// Only a public parameterless constructor is accepted.
						ConstructorInfo cons = t.GetConstructor(new Type[0]);
						if (cons == null) {
							throw new GeneralException(KB.K("Type has no public constructor with no arguments"));
						}
						// The cast uses 'as', so a type that does not implement the interface
						// yields null and is reported below.
						pVariableEncoderProviderObject = cons.Invoke(new object[0]) as IValueEncoderProvider;
						if (pVariableEncoderProviderObject == null) {
							throw new GeneralException(KB.K("Type does not implement IValueEncoderProvider"));
						}
					} catch (System.Exception ex) {
						Exception.AddContext(ex, new MessageExceptionContext(KB.K("While processing type '{0}' from <extension name=\"VariableEncoderProvider\""), className));
						throw;
					}
				}
				return pVariableEncoderProviderObject;
			}
		}
		#endregion
		public string SqlLockingPrincipal {
			get;
			private set;
		}
		public string SqlDefaultLockName {
			get;
			private set;
		}

		enum TableCreationReasons {
			Normal,
			Disallow,
			ForDefaults,
			ForVariables
		}
		TableCreationReasons TableCreationReason;
		#endregion
		protected void CompleteDBI(Assembly resourceAssembly, string resourceName, Type customDataSetClass) {
			ManifestXmlResolver res = new ManifestXmlResolver(resourceAssembly);
			SetupResolver(res);
			DBI_Database schema = new DBI_Database();
			schema.LoadFromXml(resourceName, res);
			// Set after the load so the load itself can create tables normally; the final value is
			// overwritten by CompleteDBIForSchemaOperations during the merge.
			TableCreationReason = TableCreationReasons.Disallow;
			CompleteDBI(schema, customDataSetClass);
		}
		// Unless a column is already among the dependencies, add the columns of every table depended on.
		void AugmentDependencies(DBI_DependencyObjectImplementation obj) {
			foreach (IDBI_DependencyObject o in obj.Dependencies.Objects) {
				if (o is DBI_Column
									) {
					return;
				}
			}
			// Additions go into a separate queue because the dependencies being enumerated cannot
			// be changed during enumeration.
			DBI_DependencyCollection augmentQueue = new DBI_DependencyCollection();
			foreach (KeyValuePair<IDBI_DependencyObject, DBI_DependencyCondition> p in obj.Dependencies) {
				if (p.Key is XAF.Database.Layout.Table) {
					foreach (DBI_Column f in ((XAF.Database.Layout.Table)p.Key).Fields)
						augmentQueue.Add(f, p.Value);
				}
			}
			// Now add it in and others that need to be
			foreach (KeyValuePair<IDBI_DependencyObject, DBI_DependencyCondition> p in augmentQueue) {
				obj.AddDependency(p.Key, p.Value);
			}
		}

		public void CompleteDBI(DBI_Database xafSchema, Type customDataSetClass) {
			// The ordering below matters: every object needs its direct dependencies before
			// transitive closures are built, and every object must be prepared before any reverse
			// lists are built.
			this.pCustomDataSetClass = customDataSetClass;
			CompleteDBIForSchemaOperationsLatest(xafSchema);
			foreach (DBI_Table t in Tables) {
				t.SetupVariables();
			}
			foreach (DBI_Table t in Tables) {
				if (t.HasDefaults) {
					t.Default.MergeExtensionsFromMainTableToDefaultTable(t);
				}
			}
			foreach (DBI_Table t in Tables) {
				AugmentDependencies(t.DependencyObjectImplementation);
				foreach (DBI_Column c in t.Fields) {
					AugmentDependencies(c.DependencyObjectImplementation);
				}
			}
			foreach (DBI_Variable v in Variables) {
				AugmentDependencies(v.DependencyObjectImplementation);
			}
			foreach (ExtensionObject e in ExtensionObjects) {
				if (e is IDBI_DependencyObject)
					AugmentDependencies(((IDBI_DependencyObject)e).DependencyObjectImplementation);
			}
			// Now build indices to make transitive closures on indirect dependencies with only direct dependencies built initially.
			foreach (DBI_Table t in Tables) {
				t.DependencyObjectImplementation.BuildTransitiveDependencies();
				foreach (DBI_Column c in t.Fields) {
					c.DependencyObjectImplementation.BuildTransitiveDependencies();
				}
			}
			foreach (DBI_Variable v in Variables) {
				v.DependencyObjectImplementation.BuildTransitiveDependencies();
			}
			foreach (ExtensionObject e in ExtensionObjects) {
				if (e is IDBI_DependencyObject)
					((IDBI_DependencyObject)e).DependencyObjectImplementation.BuildTransitiveDependencies();
			}

			foreach (DBI_Table t in Tables) {
				t.DependencyObjectImplementation.PrepareToBuildReverseDependencies();
				foreach (DBI_Column c in t.Fields) {
					c.DependencyObjectImplementation.PrepareToBuildReverseDependencies();
				}
			}
			foreach (DBI_Variable v in Variables) {
				v.DependencyObjectImplementation.PrepareToBuildReverseDependencies();
			}
			foreach (ExtensionObject e in ExtensionObjects) {
				if (e is IDBI_DependencyObject)
					((IDBI_DependencyObject)e).DependencyObjectImplementation.PrepareToBuildReverseDependencies();
			}
			// Build the reverse dependency lists
			foreach (DBI_Table t in Tables) {
				t.DependencyObjectImplementation.BuildReverseDependencies();
				foreach (DBI_Column c in t.Fields) {
					c.DependencyObjectImplementation.BuildReverseDependencies();
				}
			}
			foreach (DBI_Variable v in Variables) {
				v.DependencyObjectImplementation.BuildReverseDependencies();
			}
			foreach (ExtensionObject e in ExtensionObjects) {
				if (e is IDBI_DependencyObject)
					((IDBI_DependencyObject)e).DependencyObjectImplementation.BuildReverseDependencies();
			}
			// Now prep calculated extension info (what can be done automatically)
			foreach (DBI_Table t in Tables) {
				try {
					t.CompilePathEquates();
				} catch (System.Exception e) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("error in <extension name=\"equate\"> on table {0}"), t.Name));
					throw;
				}
				try {
					t.CompilePathLastUpdate();
				} catch (System.Exception e) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("error in <extension name=\"lastupdate\"> on table {0}"), t.Name));
					throw;
				}
			}
			foreach (DBI_Table t in Tables) {
				// there can be only one
				if (t.SaltColumn != null) {
					// Only one salt column is allowed along an inheritance path; a base table that
					// also declares one throws.
					DBI_Table baseTable = t.VariantBasePaths
							.Select(p => p.ReferencedTable)
							.Where(bt => bt.SaltColumn != null)
							.FirstOrDefault();
					if (baseTable != null) {
						throw new GeneralException(KB.K("Both table '{0}' and one of its base tables '{1}' declare a salt column"), t.Name, baseTable.Name);
					}
					// every derived table must declare a salt value, recursively for any subtables
					RequireSaltValue(t, t);
				}
				// The salt value cannot be used without a salt column
				if (t.SaltValueText != null && t.SaltColumn == null) {
					// A salt value needs a salt column on this table or on some table along its
					// variant base paths.
					bool foundsalt = t.VariantBasePaths.Select(p => p.ReferencedTable).Any(bt => bt.SaltColumn != null);
					if (!foundsalt) {
						throw new GeneralException(KB.K("Table '{0}' declares a salt value but neither it not any base table declares a salt column"), t.Name);
					}
				}
			}
			// Parsing waits for a separate pass so every table's salt placement has been checked
			// first.
			foreach (DBI_Table t in Tables) {
				if (t.SaltValueText != null)
					// Parse salt value now that we're guaranteed it will be applicable in a fully merged 'inheritance tree'
					t.ParseSaltValue();
			}
		}
		// A SaltValue must be specified for any table t that isn't a variant base table, including any derived tables
		void RequireSaltValue(DBI_Table t, DBI_Table saltT) {
			if (t.SaltValueText != null)
				return;
			else if (t.IsVariantBaseTable) {
				// This is a variant base table whose children must declare the salt value for t
				foreach (DBI_Table derivedT in t.VariantDerivedRecordIDColumns.Keys) {
					RequireSaltValue(derivedT, saltT);
				}
			} else {
				throw new GeneralException(KB.K("Table '{0}' has a salt column '{1}' but does not declare any salt value"),
					t.Name, saltT.SaltColumn.FullName);
			}
		}
		/// <summary>
		/// Merges the xafSchema XML with the standard services, including all optional ones.
		/// </summary>
		/// <param name="xafSchema"></param>
		public void CompleteDBIForSchemaOperationsLatest(DBI_Database xafSchema) {
			CompleteDBIForSchemaOperations(xafSchema, true, true);
		}
		/// <summary>
		/// This ensures that xafSchema XML as loaded is merged with established definitions of standard services.
		/// This method allows the client to disable particular optional services.
		/// </summary>
		public void CompleteDBIForSchemaOperations(DBI_Database xafSchema, bool includeClientSizeDerivedRecordLinkageService, bool includeBaseLinkageUniqueConstraints) {
			// From here on SchemaAsLoaded refers to the given schema, not to this merged object.
			pSchemaAsLoaded = xafSchema;
			MergeFrom(xafSchema);
			MergeFromService(DatabaseServices.IdGeneratorService(this));
			if (includeClientSizeDerivedRecordLinkageService) {
				MergeFromService(DatabaseServices.ClientSideDerivedRecordLinkageService(this));
			}
			// Default tables are built while this reason is set, and each needs its main table
			// already present, so the base schema must be merged first.
			TableCreationReason = TableCreationReasons.ForDefaults;
			MergeFrom(DatabaseServices.DefaultsService(this));
			if (Variables.Count > 0) {
				// Variables cannot be stored without a storage type; this check runs only when the
				// schema declares at least one variable.
				if (VariableStorageType == null) {
					throw new GeneralException(KB.K("<extension name=\"VariableStorageType\"> must be used if schema declares variables"));
				}
				TableCreationReason = TableCreationReasons.ForVariables;
				// Reading VariableEncoderProviderObject here creates the provider, so a missing or
				// bad VariableEncoderProvider makes the merge fail.
				MergeFrom(DatabaseServices.VariablesService(this, VariableStorageType, VariableEncoderProviderObject));
			}
			// After this point no service merge may add new tables.
			TableCreationReason = TableCreationReasons.Disallow;
			if (includeBaseLinkageUniqueConstraints) {
				MergeFrom(DatabaseServices.UniqueBaseLinkagesService(this));
			}
		}

		protected override void MergeExtensionsFrom(XAF.Database.Layout.Database from) {
			base.MergeExtensionsFrom(from);
			DBI_Database dbid = from as DBI_Database;
			if (dbid == null) {
				return;
			}
			// An unset setting is taken from the merged database; a differing set value throws,
			// while a null on the incoming side keeps the current value.
			if (SqlLockingPrincipal == null) {
				SqlLockingPrincipal = dbid.SqlLockingPrincipal;
			} else if (dbid.SqlLockingPrincipal != null && !dbid.SqlLockingPrincipal.Equals(this.SqlLockingPrincipal)) {
				throw new GeneralException(KB.K("Conflicting SqlLockingPrincipal setting"));
			}
			if (SqlDefaultLockName == null) {
				SqlDefaultLockName = dbid.SqlDefaultLockName;
			} else if (dbid.SqlDefaultLockName != null && !dbid.SqlDefaultLockName.Equals(this.SqlDefaultLockName)) {
				throw new GeneralException(KB.K("Conflicting SqlDefaultLockName setting"));
			}
			if (VariableStorageType == null) {
				VariableStorageType = dbid.VariableStorageType;
			} else if (dbid.VariableStorageType != null && !dbid.VariableStorageType.ToTypeSpecification().Equals(VariableStorageType.ToTypeSpecification())) {
				throw new GeneralException(KB.K("Conflicting VariableStorageType setting"));
			}
			if (VariableEncoderProvider == null) {
				VariableEncoderProvider = dbid.VariableEncoderProvider;
			} else if (dbid.VariableEncoderProvider != null && !dbid.VariableEncoderProvider.Equals(VariableEncoderProvider)) {
				throw new GeneralException(KB.K("Conflicting VariableEncoderProvider setting"));
			}
		}
		#region -- added fields
		DBI___Variables pVariablesTable;
		/// <summary>
		/// Specifies the DBI object in which variables are stored; it is created while merging the variables service.
		/// </summary>
		public DBI___Variables VariablesTable {
			get {
				return pVariablesTable;
			}
		}
		#endregion
		private ulong pNormativeHash;
		private bool pNormativeHashCalculated=false;
		///<summary>Generate a hash value that depends only on normative properties of the schema structure, allowing fast checks that 2 schemas should be compared in detail
		/// for compatibility.</summary>
		public ulong NormativeHash {
			get {
				// The hash is computed once and cached; later changes to the schema do not change
				// it.
				if (!pNormativeHashCalculated) {
					// XOR makes the result independent of enumeration order; for example, hashes
					// 0b1010 and 0b0110 give 0b1100 in either order. Two equal contributions
					// cancel each other out.
					pNormativeHash =0;
					// collect in arbitrary order
					foreach (DBI_Table t in Tables) {
						// Default tables and the variables table come from services, so they are
						// left out and only the declared structure counts.
						if (!t.IsDefaultTable && t!=this.VariablesTable)
							pNormativeHash^=t.NormativeHash;
					}
					foreach (DBI_Value v in Variables) {
						pNormativeHash ^= v.NormativeHash;
					}
					foreach (ExtensionObject extension in ExtensionObjects) {
						// Extension objects contribute only by name, so changing an extension's
						// content does not change the hash.
						pNormativeHash ^= Strings.Hash(extension.Name);
					}
					pNormativeHashCalculated = true;
				}
				return pNormativeHash;
			}
		}
		#endregion
	}
}
