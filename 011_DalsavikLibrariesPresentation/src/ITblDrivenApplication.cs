/*
 * Declares IUIModifyingRecord, an interface whose only member is a parameterless Activate call.
 */
using System.Collections.Generic;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	public interface IUIModifyingRecord {
		void Activate();
	}
}
