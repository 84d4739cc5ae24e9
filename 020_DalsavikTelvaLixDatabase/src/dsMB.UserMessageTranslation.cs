/*
 * Typed wrappers for the UserMessageTranslation table, where each row gives the translated text of
 * one message key for one language LCID. The table class creates UserMessageTranslationRow objects
 * and caches its column references, dropping the cache when its columns change. Each row's
 * accessor converts values on read through the schema's effective types and writes them straight
 * to the columns. Through UserMessageKeyID, a translation row can reach its parent
 * UserMessageKeyRow via the dsMB.Path schema.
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
		public class UserMessageTranslationDataTable : DBIDataTable {
			/// <summary>
			/// Columns are set up from the schema before anything reads F. The handler discards the
			/// cached accessor so stale column references are never reused.
			/// </summary>
			internal UserMessageTranslationDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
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
			protected override DataTable CreateInstance() {
				return new UserMessageTranslationDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position. A negative index, or one at or past Count,
			/// throws from the row collection.
			/// </summary>
			public UserMessageTranslationRow this[int index] {
				get {
					return (UserMessageTranslationRow)this.Rows[index];
				}
			}
			public void AddUserMessageTranslationRow(UserMessageTranslationRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The new row comes from the data set's DB object for the UserMessageTranslation
			/// schema and is cast to the typed row.
			/// </summary>
			public UserMessageTranslationRow AddNewUserMessageTranslationRow() {
				return (UserMessageTranslationRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UserMessageTranslation);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UserMessageTranslationRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(UserMessageTranslationRow);
			}

			public void RemoveUserMessageTranslationRow(UserMessageTranslationRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn UserMessageKeyID;
				public readonly DBIDataColumn LanguageLCID;
				public readonly DBIDataColumn Translation;
				public FAccessor(UserMessageTranslationDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					UserMessageKeyID = (DBIDataColumn)t.Columns["UserMessageKeyID"];
					LanguageLCID = (DBIDataColumn)t.Columns["LanguageLCID"];
					Translation = (DBIDataColumn)t.Columns["Translation"];
				}
			}
		}

		[Invariant]
		public class UserMessageTranslationRow : DataRow {
			private UserMessageTranslationRow.FAccessor _F = null;
			public UserMessageTranslationRow.FAccessor F {
				get {
					if (_F == null)
						_F = new UserMessageTranslationRow.FAccessor(this);
					return _F;
				}
			}
			internal UserMessageTranslationRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Resolves the owning message key through the UserMessageKeyID column's path and casts
			/// it to UserMessageKeyRow.
			/// </summary>
			public UserMessageKeyRow UserMessageKeyIDParentRow {
				get {
					return (UserMessageKeyRow)dsMB.Path.T.UserMessageTranslation.F.UserMessageKeyID.GetParentRow(this);
				}
			}


			[Invariant]
			public class FAccessor {
				private readonly UserMessageTranslationDataTable this_table;
				private readonly UserMessageTranslationRow this_row;
				public FAccessor(UserMessageTranslationRow this_row) {
					this_table = (UserMessageTranslationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.UserMessageTranslation.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid UserMessageKeyID {
					get {
						return (System.Guid)Schema.T.UserMessageTranslation.F.UserMessageKeyID.EffectiveType.GenericAsNativeType(this_table.F.UserMessageKeyID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.UserMessageKeyID[this_row] = value;
					}
				}
				/// <summary>
				/// LanguageLCID converts to a non-nullable int on read. The setter stores the given
				/// int without conversion.
				/// </summary>
				public int LanguageLCID {
					get {
						return (int)Schema.T.UserMessageTranslation.F.LanguageLCID.EffectiveType.GenericAsNativeType(this_table.F.LanguageLCID[this_row], typeof(int));
					}
					set {
						this_table.F.LanguageLCID[this_row] = value;
					}
				}
				public string Translation {
					get {
						return (string)Schema.T.UserMessageTranslation.F.Translation.EffectiveType.GenericAsNativeType(this_table.F.Translation[this_row], typeof(string));
					}
					set {
						this_table.F.Translation[this_row] = value;
					}
				}
			}
		}
	}
}
