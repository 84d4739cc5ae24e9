/*
 * Edit logic for a company-information record that adds a logo preview to the base edit behavior.
 * HandleLogoChange reads a file path from the ChangeLogoControl button and loads that image into
 * LogoDisplayControl, so both fields must be assigned before it runs; load failures are rethrown
 * with the file name attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.RDLReports;
using static Dalsavik.Libraries.RDLReports.StandardReport;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public class CompanyInfoEditLogic : EditLogic
	{
		internal FileOpenButton ChangeLogoControl;
		public PictureBox LogoDisplayControl;
		public CompanyInfoEditLogic(IEditUI control, Dalsavik.Libraries.DBAccess.XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, System.Collections.Generic.List<TblActionNode>[] initLists)
			: base(control, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists) {
		}
		public void HandleLogoChange() {
			// A non-null ValueStatus on the button, or no path at all, means there is no usable
			// value yet, so the current image is left as it is.
			if (((ButtonYieldingValue)ChangeLogoControl).ValueStatus != null || ChangeLogoControl.TypedValue == null)
				return;
			try {
				LogoDisplayControl.Image = System.Drawing.Image.FromFile(ChangeLogoControl.TypedValue);
			}
			catch (OutOfMemoryException e) {
				// Image.FromFile signals an unrecognized image format with OutOfMemoryException,
				// so that case becomes a format-or-access message instead of a memory error.
				throw new GeneralException(e, KB.K("Image file '{0}' has unsupported image format or access to file is not allowed."), ChangeLogoControl.TypedValue);
			}
			catch (System.IO.FileNotFoundException e) {
				throw new GeneralException(e, KB.K("Image file '{0}' cannot be found."), ChangeLogoControl.TypedValue);
			}
			catch (System.Exception e) {
				// Any other failure keeps its own type: the file name is added as context and
				// throw; rethrows it with its stack trace intact.
				Dalsavik.Libraries.Exception.AddContext(e, new MessageExceptionContext(KB.K("Image file '{0}'"), ChangeLogoControl.TypedValue));
				throw;
			}
		}
	}
}
