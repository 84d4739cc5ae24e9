/*
 * Declares a one-method contract that turns a code string into image data.
 */
using System;

using System.Windows.Forms; // For DialogResult

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.Database.Layout;
using Context = Dalsavik.Libraries.Translation.Key;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using System.Transactions;

namespace Dalsavik.Libraries.Presentation {
	public interface IBarCode {
		/// <summary>
		/// The result is a raw byte array; this interface fixes no image format and no symbology.
		/// </summary>
		byte[] ImageFromString(String code);
	}
}
