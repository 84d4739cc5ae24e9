namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Xml.Schema;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.Translation;
	public partial class dsMB {
		/// <summary>
		/// Class to represent a table stored on a SQL server
		/// </summary>
		/// <remarks>There is nothing inherently SQL-specific in this class.</remarks>
#pragma warning disable IDE0060
		public partial class UnitServiceContractDataTable : DBIDataTable {
			internal class FAccessor {
				public readonly DBIDataColumn	Id;
				public readonly DBIDataColumn	ServiceContractID;
				public readonly DBIDataColumn	UnitLocationID;
				public FAccessor(UnitServiceContractDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ServiceContractID = (DBIDataColumn)t.Columns["ServiceContractID"];
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"];
				}
			}
		}
#pragma warning restore IDE0060
		/// <summary>
		/// The class to represent a row in an object of type UnitServiceContractDataTable
		/// </summary>
		[Invariant]
		public class UnitServiceContractRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Return an accessor for the column values of this UnitServiceContractRow.
			/// </summary>
			public FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal UnitServiceContractRow(DataRowBuilder rb)
				: base(rb) {
			}
			public ServiceContractRow ServiceContractIDParentRow {
				get {
					return (ServiceContractRow)Path.T.UnitServiceContract.F.ServiceContractID.GetParentRow(this);
				}
			}
			public LocationRow UnitLocationIDParentRow {
				get {
					return (LocationRow)Path.T.UnitServiceContract.F.UnitLocationID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Provider for access to all the columns of type UnitServiceContractRow in a manner that doesn't tie us to the actual names.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly UnitServiceContractDataTable this_table;
				readonly UnitServiceContractRow this_row;
				public FAccessor(UnitServiceContractRow this_row) {
					this_table = (UnitServiceContractDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Return the value of column 'Id' in the current row as a System.Guid.
				/// The column is not nullable and cannot return DBNull.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UnitServiceContract.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Return or set the value of column 'ServiceContractID' in the current row as a System.Guid.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Guid ServiceContractID {
					get {
						return (System.Guid)Schema.T.UnitServiceContract.F.ServiceContractID.EffectiveType.GenericAsNativeType(this_table.F.ServiceContractID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ServiceContractID[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'UnitLocationID' in the current row as a System.Guid.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Guid UnitLocationID {
					get {
						return (System.Guid)Schema.T.UnitServiceContract.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UnitLocationID[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Class to represent a table stored on a SQL server
		/// </summary>
		/// <remarks>There is nothing inherently SQL-specific in this class.</remarks>
		[Invariant]
		public class ServiceContractDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Instantiate a DataTable to represent SQL Server table ServiceContract
			/// </summary>
			internal ServiceContractDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) =>
					{ // reset the memoized F getter whenever the columns change.
						_F = null;
					}
				;
			}

			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new ServiceContractDataTable(this.Schema, Server);
			}
			/// <summary>
			/// Count the number of visible rows in this table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ServiceContractRow this[int index] {
				get {
					return (ServiceContractRow)this.Rows[index];
				}
			}

			public void AddServiceContractRow(ServiceContractRow row) {
				this.Rows.Add(row);
			}

			public ServiceContractRow AddNewServiceContractRow() {
				return (ServiceContractRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.ServiceContract);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ServiceContractRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ServiceContractRow);
			}

			public void RemoveServiceContractRow(ServiceContractRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn	Id;
				public readonly DBIDataColumn	Code;
				public readonly DBIDataColumn	Hidden;
				public readonly DBIDataColumn	Desc;
				public readonly DBIDataColumn	Comment;
				public readonly DBIDataColumn	VendorID;
				public readonly DBIDataColumn	ContractNumber;
				public readonly DBIDataColumn	StartDate;
				public readonly DBIDataColumn	EndDate;
				public readonly DBIDataColumn	Parts;
				public readonly DBIDataColumn	Labor;
				public readonly DBIDataColumn	Cost;
				public FAccessor(ServiceContractDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					VendorID = (DBIDataColumn)t.Columns["VendorID"];
					ContractNumber = (DBIDataColumn)t.Columns["ContractNumber"];
					StartDate = (DBIDataColumn)t.Columns["StartDate"];
					EndDate = (DBIDataColumn)t.Columns["EndDate"];
					Parts = (DBIDataColumn)t.Columns["Parts"];
					Labor = (DBIDataColumn)t.Columns["Labor"];
					Cost = (DBIDataColumn)t.Columns["Cost"];
				}
			}
		}
		/// <summary>
		/// The class to represent a row in an object of type ServiceContractDataTable
		/// </summary>
		[Invariant]
		public class ServiceContractRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Return an accessor for the column values of this ServiceContractRow.
			/// </summary>
			public FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ServiceContractRow(DataRowBuilder rb)
				: base(rb) {
			}
			public VendorRow VendorIDParentRow {
				get {
					return (VendorRow)Path.T.ServiceContract.F.VendorID.GetParentRow(this);
				}
			}

			public UnitServiceContractRow[] GetUnitServiceContractServiceContractIDChildRows() {
				return (UnitServiceContractRow[])Path.T.UnitServiceContract.F.ServiceContractID.GetChildRows(this);
			}
			/// <summary>
			/// Provider for access to all the columns of type ServiceContractRow in a manner that doesn't tie us to the actual names.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly ServiceContractDataTable this_table;
				readonly ServiceContractRow this_row;
				public FAccessor(ServiceContractRow this_row) {
					this_table = (ServiceContractDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Return the value of column 'Id' in the current row as a System.Guid.
				/// The column is not nullable and cannot return DBNull.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.ServiceContract.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Return or set the value of column 'Code' in the current row as a System.String.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.String Code {
					get {
						return (System.String)Schema.T.ServiceContract.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(System.String));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Hidden' in the current row as a Nullable System.DateTime.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)Schema.T.ServiceContract.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Desc' in the current row as a System.String.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.String Desc {
					get {
						return (System.String)Schema.T.ServiceContract.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Comment' in the current row as a System.String.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.String Comment {
					get {
						return (System.String)Schema.T.ServiceContract.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'VendorID' in the current row as a Nullable System.Guid.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.Guid> VendorID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.ServiceContract.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.VendorID[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'ContractNumber' in the current row as a System.String.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.String ContractNumber {
					get {
						return (System.String)Schema.T.ServiceContract.F.ContractNumber.EffectiveType.GenericAsNativeType(this_table.F.ContractNumber[this_row], typeof(System.String));
					}
					set {
						this_table.F.ContractNumber[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'StartDate' in the current row as a Nullable System.DateTime.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.DateTime> StartDate {
					get {
						return (System.Nullable<System.DateTime>)Schema.T.ServiceContract.F.StartDate.EffectiveType.GenericAsNativeType(this_table.F.StartDate[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.StartDate[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'EndDate' in the current row as a Nullable System.DateTime.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.DateTime> EndDate {
					get {
						return (System.Nullable<System.DateTime>)Schema.T.ServiceContract.F.EndDate.EffectiveType.GenericAsNativeType(this_table.F.EndDate[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.EndDate[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Parts' in the current row as a System.Boolean.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Boolean Parts {
					get {
						return (System.Boolean)Schema.T.ServiceContract.F.Parts.EffectiveType.GenericAsNativeType(this_table.F.Parts[this_row], typeof(System.Boolean));
					}
					set {
						this_table.F.Parts[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Labor' in the current row as a System.Boolean.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Boolean Labor {
					get {
						return (System.Boolean)Schema.T.ServiceContract.F.Labor.EffectiveType.GenericAsNativeType(this_table.F.Labor[this_row], typeof(System.Boolean));
					}
					set {
						this_table.F.Labor[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Cost' in the current row as a Nullable System.Decimal.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.Decimal> Cost {
					get {
						return (System.Nullable<System.Decimal>)Schema.T.ServiceContract.F.Cost.EffectiveType.GenericAsNativeType(this_table.F.Cost[this_row], typeof(System.Nullable<System.Decimal>));
					}
					set {
						this_table.F.Cost[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Class to represent a table stored on a SQL server
		/// </summary>
		/// <remarks>There is nothing inherently SQL-specific in this class.</remarks>
		[Invariant]
		public class MeterReadingDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Instantiate a DataTable to represent SQL Server table MeterReading
			/// </summary>
			internal MeterReadingDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) =>
					{ // reset the memoized F getter whenever the columns change.
						_F = null;
					}
				;
			}

			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new MeterReadingDataTable(this.Schema, Server);
			}
			/// <summary>
			/// Count the number of visible rows in this table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public MeterReadingRow this[int index] {
				get {
					return (MeterReadingRow)this.Rows[index];
				}
			}

			public void AddMeterReadingRow(MeterReadingRow row) {
				this.Rows.Add(row);
			}

			public MeterReadingRow AddNewMeterReadingRow() {
				return (MeterReadingRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.MeterReading);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new MeterReadingRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(MeterReadingRow);
			}

			public void RemoveMeterReadingRow(MeterReadingRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn	Id;
				public readonly DBIDataColumn	Hidden;
				public readonly DBIDataColumn	EntryDate;
				public readonly DBIDataColumn	EffectiveDate;
				public readonly DBIDataColumn	MeterID;
				public readonly DBIDataColumn	WorkOrderID;
				public readonly DBIDataColumn	Reading;
				public readonly DBIDataColumn	EffectiveReading;
				public FAccessor(MeterReadingDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					EntryDate = (DBIDataColumn)t.Columns["EntryDate"];
					EffectiveDate = (DBIDataColumn)t.Columns["EffectiveDate"];
					MeterID = (DBIDataColumn)t.Columns["MeterID"];
					WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					Reading = (DBIDataColumn)t.Columns["Reading"];
					EffectiveReading = (DBIDataColumn)t.Columns["EffectiveReading"];
				}
			}
		}
		/// <summary>
		/// The class to represent a row in an object of type MeterReadingDataTable
		/// </summary>
		[Invariant]
		public class MeterReadingRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Return an accessor for the column values of this MeterReadingRow.
			/// </summary>
			public FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal MeterReadingRow(DataRowBuilder rb)
				: base(rb) {
			}
			public MeterRow MeterIDParentRow {
				get {
					return (MeterRow)Path.T.MeterReading.F.MeterID.GetParentRow(this);
				}
			}
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return (WorkOrderRow)Path.T.MeterReading.F.WorkOrderID.GetParentRow(this);
				}
			}

			public MeterRow[] GetMeterCurrentMeterReadingIDChildRows() {
				return (MeterRow[])Path.T.Meter.F.CurrentMeterReadingID.GetChildRows(this);
			}

			public MeterAndReadingVariantsRow[] GetMeterAndReadingVariantsMeterReadingIDChildRows() {
				return (MeterAndReadingVariantsRow[])Path.T.MeterAndReadingVariants.F.MeterReadingID.GetChildRows(this);
			}
			/// <summary>
			/// Provider for access to all the columns of type MeterReadingRow in a manner that doesn't tie us to the actual names.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly MeterReadingDataTable this_table;
				readonly MeterReadingRow this_row;
				public FAccessor(MeterReadingRow this_row) {
					this_table = (MeterReadingDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Return the value of column 'Id' in the current row as a System.Guid.
				/// The column is not nullable and cannot return DBNull.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.MeterReading.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}

				/// <summary>
				/// Return or set the value of column 'Hidden' in the current row as a Nullable System.DateTime.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.DateTime> Hidden {
					get {
						return (System.Nullable<System.DateTime>)Schema.T.MeterReading.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'EntryDate' in the current row as a System.DateTime.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.DateTime EntryDate {
					get {
						return (System.DateTime)Schema.T.MeterReading.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.EntryDate[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'EffectiveDate' in the current row as a System.DateTime.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.DateTime EffectiveDate {
					get {
						return (System.DateTime)Schema.T.MeterReading.F.EffectiveDate.EffectiveType.GenericAsNativeType(this_table.F.EffectiveDate[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.EffectiveDate[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'MeterID' in the current row as a System.Guid.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Guid MeterID {
					get {
						return (System.Guid)Schema.T.MeterReading.F.MeterID.EffectiveType.GenericAsNativeType(this_table.F.MeterID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.MeterID[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'WorkOrderID' in the current row as a Nullable System.Guid.
				/// The column is nullable and can return or accept DBNull.
				/// </summary>
				public System.Nullable<System.Guid> WorkOrderID {
					get {
						return (System.Nullable<System.Guid>)Schema.T.MeterReading.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}

				/// <summary>
				/// Return or set the value of column 'Reading' in the current row as a System.Int64.
				/// The column is not nullable and cannot return or accept DBNull.
				/// </summary>
				public System.Int64 Reading {
					get {
						return (System.Int64)Schema.T.MeterReading.F.Reading.EffectiveType.GenericAsNativeType(this_table.F.Reading[this_row], typeof(System.Int64));
					}
					set {
						this_table.F.Reading[this_row] = value;
					}
				}

				/// <summary>
				/// Return the value of column 'EffectiveReading' in the current row as a System.Int64.
				/// The column is not nullable and cannot return DBNull.
				/// </summary>
				public System.Int64 EffectiveReading {
					get {
						return (System.Int64)Schema.T.MeterReading.F.EffectiveReading.EffectiveType.GenericAsNativeType(this_table.F.EffectiveReading[this_row], typeof(System.Int64));
					}
				}
			}
		}
		/// <summary>
		/// Class to represent a table stored on a SQL server
		/// </summary>
		/// <remarks>There is nothing inherently SQL-specific in this class.</remarks>
		[Invariant]
		public class MeterAndReadingVariantsDataTable : DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Instantiate a DataTable to represent SQL Server table MeterAndReadingVariants
			/// </summary>
			internal MeterAndReadingVariantsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) =>
					{ // reset the memoized F getter whenever the columns change.
						_F = null;
					}
				;
			}

			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new MeterAndReadingVariantsDataTable(this.Schema, Server);
			}
			/// <summary>
			/// Count the number of visible rows in this table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public MeterAndReadingVariantsRow this[int index] {
				get {
					return (MeterAndReadingVariantsRow)this.Rows[index];
				}
			}

			public void AddMeterAndReadingVariantsRow(MeterAndReadingVariantsRow row) {
				this.Rows.Add(row);
			}

			public MeterAndReadingVariantsRow AddNewMeterAndReadingVariantsRow() {
				return (MeterAndReadingVariantsRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.MeterAndReadingVariants);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new MeterAndReadingVariantsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(MeterAndReadingVariantsRow);
			}

			public void RemoveMeterAndReadingVariantsRow(MeterAndReadingVariantsRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Provider for access to all the columns in a manner that doesn't tie us to the actual names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn	Id;
				public readonly DBIDataColumn	TableEnum;
				public readonly DBIDataColumn	Code;
				public readonly DBIDataColumn	ParentID;
				public readonly DBIDataColumn	MeterID;
				public readonly DBIDataColumn	MeterReadingID;
				public FAccessor(MeterAndReadingVariantsDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					Code = (DBIDataColumn)t.Columns["Code"];
					ParentID = (DBIDataColumn)t.Columns["ParentID"];
					MeterID = (DBIDataColumn)t.Columns["MeterID"];
					MeterReadingID = (DBIDataColumn)t.Columns["MeterReadingID"];
				}
			}
		}
		/// <summary>
		/// The class to represent a row in an object of type MeterAndReadingVariantsDataTable
		/// </summary>
		[Invariant]
		public partial class MeterAndReadingVariantsRow : DataRow {
			private FAccessor _F;
			/// <summary>
			/// Return an accessor for the column values of this MeterAndReadingVariantsRow.
			/// </summary>
			public FAccessor	F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal MeterAndReadingVariantsRow(DataRowBuilder rb)
				: base(rb) {
			}
			public MeterAndReadingVariantsRow ParentIDParentRow {
				get {
					return (MeterAndReadingVariantsRow)Path.T.MeterAndReadingVariants.F.ParentID.GetParentRow(this);
				}
			}
			public MeterRow MeterIDParentRow {
				get {
					return (MeterRow)Path.T.MeterAndReadingVariants.F.MeterID.GetParentRow(this);
				}
			}
			public MeterReadingRow MeterReadingIDParentRow {
				get {
					return (MeterReadingRow)Path.T.MeterAndReadingVariants.F.MeterReadingID.GetParentRow(this);
				}
			}

			public MeterAndReadingVariantsRow[] GetMeterAndReadingVariantsParentIDChildRows() {
				return (MeterAndReadingVariantsRow[])Path.T.MeterAndReadingVariants.F.ParentID.GetChildRows(this);
			}
		}
	}
}
