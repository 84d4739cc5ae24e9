/*
 * Declares the browser-form side of the UI contract. On top of ICommonUI, it sets initial sort
 * keys and adds list columns bound to data sources. It also supplies column labels, builds
 * user-filter enabler controls and exposes the action bitmaps.
 */
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public interface IBrowseUI : ICommonUI {
		void SetInitialSortKey(params SortKey<IListSortColumn>[] keys);
		/// <summary>
		/// Each column gets a value source, a separate hidden-state source, the schema path it is
		/// bound to and its view index. The returned IListSortColumn is the type that
		/// SetInitialSortKey takes keys over.
		/// </summary>
		IListSortColumn AddListColumn(Key label, Fmt fmt, Source colSource, Source colHiddenSource, BTbl.ListColumnArg.Contexts contexts, DBI_Path boundPath, int viewIndex);
		Key GetLabelForColumn(DBI_Column column, object rowId);
		void CreateUserFilterEnablerControl(BrowseLogic.DisableableFilter filter, Key classDescription, bool initiallyEnabled);

		Bitmap DeleteBitmap { get; }
		Bitmap PrintBitmap { get; }
		Bitmap SearchBitmap { get; }
		Bitmap SearchNextBitmap { get; }
		Bitmap SearchPreviousBitmap { get; }
		Bitmap EditBitmap { get; }
		Bitmap RestoreBitmap { get; }
		Bitmap ViewBitmap { get; }
		Bitmap RefreshBitmap { get; }
		Bitmap ImportBitmap { get; }
		Bitmap ExportBitmap { get; }
	}
}
