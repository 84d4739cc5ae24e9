/*
 * Gives typed access to the CustomRole table of dsMB: a table type that caches its columns and
 * types its rows through the builder hooks, and a row type that links to Principal in both
 * directions. Each CustomRoleRow has its own FAccessor. It reads a column through the table's
 * cached accessor and converts the raw value to a native type through the schema column's
 * EffectiveType. PrincipalID names the row's parent, and Principal rows whose CustomRoleID points
 * back are its children.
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
		public class CustomRoleDataTable : DBIDataTable {
			private FAccessor _F;
			[DebuggerStepThrough]
			internal CustomRoleDataTable(DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base (tableSchema, s) {
				Schema.InitColumns(this);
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
				return new CustomRoleDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				[DebuggerStepThrough]
				get { return Rows.Count; }
			}
			public CustomRoleRow this[int index] {
				[DebuggerStepThrough]
				get { return (CustomRoleRow)Rows[index]; }
			}
			public void AddCustomRoleRow(CustomRoleRow row) {
				Rows.Add(row);
			}
			public CustomRoleRow AddNewCustomRoleRow() {
				return (CustomRoleRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.CustomRole);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new CustomRoleRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(CustomRoleRow);
			}
			public void RemoveCustomRoleRow(CustomRoleRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				[DebuggerStepThrough]
				public FAccessor(CustomRoleDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		[Invariant]
		public class CustomRoleRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Created on first use and kept for the row's lifetime. Nothing here resets it, and it
			/// holds only the row and its table, not column references.
			/// </summary>
			public FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			[DebuggerStepThrough]
			internal CustomRoleRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public PrincipalRow PrincipalIDParentRow {
				[DebuggerStepThrough]
				get { return (PrincipalRow)Path.T.CustomRole.F.PrincipalID.GetParentRow(this); }
			}
			/// <summary>
			/// Returns the Principal rows whose CustomRoleID names this role, the reverse direction
			/// of PrincipalIDParentRow.
			/// </summary>
			[DebuggerStepThrough]
			public PrincipalRow[] GetPrincipalCustomRoleIDChildRows() {
				return (PrincipalRow[])Path.T.Principal.F.CustomRoleID.GetChildRows(this);
			}
			/// <summary>
			/// Keeps the row and its table, cast once. Each property goes through this_table.F on
			/// every access, so it sees the table's current column accessor even after a column
			/// change.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly CustomRoleDataTable this_table;
				readonly CustomRoleRow this_row;
				[DebuggerStepThrough]
				public FAccessor(CustomRoleRow this_row) {
					// Row.Table is set when the table creates the row, so this works for a row not
					// yet added to Rows. The cast fails for a row of any other table type.
					this_table = (CustomRoleDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Reads the raw value from the table's column and converts it to Guid through the
				/// schema column's EffectiveType. Unboxing to a non-nullable Guid throws if the
				/// conversion yields null. Id has no setter, so it is read-only here.
				/// </summary>
				public System.Guid Id {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.CustomRole.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public System.Guid PrincipalID {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.CustomRole.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid)); }
				}
				public string Code {
				    [DebuggerStepThrough]
				    get { return (string)Schema.T.CustomRole.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string)); }
				    // Writes the string as given, with none of the conversion the getter applies.
				    [DebuggerStepThrough]
				    set { this_table.F.Code[this_row] = value; }
				}
				public string Desc {
				    [DebuggerStepThrough]
				    get { return (string)Schema.T.CustomRole.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string)); }
				    [DebuggerStepThrough]
				    set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
				    [DebuggerStepThrough]
				    get { return (string)Schema.T.CustomRole.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); }
				    [DebuggerStepThrough]
				    set { this_table.F.Comment[this_row] = value; }
				}
			}
		}
	}
}
