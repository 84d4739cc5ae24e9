/*
 * Implements the SetParameters command-line verb. Definition declares the options, and RunVerb
 * hands the parsed instance to SetParametersVerb.Run. Run opens a service-controller session and
 * edits the controller record for the given service code. It then saves that record with the
 * requested database server, database name and an automatic start mode. The editing goes through a
 * non-UI save control driven by a table definition that is built on first use.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using Dalsavik.Libraries.CommandLineParsing;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.TelvaLixServiceConfiguration
{
	internal class SetParametersVerb
	{
		private SetParametersVerb(Definition options)
		{
			Options = options;
		}

		private void Run()
		{
			// The session's server comes from the provider's own connection information, so both
			// objects talk to the same service-controller data.
			var provider = new DBClient.Connection(new ServiceSession.Connection(null), dsServiceController.Schema);
			var access = new XAFClient(provider, new ServiceSession(provider.ConnectionInformation, provider.ConnectionInformation.CreateServer()));
			// Load-time actions that overwrite the three fields with the parsed values and
			// Automatic before the record is saved.
			var initActions = new List<TblActionNode> {
						Init.OnLoad(new PathTarget(dsServiceController.Path.T.ServiceController.F.DataBaseServer), new ConstantValue(Options.DataBaseServer.Value)),
						Init.OnLoad(new PathTarget(dsServiceController.Path.T.ServiceController.F.DataBaseName), new ConstantValue(Options.DataBaseName.Value)),
						Init.OnLoad(new PathTarget(dsServiceController.Path.T.ServiceController.F.StartMode), new ConstantValue(ServiceStartMode.Automatic)),
			};
			// Edits the single record keyed by the ServiceId derived from the service code option;
			// the one list of init actions pairs with that one key row.
			using (var uiControl = new SaveRecordNoUIControl(access, TelvaLixServiceControlTblCreator.Tbl, EdtMode.Edit, new object[][] { new object[] { ServiceSession.ServiceId(Options.ServiceCodeOption.Value) } }, new bool[9], null, new List<TblActionNode>[] { initActions }))
				uiControl.EditorLogic.SaveBeforeCloseAction();
			// Runs only after the using block has disposed the control.
			access.Session.CloseDatabase();
		}

		private readonly Definition Options;

		/// <summary>
		/// The delegate runs when the table is first requested, not at type load.
		/// </summary>
		private static DelayedCreateTbl TelvaLixServiceControlTblCreator = new DelayedCreateTbl(delegate() {
			return new Tbl(dsServiceController.Schema.T.ServiceController, new Identification("TelvaLix Service Control"),
				new Tbl.IAttr[] {
					new ETbl(ETbl.EditorDefaultAccess(false), ETbl.EditorAccess(true, EdtMode.Edit)),
					new CustomSessionTbl(delegate(XAFClient existingDatabaseAccess, DBI_Database newSchema) {
						// Ignores both arguments and always connects to the service controller on
						// the local machine, by name.
						return new ServiceSession.Connection(Environment.MachineName);
					})
				},
				new TblLayoutNodeArray(
					TblColumnNode.New(KB.K("Database Server"), dsServiceController.Path.T.ServiceController.F.DataBaseServer, ECol.Normal),
					TblColumnNode.New(KB.K("Database Name"), dsServiceController.Path.T.ServiceController.F.DataBaseName, ECol.Normal),
					TblColumnNode.New(KB.K("Startup Mode"), dsServiceController.Path.T.ServiceController.F.StartMode, ECol.Normal)
				),
				new TblActionNode[0]);
		});

		private class Identification : Tbl.TblIdentification
		{
			public Identification([Context("TableObjects", Translatable = true)] string s) : base(s) { }
		}

		public class Definition : ServiceVerbWithDatabaseDefinition
		{
			public Definition()
				: base("SetParameters")
			{
			}

			/// <summary>
			/// Option values are read from this instance inside Run, so parsing must have filled
			/// them first.
			/// </summary>
			public override void RunVerb()
			{
				new SetParametersVerb(this).Run();
			}
		}
	}
}
