/*
 * Declares lookup of settable values by translation key, with an event raised when a settable
 * value changes.
 */
using System;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using SchemaPath = Dalsavik.Libraries.DBILibrary.DBI_Path;

namespace Dalsavik.Libraries.Presentation {
	public interface ISettableValueManager {
		/// <summary>
		/// Find the given object.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		object GetSettableValue(Key name);
		/// <summary>
		/// As a plain EventHandler, it does not say which value changed. Handlers that need the new
		/// value must query it again through GetSettableValue.
		/// </summary>
		event EventHandler SettableValueChanged;
	}
}
