/*
 * Configuration the constructor builds from a rule array; each ParserState reads these fields as
 * its defaults.
 */
using System;

namespace Dalsavik.Libraries.DateParser {
	public partial class Parser {
		#region Parser configuration
		private LexedRule[] Rules;						// The lexical rules that survive TokensNotToUse.
		private TokenTypeSet TokensNotToUse;
		private Tenses Tense;
		private DateOrderings[] PreferredDateOrderings;
		private bool Prefer12HourClock;
		private string RadixMark;
		public DateTime DefaultLocalDate;
		/// <summary>
		/// Local time minus UTC in seconds, set with DefaultLocalDate by the constructor and
		/// ParseUsingNowAsDefault.
		/// </summary>
		private int DefaultTimezoneOffsetSeconds;
		#endregion
	}
}
