namespace Dalsavik.TelvaLix.MB29Conversion {
	using System;
	using System.Diagnostics;

	//
	// This module implements the row and datatable class for a remote database schema called "MB29"
	//
	/// <summary>Strongly typed dataset class for database MB29</summary>
	public partial class MB29 : global::Dalsavik.Libraries.DBAccess.XAFDataSet  {

		public partial class PreventiveSchedulesRow : global::System.Data.DataRow  {
			public partial class FAccessor {
				/// <summary>Gets or sets the value in the INHIBIT column.</summary>
				public System.Nullable<System.Boolean> INHIBIT {
					get { return (System.Nullable<System.Boolean>)Schema.T.PreventiveSchedules.F.INHIBIT.EffectiveType.GenericAsNativeType(this_table.F.INHIBIT[this_row], typeof(System.Nullable<System.Boolean>)); }
					set { this_table.F.INHIBIT[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the LASTWOMADE column.</summary>
				public System.Nullable<System.Int32> LASTWOMADE {
					get { return (System.Nullable<System.Int32>)Schema.T.PreventiveSchedules.F.LASTWOMADE.EffectiveType.GenericAsNativeType(this_table.F.LASTWOMADE[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.LASTWOMADE[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the LATEINHIB column.</summary>
				public System.Nullable<System.Boolean> LATEINHIB {
					get { return (System.Nullable<System.Boolean>)Schema.T.PreventiveSchedules.F.LATEINHIB.EffectiveType.GenericAsNativeType(this_table.F.LATEINHIB[this_row], typeof(System.Nullable<System.Boolean>)); }
					set { this_table.F.LATEINHIB[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the LASTDATE column.</summary>
				public System.Nullable<System.DateTime> LASTDATE {
					get { return (System.Nullable<System.DateTime>)Schema.T.PreventiveSchedules.F.LASTDATE.EffectiveType.GenericAsNativeType(this_table.F.LASTDATE[this_row], typeof(System.Nullable<System.DateTime>)); }
					set { this_table.F.LASTDATE[this_row] = value; }
				}
			}
		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class PrioritiesDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable  {
			private FAccessor _F = null;
			internal PrioritiesDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)  {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
			}

			#region F accessor
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RECNO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CODE;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DESC;
				public FAccessor(MB29.PrioritiesDataTable t) {
					RECNO = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RECNO"];
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					CODE = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CODE"];
					DESC = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DESC"];
				}
			}
			#endregion

			protected override global::System.Data.DataTable CreateInstance() {
				return new MB29.PrioritiesDataTable(Schema, Server);
			}

			/// <summary>Returns the number of rows in this table (compatibility with example code).</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get { return this.Rows.Count; }
			}

			/// <summary>Returns a row for a specific index (compatibility with example code).</summary>
			public MB29.PrioritiesRow this[int index] {
				get { return (MB29.PrioritiesRow)this.Rows[index]; }
			}

			#region Schema-based DS-specific row manipulation methods
			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public void AddPrioritiesRow(PrioritiesRow row) {
				this.Rows.Add(row);
			}

			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public PrioritiesRow AddNewPrioritiesRow() {
				return (PrioritiesRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, MB29.Schema.T.Priorities); 
			}
			#endregion

			#region Factory methods
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PrioritiesRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PrioritiesRow);
			}
			#endregion

			#region Row manipulation methods
			/// <summary>Removes a factory-generated row from this table.</summary>
			public void RemovePrioritiesRow(PrioritiesRow row) {
				this.Rows.Remove(row);
			}
			#endregion

		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class PrioritiesRow : global::System.Data.DataRow  {
			private FAccessor _F = null;
			/// <summary>
			/// Property F allows fields to be manipulated with names from the cooresponding table in the schema.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			/// <summary>
			/// Initialize an instance PrioritiesRow. Requires a records association with the DataColumns.
			/// </summary>
			internal PrioritiesRow (System.Data.DataRowBuilder rb) : base(rb) {
			}

			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly MB29.PrioritiesDataTable this_table;
				readonly MB29.PrioritiesRow this_row;

				public FAccessor(MB29.PrioritiesRow this_row) {
					this_table = ((MB29.PrioritiesDataTable)this_row.Table);
					this.this_row = this_row;
				}

				/// <summary>Gets or sets the value in the RECNO column.</summary>
				public System.Nullable<System.Int32> RECNO {
					get { return (System.Nullable<System.Int32>)Schema.T.Priorities.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.RECNO[this_row] = value; }
				}

				/// <summary>Gets the value in the Id column.</summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.Priorities.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}

				/// <summary>Gets or sets the value in the CODE column.</summary>
				public System.String CODE {
					get { return (System.String)Schema.T.Priorities.F.CODE.EffectiveType.GenericAsNativeType(this_table.F.CODE[this_row], typeof(System.String)); }
					set { this_table.F.CODE[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the DESC column.</summary>
				public System.String DESC {
					get { return (System.String)Schema.T.Priorities.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(System.String)); }
					set { this_table.F.DESC[this_row] = value; }
				}
			}
		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ProjectsDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable  {
			private FAccessor _F = null;
			internal ProjectsDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)  {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
			}

			#region F accessor
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RECNO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CODE;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DESC;
				public FAccessor(MB29.ProjectsDataTable t) {
					RECNO = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RECNO"];
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					CODE = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CODE"];
					DESC = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DESC"];
				}
			}
			#endregion

			protected override global::System.Data.DataTable CreateInstance() {
				return new MB29.ProjectsDataTable(Schema, Server);
			}

			/// <summary>Returns the number of rows in this table (compatibility with example code).</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get { return this.Rows.Count; }
			}

			/// <summary>Returns a row for a specific index (compatibility with example code).</summary>
			public MB29.ProjectsRow this[int index] {
				get { return (MB29.ProjectsRow)this.Rows[index]; }
			}

			#region Schema-based DS-specific row manipulation methods
			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public void AddProjectsRow(ProjectsRow row) {
				this.Rows.Add(row);
			}

			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public ProjectsRow AddNewProjectsRow() {
				return (ProjectsRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, MB29.Schema.T.Projects); 
			}
			#endregion

			#region Factory methods
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ProjectsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ProjectsRow);
			}
			#endregion

			#region Row manipulation methods
			/// <summary>Removes a factory-generated row from this table.</summary>
			public void RemoveProjectsRow(ProjectsRow row) {
				this.Rows.Remove(row);
			}
			#endregion

		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class ProjectsRow : global::System.Data.DataRow  {
			private FAccessor _F = null;
			/// <summary>
			/// Property F allows fields to be manipulated with names from the cooresponding table in the schema.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			/// <summary>
			/// Initialize an instance ProjectsRow. Requires a records association with the DataColumns.
			/// </summary>
			internal ProjectsRow (System.Data.DataRowBuilder rb) : base(rb) {
			}

			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly MB29.ProjectsDataTable this_table;
				readonly MB29.ProjectsRow this_row;

				public FAccessor(MB29.ProjectsRow this_row) {
					this_table = ((MB29.ProjectsDataTable)this_row.Table);
					this.this_row = this_row;
				}

				/// <summary>Gets or sets the value in the RECNO column.</summary>
				public System.Nullable<System.Int32> RECNO {
					get { return (System.Nullable<System.Int32>)Schema.T.Projects.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.RECNO[this_row] = value; }
				}

				/// <summary>Gets the value in the Id column.</summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.Projects.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}

				/// <summary>Gets or sets the value in the CODE column.</summary>
				public System.String CODE {
					get { return (System.String)Schema.T.Projects.F.CODE.EffectiveType.GenericAsNativeType(this_table.F.CODE[this_row], typeof(System.String)); }
					set { this_table.F.CODE[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the DESC column.</summary>
				public System.String DESC {
					get { return (System.String)Schema.T.Projects.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(System.String)); }
					set { this_table.F.DESC[this_row] = value; }
				}
			}
		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseExtrasDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable  {
			private FAccessor _F = null;
			internal PurchaseExtrasDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)  {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
			}

			#region F accessor
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RECNO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn KEY;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POKEY;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn QTY;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UOMKEY;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn COST;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DESC;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CATNO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ESTIMATE;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TYPE;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WOKEY;
				public FAccessor(MB29.PurchaseExtrasDataTable t) {
					RECNO = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RECNO"];
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					KEY = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["KEY"];
					POKEY = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POKEY"];
					QTY = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["QTY"];
					UOMKEY = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UOMKEY"];
					COST = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["COST"];
					DESC = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DESC"];
					CATNO = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CATNO"];
					ESTIMATE = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ESTIMATE"];
					TYPE = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TYPE"];
					WOKEY = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WOKEY"];
				}
			}
			#endregion

			protected override global::System.Data.DataTable CreateInstance() {
				return new MB29.PurchaseExtrasDataTable(Schema, Server);
			}

			/// <summary>Returns the number of rows in this table (compatibility with example code).</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get { return this.Rows.Count; }
			}

			/// <summary>Returns a row for a specific index (compatibility with example code).</summary>
			public MB29.PurchaseExtrasRow this[int index] {
				get { return (MB29.PurchaseExtrasRow)this.Rows[index]; }
			}

			#region Schema-based DS-specific row manipulation methods
			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public void AddPurchaseExtrasRow(PurchaseExtrasRow row) {
				this.Rows.Add(row);
			}

			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public PurchaseExtrasRow AddNewPurchaseExtrasRow() {
				return (PurchaseExtrasRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, MB29.Schema.T.PurchaseExtras); 
			}
			#endregion

			#region Factory methods
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PurchaseExtrasRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseExtrasRow);
			}
			#endregion

			#region Row manipulation methods
			/// <summary>Removes a factory-generated row from this table.</summary>
			public void RemovePurchaseExtrasRow(PurchaseExtrasRow row) {
				this.Rows.Remove(row);
			}
			#endregion

		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseExtrasRow : global::System.Data.DataRow  {
			private FAccessor _F = null;
			/// <summary>
			/// Property F allows fields to be manipulated with names from the cooresponding table in the schema.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			/// <summary>
			/// Initialize an instance PurchaseExtrasRow. Requires a records association with the DataColumns.
			/// </summary>
			internal PurchaseExtrasRow (System.Data.DataRowBuilder rb) : base(rb) {
			}

			[global::Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				readonly MB29.PurchaseExtrasDataTable this_table;
				readonly MB29.PurchaseExtrasRow this_row;

				public FAccessor(MB29.PurchaseExtrasRow this_row) {
					this_table = ((MB29.PurchaseExtrasDataTable)this_row.Table);
					this.this_row = this_row;
				}

				/// <summary>Gets or sets the value in the RECNO column.</summary>
				public System.Nullable<System.Int32> RECNO {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.RECNO.EffectiveType.GenericAsNativeType(this_table.F.RECNO[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.RECNO[this_row] = value; }
				}

				/// <summary>Gets the value in the Id column.</summary>
				public System.Guid Id {
					get { return (System.Guid)Schema.T.PurchaseExtras.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}

				/// <summary>Gets or sets the value in the KEY column.</summary>
				public System.Nullable<System.Int32> KEY {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.KEY.EffectiveType.GenericAsNativeType(this_table.F.KEY[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.KEY[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the POKEY column.</summary>
				public System.Nullable<System.Int32> POKEY {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.POKEY.EffectiveType.GenericAsNativeType(this_table.F.POKEY[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.POKEY[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the QTY column.</summary>
				public System.Nullable<System.Int32> QTY {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.QTY.EffectiveType.GenericAsNativeType(this_table.F.QTY[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.QTY[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the UOMKEY column.</summary>
				public System.Nullable<System.Int32> UOMKEY {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.UOMKEY.EffectiveType.GenericAsNativeType(this_table.F.UOMKEY[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.UOMKEY[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the COST column.</summary>
				public System.Nullable<System.Int32> COST {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.COST.EffectiveType.GenericAsNativeType(this_table.F.COST[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.COST[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the DESC column.</summary>
				public System.String DESC {
					get { return (System.String)Schema.T.PurchaseExtras.F.DESC.EffectiveType.GenericAsNativeType(this_table.F.DESC[this_row], typeof(System.String)); }
					set { this_table.F.DESC[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the CATNO column.</summary>
				public System.String CATNO {
					get { return (System.String)Schema.T.PurchaseExtras.F.CATNO.EffectiveType.GenericAsNativeType(this_table.F.CATNO[this_row], typeof(System.String)); }
					set { this_table.F.CATNO[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the ESTIMATE column.</summary>
				public System.Nullable<System.Boolean> ESTIMATE {
					get { return (System.Nullable<System.Boolean>)Schema.T.PurchaseExtras.F.ESTIMATE.EffectiveType.GenericAsNativeType(this_table.F.ESTIMATE[this_row], typeof(System.Nullable<System.Boolean>)); }
					set { this_table.F.ESTIMATE[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the TYPE column.</summary>
				public System.String TYPE {
					get { return (System.String)Schema.T.PurchaseExtras.F.TYPE.EffectiveType.GenericAsNativeType(this_table.F.TYPE[this_row], typeof(System.String)); }
					set { this_table.F.TYPE[this_row] = value; }
				}

				/// <summary>Gets or sets the value in the WOKEY column.</summary>
				public System.Nullable<System.Int32> WOKEY {
					get { return (System.Nullable<System.Int32>)Schema.T.PurchaseExtras.F.WOKEY.EffectiveType.GenericAsNativeType(this_table.F.WOKEY[this_row], typeof(System.Nullable<System.Int32>)); }
					set { this_table.F.WOKEY[this_row] = value; }
				}
			}
		}

		[global::Dalsavik.Libraries.Translation.Invariant]
		public partial class PurchasesDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable  {
			private FAccessor _F = null;
			internal PurchasesDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)  {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null;};
			}

			#region F accessor
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					Debug.Assert(_F != null);
					return _F;
				}
			}

			internal partial class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RECNO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn KEY;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PONUM;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VENDOR;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ORDERNUM;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn COSTCENTER;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NEEDED;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EXPECTED;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn COMMENT;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn STATE;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VOID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CREATED;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CREATET;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn COMPLETED;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn COMPLETET;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SUBMITD;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SUBMITT;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CLOSED;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CLOSET;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SHIPPING;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TERMS;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VCOMMENT;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SHIPTO;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DESC;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NEEDPRINT;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ORIGINATOR;
			}
			#endregion

			protected override global::System.Data.DataTable CreateInstance() {
				return new MB29.PurchasesDataTable(Schema, Server);
			}

			/// <summary>Returns the number of rows in this table (compatibility with example code).</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get { return this.Rows.Count; }
			}

			/// <summary>Returns a row for a specific index (compatibility with example code).</summary>
			public MB29.PurchasesRow this[int index] {
				get { return (MB29.PurchasesRow)this.Rows[index]; }
			}

			#region Schema-based DS-specific row manipulation methods
			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public void AddPurchasesRow(PurchasesRow row) {
				this.Rows.Add(row);
			}

			/// <summary>Adds a factory-generated row to this table. Use as the row arg for AddRow</summary>
			public PurchasesRow AddNewPurchasesRow() {
				return (PurchasesRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, MB29.Schema.T.Purchases); 
			}
			#endregion

			#region Factory methods
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PurchasesRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchasesRow);
			}
			#endregion

			#region Row manipulation methods
			/// <summary>Removes a factory-generated row from this table.</summary>
			public void RemovePurchasesRow(PurchasesRow row) {
				this.Rows.Remove(row);
			}
			#endregion

		}
	}
}
