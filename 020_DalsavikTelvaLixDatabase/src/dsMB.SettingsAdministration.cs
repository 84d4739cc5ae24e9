/*
 * Gives typed access to the SettingsAdministration table of dsMB, whose rows form a tree through
 * the ParentID column that refers back to the same table. The table type builds typed rows through
 * the DataTable hooks and caches its seven columns by name until the column set changes. Each row
 * reaches its tree parent, its User, SettingsName and Settings rows, and its tree children, all
 * through columns reached via Path.T. Id and ParentID are byte arrays, and every other column maps
 * to a nullable native type.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	using System.Data.Common;
	using System.ComponentModel;
	using System.Diagnostics;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.XAF.Database.Service;
	using static Dalsavik.Libraries.Application;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.DBILibrary;
	public partial class dsMB : XAFDataSet {
		[Invariant]
		public class SettingsAdministrationDataTable : DBIDataTable {
			private FAccessor _F;
			[DebuggerStepThrough]
			internal SettingsAdministrationDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base (tableSchema, s) {
				Schema.InitColumns(this);
				// Column changes after construction drop the cached accessor, whose fields hold
				// column references fixed when it was built.
				Columns.CollectionChanged += new CollectionChangeEventHandler(
					delegate(object sender, CollectionChangeEventArgs ea) {
						_F = null;
					}
				);
			}
			internal FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			protected override global::System.Data.DataTable CreateInstance() {
				return new SettingsAdministrationDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				[DebuggerStepThrough]
				get { return Rows.Count; }
			}
			public SettingsAdministrationRow this[int index] {
				[DebuggerStepThrough]
				get { return (SettingsAdministrationRow)Rows[index]; }
			}
			public void AddSettingsAdministrationRow(SettingsAdministrationRow row) {
				Rows.Add(row);
			}
			public SettingsAdministrationRow AddNewSettingsAdministrationRow() {
				// The owning DataSet must be a DBDataSet, since both the cast and .DB depend on
				// it. The row comes from AddNewRowAndBases for this schema table.
				return (SettingsAdministrationRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.SettingsAdministration);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SettingsAdministrationRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(SettingsAdministrationRow);
			}
			public void RemoveSettingsAdministrationRow(SettingsAdministrationRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Seven columns, each looked up once by name; a name not in the table leaves its field
			/// null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ParentID;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn SettingsNameID;
				public readonly DBIDataColumn SettingsID;
				public readonly DBIDataColumn IsDefault;
				public readonly DBIDataColumn Size;
				[DebuggerStepThrough]
				public FAccessor(SettingsAdministrationDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ParentID = (DBIDataColumn)t.Columns["ParentID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
					SettingsNameID = (DBIDataColumn)t.Columns["SettingsNameID"];
					SettingsID = (DBIDataColumn)t.Columns["SettingsID"];
					IsDefault = (DBIDataColumn)t.Columns["IsDefault"];
					Size = (DBIDataColumn)t.Columns["Size"];
				}
			}
		}
		[Invariant]
		public class SettingsAdministrationRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Created on first use and reused for this row.
			/// </summary>
			public FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			[DebuggerStepThrough]
			internal SettingsAdministrationRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Self-reference: returns the row of this same table that this row's ParentID refers
			/// to, so repeated calls climb the tree.
			/// </summary>
			public SettingsAdministrationRow ParentIDParentRow {
				[DebuggerStepThrough]
				get { return (SettingsAdministrationRow)Path.T.SettingsAdministration.F.ParentID.GetParentRow(this); }
			}
			public UserRow UserIDParentRow {
				[DebuggerStepThrough]
				get { return (UserRow)Path.T.SettingsAdministration.F.UserID.GetParentRow(this); }
			}
			public SettingsNameRow SettingsNameIDParentRow {
				[DebuggerStepThrough]
				get { return (SettingsNameRow)Path.T.SettingsAdministration.F.SettingsNameID.GetParentRow(this); }
			}
			public SettingsRow SettingsIDParentRow {
				[DebuggerStepThrough]
				get { return (SettingsRow)Path.T.SettingsAdministration.F.SettingsID.GetParentRow(this); }
			}
			/// <summary>
			/// Reverse of ParentIDParentRow: the rows of this same table whose ParentID refers to
			/// this row, one level down the tree.
			/// </summary>
			[DebuggerStepThrough]
			public SettingsAdministrationRow[] GetSettingsAdministrationParentIDChildRows() {
				return (SettingsAdministrationRow[])Path.T.SettingsAdministration.F.ParentID.GetChildRows(this);
			}
			[Invariant]
			public class FAccessor {
				readonly SettingsAdministrationDataTable this_table;
				readonly SettingsAdministrationRow this_row;
				[DebuggerStepThrough]
				public FAccessor(SettingsAdministrationRow this_row) {
					// The cast ties the accessor to a row created by a
					// SettingsAdministrationDataTable.
					this_table = (SettingsAdministrationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id and ParentID are byte arrays, so == between two ids compares references, not
				/// contents. Id has no setter.
				/// </summary>
				public byte[] Id {
				    [DebuggerStepThrough]
				    get { return (byte[])Schema.T.SettingsAdministration.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[])); }
				}
				/// <summary>
				/// Casting null to byte[] yields null, so a null converted value comes back as null
				/// here.
				/// </summary>
				public byte[] ParentID {
				    [DebuggerStepThrough]
				    get { return (byte[])Schema.T.SettingsAdministration.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(byte[])); }
				    [DebuggerStepThrough]
				    set { this_table.F.ParentID[this_row] = value; }
				}
				/// <summary>
				/// The nullable cast lets a null converted value come back as null instead of
				/// throwing, and the Boolean and int properties below use the same kind of cast.
				/// </summary>
				public System.Guid? UserID {
				    [DebuggerStepThrough]
				    get { return (System.Guid?)Schema.T.SettingsAdministration.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?)); }
				    [DebuggerStepThrough]
				    set { this_table.F.UserID[this_row] = value; }
				}
				public System.Guid? SettingsNameID {
				    [DebuggerStepThrough]
				    get { return (System.Guid?)Schema.T.SettingsAdministration.F.SettingsNameID.EffectiveType.GenericAsNativeType(this_table.F.SettingsNameID[this_row], typeof(System.Guid?)); }
				    [DebuggerStepThrough]
				    set { this_table.F.SettingsNameID[this_row] = value; }
				}
				public System.Guid? SettingsID {
				    [DebuggerStepThrough]
				    get { return (System.Guid?)Schema.T.SettingsAdministration.F.SettingsID.EffectiveType.GenericAsNativeType(this_table.F.SettingsID[this_row], typeof(System.Guid?)); }
				    [DebuggerStepThrough]
				    set { this_table.F.SettingsID[this_row] = value; }
				}
				public System.Boolean? IsDefault {
				    [DebuggerStepThrough]
				    get { return (System.Boolean?)Schema.T.SettingsAdministration.F.IsDefault.EffectiveType.GenericAsNativeType(this_table.F.IsDefault[this_row], typeof(System.Boolean?)); }
				    [DebuggerStepThrough]
				    set { this_table.F.IsDefault[this_row] = value; }
				}
				/// <summary>
				/// Size is read and written as int?; the setter stores the given value, null
				/// included, without the getter's conversion.
				/// </summary>
				public int? Size {
				    [DebuggerStepThrough]
				    get { return (int?)Schema.T.SettingsAdministration.F.Size.EffectiveType.GenericAsNativeType(this_table.F.Size[this_row], typeof(int?)); }
				    [DebuggerStepThrough]
				    set { this_table.F.Size[this_row] = value; }
				}
			}
		}
	}
}
