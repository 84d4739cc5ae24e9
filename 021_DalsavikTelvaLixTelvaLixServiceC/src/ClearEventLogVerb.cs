using System;
using System.Security.Principal;
using System.Diagnostics;
using System.ServiceProcess;

using Dalsavik.Libraries;
using Dalsavik.TelvaLix.Database;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Service;

namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration {
	internal class ClearEventLogVerb {
        public class Definition : ServiceVerbDefinition {
			public Definition()
				: base("ClearEventLog") {
			}
			/// <summary>
			/// Each invocation builds a fresh command instance around these options.
			/// </summary>
			public override void RunVerb() {
				new ClearEventLogVerb(this).Run();
			}
		}
		private Definition Options;
		private ClearEventLogVerb(Definition options) {
			Options = options;
		}
		private void Run() {
			try {
				// The log is named on the local machine, so this clears only that machine's copy;
				// clearing typically needs administrative rights on that machine.
				var l = new EventLog(KB.I("TelvaLix"), System.Environment.MachineName);
				l.Clear();
			}
			catch (System.Exception x) {
				// Any failure is rewrapped with the original as inner exception, so callers get a
				// translatable message naming the log; "TelvaLix" is passed as a format argument,
				// not translated.
				throw new GeneralException(x, KB.K("Cannot clear the {0} event log"), "TelvaLix");
			}
		}
	}
}
