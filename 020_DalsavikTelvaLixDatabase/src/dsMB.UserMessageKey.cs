/*
 * Typed wrappers for the UserMessageKey table, which holds a context, a key string and a SimpleKey
 * comment for each message. The table class creates UserMessageKeyRow objects and caches a column
 * accessor that is rebuilt after any change to its columns. Each row's accessor converts stored
 * values through the schema's effective types on every read, and its setters store values
 * directly. A key row is the parent of its translation rows and of ManageRequestTransition rows
 * that use it as the comment to the requestor.
 */
using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		[Invariant]
		public class UserMessageKeyDataTable : DBIDataTable {
			/// <summary>
			/// The columns must exist before F is first used. Clearing _F on a column change makes
			/// the next access build a fresh accessor from the current columns.
			/// </summary>
			internal UserMessageKeyDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => {
					_F = null;
				};
			}
			private FAccessor _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Table cloning calls this, so copies stay typed and keep the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new UserMessageKeyDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Hidden from property browsers. Returns the live row count, which is 0 for an empty
			/// table.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public UserMessageKeyRow this[int index] {
				get {
					return (UserMessageKeyRow)this.Rows[index];
				}
			}
			public void AddUserMessageKeyRow(UserMessageKeyRow row) {
				Rows.Add(row);
			}
			public UserMessageKeyRow AddNewUserMessageKeyRow() {
				return (UserMessageKeyRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UserMessageKey);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserMessageKeyRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(UserMessageKeyRow);
			}

			public void RemoveUserMessageKeyRow(UserMessageKeyRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Context;
				public readonly DBIDataColumn Key;
				public readonly DBIDataColumn Comment;
				public FAccessor(UserMessageKeyDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Context = (DBIDataColumn)t.Columns["Context"];
					Key = (DBIDataColumn)t.Columns["Key"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
				}
			}
		}

		[Invariant]
		public class UserMessageKeyRow : DataRow {
			private UserMessageKeyRow.FAccessor _F = null;
			public UserMessageKeyRow.FAccessor F {
				get {
					if (_F == null)
						_F = new UserMessageKeyRow.FAccessor(this);
					return _F;
				}
			}
			internal UserMessageKeyRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Returns every UserMessageTranslation row whose UserMessageKeyID refers to this key,
			/// as a typed array.
			/// </summary>
			public UserMessageTranslationRow[] GetUserMessageTranslationUserMessageKeyIDChildRows() {
				return (UserMessageTranslationRow[])dsMB.Path.T.UserMessageTranslation.F.UserMessageKeyID.GetChildRows(this);
			}

			/// <summary>
			/// Returns the ManageRequestTransition rows whose CommentToRequestorUserMessageKeyID
			/// column refers to this key.
			/// </summary>
			public ManageRequestTransitionRow[] GetManageRequestTransitionCommentToRequestorUserMessageKeyIDChildRows() {
				return (ManageRequestTransitionRow[])dsMB.Path.T.ManageRequestTransition.F.CommentToRequestorUserMessageKeyID.GetChildRows(this);
			}


			[Invariant]
			public class FAccessor {
				private readonly UserMessageKeyDataTable this_table;
				private readonly UserMessageKeyRow this_row;
				/// <summary>
				/// The row's table is stored once. Property reads still go through this_table.F
				/// each time, so they pick up the accessor rebuilt after a column change.
				/// </summary>
				public FAccessor(UserMessageKeyRow this_row) {
					this_table = (UserMessageKeyDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserMessageKey.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string Context {
					get {
						return (string)Schema.T.UserMessageKey.F.Context.EffectiveType.GenericAsNativeType(this_table.F.Context[this_row], typeof(string));
					}
					set {
						this_table.F.Context[this_row] = value;
					}
				}
				public string Key {
					get {
						return (string)Schema.T.UserMessageKey.F.Key.EffectiveType.GenericAsNativeType(this_table.F.Key[this_row], typeof(string));
					}
					set {
						this_table.F.Key[this_row] = value;
					}
				}
				/// <summary>
				/// The comment is stored and read as a SimpleKey rather than plain text. The getter
				/// converts it through the column's effective type.
				/// </summary>
				public Dalsavik.Libraries.Translation.SimpleKey Comment {
					get {
						return (Dalsavik.Libraries.Translation.SimpleKey)Schema.T.UserMessageKey.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(Dalsavik.Libraries.Translation.SimpleKey));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
	}
}
