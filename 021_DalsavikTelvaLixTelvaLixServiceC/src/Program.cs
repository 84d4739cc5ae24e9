using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dalsavik.Tests")]

namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration {
	/// <summary>
	/// The console program: "Dalsavik.TelvaLix.TelvaLixServiceConfiguration verb [option]*". Errors and, for a bad command
	/// line, the usage go to the console.
	/// </summary>
	public class Program : Dalsavik.Libraries.Application {
		public Program() {
			new Dalsavik.Libraries.Console.UserInterface(this);
			new TblDefaults(this);
		}
		/// <summary>
		/// The verbs edit records without a user interface: nothing else edits them and no editor is shown.
		/// </summary>
		internal class TblDefaults : ApplicationTblDefaults {
			public TblDefaults(GroupedInterface<IApplicationInterfaceGroup> attachTo) : base(attachTo, new ETbl(), null, null, null, null) {
			}
			class NotEditedElsewhere : AlreadyBeingEditedDisabler {
				public NotEditedElsewhere(DBI_Table schema, EditLogic editor) : base(schema, editor) {
				}
				protected override void ReEvaluate() {
				}
			}
			public override void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler) {
				throw new System.NotSupportedException();
			}
			public override IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null) => null;
			public override AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null) => new NotEditedElsewhere(schema, exceptionEditor);
			public override void ReevaluateModifyingDisablers(DBI_Table schema) {
			}
		}
		protected override void CreateUIFactory() {
		}
		static int Main(string[] args) {
			var app = new Program();
			IServiceVerbDefinition[] verbs = { new SetParametersVerb.Definition(), new ClearEventLogVerb.Definition() };
			var options = new Optable();
			options.DefineVerbs(true, verbs.Select(v => new KeyValuePair<string, Optable>(v.Verb, v.Optable)));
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
