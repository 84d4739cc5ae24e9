using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Provide a programmatic way of positioning a Browse control to a particular instance of a table and executing a command like edit to act on just that instance.
	/// Typical usage is to create a new FindAndEditBrowsControl to work on the desired type of output (this is quite cheap), call EditRecord for the desired record
	/// (possibly repeatedly for several records) and then forget the control.
	/// </summary>
	public class FindAndEditBrowseControl : NoUIBrowseControl {
		/// <summary>
		/// Created once in the constructor and reused by every EditRecord call, so one control can
		/// edit several records in turn.
		/// </summary>
		private readonly ICommand EditCommand;

		private readonly Source SearchSource;
		/// <summary>
		/// Construct a browse control to allow editing an object.
		/// </summary>
		/// <param name="tbl">The table to browse.</param>
		/// <param name="db">The db instance to browse.</param>
		/// <param name="takeDBCustody">Whether to take ownership of the db instance</param>
		/// <param name="searchPath">Give all the meat of a simple sorting/search order by listing this expression. </param>
		/// <param name="uiProxyTo">The BrowseControlAssemblyBase that provides the dialog context for message boxes and about box support</param>
		public FindAndEditBrowseControl(Tbl tbl, XAFClient db, bool takeDBCustody, Dalsavik.Libraries.DBILibrary.DBI_Path searchPath, ICommonUI uiProxyTo) : base(tbl, db, takeDBCustody, null, uiProxyTo) {
			// Fails fast when no record type allows Edit mode, so EditRecord never runs without a
			// command to execute.
			if (BrowserLogic.RequireEditMode(EdtMode.Edit))
				EditCommand = BrowserLogic.CreateEditCommand(LogicObject.Commands);
			else
				throw new GeneralException(KB.K("None of the browser record types can be edited"));

			// We want sorting/search objects for the search string and a command to edit the record matching that string.
			SearchSource = BrowserLogic.GetTblPathDisplaySource(searchPath, -1);

			// The positioner now orders and searches by the search path's value, which is what
			// PositionOfFirstGreaterOrEqual compares against.
			BrowserLogic.BrowserSortingPositioner.KeyProvider = new KeyProviderFromSources(SearchSource);
		}

		/// <summary>
		/// Edit the record matching the given searchString.
		/// </summary>
		/// <param name="searchString">The string to match in the searchPath provided to the constructor</param>
		/// <exception cref="GeneralException">if there is no record that matches the search string</exception>
		public void EditRecord([Invariant] string searchString) {
			// Ensure the browser display is current as soon as possible.
			if (!BrowserLogic.IsUpToDate)
				BrowserLogic.KeepUpToDate(true);

			// Note the match is NOT case-insensitive for this version.
			Position match = BrowserLogic.BrowserSortingPositioner.CurrentPosition = BrowserLogic.BrowserSortingPositioner.PositionOfFirstGreaterOrEqual(searchString);
			// PositionOfFirstGreaterOrEqual lands on the next larger value when there is no exact
			// match, so the value at that position must be compared too; an empty table or a
			// search past the last key gives the end position.
			if (match.IsEnd || !SearchSource.TypeInfo.GenericEquals(SearchSource.GetValue(), searchString))
				throw new GeneralException(KB.K("No record was found matching the value '{0}'"), searchString);
			// Replace the context ids by what we found.
			Set<object> cids = new Set<object>();
			// Only the matched record is put in the context, so the edit command acts on that one
			// instance alone.
			cids.Add(match.Id);
			BrowserLogic.BrowseContextRecordIds = cids;

			// Runs only after the context ids are replaced; running it earlier would edit whatever
			// records were selected before.
			EditCommand.Execute();
		}
	}
}
