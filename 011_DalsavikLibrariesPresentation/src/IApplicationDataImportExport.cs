using System;

using System.Windows.Forms; // For DialogResult

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Context = Dalsavik.Libraries.Translation.Key;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Transactions;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Import and export take the info tuple that one of the Find methods returned.
	/// </summary>
	public interface IApplicationDataImportExport : IApplicationInterfaceGroup {
		/// <summary>
		/// Look up in the Import/Export group one set of information that was used to enable the import or export.
		/// </summary>
		/// <param name="tid"></param>
		/// <returns>A pair of a description to use in UI and a function to query to get a Tbl when that action is performed.</returns>
		Tuple<string, DelayedCreateTbl> FindImportExportInformation(Tbl.TblIdentification tid);
		/// <summary>
		/// Lookup the corresponding description for the schema identification in the import/export definitions.
		/// </summary>
		/// <param name="schemaIdentification"></param>
		/// <returns></returns>
		string FindImportExportNameFromSchemaIdentification(string schemaIdentification);
		/// <summary>
		/// Lookup the corresponding tbl and description in the import/export definitions.
		/// </summary>
		/// <param name="identifyingName"></param>
		/// <returns></returns>
		Tuple<string, DelayedCreateTbl> FindImportExportInformation(string identifyingName);
		/// <summary>
		/// Perform the import to the given tbl, maintaining import history if configured. May throw XAFUserException and never pops up messages to the user.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="DB"></param>
		/// <param name="info"></param>
		void Import(UIFactory uiFactory, XAFClient DB, Tuple<string, DelayedCreateTbl> info);

		/// <summary>
		/// Perform the export to the given tbl, maintaining export history if configured. May throw XAFUserException and never pops up messages to the user.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="DB"></param>
		/// <param name="info"></param>
		void Export(UIFactory uiFactory, XAFClient DB, Tuple<string, DelayedCreateTbl> info);

		/// <summary>
		/// Generate an XML schema for the given tbl, maintaining the export history if configured. May throw XAFUserException and never pops up messages to the user.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="info"></param>
		void GenerateXmlSchema(UIFactory uiFactory, Tuple<string, DelayedCreateTbl> info);
	}
}
