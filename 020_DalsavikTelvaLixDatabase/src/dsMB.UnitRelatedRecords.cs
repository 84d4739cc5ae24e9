/*
 * Defines the typed table and row for unit related records. A row can point to a parent row of the
 * same table through ParentID, and also links to a location, a relationship, a contact and a
 * related unit. The table caches a column accessor, drops it whenever its column collection
 * changes and rebuilds it on next use. Each row's accessor reads through that cache, so it sees
 * the current columns. New rows come either from the table's DataRowBuilder hook or from the
 * dataset's AddNewRowAndBases call.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class UnitRelatedRecordsDataTable : DBIDataTable {

			/// <summary>
			/// InitColumns runs before the handler below is attached, so setting up the columns
			/// does not fire it; _F is still null at that point anyway.
			/// </summary>
			internal UnitRelatedRecordsDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Any add or remove on Columns drops the cached accessor. Its next use then looks
				// the columns up again instead of keeping references to columns no longer in the
				// table.
				Columns.CollectionChanged += new CollectionChangeEventHandler(delegate { _F = null; });
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls this when it clones the table, so the copy keeps this typed class,
			/// the same schema and the same server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new UnitRelatedRecordsDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// An index outside 0..Count-1 throws IndexOutOfRangeException, as DataRowCollection
			/// does.
			/// </summary>
			public UnitRelatedRecordsRow this[int index] {
				get {
					return (UnitRelatedRecordsRow)(Rows[index]);
				}
			}
			public void AddUnitRelatedRecordsRow(UnitRelatedRecordsRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// The row is created through the dataset's DB object rather than NewRow, so the table
			/// must belong to a DBDataSet. With no dataset the cast gives null and reading DB
			/// throws NullReferenceException.
			/// </summary>
			public UnitRelatedRecordsRow AddNewUnitRelatedRecordsRow() {
				return (UnitRelatedRecordsRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitRelatedRecords));
			}
			/// <summary>
			/// This override, together with GetRowType, makes NewRow produce UnitRelatedRecordsRow
			/// instead of a plain DataRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UnitRelatedRecordsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UnitRelatedRecordsRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the table at once instead of marking it deleted, so
			/// no pending delete is left for a later update.
			/// </summary>
			public void RemoveUnitRelatedRecordsRow(UnitRelatedRecordsRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ParentID;
				public readonly DBIDataColumn ThisUnitLocationID;
				public readonly DBIDataColumn Reverse;
				public readonly DBIDataColumn RelationshipID;
				public readonly DBIDataColumn UnitRelatedContactID;
				public readonly DBIDataColumn UnitRelatedUnitID;
				public FAccessor(UnitRelatedRecordsDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					ParentID = (DBIDataColumn)(t.Columns["ParentID"]);
					ThisUnitLocationID = (DBIDataColumn)(t.Columns["ThisUnitLocationID"]);
					Reverse = (DBIDataColumn)(t.Columns["Reverse"]);
					RelationshipID = (DBIDataColumn)(t.Columns["RelationshipID"]);
					UnitRelatedContactID = (DBIDataColumn)(t.Columns["UnitRelatedContactID"]);
					UnitRelatedUnitID = (DBIDataColumn)(t.Columns["UnitRelatedUnitID"]);
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class UnitRelatedRecordsRow : DataRow {

			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UnitRelatedRecordsRow(DataRowBuilder rb) : base(rb) {
			}

			public UnitRelatedRecordsRow ParentIDParentRow {
				get {
					// ParentID points into this same table, so the parent is another
					// UnitRelatedRecordsRow.
					return (UnitRelatedRecordsRow)Path.T.UnitRelatedRecords.F.ParentID.GetParentRow(this);
				}
			}

			public LocationRow ThisUnitLocationIDParentRow {
				get {
					return (LocationRow)Path.T.UnitRelatedRecords.F.ThisUnitLocationID.GetParentRow(this);
				}
			}

			public RelationshipRow RelationshipIDParentRow {
				get {
					return (RelationshipRow)Path.T.UnitRelatedRecords.F.RelationshipID.GetParentRow(this);
				}
			}

			public UnitRelatedContactRow UnitRelatedContactIDParentRow {
				get {
					return (UnitRelatedContactRow)Path.T.UnitRelatedRecords.F.UnitRelatedContactID.GetParentRow(this);
				}
			}

			public UnitRelatedUnitRow UnitRelatedUnitIDParentRow {
				get {
					return (UnitRelatedUnitRow)Path.T.UnitRelatedRecords.F.UnitRelatedUnitID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Rows whose ParentID names this row. Together with ParentIDParentRow, this walks the
			/// hierarchy down and up.
			/// </summary>
			public UnitRelatedRecordsRow[] GetUnitRelatedRecordsParentIDChildRows() {
				return (UnitRelatedRecordsRow[])Path.T.UnitRelatedRecords.F.ParentID.GetChildRows(this);
			}

			/// <summary>
			/// The containment table refers to these rows through two columns, FilterID and
			/// DisplayID, each with its own child lookup.
			/// </summary>
			public UnitRelatedRecordsContainmentRow[] GetUnitRelatedRecordsContainmentFilterIDChildRows() {
				return (UnitRelatedRecordsContainmentRow[])Path.T.UnitRelatedRecordsContainment.F.FilterID.GetChildRows(this);
			}

			public UnitRelatedRecordsContainmentRow[] GetUnitRelatedRecordsContainmentDisplayIDChildRows() {
				return (UnitRelatedRecordsContainmentRow[])Path.T.UnitRelatedRecordsContainment.F.DisplayID.GetChildRows(this);
			}

			[Invariant]
			public partial class FAccessor {
				private readonly UnitRelatedRecordsDataTable this_table;
				private readonly UnitRelatedRecordsRow this_row;
				public FAccessor(UnitRelatedRecordsRow this_row) {
					this_table = (UnitRelatedRecordsDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Keys in this table are byte arrays rather than Guids, and Id is read-only
				/// through this accessor.
				/// </summary>
				public System.Byte[] Id {
					get {
						return (System.Byte[])(Schema.T.UnitRelatedRecords.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Byte[])));
					}
				}

				public System.Byte[] ParentID {
					get {
						return (System.Byte[])(Schema.T.UnitRelatedRecords.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Byte[])));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}
			}
		}
	}
}
