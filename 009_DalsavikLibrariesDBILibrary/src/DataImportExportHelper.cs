using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using System.Data;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dalsavik.Libraries.DBAccess")]
namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// Builds a one-table data set from a DataSchemaBuilder's schema and loads validated XML into
	/// it; the data set is created lazily and owned (and disposed) by this helper.
	/// </summary>
	public class DataImportExportHelper : IDisposable
	{
        static public string SchemaNamePrefix = GeneralKeyBuilder.I("ds");
        bool HasInternalIdColumn { get { return TableSchema.InternalIdColumn != null; } }

		public DataImportExportHelper( DataSchemaBuilder sb) {
			pSchema = new DBI_Database();
			pSchema.CompleteDBI(sb.Schema,null);
			// The data set name is the prefix plus the table name, and it also becomes the last
			// part of the XML namespace.
			pSchema.Name = Strings.IFormat("{0}{1}", SchemaNamePrefix, TableSchema.Name);
		}
		DBI_Database pSchema;
		DBIDataSet pDataSet;
		public DBIDataSet DataSet {
			get {
				if (pDataSet == null) {
					pDataSet = new DBIDataSet(Schema, Application.Instance.GetInterface<IDataImportExport>().ServerProperties);
					pDataSet.EnsureDataTableExists(TableSchema);
					pDataSet.DataSetName = Schema.Name;
					pDataSet.Namespace = Strings.IFormat("http://{0}/{1}.xsd", Application.Instance.GetInterface<IDataImportExport>().DataSetNamespace, pDataSet.DataSetName);
					// The internal id column is hidden from XML and made the primary key, so
					// imported files never carry it and each row gets one assigned after reading.
					DataColumn dataColumn = DataTable.Columns[TableSchema.InternalIdColumn.Name];
					dataColumn.ColumnMapping = MappingType.Hidden;
					DataTable.PrimaryKey = new DataColumn[] { dataColumn };
				}
				return pDataSet;
			}
		}
		/// <summary>
		/// Gives a copy without the internal id column, constraints or extended properties, so the
		/// published schema shows only the columns users supply.
		/// </summary>
		public DBIDataSet BasicDataSetClone {
			get {
				DBIDataSet ds = (DBIDataSet)DataSet.Clone();
				ds.Tables[0].Constraints.Clear();
				ds.Tables[0].Columns.Remove(TableSchema.InternalIdColumn.Name);
				foreach (DataColumn c in ds.Tables[0].Columns)
					c.ExtendedProperties.Clear();
				return ds;
			}
		}
		public DataTable DataTable => TableSchema.GetDataTable(DataSet);
		public DBI_Database Schema => pSchema;
		public DBI_Table TableSchema => Schema.Tables[0];
		string pStandardSchemaText;
		public string StandardSchemaText {
			get {
				// Cached on first use; later schema changes will not show up in this text.
				if (pStandardSchemaText == null) {
					StringBuilder xmlSchemaText = new StringBuilder();
					using (StringWriter wr = new StringWriter(xmlSchemaText)) {
						BasicDataSetClone.WriteXmlSchema(wr);
						wr.Close();
						pStandardSchemaText = xmlSchemaText.ToString();
					}
				}
				return pStandardSchemaText;
			}
		}
		// Convert the standard schema into a template for CompleteSchema that will accept a single (sequenced) row set as now used for file upload into the base tables
		public string ExcelSchemaText => StandardSchemaText.Replace(GeneralKeyBuilder.I("<xs:choice "), GeneralKeyBuilder.I("<xs:sequence ")).Replace(GeneralKeyBuilder.I("</xs:choice>"), GeneralKeyBuilder.I("</xs:sequence>"));

        #region IDisposable
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (pDataSet != null)
                    pDataSet.Dispose();
                pDataSet = null;
            }
        }
        #endregion

        ValidationEventHandler externalXmlValidationEventHandler;
        public void LoadDataSetFromXml(Stream stream, System.Xml.Schema.ValidationEventHandler eventHandler = null)
        {
            // The handler is kept in a field and read by the validation callback; a later call
            // replaces it.
            externalXmlValidationEventHandler = eventHandler;
            try {
                LoadDataSetFromXml(new XmlReaderCreator((settings) => { return XmlReader.Create(stream, settings); }));
            } catch (System.Exception ex) {
                throw new GeneralException(ex, KB.K("Unable to read import stream"));
            }
        }
        public delegate XmlReader XmlReaderCreator(XmlReaderSettings settings);
        internal void LoadDataSetFromXml(XmlReaderCreator readerCreator)
        {
            XmlReader schemaReader = null;
            XmlReader schemaBeingReaded = null;
            try
            {
                XmlReaderSettings schemaReaderSettings = new XmlReaderSettings();
                schemaReaderSettings.ValidationType = ValidationType.None;
                schemaReaderSettings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation |
                                             XmlSchemaValidationFlags.ReportValidationWarnings;
                schemaReaderSettings.ValidationEventHandler += schemaReaderSettings_ValidationEventHandler;
                // Only the generated schema text is compiled, with no validation of its own; any
                // problem is routed through the same handler.
                schemaBeingReaded  = XmlReader.Create(new StringReader(StandardSchemaText), schemaReaderSettings);
                XmlSchemaSet myschema = new XmlSchemaSet();
                myschema.ValidationEventHandler += schemaReaderSettings_ValidationEventHandler;
                myschema.Add(null,schemaBeingReaded);
                XmlReaderSettings XmlReaderSettings = new XmlReaderSettings();
                XmlReaderSettings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
                XmlReaderSettings.ValidationType = ValidationType.Schema;
                XmlReaderSettings.Schemas.Add(myschema);
                XmlReaderSettings.ValidationEventHandler += schemaReaderSettings_ValidationEventHandler;

                // The caller's reader gets these settings, so the input is checked against the
                // schema as it is read.
                schemaReader = readerCreator(XmlReaderSettings);

                ///
                /// Normal operation (DataSet.ReadXml) will result in a whole series of column-changing notifications as columns are pasted in their values as they are read (by rows)
                /// with 3 method calls per row read and per column, which is a big performance hit. To avoid this whole mess we suspend notifications for the duration of the read
                ///
                foreach (DataTable dt in DataSet.Tables)
                    dt.BeginLoadData();
                // Must load with ignoreschema or we either don't get the 'type' columns in the dataset (if we used readschema) or we get columns with 'AllowNull'=false for empty text rows
                // (empty text rows are essentially always replaced by null and so we do not want the type to mandate it not be null)
                DataSet.ReadXml(schemaReader,XmlReadMode.IgnoreSchema);
                // With an external handler, errors are only counted, so the load is rejected once
                // reading is done. Without one, the first error has already been thrown. The count
                // is never reset, so a helper that has seen errors rejects every later load.
                if (XmlValidationEventCount>0)
                {
                    throw new GeneralException(GeneralKeyBuilder.T("Import data contains validation errors"));
                }
                // The id column is made writable just long enough to give each row a new Guid,
                // since the file never supplies it.
                DataTable.Columns[TableSchema.InternalIdColumn.Name].ReadOnly = false;
                foreach (DataRow dr in DataTable.Rows)
                    TableSchema.InternalIdColumn[dr] = Guid.NewGuid();
                DataTable.Columns[TableSchema.InternalIdColumn.Name].ReadOnly = true;
                /*
                * re-enable the notifications and accept the loaded rows.
                */
                foreach (DataTable dt in DataSet.Tables)
                    dt.EndLoadData();
                // Accepting changes marks the loaded rows as unchanged, so they do not count as
                // new inserts.
                DataSet.AcceptChanges();
            }
            finally {
                if (schemaReader != null)
                    schemaReader.Close();
                if (schemaBeingReaded!=null)
                    schemaBeingReaded.Close();
            }
        }

        private int XmlValidationEventCount = 0;
		/// <summary>
		/// With a caller handler, errors are counted and passed on. Otherwise the exception gets
		/// line and position context and is thrown, which stops the read.
		/// </summary>
		private void schemaReaderSettings_ValidationEventHandler(object sender, ValidationEventArgs e) {
            if (externalXmlValidationEventHandler!=null)
            {
                XmlValidationEventCount++;
                externalXmlValidationEventHandler(sender, e);
                return;
            }
			Exception.AddContext(e.Exception, new MessageExceptionContext(KB.K("Line {0}, Position {1}"), e.Exception.LineNumber, e.Exception.LinePosition));
			throw e.Exception;
		}
	}
}
