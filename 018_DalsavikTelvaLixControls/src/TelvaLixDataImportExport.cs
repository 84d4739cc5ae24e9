using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The organization's import/export of records as XML packages, for the tables registered with RegisterForImportExport;
	/// a table's XML holds the columns of its own table that its registered Tbl lays out.
	/// </summary>
	public class TelvaLixDataImportExport : TblRegistry, IApplicationDataImportExport, IDataImportExport {
		readonly ApplicationWithSingleDatabaseConnection DatabaseConnection;
		public TelvaLixDataImportExport(ApplicationWithSingleDatabaseConnection databaseConnection) {
			DatabaseConnection = databaseConnection;
		}
		public string DataSetNamespace => "TelvaLix";
		public IServer ServerProperties => DatabaseConnection.Session.Session.Server;
		public Tuple<string, DelayedCreateTbl> FindImportExportInformation(Tbl.TblIdentification tid) => FindImport(tid);
		public Tuple<string, DelayedCreateTbl> FindImportExportInformation(string identifyingName) => FindImport(identifyingName);
		public string FindImportExportNameFromSchemaIdentification(string schemaIdentification) => FindImportNameFromSchemaIdentification(schemaIdentification);
		static readonly UIFileSelectorPattern[] XmlFiles = { new UIFileSelectorPattern(KB.K("XML Files (*.xml)"), "*.xml") };
		public void Import(UIFactory uiFactory, XAFClient DB, Tuple<string, DelayedCreateTbl> info) {
			UISelectedFileInformation? fileInfo = uiFactory.SelectFileToOpen(null, XmlFiles);
			if (fileInfo == null)
				return;
			using (var ds = XAFDataSet.New(DB.Schema, DB))
				new DataImportExportPackage().ImportXml(fileInfo.Value.Pathname, ds, Creator);
		}
		public void Export(UIFactory uiFactory, XAFClient DB, Tuple<string, DelayedCreateTbl> info) {
			UISelectedFileInformation? fileInfo = uiFactory.SelectFileToSaveTo(null, XmlFiles);
			if (fileInfo == null)
				return;
			var package = new DataImportExportPackage();
			package.AddExport(info);
			package.ExportXml(fileInfo.Value.Pathname, DB, DB.Schema, true, Creator);
		}
		public void GenerateXmlSchema(UIFactory uiFactory, Tuple<string, DelayedCreateTbl> info) {
			UISelectedFileInformation? fileInfo = uiFactory.SelectFileToSaveTo(null, new[] { new UIFileSelectorPattern(KB.K("XML Schema Files (*.xsd)"), "*.xsd") });
			if (fileInfo != null)
				// The schema text is a string, so it declares UTF-16: the file is written so.
				System.IO.File.WriteAllText(fileInfo.Value.Pathname, Creator(info.Item1).DataHelper.StandardSchemaText, System.Text.Encoding.Unicode);
		}
		/// <summary>
		/// The importer/exporter of a schema identification: the simple paths of the registered Tbl's own table that its layout holds.
		/// </summary>
		DataImportExport Creator(string schemaIdentification) {
			string name = FindImportNameFromSchemaIdentification(schemaIdentification);
			if (name == null)
				throw new GeneralException(KB.K("No import is defined for {0}"), schemaIdentification);
			Tbl tbl = FindImport(name).Item2.Tbl;
			var paths = new System.Collections.Generic.List<DBI_Path>();
			foreach (TblLayoutNode node in tbl.Columns)
				if (node is TblColumnNode c && c.RecordSet == 0 && c.Path.IsSimple && c.Path.SimpleColumn.Table == tbl.Schema && c.Path.SimpleColumn != tbl.Schema.InternalIdColumn && !paths.Contains(c.Path))
					paths.Add(c.Path);
			return new DataImportExport(schemaIdentification, tbl.Schema, paths.ToArray());
		}
	}
}
