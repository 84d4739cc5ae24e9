namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// The orders in which year, month and day can be written; MinValue is year-month-day.
	/// </summary>
	public enum DateOrderings {
		YMD,
		DMY,
		MDY,
		YDM,
		MYD,
		DYM,
		MinValue = YMD,
		MaxValue = DYM
	}
	/// <summary>
	/// Whether incomplete dates are read as lying around now, before it or after it.
	/// </summary>
	public enum Tenses {
		Present,
		Past,
		Future
	}
}
