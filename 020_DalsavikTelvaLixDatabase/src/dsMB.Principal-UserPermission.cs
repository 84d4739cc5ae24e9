/*
 * Defines typed ADO.NET table and row classes for the Role, User, UserRole and UserPermission
 * tables of the dsMB dataset, plus a nullable CustomRoleID reader on PrincipalRow. Each table
 * constructor builds its columns from the schema, and a lazily built table FAccessor caches those
 * column objects by name; it is discarded whenever the column collection changes. Each row has its
 * own cached FAccessor that indexes the row through the table's current accessor and converts the
 * stored value through the schema field's EffectiveType. Parent and child navigation goes through
 * dsMB.Path field objects, and new rows with their base rows come from DB.AddNewRowAndBases on the
 * owning DBDataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		#region Row class PrincipalRow
		public partial class PrincipalRow : System.Data.DataRow {
			#region FAccessor class PrincipalRow FAccessor
			public partial class FAccessor {
				/// <summary>
				/// Reads the CustomRoleID column through the table's column accessor and converts
				/// it with the schema field's EffectiveType. Because the target is Guid?, a null
				/// conversion result gives a value-less Guid? instead of the unboxing failure a
				/// plain Guid cast would raise.
				/// </summary>
				public System.Nullable<Guid> CustomRoleID {
					get {
						return (System.Nullable<Guid>)dsMB.Schema.T.Principal.F.CustomRoleID.EffectiveType.GenericAsNativeType(this_table.F.CustomRoleID[this_row], typeof(System.Nullable<Guid>));
					}
				}
			}
			#endregion
		}
		#endregion
		#region Table class RoleDataTable
		/// <summary>
		/// Typed table for Role rows; it creates RoleRow instances and exposes cached column
		/// references to the row accessors.
		/// </summary>
		[Invariant]
		public class RoleDataTable : DBIDataTable {
			#region Setup
			/// <summary>
			/// Columns are built from the table schema before the change handler is attached, so
			/// the accessor cache starts empty and is only reset by later column changes.
			/// </summary>
			internal RoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				//	Subscribe to events so we can clear our cache.
				Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea)
				{
					// The cached FAccessor holds column objects looked up once by name, so any
					// add, remove or refresh of Columns drops it and the next F read rebuilds it
					// against the current columns.
					this._F = null;
				};
			}
			/// <summary>
			/// Lazily built column cache; null means not built yet or invalidated by a column
			/// change.
			/// </summary>
			FAccessor _F;
			#endregion
			#region FAccessor class RoleDataTable FAccessor
			/// <summary>
			/// Holds one DBIDataColumn per Role column so row accessors can index rows without
			/// repeated name lookups.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleName;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleDesc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RoleComment;

				/// <summary>
				/// Each field is looked up by its column name; a name absent from Columns leaves
				/// that field null, and the first row read through it then fails.
				/// </summary>
				public FAccessor(dsMB.RoleDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					Code = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					RoleName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleName"];
					RoleDesc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleDesc"];
					RoleComment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RoleComment"];
				}
			}
			#endregion
			/// <summary>
			/// Accessor for F's fields
			/// </summary>
			internal FAccessor F {
				// Builds the accessor on first use and reuses it until the column-change handler
				// clears _F.
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Must be overridden to create our type of DataTable
			/// </summary>
			/// <returns>A dsMB.RoleDataTable</returns>
			protected override System.Data.DataTable CreateInstance() {
				// DataTable calls CreateInstance when cloning or copying, so the new table keeps
				// this derived type together with the same schema and server.
				return new RoleDataTable(Schema, Server);
			}

			/// <summary>
			/// Enumerable count of the Rows of this Table
			/// </summary>
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Enumerable index of the Rows of this Table
			/// </summary>
			public RoleRow this[int index] { get { return (RoleRow)Rows[index]; } }
			/// <summary>
			/// Rows.Add needs a row made by this table that is not attached yet; a row from another
			/// table raises an exception.
			/// </summary>
			public void AddRoleRow(RoleRow row) {
				Rows.Add(row);
			}

			public RoleRow AddNewRoleRow() {
				// Creates the row through the database layer, passing the dataset and the Role
				// schema table, so it requires this table to belong to a DBDataSet; the result is
				// cast back to RoleRow.
				return (RoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Role);
			}

			/// <summary>
			/// DataTable.NewRow goes through this override, which makes every new row in this table
			/// a RoleRow and keeps the casts in the indexer and accessors valid.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new RoleRow(builder);
			}
			/// <summary>
			/// Reports RoleRow as the element type DataTable uses when it creates row arrays for
			/// this table.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(RoleRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection at once, so unlike DataRow.Delete it
			/// leaves no Deleted row behind for a later update.
			/// </summary>
			public void RemoveRoleRow(RoleRow row) {
				Rows.Remove(row);
			}
		}
		#endregion
		#region Row class RoleRow
		/// <summary>
		/// Typed Role row; relations go through dsMB.Path and column values through the cached
		/// FAccessor.
		/// </summary>
		[Invariant]
		public class RoleRow : System.Data.DataRow {
			internal RoleRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#region EXTERNALPARENT relations

			/// <summary>
			/// Resolves the Principal row this Role's PrincipalID points to and casts the result to
			/// PrincipalRow.
			/// </summary>
			public dsMB.PrincipalRow PrincipalIDParentRow {
				get { return (PrincipalRow)dsMB.Path.T.Role.F.PrincipalID.GetParentRow(this); } }
			#endregion
			#region CHILD1 relations
			/// <summary>
			/// Get the Principal children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.PrincipalRow[] GetPrincipalRoleIDChildRows() {
				// The array cast succeeds only when the returned array was created with
				// PrincipalRow as its element type; an array created as DataRow[] throws
				// InvalidCastException even if every element is a PrincipalRow.
				return (PrincipalRow[])dsMB.Path.T.Principal.F.RoleID.GetChildRows(this); }
			#endregion
			#region FAccessor class RoleRow FAccessor
			/// <summary>
			/// Per-row typed view of the Role columns; getters convert through the schema field
			/// types and setters write straight into the row.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// The owning table is captured once here, since a DataRow stays with the table
				/// that created it.
				/// </summary>
				public FAccessor(dsMB.RoleRow this_row) {
					this_table = (dsMB.RoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly dsMB.RoleDataTable this_table;
				readonly dsMB.RoleRow this_row;
				public Guid Id {
					get {
						// Id has no setter, so it cannot be written through this accessor; the
						// unboxing cast to Guid needs a non-null conversion result.
						return (Guid)dsMB.Schema.T.Role.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid PrincipalID {
					get {
						// PrincipalID is also read-only here, unlike the settable PrincipalID on
						// UserRoleRow.
						return (Guid)dsMB.Schema.T.Role.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(Guid));
					}
				}
				public string Code {
					get {
						// The getter converts through the Code field's EffectiveType, while the
						// setter stores the string through the row indexer without that
						// conversion.
						return (string)dsMB.Schema.T.Role.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public SimpleKey RoleName {
					get {
						// RoleName is read and written as a SimpleKey rather than a plain string;
						// the cast requires the conversion to return a SimpleKey or null.
						return (SimpleKey)dsMB.Schema.T.Role.F.RoleName.EffectiveType.GenericAsNativeType(this_table.F.RoleName[this_row], typeof(SimpleKey));
					}
					set {
						this_table.F.RoleName[this_row] = value;
					}
				}
				public SimpleKey RoleDesc {
					get {
						return (SimpleKey)dsMB.Schema.T.Role.F.RoleDesc.EffectiveType.GenericAsNativeType(this_table.F.RoleDesc[this_row], typeof(SimpleKey));
					}
					set {
						this_table.F.RoleDesc[this_row] = value;
					}
				}
				public SimpleKey RoleComment {
					get {
						// RoleComment follows the same SimpleKey conversion as RoleName and
						// RoleDesc.
						return (SimpleKey)dsMB.Schema.T.Role.F.RoleComment.EffectiveType.GenericAsNativeType(this_table.F.RoleComment[this_row], typeof(SimpleKey));
					}
					set {
						this_table.F.RoleComment[this_row] = value;
					}
				}
			}
			#endregion
			/// <summary>
			/// The row accessor is built once and never reset, but it reaches columns through
			/// this_table.F on every access, so it follows a table accessor rebuilt after column
			/// changes.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			FAccessor _F;
		}
		#endregion
		#region Table class UserDataTable
		/// <summary>
		/// Typed table for User rows, built the same way as RoleDataTable but over the User
		/// columns.
		/// </summary>
		[Invariant]
		public class UserDataTable : DBIDataTable {
			#region Setup
			internal UserDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				//	Subscribe to events so we can clear our cache.
				Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea)
				{
					// Drops the cached column accessor whenever Columns changes, so the next F
					// read looks the seven User columns up again.
					this._F = null;
				};
			}
			FAccessor _F;
			#endregion
			#region FAccessor class UserDataTable FAccessor
			/// <summary>
			/// Cached references to the User columns, including the nullable Hidden and the
			/// ContactID parent key.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AuthenticationCredential;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;

				/// <summary>
				/// Names must match the columns InitColumns created; any missing one leaves its
				/// field null.
				/// </summary>
				public FAccessor(dsMB.UserDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					AuthenticationCredential = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AuthenticationCredential"];
					Hidden = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					ContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
					Desc = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
			#endregion
			/// <summary>
			/// Accessor for F's fields
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Must be overridden to create our type of DataTable
			/// </summary>
			/// <returns>A dsMB.UserDataTable</returns>
			protected override System.Data.DataTable CreateInstance() {
				// Keeps UserDataTable as the type of cloned or copied tables.
				return new UserDataTable(Schema, Server);
			}

			/// <summary>
			/// Enumerable count of the Rows of this Table
			/// </summary>
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Enumerable index of the Rows of this Table
			/// </summary>
			public UserRow this[int index] { get { return (UserRow)Rows[index]; } }
			public void AddUserRow(UserRow row) {
				Rows.Add(row);
			}

			public UserRow AddNewUserRow() {
				// The new User row and its base rows are created by the database layer for the
				// User schema table; this fails unless the table sits in a DBDataSet.
				return (UserRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.User);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UserRow);
			}
			public void RemoveUserRow(UserRow row) {
				// Removes the row from the collection outright instead of marking it Deleted.
				Rows.Remove(row);
			}
		}
		#endregion
		#region Row class UserRow
		/// <summary>
		/// Typed User row with navigation to its Principal and Contact parents and to many kinds of
		/// child rows keyed by UserID.
		/// </summary>
		[Invariant]
		public class UserRow : System.Data.DataRow {
			internal UserRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#region EXTERNALPARENT relations

			public dsMB.PrincipalRow PrincipalIDParentRow {
				// Follows this row's PrincipalID to its Principal parent.
				get { return (PrincipalRow)dsMB.Path.T.User.F.PrincipalID.GetParentRow(this); } }
			public dsMB.ContactRow ContactIDParentRow {
				// Follows ContactID to the Contact parent row; ContactID is settable, so this
				// result changes when that column is written.
				get { return (ContactRow)dsMB.Path.T.User.F.ContactID.GetParentRow(this); } }
			#endregion
			#region CHILD1 relations
			/// <summary>
			/// Get the UserRole children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.UserRoleRow[] GetUserRoleUserIDChildRows() {
				// UserRole rows whose UserID points at this user, returned as a UserRoleRow array.
				return (UserRoleRow[])dsMB.Path.T.UserRole.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the UserPermission children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.UserPermissionRow[] GetUserPermissionUserIDChildRows() {
				// UserPermission rows whose UserID points at this user; each carries one
				// PermissionPathPattern.
				return (UserPermissionRow[])dsMB.Path.T.UserPermission.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the Settings children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.SettingsRow[] GetSettingsUserIDChildRows() {
				return (SettingsRow[])dsMB.Path.T.Settings.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the DefaultSettings children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.DefaultSettingsRow[] GetDefaultSettingsUserIDChildRows() {
				return (DefaultSettingsRow[])dsMB.Path.T.DefaultSettings.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the SettingsAdministration children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.SettingsAdministrationRow[] GetSettingsAdministrationUserIDChildRows() {
				return (SettingsAdministrationRow[])dsMB.Path.T.SettingsAdministration.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the SecurityRoleAndUserRoleReport children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.SecurityRoleAndUserRoleReportRow[] GetSecurityRoleAndUserRoleReportUserIDChildRows() {
				// A report table is also reachable by UserID and is returned through the same
				// typed array cast.
				return (SecurityRoleAndUserRoleReportRow[])dsMB.Path.T.SecurityRoleAndUserRoleReport.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the AccountingTransaction children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.AccountingTransactionRow[] GetAccountingTransactionUserIDChildRows() {
				return (AccountingTransactionRow[])dsMB.Path.T.AccountingTransaction.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the AttentionStatus children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.AttentionStatusRow[] GetAttentionStatusUserIDChildRows() {
				return (AttentionStatusRow[])dsMB.Path.T.AttentionStatus.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the PurchaseOrderStateHistory children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.PurchaseOrderStateHistoryRow[] GetPurchaseOrderStateHistoryUserIDChildRows() {
				return (PurchaseOrderStateHistoryRow[])dsMB.Path.T.PurchaseOrderStateHistory.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the RequestStateHistory children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.RequestStateHistoryRow[] GetRequestStateHistoryUserIDChildRows() {
				return (RequestStateHistoryRow[])dsMB.Path.T.RequestStateHistory.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the WorkOrderStateHistory children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.WorkOrderStateHistoryRow[] GetWorkOrderStateHistoryUserIDChildRows() {
				return (WorkOrderStateHistoryRow[])dsMB.Path.T.WorkOrderStateHistory.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the ContactFunctions children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.ContactFunctionsRow[] GetContactFunctionsUserIDChildRows() {
				return (ContactFunctionsRow[])dsMB.Path.T.ContactFunctions.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the PMGenerationBatch children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.PMGenerationBatchRow[] GetPMGenerationBatchUserIDChildRows() {
				return (PMGenerationBatchRow[])dsMB.Path.T.PMGenerationBatch.F.UserID.GetChildRows(this); }
			/// <summary>
			/// Get the Principal children rows
			/// </summary>
			/// <returns>An array of children rows</returns>
			public dsMB.PrincipalRow[] GetPrincipalUserIDChildRows() {
				// Principal rows whose UserID points at this user; Role rows reach Principal rows
				// through RoleID instead.
				return (PrincipalRow[])dsMB.Path.T.Principal.F.UserID.GetChildRows(this); }
			#endregion
			#region FAccessor class UserRow FAccessor
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captures the owning UserDataTable once; every property reads through its current
				/// column accessor.
				/// </summary>
				public FAccessor(dsMB.UserRow this_row) {
					this_table = (dsMB.UserDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly dsMB.UserDataTable this_table;
				readonly dsMB.UserRow this_row;
				public Guid Id {
					get {
						return (Guid)dsMB.Schema.T.User.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid PrincipalID {
					get {
						return (Guid)dsMB.Schema.T.User.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(Guid));
					}
				}
				public string AuthenticationCredential {
					get {
						// The credential is stored and returned as a string; the setter writes it
						// without the getter's EffectiveType conversion.
						return (string)dsMB.Schema.T.User.F.AuthenticationCredential.EffectiveType.GenericAsNativeType(this_table.F.AuthenticationCredential[this_row], typeof(string));
					}
					set {
						this_table.F.AuthenticationCredential[this_row] = value;
					}
				}
				public System.Nullable<DateTime> Hidden {
					get {
						// Hidden is a nullable DateTime, so a null conversion result reads as a
						// value-less DateTime? rather than throwing.
						return (System.Nullable<DateTime>)dsMB.Schema.T.User.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public Guid ContactID {
					get {
						// ContactID is a non-nullable Guid, so reading it requires the conversion
						// to return a value.
						return (Guid)dsMB.Schema.T.User.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(Guid));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)dsMB.Schema.T.User.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						// Comment is a plain string here, whereas Role keeps its comment as a
						// SimpleKey.
						return (string)dsMB.Schema.T.User.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
			#endregion
			/// <summary>
			/// Lazily creates the per-row accessor; it is not cleared, because it keeps no column
			/// objects of its own.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			FAccessor _F;
		}
		#endregion
		#region Table class UserRoleDataTable
		/// <summary>
		/// Typed table for UserRole rows, which link one Principal to one User through two Guid
		/// keys.
		/// </summary>
		[Invariant]
		public class UserRoleDataTable : DBIDataTable {
			#region Setup
			internal UserRoleDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				//	Subscribe to events so we can clear our cache.
				Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea)
				{
					// Discards the cached accessor so the Id, PrincipalID and UserID columns are
					// looked up again after a column change.
					this._F = null;
				};
			}
			FAccessor _F;
			#endregion
			#region FAccessor class UserRoleDataTable FAccessor
			/// <summary>
			/// Caches the three UserRole columns by name.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PrincipalID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;

				public FAccessor(dsMB.UserRoleDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					PrincipalID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PrincipalID"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
				}
			}
			#endregion
			/// <summary>
			/// Accessor for F's fields
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Must be overridden to create our type of DataTable
			/// </summary>
			/// <returns>A dsMB.UserRoleDataTable</returns>
			protected override System.Data.DataTable CreateInstance() {
				return new UserRoleDataTable(Schema, Server);
			}

			/// <summary>
			/// Enumerable count of the Rows of this Table
			/// </summary>
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Enumerable index of the Rows of this Table
			/// </summary>
			public UserRoleRow this[int index] { get { return (UserRoleRow)Rows[index]; } }
			public void AddUserRoleRow(UserRoleRow row) {
				Rows.Add(row);
			}

			public UserRoleRow AddNewUserRoleRow() {
				// Creates the UserRole row and its base rows through the database layer for the
				// UserRole schema table.
				return (UserRoleRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UserRole);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserRoleRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UserRoleRow);
			}
			public void RemoveUserRoleRow(UserRoleRow row) {
				// Takes the row out of the collection without leaving a Deleted state.
				Rows.Remove(row);
			}
		}
		#endregion
		#region Row class UserRoleRow
		/// <summary>
		/// Typed UserRole row with navigation to both of its parents.
		/// </summary>
		[Invariant]
		public class UserRoleRow : System.Data.DataRow {
			internal UserRoleRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#region EXTERNALPARENT relations

			public dsMB.PrincipalRow PrincipalIDParentRow {
				// Resolves the Principal parent from PrincipalID.
				get { return (PrincipalRow)dsMB.Path.T.UserRole.F.PrincipalID.GetParentRow(this); } }
			public dsMB.UserRow UserIDParentRow {
				// Resolves the User parent from UserID.
				get { return (UserRow)dsMB.Path.T.UserRole.F.UserID.GetParentRow(this); } }
			#endregion
			#region FAccessor class UserRoleRow FAccessor
			[Invariant]
			public class FAccessor {
				public FAccessor(dsMB.UserRoleRow this_row) {
					this_table = (dsMB.UserRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly dsMB.UserRoleDataTable this_table;
				readonly dsMB.UserRoleRow this_row;
				public Guid Id {
					get {
						return (Guid)dsMB.Schema.T.UserRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid PrincipalID {
					get {
						// Unlike on RoleRow and UserRow, PrincipalID has a setter here, so the
						// link can be repointed to another principal.
						return (Guid)dsMB.Schema.T.UserRole.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				public Guid UserID {
					get {
						// UserID is settable as well, letting the same link row move to another
						// user.
						return (Guid)dsMB.Schema.T.UserRole.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
			}
			#endregion
			/// <summary>
			/// Built on first access and kept for the row's lifetime.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			FAccessor _F;
		}
		#endregion
		#region Table class UserPermissionDataTable
		/// <summary>
		/// Typed table for UserPermission rows, each pairing a user with one permission path
		/// pattern.
		/// </summary>
		[Invariant]
		public class UserPermissionDataTable : DBIDataTable {
			#region Setup
			internal UserPermissionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				//	Subscribe to events so we can clear our cache.
				Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea)
				{
					// Clears the cached accessor on any column change so stale column objects are
					// not used.
					this._F = null;
				};
			}
			FAccessor _F;
			#endregion
			#region FAccessor class UserPermissionDataTable FAccessor
			/// <summary>
			/// Caches the Id, UserID and PermissionPathPattern columns by name.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PermissionPathPattern;

				public FAccessor(dsMB.UserPermissionDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
					PermissionPathPattern = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
			#endregion
			/// <summary>
			/// Accessor for F's fields
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Must be overridden to create our type of DataTable
			/// </summary>
			/// <returns>A dsMB.UserPermissionDataTable</returns>
			protected override System.Data.DataTable CreateInstance() {
				return new UserPermissionDataTable(Schema, Server);
			}

			/// <summary>
			/// Enumerable count of the Rows of this Table
			/// </summary>
			[Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Enumerable index of the Rows of this Table
			/// </summary>
			public UserPermissionRow this[int index] { get { return (UserPermissionRow)Rows[index]; } }
			public void AddUserPermissionRow(UserPermissionRow row) {
				Rows.Add(row);
			}

			public UserPermissionRow AddNewUserPermissionRow() {
				// Creates the UserPermission row and its base rows through the database layer for
				// the UserPermission schema table.
				return (UserPermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UserPermission);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new UserPermissionRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UserPermissionRow);
			}
			public void RemoveUserPermissionRow(UserPermissionRow row) {
				// Removes the row from the collection at once rather than marking it Deleted.
				Rows.Remove(row);
			}
		}
		#endregion
		#region Row class UserPermissionRow
		/// <summary>
		/// Typed UserPermission row whose single parent is the owning User.
		/// </summary>
		[Invariant]
		public class UserPermissionRow : System.Data.DataRow {
			internal UserPermissionRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			#region EXTERNALPARENT relations

			public dsMB.UserRow UserIDParentRow {
				// Follows UserID to the User parent row, the reverse of
				// UserRow.GetUserPermissionUserIDChildRows.
				get { return (UserRow)dsMB.Path.T.UserPermission.F.UserID.GetParentRow(this); } }
			#endregion
			#region FAccessor class UserPermissionRow FAccessor
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captures the owning table once so properties can reach its column accessor.
				/// </summary>
				public FAccessor(dsMB.UserPermissionRow this_row) {
					this_table = (dsMB.UserPermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				readonly dsMB.UserPermissionDataTable this_table;
				readonly dsMB.UserPermissionRow this_row;
				public Guid Id {
					get {
						return (Guid)dsMB.Schema.T.UserPermission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public Guid UserID {
					get {
						// UserID is settable, so a permission row can be reassigned to another
						// user.
						return (Guid)dsMB.Schema.T.UserPermission.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(Guid));
					}
					set {
						this_table.F.UserID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						// The pattern is read as a string through the field's EffectiveType and
						// written back unconverted by the setter.
						return (string)dsMB.Schema.T.UserPermission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
			#endregion
			/// <summary>
			/// Lazily creates the accessor and reuses it for every later read or write on this row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null) 
						_F = new FAccessor(this);
					return _F;
				}
			}
			FAccessor _F;
		}
		#endregion
	}
}
