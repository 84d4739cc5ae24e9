#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[Dalsavik.Libraries.Translation.InvariantAttribute]
	public partial class dsLicense_1_0_4_14_To_1_0_10_2 : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// This struct allows for convenient static-type-checked resolution of a Version schema object relative to the current row. Use DataSetXXX.Schema.V.name to refer to a schema object's type or instance or DataSetXXX.V.name to refer to the field at the current base path.
		/// </summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute]
		public class VAccessor {
			public VAccessor( dsLicense_1_0_4_14_To_1_0_10_2 this_dataset) {
			}
		}
		private VAccessor _V;
		public VAccessor V {
			get {
				if (_V == null) {
					_V = new VAccessor(this);
				}
				return _V;
			}
		}
		
		internal void CommonCTOR() {
			InitClass();
			// Do not change the next lines
			base.Tables.CollectionChanged += delegate(System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_T = null;
				_DT = null;
			};
			// Do not change the next lines
			DataVariables.CollectionChanged += delegate(System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
				_V = null;
			};
		}
		
		[global::System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsLicense_1_0_4_14_To_1_0_10_2() {
			CommonCTOR();
		}
		
		public dsLicense_1_0_4_14_To_1_0_10_2(Dalsavik.Libraries.DBAccess.XAFClient db) : base(Schema, db) {
			CommonCTOR();
		}
		
		public dsLicense_1_0_4_14_To_1_0_10_2(Dalsavik.Libraries.DBILibrary.IServer server) : base(Schema, server) {
			CommonCTOR();
		}
		
		protected override void InitClass() {
			DataSetName = "dsLicense_1_0_4_14_To_1_0_10_2";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		
		public readonly static dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass Schema = dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.Instance;
		public readonly static dsLicense_1_0_4_14_To_1_0_10_2.PathClass Path = dsLicense_1_0_4_14_To_1_0_10_2.PathClass.Instance;
		
		/// <summary>
		/// This struct allows for convenient static-type-checked resolution of a table schema object relative to the current row. Use DataSetXXX.Schema.T.tablename to refer to a schema object's type or instance or DataSetXXX.T.tablename to refer to the table at the current base path.
		/// </summary>
		public class TAccessor {
			public readonly dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable License;
			public TAccessor(dsLicense_1_0_4_14_To_1_0_10_2 this_dataset) {
				License = (dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable)this_dataset.Tables["License"];
			}
		}
		private TAccessor _T;
		public TAccessor T {
			get {
				if (_T == null) {
					_T = new TAccessor(this);
				}
				return _T;
			}
		}
		/// <summary>
		/// This struct allows for convenient static-type-checked resolution of a data schema processing object relative to the current row. Use DataSetXXX.Schema.D.dataname to refer to a schema object's type or instance or DataSetXXX.DT.dataname to refer to the data at the current base path.
		/// </summary>
		public class DTAccessor {
			public readonly dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable License;
			public DTAccessor(dsLicense_1_0_4_14_To_1_0_10_2 this_dataset) {
				License = (dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable)this_dataset.Tables["_DLicense"];
			}
		}
		private DTAccessor _DT;
		public DTAccessor DT {
			get {
				if (_DT == null) {
					_DT = new DTAccessor(this);
				}
				return _DT;
			}
		}
		
		private bool ShouldSerializeLicense() {
			return false;
		}
		/// <summary>
		/// The LicenseDataTable class provides for some convenience methods as they differ from what is provided by System.Data.DataTable
		/// </summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute]
		public class LicenseDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal LicenseDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				base.Schema.InitColumns(this);
				base.Columns.CollectionChanged += delegate(System.Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			/// <summary>
			/// This struct allows for convenient static-type-checked resolution of a field schema object relative to the current row. Use DataSetXXX.Schema.F.fieldname to refer to a schema object's type or instance or DataSetXXX.F.fieldname to refer to the field at the current base path.
			/// </summary>
			internal class FAccessor {
				public FAccessor( dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					License = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["License"];
					ApplicationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ApplicationID"];
					ApplicationName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ApplicationName"];
					Expiry = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Expiry"];
					ExpiryModel = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ExpiryModel"];
					ExpiryModelName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ExpiryModelName"];
					LicenseCount = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseCount"];
					LicenseModel = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseModel"];
					LicenseModelName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseModelName"];
					LicenseID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LicenseID"];
				}
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn License;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Expiry;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModel;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModelName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseCount;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModel;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModelName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseID;
			}
			internal FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			
			public dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow this[int index] {
				get {
					return ((dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow)(Rows[index]));
				}
			}
			
			public void AddLicenseRow(dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow row) {
				Rows.Add(row);
			}
			
			public dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow AddNewLicenseRow() {
				return ((dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License)));
			}
			
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new LicenseRow(builder);
			}
			
			protected override System.Type GetRowType() {
				return typeof(dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow);
			}
			private FAccessor _F;
		
			public void RemoveLicenseRow(dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow row) {
				Rows.Remove(row);
			}
		}
		/// <summary>
		/// The LicenseRow class extends DataRow to provide for some convenience methods as they differ from what is provided by System.Data.DataRow
		/// </summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute]
		public class LicenseRow : DataRow {
			/// <summary>
			/// This class allows for convenient static-type-checked resolution of a schema field object relative to the current row. Use an expression as DataSetXXX.LicenseRow.F.fieldname to refer to a schema fieldname's type or instance or DataSetXXX.LicenseRow.F.fieldname.Get, Set, or SetNull to get or set the instance data values relative to the current row.
			/// </summary>
			[Dalsavik.Libraries.Translation.InvariantAttribute]
			public class FAccessor {
				private readonly dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable this_table;
				private readonly dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow this_row;
				public FAccessor(dsLicense_1_0_4_14_To_1_0_10_2.LicenseRow this_row) {
					this_table = (dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string License {
					get {
						return (string)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.License[this_row] = value;
					}
				}
				public int ApplicationID {
					get {
						return (int)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				public string ApplicationName {
					get {
						return (string)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType(this_table.F.ApplicationName[this_row], typeof(string));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.ApplicationName[this_row] = value;
					}
				}
				public System.Nullable<System.DateTime> Expiry {
					get {
						return (System.Nullable<System.DateTime>)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.Expiry[this_row] = value;
					}
				}
				public short ExpiryModel {
					get {
						return (short)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(short));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.ExpiryModel[this_row] = value;
					}
				}
				public string ExpiryModelName {
					get {
						return (string)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModelName[this_row], typeof(string));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.ExpiryModelName[this_row] = value;
					}
				}
				public long LicenseCount {
					get {
						return (long)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(long));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.LicenseCount[this_row] = value;
					}
				}
				public short LicenseModel {
					get {
						return (short)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(short));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.LicenseModel[this_row] = value;
					}
				}
				public string LicenseModelName {
					get {
						return (string)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType(this_table.F.LicenseModelName[this_row], typeof(string));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.LicenseModelName[this_row] = value;
					}
				}
				public long LicenseID {
					get {
						return (long)dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(long));
					}
					set {
						// Don't reduce the generality of the set type since DataSets are overloaded by type so this_table.F.Name.Set(this_row, value) might not find the version its looking for!
						this_table.F.LicenseID[this_row] = value;
					}
				}
			}
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null) {
						_F = new FAccessor(this);
					}
					return _F;
				}
			}
			/// <summary>
			/// Create new instances of this class only through use of a CreateDelegate passed when constructing a DBI_Table derivative, or by using AddNewLicenseRow or NewLicenseRow.
			/// </summary>
			internal LicenseRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
		}
		
		/// <summary>
		/// This schema graph can be used by the XAF framework to manage the database objects and translations.
		/// </summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute]
		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial struct TAccessor {
				private dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass this_schema;
				public TAccessor(dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				public dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.DBI_License License {
					get {
						return this_schema.__License;
					}
				}
			}
			private TAccessor _T;
			public TAccessor T {
				get {
					return _T;
				}
			}
			
			public partial struct VAccessor {
				private dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass this_schema;
				public VAccessor(dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
			}
			private VAccessor vstruct;
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			
			private dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.DBI_License __License;
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);
				__License = new DBI_License();
				Tables.Add(__License);
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsLicense_1_0_4_14_To_1_0_10_2.xafdb", typeof(dsLicense_1_0_4_14_To_1_0_10_2));
			}
			public readonly static dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass Instance = new dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass();
			public partial class DBI_License : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// This class allows for convenient static-type-checked resolution of a table schema object relative to the current row. This class should contain only static values.
				/// </summary>
				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public struct FAccessor {
					private dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.DBI_License this_table;
					public FAccessor(dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.DBI_License this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column License {
						get {
							return this_table.__License;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ApplicationID {
						get {
							return this_table.__ApplicationID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ApplicationName {
						get {
							return this_table.__ApplicationName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Expiry {
						get {
							return this_table.__Expiry;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ExpiryModel {
						get {
							return this_table.__ExpiryModel;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ExpiryModelName {
						get {
							return this_table.__ExpiryModelName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LicenseCount {
						get {
							return this_table.__LicenseCount;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LicenseModel {
						get {
							return this_table.__LicenseModel;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LicenseModelName {
						get {
							return this_table.__LicenseModelName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column LicenseID {
						get {
							return this_table.__LicenseID;
						}
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __License;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ApplicationID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ApplicationName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Expiry;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ExpiryModel;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ExpiryModelName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LicenseCount;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LicenseModel;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LicenseModelName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LicenseID;
				public FAccessor F;
				internal DBI_License() : base("License", delegate(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) {
					return new dsLicense_1_0_4_14_To_1_0_10_2.LicenseDataTable(tableSchema, s);
				}) {
				}
				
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
					
					F = new dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.DBI_License.FAccessor(this);
				}
			}
		}
		/// <summary>
		/// This class contains only path values for convenient syntax in join expressions.
		/// </summary>
		[Dalsavik.Libraries.Translation.InvariantAttribute]
		public class PathClass {
			public class LinkToLicense {
				// This class provides the link's danglingFK model, which can be obtained by using the expression as DataSetXXX.Path.LinkToLicense.
				public readonly dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow Id;
				public readonly dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow License;
				public LinkToLicense(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow(referencing_path.PathThroughLinkage(dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.Id));
					License = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow(referencing_path.PathThroughLinkage(dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.License));
				}
			}
			/// <summary>
			/// The class LAccessorBase exists to reduce the amount of generated code by allowing the lazy created new LAccessor objects to all derive from a base class. It is not to supposed to be referenced explicitly by the user.
			/// </summary>
			public partial class LAccessorBase {
				protected readonly Dalsavik.Libraries.DBILibrary.DBI_Path BasePath;
				protected LAccessorBase(Dalsavik.Libraries.DBILibrary.DBI_Path basePath) {
					BasePath = basePath;
				}
				protected dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LinkToLicense _License;
			}
			/// <summary>
			/// This struct allows for convenient static-type-checked resolution of a Link schema path object relative to the current path. Use DataSetXXX.Path.Ltablename.linkname.L.targetlinkname to refer to a path object's type and value or DataSetXXX.Dtablename.linkname.L.targetlinkname.Get(row), .Set(row,value), or .SetNull(row) to manipulate the object relative to the current row.
			/// </summary>
			public class LAccessor : dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessorBase {
				public LAccessor(Dalsavik.Libraries.DBILibrary.DBI_Path this_path) : base(this_path) {
				}
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LinkToLicense License {
					get {
						if (_License==null)
							_License = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LinkToLicense(BasePath);
						return _License;
					}
				}
			}
			public class PathToField : Dalsavik.Libraries.DBILibrary.DBI_Path {
				[Obsolete("This field is not a linkage field", true)]
				public new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField PathToReferencedRow {
					get {
						return null;
					}
				}
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor _L;
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor L {
					get {
						if (_L==null)
							_L = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor(this);
						return _L;
					}
				}
				internal PathToField(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath,c) {
				}
			}
			[Dalsavik.Libraries.Translation.InvariantAttribute]
			public partial class PathToLicenseLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				// This class provides the variety of links for the role of License, which can be obtained by using an expression as DataSetXXX.Path.Ltablename.roleAname.roleBname
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToLicenseRow(rootTableSchema, columns);
				}
				/// <summary>
				/// This class allows for convenient static-type-checked resolution of a schema field object relative to the path root. Use an expression as DataSetXXX.Path.L.linkname.fieldname.F.fieldname to refer to a schema fieldname's type or instance or DataSetXXX.Path.L.linkname.fieldname.F.fieldname.Get, .Set, or .SetNull to get or set the instance data values relative to a row.
				/// </summary>
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				new public PathToLicenseRow PathToReferencedRow {
					get {
						return (PathToLicenseRow) base.PathToReferencedRow;
					}
				}
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor _L;
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor L {
					get {
						if (_L==null)
							_L = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.LAccessor(this);
						return _L;
					}
				}
				internal PathToLicenseLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath,c) {
				}
			}
			[Dalsavik.Libraries.Translation.InvariantAttribute]
			public class PathToLicenseRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// This class allows for convenient static-type-checked resolution of a schema field object relative to the path root. Use an expression as DataSetXXX.Path.Ltablename.F.fieldname to refer to a schema fieldname's type or instance or DataSetXXX.Path.Ltablename.F.fieldname.Get, .Set, or .SetNull to get or set the instance data values relative to a row.
				/// </summary>
				[Dalsavik.Libraries.Translation.InvariantAttribute]
				public class FAccessor {
					private readonly dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow _BasePath;
					public FAccessor(dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow basePath) {
						_BasePath = basePath;
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField Id {
						get {
							if (_BasePath._Id==null)
								_BasePath._Id = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.Id);
							return _BasePath._Id;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField License {
						get {
							if (_BasePath._License==null)
								_BasePath._License = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.License);
							return _BasePath._License;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField ApplicationID {
						get {
							if (_BasePath._ApplicationID==null)
								_BasePath._ApplicationID = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ApplicationID);
							return _BasePath._ApplicationID;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField ApplicationName {
						get {
							if (_BasePath._ApplicationName==null)
								_BasePath._ApplicationName = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ApplicationName);
							return _BasePath._ApplicationName;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField Expiry {
						get {
							if (_BasePath._Expiry==null)
								_BasePath._Expiry = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.Expiry);
							return _BasePath._Expiry;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField ExpiryModel {
						get {
							if (_BasePath._ExpiryModel==null)
								_BasePath._ExpiryModel = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ExpiryModel);
							return _BasePath._ExpiryModel;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField ExpiryModelName {
						get {
							if (_BasePath._ExpiryModelName==null)
								_BasePath._ExpiryModelName = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.ExpiryModelName);
							return _BasePath._ExpiryModelName;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField LicenseCount {
						get {
							if (_BasePath._LicenseCount==null)
								_BasePath._LicenseCount = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseCount);
							return _BasePath._LicenseCount;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField LicenseModel {
						get {
							if (_BasePath._LicenseModel==null)
								_BasePath._LicenseModel = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseModel);
							return _BasePath._LicenseModel;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField LicenseModelName {
						get {
							if (_BasePath._LicenseModelName==null)
								_BasePath._LicenseModelName = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseModelName);
							return _BasePath._LicenseModelName;
						}
					}
					public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField LicenseID {
						get {
							if (_BasePath._LicenseID==null)
								_BasePath._LicenseID = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField(_BasePath, dsLicense_1_0_4_14_To_1_0_10_2.Schema.T.License.F.LicenseID);
							return _BasePath._LicenseID;
						}
					}
				}
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow.FAccessor _F;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _Id;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _License;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _ApplicationID;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _ApplicationName;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _Expiry;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _ExpiryModel;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _ExpiryModelName;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _LicenseCount;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _LicenseModel;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _LicenseModelName;
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToField _LicenseID;
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow.FAccessor(this);
						}
						return _F;
					}
				}
				
				internal PathToLicenseRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToLicenseRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
				}
				internal PathToLicenseRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {
				}
			}
			/// <summary>
			/// This struct allows for convenient static-type-checked resolution of a table schema object relative to the current path. Use DataSetXXX.Path.Ltablename to refer to a schema object's type or instance or DataSetXXX.Path.Ltablename to refer to the path element relative to the dataset's root path.
			/// </summary>
			public struct TAccessor {
				private dsLicense_1_0_4_14_To_1_0_10_2.PathClass this_path;
				public TAccessor(dsLicense_1_0_4_14_To_1_0_10_2.PathClass this_path) {
					this.this_path = this_path;
				}
				public dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow License {
					get {
						return this_path.__pLicense;
					}
				}
			}
			
			public readonly dsLicense_1_0_4_14_To_1_0_10_2.PathClass.TAccessor T;
			private dsLicense_1_0_4_14_To_1_0_10_2.PathClass.PathToLicenseRow __pLicense = new PathToLicenseRow(dsLicense_1_0_4_14_To_1_0_10_2.SchemaClass.Instance.T.License);
			private PathClass() {
				T = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass.TAccessor(this);
			}
			
			public static readonly dsLicense_1_0_4_14_To_1_0_10_2.PathClass Instance = new dsLicense_1_0_4_14_To_1_0_10_2.PathClass();
		}
		/// <summary>
		/// This class defines a set of context-qualified keys to be used in string translations. You can access keys using the syntax dsLicense_1_0_4_14_To_1_0_10_2.LabelKeyBuilder.K(string) or just K(string) if you also used the namespace qualification dsLicense_1_0_4_14_To_1_0_10_2.
		/// </summary>
		public partial class LabelKeyBuilder : Dalsavik.Libraries.Translation.GeneralKeyBuilder {
			private LabelKeyBuilder() {
			}
			protected override Dalsavik.Libraries.Translation.ContextReference GetContext() {
				return Dalsavik.Libraries.Translation.ContextReference.New("");
			}
			public new static Dalsavik.Libraries.Translation.Key K([Dalsavik.Libraries.Translation.ContextAttribute("")] string s) {
				return LabelKeyBuilder.Instance.BuildKey(s);
			}
			private static LabelKeyBuilder Instance = new LabelKeyBuilder();
		}
	}
}
#pragma warning restore 1591
