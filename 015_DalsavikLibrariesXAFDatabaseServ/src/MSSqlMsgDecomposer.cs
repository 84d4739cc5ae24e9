using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Service.MSSql {
    /// <summary>
    /// This class analyzes the printf-like message pattern received from the MS SQL server and build a decomposer
    /// that could be used to dissect the multi-language message string from the newer versions of MS SQL
    /// server. This class could be used to handle all types of MS SQL message string, e.g. those for
    /// connectivity, transactions, etc.
    /// </summary>
    [Invariant]
    public class MSSqlMsgDecomposer : MsgDecomposer {
		/// <summary>
		/// This constructer analyze the current USEnglish(source) language message and decompose it into our
		/// defined decomposition of printf-like message pattern. 
		/// </summary>
        public MSSqlMsgDecomposer(string usEnglishLanguageFormat)  {
            DecomposeUSEnglishFormat(usEnglishLanguageFormat, true);
        }

		/// <summary>
		/// This constructor parse the provided localizedFormat message pattern (of one (not all)) SQL language message
		/// and returned it as a decomposed message pattern so that the code can apply a localized message by
		/// parameter to get a localized version corresponding to the current user defined message.
		/// </summary>
        public MSSqlMsgDecomposer(string usEnglishLanguageFormat, string localizedFormat) {
            // The pattern is not built from the English text here, because the localized text
            // supplies the literal parts. The English parameters must still be collected first,
            // since DecomposeLocalizedFormat looks them up by number.
            DecomposeUSEnglishFormat(usEnglishLanguageFormat, false);
            // This must be set before decomposing the localized text. A non-null list also makes
            // GetParameterIndex map positions through it.
            localizedParameterIndex = new List<int>();
            DecomposeLocalizedFormat(localizedFormat);
        }

        /// <summary>
        /// Get the total number of parameters that is taken from the message pattern.
        /// </summary>
        protected override int ParameterCount {
			// The count always comes from the English format, even when a localized format is
			// used.
			get { return usParameters.Count; }
		}
		
		/// <summary>
		/// This routine is used for just a fact analysing purpose for development and maintenace purpose.
		/// </summary>
        public override string ToString() {
			return Strings.IFormat("{0} parameters found.", usParameters.Count);
        }

          /// <summary>
        /// This routine overrides the base routine to get the parameter index and retrieve from a localized
        /// index if the localized format is available.
        /// </summary>
        protected override int GetParameterIndex(int matchedIndex) {
            if (localizedParameterIndex!=null) {
                // This maps the position of a match in the localized message to the English
                // parameter number. For example, "%2! ... %1!" gives [1, 0], so the first value
                // found belongs to the second English parameter.
                return localizedParameterIndex[matchedIndex];
            }
            return base.GetParameterIndex(matchedIndex);
        }

        

		// US English format is always presences and will be utilized by the dissector. 
		// The localized format is not mandatory as it can be missing if the user defined language messages
		// are missing in the MS SQL server.
		private List<MsgParameter> usParameters = new List<MsgParameter>();

		/// <summary>
		/// This routine process the US English message and build the message pattern and parameters to be
		/// tagged with the printf-like placeholders.
		/// The printf-like formats are modified to a place holder pattern which suits the language independent
		/// decomposition (refer to the base routines for more details).
		/// </summary>
		protected void DecomposeUSEnglishFormat(string usEnglishMsgStr, bool buildPattern) {
			MatchCollection matches = patternUSEnglishParameter.Matches(usEnglishMsgStr);
			// build the pattern with place holders for parameters.
			if (buildPattern)
				StartPattern();

			// This tracks the end of the last placeholder, so that the literal text before the
			// next one can be cut out.
			int index = 0;
			foreach (Match match in matches) {
				MsgParameter p = new MsgParameter();

				string v = match.Groups["flag"].Value;
				// (char)0 marks the absence of a flag.
				p.flag = v.Length > 0 ? v[0] : (char)0;

				v = match.Groups["width"].Value;
				if (v.Length > 0) {
					// A '*' width is stored as -1, and so is a '*' precision. For example, "%5d"
					// gives width 5.
					p.width = v[0]=='*'? -1: int.Parse(v);
				}

				v = match.Groups["precision"].Value;
				if (v.Length > 1) {
					// The precision group keeps its leading dot, so the number starts at v[1]. For
					// example, ".12" gives 12 and ".*" gives -1. A lone "." cannot match, because
					// the group needs a digit or '*' after it.
					p.precision = v[1] == '*' ? -1 : int.Parse(v.Substring(1));
				}

				v = match.Groups["inttype"].Value;
				if (v.Length > 0) {
					p.inttype = v[0];
				}

				v = match.Groups["type"].Value;
				// The type group always captures exactly one character, so v[0] is safe. 'S'
				// matches the expression but has no case here, so p.type keeps its default value.
				switch (v[0]) {
					case 's' : p.type = MsgParameter.Types.String; break;
					case 'd' : case 'i' : p.type = MsgParameter.Types.Integer; break;
					case 'X' : case 'x' : p.type = MsgParameter.Types.Hexadecimal; break;
					case 'o': p.type = MsgParameter.Types.Octal; break;
					case 'u': p.type = MsgParameter.Types.Unsigned; break;
				}

				usParameters.Add(p);

				if (buildPattern) {
                	// Record the "it is not" text portion of the message
                	if (index < match.Index)
                		AddPattern(usEnglishMsgStr.Substring(index, match.Index - index));
                		
                	// Skip the parameter.
					index = match.Index + match.Length;

					AddPattern(p);
				}
			}

			if (buildPattern) {
                // Record the "it is not" text portion of the message
                if (index < usEnglishMsgStr.Length)
                	AddPattern(usEnglishMsgStr.Substring(index, usEnglishMsgStr.Length - index));

				EndPattern();
			}
		}

		private List<int> localizedParameterIndex;

		/// <summary>
		/// This routine analysis the localized format which may present a different ordering of the parameters.
		/// In such a case that localized format is provided, an index is built to map the parameter indices.
		/// </summary>
		protected void DecomposeLocalizedFormat(string localizedMsgStr) {
			// Lets use the defined pattern for printf placeholders.
			MatchCollection matches = patternLocalizedParameter.Matches(localizedMsgStr);
			StartPattern();

			int index=0;
			foreach (Match match in matches) {
				int v;
				// Indexes that fail to parse, such as ones too large for an int, or that name no
				// English parameter, are skipped, and their text is treated as literal.
				if (int.TryParse(match.Groups["index"].Value, out v) && v >= 1 && v <= usParameters.Count) {
					// The localized format presents 1-based index so we need to convert it into 0-based index for
					// parameter index.
					v --;

					// Record the parameter in the new sequence of parameter.
					localizedParameterIndex.Add(v);

                	// Record the "it is not" text portion of the message
                	if (index < match.Index)
                		AddPattern(localizedMsgStr.Substring(index, match.Index - index));

					// Text is only cut at recognised placeholders, so any text between them stays
					// in the next literal part.
					index = match.Index + match.Length;
					// We need to register the pattern as we need a fixed pattern of printf for decomposition.
					AddPattern(usParameters[v]);
				}
			}

			// Trailing text after the last placeholder is kept, and a message with no placeholders
			// becomes one literal part. An empty message adds no parts.
			if (index < localizedMsgStr.Length)
                	AddPattern(localizedMsgStr.Substring(index, localizedMsgStr.Length - index));

			EndPattern();
		}

		private const string patternForUSEnglishParameter = "%(?<flag>[-+0# ]?)(?<width>(\\d+|[*])?)(?<precision>([.]\\d+|[.][*])?)(?<inttype>[hl]?)(?<type>[diosSuxX])";
		private const string patternForLocalizedParameter = "%(?<index>[\\d]+)!";
		/// <summary>
		/// ExplicitCapture keeps only the named groups, so the unnamed parentheses inside width and
		/// precision add no captures.
		/// </summary>
		private static Regex patternUSEnglishParameter = new Regex("%(?<flag>[-+0# ]?)(?<width>(\\d+|[*])?)(?<precision>([.]\\d+|[.][*])?)(?<inttype>[hl]?)(?<type>[diosSuxX])", RegexOptions.ExplicitCapture);
		private static Regex patternLocalizedParameter = new Regex("%(?<index>[\\d]+)!", RegexOptions.ExplicitCapture);
    }
}
