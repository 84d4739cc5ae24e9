/*
 * Implements the BreakIn command-line verb. The nested Definition adds ContactCode and ForceCreate
 * to the inherited database options, and RunVerb passes itself to a new BreakInVerb. Run checks
 * the target database is identified, resolves the connection and hands the options to
 * Database.BreakIn.
 */
using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.MBUtility {
	class BreakInVerb {
		readonly Definition Options;
		BreakInVerb(Definition options) {
			Options = options;
		}

		void Run() {
			// Check quickly for a missing organization specification. If
			// neither Organization or both DB Server and Database name were
			// specified, fail now.
			if (!Options.OrganizationName.ExplicitlySet) {
				// With no organization name, the database name and the server must both be given;
				// either one alone is rejected.
				if (!Options.DataBaseName.ExplicitlySet || !Options.DataBaseServer.ExplicitlySet) {
					// Neither an Organization nor Database/Server specified: fail now.
					throw new Dalsavik.Libraries.GeneralException(KB.K("You must specify an Organization Name or both a Database Name and Server Name"));
				}
			}
			string originalOrgName;
			// The connection comes from the saved organization name if one was given, otherwise
			// from the server and database pair.
			var cd = Database.MB3Client.OptionSupport.ResolveSavedOrganization(Options.OrganizationName,Options.DataBaseServer,Options.DataBaseName, out originalOrgName);
			// An unset ContactCode passes null, and ForceCreate counts as true only when it is set
			// and true.
			new Database.BreakIn(Options.ContactCode.HasValue ?Options.ContactCode.Value : null).AsUtilityTool(cd, Options.ForceCreate.HasValue && Options.ForceCreate.Value);
		}

		public class Definition : UtilityVerbWithDatabaseDefinition {
			public StringValueOption ContactCode;
			public BooleanOption ForceCreate;
			public Definition()
				: base() {
				Add(ContactCode = new StringValueOption("ContactCode", KB.K("The Code value to use if a Contact record must be created").Translate(), false));
				Add(ForceCreate = new BooleanOption("ForceCreate", KB.K("Always create a user record").Translate(), false));
			}

			public override string Verb { [return: Invariant]get { return "BreakIn"; } }

			public override void RunVerb() {
				new BreakInVerb(this).Run();
			}
		}
	}

}
