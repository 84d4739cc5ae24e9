using System;
using System.Collections.Generic;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// A <see cref="CursorManager"/> creates and manages a set of positioners of the current database rows of all tables impacting a master table.
	/// The positions retained are those in effect for the last call to <see cref="DBIDataSet.Requery()"/> followed by any cursor manipulations performed.
	/// 
	/// <b>THREAD SAFETY</b>
	/// The CursorManager has no locks to ensure that multiple threads will not interfere with each other.
	/// The client is required to ensure that data is not changed in one thread while another is manipulating data in the
	/// same CursorManager. The typical mode of use would be in a Windows "Task" or "Thread" environment
	/// where each Window runs on a separate thread with then an expectation that all changes to data would be routed
	/// "via" a particular CursorManager, (one for each Window), and the complete application implementation would ensure
	/// that no other "paths" are used to changing data so as not to depend on any locking mechanisms.
	/// </summary>
	public class CursorManager : CursorManagerBase {
		[Obsolete("Migrate to data source from Master positioner", false)]
		protected Dalsavik.Libraries.DBILibrary.DBIDataSet DataSet;
		public CursorManager(Dalsavik.Libraries.DBILibrary.DBIDataSet dataSet, DBI_Table table)
			: base(table) {
			DataSet=dataSet;
			// Asking for the node of the table's own path creates the root cursor before anything
			// else uses RootCursor.
			CursorIndex.GetNode(new DBI_PathToRow(table));
		}
		protected override System.Data.DataTable FindTableForNewCursor(DBI_PathToRow pathToTable, Dalsavik.Libraries.DBILibrary.DBI_Table slaveTable) {
			// Each referenced table is taken from the same data set, so every cursor works over
			// rows from a single requery.
			return slaveTable.GetDataTable(DataSet);
		}
	}
	/// <summary>
	/// A <see cref="CursorManagerBase"/> creates and manages a set of positioners of the current database rows of all tables impacting a master table.
	/// The positions retained are those in effect for the last call to <see cref="DBIDataSet.Requery()"/> followed by any cursor manipulations performed.
	/// 
	/// <b>THREAD SAFETY</b>
	/// The CursorManagerBase has no locks to ensure that multiple threads will not interfere with each other.
	/// The client is required to ensure that data is not changed in one thread while another is manipulating data in the
	/// same CursorManagerBase. The typical mode of use would be in a Windows "Task" or "Thread" environment
	/// where each Window runs on a separate thread with then an expectation that all changes to data would be routed
	/// "via" a particular CursorManagerBase, (one for each Window), and the complete application implementation would ensure
	/// that no other "paths" are used to changing data so as not to depend on any locking mechanisms.
	/// </summary>
	public abstract class CursorManagerBase : Positioner {
		protected CursorIndexClass CursorIndex;
		protected abstract System.Data.DataTable FindTableForNewCursor(DBI_PathToRow pathToTable, DBI_Table slaveTable);
		protected CursorManagerBase(DBI_Table rootRowSchema) {
			CursorIndex=new CursorIndexClass(this, rootRowSchema);
		}
		public Source GetPathSource(DBI_Path path) {
			var c=CursorIndex.GetNode(path);
			// The referenced column is looked up by name in the DataTable of the node at the end
			// of the path, so that column must exist in that table.
			return c.Positioner.GetDataColumnSource(c.Table.Columns[path.ReferencedColumn.Name]);
		}
		protected virtual DataTablePositionerBase CreateTablePositioner(System.Data.DataTable t) {
			return new DataTablePositioner(t);
		}
		protected CursorIndexClass.IndividualCursorInfo RootCursor {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return CursorIndex.RootNode;
			}
		}
		/// <summary>
		/// Returns every path in the tree whose table matches tableSchema and whose current row has
		/// the given id. The list is empty when no cursor is on that row.
		/// </summary>
		public List<DBI_PathToRow> PathsToRow(object rowId, DBI_Table tableSchema) {
			var paths=new List<DBI_PathToRow>();
			// Iterating the index visits only the nodes created so far, so paths that have never
			// been requested are not considered.
			foreach (CursorIndexClass.IndividualCursorInfo f in CursorIndex) {
				if (f.Schema==tableSchema && f.Positioner.CurrentPosition!=null && f.Positioner.IdType.GenericEquals(f.Positioner.CurrentPosition.Id, rowId))
					paths.Add(f.Path);
			}
			return paths;
		}
		#region Positioner members
		public TypeInfo.TypeInfo IdType {
			get {
				return RootCursor.Master.IdType;
			}
		}
		public Position CurrentPosition {
			get {
				return RootCursor.Master.CurrentPosition;
			}
			set {
				// Setting the position goes through the root master, which then repositions the
				// whole tree of referenced tables.
				RootCursor.Master.CurrentPosition=value;
			}
		}
		public Position StartPosition {
			get {
				return RootCursor.Master.StartPosition;
			}
		}
		public Position EndPosition {
			get {
				return RootCursor.Master.EndPosition;
			}
		}
		public Position PositionOfId(object Id) {
			return RootCursor.Master.PositionOfId(Id);
		}
		public event DataChanged Changed {
			add {
				// Handlers subscribe to the root master's event, so they see notifications
				// forwarded from slaves as well as from the root table.
				RootCursor.Master.Changed+=value;
			}
			remove {
				RootCursor.Master.Changed-=value;
			}
		}
		public PositionClientDataAccessor<T> CreateClientData<T>() {
			return RootCursor.Master.CreateClientData<T>();
		}
		#endregion
		#region State retention
		/// <summary>
		/// The master has a set of slaves that reference the master key in the context of the
		/// reference path specified.
		/// </summary>
		protected class MasterPositioner : Positioner {
			public MasterPositioner(Positioner positioner) {
				UnderlyingPositioner=positioner;
				UnderlyingPositioner.Changed+=UnderlyingPositionerChanges;
			}
			internal Positioner UnderlyingPositioner;
			public void AddSlave(Source masterValueSource, Positioner slavePositioner) {
				var slaveReference=new SlaveReference(this, masterValueSource, slavePositioner);
				SlaveReferences.Add(slaveReference);
				Position masterPosition=UnderlyingPositioner.CurrentPosition;
				if (masterPosition!=null && !masterPosition.IsStart && !masterPosition.IsEnd)
					slaveReference.PositionSlave();
				// Adding a slave changes the data seen through this master, so subscribers are
				// told to reset the whole list instead of a single record.
				SlaveForcesReset();
			}
			private List<SlaveReference> SlaveReferences=new List<SlaveReference>();
			internal void SlaveForcesReset() {
				if (pChanged!=null)
					pChanged(DataChangedEvent.Reset, null);
			}
			internal void SlaveForcesChange(object masterId) {
				if (pChanged!=null)
					pChanged(DataChangedEvent.Changed, UnderlyingPositioner.PositionOfId(masterId));
			}
			private void UnderlyingPositionerChanges(DataChangedEvent whatHappened, Position affectedRecordPosition) {
				// Only a change to the record the master is currently on can alter the reference
				// values the slaves follow, so other changes are passed on without repositioning.
				if (affectedRecordPosition!=null && affectedRecordPosition==UnderlyingPositioner.CurrentPosition)
					// The environment has changed AND the master is involved, so let each slave know they need to reposition
					PositionSlaves();
				// Subscribers hear of the change after the slaves have moved, so a handler reading
				// the slaves sees them already matching the master's current record.
				if (pChanged!=null)
					pChanged(whatHappened, affectedRecordPosition);
			}
			private void PositionSlaves() {
				int n=SlaveReferences.Count;
				// Slaves are visited from the last added to the first, so a slave added while
				// repositioning is not visited in this pass.
				for (int i=n; --i>=0; )
					SlaveReferences[i].PositionSlave();
			}
			#region Positioner members
			public TypeInfo.TypeInfo IdType {
				get {
					return UnderlyingPositioner.IdType;
				}
			}
			public Position CurrentPosition {
				get {
					return UnderlyingPositioner.CurrentPosition; }
				set {
					// The underlying positioner is moved first, because each slave reads its
					// target value from a source over the master's current row.
					UnderlyingPositioner.CurrentPosition=value;
					PositionSlaves();
				}
			}
			public Position StartPosition {
				get {
					return UnderlyingPositioner.StartPosition;
				}
			}
			public Position EndPosition {
				get {
					return UnderlyingPositioner.EndPosition;
				}
			}
			public Position PositionOfId(object Id) {
				return UnderlyingPositioner.PositionOfId(Id);
			}
			private event DataChanged pChanged;
			public event DataChanged Changed {
				add {
					pChanged+=value;
				}
				remove {
					pChanged-=value;
				}
			}
			public PositionClientDataAccessor<T> CreateClientData<T>() {
				return UnderlyingPositioner.CreateClientData<T>();
			}
			#endregion
		}
		protected class SlaveReference {
			/// <summary>
			/// The master "owns" the slaves.
			/// </summary>
			private MasterPositioner Master;
			/// <summary>
			/// The slave is positioned based on the master and the keys for the connection(s).
			/// </summary>
			private Positioner Slave;
			private Source MasterValueSource;
			/// <summary>
			/// Allow us to find all masters associated with the slaves we see to ask them to reposition the slaves.
			/// </summary>
			private SortingPositioner MasterInReferencingValueOrder;
			public SlaveReference(MasterPositioner masterPositioner, Source masterValueSource, Positioner slavePositioner) {
				Master=masterPositioner;
				MasterValueSource=masterValueSource;
				// Sorting the master rows by the referencing column lets every master row that
				// points at one slave id be found as a single contiguous range.
				MasterInReferencingValueOrder=new SortingPositioner(Master.UnderlyingPositioner, new KeyProviderFromSources(new []{MasterValueSource}));
				Slave=slavePositioner;
				Slave.Changed+=Slave_Changed;
			}
			private void NotifyReferringMasterRecords(object slaveId) {
				// Slave has changed some basic short of state, so let the master know they should look into their environment, which is us
				Position first=MasterInReferencingValueOrder.PositionOfFirstGreaterOrEqual(new object[] { slaveId });
				Position last=MasterInReferencingValueOrder.PositionOfFirstGreater(new object[] { slaveId });
				for (Position p=first; p!=last; p=p.Next)
					Master.SlaveForcesChange(p.Id);
			}
			public void PositionSlave() {
				// Get the value that is to positioned against
				object newMasterId=MasterValueSource.GetValue();
				// A slave that sits at the start or end, or has no position, counts as having a
				// null id, so a null master value leaves it where it is.
				if (!object.Equals(
					// We are not supposed to ask a positioner whether a current position is null or End since we don't actually require them to have one (There is a "IsPositioned" property for the purpose).
					// We test them here, but in general when we are tightly coupled with the positioner (like with the ListPositioner) we can go more directly.
					Slave.CurrentPosition!=null && !Slave.CurrentPosition.IsStart && !Slave.CurrentPosition.IsEnd ? Slave.CurrentPosition.Id : null,
					newMasterId)
					)
					// but only if the reference values are not already the same
					Slave.CurrentPosition=newMasterId!=null ? Slave.PositionOfId(newMasterId) : null;
			}
			private void Slave_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
				// We are very specific about what we are interested in, to limit the number of times we call ahead. In particular when the external
				// environment changes in a such a way that Position can no longer be trusted, we notify our master that we need repositioning.
				// In other cases we tell our master that the referencing column values may have changed.
				switch (whatHappened) {
				case DataChangedEvent.Added:
				case DataChangedEvent.Changed:
				case DataChangedEvent.Deleted:
					// For these events positionOfAffectedRecord is used without a null check, so
					// it must be non-null.
					NotifyReferringMasterRecords(positionOfAffectedRecord.Id);
					break;
				// After a reset the slave positions can no longer be relied on, so the reset is
				// passed up to the master instead of notifying single rows.
				case DataChangedEvent.Reset:
					Master.SlaveForcesReset();
					break;
				default:
					break;
				}
			}
		}
		#endregion
		#region private definitions
		/// <summary>
		/// This class manages a set of <see cref="MasterPositioner"/>s for the row as the master and of the slaves rows/positioners that reference them.
		/// </summary>
		protected class CursorIndexClass : DBI_PathToRowsTree<CursorIndexClass.IndividualCursorInfo> {
			private readonly CursorManagerBase Owner;
			public CursorIndexClass(CursorManagerBase owner, DBI_Table rootRowSchema)
				: base(rootRowSchema) {
				Owner=owner;
			}
			protected override IndividualCursorInfo NewNode(DBI_PathToRow path, IndividualCursorInfo parent) {
				// The table is resolved before the positioner is created, because the positioner
				// is built over that table.
				System.Data.DataTable t = Owner.FindTableForNewCursor(path, path.ReferencedTable);
				return new IndividualCursorInfo(path, parent, t, Owner.CreateTablePositioner(t));
			}
			public class IndividualCursorInfo : DBI_PathToRowsTree<IndividualCursorInfo>.Node {
				public IndividualCursorInfo(DBI_PathToRow p, IndividualCursorInfo referencingRowNode, System.Data.DataTable table, DataTablePositionerBase positioner)
					: base(p, referencingRowNode) {
					Table=table;
					Positioner=positioner;
					Master=new MasterPositioner(Positioner);
					// The root node has no referencing row. Every other node registers its master
					// as a slave of its parent, using the parent's last referencing column as the
					// value to follow, which links the tree together.
					if (ReferencingRowNode!=null)
						ReferencingRowNode.Master.AddSlave(ReferencingRowNode.Positioner.GetDataColumnSource(ReferencingRowNode.Table.Columns[Path.LastReferencingColumn.Name]), Master);
				}
				public readonly System.Data.DataTable Table;
				public readonly DataTablePositionerBase Positioner;
				public readonly MasterPositioner Master;
				public DBI_Table Schema {
					[System.Diagnostics.DebuggerStepThrough]
					get {
						return Path.ReferencedTable;
					}
				}
			}
		}
		#endregion
	}
}
