using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.MBUtility {
	/// <summary>
	/// A verb that works on one organization's database, named by a saved organization, by a database server and name,
	/// or by a saved organization whose server or database name is replaced.
	/// </summary>
	public abstract class UtilityVerbWithDatabaseDefinition : Optable {
		public UtilityVerbWithDatabaseDefinition() {
			Add(OrganizationName = new StringValueOption("OrganizationName", KB.K("The name of a saved organization").Translate(), false));
			Add(DataBaseServer = new StringValueOption("DataBaseServer", KB.K("The database server where the TelvaLix database is hosted").Translate(), false));
			Add(DataBaseName = new StringValueOption("DataBaseName", KB.K("The name of the TelvaLix database").Translate(), false));
		}
		public readonly StringValueOption OrganizationName;
		public readonly StringValueOption DataBaseServer;
		public readonly StringValueOption DataBaseName;
		public abstract string Verb { [return: Invariant] get; }
		public abstract void RunVerb();
	}
}
