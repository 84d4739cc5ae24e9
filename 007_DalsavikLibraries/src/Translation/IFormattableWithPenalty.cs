using System;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// Formatting that also reports a penalty for the produced text.
	/// </summary>
	public interface IFormattableWithPenalty : IFormattable {
		/// <summary>
		/// The penalty is passed by ref, so an implementation can add to a running total the caller
		/// has already accumulated.
		/// </summary>
		string ToString(string format, IFormatProvider formatProvider, ref int penalty);
	}
}
