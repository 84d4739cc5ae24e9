using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The state history of a kind of record as its editors and browsers show it (TIWorkOrder.WorkOrderHistoryTable is the
	/// work orders' one, which TIWorkOrder.Initialization.cs builds): the history table, the state flag that lets a record's own fields be changed,
	/// and the editors of a new history record and of the one that closes the record.
	/// </summary>
	public class StateHistoryUITable {
		public StateHistoryUITable(MB3Client.StateHistoryTable historyTable, DBI_Column canModifyOperationalFields, DelayedCreateTbl editTbl, DelayedCreateTbl closeTbl) {
			HistoryTable = historyTable;
			CanModifyOperationalFields = canModifyOperationalFields;
			EditTbl = editTbl;
			CloseTbl = closeTbl;
		}
		public readonly MB3Client.StateHistoryTable HistoryTable;
		public readonly DBI_Column CanModifyOperationalFields;
		public readonly DelayedCreateTbl EditTbl;
		public readonly DelayedCreateTbl CloseTbl;
	}
	/// <summary>
	/// Browser attributes of records that have a state history.
	/// </summary>
	public static class MB3BTbl {
		/// <summary>
		/// The browser's Close verb: a new history record of the selected record, in its close editor.
		/// </summary>
		public static BTbl.ICtorArg HasStateHistory(DelayedConstruction<StateHistoryUITable> history) {
			return StateVerb(history, KB.K("Close"), KB.K("Add a state history record that closes the selected record"), null);
		}
		/// <summary>
		/// A browser verb that moves the selected record to the given state: a new history record of it, in the history editor
		/// (with no state, in the close editor).
		/// </summary>
		public static BTbl.ICtorArg StateVerb(DelayedConstruction<StateHistoryUITable> history, Libraries.Translation.Key verb, Libraries.Translation.Key tip, object stateId) {
			return BTbl.AdditionalVerb(verb, browserLogic => new MultiCommandIfAllEnabled(
				new CallDelegateCommand(tip, delegate () {
					var h = history.Value;
					var inits = new List<TblActionNode> { Init.OnLoadNew(h.HistoryTable.LinkToRecord, new ConstantValue(browserLogic.BrowserSelectionPositioner.CurrentPosition.Id)) };
					if (stateId != null)
						inits.Add(Init.OnLoadNew(h.HistoryTable.State, new ConstantValue(stateId)));
					Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(browserLogic.CommonUI.UIFactory, browserLogic.DB, (stateId == null ? h.CloseTbl : h.EditTbl).Tbl, EdtMode.New, new object[][] { new object[0] },
						ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { inits }, browserLogic.CommonUI.Form, browserLogic.CallEditorsModally, null);
				}), browserLogic.NeedSingleSelectionDisabler));
		}
	}
	/// <summary>
	/// Editor attributes of the editors of state history records.
	/// </summary>
	public static class MB3ETbl {
		/// <summary>
		/// The editor writes one new history record of one record at a time (the record that its link names).
		/// </summary>
		public static ETbl.ICtorArg IsStateHistoryTbl(DelayedConstruction<StateHistoryUITable> history) {
			return ETbl.SetAllowMultiRecordEditing(false);
		}
	}
	public partial class TIGeneralMB3 {
		/// <summary>
		/// The initializers of a new state history record: its effective and entry dates are now, its user the program's user (as an actual's), and its effective date may be changed. The reasons (layout nodes after the
		/// record's own fields) are none: the history's status and comment are the history nodes' own.
		/// </summary>
		protected static List<TblActionNode> StateHistoryInits(DelayedConstruction<StateHistoryUITable> history, out TblLayoutNodeArray reasons) {
			var table = history.Value.HistoryTable.HistoryTable;
			var now = new EditorCalculatedInitValue(table.Columns[KB.I("EffectiveDate")].EffectiveType, inputs => DateTime.Now);
			reasons = new TblLayoutNodeArray();
			return new List<TblActionNode> {
				Init.OnLoadNew(new PathTarget(new DBI_Path(table.Columns[KB.I("EffectiveDate")])), now),
				Init.OnLoadNew(new PathTarget(new DBI_Path(table.Columns[KB.I("EntryDate")])), now),
				Init.OnLoadNew(new PathTarget(new DBI_Path(table.Columns[KB.I("UserID")])), new UserIDValue()),
				Init.OnLoadNew(new PathTarget(new DBI_Path(table.Columns[KB.I("EffectiveDateReadonly")])), new ConstantValue(false))
			};
		}
	}
}
