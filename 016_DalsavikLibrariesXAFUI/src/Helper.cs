using System;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI
{
	public static class Helper
	{
		// This regular expression is used to remove the ampersands (&) for mnemonics in text. But not '&&', which maps to '&'.
		static private Regex mnemonicRemoval = new Regex(GeneralKeyBuilder.I("&(?<c>.)"));
		/// <summary>
		/// Remove simple mnemonics from text.
		/// </summary>
		/// <param name="text">The text to remove mnemonics from.</param>
		/// <returns></returns>
		public static string RemoveMnemonics([Invariant]string text)
		{
			// Null and empty text are returned unchanged.
			if (!String.IsNullOrEmpty(text))
				return mnemonicRemoval.Replace(text, GeneralKeyBuilder.I("${c}"));
			return text;
		}
	} //end Helper
}
