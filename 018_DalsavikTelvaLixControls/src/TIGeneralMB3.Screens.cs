using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		/// <summary>
		/// The signed-in user's assignment status: the My Assignment Overview dashboard.
		/// </summary>
		static Tbl AssignmentStatusTbl() {
			return new AssignmentOverview().MyAssignmentOverviewTbl();
		}
		/// <summary>
		/// A group charting the work orders of the histogram table by work end date: preventive and corrective, each with
		/// and without a request, as columns whose date axis crosses today. The filters narrow the rows (to one assignee).
		/// </summary>
		static TblLayoutNode WorkOrdersByEndDateHistogramGroup(FeatureGroup group, DBI_Table histogram, DBI_Path workEndDate, DBI_Path pmCount, DBI_Path cmCount,
				DBI_Path requestedPMCount, DBI_Path requestedCMCount, params BTbl.ICtorArg[] filters) {
			var btblArgs = new List<BTbl.ICtorArg>(filters) {
				BTbl.SetCustomListCreator((BrowseLogic browseLogic, TypeInfo rowIdType) => {
					var uiChart = browseLogic.CommonUI.UIFactory.CreateChart(rowIdType, null, UIListStyles.ChartUnattributedColumn | UIListStyles.ShowXAxis);
					uiChart.SetAxisXCrossing(0, DateTime.Today.ToOADate());
					return uiChart;
				}),
				BTbl.ListColumn(workEndDate), BTbl.ListColumn(pmCount), BTbl.ListColumn(cmCount), BTbl.ListColumn(requestedPMCount), BTbl.ListColumn(requestedCMCount)
			};
			return TblGroupNode.New(KB.K("Number of Work Orders by Work End Date"), new TblLayoutNode.ICtorArg[] { DCol.Normal }, new TblLayoutNode[] {
				TblColumnNode.NewBrowsette(new DelayedCreateTbl(new Tbl(histogram, TId.WorkOrderEndDateHistogram, new Tbl.IAttr[] { group, new BTbl(btblArgs.ToArray()) }, new TblLayoutNodeArray(), new TblActionNode[0])), DCol.Normal)
			});
		}
		/// <summary>
		/// The TelvaLix news: the page at the organization's News URL (Company Information), shown in place.
		/// </summary>
		static Tbl NewsPanelTbl() {
			return new Tbl(dsMB.Schema.T.SingleRecordNoDataTable, TId.News, new Tbl.IAttr[] { TelvaLixModeGroup, new BTbl() },
				new TblLayoutNodeArray(TblVariableNode.New(KB.K("TelvaLix News URL"), dsMB.Schema.V.NewsURL,
					new DCol(Fmt.SetUsage(DBI_Value.UsageType.Html), Fmt.SetHtmlDisplaySettings(new HtmlDisplaySettings(null) { ValueIsURI = true, SuppressScriptErrors = true })))),
				new TblActionNode[0]);
		}
		/// <summary>
		/// The administration overview: the organization and the versions of its database and server.
		/// </summary>
		static Tbl AdministrationTbl() {
			return new Tbl(dsMB.Schema.T.SingleRecordNoDataTable, TId.Administration, new Tbl.IAttr[] { AdminGroup, new BTbl() },
				new TblLayoutNodeArray(
					TblVariableNode.New(KB.K("Organization Name"), dsMB.Schema.V.OrganizationName, DCol.Normal),
					TblVariableNode.New(KB.K("Database Version"), dsMB.Schema.V.DBVersion, DCol.Normal),
					TblVariableNode.New(KB.K("Database Server Version"), dsMB.Schema.V.DBServerVersion, DCol.Normal)),
				new TblActionNode[0]);
		}
		/// <summary>
		/// A saved set of settings (a user's or the default ones) under its settings name (the settings panel of
		/// TIGeneralMB3.Administration.cs's UserSettingsTbl tree, which takes its place once that file builds).
		/// </summary>
		static Tbl SettingsTbl() {
			return new Tbl(dsMB.Schema.T.Settings, TId.Settings, new Tbl.IAttr[] { AdminGroup,
					new BTbl(dsMB.Path.T.Settings.F.SettingsNameID.F.Code.ListColumn(), dsMB.Path.T.Settings.F.Code.ListColumn(), dsMB.Path.T.Settings.F.UserID.F.ContactID.F.Code.ListColumn()),
					new ETbl(ETbl.EditorAccess(false, EdtMode.New, EdtMode.Clone)) },
				new TblLayoutNodeArray(
					dsMB.Path.T.Settings.F.SettingsNameID.F.Code.New(DCol.Normal),
					dsMB.Path.T.Settings.F.Code.New(DCol.Normal),
					dsMB.Path.T.Settings.F.UserID.F.ContactID.F.Code.New(DCol.Normal),
					dsMB.Path.T.Settings.F.Version.New(DCol.Normal)),
				new TblActionNode[0]);
		}
		/// <summary>
		/// The database history: each upgrade, backup and maintenance run with what it reported (the editor of
		/// TIGeneralMB3.Administration.cs's DatabaseHistoryTbl, which takes its place once that file builds).
		/// </summary>
		static Tbl DatabaseManagementTbl() {
			return new Tbl(dsMB.Schema.T.DatabaseHistory, TId.DatabaseManagement, new Tbl.IAttr[] { AdminGroup,
					new BTbl(dsMB.Path.T.DatabaseHistory.F.EntryDate.ListColumn(), dsMB.Path.T.DatabaseHistory.F.Subject.ListColumn()),
					new ETbl(ETbl.EditorAccess(false, EdtMode.New, EdtMode.Clone, EdtMode.Edit)) },
				new TblLayoutNodeArray(
					dsMB.Path.T.DatabaseHistory.F.EntryDate.New(DCol.Normal),
					dsMB.Path.T.DatabaseHistory.F.Subject.New(DCol.Normal),
					dsMB.Path.T.DatabaseHistory.F.Description.New(DCol.Normal)),
				new TblActionNode[0]);
		}
		/// <summary>
		/// The backup files of Database Management: a new record names a file on the database server's machine, and
		/// Backup (BackupBrowseLogic) backs the organization up to the selected one.
		/// </summary>
		static Tbl BackupTbl() {
			return new Tbl(dsMB.Schema.T.BackupFileName, TId.Backup, new Tbl.IAttr[] { AdminGroup,
					new BTbl(BTbl.LogicClass(typeof(BackupBrowseLogic)), dsMB.Path.T.BackupFileName.F.FileName.ListColumn(), dsMB.Path.T.BackupFileName.F.LastBackupDate.ListColumn()),
					new ETbl() },
				new TblLayoutNodeArray(
					dsMB.Path.T.BackupFileName.F.FileName.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.BackupFileName.F.Comment.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.BackupFileName.F.LastBackupDate.New(DCol.Normal, ECol.AllReadonly),
					dsMB.Path.T.BackupFileName.F.DatabaseVersion.New(DCol.Normal, ECol.AllReadonly),
					dsMB.Path.T.BackupFileName.F.Message.New(DCol.Normal, ECol.AllReadonly)),
				new TblActionNode[0]);
		}
		/// <summary>
		/// The translations of one user message.
		/// </summary>
		static Tbl UserMessageTranslationTbl() {
			return new Tbl(dsMB.Schema.T.UserMessageTranslation, TId.UserMessageTranslation, new Tbl.IAttr[] { AdminGroup,
					new BTbl(dsMB.Path.T.UserMessageTranslation.F.LanguageLCID.ListColumn(), dsMB.Path.T.UserMessageTranslation.F.Translation.ListColumn()),
					new ETbl() },
				new TblLayoutNodeArray(
					dsMB.Path.T.UserMessageTranslation.F.UserMessageKeyID.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.UserMessageTranslation.F.LanguageLCID.New(DCol.Normal, ECol.Normal),
					dsMB.Path.T.UserMessageTranslation.F.Translation.New(DCol.Normal, ECol.Normal)),
				new TblActionNode[0]);
		}
		/// <summary>
		/// The user messages (context and key), each with its translations; with edit ability the translations can be
		/// changed, the picker only lists the messages.
		/// </summary>
		static Tbl UserMessageKeyTbl(bool withEditAbility) {
			return new Tbl(dsMB.Schema.T.UserMessageKey, TId.UserMessageKey, new Tbl.IAttr[] { AdminGroup,
					new BTbl(dsMB.Path.T.UserMessageKey.F.Context.ListColumn(), dsMB.Path.T.UserMessageKey.F.Key.ListColumn()),
					withEditAbility ? new ETbl(ETbl.EditorAccess(false, EdtMode.New, EdtMode.Clone)) : new ETbl(ETbl.EditorDefaultAccess(false), ETbl.EditorAccess(true, EdtMode.View)) },
				new TblLayoutNodeArray(
					dsMB.Path.T.UserMessageKey.F.Context.New(DCol.Normal, ECol.AllReadonly),
					dsMB.Path.T.UserMessageKey.F.Key.New(DCol.Normal, ECol.AllReadonly),
					dsMB.Path.T.UserMessageKey.F.Comment.New(DCol.Normal, ECol.AllReadonly),
					TblColumnNode.NewBrowsette(new DelayedCreateTbl(UserMessageTranslationTbl), dsMB.Path.T.UserMessageKey.F.Id, dsMB.Path.T.UserMessageTranslation.F.UserMessageKeyID,
						DCol.Normal, withEditAbility ? ECol.Normal : ECol.AllReadonly)),
				new TblActionNode[0]);
		}
		static Tbl UserMessageKeyWithEditAbilityTbl() {
			return UserMessageKeyTbl(true);
		}
		static Tbl UserMessageKeyPickerTbl() {
			return UserMessageKeyTbl(false);
		}
		/// <summary>
		/// All the accounting transactions, each opened in the editor of the record that made it (an actual, a receipt,
		/// an item adjustment, issue, transfer or count, a chargeback line).
		/// </summary>
		static Tbl AccountingTransactionDerivationsTbl() {
			var at = dsMB.Path.T.AccountingTransaction.F;
			var views = new List<CompositeView>();
			foreach (var link in new DBI_Path[] { at.ActualItemID, at.ActualLaborInsideID, at.ActualLaborOutsideNonPOID, at.ActualLaborOutsidePOID,
					at.ActualMiscellaneousWorkOrderCostID, at.ActualOtherWorkInsideID, at.ActualOtherWorkOutsideNonPOID, at.ActualOtherWorkOutsidePOID,
					at.ChargebackLineID, at.ItemAdjustmentID, at.ItemCountValueID, at.ItemCountValueVoidID, at.ItemIssueID, at.ItemTransferID,
					at.ReceiveItemNonPOID, at.ReceiveItemPOID, at.ReceiveMiscellaneousPOID })
				views.Add(new CompositeView(link, CompositeView.RecognizeByValidEditLinkage(), OnlyViewEdit, CompositeView.ExportNewVerb(false)));
			return new CompositeTbl(dsMB.Schema.T.AccountingTransaction, TId.AccountingTransaction, new Tbl.IAttr[] { AccountingGroup,
					new BTbl(at.EffectiveDate.ListColumn(), at.FromCostCenterID.F.Code.ListColumn(), at.ToCostCenterID.F.Code.ListColumn(), at.Cost.ListColumn()) },
				null, views.ToArray());
		}
	}
}
