using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// This is a MenuItem that acts as a separator.
	internal class SeparatorMenuItem : MenuItem {

		public SeparatorMenuItem()
			: base(GeneralKeyBuilder.T("-")) {
		}
	}
}
