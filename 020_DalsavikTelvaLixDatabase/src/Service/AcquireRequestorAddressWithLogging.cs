using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database.Service {
	/// <summary>
	/// This class handles acquiring the requestor and dealing with auto-creation.
	/// Differs from AcquireRequestor in support of a descriptive Source string for logging of auto-creation
	/// </summary>
	public class AcquireRequestorAddressWithLogging : AcquireRequestor {
		public AcquireRequestorAddressWithLogging([Invariant]string source, XAFClient DB, MailAddress emailAddress, int? preferredLanguage) {
			EmailAddress = emailAddress;
			try {
				using (var ds = new dsMB(DB)) {
					ds.EnsureDataTableExists(dsMB.Schema.T.ServiceConfiguration);
					DB.ViewAdditionalRows(ds, dsMB.Schema.T.ServiceConfiguration);
					var serviceConfigurationTable = (dsMB.ServiceConfigurationDataTable)dsMB.Schema.T.ServiceConfiguration.GetDataTable(ds);
					// Rows are combined: each flag is OR'd across all rows, and a later row's
					// pattern replaces an earlier one only when it is not blank.
					foreach (dsMB.ServiceConfigurationRow configure in serviceConfigurationTable.Rows) {
						// The requestor can be created from email if the service configuration indicates we should. However
						// this email path also allows one to use the email to create the requestor if LDAP configuration indicates
						// it is to be done automatically.
						CreateRequestors |= configure.F.AutomaticallyCreateRequestors;
						CreateFromLDAP |= configure.F.AutomaticallyCreateRequestorsFromLDAP;
						CreateFromEmail |= configure.F.AutomaticallyCreateRequestorsFromEmail;
						// Enabling either LDAP or e-mail creation turns on general creation as
						// well.
						CreateRequestors |= CreateFromLDAP || CreateFromEmail;

						string regexpPattern = configure.F.AcceptAutoCreateEmailPattern;
						try {
							if (!String.IsNullOrWhiteSpace(regexpPattern))
								AcceptRegex = new Regex(regexpPattern, RegexOptions.IgnoreCase);
						} catch (ArgumentException ex) {
							// A pattern that will not compile is rethrown and caught below, so it
							// is logged as an error and no requestor lookup happens.
							throw new GeneralException(ex, (KB.K("Unable to compile {0} /{1}/")), dsMB.Schema.T.ServiceConfiguration.F.AcceptAutoCreateEmailPattern.LabelKey.Translate(), regexpPattern);
						}
						// Compile the rejection pattern
						regexpPattern = configure.F.RejectAutoCreateEmailPattern;
						try {
							if (!String.IsNullOrWhiteSpace(regexpPattern))
								RejectRegex = new Regex(regexpPattern, RegexOptions.IgnoreCase);
						} catch (ArgumentException ex) {
							throw new GeneralException(ex, (KB.K("Unable to compile {0} /{1}/")), dsMB.Schema.T.ServiceConfiguration.F.RejectAutoCreateEmailPattern.LabelKey.Translate(), regexpPattern);
						}
					}
					// Find the requestor from email, autocreating it if necessary and acceptable
					this.FindRequestor(DB, preferredLanguage);
				}
			} catch (Exception ex) {
				// Keep any exception already recorded, since it is the first cause.
				if (Exception == null)
					Exception = ex;
				// Any failure must reach the requestor as an error, never as None.
				if (ErrorToRequestor == ErrorToRequestor.None)
					ErrorToRequestor = ErrorToRequestor.Unknown;
			}
			// At most one log row is written, with precedence error, then warning, then
			// information.
			if (Exception != null || WarningText != null || InfoText != null) {
				// A fresh dataset is used because the first one has already been disposed, and
				// logging must still run after a failure.
				using (var ds = new dsMB(DB)) {
					ds.EnsureDataTableExists(dsMB.Schema.T.ServiceLog);
					var newRow = ds.T.ServiceLog.AddNewServiceLogRow();
					newRow.F.Source = source;
					if (Exception != null) {
						newRow.F.Message = Exception.FullMessage(false);
						newRow.F.EntryType = (long)SWLEntryType.Error;
					} else if (WarningText != null) {
						newRow.F.Message = WarningText;
						newRow.F.EntryType = (long)SWLEntryType.Warning;
					} else if (InfoText != null) {
						newRow.F.Message = InfoText;
						newRow.F.EntryType = (long)SWLEntryType.Information;
					}
					DB.Update(ds);
				}
			}
		}
	}
}
