using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
#pragma warning disable 219 // Disable compiler warnings about variables declared but not used in THIS file.
namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This interface describes a Tbl from which we can generate a report. The tbl itself is incomplete in terms of what portions of the table the UI
	/// wants to see and how to format leaf nodes.
	/// </summary>
	public interface IPTbl : Tbl.IAttr{
		/// <summary>
		/// Builds the Tbl the report is generated from.
		/// </summary>
		Tbl GetReportTbl();
	}
}
