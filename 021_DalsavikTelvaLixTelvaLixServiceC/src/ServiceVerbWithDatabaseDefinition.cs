/*
 * Adds required-looking string options for the database server and database name to a service
 * verb, on top of the service-name options from the base class, so derived verbs can read both
 * after parsing.
 */
using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration
{
	public abstract class ServiceVerbWithDatabaseDefinition : ServiceVerbWithServiceNameDefinition, IServiceVerbDefinition
	{
		public ServiceVerbWithDatabaseDefinition([Invariant] string verb)
			: base(verb)
		{
			Add(DataBaseServer = new StringValueOption("DataBaseServer", KB.K("The database server where the TelvaLix database is hosted").Translate(), true));
			Add(DataBaseName = new StringValueOption("DataBaseName", KB.K("The name of the TelvaLix database").Translate(), true));
		}
		/// <summary>
		/// Filled in by the constructor through Add, so each derived verb exposes these options to
		/// the parser under the given names.
		/// </summary>
		public readonly StringValueOption DataBaseName;
		public readonly StringValueOption DataBaseServer;
	}
}
