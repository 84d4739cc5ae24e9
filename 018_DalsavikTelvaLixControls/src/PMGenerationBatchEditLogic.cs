using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The editor logic of a PM generation batch. A generated set (the batch and its generation details) stays uncommitted
	/// while the batch holds the session that generated it.
	/// </summary>
	public class PMGenerationBatchEditLogic : EditLogic {
		public PMGenerationBatchEditLogic(IEditUI control, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
			: base(control, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists) {
		}
		/// <summary>
		/// The session of the batch being edited: not null while its generated set is uncommitted.
		/// </summary>
		public Source SessionIdSource {
			get {
				return GetPathNotifyingSource(dsMB.Path.T.PMGenerationBatch.F.SessionID, 0);
			}
		}
		/// <summary>
		/// Delete the uncommitted set being edited: its generation details, then the batch.
		/// </summary>
		public void DeleteUncommittedSet() {
			object batchID = RootRowIDs[0];
			using (var ds = new dsMB(DB)) {
				DB.Edit(ds, dsMB.Schema.T.PMGenerationDetail, new SqlExpression(dsMB.Path.T.PMGenerationDetail.F.PMGenerationBatchID).Eq(SqlExpression.Constant(batchID)));
				DB.Edit(ds, dsMB.Schema.T.PMGenerationBatch, new SqlExpression(dsMB.Path.T.PMGenerationBatch.F.Id).Eq(SqlExpression.Constant(batchID))
					.And(new SqlExpression(dsMB.Path.T.PMGenerationBatch.F.SessionID).IsNotNull()));
				foreach (DataRow r in ds.T.PMGenerationDetail.Rows)
					r.Delete();
				foreach (DataRow r in ds.T.PMGenerationBatch.Rows)
					r.Delete();
				DB.Update(ds);
			}
		}
	}
}
