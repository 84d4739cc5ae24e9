using System;
using System.Data;

namespace Dalsavik.Libraries.DBAccess
{
	/// <summary>
	/// An implementation of a checkpointer for DataRow objects. 
	/// </summary>
	public class DataTableCheckpointer
		: AddChangeDeleteCheckpointer<DataRow, object[]>
	{
		/// <summary>
		/// Old values must be captured before the row is altered, so delete and change are recorded
		/// in the changing event.
		/// </summary>
		private void t_RowChanging(object sender, DataRowChangeEventArgs ea)
		{
			switch (ea.Action)
			{
				case DataRowAction.Delete:
					ObjectDeleting(ea.Row);
					break;
				case DataRowAction.Change:
					ObjectChanging(ea.Row);
					break;
				// Commit and rollback both end the row's pending state, so both are reported as
				// committing.
				case DataRowAction.Commit:
				case DataRowAction.Rollback:
					ObjectCommitting(ea.Row);
					break;
			}
		}
		private void t_RowChanged(object sender, DataRowChangeEventArgs ea)
		{
			switch (ea.Action)
			{
				case DataRowAction.Delete:
					break;
				case DataRowAction.Add:
					{
						// The row is recorded as added only after insertion, once its state shows
						// it is in the table.
						if (ea.Row.RowState == DataRowState.Added || ea.Row.RowState == DataRowState.Modified)
							ObjectAdded(ea.Row);
					}
					break;
				case DataRowAction.Change:
					break;
			}
		}
		#region implementation data
		private class DataTableCheckpointDataImplementation
			: AddChangeDeleteCheckpointDataImplementation<DataRow, object[]>
		{
			public DataTableCheckpointDataImplementation(DataTableCheckpointer checkpointedObject)
				: base(checkpointedObject)
			{ //lint !e1740
			}
		} //lint !e1712 No default constructor
		#endregion

		protected override object[] GetOldValues(DataRow obj)
		{
			return DBClient.GetWriteableItemArray(obj);
		}
		/// <summary>
		/// Handles the DataRow (not in DataSet) case.
		/// </summary>
		protected override void RollbackAdd(DataRow obj)
		{
			// Undoing an add removes the row that was inserted.
			obj.Delete();
		}
		/// <summary>
		/// Handles the DataRow (not in DataSet) case.
		/// </summary>
		protected override void RollbackChange(DataRow obj, object[] oldValues)
		{
			DBClient.SetWriteableItemArray(obj, oldValues);
		}
		/// <summary>
		/// Handles the DataRow (not in DataSet) case.
		/// </summary>
		protected override void RollbackDelete(DataRow obj, object[] oldValues)
		{
			// A row still in the table is undeleted, otherwise it is re-added; either happens before
			// its values are restored, because restoring needs it attached to the table.
			if (obj.RowState == DataRowState.Deleted)
				obj.RejectChanges();
			else
				obj.Table.Rows.Add(obj);
			DBClient.SetWriteableItemArray(obj, oldValues);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="t"></param>
		public DataTableCheckpointer(DataTable t)
		{ //lint !e1928 Complexity acceptable for constructor
			t.RowChanging += new DataRowChangeEventHandler(t_RowChanging);
			// A deletion raises RowDeleting, not RowChanging, so it is recorded from there.
			t.RowDeleting += new DataRowChangeEventHandler(t_RowChanging);
			t.RowChanged += new DataRowChangeEventHandler(t_RowChanged);
		}
	}
}
