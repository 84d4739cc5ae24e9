using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Licensing;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// The data a newly created organization database needs before it can be opened.
	/// </summary>
	public static class DatabaseCreation {
		/// <summary>
		/// Records the database version, the server version of the session, the organization name and the given licences,
		/// a value for each required variable, the New request state that new requests and their histories start in, and the
		/// Draft, Open, Closed and Void work order states.
		/// </summary>
		public static void SetMinimalData(MB3Client db, Version version, string organizationName, params License[] licenses) {
			DBVersionHandler handler = new DBVersionHandler();
			handler.CurrentVersion = version;
			handler.StoreDBVersion(db);
			handler.StoreDBServerVersion(db, db.Session.EffectiveDBServerVersion);
			using (dsMB ds = new dsMB(db)) {
				db.EditVariable(ds, dsMB.Schema.V.OrganizationName, dsMB.Schema.V.MinMBAppVersion, dsMB.Schema.V.MinAReqAppVersion, dsMB.Schema.V.MinMBRemoteAppVersion,
					dsMB.Schema.V.ReportFont, dsMB.Schema.V.ReportFontFixedWidth, dsMB.Schema.V.ReportFontSize, dsMB.Schema.V.ReportFontSizeFixedWidth, dsMB.Schema.V.BarCodeSymbology,
					dsMB.Schema.V.WRSequence, dsMB.Schema.V.WRSequenceFormat, dsMB.Schema.V.WOSequence, dsMB.Schema.V.WOSequenceFormat, dsMB.Schema.V.POSequence, dsMB.Schema.V.POSequenceFormat,
					dsMB.Schema.V.ManageRequestStates, dsMB.Schema.V.CopyWSHCommentToRSH, dsMB.Schema.V.PhonePrefix, dsMB.Schema.V.PmGenerateInterval, dsMB.Schema.Variables["ManageServerSecurity"]);
				ds.V.OrganizationName.Value = organizationName;
				// Any application version may open it, as when no minimum is asked for.
				ds.V.MinMBAppVersion.Value = ds.V.MinAReqAppVersion.Value = ds.V.MinMBRemoteAppVersion.Value = new Version(0, 0, 0, 0).ToString();
				ds.V.ReportFont.Value = Dalsavik.Libraries.RDL2010.Defaults.Font;
				ds.V.ReportFontFixedWidth.Value = Dalsavik.Libraries.RDL2010.Defaults.FontFixedWidth;
				ds.V.ReportFontSize.Value = ds.V.ReportFontSizeFixedWidth.Value = Dalsavik.Libraries.RDL2010.Defaults.FontSize;
				ds.V.BarCodeSymbology.Value = (sbyte)Dalsavik.Libraries.Presentation.BarCodeSymbology.None;
				ds.V.WRSequence.Value = ds.V.WOSequence.Value = ds.V.POSequence.Value = 1;
				ds.V.WRSequenceFormat.Value = "WR{0:0000}";
				ds.V.WOSequenceFormat.Value = "WO{0:0000}";
				ds.V.POSequenceFormat.Value = "PO{0:0000}";
				ds.V.ManageRequestStates.Value = ds.V.CopyWSHCommentToRSH.Value = false;
				ds.V.PhonePrefix.Value = "+";
				ds.V.PmGenerateInterval.Value = TimeSpan.Zero;
				// The server logins of the organization's users are not managed from TelvaLix (a restore leaves them as they are).
				ds.DataVariables["ManageServerSecurity"].Value = false;
				// New requests (the service's) start in the New state; new requestors get no acknowledgements.
				var state = db.AddNewRowAndBases(ds, dsMB.Schema.T.RequestState);
				dsMB.Schema.T.RequestState.F.Code[state] = StateContext.NewCode;
				dsMB.Schema.T.RequestState.F.FilterAsNew[state] = true;
				dsMB.Schema.T.RequestState.F.FilterAsInProgress[state] = dsMB.Schema.T.RequestState.F.FilterAsClosed[state] = false;
				var history = db.EditSingleRow(ds, dsMB.Schema.T.RequestStateHistory.Default, null);
				dsMB.Schema.T.RequestStateHistory.Default.Columns["RequestStateID"][history] = dsMB.Schema.T.RequestState.F.Id[state];
				dsMB.Schema.T.RequestStateHistory.Default.Columns["EffectiveDateReadonly"][history] = false;
				// The work order states the screens name by id: a new work order starts in Draft; only Draft and Open work orders change.
				var WS = dsMB.Schema.T.WorkOrderState.F;
				foreach (var (id, code, draft, open, closed) in new[] { (KnownIds.WorkOrderStateDraftId, StateContext.DraftCode, true, false, false), (KnownIds.WorkOrderStateOpenId, StateContext.OpenCode, false, true, false),
						(KnownIds.WorkOrderStateClosedId, StateContext.ClosedCode, false, false, true), (KnownIds.WorkOrderStateVoidId, StateContext.VoidCode, false, false, false) }) {
					var ws = db.AddNewRowAndBases(ds, dsMB.Schema.T.WorkOrderState);
					WS.Id[ws] = id;
					WS.Code[ws] = code;
					WS.FilterAsDraft[ws] = draft;
					WS.FilterAsOpen[ws] = open;
					WS.FilterAsClosed[ws] = closed;
					WS.FilterAsVoid[ws] = !(draft || open || closed);
					WS.DemandCountsActive[ws] = WS.TemporaryStorageActive[ws] = WS.AffectsFuturePMGeneration[ws] = draft || open;
					WS.CanModifyDemands[ws] = WS.CanModifyActuals[ws] = WS.CanModifyPOLines[ws] = WS.CanModifyChargebacks[ws] = WS.CanModifyChargebackLines[ws] = WS.CanModifyOperationalFields[ws] = draft || open;
					WS.CanModifyDefinitionFields[ws] = draft;
				}
				// New work orders are selected for printing.
				dsMB.Schema.T.WorkOrder.Default.Columns["SelectPrintFlag"][db.EditSingleRow(ds, dsMB.Schema.T.WorkOrder.Default, null)] = true;
				dsMB.Schema.T.Requestor.Default.Columns["ReceiveAcknowledgement"][db.EditSingleRow(ds, dsMB.Schema.T.Requestor.Default, null)] = false;
				foreach (License l in licenses) {
					var r = db.AddNewRowAndBases(ds, dsMB.Schema.T.License);
					dsMB.Schema.T.License.F.License[r] = l.LicenseKey;
					dsMB.Schema.T.License.F.ApplicationID[r] = l.ApplicationID;
					dsMB.Schema.T.License.F.Expiry[r] = l.Expiry;
					dsMB.Schema.T.License.F.ExpiryModel[r] = (short)l.ExpiryModel;
					dsMB.Schema.T.License.F.LicenseCount[r] = (long)l.LicenseCount;
					dsMB.Schema.T.License.F.LicenseModel[r] = (short)l.LicenseModel;
					dsMB.Schema.T.License.F.LicenseID[r] = (long)l.LicenseID;
					r.EndEdit();
				}
				db.Update(ds);
			}
		}
		/// <summary>
		/// The SQL to run once the tables of a new database exist. No such script is part of this source, so there is none to run.
		/// </summary>
		public static string GetPostTablesCreationScript(string dbName) {
			return null;
		}
	}
}
