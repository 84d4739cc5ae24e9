using System;
using System.Data;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// The cursor manager for a PopulatingDatabaseClient.
	/// </summary>
	public class PopulatingCursorManager : CursorManagerBase, IPopulatingCursorManager, Positioner, IDisposable {
		/// <summary>
		/// The BufferManager being used by this instance, supplied to the constructor.
		/// </summary>
		private DynamicBufferManager	BufferManager;
		/// <summary>
		/// The query for the root table, created in the constructor.
		/// </summary>
		private DynamicBufferManager.Query RootQuery;
		/// <summary>
		/// Constructing a cursor manager requires a DynamicBufferManager to go along with the CursorManagerBase.
		/// </summary>
		/// <param name="bufferManager"></param>
		/// <param name="table"></param>
		/// <param name="exactFilteringRequired"></param>
		/// <param name="serverFilterExpression"></param>
		public PopulatingCursorManager(DynamicBufferManager bufferManager, DBI_Table table, bool exactFilteringRequired, SqlExpression serverFilterExpression)
			: base(table) {
			BufferManager = bufferManager;
			// The root query is created once here; SetRootFilters and SetRootOutOfDate act on it
			// for the life of this instance.
			RootQuery = BufferManager.Add(table, exactFilteringRequired, serverFilterExpression);
			CursorIndex.GetNode(new DBI_PathToRow(table));
			// The anonymous handler cannot be unsubscribed, so it stays attached to the buffer
			// manager until that manager is disposed.
			BufferManager.GoingOutOfDate += delegate(DynamicBufferManager.Query query) {
				// If anyone cares, raise our event. The ref is so we can see back the response.
				if (GoingOutOfDate != null) {
					bool keepUpToDate = query.KeepUpToDate;
					// Handlers see the query's current KeepUpToDate and may change it through the
					// ref; with several subscribers, each sees the value left by the one before
					// and the last one's answer is what gets stored.
					GoingOutOfDate(ref keepUpToDate);
					query.KeepUpToDate = keepUpToDate;
				}
			};
		}
		/// <summary>
		/// Get the DataTable to which we will add the requested slave cursor.
		/// </summary>
		/// <param name="pathToTable"></param>
		/// <param name="slaveTable"></param>
		/// <returns></returns>
		protected override DataTable FindTableForNewCursor(DBI_PathToRow pathToTable, DBI_Table slaveTable) {
			DynamicBufferManager.Query q;
			// A simple path means the root table itself, which reuses the query made in the
			// constructor; any other path adds a new unfiltered, inexact query for the slave table
			// on every call.
			if (pathToTable.IsSimple)
				q = RootQuery;
			else
				q = BufferManager.Add(slaveTable, false, null);
			return q.DataTable;
		}
		#region IPopulatingCursorManager Members
		/// <summary>
		/// Get the Source for the variable v.
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public Source GetVariableSource(DBI_Variable v) {
			return BufferManager.Add(v);
		}

		#endregion
		#region IDisposable Members
		/// <summary>
		/// Dispose this CursorManager.
		/// </summary>
		public void Dispose() {
			// Disposing also disposes the buffer manager passed to the constructor, so a buffer
			// manager shared with other code becomes unusable there too.
			BufferManager.Dispose();
		}

		#endregion
		/// <summary>
		/// Change the filters to what we indicate here.
		/// </summary>
		/// <param name="serverSideFilter"></param>
		public void SetRootFilters(SqlExpression serverSideFilter) {
			RootQuery.SetFilter(serverSideFilter);
		}
		/// <summary>
		/// Set the root table to need requerying just before obtaining its next Row.
		/// </summary>
		public void SetRootOutOfDate() {
			RootQuery.SetOutOfDate();
		}

		public Source GetExpressionSource(SqlExpression expr) {
			if (expr.Op == SqlExpression.OpName.Path)
				return GetPathSource(expr.Path);
			return BuildFilterSource(expr);
		}
		private Source BuildFilterSource(SqlExpression f) {
			return null;
		}

#region IPopulatingCursorManager Members

		/// <summary>
		/// Subscribers attach directly to the buffer manager, so the sender they see is the buffer
		/// manager's, not this instance.
		/// </summary>
		public event DataChanged VariableChanged { add { BufferManager.VariableChanged += value; } remove { BufferManager.VariableChanged-=value; } }

		/// <summary>
		/// This delegate is used by PopulatingCursorManager to notify the application that we are going out of date.
		/// </summary>
		/// <param name="keepUpToDate"></param>
		public delegate void GoingOutOfDateHandler(ref bool keepUpToDate);
		/// <summary>
		/// This event occurs when the system is about to go out of date for some reason.
		/// </summary>
		public event GoingOutOfDateHandler GoingOutOfDate;
		/// <summary>
		/// This event occurs when a query fails to execute.
		/// </summary>
		public event GoingOutOfDateHandler ExceptionDuringRefresh { add { } remove { } }

		/// <summary>
		/// Set whether the current PopulatingCursorManager keeps data up to date internally.
		/// </summary>
		/// <param name="keepUpdated"></param>
		public void SetAllKeepUpdated(bool keepUpdated) {
			BufferManager.SetAllKeepUpdated(keepUpdated);
		}
		/// <summary>
		/// Clear out any data that the current PopulatingCursorManager has cached. This should be preceded by a call
		/// to SetAllKeepUpdated() and followed by a "repositioning operation" so that the data is rebuilt.
		/// </summary>
		public void DiscardAllContents() { BufferManager.DiscardAllContents(); }
		/// <summary>
		/// As a result of some upstream change, mark the table model as needing a "repositioning operation".
		/// </summary>
		public void SetAllOutOfDate() { BufferManager.SetAllOutOfDate(); }

		#endregion

	}
}
