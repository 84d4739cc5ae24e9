using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// An object which represents one or more tables being exported to XML and the selection criteria for the rows in these tables.
	/// </summary>
	public class DataImportExportPackage
	{
		private readonly Dictionary<string, Tbl> DataExports = new Dictionary<string, Tbl>();
		/// <summary>
		/// The schema identification of each explicitly exported table, indexed by the table schema.
		/// </summary>
		private readonly Dictionary<DBI_Table, string> TableSchemaToImportExportIdentification = new Dictionary<DBI_Table, string>();
		/// <summary>
		/// Tables loaded only because an explicitly exported table refers to them.
		/// </summary>
		private readonly List<DBI_Table> DependentTablesNotExplicitlyExported = new List<DBI_Table>();
		public DataImportExportPackage()
		{
		}
		public void AddExport(System.Tuple<string,DelayedCreateTbl> info)
		{
			// Add throws when the same identification is registered twice; reading Tbl builds the
			// delayed table now.
			DataExports.Add(info.Item1,info.Item2.Tbl);
		}
		public DataSet ImportXml(string filename, XAFDataSet xafDataSet, DataImportExportCreator dieCreator)
		{
			Stream s = null;
			try
			{
				s =new System.IO.FileStream(filename,System.IO.FileMode.Open,System.IO.FileAccess.Read);
				// The stream is closed in finally here; any failure, including format errors from
				// the inner ImportXml, is wrapped with the file name.
				return ImportXml(s,xafDataSet,dieCreator);
			}
			catch (Exception e)
			{
				throw  new GeneralException (e,KB.K("Unable to read import package file {0}") ,filename );
			}
			finally
			{
				if (s!=null)
					s.Close();
			}

		}
		/// <summary>
		/// A method which imports application defined data from an XML file
		/// </summary>
		public DataSet ImportXml(System.IO.Stream stream, XAFDataSet xafDataSet, DataImportExportCreator dieCreator)
		{
			Dictionary<string, Dalsavik.Libraries.DataFlow.DataImportExport> DataImporters = new Dictionary<string, Dalsavik.Libraries.DataFlow.DataImportExport>();
			DBClient db = xafDataSet.DB;
			DBI_Database dbSchema = xafDataSet.DBISchema;
			DataSet savedData = new DataSet();
			XmlReaderSettings xsettings = new XmlReaderSettings();
			xsettings.ConformanceLevel = System.Xml.ConformanceLevel.Auto;
			System.Xml.XmlReader xmlReader = null;
			try
			{
				xmlReader = System.Xml.XmlReader.Create(stream);
				if (!(xmlReader.Read() && xmlReader.IsStartElement("PackagedDataSets")))
					throw new GeneralException(KB.K("Expecting <PackagedDataSets> import package"));
				while (xmlReader.Read())
				{
					// Stops at the closing PackagedDataSets tag; any other node that is not a
					// PackagedDataSet element, such as whitespace, is rejected below.
					if (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == GeneralKeyBuilder.I("PackagedDataSets"))
						break;
					if (!xmlReader.IsStartElement("PackagedDataSet"))
						throw new GeneralException(KB.K("Expecting a <PackagedDataSet> element with attribute SchemaIdentification"));
					string worksOn = xmlReader.GetAttribute("SchemaIdentification");
					if (string.IsNullOrEmpty(worksOn))
						throw new GeneralException(KB.K("Expecting attribute SchemaIdentification"));
					DataImportExport dataImporter;
					if (!DataImporters.TryGetValue(worksOn, out dataImporter))
					{
						dataImporter = dieCreator(worksOn);
						DataImporters.Add(worksOn, dataImporter);
					}
					// The importer is reused for every fragment with the same identification, so
					// its table is cleared first to keep earlier fragments' rows from being saved
					// again.
					dataImporter.DataHelper.DataTable.Clear();
					// The fragment is buffered as text and re-read through the importer's own
					// reader settings, so each fragment can be validated on its own; the bytes are
					// UTF-16 to match Encoding.Unicode.
					string thisDataSet = xmlReader.ReadInnerXml().TrimStart();

					dataImporter.LoadDataSetFromXmlFile(delegate (XmlReaderSettings validatingSettings)
							{
								return XmlReader.Create(new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(thisDataSet)), validatingSettings);
							}
					);
					DataSet savedDataSet = dataImporter.SaveDataSetToDatabase(xafDataSet, null);
					savedData.Merge(savedDataSet);
				}
			}
			finally
			{
				if (xmlReader != null)
					xmlReader.Close();
			}
			return savedData;
		}
		/// <summary>
		/// Exports the registered data sets to an XML file
		/// </summary>
		/// <param name="filename"></param>
		public void ExportXml(string filename, XAFClient session, DBI_Database sourceSchema, bool excludeDeleted, DataImportExportCreator dieCreator)
		{
			XmlWriterSettings xst = new XmlWriterSettings();
			xst.Encoding = System.Text.Encoding.Unicode;
			xst.OmitXmlDeclaration = false;
			// CloseOutput makes closing the writer also close the file it opened.
			xst.CloseOutput = true;
			xst.Indent = true;
			xst.ConformanceLevel = System.Xml.ConformanceLevel.Auto;
			System.Xml.XmlWriter xmlWriter = null;
			try
			{
				xmlWriter = System.Xml.XmlWriter.Create(filename, xst);
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("PackagedDataSets");
				WriteExportFragmentsInOrder(xmlWriter, session, sourceSchema, excludeDeleted, dieCreator);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			catch (Exception e)
			{
				throw new GeneralException(e, KB.K("Unable to export package to {0}"), filename);
			}
			finally
			{
				if (xmlWriter != null)
					xmlWriter.Close();
			}
		}
		/// <summary>
		/// Writes the individual DataSets and updates the hierarchy
		/// </summary>
		private void WriteExportFragmentsInOrder(XmlWriter xmlWriter, XAFClient session, DBI_Database sourceSchema, bool excludeDeleted, DataImportExportCreator dieCreator)
		{
			Dictionary<string, Dalsavik.Libraries.DataFlow.DataImportExport> dataExporters = new Dictionary<string, Dalsavik.Libraries.DataFlow.DataImportExport>();
			DetermineOrderAndExportRows(session, sourceSchema, excludeDeleted, delegate(DBI_Table tableSchema, Set<object> rowIds)
						{
						// Find the DataImportExport object, which is the only place we have a list of the columns to export from the table.
						string schemaIdentification = this.TableSchemaToImportExportIdentification[tableSchema];
						Dalsavik.Libraries.DataFlow.DataImportExport dataExporter;
						if (!dataExporters.TryGetValue(schemaIdentification, out dataExporter))
						{
							dataExporter = dieCreator(schemaIdentification);
							dataExporters.Add(schemaIdentification, dataExporter);
						}
						DynamicBufferManager dbufferManager = new DynamicBufferManager(session, sourceSchema, false);
						using (PopulatingCursorManager cursorManager = new PopulatingCursorManager(dbufferManager, tableSchema, false, null))
						{
							IdFilteringPositioner excluder = new IdFilteringPositioner(cursorManager);
							excluder.SelectedIds = rowIds;
							xmlWriter.WriteStartElement("PackagedDataSet");
							xmlWriter.WriteAttributeString("SchemaIdentification", schemaIdentification);
							dataExporter.LoadDataSetFromDatabase(dbufferManager, cursorManager, excluder).WriteXml(xmlWriter, System.Data.XmlWriteMode.IgnoreSchema);
							xmlWriter.WriteEndElement();
						}
					}
				);
		}
		/// <summary>
		/// Loads the explicitly exported tables and the tables they refer to, then exports their rows in dependency order.
		/// </summary>
		private void DetermineOrderAndExportRows(XAFClient session, DBI_Database sourceSchema, bool excludeDeleted, ExportRowsInGivenTable xporter)
		{
			// Load the requested DataSets from the database
			DBDataSet exportData = new DBDataSet(sourceSchema, session);
			foreach (KeyValuePair<string,Tbl> de in DataExports)
			{
				DBI_Table tableSchema = de.Value.Schema;
				// Add throws on a duplicate table, so the same table cannot be listed under two
				// schema identifications, and DetermineOrderAndExportRows can run only once per
				// instance.
				TableSchemaToImportExportIdentification.Add(tableSchema, de.Key);
				SqlExpression condition = null;
				// Hidden (soft deleted) rows are left out only for tables using KeepHidden, and
				// only when excludeDeleted is set.
				if (tableSchema.DeleteMethod == DBI_Table.DeleteMethods.Hide && excludeDeleted)
					condition = new SqlExpression(tableSchema.PathToHiddenColumn).IsNull();
				using (DynamicBufferManager dbufferManager = new DynamicBufferManager(session, sourceSchema, false))
				{
					DynamicBufferManager.Query dq = dbufferManager.Add(tableSchema, false, condition);
					dbufferManager.SetAllKeepUpdated(true);
					exportData.Merge(dq.DataTable);
				}
			}
			// When exporting the explicitly requested tables, any reference to another
			// table must also be exported, even if that other table is not explicitly requested
			foreach (DBI_Table requestedTable in TableSchemaToImportExportIdentification.Keys)
				AddAdditionalReferencedRows(requestedTable, delegate (DBI_Table baseTable) 
					{
						// A table already exported explicitly, or already loaded as a dependent,
						// is not loaded again, so each table is merged into exportData only once.
						if (!TableSchemaToImportExportIdentification.Keys.Contains(baseTable) && !DependentTablesNotExplicitlyExported.Contains(baseTable))
						{
							DependentTablesNotExplicitlyExported.Add(baseTable);
							using (DynamicBufferManager dbufferManager = new DynamicBufferManager(session, sourceSchema, false))
							{
								DynamicBufferManager.Query dq = dbufferManager.Add(baseTable, false, null);
								dbufferManager.SetAllKeepUpdated(true);
								exportData.Merge(dq.DataTable);
							}
						}
					}
				);
			// Do the exports in an order which ensures that the required foreign key rows are exported before the rows which refer to them.
			ExportRowsInOrder(exportData, xporter);
		}
		/// <summary>
		/// Multicast delegate called through the entire set of DBI and variant DBIs which are referenced by the explicitly exported tables, adding rows to the set being exported
		/// </summary>
		/// <param name="t">a table referenced by an exported table</param>
		private delegate void AddReferencedRows(DBI_Table t);
		/// <summary>
		/// Creates the DataImportExport object handling the given schema identification.
		/// </summary>
		public delegate DataImportExport DataImportExportCreator(string schemaIdentification);
		/// <summary>
		/// Given an included table, add all tables referred to that are not included
		/// </summary>
		/// <param name="referencedTable"></param>
		private void AddAdditionalReferencedRows(DBI_Table referencedTable, AddReferencedRows addRows)
		{
			foreach (DBI_Column column in referencedTable.Columns)
			{
				if (column.IsConstrained && column.LinkageType != DBI_Relation.LinkageTypes.Base && column.Value == null)
					// The explicit NULL refers to some table so we need to add that table to the export
					addRows(column.ConstrainedBy.Table);
			}
			// For a variant derived table the base table's own references are added first, then
			// the base table itself, since derived rows depend on base rows.
			if (referencedTable.IsVariantDerivedTable)
			{
				AddAdditionalReferencedRows(referencedTable.VariantBaseTable, addRows);
				addRows(referencedTable.VariantBaseTable);
			}

		}
		/// <summary>
		/// Return the row (if any) in one of the derived tables directly pointed to by the ReferencedTable.
		/// </summary>
		/// <param name="referencedTable"></param>
		/// <returns></returns>
		private DataRow UltimateDerivedRow(DataSet exportData, DBI_Table referencedTable, DataRow linkedRow)
		{
			if (referencedTable.IsVariantBaseTable)
			{
				// Look in all direct derived tables for a row which contains a record ID which points back to us.
				DataTable baseTableData = exportData.Tables[referencedTable.Name];
				object id = linkedRow[referencedTable.Id.Name];
				foreach (DBI_Table tableSchema in referencedTable.Database.Tables)
				{
					if (referencedTable.VariantBaseLevelsFrom(tableSchema) == 1)
					{
						// tableSchema is a directly derived table
						DataTable derivedData = exportData.Tables[tableSchema.Name];
						if (derivedData != null)
						{
							DataRow[] rows = derivedData.Select(new ColumnExpressionUnparser().UnParse(new SqlExpression(new DBI_Path(tableSchema.VariantBaseRecordIDColumn)).Eq(SqlExpression.Constant(id))));
							// Only a single matching derived row is followed; with zero or several
							// matches the search goes on to the next directly derived table.
							if (rows.Length == 1)
							{
								// The derived row must wait for the base row it extends, and the
								// search continues down the derived chain, so the deepest variant
								// row becomes the precedent.
								AddPrecedents(exportInfoSet[rows[0]], linkedRow);
								return UltimateDerivedRow(exportData, tableSchema, rows[0]);
							}
						}
					}
				}
			}
			return linkedRow;
		}

		/// <summary>
		/// Records that the row described by currentRowInfo must wait for linkedRow to be exported first.
		/// </summary>
		/// <param name="currentRowInfo"></param>
		/// <param name="linkedRow"></param>
		private void AddPrecedents(TableRowInfo currentRowInfo, DataRow linkedRow)
		{
			// Save away the fact that we should wait for the linkedRow to be exported before we can export the current row.
			TableRowInfo linkedRowInfo = exportInfoSet[linkedRow];
			if (!linkedRowInfo.DependentRowInfos.Contains(currentRowInfo))
			{
				linkedRowInfo.DependentRowInfos.Add(currentRowInfo);
				// A row that gains its first precedent leaves the ready set, and the Contains test
				// above keeps a second link to the same row from counting twice.
				if (currentRowInfo.PrecedentCount == 0)
					readySelectedDataRows[currentRowInfo.Schema].Remove(currentRowInfo);
				currentRowInfo.PrecedentCount += 1;
			}
		}
		private void CheckForCircularDependency(DBI_Table firstTable, DBI_Column c, List<DBI_Column> dependencyChain)
		{
			if (!c.IsConstrained || c.Value != null)
				return;
			// This is a depth-first walk over referenced tables; the chain keeps a column only
			// while it leads back to firstTable, so a non-empty chain in HasCircularDependency
			// means a cycle was found.
			foreach (DBI_Column cb in c.ConstrainedBy.Table.Columns)
			{
				// Reaching a table already on the chain ends the scan of this table's columns and
				// keeps the recursion finite.
				if (dependencyChain.Find(delegate(DBI_Column x) { return x.Table == cb.Table; }) != null)
					break;
				dependencyChain.Add(cb);
				CheckForCircularDependency(firstTable, cb, dependencyChain);
				if (dependencyChain.Find(delegate(DBI_Column x) { return x.Table == firstTable; }) == null)
					dependencyChain.Remove(cb);
			}
		}
		private bool HasCircularDependency(DBI_Column c)
		{
			List<DBI_Column> dependencyChain = new List<DBI_Column>();
			CheckForCircularDependency(c.Table, c, dependencyChain);
			return dependencyChain.Count > 0;
		}


		/// <summary>
		/// The export information of every row still waiting to be exported, indexed by the row.
		/// </summary>
		private Dictionary<DataRow, TableRowInfo> exportInfoSet;
		/// <summary>
		/// Collection of all exported data indexed by the table schema. Rows which do not depend on any rows are found in this subset.
		/// </summary>
		private Dictionary<DBI_Table, Set<TableRowInfo>> readySelectedDataRows;
		[System.Diagnostics.DebuggerDisplay("Table = {Schema.Name}, Precedents = {PrecedentCount}")]
		private class TableRowInfo
		{
			public readonly DataRow Row;
			public readonly DBI_Table Schema;
			/// <summary> The number of rows which must still be exported before this row. </summary>
			public int PrecedentCount;
			/// <summary> Plural, a set of rows which wait for this row to be exported. </summary>
			public Set<TableRowInfo> DependentRowInfos;
			public TableRowInfo(DataRow r, DBI_Table schema)
			{
				Row = r;
				Schema = schema;
				PrecedentCount = 0;
				DependentRowInfos = new Set<TableRowInfo>();
			}
		};

		/// <summary>
		/// Multicast delegate called after the XML element for a table has been written to the output file.
		/// </summary>
		/// <param name="t">schema of the table being exported</param>
		/// <param name="rowIds">the ids of all the rows which were exported</param>
		private delegate void ExportRowsInGivenTable(DBI_Table t, Set<object> rowIds);
		/// <summary>
		/// Order the rows corresponding to the tables in the export into a sequence by which we check each of our rows to see it references any other rows
		/// </summary>
		/// <param name="exportData">the saved data based on the explicitly requested tables</param>
		/// <param name="exportTheRows">a method called to export the data for that table</param>
		private void ExportRowsInOrder(DataSet exportData, ExportRowsInGivenTable exportTheRows)
		{
			if (exportData == null)
				return;
			exportInfoSet = new Dictionary<DataRow, TableRowInfo>();
			readySelectedDataRows = new Dictionary<DBI_Table, Set<TableRowInfo>>();

			// The rule here is that rows without broken relations are ready now
			// Each row is checked against all relations with table schemas linked from that row's table schema
			// If the link is not broken, the row which is pointed to by the relation is waiting for this row
			// When all dependent rows are exported, then are ready, and a row starts readied if it has no dependencies
			foreach (DBIDataTable tableData in exportData.Tables)
			{
				DBI_Table tableSchema = tableData.Schema;
				Set<TableRowInfo> readyRows = new Set<TableRowInfo>();
				foreach (DataRow row in tableData.Rows)
				{
					TableRowInfo tri = new TableRowInfo(row, tableSchema); // new meta-row for the exported row
					exportInfoSet[row] = tri;
					readyRows.AddUnique(tri);
				}
				readySelectedDataRows[tableSchema] = readyRows;
			}
			if (exportInfoSet.Count == 0)
				return; // Nothing to export
			// When exporting a row, we need to ensure that any rows that it points to through foreign keys will be exported as well.
			// It may be the case that the DB is inconsistent (this is a terrible thing for an RDBMS, but it is best
			// to deal with it without choking. The correct thing to do is to stop the export.)
			// Also, this algorithm must handle cross-references, where two tables each have a foreign key pointing to the other.
			foreach (KeyValuePair<DataRow,TableRowInfo> rowData in exportInfoSet)
			{
				foreach(DBI_Column fkColumn in rowData.Value.Schema.Columns)
				{
					// Only constrained columns whose Value is null are followed, which matches the
					// test in AddAdditionalReferencedRows and CheckForCircularDependency.
					if (fkColumn.IsConstrained && fkColumn.Value == null)
						{
						// the value is null, but the null has been explicitly entered so we need to look for linked data
						DataTable linkedTable = exportData.Tables[fkColumn.ConstrainedBy.Table.Name];
						if (linkedTable != null)
						{
							object linkedTableId = rowData.Key[fkColumn.Name];
							// A DBNull key refers to no row and adds no precedent, and a key
							// missing from the loaded table is skipped too, so an inconsistent
							// database does not stop the ordering.
							if (linkedTableId != DBNull.Value)
							{
								DataRow linkedRow = linkedTable.Rows.Find(linkedTableId);
								if (linkedRow != null)
								{
									// Base links are not followed through variant derived
									// tables, so their precedent is the row found directly.
									if (fkColumn.LinkageType != DBI_Relation.LinkageTypes.Base)
									{
									// if the linked table is the base of a variant set, then the referenced row is in one of the variants derived tables.
									linkedRow = UltimateDerivedRow(exportData, fkColumn.ConstrainedBy.Table, linkedRow);
									}

									// A row referring to itself adds no precedent, as it would
									// then wait on itself and never become ready.
									if (linkedRow != rowData.Key)
									{
										// A reference between two different tables that form a
										// cycle is broken by writing NULL into the exported row
										// where the column allows it, rather than making this row
										// wait for the other one.
										if (fkColumn.Table != fkColumn.ConstrainedBy.Table && HasCircularDependency(fkColumn) && fkColumn.EffectiveType.AllowNull)
										{
											rowData.Key[fkColumn.Name] = DBNull.Value;
										}
										else
											AddPrecedents(rowData.Value, linkedRow);
									}
								}
							}
						}
						}
				}
			}

			// Now start exporting rows starting with all the ones that are waiting, stopping when no rows have been writtne but more are waiting
			while (exportInfoSet.Count > 0)
			{
				List<DataRow> rowsToExport = new List<DataRow>();
				DBI_Table tableToUpdate = null;
				foreach (KeyValuePair<DBI_Table, Set<TableRowInfo>> readySelected in readySelectedDataRows)
				{
					if (readySelected.Value.Count > 0)
					{
						tableToUpdate = readySelected.Key;
						break;
					}
				}
				// Rows are still waiting but no table has a ready row, so every remaining row
				// waits on another remaining row and the loop could not make progress.
				if (tableToUpdate == null)
				{
					// circular dependancy detected.
					throw new GeneralException(KB.K("Export encountered a circular dependency"));
				}
				else
				{
					// Export all the rows which are ready. Next time through we may have more ready, or have exported all rows. Any left over at the end
					// is an error.
					Set<TableRowInfo> recordsToWorkWith = readySelectedDataRows[tableToUpdate];
					// The ready set is copied and cleared before rows are released, because rows
					// readied by this batch must go into a fresh ready set and must not be written
					// again in the same pass.
					List<TableRowInfo> drr = new List<TableRowInfo>(recordsToWorkWith);
					recordsToWorkWith.Clear();
					foreach (TableRowInfo dataRowReady in drr)
					{
						rowsToExport.Add(dataRowReady.Row);
						exportInfoSet.Remove(dataRowReady.Row);
					}
					// Tables loaded only because an exported table refers to them are used for ordering but are not written themselves.
					if (!DependentTablesNotExplicitlyExported.Contains(tableToUpdate))
						exportTheRows(tableToUpdate, new Set<object>(rowsToExport.ConvertAll(delegate(DataRow r) { return tableToUpdate.InternalIdColumn[r]; })));
					// Mark all rows which are dependent on the rows we exported as having one less precedent (the row we exported)

					foreach (TableRowInfo dataRowDataBeingExported in drr)
					{
						foreach (TableRowInfo dependantRow in dataRowDataBeingExported.DependentRowInfos)
						{
							// Each dependent was counted once per distinct precedent row, so
							// reaching zero means every row it waits for has now been written and
							// it can join its table's ready set.
							if (--dependantRow.PrecedentCount == 0)
								readySelectedDataRows[dependantRow.Schema].AddUnique(dependantRow);
						}
					}

				}
			}


		}
	}
}
