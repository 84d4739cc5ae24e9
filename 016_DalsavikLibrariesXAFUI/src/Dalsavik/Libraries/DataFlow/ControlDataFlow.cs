using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Key = Dalsavik.Libraries.Translation.Key;
using KB = Dalsavik.Libraries.XAF.UI.KB;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Supplementary definitions for the A5 DataFlow.Handler implementations on ControlFacets.
	/// </summary>

	#region Control Dataflow Handlers
	/// <summary>
	/// Abstract base class for ControlFacet-based dataflow handlers
	/// </summary>
	public class ControlDataFlowBase : Handler {
		/// <summary>
		/// Save away the control for derived classes to use.
		/// </summary>
		/// <param name="ctrl">The control.</param>
		public ControlDataFlowBase(IBasicDataControl ctrl) {
			pControl = ctrl;
		}
		#region Implementation details
		/// <summary>
		/// Returns the TypeInfo that is the associated type of the stored Control.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pControl.TypeInfo;
			}
		}
		/// <summary>
		/// The IBasicDataControl we are wrapping
		/// </summary>
		protected IBasicDataControl pControl;
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around IBasicDataControl to make it behave as a Sink through which new values of the
	/// appropriate TypeInfo may be set.
	/// </summary>
	public class ControlSink : ControlDataFlowBase, Sink {
		/// <summary>
		/// Initialize the instance with the ControlFacet 'control' that it
		/// will re-write the Value of on a SetValue request.
		/// </summary>
		/// <param name="ctrl">The control to set the value of</param>
		public ControlSink(IBasicDataControl ctrl) : base(ctrl) {
		}
		#region Implementation details
		/// <summary>
		/// Asserts the value as the Value of this instance's ControlFacet.
		/// </summary>
		/// <param name="v">The value to be passed to the Value property of the ControlFacet.</param>
		public void SetValue(object v) {
			pControl.Value = v;
		}
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around IBasicDataControl to make it behave as a Sink through which new values of the
	/// appropriate TypeInfo may be set as new Original Values.
	/// </summary>
	public class ControlOriginalValueSink : ControlDataFlowBase, Sink {
		/// <summary>
		/// Initialize the instance with the ControlFacet 'control' that it
		/// will re-write the OriginalValue of on a SetValue request.
		/// </summary>
		/// <param name="ctrl">The control to set the original value of</param>
		public ControlOriginalValueSink(IControlUsingOriginalValue ctrl) : base(ctrl)  {
		}

		#region Implementation details
		/// <summary>
		/// Asserts the value as the OriginalValue of this instance's ControlFacet.
		/// </summary>
		/// <param name="v">The value to be passed to the OriginalValue property of the ControlFacet.</param>
		public void SetValue(object v) {
			((IControlUsingOriginalValue)pControl).OriginalValue = v;
		}
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around IBasicDataControl to make it behave as a Value (i.e., a Sink and a Source) by
	/// fetching and presenting the ControlFacet's Value.
	/// </summary>
	public class ControlValue : ControlSink, Value {
		/// <summary>
		/// Initialize the instance with the ControlFacet 'control' that it
		/// will read the Value of on a GetValue request.
		/// </summary>
		/// <param name="ctrl">The control to mine for values</param>
		public ControlValue(IBasicDataControl ctrl)  : base(ctrl) {
		}
		#region Implementation details
		/// <summary>
		/// Returns the Value of this instance's ControlFacet.
		/// </summary>
		/// <returns>The Value property of this instance's ControlFacet.</returns>
		public object GetValue() {
			return pControl.Value;
		}
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around IBasicDataControl to make it behave as a NotifyingValue (i.e., a Sink and a NotifyingSource) by
	/// fetching and presenting the ControlFacet's Value.
	/// </summary>
	public class ControlNotifyingValue : ControlDataFlowBase, NotifyingValue {
		/// <summary>
		/// Initialize the instance with the ControlFacet 'control' that it
		/// will read the Value of on a GetValue request.
		/// </summary>
		/// <param name="ctrl">The control to mine for values</param>
		public ControlNotifyingValue(IBasicDataControl ctrl) : base(ctrl) {
			ctrl.Notify += CheckForUnderlyingValueChange;
		}
		#region Implementation details
		void CheckForUnderlyingValueChange() {
			if (Notify != null)
				Notify();
		}
		/// <summary>
		/// Asserts the given value as the Value of this instance's ControlFacet.
		/// </summary>
		/// <param name="v">The value to be passed to the Value property of the ControlFacet.</param>
		public void SetValue(object v) {
			pControl.Value = v;
		}
		/// <summary>
		/// Triggered whenever the value of the underlying control should have changed in some manner. This is
		/// currently implemented at the whim of the control implementation, and does not (always) imply
		/// that the control's value has really changed.
		/// </summary>
		public event Notification Notify;
		/// <summary>
		/// Returns the Value of this instance's ControlFacet.
		/// </summary>
		/// <returns>The Value property of this instance's ControlFacet.</returns>
		public object GetValue() {
			return pControl.Value;
		}
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around IBasicDataControl presenting it as a ReadonlyEnabled-style Sink by
	/// writing the inverse of the value set via SetValue to the control's Enabled property.
	/// </summary>
	/// <remarks>
	/// This variant of FieldManager is not usable for Controls that declare themselves to be unusable.
	/// </remarks>
	/// <requires name="ctrl" notnull="true"/>
	public class ControlReadonlyEnablerSink : SettableDisablerProperties, Sink {
		/// <summary>
		/// Initialize the instance calling Access === 'initiallyReadonly' until SetValue sets 'false' to the enable property
		/// (note that we can not trust the assignments during initial construction to actually have any effect as they are
		/// done before any validation we depend on takes place).
		/// </summary>
		/// <param name="readonlyTip"></param>
		/// <param name="initiallyReadonly"></param>
		public ControlReadonlyEnablerSink(Key readonlyTip, bool initiallyReadonly)
			: base(null, readonlyTip, !initiallyReadonly) { }

		#region Implementation details
		/// <summary>
		/// The TypeInfo of the values accepted by SetValue.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return Dalsavik.Libraries.TypeInfo.BoolTypeInfo.NonNullUniverse;
			}
		}

		/// <summary>
		/// Set Enabled to the inverse of the given (readonly) value, treating null as not readonly.
		/// </summary>
		/// <param name="v">The readonly value.</param>
		public void SetValue(object v) {
			// Null counts as not readonly, so a missing value leaves the control enabled; a
			// non-bool value makes the cast throw.
			Enabled = v == null || !(bool)v;
		}
		#endregion
	}
	/// <summary>
	/// This class is a wrapper around NotifyingValue that is a valid IBasicDataControl, allowing data
	/// to be sent back across the wrapping.
	/// </summary>
	public class NotifyingValueControl : IBasicDataControl {
		private NotifyingValue pNotifyingValue;
		private System.Exception pValueStatus;
		private bool pSuppressNotification;
		/// <summary>
		/// Initialize the instance with the NotifyingValue 'nValue' that it will wrap to
		/// behave as a ControlFacet.
		/// </summary>
		/// <param name="nValue"></param>
		public NotifyingValueControl(NotifyingValue nValue) {
			pNotifyingValue = nValue;
			nValue.Notify += delegate () {
				if (!pSuppressNotification && Notify != null)
					Notify();
			};
		}

		#region Implementation details
		/// <summary>
		/// Gets or sets the Value of this instance's wrapped NotifyingValue.
		/// </summary>
		public object Value {
			// A failed or rejected assignment is rethrown on read until a later assignment
			// succeeds and clears the stored status.
			get {
				if (pValueStatus != null)
					throw pValueStatus;
				return pNotifyingValue.GetValue();
			}
			set {
				try {
					// The value is coerced to the closest legal value before the membership check,
					// and the coerced value is what gets stored.
					object closestValue = TypeInfo.ClosestValueTo(value);
					// A membership failure is recorded but the value is still passed on; only an
					// exception thrown here or by SetValue stops the store.
					pValueStatus = TypeInfo.CheckMembership(closestValue);
					pNotifyingValue.SetValue(closestValue);
				}
				catch (System.Exception e) {
					pValueStatus = e;
				}
				// Notification fires after every assignment, including failed ones, unless
				// suppressed, so listeners can read the new status.
				if (!pSuppressNotification && Notify != null)
					Notify();
			}
		}
		/// <summary>
		/// The TypeInfo indicating the legal type of values for this instance.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pNotifyingValue.TypeInfo;
			}
		}
		/// <summary>
		/// The current semantic warning condition associated with this instance's Value.
		/// </summary>
		public System.Exception ValueWarning {
			// The status is surfaced by throwing it, so this getter either throws or returns null.
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		/// <summary>
		/// Return the being-assigned non-semantic value.
		/// </summary>
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		/// <summary>
		/// Set/reset the suppression of change notifications
		/// </summary>
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		/// <summary>
		/// The event indicating that the instance value may have changed (without generating new incorrect results).
		/// It is actually the underlying NotifyingValue's decision when and whether to generate notifications.
		/// </summary>
		public event ControlNotification Notify;
		#endregion
	}
	#endregion
	#region Column Dataflow Handlers
	//	Note that there is no ColumnValue since we have no way to get all the rows of a ListFacet or ListColumn back.
	/// <summary>
	/// This class is a wrapper around a IListColumn to make it behave as a Sink.
	/// </summary>
	public class ColumnSink : Sink {
		/// <summary>
		/// Save away the given column for the SetValue function to use.
		/// </summary>
		/// <param name="col">The column.</param>
		public ColumnSink(IListColumn col) {
			pColumn = col;
		}
		#region Implementation details
		/// <summary>
		/// Assert the value 'v' with respect to the associated Column.
		/// </summary>
		/// <param name="v">The value to assign to the Column.</param>
		public void SetValue(object v) {
			pColumn.SetValue(v);
		}
		/// <summary>
		/// Return the TypeInfo used to type-check the column values.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pColumn.TypeInfo;
			}
		}
		/// <summary>
		/// The column currently selected with this instance.
		/// </summary>
		protected IListColumn pColumn;
		#endregion
	}
	#endregion
	/// <summary>
	/// This class is a controller for an IControlFacet. It knows how to generate list contents
	/// from its creator's knowledge of the data.
	/// </summary>
	public class ControlFiller : IControlFiller {
		/// <summary>
		/// Construct a ControlFiller to manage (list) the 'control' and control the position of the 'data'.
		/// </summary>
		/// <param name="control">The control to be kept in sync</param>
		/// <param name="data">The data to be moved</param>
		public ControlFiller(IFilledControl control, Positioner data) {
			Control = control;
			Data = data;
			Data.Changed += Data_Changed;
			Channel = new ChannelGroup();
		}
		#region IControlFiller Members
		/// <summary>
		/// Designate a new 'strange' record that the filler will keep at the front of the list.
		/// </summary>
		/// <param name="extraRecordId">The Id value that newly arriving rows will be compared to.</param>
		public void UseExtraRecord(object extraRecordId) {
			ExtraRecordId = extraRecordId;
			ExtraRecordValues = new System.Collections.ArrayList();
			ExtraRecordTargets = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Add the mapping of the given source to the sink to the output field operations whenever the dataflow manager
		/// moves to a new Position in 'data'.
		/// </summary>
		/// <param name="target">The destination of the data.</param>
		/// <param name="source">The source of the data.</param>
		public void AddField(Sink target, Source source) {
			Channel.Add(new CopyChannel(source, target));
		}
		/// <summary>
		/// Add the mapping of a constant value to a sink to the output field operations whenever the dataflow manager
		/// moves to the Position key in 'data' equal to the referenceValue specified with UseExtraRecord
		/// </summary>
		/// <param name="target"></param>
		/// <param name="source"></param>
		/// <param name="extraRecordValue"></param>
		/// <remarks>This is designed to produce a 'constant' row for lists that allow selecting an outside 'reference' value</remarks>
		public void AddField(Sink target, Source source, object extraRecordValue) {
			Channel.Add(new CopyChannel(source, target));
			ExtraRecordValues.Add(extraRecordValue);
			ExtraRecordTargets.Add(target);
		}
		/// <summary>
		/// Inform the ControlFiller whether it should be binding to values (typically because this control is being monitored)
		/// </summary>
		public bool Enabled {
			// Leaving Enabled marks the filler DisabledClean; re-enabling from DisabledDirty or
			// DisabledInitial rebuilds the whole list, but re-enabling from DisabledClean does
			// nothing because nothing changed meanwhile.
			set {
				switch (pFillStatus) {
				case FillStatus.Enabled:
					if (!value)
						pFillStatus = FillStatus.DisabledClean;
					break;
				case FillStatus.DisabledClean:
					if (value)
						pFillStatus = FillStatus.Enabled;
					break;
				case FillStatus.DisabledDirty:
				case FillStatus.DisabledInitial:
					if (value) {
						pFillStatus = FillStatus.Enabled;
						FillFromScratch();
					}
					break;
				}
			}
		}
		#endregion
		/// <summary>
		/// Tell the control to begin a batch of update operations that should be displayed as a single change.
		/// </summary>
		public void BeginBatchUpdate() {
			Control.BeginBatchUpdate();
		}
		/// <summary>
		/// Tell the control to end the batch of update operations.
		/// </summary>
		public void EndBatchUpdate() {
			Control.EndBatchUpdate();
		}
		void FillFromScratch() {
			switch (pFillStatus) {
			// A rebuild requested while DisabledClean only marks the list dirty, so the next
			// enable does the full fill.
			case FillStatus.DisabledClean:
				// No data has changed while disabled - nothing to do
				pFillStatus = FillStatus.DisabledDirty;
				return;
			case FillStatus.DisabledDirty:
			case FillStatus.DisabledInitial:
				// Ignore this while disabled, it will be caught when we are re-enabled
				return;
			case FillStatus.Enabled:
				break;
			}

			var fc = Control as IFilledDataControl;
			var s = false;
			if (fc != null)
				s = fc.SuspendValueMembershipCheck;
			BeginBatchUpdate();
			// The cursor is moved for every row to feed the channels, so its position is saved
			// here and restored in the finally block.
			Position currentPos = Data.CurrentPosition;
			try {
				if (fc != null)
					fc.SuspendValueMembershipCheck = true;

				// Every row already in the control starts out as a deletion candidate; rows still
				// present in the data are removed from this set, and whatever remains is deleted
				// at the end.
				Set<object> itemsToDelete = Control.Contents;
				if (ExtraRecordValues != null) {
					// The extra record is appended before the data rows, and its constant values
					// are pushed straight to their targets instead of through the channels.
					Control.Append(ExtraRecordId);	//	Add a new row at the beginning of the list with the ExtraRecordId provided
					itemsToDelete.Remove(ExtraRecordId);
					int i = ExtraRecordValues.Count;
					while (--i >= 0) {
						//	Send the value of the new row. We are setting the attributes of the columns here.
						((Sink)ExtraRecordTargets[i]).SetValue(ExtraRecordValues[i]);
					}
				}
				object prevId = null;
				// The start position is a sentinel, so the loop begins at its Next and stops at
				// the end sentinel.
				for (Position pos = Data.StartPosition; !(pos = pos.Next).IsEnd; ) {
					Data.CurrentPosition = pos;
					// The first data row is placed with Insert and each later one is appended
					// after the previous id, which keeps the data order after the extra record.
					if (prevId == null)
						Control.Insert(pos.Id);
					else
						Control.Append(pos.Id, prevId);
					prevId = pos.Id;
					itemsToDelete.Remove(pos.Id);
					// The transfer runs after the row is placed, while the cursor is on that row,
					// so column values go to the row just added.
					Channel.Transfer();
				}
				foreach (var i in itemsToDelete) {
					Control.Remove(i);
				}
			}
			finally {
				EndBatchUpdate();
				if (fc != null)
					fc.SuspendValueMembershipCheck = s;
				Data.CurrentPosition = currentPos;
			}
		}
		private enum FillStatus {
			Enabled,
			DisabledClean,
			DisabledDirty,
			DisabledInitial
		}
		private void Data_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
			switch (pFillStatus) {
			case FillStatus.DisabledClean:
				// No data has changed while disabled - nothing to do
				pFillStatus = FillStatus.DisabledDirty;
				return;
			case FillStatus.DisabledDirty:
			case FillStatus.DisabledInitial:
				// Ignore this event while disabled, it will be caught when we are re-enabled
				return;
			}
			switch (whatHappened) {
			case DataChangedEvent.Added: {
					Position savedPosition = Data.CurrentPosition;
					try {
						Data.CurrentPosition = positionOfAffectedRecord;
						// An Id of null on the next position is taken to mean the new record is
						// last, so it is appended instead of inserted before a successor.
						object nextId = positionOfAffectedRecord.Next.Id;
						//	We have to ask if the position is end because someone might do an insert while at the end.
						if (nextId != null)
							Control.Insert(positionOfAffectedRecord.Id, nextId);
						else
							Control.Append(positionOfAffectedRecord.Id);

						//	Run channel after insertion to produce expected 'change' notifications
						Channel.Transfer();
					}
					finally {
						Data.CurrentPosition = savedPosition;
					}
					break;
				}
			case DataChangedEvent.Moved:
			case DataChangedEvent.MovedAndChanged: {
					var savedPosition = Data.CurrentPosition;
					try {
						Data.CurrentPosition = positionOfAffectedRecord;
						var nextId = positionOfAffectedRecord.Next.Id;
						//	We have to ask if the position is end because someone might do an insert while at the end.
						if (nextId != null)
							Control.Insert(positionOfAffectedRecord.Id, nextId);
						else
							Control.Append(positionOfAffectedRecord.Id);
						// A moved row is only placed; its column values are transferred only when
						// it has changed as well.
						if (whatHappened == DataChangedEvent.MovedAndChanged)
							Channel.Transfer();
					}
					finally {
						Data.CurrentPosition = savedPosition;
					}
					break;
				}
			case DataChangedEvent.Changed:
				// Don't Remove and Re-Add here since that can change the head of the list (or the row selected in mulrow listbox views) in weird ways
				{
					Position savedPosition = Data.CurrentPosition;
					try {
						Data.CurrentPosition = positionOfAffectedRecord;
						Control.Update(positionOfAffectedRecord.Id);
						//	Run channel after update to produce expected 'change' notifications
						Channel.Transfer();
					}
					finally {
						Data.CurrentPosition = savedPosition;
					}
					break;
				}
			case DataChangedEvent.Deleted:
				// The row is removed by id without moving the cursor, since no column values need
				// to be sent.
				Control.Remove(positionOfAffectedRecord.Id);
				break;
			case DataChangedEvent.Reset:
				FillFromScratch();
				break;
			}
		}
		private IFilledControl Control; /// The control we are managing.
		private Positioner Data;		/// The list that governs the control's contents.
		private ChannelGroup Channel;	/// The channel for transferring values.
		private System.Collections.ArrayList ExtraRecordValues; /// see AddField.
		private  System.Collections.ArrayList ExtraRecordTargets;	/// see AddField.
		private object ExtraRecordId;   /// The value of the ExtraRecord to be added at first record 
		private FillStatus pFillStatus = FillStatus.DisabledInitial;	/// Track a odd enough state machine to note the need to define FillStatus as a type.
	}
	/// <summary>
	/// This class is like a ControlFiller, except it implements a tree list control.
	/// </summary>
	public class DataTreeViewManager : TreeViewManager, IControlFiller {
		/// <summary>
		/// Construct a DataTreeViewManager to manage (list) the 'control' and control the position of the 'data'.
		/// </summary>
		/// <param name="uiFactory">The factory used to create UI components of the appropriate style for the recordlist's components</param>
		/// <param name="control">The control to be kept in sync.</param>
		/// <param name="data">The Data to be displayed.</param>
		/// <param name="parentIdSource">The Source that contains the ID of the tree list Node that contains the current Data row.</param>
		public DataTreeViewManager(UIFactory uiFactory, ITreeStructuredListComboControl control, Positioner data, Source parentIdSource)
			: base(uiFactory, control) {
			BasisData = data;
			// The tree is filled from a view of the data sorted by parent id, so each node's
			// children form one contiguous run found with PositionOfFirstGreaterOrEqual.
			Data = new SortingPositioner(data, new KeyProviderFromSources(parentIdSource));
			ParentIdSource = parentIdSource;
			Data.Changed += Data_Changed;
			Channel = new ChannelGroup();
			control.AddContextMenuCommands += delegate (IMenuItemContainer menuItems) {
				var expandNewEntries = UIFactory.CreateBoolCheckMenuItem(KB.K("Expand New Entries"), new SettableDisablerProperties(KB.K("Expand any entries newly appearing in the list")), UIKeys.None);
				expandNewEntries.IndicateSavedSetting();
				expandNewEntries.Value = InitialTreeViewIsExpanded;
				expandNewEntries.Notify += delegate () {
					InitialTreeViewIsExpanded = ((bool)expandNewEntries.Value);
				};
				menuItems.Add(expandNewEntries);
			};
			// The Id type of the data is handed to the base class for its id dictionary.
			UseDistinctListIdDictionary(data.IdType);
		}

		#region IControlFiller Members
		/// <summary>
		/// Designate a new 'strange' record that the filler will keep at the front of the list.
		/// </summary>
		/// <param name="extraRecordId">The Id value that newly arriving rows will be compared to.</param>
		public void UseExtraRecord(object extraRecordId) {
			ExtraRecordId = extraRecordId;
			ExtraRecordValues = new System.Collections.Generic.List<object>();
			ExtraRecordTargets = new System.Collections.Generic.List<Sink>();
		}
		/// <summary>
		/// Add the mapping of the given source to the sink to the output field operations whenever the dataflow manager
		/// moves to a new Position in 'data'.
		/// </summary>
		/// <param name="target">The destination of the data.</param>
		/// <param name="source">The source of the data.</param>
		public void AddField(Sink target, Source source) {
			Channel.Add(new CopyChannel(source, target));
		}
		/// <summary>
		/// Add the mapping of a constant value to a sink to the output field operations whenever the dataflow manager
		/// moves to the Position key in 'data' equal to the referenceValue specified with UseExtraRecord
		/// </summary>
		/// <param name="target"></param>
		/// <param name="source"></param>
		/// <param name="extraRecordValue"></param>
		/// <remarks>This is designed to produce a 'constant' row for lists that allow selecting an outside 'reference' value</remarks>
		public void AddField(Sink target, Source source, object extraRecordValue) {
			Channel.Add(new CopyChannel(source, target));
			ExtraRecordValues.Add(extraRecordValue);
			ExtraRecordTargets.Add(target);
		}
		/// <summary>
		/// Inform the ControlFiller whether it should be binding to values (typically because this control is being monitored)
		/// </summary>
		public bool Enabled {
			set {
				switch (pFillStatus) {
				case FillStatus.Enabled:
					if (!value)
						pFillStatus = FillStatus.DisabledClean;
					break;
				case FillStatus.DisabledClean:
					if (value)
						pFillStatus = FillStatus.Enabled;
					break;
				case FillStatus.DisabledDirty:
				case FillStatus.DisabledInitial:
					if (value) {
						pFillStatus = FillStatus.Enabled;
						FillFromScratch();
					}
					break;
				}
			}
		}
		#endregion
		/// <summary>
		/// Tell the control to begin a batch of update operations that should be displayed as a single change.
		/// </summary>
		public void BeginBatchUpdate() {
			ManagedControl.BeginBatchUpdate();
		}
		/// <summary>
		/// Tell the control to end the batch of update operations.
		/// </summary>
		public void EndBatchUpdate() {
			ManagedControl.EndBatchUpdate();
		}
		void FillFromScratch() {
			switch (pFillStatus) {
			case FillStatus.DisabledClean:
				// No data has changed while disabled - nothing to do
				pFillStatus = FillStatus.DisabledDirty;
				return;
			case FillStatus.DisabledDirty:
			case FillStatus.DisabledInitial:
				// Ignore this while disabled, it will be caught when we are re-enabled
				return;
			case FillStatus.Enabled:
				break;
			}
			bool s = ManagedControl.SuspendValueMembershipCheck;
			// The cursor is saved and restored through BasisData, because Data is layered over it.
			Position currentPos = BasisData.CurrentPosition;
			try {
				BeginBatchUpdate();
				ManagedControl.SuspendValueMembershipCheck = true;
				Set<TreeViewManager.Node> deletionCandidates = new Set<TreeViewManager.Node>();
				int firstPos = 0;
				if (ExtraRecordValues != null) {
					// With an extra record the data children start at index 1, so the extra node
					// keeps slot 0 under the root.
					firstPos = 1;
					if (NodeFromListId(ExtraRecordId) == null)
						RootNode.Add(new Node(ExtraRecordId));
				}
				// Root-level records are those whose parent id is null.
				RefillChildren(Data.StartPosition.Next, RootNode, firstPos, null, deletionCandidates);
				foreach (var n in deletionCandidates) {
					// Stale nodes are removed only after the walk, so RefillChildren can still
					// find and move existing nodes while it runs.
					n.Parent.RemoveAt(n.Index);
				}
			}
			finally {
				EndBatchUpdate();
				ManagedControl.SuspendValueMembershipCheck = s;
				BasisData.CurrentPosition = currentPos;
			}
		}

		void FillChildren(Position positionOfCurrentChild, TreeViewManager.Node container, object desiredParentId) {
			for (; !positionOfCurrentChild.IsEnd; positionOfCurrentChild = positionOfCurrentChild.Next) {
				Data.CurrentPosition = positionOfCurrentChild;
				// Children are contiguous in the sorted view, so the first row with a different
				// parent id ends this node's children.
				if (!ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), desiredParentId))
					break;	// End of Current Children - no more to add
				Node n = new Node(positionOfCurrentChild.Id);
				n.Expanded = InitialTreeViewIsExpanded;
				container.Add(n);
				// Nodes are added depth-first, so each node's subtree is complete before its next
				// sibling is added.
				FillChildren(Data.PositionOfFirstGreaterOrEqual(n.Id), n, n.Id);
			}
		}
		void RefillChildren(Position positionOfCurrentChild, TreeViewManager.Node container, int position, object desiredParentId, Set<TreeViewManager.Node> deletionCandidates) {
			for (; ; positionOfCurrentChild = positionOfCurrentChild.Next) {
				// Refill all our current children
				if (positionOfCurrentChild.IsEnd)
					break;	// End of current Data
				Data.CurrentPosition = positionOfCurrentChild;
				// A row whose parent id differs from desiredParentId ends this container's run of
				// children.
				if (ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), desiredParentId)) {
					// We currently are looking at a Node that should be a child
					Node n = (Node)NodeFromListId(positionOfCurrentChild.Id);
					if (n != null) {
						// Already have it in the tree, perhaps it just needs moving. We would have been deleted if missing from the source Position set
						deletionCandidates.Remove(n);
						// Only a node already at the right parent and index is updated in place;
						// the transfer runs only when Update reports a change.
						if (!object.ReferenceEquals(n.Parent, container) || n.Index != position) {
							// Move to the correct location
							container.Insert(position, n);
						}
						else if (n.ShouldBeVisible) {
							// Get the attributes right
							if (n.CallUpdate())
								Channel.Transfer();
						}
					}
					else {
						// New, just add it in
						n = new Node(positionOfCurrentChild.Id);
						n.Expanded = InitialTreeViewIsExpanded;
						container.Insert(position, n);
					}
					// Work the processing down one level now that we've handled 'current' position's add/move and the corresponding Data records are identified for
					//	any children of 'current' position
					RefillChildren(Data.PositionOfFirstGreaterOrEqual(n.Id), n, 0, n.Id, deletionCandidates);
				}
				else
					break;	// This Node does not belong in 'container' - must be for some other parent
				++position;	// Next child position for 'container'
			}
			// Children still left past the last matched index were not in the data for this
			// parent, so they are marked for deletion.
			for (; position < container.Count; ++position) {
				// Mark all our remaining children to be deleted
				deletionCandidates.Add(container[position]);
			}
		}
		void ResiteNode(Node node, TreeViewManager.Node parentNode, object parentId) {
			// A null parent node with a non-null parent id means the parent is not in the tree, so
			// this node is dropped rather than placed at the root.
			if (parentNode == null) {
				// Update the node but do not place it in the tree
				if (parentId != null) {
					// Means that the parent we are trying to add to doesn't exist in Data, so remove our node too since its parent is being excluded
					if (node.Parent != null)
						node.Parent.Remove(node);
					return;
				}
				parentNode = RootNode;
			}
			var fc = node.AssignedControl;
			// If the check is already suspended, the control is cleared here so the finally block
			// leaves the setting as it found it.
			if (fc != null && fc.SuspendValueMembershipCheck)
				fc = null;
			try {
				if (fc != null)
					fc.SuspendValueMembershipCheck = true;
				if (node.Parent != null)
					node.Parent.Remove(node);
				// Stepping back one row shows whether the previous row in sorted order shares the
				// parent; if so, the node goes right after that sibling, otherwise it becomes
				// child 0.
				Data.CurrentPosition = Data.CurrentPosition.Previous;
				int newIndex;
				if (Data.CurrentPosition.IsStart || !ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), parentId))
					newIndex = 0;	// This is the first child - insert it there
				else {
					// It's not the first child that matches its parent, so it goes after
					newIndex = parentNode.IndexOf(NodeFromListId(Data.CurrentPosition.Id)) + 1;
				}
				// The cursor is stepped back to the affected row so the caller still sees it as
				// current.
				Data.CurrentPosition = Data.CurrentPosition.Next;
				parentNode.Insert(newIndex, node);
			}
			finally {
				if (fc != null)
					fc.SuspendValueMembershipCheck = false;
			}
		}
		void AddIfNotOrphaned(object parentId, Node parentNode, object idOfAffectedRecord) {
			// A record whose parent id is set but whose parent node is missing is skipped as an
			// orphan.
			if (parentNode != null || parentId == null) {
				Node n = new Node(idOfAffectedRecord);
				n.Expanded = InitialTreeViewIsExpanded;
				ResiteNode(n, parentNode, parentId);
				FillChildren(Data.PositionOfFirstGreaterOrEqual(n.Id), n, n.Id);
			}
		}

		class Node : TreeViewManager.Node {
			internal readonly object Id;
			internal Node(object id) {
				Id = id;
			}
			/// <summary>
			/// Move the record this DisplayNode represented to the FIS related to the current FdoList.
			/// i.e., this Node has become the selected node in the list.
			/// </summary>
			/// <requires name="Manager" notnull="true"/>
			protected override void OnTransferNode() {
				base.OnTransferNode();
				((DataTreeViewManager)Manager).TransferDataPreservingPosition(Id);
			}
			/// <summary>
			/// Property which returns the listkey (if any) corresponding to this list item
			/// </summary>
			protected override object ListId {
				get { return Id; }
			}
			internal bool CallUpdate() {
				return Update();
			}
		}
		private enum FillStatus {
			Enabled,
			DisabledClean,
			DisabledDirty,
			DisabledInitial
		}
		private void Data_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
			switch (pFillStatus) {
			case FillStatus.DisabledClean:
				// No data has changed while disabled - nothing to do
				pFillStatus = FillStatus.DisabledDirty;
				return;
			case FillStatus.DisabledDirty:
			case FillStatus.DisabledInitial:
				// Ignore this event while disabled, it will be caught when we are re-enabled
				return;
			}

			object newParentId = null, idOfAffectedRecord = null;
			Position savedPosition = BasisData.CurrentPosition;
			try {
				// Reset carries no single record, so the parent id stays null and only the
				// full refill runs.
				if (whatHappened != DataChangedEvent.Reset) {
					Data.CurrentPosition = positionOfAffectedRecord;
					newParentId = ParentIdSource.GetValue();
					idOfAffectedRecord = positionOfAffectedRecord.Id;
				}
				// A null parent id looks up null, which gives the root-level case used by
				// ResiteNode and AddIfNotOrphaned.
				Node targetParentNode = (Node)NodeFromListId(newParentId);
				switch (whatHappened) {
				case DataChangedEvent.Added:
					AddIfNotOrphaned(newParentId, targetParentNode, idOfAffectedRecord);
					break;
				case DataChangedEvent.Moved:
				case DataChangedEvent.MovedAndChanged: {
						Node affectedNode = (Node)NodeFromListId(idOfAffectedRecord);
						if (affectedNode == null)
							AddIfNotOrphaned(newParentId, targetParentNode, idOfAffectedRecord);	// Add it someplace proper
						else {
							// Put it wherever it belongs.
							ResiteNode(affectedNode, targetParentNode, newParentId);
						}
						break;
					}
				case DataChangedEvent.Changed: {
						Node affectedNode = (Node)NodeFromListId(idOfAffectedRecord);
						if (affectedNode == null)
							AddIfNotOrphaned(newParentId, targetParentNode, idOfAffectedRecord);	// It is not yet in the list
						else {
							// A node whose parent changed is moved; otherwise it is refreshed in
							// place.
							if (!object.ReferenceEquals(affectedNode.Parent, targetParentNode))
								ResiteNode(affectedNode, targetParentNode, newParentId);
							else if (affectedNode.ShouldBeVisible) {
								// The node may have changed IDs..
								if (affectedNode.CallUpdate())
									Channel.Transfer();
							}
						}
						break;
					}
				case DataChangedEvent.Deleted: {
						Node affectedNode = (Node)NodeFromListId(idOfAffectedRecord);
						if (affectedNode != null)
							affectedNode.Parent.Remove(affectedNode);
						break;
					}
				case DataChangedEvent.Reset:
					FillFromScratch();
					break;
				}
			}
			finally {
				BasisData.CurrentPosition = savedPosition;
			}
		}

		// Transfer the data from our storage to the backing store using ourselves as the Positioner to edit (leaving the Position we were called with
		// unchanged upon return).
		void TransferDataPreservingPosition(object recordId) {
			// The extra record is not in the data, so its constant values are sent to the targets
			// directly instead of through the channels.
			if (recordId == ExtraRecordId) {
				// Ugly hack - this is not yet generalized and assumes it's a row we added ourselves.
				int i = ExtraRecordValues.Count;
				while (--i >= 0) {
					//	Send the value of the new row. We are setting the attributes of the columns here.
					ExtraRecordTargets[i].SetValue(ExtraRecordValues[i]);
				}
				return;
			}
			Position savedPosition = BasisData.CurrentPosition;
			try {
				Data.CurrentPosition = Data.PositionOfId(recordId);
				Channel.Transfer();
			}
			finally {
				BasisData.CurrentPosition = savedPosition;
			}
		}
		/// <summary>
		/// Implements the IListIterator for TreeView-based IListComboControl classes
		/// </summary>
		/// <param name="id"></param>
		/// <param name="current"></param>
		/// <returns></returns>
		public bool InitializeIterator(object id, out object current) {
			current = NodeFromListId(id);
			return current != null;
		}
		/// <summary>
		/// Implements the IListIterator for TreeView-based IListComboControl classes
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
		public bool Iterate(ref object current) {
			// A null current starts the iteration at the first root child.
			TreeViewManager.Node n = (TreeViewManager.Node)current;
			if (n == null) {
				// An empty tree ends both the forward and reverse iteration at once.
				if (RootNode.Count == 0)
					return false;
				n = RootNode.First;
			}
			else {
				if (n.Count > 0)
					n = n.First;
				else {
					//	We've hit the last child of our current parent. We now need to know when to stop advancing and when to
					//	climb out of the list of children and back up to the next parent's children.
					for (; ; ) {
						// Get our parent and the index of this child
						var myParent = n.Parent;
						int myIndex = myParent.IndexOf(n) + 1;
						if (myParent.Count > myIndex) {
							// We have another child to the right of us, use that off the current parent's children
							n = myParent[myIndex];
							break;
						}
						else {
							//	We're also the last child of our parent, keep doing this until we find a parent with a 'next' child
							if (myParent == RootNode) {
								current = null;
								return false;
							}
							n = myParent;
						}
					}
				}
			}
			current = n;
			// Each step moves the data cursor to the returned node's record, so callers can read
			// its values through the sources.
			Data.CurrentPosition = Data.PositionOfId(((Node)n).Id);
			return true;
		}
		/// <summary>
		/// Implements the IListIterator for TreeView-based IListComboControl classes
		/// </summary>
		/// <param name="current"></param>
		/// <returns></returns>
		public bool IterateReverse(ref object current) {
			TreeViewManager.Node n = (TreeViewManager.Node)current;
			if (n == null) {
				if (RootNode.Count == 0)
					return false;
				// Reverse iteration starts at the deepest last descendant, the final node of the
				// pre-order walk.
				n = RootNode.Last;
				while (n.Count > 0)
					n = n.Last;
			}
			else {
				TreeViewManager.Node parent = n.Parent;
				if (parent.IndexOf(n) > 0) {
					n = parent[parent.IndexOf(n) - 1];
					while (n.Count > 0)
						n = n.Last;
				}
				else {
					if (parent == RootNode) {
						current = null;
						return false;
					}
					// After the first child of a parent, the parent itself comes next in reverse
					// pre-order.
					n = parent;
				}
			}
			current = n;
			Data.CurrentPosition = Data.PositionOfId(((Node)n).Id);
			return true;
		}

		SortingPositioner Data;
		readonly Positioner BasisData;
		ChannelGroup Channel;
		Source ParentIdSource;
		FillStatus pFillStatus = FillStatus.DisabledInitial;
		System.Collections.Generic.List<object> ExtraRecordValues;
		System.Collections.Generic.List<Sink> ExtraRecordTargets;
		object ExtraRecordId;
	}
}
