/*
 * Declares the column slots for the DemandLaborInsideTemplate table schema: four private
 * DBI_Column fields for Id, DemandTemplateID, LaborInsideID and Quantity, plus a public accessor
 * field F through which callers reach them.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{


		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database
		{

			public partial class DBI_DemandLaborInsideTemplate : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
				public FAccessor F;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __DemandTemplateID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __LaborInsideID;
				private Dalsavik.Libraries.DBILibrary.DBI_Column __Quantity;
			}
		}
	}
}
