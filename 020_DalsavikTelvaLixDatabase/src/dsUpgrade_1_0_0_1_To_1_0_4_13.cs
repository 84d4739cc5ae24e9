namespace Dalsavik.TelvaLix.Database {
	[System.Serializable, System.ComponentModel.ToolboxItem(true), System.ComponentModel.DesignerCategory("code"), Dalsavik.Libraries.Translation.Invariant]
	public class dsUpgrade_1_0_0_1_To_1_0_4_13 : Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Access to the DataVariables of the typed DataSet.
		/// </summary>
		private VAccessor _V;
		/// <summary>
		/// Accessor object that exposes collections of DataTables and IDBTables in the DataSet, indexed by <c>TableName</c>.
		/// The returned collections represent the same information as is available from <c>XAFDataSet.Tables</c> and
		/// <c>XAFDataSet.DBTables</c>, but since all tables are strongly-typed the accessor provides more convenient
		/// access to the collections, and you do not have to downcast the result of the collection indexing.
		/// </summary>
		private TAccessor _T;
		/// <summary>
		/// Accessor object that exposes the DataTables of the typed DataSet, indexed by table name. Provides type-qualified
		/// return values rather than DataTable references.
		/// </summary>
		private DTAccessor _DT;
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor(this);
				return _V;
			}
		}
		internal void CommonCTOR() {
			InitClass();
			Tables.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
				_T = null;
				_DT = null;
			};
			DataVariables.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
				_V = null;
			};
		}
		[System.Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsUpgrade_1_0_0_1_To_1_0_4_13() {
			CommonCTOR();
		}
		public dsUpgrade_1_0_0_1_To_1_0_4_13(Dalsavik.Libraries.DBAccess.XAFClient db) : base(Schema, db) {
			CommonCTOR();
		}
		public dsUpgrade_1_0_0_1_To_1_0_4_13(Dalsavik.Libraries.DBILibrary.IServer server) : base(Schema, server) {
			CommonCTOR();
		}
		protected override void InitClass() {
			DataSetName = "dsUpgrade_1_0_0_1_To_1_0_4_13";
			Prefix = "";
			EnforceConstraints = false;
			base.InitClass();
		}
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor(this);
				return _T;
			}
		}
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor(this);
				return _DT;
			}
		}
		private bool ShouldSerializeLicense() { return false; }
		private bool ShouldSerializeDatabaseHistory() { return false; }
		private bool ShouldSerializePermission() { return false; }
		private bool ShouldSerializeUser() { return false; }
		/// <summary>
		/// Schema for the DataSet.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		/// <summary>
		/// Paths for the DataSet.
		/// </summary>
		public static readonly PathClass Path = PathClass.Instance;
		[Dalsavik.Libraries.Translation.Invariant]
		public class VAccessor {
			public readonly Dalsavik.Libraries.DBAccess.StringDataVariable DBVersion;
			public VAccessor(dsUpgrade_1_0_0_1_To_1_0_4_13 this_dataset) {
				DBVersion = (Dalsavik.Libraries.DBAccess.StringDataVariable)this_dataset.AddDataVariable(Schema.V.DBVersion);
			}
		}
		public class TAccessor {
			/// <summary>
			/// Table <c>License</c> in database.
			/// </summary>
			public readonly LicenseDataTable License;
			/// <summary>
			/// Table <c>DatabaseHistory</c> in database.
			/// </summary>
			public readonly DatabaseHistoryDataTable DatabaseHistory;
			/// <summary>
			/// Table <c>Permission</c> in database.
			/// </summary>
			public readonly PermissionDataTable Permission;
			/// <summary>
			/// Table <c>User</c> in database.
			/// </summary>
			public readonly UserDataTable User;
			public TAccessor(dsUpgrade_1_0_0_1_To_1_0_4_13 this_dataset) {
				License = (LicenseDataTable)this_dataset.Tables["License"];
				DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["DatabaseHistory"];
				Permission = (PermissionDataTable)this_dataset.Tables["Permission"];
				User = (UserDataTable)this_dataset.Tables["User"];
			}
		}
		public class DTAccessor {
			/// <summary>
			/// Table <c>License</c> in database.
			/// </summary>
			public readonly LicenseDataTable License;
			/// <summary>
			/// Table <c>DatabaseHistory</c> in database.
			/// </summary>
			public readonly DatabaseHistoryDataTable DatabaseHistory;
			/// <summary>
			/// Table <c>Permission</c> in database.
			/// </summary>
			public readonly PermissionDataTable Permission;
			/// <summary>
			/// Table <c>User</c> in database.
			/// </summary>
			public readonly UserDataTable User;
			public DTAccessor(dsUpgrade_1_0_0_1_To_1_0_4_13 this_dataset) {
				License = (LicenseDataTable)this_dataset.Tables["_DLicense"];
				DatabaseHistory = (DatabaseHistoryDataTable)this_dataset.Tables["_DDatabaseHistory"];
				Permission = (PermissionDataTable)this_dataset.Tables["_DPermission"];
				User = (UserDataTable)this_dataset.Tables["_DUser"];
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class LicenseDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the DataTable.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal LicenseDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}
			protected override System.Data.DataTable CreateInstance() {
				return new LicenseDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public LicenseRow this[int index] {
				get {
					return (LicenseRow)Rows[index];
				}
			}

			/// <summary>
			/// Add a typed LicenseRow constructed with provided arguments to the LicenseDataTable.
			/// </summary>
			public void AddLicenseRow(LicenseRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Add a new LicenseRow created from defaults.
			/// <returns>The new LicenseRow.</returns>
			/// </summary>
			public LicenseRow AddNewLicenseRow() {
				return (LicenseRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.License);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new LicenseRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(LicenseRow);
			}
			/// <summary>
			/// Remove a LicenseRow from this LicenseDataTable.
			/// </summary>
			public void RemoveLicenseRow(LicenseRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Accessors for the DataTable columns of the DataSet. These accessors allow direct access to the columns without requiring a
			/// typed DataRow.
			/// <remarks>
			/// This is a public field of the DataTable to avoid member clutter.
			/// This class is private to this DataSet implementation.
			/// </remarks>
			/// </summary>
			internal class FAccessor {
				/// <summary>Column <c>Id</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>Column <c>License</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn License;
				/// <summary>Column <c>ApplicationID</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationID;
				/// <summary>Column <c>ApplicationName</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ApplicationName;
				/// <summary>Column <c>Expiry</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Expiry;
				/// <summary>Column <c>ExpiryModel</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModel;
				/// <summary>Column <c>ExpiryModelName</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ExpiryModelName;
				/// <summary>Column <c>LicenseCount</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseCount;
				/// <summary>Column <c>LicenseModel</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModel;
				/// <summary>Column <c>LicenseModelName</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseModelName;
				/// <summary>Column <c>LicenseID</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LicenseID;
				public FAccessor(LicenseDataTable t) {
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
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class LicenseRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal LicenseRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public bool IsExpiryNull() {
				return IsNull(((LicenseDataTable)Table).F.Expiry);
			}
			public void SetExpiryNull() {
				this[((LicenseDataTable)(Table)).F.Expiry] = System.Convert.DBNull;
			}
			/// <summary>
			/// Accessors for the DataColumns of the DataRow. These accessors allow direct access to the columns.
			/// <remarks>
			/// This is a public field of the DataRow to avoid member clutter.
			/// </remarks>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly LicenseDataTable this_table;
				private readonly LicenseRow this_row;
				public FAccessor(LicenseRow this_row) {
					this_table = (LicenseDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.License.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string License {
					get {
						return (string)Schema.T.License.F.License.EffectiveType.GenericAsNativeType(this_table.F.License[this_row], typeof(string));
					}
					set {
						this_table.F.License[this_row] = value;
					}
				}
				public int ApplicationID {
					get {
						return (int)Schema.T.License.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(int));
					}
					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				public string ApplicationName {
					get {
						return (string)Schema.T.License.F.ApplicationName.EffectiveType.GenericAsNativeType(this_table.F.ApplicationName[this_row], typeof(string));
					}
					set {
						this_table.F.ApplicationName[this_row] = value;
					}
				}
				public System.DateTime Expiry {
					get {
						try {
							return (System.DateTime)Schema.T.License.F.Expiry.EffectiveType.GenericAsNativeType(this_table.F.Expiry[this_row], typeof(System.DateTime));

						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Expiry[this_row] = value;
					}
				}
				public short ExpiryModel {
					get {
						return (short)Schema.T.License.F.ExpiryModel.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModel[this_row], typeof(short));
					}
					set {
						this_table.F.ExpiryModel[this_row] = value;
					}
				}
				public string ExpiryModelName {
					get {
						return (string)Schema.T.License.F.ExpiryModelName.EffectiveType.GenericAsNativeType(this_table.F.ExpiryModelName[this_row], typeof(string));
					}
					set {
						this_table.F.ExpiryModelName[this_row] = value;
					}
				}
				public long LicenseCount {
					get {
						return (long)Schema.T.License.F.LicenseCount.EffectiveType.GenericAsNativeType(this_table.F.LicenseCount[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseCount[this_row] = value;
					}
				}
				public short LicenseModel {
					get {
						return (short)Schema.T.License.F.LicenseModel.EffectiveType.GenericAsNativeType(this_table.F.LicenseModel[this_row], typeof(short));
					}
					set {
						this_table.F.LicenseModel[this_row] = value;
					}
				}
				public string LicenseModelName {
					get {
						return (string)Schema.T.License.F.LicenseModelName.EffectiveType.GenericAsNativeType(this_table.F.LicenseModelName[this_row], typeof(string));
					}
					set {
						this_table.F.LicenseModelName[this_row] = value;
					}
				}
				public long LicenseID {
					get {
						return (long)Schema.T.License.F.LicenseID.EffectiveType.GenericAsNativeType(this_table.F.LicenseID[this_row], typeof(long));
					}
					set {
						this_table.F.LicenseID[this_row] = value;
					}
				}

			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class DatabaseHistoryDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the DataTable.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal DatabaseHistoryDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}
			protected override System.Data.DataTable CreateInstance() {
				return new DatabaseHistoryDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public DatabaseHistoryRow this[int index] {
				get {
					return (DatabaseHistoryRow)Rows[index];
				}
			}

			/// <summary>
			/// Add a typed DatabaseHistoryRow constructed with provided arguments to the DatabaseHistoryDataTable.
			/// </summary>
			public void AddDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Add a new DatabaseHistoryRow created from defaults.
			/// <returns>The new DatabaseHistoryRow.</returns>
			/// </summary>
			public DatabaseHistoryRow AddNewDatabaseHistoryRow() {
				return (DatabaseHistoryRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.DatabaseHistory);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new DatabaseHistoryRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(DatabaseHistoryRow);
			}
			/// <summary>
			/// Remove a DatabaseHistoryRow from this DatabaseHistoryDataTable.
			/// </summary>
			public void RemoveDatabaseHistoryRow(DatabaseHistoryRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Accessors for the DataTable columns of the DataSet. These accessors allow direct access to the columns without requiring a
			/// typed DataRow.
			/// <remarks>
			/// This is a public field of the DataTable to avoid member clutter.
			/// This class is private to this DataSet implementation.
			/// </remarks>
			/// </summary>
			internal class FAccessor {
				/// <summary>Column <c>Id</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>Column <c>EntryDate</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;
				/// <summary>Column <c>Subject</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Subject;
				/// <summary>Column <c>Description</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Description;
				public FAccessor(DatabaseHistoryDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					EntryDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];
					Subject = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Subject"];
					Description = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Description"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class DatabaseHistoryRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal DatabaseHistoryRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public bool IsDescriptionNull() {
				return IsNull(((DatabaseHistoryDataTable)Table).F.Description);
			}
			public void SetDescriptionNull() {
				this[((DatabaseHistoryDataTable)(Table)).F.Description] = System.Convert.DBNull;
			}
			/// <summary>
			/// Accessors for the DataColumns of the DataRow. These accessors allow direct access to the columns.
			/// <remarks>
			/// This is a public field of the DataRow to avoid member clutter.
			/// </remarks>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly DatabaseHistoryDataTable this_table;
				private readonly DatabaseHistoryRow this_row;
				public FAccessor(DatabaseHistoryRow this_row) {
					this_table = (DatabaseHistoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.DatabaseHistory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.DateTime EntryDate {
					get {
						return (System.DateTime)Schema.T.DatabaseHistory.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}
				public string Subject {
					get {
						return (string)Schema.T.DatabaseHistory.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string));
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}
				public string Description {
					get {
						try {
							return (string)Schema.T.DatabaseHistory.F.Description.EffectiveType.GenericAsNativeType(this_table.F.Description[this_row], typeof(string));

						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Description[this_row] = value;
					}
				}

			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PermissionDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the DataTable.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}
			protected override System.Data.DataTable CreateInstance() {
				return new PermissionDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public PermissionRow this[int index] {
				get {
					return (PermissionRow)Rows[index];
				}
			}

			/// <summary>
			/// Add a typed PermissionRow constructed with provided arguments to the PermissionDataTable.
			/// </summary>
			public void AddPermissionRow(PermissionRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Add a new PermissionRow created from defaults.
			/// <returns>The new PermissionRow.</returns>
			/// </summary>
			public PermissionRow AddNewPermissionRow() {
				return (PermissionRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.Permission);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PermissionRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PermissionRow);
			}
			/// <summary>
			/// Remove a PermissionRow from this PermissionDataTable.
			/// </summary>
			public void RemovePermissionRow(PermissionRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Accessors for the DataTable columns of the DataSet. These accessors allow direct access to the columns without requiring a
			/// typed DataRow.
			/// <remarks>
			/// This is a public field of the DataTable to avoid member clutter.
			/// This class is private to this DataSet implementation.
			/// </remarks>
			/// </summary>
			internal class FAccessor {
				/// <summary>Column <c>Id</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>Column <c>UserID</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				/// <summary>Column <c>PermissionPathPattern</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;
				/// <summary>Column <c>Grant</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Grant;
				public FAccessor(PermissionDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
					Grant = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Grant"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PermissionRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PermissionRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public UserRow UserIDParentRow {
				get {
					return (UserRow)Path.T.Permission.F.UserID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Accessors for the DataColumns of the DataRow. These accessors allow direct access to the columns.
			/// <remarks>
			/// This is a public field of the DataRow to avoid member clutter.
			/// </remarks>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;
				public FAccessor(PermissionRow this_row) {
					this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid UserID {
					get {
						return (System.Guid)Schema.T.Permission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
				public bool Grant {
					get {
						return (bool)Schema.T.Permission.F.Grant.EffectiveType.GenericAsNativeType(this_table.F.Grant[this_row], typeof(bool));
					}
					set {
						this_table.F.Grant[this_row] = value;
					}
				}

			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the DataTable.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					_F = null;
				};
			}
			protected override System.Data.DataTable CreateInstance() {
				return new UserDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public UserRow this[int index] {
				get {
					return (UserRow)Rows[index];
				}
			}

			/// <summary>
			/// Add a typed UserRow constructed with provided arguments to the UserDataTable.
			/// </summary>
			public void AddUserRow(UserRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Add a new UserRow created from defaults.
			/// <returns>The new UserRow.</returns>
			/// </summary>
			public UserRow AddNewUserRow() {
				return (UserRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsUpgrade_1_0_0_1_To_1_0_4_13.Schema.T.User);
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UserRow);
			}
			/// <summary>
			/// Remove a UserRow from this UserDataTable.
			/// </summary>
			public void RemoveUserRow(UserRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Accessors for the DataTable columns of the DataSet. These accessors allow direct access to the columns without requiring a
			/// typed DataRow.
			/// <remarks>
			/// This is a public field of the DataTable to avoid member clutter.
			/// This class is private to this DataSet implementation.
			/// </remarks>
			/// </summary>
			internal class FAccessor {
				/// <summary>Column <c>Id</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				/// <summary>Column <c>ScopeName</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ScopeName;
				/// <summary>Column <c>UserName</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserName;
				/// <summary>Column <c>Hidden</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				/// <summary>Column <c>IsGroup</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn IsGroup;
				/// <summary>Column <c>Desc</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				/// <summary>Column <c>Comment</c>. </summary>
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public FAccessor(UserDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					ScopeName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScopeName"];
					UserName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserName"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					IsGroup = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["IsGroup"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class UserRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Access the field columns of the row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UserRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			public bool IsScopeNameNull() {
				return IsNull(((UserDataTable)Table).F.ScopeName);
			}
			public void SetScopeNameNull() {
				this[((UserDataTable)(Table)).F.ScopeName] = System.Convert.DBNull;
			}
			public bool IsHiddenNull() {
				return IsNull(((UserDataTable)Table).F.Hidden);
			}
			public void SetHiddenNull() {
				this[((UserDataTable)(Table)).F.Hidden] = System.Convert.DBNull;
			}
			public bool IsDescNull() {
				return IsNull(((UserDataTable)Table).F.Desc);
			}
			public void SetDescNull() {
				this[((UserDataTable)(Table)).F.Desc] = System.Convert.DBNull;
			}
			public bool IsCommentNull() {
				return IsNull(((UserDataTable)Table).F.Comment);
			}
			public void SetCommentNull() {
				this[((UserDataTable)(Table)).F.Comment] = System.Convert.DBNull;
			}
			public PermissionRow[] GetPermissionUserIDChildRows() {
				return (PermissionRow[])Path.T.Permission.F.UserID.GetChildRows(this);
			}
			/// <summary>
			/// Accessors for the DataColumns of the DataRow. These accessors allow direct access to the columns.
			/// <remarks>
			/// This is a public field of the DataRow to avoid member clutter.
			/// </remarks>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly UserDataTable this_table;
				private readonly UserRow this_row;
				public FAccessor(UserRow this_row) {
					this_table = (UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string ScopeName {
					get {
						try {
							return (string)Schema.T.User.F.ScopeName.EffectiveType.GenericAsNativeType(this_table.F.ScopeName[this_row], typeof(string));

						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.ScopeName[this_row] = value;
					}
				}
				public string UserName {
					get {
						return (string)Schema.T.User.F.UserName.EffectiveType.GenericAsNativeType(this_table.F.UserName[this_row], typeof(string));
					}
					set {
						this_table.F.UserName[this_row] = value;
					}
				}
				public System.DateTime Hidden {
					get {
						try {
							return (System.DateTime)Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime));

						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public bool IsGroup {
					get {
						return (bool)Schema.T.User.F.IsGroup.EffectiveType.GenericAsNativeType(this_table.F.IsGroup[this_row], typeof(bool));
					}
					set {
						this_table.F.IsGroup[this_row] = value;
					}
				}
				public string Desc {
					get {
						try {
							return (string)Schema.T.User.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));

						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						try {
							return (string)Schema.T.User.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
						}
						catch (System.InvalidCastException e) {
							throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
						}
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}

			}
		}
		/// <summary>
		/// Provides access to a full SchemaClass description of the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset. This class is the means to
		/// accessing schema information through indexed accessors in the <c ref="dsUpgrade_1_0_0_1_To_1_0_4_13">dsUpgrade_1_0_0_1_To_1_0_4_13</c>.<c>T</c> and <c
		/// ref="dsUpgrade_1_0_0_1_To_1_0_4_13">dsUpgrade_1_0_0_1_To_1_0_4_13</c>.<c>V</c> structures. It is also the means to
		/// access all the tables, columns, variables and units associated with the
		/// <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database {
			private DBI_License __License;
			private DBI_DatabaseHistory __DatabaseHistory;
			private DBI_Permission __Permission;
			private DBI_User __User;
			private TAccessor _T;
			private Dalsavik.Libraries.DBILibrary.DBI_Variable __VDBVersion;
			private VAccessor vstruct;
			private SchemaClass() {
				_T = new TAccessor(this);
				vstruct = new VAccessor(this);

				__License = new DBI_License();
				Tables.Add(__License);
				__DatabaseHistory = new DBI_DatabaseHistory();
				Tables.Add(__DatabaseHistory);
				__Permission = new DBI_Permission();
				Tables.Add(__Permission);
				__User = new DBI_User();
				Tables.Add(__User);

				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), "manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUpgrade_1_0_0_1_To_1_0_4_13.xafdb", typeof(dsUpgrade_1_0_0_1_To_1_0_4_13));
				__VDBVersion = Variables["DBVersion"];
			}
			public TAccessor T {
				get {
					return _T;
				}
			}
			public VAccessor V {
				get {
					return vstruct;
				}
			}

			/// <summary>The Singleton instance of the class, allows easy access to the schema components of this <c>DataSet</c>.</summary>
			public static readonly SchemaClass Instance = new SchemaClass();

			/// <summary>
			/// Provides schema access to the <c>License</c> table in the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public class DBI_License : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor object to get to the columns of the DBI table.
				/// </summary>
				public FAccessor F;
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
				internal DBI_License()
					: base("License", (tableSchema, s) => new LicenseDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__Id = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Id"];
					__License = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["License"];
					__ApplicationID = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["ApplicationID"];
					__ApplicationName = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["ApplicationName"];
					__Expiry = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Expiry"];
					__ExpiryModel = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["ExpiryModel"];
					__ExpiryModelName = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["ExpiryModelName"];
					__LicenseCount = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["LicenseCount"];
					__LicenseModel = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["LicenseModel"];
					__LicenseModelName = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["LicenseModelName"];
					__LicenseID = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["LicenseID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessors for the columns of the DBI table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_License this_table;
					public FAccessor(DBI_License this_table) {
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
			}
			/// <summary>
			/// Provides schema access to the <c>DatabaseHistory</c> table in the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public class DBI_DatabaseHistory : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor object to get to the columns of the DBI table.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __EntryDate;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Description;
				internal DBI_DatabaseHistory()
					: base("DatabaseHistory", (tableSchema, s) => new DatabaseHistoryDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__Id = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Id"];
					__EntryDate = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["EntryDate"];
					__Subject = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Subject"];
					__Description = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Description"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessors for the columns of the DBI table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_DatabaseHistory this_table;
					public FAccessor(DBI_DatabaseHistory this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column EntryDate {
						get {
							return this_table.__EntryDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Description {
						get {
							return this_table.__Description;
						}
					}
				}
			}
			/// <summary>
			/// Provides schema access to the <c>Permission</c> table in the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public class DBI_Permission : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor object to get to the columns of the DBI table.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __PermissionPathPattern;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Grant;
				internal DBI_Permission()
					: base("Permission", (tableSchema, s) => new PermissionDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__Id = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Id"];
					__UserID = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["UserID"];
					__PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["PermissionPathPattern"];
					__Grant = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Grant"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessors for the columns of the DBI table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_Permission this_table;
					public FAccessor(DBI_Permission this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserID {
						get {
							return this_table.__UserID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column PermissionPathPattern {
						get {
							return this_table.__PermissionPathPattern;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Grant {
						get {
							return this_table.__Grant;
						}
					}
				}
			}
			/// <summary>
			/// Provides schema access to the <c>User</c> table in the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public class DBI_User : Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor object to get to the columns of the DBI table.
				/// </summary>
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __ScopeName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __UserName;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __IsGroup;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				internal DBI_User()
					: base("User", (tableSchema, s) => new UserDataTable(tableSchema, s)) {
				}
				public override void SetupVariables() {
					__Id = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Id"];
					__ScopeName = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["ScopeName"];
					__UserName = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["UserName"];
					__Hidden = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Hidden"];
					__IsGroup = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["IsGroup"];
					__Desc = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Desc"];
					__Comment = (Dalsavik.Libraries.DBILibrary.DBI_Column)Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Accessors for the columns of the DBI table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					private DBI_User this_table;
					public FAccessor(DBI_User this_table) {
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ScopeName {
						get {
							return this_table.__ScopeName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column UserName {
						get {
							return this_table.__UserName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column IsGroup {
						get {
							return this_table.__IsGroup;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				}
			}
			/// <summary>
			/// Provides indexed DBI_Table access to the tables of the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public struct TAccessor {
				private SchemaClass this_schema;
				public TAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				/// <summary>
				/// Provides access to the schema for the <c>License</c> table.
				/// </summary>
				public DBI_License License {
					get {
						return this_schema.__License;
					}
				}
				/// <summary>
				/// Provides access to the schema for the <c>DatabaseHistory</c> table.
				/// </summary>
				public DBI_DatabaseHistory DatabaseHistory {
					get {
						return this_schema.__DatabaseHistory;
					}
				}
				/// <summary>
				/// Provides access to the schema for the <c>Permission</c> table.
				/// </summary>
				public DBI_Permission Permission {
					get {
						return this_schema.__Permission;
					}
				}
				/// <summary>
				/// Provides access to the schema for the <c>User</c> table.
				/// </summary>
				public DBI_User User {
					get {
						return this_schema.__User;
					}
				}
			}
			/// <summary>
			/// Provides indexed type-safe DataVariable access to the variables of the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset
			/// </summary>
			public struct VAccessor {
				private SchemaClass this_schema;
				public VAccessor(SchemaClass this_schema) {
					this.this_schema = this_schema;
				}
				/// <summary>
				/// Provides access to the variable <c>DBVersion</c> declared with the dataset.
				/// </summary>
				public Dalsavik.Libraries.DBILibrary.DBI_Variable DBVersion {
					get {
						return this_schema.__VDBVersion;
					}
				}
			}
		}
		/// <summary>
		/// Provides access to a full PathClass description of the <c>dsUpgrade_1_0_0_1_To_1_0_4_13</c> dataset. The class is the means to
		/// accessing path information through the indexed accessors in the
		/// <c ref="dsUpgrade_1_0_0_1_To_1_0_4_13">dsUpgrade_1_0_0_1_To_1_0_4_13</c>.<c>Path</c>
		/// structure.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PathClass {
			private TAccessor _T;
			public TAccessor T {
				get {
					return _T;
				}
			}
			private DBI_pLicense __pLicense;
			private DBI_pDatabaseHistory __pDatabaseHistory;
			private DBI_pPermission __pPermission;
			private DBI_pUser __pUser;

			private PathClass() {
				_T = new TAccessor(this);
				__pLicense = new DBI_pLicense(SchemaClass.Instance.T.License);
				__pDatabaseHistory = new DBI_pDatabaseHistory(SchemaClass.Instance.T.DatabaseHistory);
				__pPermission = new DBI_pPermission(SchemaClass.Instance.T.Permission);
				__pUser = new DBI_pUser(SchemaClass.Instance.T.User);
			}

			public static readonly PathClass Instance = new PathClass();

			[Dalsavik.Libraries.Translation.Invariant]
			public class DBI_pLicense : DBI_pBase {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FId {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.Id);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FLicense {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.License);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FApplicationID {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.ApplicationID);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FApplicationName {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.ApplicationName);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FExpiry {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.Expiry);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FExpiryModel {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.ExpiryModel);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FExpiryModelName {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.ExpiryModelName);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FLicenseCount {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.LicenseCount);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FLicenseModel {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.LicenseModel);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FLicenseModelName {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.LicenseModelName);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FLicenseID {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.License.F.LicenseID);
					}
				}
				internal DBI_pLicense(Dalsavik.Libraries.DBILibrary.DBI_Path l, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(l, c) {
					F = new FAccessor(this);
				}
				internal DBI_pLicense(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private DBI_pLicense this_path;
					public FAccessor(DBI_pLicense this_path) {
						this.this_path = this_path;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Id {
						get {
							return this_path.__FId;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path License {
						get {
							return this_path.__FLicense;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path ApplicationID {
						get {
							return this_path.__FApplicationID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path ApplicationName {
						get {
							return this_path.__FApplicationName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Expiry {
						get {
							return this_path.__FExpiry;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path ExpiryModel {
						get {
							return this_path.__FExpiryModel;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path ExpiryModelName {
						get {
							return this_path.__FExpiryModelName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path LicenseCount {
						get {
							return this_path.__FLicenseCount;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path LicenseModel {
						get {
							return this_path.__FLicenseModel;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path LicenseModelName {
						get {
							return this_path.__FLicenseModelName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path LicenseID {
						get {
							return this_path.__FLicenseID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class DBI_pDatabaseHistory : DBI_pBase {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FId {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.DatabaseHistory.F.Id);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FEntryDate {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.DatabaseHistory.F.EntryDate);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FSubject {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.DatabaseHistory.F.Subject);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FDescription {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.DatabaseHistory.F.Description);
					}
				}
				internal DBI_pDatabaseHistory(Dalsavik.Libraries.DBILibrary.DBI_Path l, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(l, c) {
					F = new FAccessor(this);
				}
				internal DBI_pDatabaseHistory(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private DBI_pDatabaseHistory this_path;
					public FAccessor(DBI_pDatabaseHistory this_path) {
						this.this_path = this_path;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Id {
						get {
							return this_path.__FId;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path EntryDate {
						get {
							return this_path.__FEntryDate;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Subject {
						get {
							return this_path.__FSubject;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Description {
						get {
							return this_path.__FDescription;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class DBI_pPermission : DBI_pBase {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FId {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.Permission.F.Id);
					}
				}
				private DBI_pUser __FUserID {
					get {
						return new DBI_pUser(this, Schema.T.Permission.F.UserID);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FPermissionPathPattern {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.Permission.F.PermissionPathPattern);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FGrant {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.Permission.F.Grant);
					}
				}
				internal DBI_pPermission(Dalsavik.Libraries.DBILibrary.DBI_Path l, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(l, c) {
					F = new FAccessor(this);
				}
				internal DBI_pPermission(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private DBI_pPermission this_path;
					public FAccessor(DBI_pPermission this_path) {
						this.this_path = this_path;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Id {
						get {
							return this_path.__FId;
						}
					}
					public DBI_pUser UserID {
						get {
							return this_path.__FUserID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path PermissionPathPattern {
						get {
							return this_path.__FPermissionPathPattern;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Grant {
						get {
							return this_path.__FGrant;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class DBI_pUser : DBI_pBase {
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FId {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.Id);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FScopeName {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.ScopeName);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FUserName {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.UserName);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FHidden {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.Hidden);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FIsGroup {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.IsGroup);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FDesc {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.Desc);
					}
				}
				private Dalsavik.Libraries.DBILibrary.DBI_Path __FComment {
					get {
						return new Dalsavik.Libraries.DBILibrary.DBI_Path(this, Schema.T.User.F.Comment);
					}
				}
				internal DBI_pUser(Dalsavik.Libraries.DBILibrary.DBI_Path l, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(l, c) {
					F = new FAccessor(this);
				}
				internal DBI_pUser(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private DBI_pUser this_path;
					public FAccessor(DBI_pUser this_path) {
						this.this_path = this_path;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Id {
						get {
							return this_path.__FId;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path ScopeName {
						get {
							return this_path.__FScopeName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path UserName {
						get {
							return this_path.__FUserName;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Hidden {
						get {
							return this_path.__FHidden;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path IsGroup {
						get {
							return this_path.__FIsGroup;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Desc {
						get {
							return this_path.__FDesc;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Path Comment {
						get {
							return this_path.__FComment;
						}
					}
				}
			}
			public struct TAccessor {
				private PathClass this_path;
				public TAccessor(PathClass this_path) {
					this.this_path = this_path;
				}
				/// <summary>
				/// Access the DBI_Path root for table <c>License</c>.
				/// </summary>
				// Type is the local class DBI_pLicense
				public DBI_pLicense License {
					get {
						return this_path.__pLicense;
					}
				}
				/// <summary>
				/// Access the DBI_Path root for table <c>DatabaseHistory</c>.
				/// </summary>
				// Type is the local class DBI_pDatabaseHistory
				public DBI_pDatabaseHistory DatabaseHistory {
					get {
						return this_path.__pDatabaseHistory;
					}
				}
				/// <summary>
				/// Access the DBI_Path root for table <c>Permission</c>.
				/// </summary>
				// Type is the local class DBI_pPermission
				public DBI_pPermission Permission {
					get {
						return this_path.__pPermission;
					}
				}
				/// <summary>
				/// Access the DBI_Path root for table <c>User</c>.
				/// </summary>
				// Type is the local class DBI_pUser
				public DBI_pUser User {
					get {
						return this_path.__pUser;
					}
				}
			}
		}
	}
}
