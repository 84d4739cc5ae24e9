using System;
using System.Collections.Generic;
using System.Data;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class performs record management operations, including creation, modification, and deletion. It has features to support (un)doing changes, and operating on a collection of multiple records at one time. It also manages the concept of scope, in which a record is attached to another record, such that when the parent record is written to a database, the linked child record is as well. This class is used extensively at the presentation level of the application, in order to accrue changes, before writing them to the database (ie. in a transaction).
	/// RecordManager 'owns' an DataSet containing zero or more tampered rows.
	/// Thus it tracks buffers and dependencies between the fields of the set of tampered rows.
	/// Each 'host' or 'referring' field can have multiple subscribers, who 'depend' on the value of the host field.
	/// When the host field is updated, each subscriber has its 'Set' or 'Fetch' operation performed.
	/// In the case of 'Fetch', the value of the first row matching the Fetch projection is used.
	/// </summary>
	public partial class RecordManager {
		private readonly XAFDataSet dataSet;
		private readonly bool NewConcurrencyChecking;
		private LoadOperations LoadOperation;
		private bool SettingUp = true;	// Indicate initial schema traversal phase to constructors
		/// <summary>
		/// RowInfoIndex is the root index of our dataset.
		/// We can have as many RowInfoIndices as we like. In this way we hope to reproduce the behaviour of a records panel
		/// </summary>
		public System.Collections.Generic.List<RowInfoIndex/*!*/> RowInfoIndices = new List<RowInfoIndex>();
		private Dictionary<DBI_Variable/*!*/, VariableInfo/*!*/> variableInfoTable = new Dictionary<DBI_Variable, VariableInfo>();
		private bool pDataFlowAllowed;

		/// <summary>
		/// Construct a RecordManager on a given <paramref name="dataSet"/>
		/// </summary>
		/// <param name="dataSet">A DataSet to form the primary store of the RecordManager</param>
		/// <param name="newConcurrencyChecking"><c>true</c> if Update Without Reload should fail if any original values of modified columns are changed, <c>false</c> if changes to any columns should
		/// cause concurrency exceptions</param>
		public RecordManager(XAFDataSet dataSet, bool newConcurrencyChecking) {
			this.dataSet = dataSet;
			this.dataSet.CanSynchronizeRow = CanSynchronize;
			this.dataSet.RefreshView += RefreshView;
			NewConcurrencyChecking = newConcurrencyChecking;
		}

		private RowInfo SpecifyPathToRow(DBI_Path path, int recordSet) {
			// The list is padded with null entries up to recordSet, so indices can be specified in
			// any order. Every other method that reads RowInfoIndices must allow for null entries.
			while (recordSet >= RowInfoIndices.Count)
				RowInfoIndices.Add(null);
			if (RowInfoIndices[recordSet] == null)
				RowInfoIndices[recordSet] = new RowInfoIndex(path.Table, this);
			return RowInfoIndices[recordSet].GetNode(path);
		}

		private VariableInfo SpecifyVariable(DBI_Variable var) {
			// One VariableInfo exists per variable, so all callers share the same buffer and the
			// same ForEditing flag.
			if (variableInfoTable.ContainsKey(var))
				return variableInfoTable[var];
			else {
				VariableInfo vi = new VariableInfo(var, this);
				variableInfoTable[var] = vi;
				return vi;
			}
		}

		/// <summary>
		/// Get a back door to the data. DO NO USE UNLESS YOU KNOW WHAT YOU ARE DOING!
		/// </summary>
		/// <param name="pathToColumnInRow">Database objects selecting the for which the returned row DataRow is generated</param>
		/// <param name="recordSet">The recordset index for multiple recordset operations.</param>
		/// <param name="forEdit"> for Editing or not</param>
		/// <returns></returns>
		public DirectRowAccessor GetDirectRowAccessor(DBI_Path pathToColumnInRow, int recordSet, bool forEdit) {
			RowInfo rowInfo = SpecifyPathToRow(pathToColumnInRow, recordSet);
			if (forEdit)
				rowInfo.EditColumns.Add(pathToColumnInRow.ReferencedColumn);
			return new DirectRowAccessor(rowInfo);
		}

		/// <summary>
		/// Get current value for the field at a path.
		/// The path can select either a varying associated variable, or a column of a row.
		/// For variables this operation always returns an Editable field.
		/// For rows, the row is added to the tampered set (for modification or addition).
		/// When rows are fetched, it is who is doing the fetching (as opposed to TypedFieldAccessors)
		/// However, no actual Fetches are performed.
		/// current unchanged value in database, value in a Presentation Field.
		/// while getting the <paramref name="path"/>'s value, <seealso cref="RecordManager.PathToRow"/>
		/// </summary>
		/// <param name="path">Database objects selecting the for which the returned column value is generated.</param>
		/// <param name="recordSet">The recordset index for multiple recordset operations.</param>
		/// <returns></returns>
		public NotifyingSource GetPathNotifyingSource(DBI_Path path, int recordSet) {
			return SpecifyPathToRow(path, recordSet).GetColumnNotifyingSource(path.ReferencedColumn);
		}

		public NotifyingSource GetPathOriginalNotifyingSource(DBI_Path path, int recordSet) {
			return SpecifyPathToRow(path, recordSet).GetColumnOriginalNotifyingSource(path.ReferencedColumn);
		}
		public DataFlow.NotifyingValue GetPathNotifyingValue(DBI_Path path, int recordSet) {
			return SpecifyPathToRow(path, recordSet).GetColumnNotifyingValue(path.ReferencedColumn);
		}
		public Source GetPathSource(DBI_Path path, int recordSet) {
			return SpecifyPathToRow(path, recordSet).GetColumnSource(path.ReferencedColumn);
		}
		public DataFlow.Value GetPathValue(DBI_Path path, int recordSet) {
			return SpecifyPathToRow(path, recordSet).GetColumnValue(path.ReferencedColumn);
		}
		public NotifyingSource GetVariableNotifyingSource(DBI_Variable var) {
			return SpecifyVariable(var).GetVariableNotifyingSource();
		}
		public NotifyingSource GetVariableOriginalNotifyingSource(DBI_Variable var) {
			return SpecifyVariable(var).GetVariableOriginalNotifyingSource();
		}
		public DataFlow.NotifyingValue GetVariableNotifyingValue(DBI_Variable var) {
			return SpecifyVariable(var).GetVariableNotifyingValue();
		}
		public Source GetVariableSource(DBI_Variable var) {
			return SpecifyVariable(var).GetVariableSource();
		}
		public DataFlow.Value GetVariableValue(DBI_Variable var) {
			return SpecifyVariable(var).GetVariableValue();
		}
		public void SpecifyRowEditType(DBI_Path pathToColumnInRow, int recordSet, RowInfo.RowEditTypes type) {
			SpecifyPathToRow(pathToColumnInRow, recordSet).SpecifyRowEditType(type);
		}

		/// <summary>
		/// End further specification of the RecordManager structure as specifications may no longer be made
		/// </summary>
		public void EndSetup() {
			foreach (RowInfoIndex rowInfoIndex in RowInfoIndices) {
				// Setup ends in reverse ChildBeforeParent order. The link sources are wired only
				// when this runs, so fetches before EndSetup do not follow links.
				int j = rowInfoIndex.ChildBeforeParent.Count;
				while (--j >= 0)
					rowInfoIndex.ChildBeforeParent[j].EndRowInfoSetup();
			}
			SettingUp = false;
		}
		private XAFClient DB { get { return dataSet.DB; } }
		/// <summary>
		/// This property marks the time and flags a need for a ReevaluateModifyingDisablers function to run.
		/// After this point, data may flow through the system.
		/// </summary>
		public bool DataFlowAllowed {
			get {
				return pDataFlowAllowed;
			}
			set {
				pDataFlowAllowed = value;
				// Every change, even to the same value, re-evaluates the disablers for each root
				// table.
				for (int i = RowInfoIndices.Count; --i >= 0; )
					Application.Instance.GetInterface<ITblDrivenApplication>().ReevaluateModifyingDisablers(RowInfoIndices[i].RootNode.Table);
			}
		}

		/// <summary>
		/// Prepare to create a new (set of) record(s).
		/// all record indices will fetched as new rows, or null of invalid indices.
		/// </summary>
		public void NewRecordSet() {
			DoRecordLoad(LoadOperations.New, noRowIds);
		}
		/// <summary>
		/// Prepare to edit the existing actual, tampered row or rows selected by IDs.
		/// these are validly selectable RecordFields
		///	FetchActual, FetchLive , using the database as opposed to the dataset.
		///	FetchTampered, and
		/// all record indices will fetched as new rows, or null of invalid indices.
		/// </summary>
		/// <param name="IDs">Identifier of the actual tampered row /// or rows selected by index</param>
		public void EditRecordSet(object[] IDs) {
			DoRecordLoad(LoadOperations.Edit, IDs);
		}
		/// <summary>
		/// Prepare to clone the tampered rows selected by IDs as new rows.
		/// that is to say the column values from the selected (tampered) rows will be from the newly tampered rows.
		/// these are validly selectable RecordFields
		///	FetchLive , using the database as opposed to the dataset.
		///	FetchTampered, and
		/// all record indices will fetched as new rows, or null of invalid indices.
		/// </summary>
		/// <param name="IDs">Identifier of the tampered row /// or rows selected by index</param>
		public void CloneRecordSet(object[] IDs) {
			DoRecordLoad(LoadOperations.Clone, IDs);
		}
		/// <summary>
		/// Prepare to edit the defaults for the primary record, ex. those for use in creation of new records.
		/// Only FetchTampered can be used to select this option, and thus only EditRecordSet methods.
		/// and all other record indices fetched as new or null.
		/// </summary>
		public void EditDefaultRecord() {
			DoRecordLoad(LoadOperations.EditDefaults, noRowIds);
		}
		/// <summary>
		/// Abandon any and all tampered rows
		/// or put them back as they were before we started them.
		/// </summary>
		public void AbandonRecordSet() {
			DoRecordLoad(LoadOperations.None, noRowIds);
		}

		private void DoRecordLoad(LoadOperations operation, object[] IDs) {
			// Protect from cell-by-cell update becaue we'll be clobbering it all anyway.
			// 't is faster this way.
			using (dataSet.UpdatePropagationDeferral()) {
				try {
					// NoAutoFetch is set first so that removing rows, which raises link
					// notifications, cannot start fetches before the requested operation is in
					// place.
					LoadOperation = LoadOperations.NoAutoFetch;
					// Remove any existing rows in the Tables owned by RowInfoNodes.
					// We use the Table rather than the DataTable to maintain RowChanged and other DataSet event order.
					foreach (RowInfoIndex idx in RowInfoIndices) {
						// Nodes are visited from the last in ChildBeforeParent to the first. Each
						// position is cleared before its row is removed, so position handlers
						// never see a removed row as current.
						for (int j = idx.ChildBeforeParent.Count; --j >= 0; ) {
							RowInfo rowInfoNode = idx.ChildBeforeParent[j];
							DataRow currentTamperedRow = rowInfoNode.Row;
							rowInfoNode.SetPositionNull();
							// A Detached row is no longer in its table and cannot be removed from
							// it.
							if (currentTamperedRow != null && currentTamperedRow.RowState != DataRowState.Detached)
								currentTamperedRow.Table.Rows.Remove(currentTamperedRow);
						}
					}
					// For None (Abandon), the removal above is the whole operation, so no fetch is
					// done.
					if (operation != LoadOperations.None) {
						LoadOperation = operation;
						for (int i = RowInfoIndices.Count; --i >= 0;)
							RowInfoIndices[i].RootNode.FetchRow(i < IDs.Length ? IDs[i] : null);
						foreach (VariableInfo var in variableInfoTable.Values)
							var.FetchForEdit();
					}
				} finally {
					// The finally block returns LoadOperation to None, so a later notification
					// from a link cannot re-run a load.
					LoadOperation = LoadOperations.None;
				}
			}
		}
		/// <summary>
		/// Perform another in a series of modifications to a DataTable in the DataSet.
		/// one of,
		///	Abandon, DataSet.Clear, remove all tampered rows,
		///	SetLive/FetchLive , replacing uncommitted modifications with the value from the current database,
		///	SetTampered/FetchTampered, showing the uncommitted modifications.
		/// </summary>
		public void SaveRecordSet(UpdateOptions updateOptions) {
			if (NewConcurrencyChecking) {
				// The explicit pre-check runs only when the caller asked for no special update
				// options.
				if (updateOptions == UpdateOptions.Normal) {
					// Check original row values, and throw concurrency error for any modifications
					foreach (RowInfoIndex rii in RowInfoIndices) {
						for (int j = rii.ChildBeforeParent.Count; --j >= 0;) {
							RowInfo rowInfoNode = rii.ChildBeforeParent[j];
							DataRow currentTamperedRow = rowInfoNode.Row;
							// Added and Detached rows have no database counterpart to compare
							// against, so they are skipped. Any other row must match exactly one
							// database row on its concurrency-check columns.
							if (currentTamperedRow != null && currentTamperedRow.RowState != DataRowState.Added && currentTamperedRow.RowState != DataRowState.Detached && DB.CountRowsMatchingOriginalValues(currentTamperedRow, rowInfoNode.ConcurrencyCheckColumns) != 1) {
								// A second lookup on the id alone tells the two failures apart:
								// when no row has that id, the row was deleted; otherwise its
								// contents changed.
								if (DB.CountRowsMatchingOriginalValues(currentTamperedRow, new DBI_Column[] { rowInfoNode.Table.InternalIdColumn }) == 0)
									throw new GeneralException(KB.K("The row does not exist in the database"));
								else
									throw new DBConcurrencyException(KB.K("Record contents have been altered").Translate(), null, new DataRow[] { currentTamperedRow });
							}
						}
					}
				}
				// The column checks that we did above will not do the job at the database for a delete (since there is no
				// update/delete triggering by dataset.Update) so we indicate that full orig value checks are needed both
				// for detecting no change mdoe and no delete check.
				DB.Update(dataSet, UpdateOptions.Normal);
			} else
				DB.Update(dataSet, updateOptions);
		}
		/// <summary>
		/// Determine the layout of the currently tampered set, serialize it,
		/// then return id of the encoded value of the root of the tampered set.
		/// <remarks>valueStore.Add(null) returns 0.//</remarks>
		/// </summary>
		/// <param name="valueStore"></param>
		/// <returns></returns>
		public uint GetBufferIntoValueStore(IValueStore valueStore) {
			List<uint> allPaths = new List<uint>();
			// the original and actual values of a concurrency exception are usually the same, since the values newly changed on the server
			// are already data-merged into the client original values; the default checks of RecordManager.SaveRecordSet take the difference between
			// actual and original values as the definition of "modified". This isn't what we What we want. We want it expressly written in
			// just the original to actual columns.
			Dictionary<DataRow, int> dataRowEncoded = new Dictionary<DataRow, int>(ObjectByReferenceEqualityComparer<DataRow>.Instance);
			foreach (RowInfoIndex rowInfoIndex in RowInfoIndices) {
				for (int i = rowInfoIndex.ChildBeforeParent.Count; --i >= 0;) {
					RowInfo rowInfo = rowInfoIndex.ChildBeforeParent[i];
					DataRow r = rowInfo.Row;
					int id;
					if (r == null)
						allPaths.Add(0);
					else if (dataRowEncoded.TryGetValue(r, out id))
						allPaths.Add((uint)(4 + id));
					else {
						// StreamType items are:
						// a streamType a list of values, where list length is count of editable columns if streaming New (for 'do a data copy')
						// and twice that for all other types. the selection of the streamType mandates the content.
						List<uint> rowStreams;

						switch (r.RowState) {
							case DataRowState.Added:	// Also covers the 'value unfetched' case
								allPaths.Add((uint)streamTypes.New);
								break;
							case DataRowState.Modified:
								allPaths.Add((uint)streamTypes.Modified);
								break;
							case DataRowState.Unchanged:
								allPaths.Add((uint)streamTypes.Unchanged);
								break;
							default:
								// Deleted rows and Detached rows cannot be encoded and stop
								// serialisation.
								throw new InvalidOperationException();
						}
						rowStreams = new List<uint>();
						// Columns are walked from the first to the last, so the value ids in
						// rowStreams are stored in column order.
						for (int j = 0; j < rowInfo.Table.Columns.Count; ++j) {
							DBI_Column column = rowInfo.Table.Columns[j];
							if (r.RowState == DataRowState.Modified) {
								object current = column[r, DataRowVersion.Current]; // new
								object original = column[r, DataRowVersion.Original]; // old
								// Only columns that are both edited and changed keep a distinct
								// original. Every other column stores current twice, so a later
								// concurrency check compares only the columns the user actually
								// altered.
								if (rowInfo.EditColumns.Contains(column)
									&& (original == null || !original.Equals(current))) {
									rowStreams.Add(valueStore.Add(current));
									rowStreams.Add(valueStore.Add(original));
								} else {
									rowStreams.Add(valueStore.Add(current));
									rowStreams.Add(valueStore.Add(current));
								}
							} else
								rowStreams.Add(valueStore.Add(column[r, DataRowVersion.Current]));
						}
						allPaths.Add(valueStore.AddUnique(rowStreams.ToArray()));
						dataRowEncoded.Add(r, dataRowEncoded.Count);
					}
				}
			}
			// The root array lists one entry per node, in the order SetBufferFromValueStore reads
			// them back. A fetched row adds two entries: its stream type, then the id of its field
			// array.
			return valueStore.AddUnique(allPaths.ToArray());
		}

		/// <summary>
		/// Undo all setting up, and set the dataset up from a value store.
		/// </summary>
		/// <param name="encoderProvider"></param>
		/// <param name="rootIndexIndex"></param>
		public void SetBufferFromValueStore(IValueStore encoderProvider, uint rootIndexIndex) {
			try {
				uint[] allPaths = (uint[])encoderProvider[rootIndexIndex];

				// NoAutoFetch stops link notifications, raised as rows are added, from triggering
				// fetches while the buffer is being rebuilt. The finally block restores None even
				// if decoding throws.
				LoadOperation = LoadOperations.NoAutoFetch;
				// We must add rows to the dataset in a logical order so that parent and foreign key parameters can be computed.
				// That is we must add Parent rows before their children rows.
				int j = 0;
				List<object> rowIds = new List<object>();
				foreach (RowInfoIndex rowInfoIndex in RowInfoIndices) {
					for (int i = rowInfoIndex.ChildBeforeParent.Count; --i >= 0;) {
						RowInfo rowInfo = rowInfoIndex.ChildBeforeParent[i];
						// The streams must be read in exactly the order GetBufferIntoValueStore
						// wrote them: each index in turn, then each node from the last in
						// ChildBeforeParent to the first. A type entry is followed by a
						// field-stream id, but Empty and Duplicate entries are not.
						uint stream = allPaths[j++];
						object rowId = null;
						switch (stream) {
							case (uint)streamTypes.Modified:
								DataRow modified = rowInfo.Table.GetDataTable(rowInfo.DataSet).NewRow();
								object[] originalValues = new object[rowInfo.Table.Columns.Count];
								uint[] fieldStream = (uint[])encoderProvider[allPaths[j++]]; // Streams of fields for this row
								for (int k = rowInfo.Table.Columns.Count; --k >= 0; ) {
									// The field stream holds two ids per column, so column k's
									// pair sits at 2k and 2k+1. The value at 2k+1 is written into
									// the new row, and the value at 2k is later forced in as a
									// read-only value.
									rowInfo.Table.Columns[k][modified] = encoderProvider[fieldStream[k * 2 + 1]];
									originalValues[k] = encoderProvider[fieldStream[k * 2]];
								}
								// Note that:
								// during autoincrement id generation, the row will be added to the datatable in Detached state, and the propert
								// autoincrement setting determined. Then the row will be added again. Thus only one row will appear in the datatable.
								// Also the new value will be gotten in Added-stated event of the id column.
								rowInfo.Table.GetDataTable(rowInfo.DataSet).Rows.Add(modified);
								// Accepting the changes before the values at 2k are applied marks
								// the row Unchanged, so that the values applied afterwards leave
								// it Modified, with a separate original version against which the
								// concurrency checks of SaveRecordSet run.
								modified.AcceptChanges();
								for (int k = rowInfo.Table.Columns.Count; --k >= 0; ) {
									DBClient.SetReadOnlyColumn(modified, rowInfo.Table.Columns[k], originalValues[k]);
								}
								rowId = modified[modified.Table.PrimaryKey[0]];
								rowIds.Add(rowId);
								break;
							case (uint)streamTypes.Unchanged:
							case (uint)streamTypes.New:
								DataRow newRow = rowInfo.Table.GetDataTable(rowInfo.DataSet).NewRow();

								fieldStream = (uint[])encoderProvider[allPaths[j++]]; // Streams of fields for this row
								for (int k = rowInfo.Table.Columns.Count; --k >= 0; ) {
									rowInfo.Table.Columns[k][newRow] = encoderProvider[fieldStream[k]];
								}
								// Note that:
								// during autoincrement id generation, the row will be added to the datatable in Detached state, and the propert
								// autoincrement setting determined. Then the row will be added again. Thus only one row will appear in the datatable.
								// Also the new value will be gotten in Added-stated event of the id column.
								rowInfo.Table.GetDataTable(rowInfo.DataSet).Rows.Add(newRow);
								if (stream == (uint)streamTypes.Unchanged)
									newRow.AcceptChanges();
								rowId = newRow[newRow.Table.PrimaryKey[0]];
								rowIds.Add(rowId);
								break;
							default: // A duplicate path has been seen
								// A stream number at or above Duplicate refers back to an earlier
								// row in rowIds. For example, a stream value of Duplicate + 2
								// selects the third row rebuilt in this pass. This node is then
								// positioned on that row.
								rowId = rowIds[(int)stream - (int)streamTypes.Duplicate];
								break;
							// Empty leaves the node unpositioned. Positions were not cleared here,
							// so any earlier position also stays.
							case (uint)streamTypes.Empty: // Empty indicates a null path, which has been seen
								continue;
						}
						rowInfo.SetPositionFromRowId(rowId);
					}
				}
			} finally {
				LoadOperation = LoadOperations.None;
			}
		}
		#region Internals
		private enum LoadOperations {
			None,		//	Clear; empty set
			New,		//	Indicate single NewRecord
			Clone,		//	Indicate original fetch from an existing record to fetch, then is 'promoted' to New
			Edit,		//	Indicate single Edit.
			EditDefaults,	//	Edit the defaults of the Table this schema applies to, (index 0 only) ignoring any specified ID.
			NoAutoFetch,	//	Set up new fetches without performing them
		}
		//	Write out the row-buffer values in a dataset so that a new buffer reconstructed from the row data values
		//	and that buffer can be set into the database component index (for '::SameTampering').
		//
		//	Essentially we write out the value store ids of all the Current or Original (for Modified rows) versions of each column of each row. Repeated appearances of the same row
		//	use the same index. (We don't expect any multiple parsing problems, since all paths begin with a new fetch or ableit empty table of DBI_Row_Values,
		//	and for all so set paths we need to encode and decode rows and their column values.
		//	Two specials for the rows, though: because past bugs indicate we need to be able to restore rows in an identical way when setting tampered
		//	buffers, we store a stream type first, and also a link back to a previous row that may have been used (since we can only do
		//	Row.Remove; Row.Add to get a new, equivalent, but not atually identical row. Prior  bugs include having FindRow report no match rather than 'skip'!).
		private enum streamTypes {
			Empty,	// Original tampered row was non-existant or a fetch failed; continue with next row selection
			New,	// New row
			Unchanged,	// Unappended original...Row == new ValueStore.GetMember(Row.Row); Row.... = default; ie no added.VersionBlocks nor deleted blocks
			Modified,	// Underlying updated on a new row by RecordManager (for concurrency failure), thus we must record the original version; Original Row == new
			Duplicate	// previously see row; equivalent to Row index + Duplicate 
		}
		/// <summary>
		/// This method is used as xxx.CanSynchronizeRow in DataSets to determine whether a particular database change should update the RecordManager's local copy of a row
		/// </summary>
		/// <param name="updatedTableSchema"></param>
		/// <param name="rowId"></param>
		/// <param name="changeType"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		private bool CanSynchronize(DBI_Table updatedTableSchema, object rowId, Session.RowChangeTypes changeType, DataRow row/*never null. Can have RowState Unchanged, Deleted.*/) {
			foreach (RowInfoIndex idx in RowInfoIndices)
				foreach (RowInfo node in idx) {
					if (node.Table == updatedTableSchema) {
						// For an unchanged row or a read-only (Lookup) row access we can update it.
						// But if the row is being edited and is changed, we stay with the older row version for
						// consistancy
						if (node.Row == null
							|| node.Row.RowState == DataRowState.Unchanged
							|| node.RowEditType == RowInfo.RowEditTypes.Lookup) {
							// Only one matching node is needed to allow the synchronisation. A row
							// under edit that is not Unchanged keeps its own version unless the
							// node is a Lookup.
							if (node.Table.InternalIdColumn.EffectiveType.GenericEquals(node.Id, rowId)) {
								return true;
							}
						}
					}
				}
			return false;
		}
		private void RefreshView(object sender, UpdatePropagator.RefreshEventArgs ea) {
			foreach (RowInfoIndex idx in RowInfoIndices)
				foreach (RowInfo node in idx) {
					// Each node on the refreshed table refetches its current id, under the load
					// operation in effect at that moment, which is normally None.
					if (node.Table == ea.Table)
						node.FetchRow(node.Id);
				}
		}
		/// <summary>
		/// Return an object[] of the current record indices, suitable for saving in a RecordedValues for re-use, etc.
		/// Order of values is same as that expected as parameter to EditRecords.
		/// </summary>
		/// <returns></returns>
		public object[] GetCurrentRecordIDs() {
			object[] all = new object[RowInfoIndices.Count];
			for (int i = RowInfoIndices.Count; --i >= 0;)
				all[i] = RowInfoIndices[i].RootNode.Id;
			return all;
		}
		/// <summary>
		/// Answer whether a given row id (and table) corresponds to a row being edited
		/// </summary>
		/// <param name="id">Identifier of a row</param>
		/// <param name="inTable">Identifier of the table</param>
		/// <returns></returns>
		public bool IsEditing(object id, DBI_Table inTable) {
			// Before DataFlowAllowed is set, nothing reports as being edited.
			if (!DataFlowAllowed)
				return false;
			foreach (RowInfoIndex idx in RowInfoIndices)
				for (int i = idx.ChildBeforeParent.Count; --i >= 0; ) {
					RowInfo ri = idx.ChildBeforeParent[i];
					if (ri.RowEditType != RowInfo.RowEditTypes.Lookup && ri.Table == inTable && inTable.InternalIdColumn.EffectiveType.GenericEquals(ri.Id, id))
						return true;
				}
			return false;
		}
		/// <summary>
		///Determine if a particular DBI_Path supports editing in the current situation of the parent RecordSet
		/// </summary>
		/// <param name="p"></param>
		/// <param name="recordSet"></param>
		/// <returns></returns>
		public bool IsPathModifiable(DBI_Path p, int recordSet) {
			if (recordSet >= RowInfoIndices.Count)
				return false;
			RowInfoIndex iIdx = RowInfoIndices[recordSet];
			if (iIdx == null)
				return false;
			RowInfo n = iIdx.QueryNode(p);
			// Only Normal and EditOnly nodes can be edited. A node that has not been specified
			// returns false.
			if (n == null || (n.RowEditType != RowInfo.RowEditTypes.Normal && n.RowEditType != RowInfo.RowEditTypes.EditOnly))
				return false;
			// We only return true if the node is realized, not referenced by any links and also
			// specified as editable. This is a conservative estimate. Cases with multiple
			// concurrent edits of a table with Sibling links will result in returning false
			// for modifiability...also sufficient links to a table from other tables
			// with its only reference being parallel edits will cause a false result.
			foreach (RowInfo ni in iIdx)
				if (ni.HasChild && ni.ReferencingRowNode == n && ni.ChildLink == p.ReferencedColumn && ni.RowEditType == RowInfo.RowEditTypes.Normal)
					return false;
			return true;
		}
		/// <summary>
		/// Locate the PathToRow that identifies a row with a given ID in a given table
		/// </summary>
		/// <param name="id">Identifier of a row</param>
		/// <param name="inTable">Identifier of the table</param>
		/// <param name="path">out param to be filled in with the Identifier of the path to the row</param>
		/// <returns></returns>
		public int PathToRow(object id, DBI_Table inTable, out DBI_PathToRow path) {
			for (int i = RowInfoIndices.Count; --i >= 0; ) {
				RowInfoIndex intoIndex = RowInfoIndices[i];
				for (int j = intoIndex.ChildBeforeParent.Count; --j >= 0; ) {
					RowInfo ri = intoIndex.ChildBeforeParent[j];
					if (ri.Table == inTable && inTable.InternalIdColumn.EffectiveType.GenericEquals(ri.Id, id)) {
						path = new DBI_PathToRow(inTable);
						// The path is built by walking from the matching node up towards the root,
						// prepending one link at each step. The search goes from the last index to
						// the first, so the highest matching index is returned, or -1 when none
						// matches.
						while (ri.HasChild) {
							path = new DBI_PathToRow(new DBI_Path(ri.ChildLink).PathToReferencedRow, path);
							ri = ri.ReferencingRowNode;
						}
						return i;
					}
				}
			}
			path = null;
			return -1;
		}

		/// <summary>
		/// Perform a pseudo EndEdit on the rows of any record manager client with RecordManager.Path(Original)Source/Value(Source) clients.
		/// When all editting clients have performed this operation, then RecordManager records will reflect edited client data.
		/// </summary>
		public void EndEdit() {
			foreach (RowInfoIndex i in RowInfoIndices)
				for (int j = i.ChildBeforeParent.Count; --j >= 0; )
					i.ChildBeforeParent[j].EndEdit();
			foreach (VariableInfo var in variableInfoTable.Values)
				var.EndEdit();
		}

		/// <summary>
		/// Perform a pseudo CancelEdit on the rows of any record manager client with RecordManager.Path(Original)Source/Value(Source) clients.
		/// When all client editing has been cancelled this way, RecordManager records will reflect artificial client data.
		/// </summary>
		public void CancelEdit() {
			foreach (RowInfoIndex i in RowInfoIndices)
				for (int j = i.ChildBeforeParent.Count; --j >= 0; )
					i.ChildBeforeParent[j].CancelEdit();
			foreach (VariableInfo var in variableInfoTable.Values)
				var.CancelEdit();
		}
		#region RowInfo
		public class RowInfoIndex : DBI_PathToRowsTree<RowInfo> {
			private readonly RecordManager Owner;
			/// <summary>
			/// A list of all its children of this parent, and the parent as well.
			/// </summary>
			public readonly List<RowInfo> ChildBeforeParent = new List<RowInfo>();
			public RowInfoIndex(DBI_Table rootRowSchema, RecordManager owner)
				: base(rootRowSchema) {
				Owner = owner;
			}
			protected override RowInfo NewNode(DBI_PathToRow path, RowInfo parent) {
				RowInfo node = new RowInfo(path, Owner, parent);
				ChildBeforeParent.Add(node);
				return node;
			}
		}
		/// <summary>
		/// Nodes of a RowInfoIndex tree. Each notes the information pertaining to an edited row of a specified path.
		/// </summary>
		public class RowInfo : DBI_PathToRowsTree<RowInfo>.Node, EditObjectImplementation {
			#region RowInfo Properties
			private readonly RecordManager Owner;
			public readonly DBI_Table Table;
			public readonly DataTable DataTable;
			private readonly ChangedDataTablePositioner Positioner;
			private readonly DataTablePositioner OriginalPositioner;
			private SortingPositioner LinkageValuePositioner; // Used only if our Table has VariantFormat: we use a SortingPositioner find a match to our link value among our table's ID column values, since
			// we get the incoming Link value from some column of a another Table (a result of a navigation chain traversal)
			private RowEditTypes pRowEditType;
			private bool RowEditTypeImplicitlySet;  // whether a link has forced us to this (possibly non-default) value. So we can disregard the Default value set at the client.
			private bool RowEditTypeExplicitlySet;  // whether it has been set at all
			private NotifyingSource LinkSource;     // Our' connection to the link referring to us; our link is its referenced row's ID value.
			private NotifyingValue LinkValue;      // that part of the LinkSource that connects to a column directly and can be recorded in the undo buffer
			private Source LinkTargetSource;        // The link target evaluated in our Table's element context
			private object pId;
			public bool HasChild { get { return ReferencingRowNode != null; } }
			public DBI_Column ChildLink { get { return Path.LastReferencingColumn; } }
			public DBI_Column LinkTarget { get { return Path.IsSimple ? Table.InternalIdColumn : Path.LastReferencedColumn; } }
			public XAFDataSet DataSet { get { return Owner.dataSet; } }
			private Position Position;      // The position of the currently-fetched row in the dataset's corresponding table
			private Position OriginalPosition;      // Position the same row (by rowId) in OriginalPositioner's table
			public DataRow Row { get { return Position == null ? null : ((DataTablePositionerBase.Node)Position).Row; } }
			/// <summary>
			/// Get or Specify the mode in which a tampered row is to be edited by RecordManager methods.
			/// This does not specify the editing methods result in the set of rows being edited, its used in the case that they are, or will be.
			/// 
			/// This property will be set to an increasingly strict value in the order that edit requirements are detected. This allows comlpex links to tables
			/// that are sometimes needed in edits.
			/// 
			/// A prior strategy was to set it to Editable access independent of need, but this would cause an onerous number of concurrent updates when multiple
			/// concurrent edits and saves are in progress and a parent link caused an implicit or explicit
			/// </summary>
			public RowEditTypes RowEditType {
				get { return pRowEditType; }
				set {
					// The edit type only ever rises, in the order Lookup, EditOnly, Normal,
					// Unspecified. EditOnly is stored as Normal, and the rise is passed on to the
					// referencing node so that the whole chain ends up at least as strict.
					if (value > pRowEditType) {
						pRowEditType = RowEditTypes.EditOnly == value ? RowEditTypes.Normal : value;
						RowEditTypeImplicitlySet = true;
						if (ReferencingRowNode != null)
							ReferencingRowNode.RowEditType = value;
					}
				}
			}
			public void SpecifyRowEditType(RowEditTypes value) {
				// An explicit specification applies when no link has implicitly set the type, or
				// when it raises the type. EditOnly may also replace an implicit Normal. Unlike
				// the property setter, this path stores EditOnly as it is.
				if (!RowEditTypeImplicitlySet
					|| (pRowEditType < value
						// Note we combine the semantics of both EditOnly and Lookup into a single value "Lookup" for NOTLINKED linkages.
						// therefore we must take the most permissive of the two types if allowed
						// but we only upgrade from Lookup access to write access for EditOnly specifications. This is to preserve behaviour
						// consistent with Normal editing mode in comparison with the abandoned belief that this was related to tampering.
						|| (value == RowEditTypes.EditOnly && pRowEditType == RowEditTypes.Normal))) {
					pRowEditType = value;
					if (ReferencingRowNode != null)
						ReferencingRowNode.RowEditType = value;
				}
			}
			/// <summary>
			/// If the RowEditType is Normal or EditOnly, the type of link to its parent (or child via NOTLINKED) may necessitate tampered rows to be edited and the
			/// underlying positions to change
			/// 
			/// We maintain the notion of the currently edited row as the one on the ID column, even if we link via a non-ID referencing column.
			/// </summary>
			public object Id { get { return pId; } }
			public void SetPositionNull() {
				Position = null;
				OriginalPosition = null;
				pId = null;
				// NOTE: under concurrent use with editing and confirming changes
				// the tracking of this position is likely to become null at random
				// times...thus it is wiser to make any editing action dependent on always
				// re-fetching a parameter from above to set <or not set> this position/id
				PositionersChanged();
			}
			public void SetPositionFromRowId(object id) {
				if (id == null) {
					Position = null;
					OriginalPosition = null;
					pId = null;
				} else {
					pId = id;
					Position = Positioner.PositionOfId(pId);
					OriginalPosition = OriginalPositioner.PositionOfId(pId);
				}
				PositionersChanged();
			}
			private void PositionersChanged() {
				Positioner.CurrentPosition = Position;
				OriginalPositioner.CurrentPosition = OriginalPosition;
				// The below seems to be required for proper DataFlow functioning after creating new records
				Application.Instance.GetInterface<ITblDrivenApplication>().ReevaluateModifyingDisablers(Table);
				// Original-value listeners are refreshed before current-value listeners.
				for (int i = ColumnOriginalValues.Count; --i >= 0; )	// Row (recordset) has changed, so value has likely also changed.
					ColumnOriginalValues[i].CheckForUnderlyingValueChange();
				for (int i = ColumnValues.Count; --i >= 0; )	// Row (recordset) has changed, so value has likely also changed.
					ColumnValues[i].CheckForUnderlyingValueChange();
			}
			#endregion
			#region Link Structures and Methods
			/// <summary>
			/// A list of all our parent links...ie the other rows that point to us.
			/// </summary>
			private readonly List<RowInfo> ParentRowInfos = new List<RowInfo>();
			public readonly List<DBI_Column> EditColumns = new List<DBI_Column>();
			public readonly List<DBI_Column> ConcurrencyCheckColumns = new List<DBI_Column>();	// Implicitly the columns accessed with .(Original)Value, thus guaranteeing their original value checks

			private List<NotifyingSourceWrapper> ColumnValues = new List<NotifyingSourceWrapper>();
			private List<NotifyingSourceWrapper> ColumnOriginalValues = new List<NotifyingSourceWrapper>();
			public RowInfo(DBI_PathToRow path, RecordManager owner, RowInfo referencingRowNode)
				: base(path, referencingRowNode) {
				Table = path.ReferencedTable;
				Owner = owner;
				if (ReferencingRowNode != null) {	// Congruent means Node (ie Row) is MyPath, not the path actually represented.
					ReferencingRowNode.ParentRowInfos.Add(this);
					// Child nodes start as Lookup and only become editable when the edit type is
					// raised. A root node starts as Normal.
					pRowEditType = RowEditTypes.Lookup;     // Is not tampered itself, just need a fetch
				} else
					pRowEditType = RowEditTypes.Normal;
				DataSet.EnsureDataTableExists(Table);
				DataTable = Table.GetDataTable(DataSet);
				// Create the DataTablePositioner's for the edited and original DataTables with the data table events wired up to help notice which rows get edited and how
				Positioner = new ChangedDataTablePositioner(DataTable);
				Positioner.Changed += PositionerChanged;
				OriginalPositioner = new DataTablePositioner(DataTable);
				OriginalPositioner.Changed += OriginalPositionerChanged;
				// The id column is always checked, so a row that was deleted or re-keyed fails the
				// check in SaveRecordSet.
				ConcurrencyCheckColumns.Add(Table.InternalIdColumn);
			}
			/// <summary>
			/// Add a column to the list of those that will be set as a result of the user activity occuring through column value sinks for the edited table.
			/// The RowEditType is set to EditOnly if it is not already set, so as to force modifiable access in linking contexts where the unspecified type is
			/// equivalent to Lookup.
			/// 
			/// The purpose of the list kept by this method is to allow us to reduce the number of columns copied from those present in the StartEdit rows in
			/// the case where a modified row needs to be re-saved with a new underlying database value (because of concurrency failure, for instance). Only those columns whose values
			/// have actually been altered by the user need to be restored, which improves performance immensely when concurrent peer workstations are saving
			/// changes: we only need to block for the time it takes to update the editable fields, rather than every field in the row.
			/// </summary>
			/// <param name="column"></param>
			private void AddEditColumn(DBI_Column column) {
				// Only the first edit column promotes the row. Later columns are appended only,
				// and the same column may be listed more than once.
				if (EditColumns.Count == 0)
					RowEditType = RowEditTypes.EditOnly;
				EditColumns.Add(column);
				ConcurrencyCheckColumns.Add(column);
			}
			/// <summary>
			/// Like AddEditColumn except for the read-only concurrency check option..the purpose is to include a read-only column in the concurrency check list without affecting the edit list.
			/// </summary>
			/// <param name="column"></param>
			private void AddConcurrencyCheckColumn(DBI_Column column) {
				// We omit column constrained columns since they deliberately are not included in the Pulldown fetch and will never
				// trigger DataSet level concurrency issues which we are trying to preempt with this list
				// we also omit Null extension fields since their raw column values can be different in a NULL extensions scheme
				// but not otherwise
				if (column.IsConstrained && (column.LinkageType == DBI_Relation.LinkageTypes.Owner
					|| column.LinkageType == DBI_Relation.LinkageTypes.Base))
					return;
				ConcurrencyCheckColumns.Add(column);
			}
			public void EndRowInfoSetup() {
				LinkTargetSource = GetColumnSource(LinkTarget);
				if (HasChild) {
					// A Normal link that is not a ParentDteColumn link uses a settable value, so
					// that New and Clone can write the new row's key into the referencing row. Any
					// other link only listens.
					if (RowEditType == RowEditTypes.Normal && ChildLink.LinkageType != DBI_Relation.LinkageTypes.Owner) {	// pointing to a record which is to be edited or created.
						LinkSource = LinkValue = ReferencingRowNode.GetColumnNotifyingValue(ChildLink);	// THis connects the rows in the storage
					} else {        // Pointing to a lookup row or a constrained column.
						// This connects the rows in the storage
						LinkSource = ReferencingRowNode.GetColumnNotifyingSource(ChildLink);
					}
					// Any change in the referencing column refetches this node, unless
					// LoadOperation is NoAutoFetch.
					LinkSource.Notify += delegate {
						FetchRow(LinkSource.GetValue());
					};
					// When the link targets a column other than the internal id, a positioner
					// sorted on that column is needed to find the row for a link value.
					if (LinkTarget != Table.InternalIdColumn) {
						LinkageValuePositioner = new SortingPositioner(Positioner);	// Ascending
						LinkageValuePositioner.KeyProvider = new KeyProviderFromSources(new Source[] { LinkTargetSource });
					}
				}
			}
			/// <summary>
			/// Retrieve the value for the specified column in the set of edited rows managed by this object.
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public NotifyingValue GetColumnNotifyingValue(DBI_Column col) {
				return new NotifyingColumnValue(this, col);
			}
			/// <summary>
			/// Retrieve the value for the specified column in the set of edited rows managed by this object. the retrieved Source or Value must
			/// be Set-able
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public NotifyingSource GetColumnNotifyingSource(DBI_Column col) {
				NotifyingColumnSource cs = new NotifyingColumnSource(this, col);
				AddConcurrencyCheckColumn(col);
				return cs;
			}

			/// <summary>
			/// Retrieve the value for the specified column in the set of edited rows managed by this object. This version returns the data as it was in the database
			/// when the row being edited was fetched or initialized.
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public NotifyingSource GetColumnOriginalNotifyingSource(DBI_Column col) {
				NotifyingOriginalColumnSource cs = new NotifyingOriginalColumnSource(this, col);
				ColumnOriginalValues.Add(cs);
				return cs;
			}

			/// <summary>
			/// Retrieve the raw DataFlow source for the specified column in the set of edited rows managed by this object..
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public Source GetColumnSource(DBI_Column col) {
				AddConcurrencyCheckColumn(col);
				return Positioner.GetDataColumnValue(DataTable.Columns[col.Name]);
			}
			/// <summary>
			/// Retrieve the raw DataFlow value for the specified column in the set of edited rows managed by this object.
			/// 
			/// Getting a value for a column implies the need to edit and thus it records this need with AddEditColumn
			/// 
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public Value GetColumnValue(DBI_Column col) {
				AddEditColumn(col);
				return Positioner.GetDataColumnValue(DataTable.Columns[col.Name]);
			}

			/// <summary>
			/// Retrieve the raw DataFlow source for the specified column in the set of edited rows managed by this object. This version returns the data as it was in the database
			/// when the row being edited was fetched or initialized.
			/// </summary>
			/// <param name="col"></param>
			/// <returns></returns>
			public Source GetColumnOriginalSource(DBI_Column col) {
				AddConcurrencyCheckColumn(col);
				return OriginalPositioner.GetDataColumnSource(DataTable.Columns[col.Name]);
			}
			/// <summary>
			/// Create the row data for the edited rows corresponding to this node (and its descendants) as a child of pripArg rows
			/// 
			/// also regerets the link values....
			/// </summary>
			/// <param name="linkageValue">The value to use, in the range of LinkTarget, to resettle this row in response to a change in the linkage value</param>
			public void FetchRow(object linkageValue) {
				// While NoAutoFetch is set, notifications are ignored, so the caller controls the
				// order in which nodes are fetched.
				if (Owner.LoadOperation == LoadOperations.NoAutoFetch)
					return;

				SqlExpression fetchFilter = new SqlExpression(new DBI_Path(LinkTarget)).Eq(SqlExpression.Constant(linkageValue));
				DataRow row = null;
				switch (RowEditType) {
					case RowEditTypes.Normal:
						switch (Owner.LoadOperation) {
							case LoadOperations.Edit:
								if (linkageValue != null)
									row = LoadSingleEditRow(fetchFilter);
								break;
							case LoadOperations.EditDefaults:
								if (linkageValue == null)
									row = LoadSingleEditRow(null);	// Force null where filter so we select the defaults for the title - regardless of null or non-null link value defaults.
								else
									row = LoadSingleEditRow(fetchFilter);	// Use normal matching where filter.
								break;
							case LoadOperations.New:
							case LoadOperations.Clone:
								object linkageResettlingCandidate;
								// For a variant base table, no row is created. The existing row
								// whose link-target value equals the linkage value is located
								// instead, and null is used when there is no match.
								if (Table.IsVariantBaseTable) {                     // Can only be a linkage traversal 
									if (linkageValue == null)
										linkageResettlingCandidate = null;
									else if (LinkageValuePositioner == null)        // Equal simple links are equal
										linkageResettlingCandidate = linkageValue;
									else {
										// The positioner lands on the first key at or above the
										// linkage value. The equality test after it turns that
										// into an exact match or null.
										LinkageValuePositioner.CurrentPosition = LinkageValuePositioner.PositionOfFirstGreaterOrEqual(linkageValue);
										if (LinkTargetSource.TypeInfo.GenericEquals(LinkTargetSource.GetValue(), linkageValue))
											linkageResettlingCandidate = LinkageValuePositioner.CurrentPosition.Id;
										else
											linkageResettlingCandidate = null;
									}
								} else {
									switch (Owner.LoadOperation) {
										case LoadOperations.New:
											row = Owner.DB.AddNewRowAndBases(DataSet, Table);
											break;
										case LoadOperations.Clone:
											row = Owner.DB.CloneSingleRowAndBases(DataSet, Table, fetchFilter);
											break;
									}
									linkageResettlingCandidate = row == null ? null : row[row.Table.PrimaryKey[0]];
									// Force a new value into the internal id column if its the same as the linkage column and we are linking on the
									// link column...we will set the link column next.
									// We must ignore updates to the reference id since we fetch another row that way; we just wrote into the link
									// column, which may cause us to try to fetch another record...
									if (HasChild) {
										// Writing the new key into the referencing row's link
										// column would otherwise trigger a fetch on this same
										// node, so auto-fetch is suspended around the write.
										LoadOperations save = Owner.LoadOperation;
										try {
											Owner.LoadOperation = LoadOperations.NoAutoFetch;
											LinkValue.SetValue(row[Path.LastReferencedColumn.Name]);
										} finally {
											Owner.LoadOperation = save;
										}
									}
								}
								LoadOperations saved = Owner.LoadOperation;
								try {
									Owner.LoadOperation = LoadOperations.NoAutoFetch;
									// This node is positioned with fetches suspended. Dependent
									// nodes are then fetched one at a time below, so that cloning
									// does not cause repeated fetches.
									SetPositionFromRowId(linkageResettlingCandidate);  // Only fetch ourselves then our children, otherwise there is a problem when cloning a row: the new id setting in
								} finally {
									Owner.LoadOperation = saved;
								}
								// the parent rows causes multiple fetches. The issue is that the child rows try to resettle as though the cloning node is the parent...stuff.
								foreach (RowInfo parent in ParentRowInfos)
									parent.FetchRow(parent.LinkSource.GetValue());
								// New and Clone return here, so the positioning at the end of the
								// method is not repeated.
								return;
							default:
								throw new InvalidOperationException(GeneralKeyBuilder.I("Unexpected notification in RecordManager.RowInfo"));
						}
						break;
					case RowEditTypes.EditOnly:
						if (linkageValue != null)
							row = LoadSingleEditRow(fetchFilter);
						break;
					case RowEditTypes.Lookup:
						if (linkageValue != null)
							row = Owner.DB.ViewAdditionalRow(DataSet, Table, fetchFilter);
						break;
				}
				if (row == null)
					SetPositionNull();
				else
					SetPositionFromRowId(row[row.Table.PrimaryKey[0]]);

			}

			/// <summary>
			/// Read in a single Row in EditOnly or Normal (row-editable) fashion.
			/// </summary>
			/// <param name="fetchFilter"></param>
			/// <returns></returns>
			private DataRow LoadSingleEditRow(SqlExpression fetchFilter) {
				DataRow row = Owner.DB.EditSingleRow(DataSet, Table, fetchFilter);
				// Deal with case in which none of the links caused any rows to be fetched or no pattern-based default row fetched
				if (row == null)
					throw new GeneralException(KB.K("The row does not exist in the database"));
				return row;
			}
			#endregion
			#region Positioning
			private void PositionerChanged(DataChangedEvent whatHappened, Position/*?*/ affectedRecordPosition) {
				switch (whatHappened) {
					case DataChangedEvent.Added:
						// Sometimes a cliental-added record is updated again by DBServer (e.g. index is set)
						// Then, we should update its position too!
						if (Position == null && Positioner.IdType.GenericEquals(affectedRecordPosition.Id, Id))	// Is an auto-id addition
							Positioner.CurrentPosition = Position = affectedRecordPosition;
						else
							return;
						break;
					case DataChangedEvent.Changed:
					case DataChangedEvent.MovedAndChanged:
						if (affectedRecordPosition != Position)
							return;
						break;
					case DataChangedEvent.Deleted:
						if (affectedRecordPosition != Position)
							return;
						// Deleting the current row clears the position without clearing Id, so a
						// later Reset can find the row again by its id.
						Positioner.CurrentPosition = Position = null;
						break;
					case DataChangedEvent.Reset:
						// Reset re-finds the row by the retained id.
						Positioner.CurrentPosition = Position = Positioner.PositionOfId(Id);
						break;
				}
				for (int i = ColumnValues.Count; --i >= 0;)	// Row (recordset) has changed, so value has likely also changed.
					ColumnValues[i].CheckForUnderlyingValueChange();
			}
			private void OriginalPositionerChanged(DataChangedEvent whatHappened, Position/*?*/ affectedRecordPosition) {
				switch (whatHappened) {
					case DataChangedEvent.Added:
						// Sometimes a cliental-added record can be updated again by DBServer (e.g. index is set)
						// Then, we should update its position too!
						if (OriginalPosition == null && OriginalPositioner.IdType.GenericEquals(affectedRecordPosition.Id, Id))	// Is an auto-id addition
							OriginalPositioner.CurrentPosition = OriginalPosition = affectedRecordPosition;
						else
							return;
						break;
					case DataChangedEvent.Changed:
					case DataChangedEvent.MovedAndChanged:
						if (affectedRecordPosition != OriginalPosition)
							return;
						break;
					case DataChangedEvent.Deleted:
						if (affectedRecordPosition != OriginalPosition)
							return;
						OriginalPositioner.CurrentPosition = OriginalPosition = null;
						break;
					case DataChangedEvent.Reset:
						OriginalPositioner.CurrentPosition = OriginalPosition = OriginalPositioner.PositionOfId(Id);
						break;
				}
				for (int i = ColumnOriginalValues.Count; --i >= 0; )	// Row (recordset) has changed, so value has likely also changed.
					ColumnOriginalValues[i].CheckForUnderlyingValueChange();
			}
			#endregion
			#region EditObjectImplementations
			public void EndEdit() {
				if (Row != null)
					Row.EndEdit();
			}
			public void CancelEdit() {
				if (Row != null)
					Row.CancelEdit();
			}
			private class NotifyingColumnValue : NotifyingValueWrapper {
				public NotifyingColumnValue(RowInfo rowInfo, DBI_Column col)
					: base(rowInfo.GetColumnValue(col)) {
					// Unsubscribing of the following event is (if ever necessary) done by the DataSink of the field that subcribes to this value
					rowInfo.ColumnValues.Add(this);
				}
			}
			private class NotifyingColumnSource : NotifyingSourceWrapper {
				public NotifyingColumnSource(RowInfo rowInfo, DBI_Column col)
					: base(rowInfo.GetColumnSource(col)) {
					// Unsubscribing of the following event is (if ever necessary) done by the DataSink of the field that subcribes to this value
					rowInfo.ColumnValues.Add(this);
				}
			}
			private class NotifyingOriginalColumnSource : NotifyingSourceWrapper {
				public NotifyingOriginalColumnSource(RowInfo rowInfo, DBI_Column col)
					: base(rowInfo.GetColumnOriginalSource(col)) {
					// Unsubscribing of the following event is (if ever necessary) done by the DataSink of the field that subcribes to this value
					rowInfo.ColumnOriginalValues.Add(this);
				}
			}
			#endregion
			/// <summary>
			/// This enum is used to indicate the Editing or 'Tampered' status of a RecordInfo.
			/// 
			/// Lookup - pattern table records we look at but do not modify
			/// EditOnly - only records that have been edited can be looked at - default records do not affect this condition
			/// Normal - full editing range as designated by Set-able ParametricIndices in the table, server access controls, etc.
			/// </summary>
			public enum RowEditTypes {
				/// <summary>
				/// We are using this record to resettle a RecordInfo, then we reset the resettlement row so its the same as this record
				/// </summary>
				Lookup,	//	FetchReadOnly
				/// <summary>
				/// It is undo useful to pass records that we have only edited through ourselves to another RecordInfo, since the editted contents are
				/// auomatically available through the other RecordInfo
				/// </summary>
				EditOnly,     //  sometimes set by from child links; ie: records that are edited by some other child link
				Normal,
				/// <summary>
				/// The record that the link names now is loaded and edited as it is (a state history editor's record), never a new one.
				/// </summary>
				OnlyCurrentSubclass = EditOnly,
				/// <summary>
				/// Must be converted to another value by the time operations start.
				/// </summary>
				Unspecified,
			}
		}
		/// <summary>
		/// Hold the value information in our database pointed to by a DBI_Variable
		/// In the case that these values are not editable, they are stored at this level and need no mechanism to do their editing for us.
		/// Editable vars are handled by their respective DataVariables.
		/// </summary>
		public class VariableInfo : EditObjectImplementation {
			private RecordManager pOwner;
			private DBI_Variable schema;
			private bool ForEditing;
			private DataVariable pVariable;
			public RecordManager Owner { get { return pOwner; } }
			public DBI_Variable Schema { get { return schema; } }
			public XAFDataSet DataSet { get { return Owner.dataSet; } }
			public virtual DataVariable Variable { get { return pVariable; } }
			public VariableInfo(DBI_Variable schema, RecordManager owner) {
				this.schema = schema;
				this.pOwner = owner;
				// DataVariable could be created first through GetVariableSource/etc. Therefor we have to check to see if
				// it exist first. Otherwise we'll end up with two DataVariables holding different buffers of the same
				// permanent database variable!
				DataSet.EnsureDataVariableExists(schema);
				pVariable = DataSet.DataVariables[schema.Name];
			}
			/// <summary>
			/// Try to read in the value specified by the given operation: the in-use one, the unchanged-in-database one, etc.
			/// </summary>
			internal void FetchForView() {
				Owner.DB.ViewAdditionalVariables(DataSet, Schema);
			}

			internal void FetchForEdit() {
				if (ForEditing)
					Owner.DB.EditVariable(DataSet, Schema);
				else FetchForView();
			}

			public Source GetVariableSource() {
				return Variable.UncommittedValue;
			}
			public Source GetVariableOriginalSource() {
				return Variable.OriginalSource;
			}
			public Value GetVariableValue() {
				// Asking for a settable value marks the variable as editable. From then on,
				// FetchForEdit fetches it for editing rather than for viewing.
				ForEditing = true;
				return Variable.UncommittedValue;
			}
			public NotifyingSource GetVariableNotifyingSource() {
				return Variable.GetNotifyingSource();
			}
			public NotifyingSource GetVariableOriginalNotifyingSource() {
				return Variable.GetOriginalNotifyingSource();
			}
			public NotifyingValue GetVariableNotifyingValue() {
				ForEditing = true;
				return Variable.GetNotifyingValue();
			}

			#region EditObjectImplementations
			public void EndEdit() {
				Variable.EndEdit();
			}
			public void CancelEdit() {
				Variable.CancelEdit();
			}
			#endregion
		}
		#endregion
		public interface IValueStore {
			/// <summary>
			/// Append 'o' to the store. That is, Add() * N doesn't affect the value of store.Length;
			/// However, all subsequently calls to Add() shift in subscripts accordingly.
			/// </summary>
			/// <param name="o"></param>
			/// <returns></returns>
			uint Add(object o);
			uint AddUnique(object o);
			object this[uint index] { get; }
		}
		public class DirectRowAccessor {
			private RowInfo rowInfo;
			public DirectRowAccessor(RowInfo rowInfo) {
				this.rowInfo = rowInfo;
			}
			public DataRow Row {
				get {
					return rowInfo.Row;
				}
			}
		}
		private interface EditObjectImplementation {
			void EndEdit();
			void CancelEdit();
		}
		#endregion
		private static readonly object[] noRowIds = new object[0];
	}
}
