namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration {
	/// <summary>
	/// A verb of this program: its name, the option table parsed for it, and the work it does.
	/// </summary>
	public interface IServiceVerbDefinition {
		string Verb { [return: Dalsavik.Libraries.Translation.Invariant] get; }
		Dalsavik.Libraries.CommandLineParsing.Optable Optable { get; }
		void RunVerb();
	}
}
