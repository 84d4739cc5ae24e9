using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Moves the rows of one table between the database and the XML of a one-table data set whose columns are the given paths
	/// from that table; a path through a link is written as the external id of the row it refers to.
	/// </summary>
	public class DataImportExport {
		public readonly DataImportExportHelper DataHelper;
		readonly DBI_Table TableSchema;
		readonly List<KeyValuePair<DBI_Path, string>> Mappings = new List<KeyValuePair<DBI_Path, string>>();
		public DataImportExport(string schemaIdentification, DBI_Table tableSchema, params DBI_Path[] paths) {
			TableSchema = tableSchema;
			var sb = new DataSchemaBuilder(schemaIdentification);
			foreach (DBI_Path p in paths)
				sb.AddColumn(p, Mappings);
			DataHelper = new DataImportExportHelper(sb);
		}
		/// <summary>
		/// Reads the XML (validated against the helper's schema) into the helper's data set.
		/// </summary>
		public void LoadDataSetFromXmlFile(DataImportExportHelper.XmlReaderCreator readerCreator) {
			DataHelper.LoadDataSetFromXml(readerCreator);
		}
		/// <summary>
		/// Copies the rows the positioner stands on (a positioner over cursorManager) into the helper's data set and returns it.
		/// </summary>
		public DataSet LoadDataSetFromDatabase(DynamicBufferManager bufferManager, PopulatingCursorManager cursorManager, Positioner rows) {
			var sources = Mappings.Select(m => new KeyValuePair<Source, string>(cursorManager.GetPathSource(m.Key), m.Value)).ToList();
			// After the sources, so the queries of linked tables they add are kept up to date too.
			bufferManager.SetAllKeepUpdated(true);
			DataHelper.DataTable.Clear();
			for (Position p = rows.StartPosition.Next; !p.IsEnd; p = p.Next) {
				rows.CurrentPosition = p;
				DataRow r = DataHelper.DataTable.NewRow();
				DataHelper.TableSchema.InternalIdColumn[r] = System.Guid.NewGuid();
				foreach (var s in sources)
					r[s.Value] = s.Key.GetValue() ?? System.DBNull.Value;
				DataHelper.DataTable.Rows.Add(r);
			}
			return DataHelper.DataSet;
		}
		/// <summary>
		/// Adds each row of the helper's data set as a new record of the table in ds, finding linked records by their external ids, and saves them.
		/// </summary>
		public DataSet SaveDataSetToDatabase(XAFDataSet ds, Server.UpdateOptions? options) {
			foreach (DataRow r in DataHelper.DataTable.Rows) {
				DataRow row = ds.DB.AddNewRowAndBases(ds, TableSchema);
				foreach (var m in Mappings.Where(m => m.Key.IsSimple))
					m.Key.SimpleColumn[row] = r.IsNull(m.Value) ? null : r[m.Value];
				foreach (var link in Mappings.Where(m => !m.Key.IsSimple).GroupBy(m => m.Key.PathToContainingRow.FirstReferencingColumn)) {
					if (link.All(m => r.IsNull(m.Value)))
						continue;
					using (var found = new DBDataSet(ds.DBISchema, ds.DB)) {
						DBI_Table linked = link.Key.ConstrainedBy.Table;
						ds.DB.ViewOnlyRows(found, linked, SqlExpression.And(link.Select(m => new SqlExpression(new DBI_Path(m.Key.ReferencedColumn)).Eq(SqlExpression.Constant(r[m.Value]))).ToArray()), null, null);
						DataTable t = linked.GetDataTable(found);
						if (t.Rows.Count != 1)
							throw new GeneralException(DBAccess.KB.K("No single {0} record matches the imported values"), linked.Name);
						link.Key[row] = linked.InternalIdColumn[t.Rows[0]];
					}
				}
			}
			ds.DB.Update(ds, options ?? Server.UpdateOptions.Normal);
			return ds;
		}
	}
}
