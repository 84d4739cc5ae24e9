/*
 * Defines base command-line service verbs, each of which is its own option table holding its verb
 * string, with RunVerb left to subclasses. The second class also registers service-code and
 * connection-string options when it is constructed.
 */
namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration {
	public abstract class ServiceVerbDefinition : Dalsavik.Libraries.CommandLineParsing.Optable, IServiceVerbDefinition {
		public ServiceVerbDefinition([Dalsavik.Libraries.Translation.Invariant] string verb) {
			Verb = verb;
		}
		public abstract void RunVerb();
		#region IServiceVerbDefinition Members

		public Dalsavik.Libraries.CommandLineParsing.Optable Optable {
			get {
				// Returns the instance itself because the definition inherits from the option
				// table, so options added by subclasses appear here.
				return this;
			}
		}

		public string Verb {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get; set;
		}
		#endregion
	}
}
namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration {
	public abstract class ServiceVerbWithServiceNameDefinition : ServiceVerbDefinition, IServiceVerbDefinition {
		public ServiceVerbWithServiceNameDefinition([Dalsavik.Libraries.Translation.Invariant] string verb) : base(verb) {
			// The fields are assigned inside the Add calls, so each option is registered and
			// stored in one step.
			Add(ServiceCodeOption = new Dalsavik.Libraries.CommandLineParsing.StringValueOption(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("ServiceCode"), KB.K("The service name to perform operation on").Translate(), true));
			Add(SqlConnectionOption = new Dalsavik.Libraries.CommandLineParsing.StringValueOption(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Connection"), KB.K("The SQL server connection string").Translate(), true));
		}
		public readonly Dalsavik.Libraries.CommandLineParsing.StringValueOption ServiceCodeOption;
		public readonly Dalsavik.Libraries.CommandLineParsing.StringValueOption SqlConnectionOption;
	}
}
