/*
 * Defines the typed table and row for unit related unit records, each linking a relationship to
 * two rows of the Location table named A and B. The table builds its column accessor on first use
 * and drops it whenever the column collection changes. Row accessors go through it on every read,
 * convert the raw value through the schema column's effective type, and write values back
 * unchanged. Unit related records point back to these rows through their UnitRelatedUnitID column.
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
		public partial class UnitRelatedUnitDataTable : DBIDataTable {

			internal UnitRelatedUnitDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Resets the cached accessor on any column change, so F never keeps pointing at
				// columns removed from the table.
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
			protected override DataTable CreateInstance() {
				return new UnitRelatedUnitDataTable(Schema, Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			public UnitRelatedUnitRow this[int index] {
				get {
					return (UnitRelatedUnitRow)(Rows[index]);
				}
			}
			public void AddUnitRelatedUnitRow(UnitRelatedUnitRow row) {
				Rows.Add(row);
			}
			public UnitRelatedUnitRow AddNewUnitRelatedUnitRow() {
				// The table must sit in a DBDataSet, because the new row is created through that
				// dataset's DB object for the UnitRelatedUnit schema table.
				return (UnitRelatedUnitRow)(((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitRelatedUnit));
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UnitRelatedUnitRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(UnitRelatedUnitRow);
			}
			public void RemoveUnitRelatedUnitRow(UnitRelatedUnitRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RelationshipID;
				public readonly DBIDataColumn AUnitLocationID;
				public readonly DBIDataColumn BUnitLocationID;
				public FAccessor(UnitRelatedUnitDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					RelationshipID = (DBIDataColumn)(t.Columns["RelationshipID"]);
					AUnitLocationID = (DBIDataColumn)(t.Columns["AUnitLocationID"]);
					BUnitLocationID = (DBIDataColumn)(t.Columns["BUnitLocationID"]);
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public partial class UnitRelatedUnitRow : DataRow {

			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal UnitRelatedUnitRow(DataRowBuilder rb) : base(rb) {
			}

			public RelationshipRow RelationshipIDParentRow {
				get {
					return (RelationshipRow)Path.T.UnitRelatedUnit.F.RelationshipID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Both location parents resolve into the same Location table; A and B differ only in
			/// which column is followed.
			/// </summary>
			public LocationRow AUnitLocationIDParentRow {
				get {
					return (LocationRow)Path.T.UnitRelatedUnit.F.AUnitLocationID.GetParentRow(this);
				}
			}

			public LocationRow BUnitLocationIDParentRow {
				get {
					return (LocationRow)Path.T.UnitRelatedUnit.F.BUnitLocationID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Returns the unit related records whose UnitRelatedUnitID names this row.
			/// </summary>
			public UnitRelatedRecordsRow[] GetUnitRelatedRecordsUnitRelatedUnitIDChildRows() {
				return (UnitRelatedRecordsRow[])Path.T.UnitRelatedRecords.F.UnitRelatedUnitID.GetChildRows(this);
			}

			[Invariant]
			public class FAccessor {
				private readonly UnitRelatedUnitDataTable this_table;
				private readonly UnitRelatedUnitRow this_row;
				public FAccessor(UnitRelatedUnitRow this_row) {
					this_table = (UnitRelatedUnitDataTable)this_row.Table;
					this.this_row = this_row;
				}

				public System.Guid Id {
					get {
						// Non-nullable Guid: unboxing a null converted value throws
						// NullReferenceException, and the same holds for each of the other three
						// IDs here.
						return (System.Guid)(Schema.T.UnitRelatedUnit.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				public System.Guid RelationshipID {
					get {
						return (System.Guid)(Schema.T.UnitRelatedUnit.F.RelationshipID.EffectiveType.GenericAsNativeType(this_table.F.RelationshipID[this_row], typeof(System.Guid)));
					}
					// Setters store the Guid as given; only reads convert through the effective
					// type.
					set {
						this_table.F.RelationshipID[this_row] = value;
					}
				}

				public System.Guid AUnitLocationID {
					get {
						return (System.Guid)(Schema.T.UnitRelatedUnit.F.AUnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.AUnitLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.AUnitLocationID[this_row] = value;
					}
				}

				public System.Guid BUnitLocationID {
					get {
						return (System.Guid)(Schema.T.UnitRelatedUnit.F.BUnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.BUnitLocationID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.BUnitLocationID[this_row] = value;
					}
				}
			}
		}
	}
}
