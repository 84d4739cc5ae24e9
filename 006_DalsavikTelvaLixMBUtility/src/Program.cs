using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.CommandLineParsing;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dalsavik.Tests")]

namespace Dalsavik.TelvaLix.MBUtility {
	/// <summary>
	/// The console program: "Dalsavik.TelvaLix.MBUtility verb [option]*". Errors and, for a bad command line, the usage go
	/// to the console.
	/// </summary>
	public class Program : Dalsavik.Libraries.Application {
		public Program() {
			new Dalsavik.Libraries.Console.UserInterface(this);
		}
		protected override void CreateUIFactory() {
		}
		static int Main(string[] args) {
			var app = new Program();
			UtilityVerbWithDatabaseDefinition[] verbs = { new BreakInVerb.Definition() };
			var options = new Optable();
			options.DefineVerbs(true, verbs.Select(v => new KeyValuePair<string, Optable>(v.Verb, v)));
			try {
				options.Parse(args);
				options.CheckRequired();
			}
			catch (System.Exception e) {
				app.DisplayError(e);
				System.Console.WriteLine(options.Help);
				return 1;
			}
			try {
				verbs[options.VerbValue].RunVerb();
			}
			catch (System.Exception e) {
				app.DisplayError(e);
				return 1;
			}
			return 0;
		}
	}
}
