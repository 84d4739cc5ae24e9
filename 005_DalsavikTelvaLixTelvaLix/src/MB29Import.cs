using System.IO;
using System.Xml.Schema;
using Dalsavik.Libraries;
using Dalsavik.TelvaLix.CustomConversion;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// The TelvaLix 2.9 steps of the converter. Reading the 2.9 export into its MB29 data set and converting it (part 003)
	/// are not part of this source, so an import stops here with an error before anything is converted.
	/// </summary>
	static class MB29Import {
		public static void Load29XMLData(this MBConverter converter, Stream xmlInput, ValidationEventHandler validation) {
			throw new GeneralException(KB.K("Importing TelvaLix 2.9 data is not available"));
		}
		public static void Convert29(this MBConverter converter) {
			throw new GeneralException(KB.K("Importing TelvaLix 2.9 data is not available"));
		}
	}
}
