/*
 * Builds a Windows browser control that lists the records of a table, optionally with a record
 * detail panel, command buttons, a search form and a user-defined filter. Each factory method
 * passes a layout and a set of command choices to the protected constructor, which creates the
 * BrowseLogic, picks a list creation handler (a display-only one when browsing is not permitted)
 * and wraps it in the BrowseListHandler held in cq. Setup then runs lazily in levels through
 * NeedSetupLevel: filters, then commands, then the controls, and the list control itself is
 * created by the first column AddListColumn adds. When the logic raises GoingOutOfDate the control
 * drops to NoSync and schedules an idle callback, and OnIdleHandler refreshes every browser in the
 * form before applying pending selections. The search condition and the user filter are kept as
 * SqlExpressions and turned into client-side expressions that are evaluated per row or installed
 * as the logic's client filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// A class to define and create View UI Contols that browse records in a Table using one of several browsers.
	/// </summary>
	public class BrowseControl : CommonControl, IBrowseUI, UISavedSetting {
		/// <summary>
		/// Is available to callers to accumulate an identifier for what we have currently loaded in the control (so we can later compare it to freshly retrieved info)
		/// </summary>
		public class BrowseControlState {
			/// <summary>
			/// The protected constructor stops callers from creating states themselves; they can
			/// only hold the object GetState returns and hand it back to SetState.
			/// </summary>
			protected BrowseControlState() { }
		}
		/// <summary>
		/// Can be used by a caller as long as we don't even break the encapsulation of the Schema, just store and return references to the things contained therein.
		/// </summary>
		private class BrowseControlStateImplementation : BrowseControlState {
			/// <summary>
			/// The state keeps a reference to the whole source control rather than copying its
			/// values, so SetState reads the source control's list handler and filter checkboxes as
			/// they are when SetState runs, not as they were when GetState was called.
			/// </summary>
			public BrowseControlStateImplementation(BrowseControl be) {
				Browser = be;
			}
			public readonly BrowseControl Browser;
		}
		/// <summary>
		/// Obtain module-specific state info from the browser contents that must be saved if the containing window goes inactive/hidden.
		/// </summary>
		/// <returns></returns>
		public BrowseControlState GetState() {
			// The returned handle is bound to this control; passing it to SetState of another
			// BrowseControl copies this control's selection and filter-enabler checkbox values
			// into that one.
			return new BrowseControlStateImplementation(this);
		}
		/// <summary>
		/// Install the module-specific state that was valid at the point an upper-layer code called GetState.
		/// </summary>
		/// <param name="state"></param>
		public void SetState(BrowseControlState state) {
			// We expect to be able to downcast to our private type BrowseControlStateImplementation
			var o = (BrowseControlStateImplementation)state;
			// The state we have to install includes some of the state of its list
			cq.SetStateFrom(o.Browser.cq);
			// Filter-enabler checkboxes exist only when CreateUserFilterEnablerControl ran on a
			// layout with a panel, so either side may have none; in that case only the list state
			// is copied. A state that did not come from GetState fails the cast above with an
			// InvalidCastException.
			if (o.Browser.UserFilterEnablerControls != null && UserFilterEnablerControls != null) {
				// Checkboxes are matched by their Key; the dictionary uses a reference-equality
				// comparer, so a key matches only if both controls were given the same Key object.
				// Keys the target lacks are skipped.
				foreach (var kvp in o.Browser.UserFilterEnablerControls) {
					IDataControl c;
					if (UserFilterEnablerControls.TryGetValue(kvp.Key, out c))
						c.Value = kvp.Value.Value;
				}
			}
		}
		/// <summary>
		/// NeedSetupLevel compares these values with &lt; and &gt;=, so the stages must stay
		/// declared in ascending order of completion.
		/// </summary>
		private enum SetupLevels {
			Ctor = 0,       // Start point. Nothing constructed.
			Filters = 1,    // Filters constructed
			Commands = 2,   // Commands are created
			Complete = 3    // All determinable controls are created
		}
		/// <summary>
		/// Starts at Ctor (the default enum value 0), meaning no filters, commands or controls have
		/// been created yet.
		/// </summary>
		private SetupLevels SetupLevel;

		/// <summary>
		/// Runs every remaining stage, so after this call filters, commands and all control content
		/// exist.
		/// </summary>
		public void ForceCompleteSetup() {
			// Force all needed preparation to create a complete control.
			NeedSetupLevel(SetupLevels.Complete, SetupLevels.Complete);
		}
		/// <summary>
		/// Asks only for the Commands level: filters and commands are created if missing, but the
		/// controls are not built. The context menu panel uses the same call before it lists
		/// operations.
		/// </summary>
		public void ForceCommandCreation() {
			// Force the preparation needed to have the commands created.
			NeedSetupLevel(SetupLevels.Commands, SetupLevels.Complete);
		}
		/// <summary>
		/// Runs each stage that is not yet done, in order, and stops as soon as SetupLevel reaches
		/// minLevel. Example: from Ctor with minLevel Commands it runs CreateFilters (level 1 &lt;
		/// 2, continue) then CreateCommands (level 2 &gt;= 2, return), leaving CreateControlContent
		/// for a later call.
		/// </summary>
		private void NeedSetupLevel(SetupLevels minLevel, SetupLevels maxLevel) {
			// A level already reached is never set up again, so each Create step runs at most once
			// per control.
			if (SetupLevel >= minLevel)
				return;
			SetupLevels newSetupLevel;
			// CopyFiltersFromExistingBrowser sets the level to Filters itself, which makes this
			// block skip CreateFilters and keep the copied filters.
			if (SetupLevel < SetupLevels.Filters) {
				// Create any Tbl-specific filters specified in the Tbl for use in this browser.
				CreateFilters();
				if ((newSetupLevel = this.SetupLevel = SetupLevels.Filters) >= minLevel)
					return;

			}
			if (SetupLevel < SetupLevels.Commands) {
				// Create commands that we want on toolbars/menus/etc regardless of UI contents.
				CreateCommands();
				if ((newSetupLevel = this.SetupLevel = SetupLevels.Commands) >= minLevel)
					return;
			}
			// CreateControlContent is the last stage; it can create the list, which in turn calls
			// CreateListRelatedCommands, so it relies on the commands stage having run first.
			if (SetupLevel < SetupLevels.Complete) {
				// Create the UI controls. This includes any UI controls implied by the layouts.
				CreateControlContent();
				this.SetupLevel = SetupLevels.Complete;
				return;
			}
		}

		/// <summary>
		/// Return a handler that creates a list based on the type of browse list to create.
		/// </summary>
		/// <param name="tbl"></param>
		/// <returns></returns>
		private static BaseListCreationHandler CreateListHandler(Tbl tbl) {
			// BTbl.Find may return null, in which case the default list handler is used.
			var bTbl = BTbl.Find(tbl);
			// The list's elements are record ids: the effective type of the schema's internal id
			// column, or the non-null universe when the table has no schema.
			var elementType = tbl.Schema == null ? NullTypeInfo.NonNullUniverse : tbl.Schema.InternalIdColumn.EffectiveType;
			// A BTbl that supplies a custom list creator gets a CustomListListCreationHandler; its
			// CustomListCreator is read twice, once to test and once to pass on.
			if (bTbl != null && BTbl.CustomListCreator(bTbl) != null) {
				return new CustomListListCreationHandler(elementType, BTbl.CustomListCreator(bTbl));
			} else {
				// The default is to use a multiple-selection list
				return new MultipleSelectionListListCreationHandler(new SetTypeInfo(false, elementType, 1, null));
			}
		}
		/// <summary>
		/// Lets each factory method choose which BrowseListHandler subclass wraps the list creation
		/// handler; the constructor invokes it once, after the logic object exists, to fill cq.
		/// </summary>
		protected delegate BrowseListHandler ListHandlerCreator(BrowseControl owner, BaseListCreationHandler creationHandler);

		/// <summary>
		/// Construct, as a normal user control, a standard browser tailored for the schema.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="tbl"></param>
		/// <param name="settingsContainer">An existing outer Settings.Container used as the "parent" for the inner Container constructed for this browser</param>
		/// <param name="db"></param>
		/// Note that the caller must associate the result with a Form for any of the Commands to make sense.
		/// <param name="callEditorsModally">If true then when this browser invokes an editor (from one of its commands) then that editor
		/// will be shown modally, if false then the editor will be shown non-modally.</param>
		public static BrowseControl NewBrowser(
			UIFactory uiFactory,
			Tbl tbl,
			Settings.Container settingsContainer,
			XAFClient db,
			bool callEditorsModally = true,
			IDisablerProperties enabler = null
			) {
			// Full browser: no DB custody, no command export target, forced columns kept, and
			// local, print and delete commands wanted, with the detail panel below the list and
			// permanent command buttons.
			return new BrowseControl(uiFactory, tbl, settingsContainer, db, false, CreateListHandler(tbl), (owner, creationHandler) => new BrowseListHandler(owner, creationHandler), OverallLayouts.PanelBelowListWithPermanentCommandButtons, null, false, true, true, true, enabler, null/*changeEnabler*/, callEditorsModally);
		}
		/// <summary>
		/// Construct a Browsette control tailored for the schema for browsing, selecting, updating, and deleting records
		/// of that schema's type.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="tbl"></param>
		/// <param name="settingsContainer">An existing outer Settings.Container used as the "parent" for the inner Container constructed for this browser</param>
		/// <param name="db"></param>
		/// <param name="takeDBCustody"></param>
		/// <param name="enabler"></param>
		/// <param name="exportTo"></param>
		/// <param name="callEditorsModally">If true then editors invoked through the browser's commands will be shown modally,
		/// if false then the editors will be shown non-modally</param>
		public static BrowseControl NewBrowserBrowsette(
			UIFactory uiFactory,
			Tbl tbl,
			Settings.Container settingsContainer,
			XAFClient db,
			bool takeDBCustody,
			IDisablerProperties enabler,
			BrowseLogic exportTo,
			bool callEditorsModally
			) {
			// Browsette for use inside another form: forced columns elided, print commands
			// dropped, command buttons hidden behind a toggle beside the list, and its New
			// commands exported to the given BrowseLogic when one is passed.
			return new BrowseControl(
					uiFactory,
					tbl,
					settingsContainer,
					db,
					takeDBCustody,
					CreateListHandler(tbl),
					(owner, creationHandler) => new BrowseListHandler(owner, creationHandler),
					OverallLayouts.PanelBesideListWithPopupCommandButtons,
					exportTo,
					true,
					true,
					false,
					true,
					enabler,
					null/*changeEnabler*/,
					callEditorsModally);
		}
		/// <summary>
		/// Construct an Editor Browsette to allow both browsing and editing of rows.
		/// Returns a control containing all the necessary contents to show itself as a browser or editor.
		/// </summary>
		/// <param name="uiFactory"></param>
		/// <param name="tbl"></param>
		/// <param name="settingsContainer">An existing outer Settings.Container used as the "parent" for the inner Container constructed for this browser</param>
		/// <param name="db"></param>
		/// <param name="takeDBCustody">Whether the created browser should handle end-of-database management of DB</param>
		/// <param name="enabler"></param>
		/// <param name="exportTo"></param>
		/// <returns></returns>
		public static BrowseControl NewEditorBrowsette(
			UIFactory uiFactory,
			Tbl tbl,
			Settings.Container settingsContainer,
			XAFClient db,
			bool takeDBCustody,
			IDisablerProperties enabler,
			EditLogic exportTo
			) {
			// Same as the browser browsette except the buttons are permanent, the commands are
			// exported to an EditLogic, and editors are always called modally.
			return new BrowseControl(
					uiFactory,
					tbl,
					settingsContainer,
					db,
					takeDBCustody,
					CreateListHandler(tbl),
					(owner, creationHandler) => new BrowseListHandler(owner, creationHandler),
					OverallLayouts.PanelBesideListWithPermanentCommandButtons,
					exportTo,
					true,
					true,
					false,
					true,
					enabler,
					null/*changeEnabler*/,
					true);
		}

		/// <summary>
		/// The order matters: plain fields are set first, then BrowseLogic.Create supplies
		/// LogicObject, and everything after reads BrowserLogic, TInfo or DB, which all come from
		/// that object.
		/// </summary>
		protected BrowseControl(
					UIFactory uiFactory,
					Tbl tbl,
					Settings.Container settingsContainer,
					XAFClient db,
					bool takeDBCustody,
					BaseListCreationHandler creationHandler,
					ListHandlerCreator listHandlerCreator,
					OverallLayouts overallLayout,
					CommonLogic commandExportTarget,
					bool elideForcedColumns,
					bool wantLocalCommands,
					bool wantPrintCommands,
					bool wantDeleteCommands,
					IDisablerProperties enabler = null, // Controls overall visibility.
					IDisablerProperties changeEnabler = null, // Controls whether command to update values is visible
									  // and possibly whether check boxes in browsers are active.
									  // Also whether creating a new entry is possible.
					bool callEditorsModally = true
				)
			: base(uiFactory, enabler) {
			ElideForcedColumns = elideForcedColumns;
			// String.Copy yields a separate string object for each control, so each browser has
			// its own identifier object for its idle callback even though the text is the same.
			ResyncCallbackIdentifier = String.Copy(GeneralKeyBuilder.I("Browser Refresh"));
			// New browsers show active records only; CreateFilters or
			// CopyFiltersFromExistingBrowser pushes this into
			// BrowserLogic.OnlyIncludeActiveRecords.
			pIsBrowsingActiveOnly = true;
			// Filled by AddListColumn with label-to-source pairs for columns that are not shown
			// but supply sort values for a shown column with the same label.
			HiddenSortableValues = new Dictionary<Key, Source>();
			WantLocalCommands = wantLocalCommands;
			WantPrintCommands = wantPrintCommands;
			WantDeleteCommands = wantDeleteCommands;
			OverallLayout = overallLayout;
			CommandExportTarget = commandExportTarget;
			ChangeEnabler = changeEnabler;

			// Editors launched from this browser are modal or modeless according to
			// callEditorsModally, and the standard New menu item is allowed in both cases.
			LogicObject = BrowseLogic.Create(
				this
				, db
				, takeDBCustody
				, tbl
				, settingsContainer
				, (callEditorsModally ? BrowseLogic.BrowseOptions.CallModalEditors : BrowseLogic.BrowseOptions.CallModelessEditors) | BrowseLogic.BrowseOptions.AllowStdMenuNew
				);
			// Without Browse permission the list is swapped for a display-only one, which keeps
			// the value type but does not create the search and filter commands.
			if (!TInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Browse).Enabled) {
				// We cannot browse the table, so use a display-only list instead.
				if (creationHandler.TypeInfo is SetTypeInfo) {
					creationHandler = new MultipleSelectionDisplayListCreationHandler((SetTypeInfo)creationHandler.TypeInfo);
				} else {
					creationHandler = new DisplayListCreationHandler(creationHandler.TypeInfo);
				}
			}
			// BrowseListHandler's constructor calls SetOwner, which reads BrowsePositioner, so cq
			// can only be created once LogicObject is assigned above.
			cq = listHandlerCreator(this, creationHandler);
			// A change of list selection does not act at once; it sets SelectFromControlPending
			// and OnIdleHandler pushes the selection into the logic later.
			cq.SelectionNotify += () => BrowseListSelectionChanged();
			// Both logic events end any refresh in progress and stop the logic keeping itself
			// current until the next idle cycle.
			BrowserLogic.GoingOutOfDate += BrowserLogic_GoingOutOfDate;
			BrowserLogic.ExceptionDuringRefresh += BrowserLogic_ExceptionDuringRefresh;
			// ScheduleResync does nothing for an out-of-date control unless it is both Visible and
			// Created, so both changes reschedule it.
			VisibleChanged += () => ScheduleResync();
			CreatedChanged += () => ScheduleResync();

			// Marks a sensible selection as pending and hooks the filter and deletion events that
			// renew it.
			SetupAutoSelection();
		}
		#region Event Handling
		/// <summary>
		/// If a refresh cycle is running (Updating), the state drops to NoSync, so OnIdleHandler
		/// does not mark the cycle UpToDate and its loop runs another cycle. If the list was
		/// UpToDate, GoOutOfSync disables it and schedules the callback. Already NoSync needs
		/// nothing.
		/// </summary>
		private void BrowserLogic_GoingOutOfDate(ref bool keepUpToDate) {
			switch (SynchronizationState) {
				case SynchronizationStates.Updating:
					SynchronizationState = SynchronizationStates.NoSync;
					break;
				case SynchronizationStates.UpToDate:
					// We need to schedule a callback, but we don't need to keep the logic in sync while we wait for it.
					GoOutOfSync();
					break;
				case SynchronizationStates.NoSync:
					break;
			}
			// Returning false tells the logic not to keep itself up to date; OnIdleHandler turns
			// that back on with KeepUpToDate(true).
			keepUpToDate = false;
		}
		/// <summary>
		/// Treated exactly like GoingOutOfDate: the interrupted cycle is not counted as complete
		/// and a resync is scheduled if the list had been up to date.
		/// </summary>
		private void BrowserLogic_ExceptionDuringRefresh(ref bool keepUpToDate) {
			switch (SynchronizationState) {
				case SynchronizationStates.Updating:
					SynchronizationState = SynchronizationStates.NoSync;
					break;
				case SynchronizationStates.UpToDate:
					GoOutOfSync();
					break;
				case SynchronizationStates.NoSync:
					break;
			}
			keepUpToDate = false;
		}
		#endregion
		/// <summary>
		/// The steps run in this order: mark NoSync, stop the list filler and suspend membership
		/// checks so stale rows cannot clear the selection, stop the logic from tracking changes,
		/// and then ask for an idle resync.
		/// </summary>
		private void GoOutOfSync() {
			SynchronizationState = SynchronizationStates.NoSync;
			cq.Synchronized = false;
			BrowserLogic.KeepUpToDate(false);
			ScheduleResync();
		}
		/// <summary>
		/// The idle callback re-enters the refresh only when there is something to do, which keeps
		/// hidden or not yet created browsers from refreshing.
		/// </summary>
		private void ScheduleResync() {
			// A resync is wanted when the control is out of date and on screen, or when a
			// selection from an editor save or from the list is waiting. The callback looks for
			// the form when it runs: a browser shown again is made visible as it leaves the
			// parking area, before it joins the form's pane.
			if ((SynchronizationState != SynchronizationStates.UpToDate && Visible && Created) || SelectFromEditorSavePending != null || SelectFromControlPending) {
					// One gotError flag is shared by every browser visited in this callback, so
					// after the first failure the remaining browsers skip their refresh.
					bool gotError = false;
					// The callback is keyed by ResyncCallbackIdentifier, the same object on every
					// call from this control.
					Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(ResyncCallbackIdentifier, delegate () {
						// The form may have closed or been disposed by the time the idle callback
						// runs, in which case nothing is refreshed.
						if (ContainingForm != null && !ContainingForm.IsDisposed) {
							// Resynchronize the browsers in the form, stopping at the first one that reports an error.
							ContainingForm.VisitChildren<BrowseControl>((bc) => { if (!gotError) bc.OnIdleHandler(ref gotError); });
						}
					});
				}
		}
		private readonly object ResyncCallbackIdentifier;
		private readonly bool ElideForcedColumns;
		private readonly bool WantLocalCommands;
		private readonly bool WantDeleteCommands;
		private readonly bool WantPrintCommands;
		/// <summary>
		/// Backing field for IsBrowsingActiveOnly; the constructor sets it to true.
		/// </summary>
		private bool pIsBrowsingActiveOnly;
		private Dictionary<Key, Source> HiddenSortableValues;
		/// <summary>
		/// Starts disabled; the SearchExpression setter enables it when the search condition is an
		/// And expression, which is what Find Next and Find Previous need.
		/// </summary>
		private SettableDisablerProperties FindDisabler = new SettableDisablerProperties(null, KB.K("No Search Condition has been defined"), false);
		/// <summary>
		/// Starts disabled and is added to every contextual command; OnIdleHandler enables it only
		/// once the list is UpToDate, so row commands cannot act on stale rows.
		/// </summary>
		private SettableDisablerProperties OutOfDateDisabler = new SettableDisablerProperties(null, KB.K("Browser contents are out of date. Click the Refresh button to try to update contents"), false);
		/// <summary>
		/// Label-to-searchable-value table built by AddSearchValue from list columns and bound
		/// controls; SearchValuesObject turns it into the provider used by the search and filter
		/// forms.
		/// </summary>
		private readonly Dictionary<Key, SearchableValue> pSearchableValuesByLabel = new Dictionary<Key, SearchableValue>();
		/// <summary>
		/// Controls whether the browser should show all records or only active ones. Changes you make to the value are transient -- they disappear when the
		/// browser is reloaded.
		/// </summary>
		public bool IsBrowsingActiveOnly {
			get { return pIsBrowsingActiveOnly; }
			// Setting the same value again does nothing. The "Deleted on" and "Last updated"
			// columns are shown only while all records are browsed; either column may still be
			// null if CreateControlContent has not run.
			set {
				if (value == pIsBrowsingActiveOnly)
					return;
				pIsBrowsingActiveOnly = value;
				if (HiddenColumn != null)
					HiddenColumn.Visible = !IsBrowsingActiveOnly;
				if (LastUpdateColumn != null)
					LastUpdateColumn.Visible = !IsBrowsingActiveOnly;
				BrowserLogic.OnlyIncludeActiveRecords = value;
			}
		}
		/// <summary>
		/// A default table has no record list of its own, so command creation and list columns are
		/// skipped for it.
		/// </summary>
		protected bool IsBrowsingDefault {
			get {
				return TblSchema != null && TblSchema.IsDefaultTable;
			}
		}
		/// <summary>
		/// Create any Tbl-specific filters specified in the Tbl for use in this browser.
		/// </summary>
		protected virtual void CreateFilters() {
			// The table's coded filters are created in the logic before the active-only setting is
			// applied to it.
			BrowserLogic.CreateTblCodedFilters();
			BrowserLogic.OnlyIncludeActiveRecords = IsBrowsingActiveOnly;
		}
		/// <summary>
		/// CopyFilters installs the other browser's filters and the stage is then marked Filters,
		/// so CreateFilters will not run later and replace them.
		/// </summary>
		internal void CopyFiltersFromExistingBrowser(BrowseControl existingBrowser) {
			// Ensure everything is sufficiently set up for the following calls
			NeedSetupLevel(SetupLevels.Ctor, SetupLevels.Ctor);
			BrowserLogic.CopyFilters(existingBrowser.BrowserLogic);
			BrowserLogic.OnlyIncludeActiveRecords = IsBrowsingActiveOnly;
			SetupLevel = SetupLevels.Filters;
		}
		// By default we select something when the filters change, and select something when nothing is selected.
		protected virtual void SetupAutoSelection() {
			// Any change of filters marks the selection pending so OnIdleHandler picks a record
			// from the new row set.
			BrowserLogic.FiltersChangedEvent += () => SelectSomethingSensiblePending = true;
			BrowserLogic.FiltersAddedEvent += (BrowseLogic.Filter f, int viewIndex) => SelectSomethingSensiblePending = true;
			// Set at construction so the first up-to-date idle pass selects a record.
			SelectSomethingSensiblePending = true;
			// Handles the deletion of the record that was the whole current selection, so the
			// browser moves to a neighbour instead of ending up with nothing selected.
			BrowserLogic.BrowserSelectionPositioner.Changed += delegate (DataChangedEvent whatHappened, Position affectedPosition) {
				// Changes caused while OnIdleHandler is setting the browse context from the list
				// are ignored; a Deleted position whose previous is the start and next is the end
				// was the only record in the selection positioner.
				if (!SettingBrowseContextFromListValue && whatHappened == DataChangedEvent.Deleted && affectedPosition.Previous.IsStart && affectedPosition.Next.IsEnd) {
					// The current record has been deleted and there is nothing else in the selection;
					// select the nearest remaining primary record if there is one.
					var newRecordId = IdOfNearestAdjacentRecord(affectedPosition);
					// A null id means no primary record remains, and the selection is left as the
					// deletion made it.
					if (newRecordId != null)
						cq.SetSearchFind(newRecordId);
				}
			};
		}

		/// <summary>
		/// Find the nearest primary record that precedes or succeeds the supplied position.
		/// Supplied position should be from the underlying primary table and not the browser.
		/// </summary>
		/// <param name="startingPosition"></param>
		/// <returns></returns>
		private object IdOfNearestAdjacentRecord(Position startingPosition) {
			// Searches the rows after the start first, then the rows before it, and returns the id
			// of the first row whose IsPrimarySource is true.
			if (startingPosition == null)
				return null;
			// The loops move BrowsePositioner.CurrentPosition to read IsPrimarySource for each
			// row, so the original position is restored in the finally block on every exit.
			Position savedPosition = BrowsePositioner.CurrentPosition;
			try {
				// The deleted position belongs to the selection positioner; BasisPosition maps it
				// to the underlying positioner the iteration uses.
				startingPosition = BrowserLogic.BrowserSelectionPositioner.BasisPosition(startingPosition);
				// Without a list, or with flat data, rows are walked in positioner order. Example:
				// rows A (primary), B (deleted start), C (not primary), D (primary): the forward
				// walk tests C and then returns D, and the backward walk is never reached.
				if (!cq.ListCreationHandler.ListExists || !BrowserLogic.DataIsTreeStructured) {
					Position iter = startingPosition.Next;
					while (!iter.IsEnd) {
						BrowsePositioner.CurrentPosition = iter;
						if ((bool?)IsPrimarySource.GetValue() == true) {
							return iter.Id;
						}
						iter = iter.Next;
					}
					iter = startingPosition.Previous;
					while (!iter.IsStart) {
						BrowsePositioner.CurrentPosition = iter;
						if ((bool?)IsPrimarySource.GetValue() == true) {
							return iter.Id;
						}
						iter = iter.Previous;
					}

				} else {

					// We are displaying tree structured records. The browser data positioner doesn't use parent/child relationships
					// so will not give us the next record we want.
					var itr = (DataTreeViewManager)cq.ListFiller;
					object startId = startingPosition.Id;
					object iteratorHandle;
					// The code reads BrowsePositioner.CurrentPosition after each Iterate step, so
					// the iterator moves that positioner as it advances.
					itr.InitializeIterator(startId, out iteratorHandle);
					while (itr.Iterate(ref iteratorHandle)) {
						if ((bool?)IsPrimarySource.GetValue() == true) {
							return BrowsePositioner.CurrentPosition.Id;
						}
					}
					// Now search for records preceeding the starting id
					itr.InitializeIterator(startId, out iteratorHandle);
					while (itr.IterateReverse(ref iteratorHandle)) {
						if ((bool?)IsPrimarySource.GetValue() == true) {
							return BrowsePositioner.CurrentPosition.Id;
						}
					}
				}
				// Neither direction found a primary record.
				return null;
			} finally {
				BrowsePositioner.CurrentPosition = savedPosition;
			}
		}

		/// <summary>
		/// Commands are built in a fixed order: the contextual-command disabler first, then the New
		/// commands (which per-row commands depend on), Edit and View, extra contextual commands,
		/// Restore, Delete, Print, and last import/export, custom, Clear and Refresh.
		/// </summary>
		protected override void CreateCommands() {
			// Disable use of contextual commands any time we are out of sync with underlying data.
			// We don't disable the Refresh Command because that can re-establish contact.
			BrowserLogic.AddCommandDisablerForContextualCommands(OutOfDateDisabler);

			// A default table gets only the Edit Defaults command, and only when New edit mode is
			// available.
			if (IsBrowsingDefault) {
				if (BrowserLogic.RequireEditMode(EdtMode.New))
					BrowserLogic.CreateEditDefaultsCommand();
			} else {
				// Needs to be before we create the per-row nested commands since the latter work off a value provided by this one.
				if (CommandExportTarget != null)
					BrowserLogic.CreateExportedNewCommands(
						CommandExportTarget,
						null /*no action afterwards*/);
				// Local commands are the ones the browser runs itself; browsettes built without
				// them still export New commands to their target.
				if (WantLocalCommands) {
					// The picker command exists only in the layout without a panel, and is enabled
					// only when both the picker and Browse permission are enabled.
					if (OverallLayout == OverallLayouts.NoPanelNoCommandButtons) {
						ICommand loc = new MultiCommandIfAllEnabled(PickWithBrowserCommand, TInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Browse));
						LogicObject.Commands.AddCommand(SelectorButtonImage, CommandContext.K("Browse..."), loc,
							loc,
							null /*no UI created handler*/,
							new TblUnboundControlNode[] { /* no specific node context */ }
							);
					}
					// New commands are local only when there is no export target. Records saved
					// through them are passed to EditorSavedRecord so the browser can select the
					// new record once the list refreshes.
					BrowserLogic.CreateLocalNewCommands(CommandExportTarget == null, (object sender, EditLogic.SavedEventArgs ea) => EditorSavedRecord(ea.Ids), ChangeEnabler);
					// The SelectedRecord command node has no UI creation handler itself, just contains commands
					CommonLogicBase.CommandNode selectedCommandNode = LogicObject.Commands.CreateNestedNode(CommandContext.K("Selected Record"), null);
					// Edit, when available, becomes the default command that double-clicking a row
					// runs.
					if (BrowserLogic.RequireEditMode(EdtMode.Edit))
						BrowserLogic.DefaultCommand = BrowserLogic.CreateEditCommand(selectedCommandNode);
					// A View command that exists either becomes the default command or is combined
					// with Edit into one that is enabled when either of them is.
					if (BrowserLogic.RequireEditMode(EdtMode.View)) {
						ICommand viewCommand = BrowserLogic.CreateViewCommand(selectedCommandNode);
						if (viewCommand != null) {
							if (BrowserLogic.DefaultCommand == null)
								BrowserLogic.DefaultCommand = viewCommand;
							else
								BrowserLogic.DefaultCommand = new MultiCommandIfAnyEnabled(viewCommand, BrowserLogic.DefaultCommand);
						}
					}
					BrowserLogic.CreateAdditionalContextualCommands();
					// Restore is offered only when delete commands are wanted and UnDelete edit
					// mode exists.
					if (WantDeleteCommands && BrowserLogic.RequireEditMode(EdtMode.UnDelete))
						BrowserLogic.CreateRestoreCommand(selectedCommandNode);
				}
				if (WantDeleteCommands && BrowserLogic.RequireEditMode(EdtMode.Delete))
					BrowserLogic.CreateDeleteCommand();

				// Print command is enabled if any of the Print commands of the browse views that can show primary records is enabled
				IPTbl pTbl = PTbl.Find(TInfo);
				// Print needs both the caller's consent and a print table for this TInfo.
				if (WantPrintCommands && pTbl != null) {
					MultiCommandIfAnyEnabled printCommand = null;
					// Create a command for each query view that could possibly show primary records
					for (int i = NQueryCompositeViews; --i >= 0; ) {
						var compositeView = CompositeViews[i];
						if (BrowserLogic.ViewMightShowPrimaryRecords[i] && compositeView.EditTbl.Schema != null) {
							// A Hidden report table adds nothing for this view; a Disabled one
							// adds a permanently disabled command that carries its tip.
							if (pTbl.GetReportTbl().Visibility != Tbl.Visibilities.Hidden) {
								// There's some printout of primary records visible
								ICommand cr;
								Tbl reportTbl = pTbl.GetReportTbl();
								if (reportTbl.Visibility == Tbl.Visibilities.Disabled) {
									cr = new PermanentlyDisabledCommand(pTbl.GetReportTbl().TipWhenNotVisible);
								} else {
									// Otherwise the print command runs through the browser's basic
									// command wrapper, gated by View permission on the report
									// table.
									cr = BrowserLogic.CreateBasicBrowserCommand(new PrintCommand(this, pTbl), reportTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View));
								}
								// The first qualifying view creates the combined command and later
								// views add to it; the combined command is enabled if any of its
								// parts is.
								if (printCommand == null)
									printCommand = new MultiCommandIfAnyEnabled(cr);
								else
									printCommand.Add(cr);
							}
						}
					}
					// No qualifying view means no Print entry at all.
					if (printCommand != null)
						LogicObject.Commands.AddCommand(PrintBitmap, TblIdentification.ComposeCommand("Print {0} listing", null), printCommand, printCommand);
				}
				// Import/export and Refresh appear only in the two layouts with no panel or a
				// panel below the list; custom and Clear commands are added in every layout that
				// wants local commands.
				if (WantLocalCommands) {
					if (OverallLayout == OverallLayouts.NoPanelNoCommandButtons || OverallLayout == OverallLayouts.PanelBelowListWithPermanentCommandButtons)
						BrowserLogic.CreateImportExportCommands();
					BrowserLogic.CreateCustomCommands();
					CreateClearCommand();
					if (OverallLayout == OverallLayouts.NoPanelNoCommandButtons || OverallLayout == OverallLayouts.PanelBelowListWithPermanentCommandButtons)
						CreateRefreshCommand();
				}
			}
		}

		/// <summary>
		/// The image is fetched from the UI factory on first use and cached in
		/// pSelectorButtonImage.
		/// </summary>
		private Image SelectorButtonImage {
			get {
				if (pSelectorButtonImage == null) {
					pSelectorButtonImage = UIFactory.PickWithBrowserImage;
				}
				return pSelectorButtonImage;
			}
		}
		private Image pSelectorButtonImage;
		/// <summary>
		/// Command to be used to simulate a "Pick" operation with the browser.
		/// The browser sets this to a non-null value only if the browser is designed to be applicable for importing.
		/// </summary>
		protected virtual ICommand PickWithBrowserCommand { get { return null; } }

		/// <summary>This event is raised when the user has requested that the browser contents be refreshed.
		/// </summary>
		public event ControlNotification NotifyRefresh;

		/// <summary>
		/// BTbl can supply its own refresh identification; an empty identification means this
		/// browser gets no Refresh command, no Refresh button and no F5 binding.
		/// </summary>
		protected void CreateRefreshCommand() {
			CommandIdentification cmdId = BTbl.RefreshCommandIdentification ?? new CommandIdentification(RefreshBitmap, CommandContext.K("Refresh"), KB.K("Refresh the view with current information."));
			if (cmdId.IsEmpty)
				return;
			// Refresh first raises NotifyRefresh, then marks this browser's logic out of date,
			// then does the same for every nested BrowseControl, so embedded browsettes refresh
			// too.
			BrowserLogic.RefreshCommand = new CallDelegateCommand(cmdId.Tip, () => {
				NotifyRefresh?.Invoke();
				RefreshContents();
				this.VisitChildren<BrowseControl>(bc => bc.RefreshContents());
			});
			// The node is kept rather than added now; CreateControlContent adds it to the command
			// nodes and right-justifies its button.
			RefreshCommandNode = new CommonLogicBase.CommandNode.Entry(cmdId.Image, null, cmdId.Caption, BrowserLogic.RefreshCommand, null, null);
			RegisterKeystrokeHandler(UIKeys.F5, BrowserLogic.RefreshCommand);
		}
		public CommonLogicBase.CommandNode.Entry RefreshCommandNode;
		/// <summary>
		/// Bitmaps exposed for the buttons and menus the browser and its forms create.
		/// </summary>
		public Bitmap RefreshBitmap { get { return Resources.ImagesEx.RefreshBitmap; } }
		public Bitmap DeleteBitmap { get { return Resources.ImagesEx.DeleteBitmap; } }
		public Bitmap PrintBitmap { get { return Resources.Images.PrintBitmap; } }
		public Bitmap SearchBitmap { get { return Resources.Images.SearchBitmap; } }
		public Bitmap SearchNextBitmap { get { return Resources.Images.SearchNextBitmap; } }
		public Bitmap SearchPreviousBitmap { get { return Resources.Images.SearchPreviousBitmap; } }
		public Bitmap EditBitmap { get { return Resources.Images.Edit; } }
		public Bitmap RestoreBitmap { get { return Resources.Images.Restore; } }
		public Bitmap ViewBitmap { get { return Resources.Images.View; } }
		public Bitmap ImportBitmap { get { return Resources.Images.Import; } }
		public Bitmap ExportBitmap { get { return Resources.Images.Export; } }

		/// <summary>
		/// Clear applies only to list handlers that carry a value; for others no command is
		/// created.
		/// </summary>
		protected void CreateClearCommand() {
			var wvlh = cq as WithValueBrowseListHandler;
			if (wvlh == null)
				return;
			// Clear is a contextual command, so OutOfDateDisabler gates it as well as the owner's
			// ChangeEnabler when one exists.
			ClearCommand = BrowserLogic.CreateBasicBrowserContextualCommand(
					new CallDelegateCommand(KB.K("Clear the selected information."), wvlh.ClearSelection)
					, wvlh.Owner.ChangeEnabler == null ? new IDisablerProperties[0] : new IDisablerProperties[] { wvlh.Owner.ChangeEnabler }
					);
			LogicObject.Commands.AddCommand(CommandContext.K("Clear Selection"), null, ClearCommand, null);
		}
		/// <summary>
		/// Create the search and filter commands that operate on the list.
		/// </summary>
		protected void CreateListRelatedCommands() {
			// The list creation handlers call this while creating their list control; the layout
			// without a panel gets no search or filter commands, leaving these fields null.
			if (OverallLayout == OverallLayouts.NoPanelNoCommandButtons)
				return;
			// Search opens the modal search form; it is disabled only by the contextual-command
			// disablers, not by FindDisabler.
			SearchCommand = BrowserLogic.CreateBasicBrowserContextualCommand(new CallDelegateCommand(KB.K("Search the table for a record."), ShowBrowserSearchForm));
			// FindNext and FindPrevious are enabled only if there is a search condition
			FindNextCommand = BrowserLogic.CreateBasicBrowserContextualCommand(new CallDelegateCommand(KB.K("Find the next matching record"), OnFindNext), FindDisabler);
			// The keyboard bindings use a combination of Search and Find Next, so the key stays
			// bound to a usable command when there is no search condition.
			FindNextKBCommand = new MultiCommandIfAnyEnabled(SearchCommand, FindNextCommand);
			FindPreviousCommand = BrowserLogic.CreateBasicBrowserContextualCommand(new CallDelegateCommand(KB.K("Find the previous matching record"), OnFindPrevious), FindDisabler);
			FindPreviousKBCommand = new MultiCommandIfAnyEnabled(SearchCommand, FindPreviousCommand);
			// Ctrl+F searches; F3 finds next; F2 and Shift+F3 both find previous.
			RegisterKeystrokeHandler(UIKeys.Control | UIKeys.F, SearchCommand);
			RegisterKeystrokeHandler(UIKeys.F2, FindPreviousKBCommand);
			RegisterKeystrokeHandler(UIKeys.Shift | UIKeys.F3, FindPreviousKBCommand);
			RegisterKeystrokeHandler(UIKeys.F3, FindNextKBCommand);
			// A non-null EditUserFilterCommand is what makes CreateControlContent build the filter
			// row.
			EditUserFilterCommand = new CallDelegateCommand(KB.K("Define a filter for selecting which records to show"), EditUserFilter);
		}
		/// <summary>
		/// Searches the rows for the next record that is primary and matches the client-side search
		/// condition, wrapping round at the end, and beeps if nothing matches or the list is empty.
		/// </summary>
		private void OnFindNext() {
			if (!BrowsePositioner.StartPosition.Next.IsEnd) {
				// The position is restored only when nothing matches; on success the matching
				// record is selected through ValueForSearch.
				Position savedPosition = BrowsePositioner.CurrentPosition;
				if (!cq.ListCreationHandler.ListExists || !BrowserLogic.DataIsTreeStructured) {
					// The search starts just after the selected record (SearchOrigin), or at the
					// first row when nothing is selected or the selection is not found. Example:
					// rows r1..r4 with r3 selected: it tests r4, wraps to r1, then r2, then r3,
					// and stops when it comes back to r4.
					Position first = (BrowsePositioner.PositionOfId(ValueForSearch) ?? BrowsePositioner.StartPosition).Next;
					// When the selected record is the last row the search starts again at the
					// first row.
					if (first.IsEnd)
						first = BrowsePositioner.StartPosition.Next;
					// A do/while loop is used so the starting row is tested before the loop
					// compares against it.
					Position iter = first;
					do {
						BrowsePositioner.CurrentPosition = iter;
						if (TestRecord()) {
							ValueForSearch = iter.Id;
							return;
						}
						iter = iter.Next;
						if (iter.IsEnd)
							iter = BrowsePositioner.StartPosition.Next;
					} while (iter != first);
				} else {
					// Tree-structured data is walked through the tree view manager's iterator in
					// display order.
					var itr = (DataTreeViewManager)cq.ListFiller;
					object iteratorHandle;
					itr.InitializeIterator(ValueForSearch, out iteratorHandle);
					// The starting handle marks where the search began so the wrap-around pass can
					// stop on reaching it.
					object startHandle = iteratorHandle;
					while (itr.Iterate(ref iteratorHandle)) {
						if (TestRecord()) {
							ValueForSearch = BrowsePositioner.CurrentPosition.Id;
							return;
						}
					}
					// A wrap-around pass runs only when the iterator began from a non-null handle;
					// it keeps iterating and breaks when the handle comes back to the starting
					// one.
					if (startHandle != null) {
						// Wrap around from the beginning up to where we started
						while (itr.Iterate(ref iteratorHandle)) {
							if (TestRecord()) {
								ValueForSearch = BrowsePositioner.CurrentPosition.Id;
								return;
							}
							if (iteratorHandle == startHandle)
								break;
						}
					}
				}
				// Reached only when no record matched.
				BrowsePositioner.CurrentPosition = savedPosition;
			}
			// Also reached directly when the list has no rows.
			SystemSounds.Beep.Play();
		}
		/// <summary>
		/// Mirror image of OnFindNext: the search starts just before the selected record, moves
		/// backwards, and wraps from the first row to the last.
		/// </summary>
		private void OnFindPrevious() {
			if (!BrowsePositioner.StartPosition.Next.IsEnd) {
				Position savedPosition = BrowsePositioner.CurrentPosition;
				if (!cq.ListCreationHandler.ListExists || !BrowserLogic.DataIsTreeStructured) {
					// Without a usable selection the search starts from StartPosition.Previous,
					// which is the start itself, so it jumps to the last row.
					Position first = (BrowsePositioner.PositionOfId(ValueForSearch) ?? BrowsePositioner.StartPosition).Previous;
					if (first.IsStart)
						first = BrowsePositioner.EndPosition.Previous;
					Position iter = first;
					do {
						BrowsePositioner.CurrentPosition = iter;
						if (TestRecord()) {
							ValueForSearch = iter.Id;
							return;
						}
						iter = iter.Previous;
						if (iter.IsStart)
							iter = BrowsePositioner.EndPosition.Previous;
					} while (iter != first);
				} else {
					// Tree data is walked backwards through the tree view manager's reverse
					// iterator.
					var itr = (DataTreeViewManager)cq.ListFiller;
					object iteratorHandle;
					itr.InitializeIterator(ValueForSearch, out iteratorHandle);
					object startHandle = iteratorHandle;
					while (itr.IterateReverse(ref iteratorHandle)) {
						if (TestRecord()) {
							ValueForSearch = BrowsePositioner.CurrentPosition.Id;
							return;
						}
					}
					// The reverse wrap-around pass stops when the iterator handle returns to where
					// the search began.
					if (startHandle != null) {
						// Wrap around from the end back to where we started
						while (itr.IterateReverse(ref iteratorHandle)) {
							if (TestRecord()) {
								ValueForSearch = BrowsePositioner.CurrentPosition.Id;
								return;
							}
							if (iteratorHandle == startHandle)
								break;
						}
					}
				}
				// Reached only when no record matched; the beep follows.
				BrowsePositioner.CurrentPosition = savedPosition;
			}
			SystemSounds.Beep.Play();
		}
		/// <summary>
		/// The filter form is modal over the browser's form and changes the filter only through its
		/// own commands.
		/// </summary>
		private void EditUserFilter() {
			new EditUserFilterForm(this).ShowModal(Form);
		}
		/// <summary>
		/// Without a Panel we still process the various parts of the composite view to obtain their exported commands.
		/// </summary>
		/// <param name="whichParts">
		/// The parts of the layout to process.
		/// </param>
		protected void ObtainExportedCommandsWhenNoPanel(DCol.Layouts whichParts) {
			// Used when a layout has no panel for part of the views: the controls are still
			// processed so their exported commands and values exist.
			for (int i = 0; i < NQueryCompositeViews; ++i) {
				CompositeView curView = CompositeViews[i];
				// The traversal context makes path mapping and node processing work relative to
				// view i; the finally block pops it even when processing throws.
				BrowseLogic.CompositeViewTblLayoutTraversalContext context = new BrowseLogic.CompositeViewTblLayoutTraversalContext(BrowserLogic, i);
				try {
					context.PushContext();
					// The hidden-column path of the view's edit table, mapped into the browser's
					// path space, is passed along when the table has one, and null otherwise.
					DBI_Path p = null;
					if (curView.EditTbl.Schema != null && curView.EditTbl.Schema.PathToHiddenColumn != null)
						p = BrowserLogic.MapContextPathToTblPath(curView.EditTbl.Schema.PathToHiddenColumn, 0);
					// Only the two visibility bits of whichParts are considered.
					DCol.Layouts thisTime = whichParts & (DCol.Layouts.VisibleInNonBrowsetteArea | DCol.Layouts.VisibleInBrowsetteArea);
					// Commands are exported only for views that may contain records and that the
					// user may view both as a view and through its edit table.
					if (ViewCanContainRecords[i] && curView.GetPermissionBasedDisabler(TableOperationRightsGroup.TableOperation.View).Enabled && curView.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View).Enabled) {
						// For views that may show primary records we export the commands
						DCol.Layouts g3 = thisTime;
						// A view that cannot show primary records processes only its non-browsette
						// part for commands. Example: with whichParts = VisibleInBrowsetteArea and
						// such a view, g3 becomes VisibleInNonBrowsetteArea and the browsette bit
						// is left for the hidden pass below.
						if (!BrowserLogic.ViewMightShowPrimaryRecords[i])
							g3 = DCol.Layouts.VisibleInNonBrowsetteArea;
						BrowserLogic.ProcessDColsForExportedCommands(g3, p, i);
						// Parts already processed for commands are removed so they are not
						// processed twice.
						thisTime &= ~g3;
					}
					// Remaining parts go through the same hidden processing CreateHiddenPanel
					// uses: controls are created for their values but not displayed.
					if (thisTime != 0) {
						BrowserLogic.ProcessDColsForPanel(thisTime, true, p, i);
					}
				} finally {
					context.PopContext();
				}
			}
		}
		/// <summary>
		/// Construct from the data type of this browser and the other parameters within this logic, all the needed UI elements.
		/// </summary>
		protected override void CreateControlContent() {
			// The browser lays out as a column (list above buttons) except in the layout without a
			// panel, which uses a single row.
			if (OverallLayout != OverallLayouts.NoPanelNoCommandButtons) {
				SetupLeftColumnPanel();
				SetColumnPanelGaps(4, 4);
				SetColumnPanelMargins(4, 4);
			} else {
				SetupCenterRowPanel();
				SetRowPanelGaps(4, 4);
			}

			// Hidden-value controls are registered before the list columns and panels so later
			// processing can find them in the leaf node collection.
			CreateHiddenControls();

			// A default table gets no list columns, so no list control is created for it.
			if (!IsBrowsingDefault) {
				BrowserLogic.CreateListAndColumns(ElideForcedColumns);
				// We want hidden display columns for "deleted on" and "last updated" information tacked onto the list columns.
				if (cq.ListCreationHandler.ListExists) {
					// Each extra column is added only when its display source's type is not a
					// subtype of NullTypeInfo.Universe.
					if (!CompositeRecordHiddenDisplaySource.TypeInfo.SubtypeOf(NullTypeInfo.Universe)) {
						// The column is searchable and sortable, has no bound path and no view
						// index, and sorts by its own source.
						HiddenColumn = (IListColumn)AddListColumn(KB.K("Deleted on"), new Fmt(CompositeRecordHiddenDisplaySource.TypeInfo, null), CompositeRecordHiddenDisplaySource, null, BTbl.ListColumnArg.Contexts.SearchAndFilter | BTbl.ListColumnArg.Contexts.TaggedValueProvider | BTbl.ListColumnArg.Contexts.List | BTbl.ListColumnArg.Contexts.OpenCombo | BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.SortNormal, null, -1);
						// Visible only when all records are browsed, matching the
						// IsBrowsingActiveOnly setter.
						HiddenColumn.Visible = !IsBrowsingActiveOnly;
					}
					// The last-update source may be missing entirely, which is checked before its
					// type.
					if (CompositeRecordLastUpdateDisplaySource != null && !CompositeRecordLastUpdateDisplaySource.TypeInfo.SubtypeOf(NullTypeInfo.Universe)) {
						LastUpdateColumn = (IListColumn)AddListColumn(KB.K("Last updated"), new Fmt(CompositeRecordLastUpdateDisplaySource.TypeInfo, null), CompositeRecordLastUpdateDisplaySource, null, BTbl.ListColumnArg.Contexts.SearchAndFilter | BTbl.ListColumnArg.Contexts.TaggedValueProvider | BTbl.ListColumnArg.Contexts.List | BTbl.ListColumnArg.Contexts.OpenCombo | BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.SortNormal, null, -1);
						LastUpdateColumn.Visible = !IsBrowsingActiveOnly;
					}
				}
			}
			// When no list exists, CompleteCreation installs the handler that keeps a selection on
			// the first row; with a list it does nothing.
			cq.CompleteCreation();

			// Create all the panel controls. As a side effect, allow any panel
			// controls that implement commands to add things to the command tables.
			CreatePanels();
			IContainable theList = null;    // To be populated with something if not null
			// This column panel always exists and collects the list, the filter-enabler checkboxes
			// and the filter row; it becomes theList only when there is a list.
			var listplace = PanelHelper.NewLeftColumnPanel(UIFactory, null);
			if (cq.ListCreationHandler.ListExists) {
				PanelHelper.SetColumnPanelGaps(listplace, 4, 0);
				// The wrapper offers the browser's operations on the list's context menu, creating
				// the commands first if needed.
				var cm = new ListContextMenuPanel(this);
				cm.Add(cq.ListCreationHandler.ListControl);
				listplace.Add(cm);
				theList = listplace;
			}
			// The Refresh node is added only after CreatePanels, so commands contributed by panel
			// controls are already in the node table.
			if (RefreshCommandNode != null)
				LogicObject.Commands.Nodes.Add(RefreshCommandNode);
			// Create the command buttons
			int nButtons;
			// The layout without a panel gets a single drop-down of all commands; nButtons = -1
			// matches none of the later 0 or 1 cases, so the drop-down panel is added below.
			if (OverallLayout == OverallLayouts.NoPanelNoCommandButtons) {
				CreateSingleDropDownCommandButton();
				nButtons = -1;
			} else {
				// The returned count decides where the buttons go: none, inside the filter row,
				// behind a toggle, or in their own row.
				nButtons = CreateIndividualCommandButtonsWithParameters();
				if (RefreshCommandNode != null)
					RightJustifyLastButton();
			}

			// Filter-enabler checkboxes are placed in the list column beneath the list.
			if (UserFilterEnablerControls != null) {
				// Place the filter enabling controls below the list
				foreach (var control in UserFilterEnablerControls.Values)
					listplace.Add(control);
			}

			// The filter row exists only when CreateListRelatedCommands ran, that is, when a
			// searchable list was created in a layout with a panel.
			if (EditUserFilterCommand != null) {
				// Row of controls used to control searching and application of filters.
				FilterControlRow = PanelHelper.NewCenterRowPanel(UIFactory, null);
				PanelHelper.SetRowPanelGaps(FilterControlRow, 8, 8);
				// With a bottom panel, a toggle swaps it with an empty overlay: swap index 0 is
				// the empty overlay and index 1 is the real panel.
				if (OverallLayout == OverallLayouts.PanelBelowListWithPermanentCommandButtons && BottomPanel != null) {
					// Clone gives a separate bitmap, so rotating it for the pressed state leaves
					// the shared resource image unchanged.
					Image showPanelImage = (Image)Resources.Images.ShowPanelBitmap.Clone();
					showPanelImage.RotateFlip(RotateFlipType.Rotate180FlipX);
					var ShowPanelButton = UIFactory.CreateTogglePushButton(showPanelImage, KB.K("Hide the current record details"), Resources.Images.ShowPanelBitmap, KB.K("Show the current record details"), null, null);
					FilterControlRow.Add(ShowPanelButton);
					UISwapPanel bottomPanelHider = UIFactory.CreateSwapPanel();
					bottomPanelHider.RegisterChild(PanelHelper.NewCenterOverlayPanel(UIFactory, null));
					bottomPanelHider.RegisterChild(BottomPanel);
					ShowPanelButton.Notify += () => { bottomPanelHider.SelectedIndex = (bool)ShowPanelButton.Value ? 1 : 0; };

					// The panel starts shown only when the application allows browser panels and
					// this BTbl asks for one.
					ShowPanelButton.Value = Application.Instance.GetInterface<IFormsPresentationApplication>().BrowsersHavePanel && BTbl.ShowBrowserPanel;
					// BottomPanel now refers to the swapper, so the splitter built below holds the
					// hideable version.
					BottomPanel = bottomPanelHider;
				} else if (OverallLayout == OverallLayouts.PanelBesideListWithPopupCommandButtons && nButtons > 1) {
					Image showButtonsImage = (Image)Resources.Images.ShowPanelBitmap.Clone();
					showButtonsImage.RotateFlip(RotateFlipType.Rotate180FlipX);
					ShowButtonsButton = UIFactory.CreateTogglePushButton(showButtonsImage, KB.K("Hide the browsette command buttons"), Resources.Images.ShowPanelBitmap, KB.K("Show the browsette command buttons"), null, null);
					FilterControlRow.Add(ShowButtonsButton);
				}
				// The search drop-down holds Search, Find Next and Find Previous with their
				// images.
				UIDropDownButton searchMenu = UIFactory.CreateDropDownButton(true);
				searchMenu.AddCommand(CommandContext.K("Search"), SearchCommand, SearchBitmap);
				searchMenu.AddCommand(CommandContext.K("Find Next"), FindNextCommand, SearchNextBitmap);
				searchMenu.AddCommand(CommandContext.K("Find Previous"), FindPreviousCommand, SearchPreviousBitmap);
				FilterControlRow.Add(searchMenu);
				UIButton editFilter = UIFactory.CreateButton(Resources.ImagesEx.EditFilterBitmap, KB.K("Modify Filter..."), EditUserFilterCommand);
				FilterControlRow.Add(editFilter);
				// This disabler's EnabledTip is later set to the filter's long description by
				// UserFilterLongDescription.
				ApplyUserFilterCheckboxDisabler = new SettableDisablerProperties();
				ApplyUserFilterCheckbox = UIFactory.CreateCheckBoxControl(BoolTypeInfo.NonNullUniverse, ApplyUserFilterCheckboxDisabler, null, ApplyFilterCheckboxKey);
				ApplyUserFilterCheckbox.Arranger.HorizontalInfiniteGrowth = true;
				ApplyUserFilterCheckbox.Arranger.HorizontalAllowShrink = true;
				FilterControlRow.Add(ApplyUserFilterCheckbox);
				// Checking the box with a valid value applies the user filter, or opens the filter
				// editor when there is no filter yet; any other state removes the client filter.
				ApplyUserFilterCheckbox.Notify += delegate () {
					if (ApplyUserFilterCheckbox.ValueStatus == null && (bool)ApplyUserFilterCheckbox.Value) {
						// The box is unchecked with notifications suppressed so this handler does
						// not run again, and the previous suppression state is put back rather
						// than forced off.
						if (UserFilterExpression == null) {
							// There is no filter yet; uncheck the box and let the user define one.
							bool oldSuppression = ApplyUserFilterCheckbox.SuppressNotification;
							ApplyUserFilterCheckbox.SuppressNotification = true;
							ApplyUserFilterCheckbox.Value = false;
							ApplyUserFilterCheckbox.SuppressNotification = oldSuppression;
							Command.InvokeCommandWithErrorDisplay(EditUserFilterCommand);
						} else {
							// The transformed client-side filter becomes the logic's client filter
							// inside a list batch update.
							ClientFilter = pClientSideUserFilterExpression.GetSource();
						}
					} else {
						ClientFilter = null;
					}
				};
				// The filter row goes below the list and the filter-enabler checkboxes.
				listplace.Add(FilterControlRow);
				var colPanel = new PanelHelper.ColumnPanelArrangerData(listplace);
				colPanel.HorizontalInclusion.SetException(-1, false);
				// The user filter and its enabling are saved in the settings.
				var filterStreamer = new SqlExpressionSettingsStreamer(TblSchema.Database, SearchValuesObject, null, EditUserFilterForm.CalleeToStream, EditUserFilterForm.CalleeFromStream);
				// The saved setting is (apply flag, filter expression, description) with default
				// (false, null, null). On restore the box is unchecked first, so setting the
				// expression does not apply it; the single saved description fills both the
				// compact and long descriptions; the flag is set last, and its notification
				// applies the filter.
				new Settings.Value(LogicObject.SettingsContainer, "Filter", new Tuple<bool, SqlExpression, string>(false, null, null), (object value) => {
					Tuple<bool, SqlExpression, string> t = (Tuple<bool, SqlExpression, string>)value;
					ApplyUserFilterCheckbox.Value = false;
					UserFilterExpression = t.Item2;
					UserFilterCompactDescription = t.Item3;
					UserFilterLongDescription = t.Item3;
					ApplyUserFilterCheckbox.Value = t.Item1;
				}, () => {
					// The apply flag is saved as true only when the checkbox holds a valid checked
					// value.
					return new Tuple<bool, SqlExpression, string>(ApplyUserFilterCheckbox.ValueStatus == null && (bool)ApplyUserFilterCheckbox.Value, UserFilterExpression, UserFilterCompactDescription);
				}, (BinaryReader reader) => {
					bool theBool = reader.ReadBoolean();
					string what = (string)SettingsSerialization.DefaultFromReader(reader);
					var filter = filterStreamer.FromReader(reader);
					return new Tuple<bool, SqlExpression, string>(theBool, filter, what);
				}, (BinaryWriter writer, object o) => {
					Tuple<bool, SqlExpression, string> t = (Tuple<bool, SqlExpression, string>)o;
					writer.Write(t.Item1);
					SettingsSerialization.DefaultToWriter(writer, t.Item3);
					filterStreamer.ToWriter(writer, t.Item2);
				});
				// Marks the apply-filter checkbox as a control whose value is saved in settings.
				ApplyUserFilterCheckbox.IndicateSavedSetting();
			}
			// The list and the side panel share a splitter row; when only one of them exists it is
			// used alone.
			IContainable listWrp = null;
			if (theList != null && SidePanel != null) {
				UIPanel lwrp = UIFactory.CreateSplitterRowPanel();
				lwrp.Add(theList);
				lwrp.Add(SidePanel);
				listWrp = lwrp;
			} else if (theList != null)
				listWrp = theList;
			else if (SidePanel != null)
				listWrp = SidePanel;
			// The result is then stacked with the bottom panel in a splitter column. Example:
			// list, side panel and bottom panel give a column splitter holding [row splitter(list,
			// side panel), bottom panel].
			IContainable resultListControl = null;
			if (listWrp != null && BottomPanel != null) {
				UIPanel lwrp = UIFactory.CreateSplitterColumnPanel();
				lwrp.Add(listWrp);
				lwrp.Add(BottomPanel);
				resultListControl = lwrp;
			} else if (listWrp != null)
				resultListControl = listWrp;
			else if (BottomPanel != null)
				resultListControl = BottomPanel;
			// Nothing is added when there is neither list nor panel.
			if (resultListControl != null) {
				Add(resultListControl);
			}
			// Add the button row below the list
			if (nButtons == 0) {
				// Add no buttons at all
			} else if (nButtons == 1 && FilterControlRow != null) {
				// The sole button goes in the filter control row
				FilterControlRow.Add(GetButtonPanel());
			} else if (ShowButtonsButton != null) {
				// The button row starts hidden: Value false selects swap index 0, the empty
				// overlay, until the toggle is pressed.
				UISwapPanel buttonHider = UIFactory.CreateSwapPanel();
				buttonHider.RegisterChild(PanelHelper.NewCenterOverlayPanel(UIFactory, null));
				buttonHider.RegisterChild(GetButtonPanel());
				ShowButtonsButton.Notify += () => { buttonHider.SelectedIndex = (bool)ShowButtonsButton.Value ? 1 : 0; };
				ShowButtonsButton.Value = false;
				Add(buttonHider);
			} else {
				// Also used for the single drop-down of the layout without a panel.
				Add(GetButtonPanel());
			}
			// Notifies the logic that all controls of this browser now exist.
			BrowserLogic.ControlCreationCompleted();
		}
		/// <summary>
		/// Each hidden value in the BTbl gets a control that is never displayed, holding a stored
		/// value of the node's referenced type, and is registered in the leaf node collection so
		/// bindings and searches can use it.
		/// </summary>
		private void CreateHiddenControls() {
			// Some layout nodes might control hidden values that aren't visible elsewhere
			if (BTbl.HiddenValues != null) {
				// Walks the hidden values from last to first.
				for (var i = BTbl.HiddenValues.Count; --i >= 0;) {
					var leafNode = BTbl.HiddenValues[i].Node;
					BrowserLogic.TblLeafNodeInfoCollection.Add(CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(leafNode.ReferencedType))), TblLayoutNode.GetDCol(leafNode));
				}
			}
		}
		/// <summary>
		/// Raises each dimension independently to at least the minimum. Example: s = 16x8 with
		/// minimum 10x10 gives 16x10.
		/// </summary>
		private static void ForceMinSize(Size minSize, ref Size s) {
			if (s.Width < minSize.Width)
				s.Width = minSize.Width;
			if (s.Height < minSize.Height)
				s.Height = minSize.Height;
		}

		/// <summary>
		/// Return a copy of the image with a red cross drawn over it.
		/// </summary>
		/// <param name="plainImage"></param>
		private static Image MakeDeletedImage(Image plainImage) {
			// The cross is drawn on a copy, so the plain image passed in is not changed.
			Image resultImage = new Bitmap(plainImage);
			// xbase and ybase are the indexes of the last pixel column and row.
			int ybase = plainImage.Height - 1, xbase = plainImage.Width - 1;
			using (Graphics g = Graphics.FromImage(resultImage)) {
				// One polygon traces two diagonals about two pixels wide that meet at the centre.
				// Example: for a 16x16 image xbase = ybase = 15 and the centre points are (6,7),
				// (7,8), (8,7) and (7,6).
				g.FillPolygon(new SolidBrush(Color.Red),
					new Point[] { new Point(0, 0), new Point(0, 1), new Point(xbase / 2 - 1, ybase / 2), new Point(0, ybase - 1), new Point(0, ybase), new Point(1, ybase), new Point(xbase / 2, ybase / 2 + 1), new Point(xbase - 1, ybase), new Point(xbase, ybase), new Point(xbase, ybase - 1), new Point(xbase / 2 + 1, ybase / 2), new Point(xbase, 1), new Point(xbase, 0), new Point(xbase - 1, 0), new Point(xbase / 2, ybase / 2 - 1), new Point(1, 0) });
			}
			return resultImage;
		}
		/// <summary>
		/// A blank bitmap of the given size with the red cross and no tip, used as the deleted-row
		/// image for views that supply none.
		/// </summary>
		private static ImageWithTip GenericDeletedImage(Size s) {
			return new ImageWithTip(MakeDeletedImage(new Bitmap(s.Width, s.Height)), null);
		}
		/// <summary>
		/// Create the record detail panels according to the overall layout.
		/// </summary>
		private void CreatePanels() {
			// The detail panel is placed according to the overall layout; any layout not listed
			// creates no panel.
			switch (OverallLayout) {
				default:
					break;
				// The panel below the list shows both browsette and non-browsette parts.
				case OverallLayouts.PanelBelowListWithPermanentCommandButtons:
					BottomPanel = CreatePanel(DCol.Layouts.VisibleInBrowsetteArea | DCol.Layouts.VisibleInNonBrowsetteArea);
					break;
				// Beside the list only the non-browsette part is displayed; the browsette part is
				// either processed for exported commands or created hidden.
				case OverallLayouts.PanelBesideListWithPopupCommandButtons:
				case OverallLayouts.PanelBesideListWithPermanentCommandButtons:
					SidePanel = CreatePanel(DCol.Layouts.VisibleInNonBrowsetteArea);
					if (WantLocalCommands)
						ObtainExportedCommandsWhenNoPanel(DCol.Layouts.VisibleInBrowsetteArea);
					else
						// Instantiate the hidden controls because they might provide hidden columns in a browsette that will be used in other context
						CreateHiddenPanel(DCol.Layouts.VisibleInBrowsetteArea);
					break;
				// Without a panel every part is either processed for commands or created hidden,
				// depending on whether local commands are wanted.
				case OverallLayouts.NoPanelNoCommandButtons:
					if (WantLocalCommands) {
						ObtainExportedCommandsWhenNoPanel(DCol.Layouts.VisibleInNonBrowsetteArea | DCol.Layouts.VisibleInBrowsetteArea);
					} else {
						// Instantiate the hidden controls because they might provide hidden columns in a browsette that will be used in other context
						CreateHiddenPanel(DCol.Layouts.VisibleInNonBrowsetteArea | DCol.Layouts.VisibleInBrowsetteArea);
					}
					break;
			}
		}
		/// <summary>
		/// Runs the panel processing for each query view under its traversal context, only so that
		/// the controls and their values exist.
		/// </summary>
		private void CreateHiddenPanel(DCol.Layouts whichParts) {
			for (int i = 0; i < NQueryCompositeViews; ++i) {
				CompositeView curView = CompositeViews[i];
				BrowseLogic.CompositeViewTblLayoutTraversalContext context = new BrowseLogic.CompositeViewTblLayoutTraversalContext(BrowserLogic, i);
				try {
					context.PushContext();
					DBI_Path p = null;
					// The mapped hidden-column path is passed as the path for the view's hidden
					// state when the edit table has one.
					if (curView.EditTbl.Schema != null && curView.EditTbl.Schema.PathToHiddenColumn != null)
						p = BrowserLogic.MapContextPathToTblPath(curView.EditTbl.Schema.PathToHiddenColumn, 0);
					// We won't use the resulting controls, but we need to create them so they
					// create their NotifyingValues and whatever else they need.
					BrowserLogic.ProcessDColsForPanel(whichParts, true, p, i);
				} finally {
					context.PopContext();
				}
			}
		}

		/// <summary>
		/// Builds a swapper holding one panel per distinct query view and wires it to the current
		/// record's type, so the displayed panel follows the record type.
		/// </summary>
		private IContainable CreatePanel(DCol.Layouts whichParts) {
			IContainable displayPanel = null;
			// An optional layout from BTbl produces a default panel content that is passed to the
			// swapper.
			TblLayoutNodeArray layout = BTbl.DummyBrowserPanelLayout;
			if (layout != null) {
				// The customization interface may be absent, in which case per-field customized
				// visibility is not applied.
				var customizer = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
				displayPanel = CreateGroupContent(
					BrowserLogic.TraverseLayoutNodesCreatingControls(
								null,
								layout,
								(TblLayoutNode node, CommonLogicBase.TraversalVisibility visibility) =>
								{
									// Nodes without a DCol are omitted, as are nodes whose layout
									// visibility shares no bit with whichParts.
									var dcol = TblLayoutNode.GetDCol(node);
									if (dcol == null)
										return CommonLogicBase.TraversalVisibility.Omit;
									var v = BrowserLogic.GetLayoutVisibility(node, dcol);
									// Immediately reject cases in layout that aren't for this DCol.Layout
									if ((v & whichParts) == 0)
										return CommonLogicBase.TraversalVisibility.Omit;
									// A leaf the customizer marks invisible, while customization
									// is enabled, is still created but hidden.
									if (node is TblLeafNode && customizer != null && customizer.Enabler.Enabled && !customizer.GetTblLeafNodeVisibility(BrowserLogic.LeafNodeVisibilityIdentification(node, null)))
										return CommonLogicBase.TraversalVisibility.Hide;
									// Only nodes that are Normal and fully Visible get real
									// controls. All others are created hidden.
									if (visibility != CommonLogicBase.TraversalVisibility.Normal || node.Visibility != Tbl.Visibilities.Visible)
										return CommonLogicBase.TraversalVisibility.Hide;
									return CommonLogicBase.TraversalVisibility.Normal;
								},
								(TblLeafNode leafNode, CommonLogicBase.TraversalVisibility nodeVisibility, Key labelContext) =>
								{
									// Each leaf node gets a control created and bound by the logic
									// with the traversal's visibility.
									return BrowserLogic.CreateAndBindControl(leafNode, nodeVisibility, null, -1, labelContext);
								},
								CommonLogicBase.TraversalVisibility.Normal,
								null
						)
					);
			}
			// The swapper shows the panel appropriate to the type of the current record.
			FixedSizeSwapWrapper swapper = new FixedSizeSwapWrapper(UIFactory, CompositeRecordTypeSource.TypeInfo, displayPanel);
			// One slot per query view, holding the swapper child index of the panel for that view.
			ViewPanelIndexMapping = new int[NQueryCompositeViews];

			// The current record's type is used as a view index into ViewPanelIndexMapping, and
			// the result selects the swapper child; a null type gives null.
			Channel swapperControlChannel = new CopyChannel(new TransformingSource(CompositeRecordTypeSource.TypeInfo, CompositeRecordTypeSource,
				delegate (object index) {
					return (index == null) ? null : (object)ViewPanelIndexMapping[(int)IntegralTypeInfo.AsNativeType(index, typeof(int))];
				}
			), new ControlSink(swapper));
			// Added to the logic's record-changed channel, so the swapper is updated whenever the
			// current record changes.
			BrowserLogic.RecordChangedChannel.Add(swapperControlChannel);

			// Process the composite view contents including triggering of field value generation
			for (int i = 0; i < NQueryCompositeViews; ++i) {
				CompositeView curView = CompositeViews[i];
				BrowseLogic.CompositeViewTblLayoutTraversalContext context = new BrowseLogic.CompositeViewTblLayoutTraversalContext(BrowserLogic, i);
				try {
					context.PushContext();
					DBI_Path p = null;
					if (curView.EditTbl.Schema != null && curView.EditTbl.Schema.PathToHiddenColumn != null)
						p = BrowserLogic.MapContextPathToTblPath(curView.EditTbl.Schema.PathToHiddenColumn, 0);
					int useOtherIndex;
					IControl panelControl;
					// Only the two visibility bits of whichParts are handled for each view.
					DCol.Layouts thisTime = whichParts & (DCol.Layouts.VisibleInNonBrowsetteArea | DCol.Layouts.VisibleInBrowsetteArea);
					// A view that shares another view's panel copies that view's mapping and
					// enables the imported commands for its own index; the code reads the other
					// view's slot, so it must already be filled by an earlier iteration.
					if ((useOtherIndex = curView.SamePanelAs) >= 0) {
						// Another view shares the panel of an earlier view; reuse its panel and commands.
						ViewPanelIndexMapping[i] = ViewPanelIndexMapping[useOtherIndex];
						BrowserLogic.EnableImportedCommandsForDifferentViewIndex(useOtherIndex, i);
					} else {
						// Views that may contain records get a real panel if viewing is permitted,
						// or a message panel if not.
						if (ViewCanContainRecords[i]) {
							var editTblDisabler = curView.EditTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View);
							var viewDisabler = curView.GetPermissionBasedDisabler(TableOperationRightsGroup.TableOperation.View);
							if (editTblDisabler.Enabled && viewDisabler.Enabled) {
								DCol.Layouts thisTime2 = thisTime;
								// A view that cannot show primary records displays only its
								// non-browsette part.
								if (!BrowserLogic.ViewMightShowPrimaryRecords[i])
									thisTime2 = DCol.Layouts.VisibleInNonBrowsetteArea;
								// Views that might show records provide panel content and commands

								CommonLogicBase.ContainerNodeContent display = BrowserLogic.ProcessDColsForPanel(thisTime2, false, p, i);
								// Processing that yields no UI still gets an empty overlay, so
								// every view has a swapper child.
								if (!display.HasUI)
									panelControl = PanelHelper.NewCenterOverlayPanel(UIFactory, null);
								else
									panelControl = CreateGroupContent(display);
								// Parts already displayed are removed before the hidden processing
								// below.
								thisTime &= ~thisTime2;
							} else {
								// The message lists the tip of whichever permission failed: the
								// view's, the edit table's, or both when both failed.
								var messagePanel = PanelHelper.NewCenterColumnPanel(UIFactory, null);
								messagePanel.Add(UIFactory.CreateLabel(KB.K("You are not permitted to view the details of this record")));
								if (editTblDisabler.Enabled)
									messagePanel.Add(UIFactory.CreateLabel(viewDisabler.Tip));
								else if (viewDisabler.Enabled)
									messagePanel.Add(UIFactory.CreateLabel(editTblDisabler.Tip));
								else {
									messagePanel.Add(UIFactory.CreateLabel(viewDisabler.Tip));
									messagePanel.Add(UIFactory.CreateLabel(editTblDisabler.Tip));
								}
								// The overlay grows in both directions so the message is centred
								// in the panel area.
								var messagePanel2 = PanelHelper.NewCenterOverlayPanel(UIFactory, null);
								messagePanel2.Arranger.HorizontalInfiniteGrowth = true;
								messagePanel2.Arranger.VerticalInfiniteGrowth = true;
								messagePanel2.Add(messagePanel);
								panelControl = messagePanel2;
							}
						} else {
							// Views that cannot possibly show records provide an empty panel content
							panelControl = PanelHelper.NewCenterOverlayPanel(UIFactory, null);
						}
						// The slot records ChildCount - 1 read before this view's panel is
						// registered.
						ViewPanelIndexMapping[i] =
							swapper.ChildCount - 1;
						swapper.RegisterChild(panelControl);
					}
					// Process the remaining parts without creating displayed controls.
					if (thisTime != 0) {
						// Parts not displayed for this view are still processed, creating hidden
						// controls for them.
						BrowserLogic.ProcessDColsForPanel(thisTime, true, p, i);
					}
				} finally {
					context.PopContext();
				}
			}
			// Returned as the panel placed below or beside the list.
			return swapper;
		}
		#region Event Handling
		/// <summary>
		/// Selection changes are deferred to the idle handler, which pushes them to the logic only
		/// once the list is up to date.
		/// </summary>
		protected virtual void BrowseListSelectionChanged() {
			SelectFromControlPending = true;
			ScheduleResync();
		}

		/// <summary>
		/// Ignored when changes are not allowed or no id came back; only the first saved id is
		/// selected.
		/// </summary>
		protected void EditorSavedRecord(object[] ids) {
			if (!ValueChangeAllowed || ids.Length == 0 || ids[0] == null)
				return;
			// The id is kept until OnIdleHandler finds the record in the refreshed rows.
			SelectFromEditorSavePending = ids[0];
			ScheduleResync();
		}

		/// <summary>
		/// Set by list selection changes; OnIdleHandler clears it and copies the list selection
		/// into BrowseContextRecordIds.
		/// </summary>
		private bool SelectFromControlPending;
		/// <summary>
		/// Id of a record just saved by an editor, waiting to be selected once the list is up to
		/// date.
		/// </summary>
		private object SelectFromEditorSavePending;
		/// <summary>
		/// Set by construction and by filter changes; OnIdleHandler clears it and has cq select a
		/// record when nothing is selected.
		/// </summary>
		private bool SelectSomethingSensiblePending;
		/// <summary>
		/// True while OnIdleHandler copies the list selection into the logic, so the deletion
		/// handler in SetupAutoSelection ignores changes caused by that copy.
		/// </summary>
		private bool SettingBrowseContextFromListValue;

		/// <summary>
		/// Tests the row at the positioner's current position: it must be primary and the
		/// client-side search condition must be exactly true; null counts as no match. The Find
		/// commands reach it only while FindDisabler shows a search condition exists.
		/// </summary>
		private bool TestRecord() {
			return (bool?)IsPrimarySource.GetValue() == true && (bool?)pClientSideSearchExpression.Evaluate() == true;
		}
		#region Sorting Keys
		/// <summary>
		/// Builds a source-based sort key from the list's column-based key; columns with no source
		/// mapping are left out.
		/// </summary>
		private void SetSortkeyFromListColumnBasedKeys(SortKey<IListSortColumn>[] key) {
			List<SortKey<Source>> sourceKey = new List<SortKey<Source>>();
			if (key != null) {
				for (int i = 0; i < key.Length; i++) {
					Source s;
					if (ListColumnToSourceMappings.TryGetValue(key[i].Value, out s)) {
						sourceKey.Add(new SortKey<Source>(s, key[i].Descending));
					}
				}
			}
			// The list is taken out of sync before the key provider changes, so the re-sorted rows
			// are loaded on the next idle cycle.
			GoOutOfSync();
			BrowserLogic.BrowserSortingPositioner.KeyProvider = new KeyProviderFromSources(sourceKey.ToArray());
		}
		/// <summary>
		/// Writes the number of keys, then each key's column name and descending flag; each column
		/// must have an entry in ListColumnToNameMappings.
		/// </summary>
		protected void SortKeyToWriter(BinaryWriter writer, object nativedata) {
			var key = (SortKey<IListSortColumn>[])nativedata;
			writer.Write(key.Length);
			for (int i = 0; i < key.Length; i++) {
				var column = key[i];
				string name = ListColumnToNameMappings[column.Value];
				writer.Write(name);
				writer.Write(column.Descending);
			}
		}
		/// <summary>
		/// Reads what SortKeyToWriter wrote, in the same order. A saved name that is not in
		/// ListNameToColumnMappings makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		protected object SortKeyFromReader(BinaryReader reader) {
			SortKey<IListSortColumn>[] key = new SortKey<IListSortColumn>[reader.ReadInt32()];
			for (int i = 0; i < key.Length; i++) {
				var column = ListNameToColumnMappings[reader.ReadString()];
				var descending = reader.ReadBoolean();
				key[i] = new SortKey<IListSortColumn>(column, descending);
			}
			return key.ToArray();
		}
		/// <summary>
		/// For a list that specifies sorting, the keys become the default of the saved "Sorting"
		/// setting, and setting the list's SortKey raises SortKeyChanged, which rebuilds the source
		/// key; other lists get the key applied directly.
		/// </summary>
		public void SetInitialSortKey(params SortKey<IListSortColumn>[] initialKeys) {
			var sortingList = cq.ListCreationHandler.ListControl as ISortSpecifyingControl;
			if (sortingList != null) {
				new Settings.Value(LogicObject.SettingsContainer, "Sorting", initialKeys, (object keys) => {
					sortingList.SortKey = (SortKey<IListSortColumn>[])keys;
				}, () => {
					return sortingList.SortKey;
				}, SortKeyFromReader, SortKeyToWriter);
			} else {
				SetSortkeyFromListColumnBasedKeys(initialKeys);
			}
		}
		#endregion
		/// <summary>
		/// Perform any processing needed when idle as a result of data changes that were flagged earlier by events.
		/// </summary>
		/// <returns></returns>
		private void OnIdleHandler(ref bool gotError) {
			// Repeats refresh cycles until the list is UpToDate, an error occurs, or the control
			// is hidden or not created; an event during a cycle puts the state back to NoSync and
			// forces another pass.
			while (!gotError && Visible && Created && SynchronizationState != SynchronizationStates.UpToDate) {
				using (new DebugTimer(Strings.IFormat("bc({0}).OnIdleHandler: Single refresh cycle", TblDebugIdentification))) {
					// Updating marks a cycle in progress, which the GoingOutOfDate and
					// ExceptionDuringRefresh handlers check.
					SynchronizationState = SynchronizationStates.Updating;
					try {
						BrowserLogic.KeepUpToDate(true);
					} catch (Exception exception) {
						// The failure is shown to the user, the state becomes NoSync, and gotError
						// stops both this loop and the refresh of the other browsers in the form.
						Application.Instance.DisplayError(new GeneralException(exception, KB.K("Unable to refresh browser list contents; click the Refresh button to try again")));
						SynchronizationState = SynchronizationStates.NoSync;
						gotError = true;
					}
					// If nothing took us out of sync during the refresh, the list can now follow the logic
					if (SynchronizationState == SynchronizationStates.Updating) {
						SynchronizationState = SynchronizationStates.UpToDate;
						// Turning Synchronized on re-enables the list filler and resumes
						// membership checks on the list's value.
						cq.Synchronized = true;
					}
				}
			}
			// OutOfDateDisabler follows the final state, so contextual commands are enabled only
			// while the list is current.
			if (SynchronizationState != SynchronizationStates.UpToDate) {
				OutOfDateDisabler.Enabled = false;
			} else {
				OutOfDateDisabler.Enabled = true;
				// Pending selections are applied only when up to date, in this order: a sensible
				// default, then an editor's saved record, then the list selection.
				if (SelectSomethingSensiblePending) {
					SelectSomethingSensiblePending = false;
					cq.SelectSomething();
				}
				// The pending id is cleared before it is used, so it is tried only once.
				if (SelectFromEditorSavePending != null) {
					object newRow = SelectFromEditorSavePending;
					SelectFromEditorSavePending = null;
					// An id whose type is not a member of this browser's edit-id type belongs to a
					// record this browser cannot show; the method returns here.
					if (CompositeRecordEditIDSource.TypeInfo.CheckMembership(newRow) != null) {
						// The edited record is not one that this browser can show.
						return;
					}
					// A sorting positioner keyed on the edit id is built on first use and reused
					// afterwards.
					if (ByEditIDIndex == null)
						ByEditIDIndex = new SortingPositioner(BrowserLogic.Cursors, new KeyProviderFromSources(CompositeRecordEditIDSource));
					// It finds the first row whose edit id is greater than or equal to the saved
					// id, and the record is selected only if that row's id is equal. Example: ids
					// 3, 5, 8 and saved id 6 land on 8, which differs, so nothing is selected.
					ByEditIDIndex.CurrentPosition = ByEditIDIndex.PositionOfFirstGreaterOrEqual(newRow);
					// Select the edited record if it was found
					if (CompositeRecordEditIDSource.TypeInfo.GenericEquals(newRow, CompositeRecordEditIDSource.GetValue()))
						cq.SelectSingleRecordById(ByEditIDIndex.CurrentPosition.Id);
				}
				// The list selection is copied into the logic's browse context record ids.
				if (SelectFromControlPending) {
					SelectFromControlPending = false;
					// The old flag is saved and restored in finally, so the flag stays correct
					// even if setting the context throws.
					bool oldSetting = SettingBrowseContextFromListValue;
					try {
						SettingBrowseContextFromListValue = true;
						BrowserLogic.BrowseContextRecordIds = cq.PanelValue;
					} finally {
						SettingBrowseContextFromListValue = oldSetting;
					}
				}
			}
		}
		#endregion
		#region Browse context accessors
		/// <summary>
		/// These accessors read straight from BrowserLogic and are valid only once the constructor
		/// has created it.
		/// </summary>
		public Source CompositeRecordTypeSource {
			get { return BrowserLogic.CompositeRecordTypeSource; }
		}
		public Source CompositeRecordEditIDSource {
			get { return BrowserLogic.CompositeRecordEditIDSource; }
		}
		public Source CompositeRecordHiddenDisplaySource {
			get { return BrowserLogic.CompositeRecordHiddenDisplaySource; }
		}
		public Source CompositeRecordLastUpdateDisplaySource {
			get { return BrowserLogic.CompositeRecordLastUpdateDisplaySource; }
		}
		public Source IsPrimarySource {
			get { return BrowserLogic.IsPrimarySource; }
		}
		/// <summary>
		/// Null when there is no current record; otherwise used as a view index, for example in
		/// GetLabelForColumn and RowImageIndexSource.
		/// </summary>
		public short? CompositeRecordType {
			get { return BrowserLogic.CompositeRecordType; }
		}
		#endregion

		/// <summary>
		/// Hides the base member with the BrowseLogic type; the cast holds because the constructor
		/// assigns LogicObject from BrowseLogic.Create.
		/// </summary>
		public new BrowseLogic BrowserLogic {
			get { return (BrowseLogic)LogicObject; }
		}
		/// <summary>
		/// Return the positioner upon which the browser decides selections (as opposed to the positioner upon which sorting
		/// occurs).
		/// </summary>
		protected Positioner BrowsePositioner {
			// The data positioner decides selection; sorting happens on a separate positioner.
			get { return BrowserLogic.BrowserDataPositioner; }
		}
		public Tbl TInfo { get { return BrowserLogic.TInfo; } }
		public DBI_Table TblSchema { get { return BrowserLogic.TblSchema; } }
		public Tbl.TblIdentification TblIdentification { get { return BrowserLogic.TInfo.Identification; } }
		public string TblDebugIdentification { get { return TblIdentification.DebugIdentification; } }
		public BTbl BTbl { get { return BrowserLogic.BTbl; } }

		/// <summary>
		/// NQueryCompositeViews is the count used by every per-view loop here and sizes
		/// ViewPanelIndexMapping.
		/// </summary>
		private CompositeView[] CompositeViews { get { return BrowserLogic.CompositeViews; } }
		private int NTotalCompositeViews { get { return BrowserLogic.NTotalCompositeViews; } }
		private int NQueryCompositeViews { get { return BrowserLogic.NQueryCompositeViews; } }
		/// <summary>
		/// Maps to ViewMightShowRecords, which differs from ViewMightShowPrimaryRecords used for
		/// commands and search values.
		/// </summary>
		public bool[] ViewCanContainRecords { get { return BrowserLogic.ViewMightShowRecords; } }
		#region Search Functions
		/// <summary>
		/// With no change enabler, value changes are allowed.
		/// </summary>
		protected bool ValueChangeAllowed { get { return ChangeEnabler == null || ChangeEnabler.Enabled; } }
		protected readonly IDisablerProperties ChangeEnabler;
		/// <summary>
		/// Built once on first use and then cached, so search values added afterwards are not
		/// offered by the search and filter forms.
		/// </summary>
		private SearchValueProvider SearchValuesObject {
			get {
				if (pSearchValuesObject == null) {
					// A snapshot of the labels already registered, mostly from list columns; leaf
					// nodes with those labels are skipped, while labels added during this loop can
					// still merge through AddSearchValue.
					Dalsavik.Libraries.Collections.Set<Key> duplicateFilter = new Dalsavik.Libraries.Collections.Set<Dalsavik.Libraries.Translation.Key>(pSearchableValuesByLabel.Keys);
					foreach (TblLayoutNodeInfo o in BrowserLogic.TblLeafNodeInfoCollection) {
						// Nodes not tied to a view (index -1), or in a view that might show
						// primary records, are searchable.
						if ((o.ViewIndex < 0 || BrowserLogic.ViewMightShowPrimaryRecords[o.ViewIndex])) {
							Key identification = o.UniqueLabel;
							// A node needs a label, a bound source and a need for context to be
							// searchable.
							if (identification != null && !duplicateFilter.Contains(identification) && o.BoundSource != null && o.NeedsContext) {
								var col = o.tblLayoutNode as TblColumnNode;
								// Nodes that are not columns, or that are columns of another
								// record set, are added without a path; columns of record set 0
								// also record their path.
								if (col == null || col.RecordSet != 0) {
									AddSearchValue(identification, o.BoundSource, o.ControlFmt);
								} else {
									// Fields of the current record also record their path
									DBI_Path path = col.Path;
									// When the column has a display path, the searched path ends
									// at that displayed column instead of the stored one.
									var displayPath = Fmt.GetDisplayPath(TblLayoutNode.GetDCol(col));
									if (displayPath != null)
										path = new DBI_Path(path.PathToReferencedRow, displayPath);
									AddSearchValue(identification, o.BoundSource, o.ControlFmt, path, o.ViewIndex);
								}
							}
						}
					}
					// Now allow for subrecords of the controls to be searched as well
					var possibleSubrecords = new Dictionary<Tuple<Key, int>, DBI_Path>();
					// For each label that exactly equals its path's key, this finds the
					// intermediate rows along the path whose key matches a shorter form of the
					// label, so those rows become searchable as sub-records.
					foreach (var pair in pSearchableValuesByLabel) {
						Key fullKey = pair.Key;
						DBI_Path path = pair.Value.Path;
						int viewIndex = pair.Value.ViewIndex;
						// Labels that are not the key of their own path cannot be matched against
						// path prefixes.
						if (path == null || fullKey != path.Key())
							continue;
						// Each pass strips one context level from the label; the loop ends when
						// nothing is left.
						for (; ; ) {
							XKey.SplitContext(fullKey, out fullKey);
							if (fullKey == null)
								break;
							// The path is shortened one link at a time until its key equals the
							// current label; the shortened path carries over to the next pass, so
							// matching continues from where it stopped.
							while (path.IsCompound) {
								path = path.AllButLastLinkWithDerivedLinkages;
								Key key = path.Key();
								if (key == fullKey) {
									DBI_Path oldPath;
									var keyAndViewIndex = new Tuple<Key, int>(key, viewIndex);
									bool keepOld = false;
									// When the same (label, view) pair was found before, the
									// earlier path stays if the new one links to a variant of the
									// earlier path's table.
									if (possibleSubrecords.TryGetValue(keyAndViewIndex, out oldPath)) {
										var oldLink = oldPath.ReferencedTypeWithSelfLinkage as LinkedTypeInfo;
										var newLink = path.ReferencedTypeWithSelfLinkage as LinkedTypeInfo;
										// Stick with the old one if the new one links to a variant of the same table
										if (oldLink != null && newLink != null
											&& ((DBI_Column)newLink.LinkTo).Table.VariantBaseLevelsFrom(((DBI_Column)oldLink.LinkTo).Table) >= 0)
											keepOld = true;
									}
									if (!keepOld)
										possibleSubrecords[keyAndViewIndex] = path;
									break;
								}
							}
						}
					}
					// Paths found in a sub-view are mapped to browser paths before their display
					// source is fetched.
					foreach (var kvp in possibleSubrecords) {
						var foundPath = kvp.Value;
						// Paths relative to a sub-view must be mapped to the browser data.
						if (kvp.Key.Item2 != -1)
							foundPath = CompositeViews[kvp.Key.Item2].MapEditTblPathToBrowserPath(foundPath, 0);
						// Each sub-record is searchable through the display source of its path,
						// formatted by the referenced column's type.
						AddSearchValue(kvp.Key.Item1, BrowserLogic.GetTblPathDisplaySource(foundPath, -1), new Fmt(foundPath.ReferencedType, foundPath.ReferencedColumn));
					}
					// Every searchable value is offered with its coalesced source, format and
					// type; ~0u sets every bit of the last argument.
					pSearchValuesObject = new SearchValueProvider(pSearchableValuesByLabel.Select(kvp =>
							new SearchValueWithData<Coalescer>(kvp.Key, kvp.Value.Value, kvp.Value.Fmt, kvp.Value.Value.TypeInfo, ~0u)));
				}
				return pSearchValuesObject;
			}
		}
		/// <summary>
		/// Used for values with no bound path; such a call never adds the derived "Deleted on" and
		/// "Last updated" entries.
		/// </summary>
		private void AddSearchValue(Key label, Source source, Fmt fmt) {
			AddSearchValue(label, source, fmt, null, -1);
		}
		/// <summary>
		/// A repeated label merges into the existing entry when MergeFmt finds a common format: the
		/// new source is added to the shared Coalescer, and the entry is replaced only when the
		/// format changed. A null merge result drops the new source.
		/// </summary>
		private void AddSearchValue(Key label, Source source, Fmt fmt, DBI_Path boundPath, int viewIndex) {
			SearchableValue oldValue;
			if (pSearchableValuesByLabel.TryGetValue(label, out oldValue)) {
				try {
					// Exceptions from merging are swallowed, leaving the earlier entry as it was.
					var mergedFmt = SearchExpressionControl.MergeFmt(oldValue.Fmt, fmt, oldValue.Value.TypeInfo);
					if (mergedFmt != null) {
						oldValue.Value.AddSource(source);
						if (mergedFmt != oldValue.Fmt)
							pSearchableValuesByLabel[label] = new SearchableValue(oldValue.Value, mergedFmt, boundPath, viewIndex);
					}
				} catch {
					// We ignore any errors. The previous one stays.
				}
			} else {
				// A new label starts its own Coalescer holding this one source.
				pSearchableValuesByLabel.Add(label, new SearchableValue(new Coalescer(source), fmt, boundPath, viewIndex));
			}

			// For a value bound to a path, also make the "Deleted on" and "Last updated" values of the
			// rows along that path searchable.
			if (boundPath != null && label == boundPath.Key()) {
				// lastPath and lastUpdatePath keep a row from adding a hidden or last-update
				// column path that the previous row already handled.
				DBI_Path lastPath = null, lastUpdatePath = null;
				// A view index of -1 means the path is already in browser terms and needs no
				// mapping.
				CompositeView compositeView = (viewIndex >= 0) ? CompositeViews[viewIndex] : null;
				// Build a list of the paths to every row referenced by ancestors of the bound path
				List<DBI_PathToRow> bindingPathRows = new List<DBI_PathToRow>();
				// Rows are collected from the containing row outward, following the referencing
				// column of each compound row until a non-compound row is reached.
				DBI_PathToRow pathToRow = boundPath.PathToContainingRow;
				while (pathToRow != null) {
					bindingPathRows.Add(pathToRow);
					pathToRow = pathToRow.IsCompound ? pathToRow.PathToReferencingColumn.PathToContainingRow : null;
				}
				// The list is walked from the outermost row inward.
				for (int bindingPathRowIndex = bindingPathRows.Count; --bindingPathRowIndex >= 0; ) {
					var curPath = bindingPathRows[bindingPathRowIndex];
					Key prefix = null;
					// A non-compound row gets no prefix and adds no entry, but it still updates
					// lastPath and lastUpdatePath.
					if (curPath.IsCompound) {
						prefix = curPath.PathToReferencingColumn.Key();    // The last column on path to referencing row is what links to the compound object
					}
					// Rows whose table has no hidden column add no "Deleted on" entry.
					DBI_Path c = curPath.ReferencedTable.PathToHiddenColumn;
					var d = c;
					if (c != null && d != lastPath) {
						if (prefix != null) {
							var path = new DBI_Path(curPath, d);
							if (compositeView != null)
								path = compositeView.MapEditTblPathToBrowserPath(path, 0);
							// The derived label is "Deleted on" composed with the referencing
							// column's key; this goes through the overload without a path, so it
							// does not expand further.
							AddSearchValue(XKey.New(KB.K("Deleted on"), prefix), BrowserLogic.GetTblPathDisplaySource(path, -1), new Fmt(d.ReferencedType, d.ReferencedColumn));
						}
						lastPath = d;
					}
					// The same steps for the table's last-update column give a "Last updated"
					// entry.
					DBI_Path lc = curPath.ReferencedTable.PathToLastUpdateColumn;
					var ld = lc;
					if (lc != null && ld != lastUpdatePath) {
						if (prefix != null) {
							var path = new DBI_Path(curPath, ld);
							if (compositeView != null)
								path = compositeView.MapEditTblPathToBrowserPath(path, 0);
							AddSearchValue(XKey.New(KB.K("Last updated"), prefix), BrowserLogic.GetTblPathDisplaySource(path, -1), new Fmt(ld.ReferencedType, ld.ReferencedColumn));
						}
						lastUpdatePath = ld;
					}
				}
			}
		}
		/// <summary>
		/// The SearchExpression holds the condition entered by the user in the Search Form. It is kept so it can be shown again
		/// and used later for modifying a user filter.
		/// </summary>
		private SqlExpression SearchExpression {
			get {
				return pSearchExpression;
			}
			// Setting the search condition also recomputes FindDisabler and the client-side
			// expression TestRecord evaluates; null clears both.
			set {
				pSearchExpression = value;
				// Find Next and Find Previous are enabled only when the condition's top operator
				// is And.
				FindDisabler.Enabled = pSearchExpression != null && pSearchExpression.Op == SqlExpression.OpName.And;
				pClientSideSearchExpression = pSearchExpression == null ? null : pSearchExpression.TransformLeafNodes(new SearchExpressionToClientMapper(), 0);
			}
		}
		private SqlExpression UserFilterExpression {
			get {
				return pUserFilterExpression;
			}
			// The client-side filter is rebuilt at once, and when the apply checkbox is checked
			// with a valid value the new filter is installed immediately.
			set {
				pUserFilterExpression = value;
				pClientSideUserFilterExpression = (pUserFilterExpression == null) ? null : pUserFilterExpression.TransformLeafNodes(new SearchExpressionToClientMapper(), 0);
				if (ApplyUserFilterCheckbox != null && ApplyUserFilterCheckbox.ValueStatus == null && (bool)ApplyUserFilterCheckbox.Value) {
					ClientFilter = (pClientSideUserFilterExpression == null) ? null : pClientSideUserFilterExpression.GetSource();
				}
			}
		}
		private string UserFilterCompactDescription {
			get {
				return pUserFilterCompactDescription;
			}
			// The checkbox caption shows the compact description, or the plain "Apply Filter" text
			// when there is none; the checkbox must already exist.
			set {
				pUserFilterCompactDescription = value;
				((UICaptionedControl)ApplyUserFilterCheckbox).Caption = string.IsNullOrEmpty(pUserFilterCompactDescription) ? ApplyFilterCheckboxKey : GeneralKeyBuilder.T(Strings.Format(KB.K("Apply Filter: {0}"), pUserFilterCompactDescription));
			}
		}
		private string UserFilterLongDescription {
			get {
				return pUserFilterLongDescription;
			}
			set {
				// The long description becomes the checkbox's enabled tip; an empty description
				// clears it.
				pUserFilterLongDescription = value;
				ApplyUserFilterCheckboxDisabler.EnabledTip = String.IsNullOrEmpty(pUserFilterLongDescription) ? null : GeneralKeyBuilder.T(pUserFilterLongDescription);
			}
		}
		/// <summary>
		/// The new client filter is installed inside a list batch update, which is ended in finally
		/// even if the assignment throws.
		/// </summary>
		private Source ClientFilter {
			set {
				try {
					cq.ListFiller.BeginBatchUpdate();
					BrowserLogic.ClientFilter = value;
				} finally {
					cq.ListFiller.EndBatchUpdate();
				}
			}
		}
		/// <summary>
		/// The search origin is the selected record, or any one of them when several are selected;
		/// setting it selects exactly that record.
		/// </summary>
		private object ValueForSearch {
			get {
				return cq.SearchOrigin;
			}
			set {
				cq.SetSearchFind(value);
			}
		}
		/// <summary>
		/// Show the search form, which lets the user enter a search condition on the fields bound to the browser.
		/// </summary>
		private void ShowBrowserSearchForm() {
			// Shown modally over the browser's form.
			new BrowserSearchForm(this).ShowModal(Form);
		}
		/// <summary>
		/// An integral type holding only 0; a record-type source within it can never identify more
		/// than the first view.
		/// </summary>
		private static readonly TypeInfo OnlyZero = new IntegralTypeInfo(true, (object)0, (object)0);
		/// <summary>
		/// The search form edits the browser's SearchExpression in place as the user types; Find
		/// Next and Find Previous run the browser's own commands.
		/// </summary>
		private class BrowserSearchForm : TblForm<UIPanel> {
			public BrowserSearchForm(BrowseControl browser)
				: base(browser.UIFactory, PanelHelper.NewCenterColumnPanel(browser.UIFactory, null)) {
				Browser = browser;
				// Reading SearchValuesObject here builds and caches the searchable values on first
				// use.
				ExpressionControl = new SearchExpressionControl(Browser.UIFactory, Browser.DB, Browser.SearchValuesObject, SearchExpressionControl.Context.Client);
				if (Browser.SearchExpression != null)
					ExpressionControl.Value = Browser.SearchExpression;
				// A valid initial value is written back at once, so opening the form can already
				// enable the Find commands.
				if (ExpressionControl.ValueStatus == null)
					Browser.SearchExpression = (SqlExpression)ExpressionControl.Value;
				// Only valid edits reach the browser; invalid ones leave the previous condition in
				// place.
				ExpressionControl.Notify += delegate () {
					if (ExpressionControl.ValueStatus == null)
						Browser.SearchExpression = (SqlExpression)ExpressionControl.Value;
				};
				var validExpression = new ValueStatusDisabler(ExpressionControl);
				var buttons = new ButtonRowPanel(browser.UIFactory, 10);
				// The form's Find buttons need both the browser command and a valid expression.
				UIButton findNextButton = browser.UIFactory.CreateButton(browser.SearchNextBitmap, CommandContext.K("Find Next"), new MultiCommandIfAllEnabled(browser.FindNextCommand, validExpression));
				buttons.Add(findNextButton);
				AcceptButton = findNextButton;
				buttons.Add(browser.UIFactory.CreateButton(browser.SearchPreviousBitmap, CommandContext.K("Find Previous"), new MultiCommandIfAllEnabled(browser.FindPreviousCommand, validExpression)));
				UIButton closeButton = browser.UIFactory.CreateButton(CommandContext.K("Close"), UIDialogResult.Cancel);
				buttons.Add(closeButton);
				CancelButton = closeButton;
				FormContents.Add(ExpressionControl);
				FormContents.Add(buttons);
				Caption = browser.TblIdentification.Compose("Search {0}");
				// The form opens near the browser's form.
				PositionNearOtherForm(browser.ContainingForm);
			}
			public override string GetHelpContext() {
				return Presentation.KB.HelpTopicKey("Search");
			}
			private readonly BrowseControl Browser;
			private readonly SearchExpressionControl ExpressionControl;
		}
		/// <summary>
		/// Edits the browser's user filter; its commands set, extend or switch off the filter and
		/// keep their enabling in step with the expression and the apply checkbox.
		/// </summary>
		private class EditUserFilterForm : TblForm<UIPanel> {
			public EditUserFilterForm(BrowseControl browser)
				: base(browser.UIFactory, PanelHelper.NewCenterColumnPanel(browser.UIFactory, null)) {
				Browser = browser;
				ExpressionControl = new SearchExpressionControl(Browser.UIFactory, Browser.DB, Browser.SearchValuesObject, SearchExpressionControl.Context.Client);
				if (Browser.UserFilterExpression != null)
					ExpressionControl.Value = Browser.UserFilterExpression;
				// A non-trivial expression becomes the filter with both descriptions, and the
				// apply checkbox is checked if it was not, which applies the filter; an expression
				// that is constant true clears the filter, unchecks the box and disables the
				// command.
				ApplyFilterCommand = new CallDelegateCommand(KB.K("Set the browser filter and enable filtering"), KB.K("There are no filter conditions"), delegate () {
					if (!((SqlExpression)ExpressionControl.Value).IsConstant(true)) {
						Browser.UserFilterExpression = (SqlExpression)ExpressionControl.Value;
						Browser.UserFilterCompactDescription = ExpressionControl.SearchExpressionCompactDescription;
						Browser.UserFilterLongDescription = ExpressionControl.SearchExpressionLongDescription;
						if (Browser.ApplyUserFilterCheckbox.ValueStatus != null || !(bool)Browser.ApplyUserFilterCheckbox.Value)
							Browser.ApplyUserFilterCheckbox.Value = true;
					} else {
						// An empty filter removes the filter
						Browser.UserFilterExpression = null;
						Browser.UserFilterCompactDescription = null;
						Browser.UserFilterLongDescription = null;
						Browser.ApplyUserFilterCheckbox.Value = false;
						ApplyFilterCommand.Enabled = false;
					}
				}, false);
				// Applying is re-evaluated whenever the expression changes.
				ExpressionControl.Notify += SetApplyFilterCommandEnabling;
				SetApplyFilterCommandEnabling();
				// Merges the search condition into the filter: the Left operands of the filter's
				// right-leaning And chain are collected and re-joined in front of the search
				// condition, and the chain's final non-And operand is not collected. Example:
				// terms [A, B] with search S give A And (B And S). A trivial filter is replaced by
				// the search condition.
				IncludeSearchExpressionCommand = new CallDelegateCommand(KB.K("Add the browser search condition to the filter"), KB.K("The browser has no search condition defined"), delegate () {
					if (!((SqlExpression)ExpressionControl.Value).IsConstant(true)) {
						// Combine the terms of the filter with the search condition
						SqlExpression result = Browser.SearchExpression;
						var terms = new List<SqlExpression>();
						for (SqlExpression e = (SqlExpression)ExpressionControl.Value; e.Op == SqlExpression.OpName.And; e = e.Right)
							terms.Add(e.Left);
						for (int i = terms.Count; --i >= 0;)
							result = terms[i].And(result);
						ExpressionControl.Value = result;
					} else
						ExpressionControl.Value = Browser.SearchExpression;
				}, false);
				ExpressionControl.Notify += SetIncludeSearchExpressionCommandEnabling;
				SetIncludeSearchExpressionCommandEnabling();
				// Unchecking the apply box removes the client filter through the checkbox's own
				// notification.
				DisableFilterCommand = new CallDelegateCommand(KB.K("Turn off browser filtering"), KB.K("Browser filtering is already disabled"), delegate () {
					Browser.ApplyUserFilterCheckbox.Value = false;
				}, false);
				SetDisableFilterCommandEnabling();
				// The form subscribes to the browser's checkbox, which outlives the form, so
				// Dispose removes this handler.
				Browser.ApplyUserFilterCheckbox.Notify += SetDisableFilterCommandEnabling;
				var validExpression = new ValueStatusDisabler(ExpressionControl);
				var buttons = new ButtonRowPanel(browser.UIFactory, 10);
				// Apply needs both its own enabling and a valid expression; it is also the form's
				// accept button.
				UIButton applyButton = browser.UIFactory.CreateButton(ApplyFilterCheckboxKey, new MultiCommandIfAllEnabled(ApplyFilterCommand, validExpression));
				buttons.Add(applyButton);
				AcceptButton = applyButton;
				buttons.Add(browser.UIFactory.CreateButton(CommandContext.K("Include Search Condition"), new MultiCommandIfAllEnabled(IncludeSearchExpressionCommand, validExpression)));
				buttons.Add(browser.UIFactory.CreateButton(CommandContext.K("Disable Filter"), DisableFilterCommand));
				UIButton closeButton = browser.UIFactory.CreateButton(CommandContext.K("Close"), UIDialogResult.Cancel);
				buttons.Add(closeButton);
				CancelButton = closeButton;
				FormContents.Add(ExpressionControl);
				FormContents.Add(buttons);
				Caption = Browser.TblIdentification.Compose("Edit {0} Filter");
				PositionNearOtherForm(Browser.ContainingForm);
			}
			public override string GetHelpContext() {
				return Presentation.KB.HelpTopicKey("Filter");
			}
			/// <summary>
			/// Unsubscribes from the expression control and the browser's checkbox before disposing
			/// the expression control, so no handler runs against a disposed form.
			/// </summary>
			protected override void Dispose(bool disposing) {
				if (disposing) {
					ExpressionControl.Notify -= SetApplyFilterCommandEnabling;
					ExpressionControl.Notify -= SetIncludeSearchExpressionCommandEnabling;
					Browser.ApplyUserFilterCheckbox.Notify -= SetDisableFilterCommandEnabling;
					ExpressionControl.Dispose();
				}
				base.Dispose(disposing);
			}
			/// <summary>
			/// Apply stays enabled when the expression is invalid, is non-trivial, or a filter
			/// already exists that a trivial expression would remove.
			/// </summary>
			private void SetApplyFilterCommandEnabling() {
				ApplyFilterCommand.Enabled = ExpressionControl.ValueStatus != null || !((SqlExpression)ExpressionControl.Value).IsConstant(true) || Browser.UserFilterExpression != null;
			}
			/// <summary>
			/// Include stays enabled when the expression is invalid or the browser has a search
			/// condition.
			/// </summary>
			private void SetIncludeSearchExpressionCommandEnabling() {
				IncludeSearchExpressionCommand.Enabled = ExpressionControl.ValueStatus != null || Browser.SearchExpression != null;
			}
			/// <summary>
			/// Disable is enabled when the apply box is checked or holds an invalid value.
			/// </summary>
			private void SetDisableFilterCommandEnabling() {
				DisableFilterCommand.Enabled = Browser.ApplyUserFilterCheckbox.ValueStatus != null || (bool)Browser.ApplyUserFilterCheckbox.Value;
			}
			/// <summary>
			/// Pass-throughs used by the settings streamer to save and load custom leaf calls in a
			/// filter expression.
			/// </summary>
			internal static void CalleeToStream(BinaryWriter writer, SqlExpression.ICallable callable) {
				SearchExpressionControl.CalleeToStream(writer, callable);
			}
			internal static SqlExpression.ICallable CalleeFromStream(BinaryReader reader) {
				return SearchExpressionControl.CalleeFromStream(reader);
			}
			private readonly BrowseControl Browser;
			private readonly SearchExpressionControl ExpressionControl;
			private readonly CallDelegateCommand DisableFilterCommand;
			private readonly CallDelegateCommand ApplyFilterCommand;
			private readonly CallDelegateCommand IncludeSearchExpressionCommand;
		}
		#endregion
		#region Browsers Support
		/// <summary>
		/// Returns the first non-null value among its sources, tried in the order they were added;
		/// its type is the union of the source types.
		/// </summary>
		private class Coalescer : Source {
			public Coalescer(Source first, Source second) {
				AddSource(first);
				AddSource(second);
			}
			public Coalescer(Source first) {
				AddSource(first);
			}
			public void AddSource(Source newSource) {
				// The type starts as the non-null universe and widens with each source added.
				pTypeInfo = pTypeInfo.UnionCompatible(newSource.TypeInfo);
				Sources.Add(newSource);
			}
			/// <summary>
			/// Adds to an existing Coalescer, or wraps a plain source and the new one into a new
			/// Coalescer.
			/// </summary>
			public static Coalescer Coalesce(Source possibleCoalescer, Source newSource) {
				var Coalescer = possibleCoalescer as Coalescer;
				if (Coalescer == null)
					return new Coalescer(possibleCoalescer, newSource);
				Coalescer.AddSource(newSource);
				return Coalescer;
			}
			/// <summary>
			/// Example: sources returning null, 5 and 7 give 5; all null gives null.
			/// </summary>
			public object GetValue() {
				object value = null;
				for (int i = 0; i < Sources.Count; i++) {
					if ((value = Sources[i].GetValue()) != null)
						break;
				}
				return value;
			}
			public TypeInfo TypeInfo { get { return pTypeInfo; } }
			private TypeInfo pTypeInfo = NullTypeInfo.NonNullUniverse;
			private List<Source> Sources = new List<Source>();

		}
		/// <summary>
		/// Abstract handler for creating the list control that a browser uses, and for holding the value and selection
		/// of the browser while no list control exists.
		/// </summary>
		protected abstract class BaseListCreationHandler {
			#region Processing Code
			/// <summary>
			/// Holds the value and status itself until CreateControl builds the list control; after
			/// that, derived classes route these through the control.
			/// </summary>
			protected BaseListCreationHandler(TypeInfo typeInfo) {
				pTypeInfo = typeInfo;
			}
			/// <summary>
			/// Sets the initial value and watches the owner's positioner so the stored value can be
			/// pruned of deleted or vanished records while no list exists.
			/// </summary>
			public void SetOwner(BrowseControl value) {
				Owner = value;
				Value = InitialValue;
				Owner.BrowsePositioner.Changed += OwnerDataChanged;
			}
			public IListComboControl ListControl { get; private set; }
			protected BrowseControl Owner { get; private set; }
			public virtual bool DistinctValueAndSelection { get { return false; } }
			public virtual bool Multivalued { get { return false; } }
			public bool ListExists { get { return ListControl != null; } }
			/// <summary>
			/// The positioner subscription is dropped because the list control takes over from
			/// here; the stored suspension flag is passed through SuspendMembershipCheck, which
			/// derived classes forward to the control.
			/// </summary>
			public virtual void CreateControl() {
				Owner.BrowsePositioner.Changed -= OwnerDataChanged;
				ListControl = CreateBareControl(Owner);
				SuspendMembershipCheck = NoListMembershipCheckSuspended;
			}
			/// <summary>
			/// Return the contexts for which AddColumn is prepared to create a column
			/// </summary>
			public virtual BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.List; } }
			/// <summary>
			/// Default columns are plain list columns with label and sorting.
			/// </summary>
			public virtual IListColumn AddColumn(BTbl.ListColumnArg.Contexts context, TypeFormatter tf, Key label, ref bool sortable) {
				return ListControl.AddColumn(tf, label, sortable);
			}
			/// <summary>
			/// Multivalued handlers make sets of the element type; single-valued ones use the
			/// handler's type directly.
			/// </summary>
			protected Set<object> NewEmptySet() {
				if (Multivalued)
					return new Set<object>(((SetTypeInfo)TypeInfo).ElementType);
				else
					return new Set<object>(TypeInfo);
			}
			public virtual void SetFocus() { }
			public virtual bool CanSetFocus { get { return false; } }
			public virtual void IndicateSavedSetting() { }
			/// <summary>
			/// Only deletions and resets matter, and only while membership checks are not
			/// suspended.
			/// </summary>
			private void OwnerDataChanged(DataChangedEvent whatHappened, Position toWhat) {
				if (NoListMembershipCheckSuspended)
					return;
				switch (whatHappened) {
					case DataChangedEvent.Deleted:
						RowDeleted(toWhat.Id);
						break;
					case DataChangedEvent.Reset:
						DataReset();
						break;
				}
			}

			#endregion
			public TypeInfo TypeInfo { get { return pTypeInfo; } }
			private readonly TypeInfo pTypeInfo;
			/// <summary>
			/// The no-list field is true while checks are suspended; resuming runs DataReset, so
			/// any ids that vanished meanwhile are removed.
			/// </summary>
			public virtual bool SuspendMembershipCheck {
				set {
					NoListMembershipCheckSuspended = value;
					// The list might have come to life while we thought membership checks were invalid
					if (!NoListMembershipCheckSuspended) {
						DataReset();
					}
				}
			}

			#region Event handling stuff
			public ControlNotification ValueNotify;

			/// <summary>
			/// Reading an invalid value throws its status exception, so callers check ValueStatus
			/// first.
			/// </summary>
			public virtual object Value {
				get {
					if (NoListValueStatus != null)
						throw NoListValueStatus;
					return NoListValue;
				}
				// The value is adjusted to the closest member of the type and then checked; with
				// checks active it is pruned against current data before the value and selection
				// notifications are raised.
				set {
					NoListValue = TypeInfo.ClosestValueTo(value);
					NoListValueStatus = TypeInfo.CheckMembership(NoListValue);
					if (!NoListMembershipCheckSuspended) {
						DataReset();
					}
					if (ValueNotify != null)
						ValueNotify();
					DoSelectionNotifyOnNoListValueChange();
				}
			}
			public virtual System.Exception ValueStatus { get { return NoListValueStatus; } }
			/// <summary>
			/// Single-valued handlers start with null; multivalued ones override this to an empty
			/// set.
			/// </summary>
			protected virtual object InitialValue { get { return null; } }
			public virtual object SingletonValue {
				get { return Value; }
				set { Value = value; }
			}
			public virtual System.Exception SingletonValueStatus { get { return ValueStatus; } }
			/// <summary>
			/// Wraps the single value in a set; assigning a set keeps one element, chosen by
			/// AnyElement, or null for an empty set.
			/// </summary>
			public virtual Set<object> SetValue {
				get {
					var result = NewEmptySet();
					if (Value != null)
						result.Add(Value);
					return result;
				}
				set {
					var result = value;
					Value = (result.Count == 0) ? null : result.AnyElement;
				}
			}
			public virtual System.Exception SetValueStatus { get { return ValueStatus; } }
			/// <summary>
			/// An invalid value reads as no selection.
			/// </summary>
			public virtual object Selection {
				get { return (ValueStatus != null) ? null : Value; }
				set { Value = value; }
			}
			/// <summary>
			/// The value and selection are the same here, so a value change also reports a
			/// selection change.
			/// </summary>
			protected virtual void DoSelectionNotifyOnNoListValueChange() {
				if (SelectionNotify != null)
					SelectionNotify();
			}
			public virtual object AnyOfSelection { get { return Selection; } }
			public virtual object SingletonSelection {
				get { return Selection; }
				set { Selection = value; }
			}
			public virtual Set<object> SetSelection {
				get {
					var result = NewEmptySet();
					if (Selection != null)
						result.Add(Selection);
					return result;
				}
				set {
					var result = value;
					Selection = (result.Count == 0) ? null : result.AnyElement;
				}
			}
			public ControlNotification SelectionNotify;
			#endregion
			// Implemented by the derived classes to manage list contents, which are data dependent.
			protected abstract void RowDeleted(object rowId);
			protected abstract void DataReset();
			// Implemented by the derived classes to create a list control with specific list style bits.
			protected abstract IListComboControl CreateBareControl(BrowseControl browser);

			/// <summary>
			/// Starts true: membership checks are suspended until the list is synchronized.
			/// </summary>
			private bool NoListMembershipCheckSuspended = true;
			private object NoListValue;
			private System.Exception NoListValueStatus;
		}
		/// <summary>
		/// A ListCreationHandler for the case where the value and selection are the same single value.
		/// </summary>
		protected abstract class SingleValueListCreationHandler : BaseListCreationHandler {
			/// <summary>
			/// Once a list exists, value, status and focus go to the list control; before that, the
			/// base class's stored value is used.
			/// </summary>
			protected SingleValueListCreationHandler(TypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected IListComboDataControl OwnerListControl { get { return (IListComboDataControl)ListControl; } }
			public override void CreateControl() {
				// We access the internal form of value just below
				var newValue = ValueStatus == null ? this.Value : InitialValue;
				base.CreateControl();
				// Propagate the value notification. Also be sure to do the same with the selection notification.
				OwnerListControl.Notify += delegate () {
					if (ValueNotify != null)
						ValueNotify();
				};
				// Single-value lists report value changes as selection changes; distinct-selection
				// handlers replace this step.
				SetupControlForDistinctSelection();
				// The stored value is written into the new control.
				Value = newValue;
			}
			protected virtual void SetupControlForDistinctSelection() {
				OwnerListControl.Notify += delegate () {
					if (SelectionNotify != null)
						SelectionNotify();
				};
			}
			/// <summary>
			/// A deleted record that equals the value clears it.
			/// </summary>
			protected override void RowDeleted(object rowId) {
				if (ValueStatus != null || Value == null)
					return;
				if (TypeInfo.GenericEquals(Value, rowId))
					Value = null;
			}
			/// <summary>
			/// A value with no position in the owner's data is cleared.
			/// </summary>
			protected override void DataReset() {
				if (ValueStatus != null || Value == null)
					return;
				if (Owner.BrowsePositioner.PositionOfId(Value) == null)
					Value = null;
			}
			/// <summary>
			/// Saved-setting lists are marked by the settings foreground colour when the control
			/// supports it.
			/// </summary>
			public override void IndicateSavedSetting() {
				if (ListExists && OwnerListControl is UIForegroundColour)
					((UIForegroundColour)OwnerListControl).ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
			}
			public override void SetFocus() {
				if (ListExists)
					OwnerListControl.SetFocus();
			}
			public override bool CanSetFocus { get { return ListExists ? OwnerListControl.CanSetFocus : base.CanSetFocus; } }
			public override object Value {
				get {
					if (ListExists)
						return OwnerListControl.Value;
					return base.Value;
				}
				set {
					if (ListExists)
						OwnerListControl.Value = value;
					else
						base.Value = value;
				}
			}
			public override System.Exception ValueStatus {
				get {
					if (ListExists)
						return OwnerListControl.ValueStatus;
					return base.ValueStatus;
				}
			}
			/// <summary>
			/// With a list, suspension goes to the control's value membership check; otherwise to
			/// the base class's no-list flag.
			/// </summary>
			public override bool SuspendMembershipCheck {
				set {
					if (ListExists)
						OwnerListControl.SuspendValueMembershipCheck = value;
					else
						base.SuspendMembershipCheck = value;
				}
			}
			#endregion
		}
		/// <summary>
		/// The value is a Set of ids and the single-value views of it are derived from that set.
		/// </summary>
		protected abstract class MultipleValueListCreationHandler : SingleValueListCreationHandler {
			protected MultipleValueListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			public override bool Multivalued { get { return true; } }

			/// <summary>
			/// The deleted id is removed from the set and the set is assigned back so the value
			/// setter raises its notifications.
			/// </summary>
			protected override void RowDeleted(object rowId) {
				if (ValueStatus != null || Value == null)
					return;
				Set<object> newValue = (Set<object>)Value;
				if (newValue.Contains(rowId)) {
					newValue.Remove(rowId);
					Value = newValue;
				}
			}
			/// <summary>
			/// Removes every id that has no position in the owner's data.
			/// </summary>
			protected override void DataReset() {
				if (ValueStatus != null || Value == null)
					return;
				Set<object> newValue = null;
				// The set is cloned on the first missing id so the set being enumerated is not
				// changed. Example: {1, 2, 3} with 2 missing becomes {1, 3}.
				foreach (object id in (Set<object>)Value)
					if (Owner.BrowsePositioner.PositionOfId(id) == null) {
						if (newValue == null)
							newValue = ((Set<object>)Value).Clone();
						newValue.Remove(id);
					}
				if (newValue != null)
					Value = newValue;
			}
			/// <summary>
			/// Starts as an empty set of the element type.
			/// </summary>
			protected override object InitialValue { get { return NewEmptySet(); } }
			/// <summary>
			/// An empty set reads as null; more than one element makes SingletonValueStatus
			/// non-null and the read throws.
			/// </summary>
			public override object SingletonValue {
				get {
					if (SingletonValueStatus != null)
						throw SingletonValueStatus;
					Set<object> s = (Set<object>)Value;
					return (s.Count == 0) ? null as object : s.AnyElement;
				}
				set {
					Set<object> s = NewEmptySet();
					if (value != null)
						s.Add(value);
					Value = s;
				}
			}
			/// <summary>
			/// Invalid values keep their own status; a valid set with more than one entry is
			/// reported as an error for single-value use.
			/// </summary>
			public override System.Exception SingletonValueStatus {
				get {
					if (ValueStatus != null)
						return ValueStatus;
					if (((Set<object>)Value).Count > 1)
						return new GeneralException(KB.K("More than one entry selected"));
					return null;
				}
			}
			public override Set<object> SetValue {
				get {
					return (Set<object>)Value;
				}
				set {
					Value = value;
				}
			}
			public override System.Exception SetValueStatus { get { return ValueStatus; } }
			/// <summary>
			/// An invalid value reads as an empty selection rather than null.
			/// </summary>
			public override object Selection {
				get { return (ValueStatus != null) ? NewEmptySet() : Value; }
				set { Value = value; }
			}
			public override object AnyOfSelection {
				get {
					Set<object> s = (Set<object>)Selection;
					return (s.Count == 0) ? null as object : s.AnyElement;
				}
			}
			/// <summary>
			/// Null unless exactly one record is selected.
			/// </summary>
			public override object SingletonSelection {
				get {
					Set<object> s = (Set<object>)Selection;
					return (s.Count != 1) ? null as object : s.AnyElement;
				}
				// Null becomes an empty selection; any other id becomes a one-element set.
				set {
					Set<object> s = NewEmptySet();
					if (value != null)
						s.Add(value);
					Selection = s;
				}
			}
			public override Set<object> SetSelection {
				get {
					return (Set<object>)Selection;
				}
				set {
					Selection = value;
				}
			}

			#endregion
		}
		/// <summary>
		/// The value (for example checked items) and the selection are kept separately, each with
		/// its own notifications.
		/// </summary>
		protected abstract class DistinctSelectionMultipleValueListCreationHandler : MultipleValueListCreationHandler {
			public DistinctSelectionMultipleValueListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
				// The selection is held here until a list exists and is then pushed into the
				// control.
				NoListSelection = NewEmptySet();
			}
			public override bool DistinctValueAndSelection { get { return true; } }
			#region Processing Code
			/// <summary>
			/// Selection events are hooked and the selection held so far is copied into the
			/// control.
			/// </summary>
			protected override void SetupControlForDistinctSelection() {
				SetupControlSelectionNotify();
				ControlSelection = NoListSelection;
			}
			protected abstract void SetupControlSelectionNotify();
			protected abstract object ControlSelection { get; set; }
			public override object Selection {
				get {
					return ListExists ? ControlSelection : NoListSelection;
				}
				set {
					if (ListExists)
						ControlSelection = value;
					else {
						// Without a list the selection is adjusted to the closest value of the
						// type and its change is reported.
						NoListSelection = TypeInfo.ClosestValueTo(value);
						if (SelectionNotify != null)
							SelectionNotify();
					}
				}
			}
			private object NoListSelection;
			/// <summary>
			/// The selection is distinct from the value, so nothing is reported here.
			/// </summary>
			protected override void DoSelectionNotifyOnNoListValueChange() {
				// The selection is distinct from the value, so a value change does not notify a selection change.
			}
			#endregion
		}
		/// <summary>
		/// Single-select list whose double-click runs the browser's default command; creating it
		/// also creates the search and filter commands.
		/// </summary>
		protected sealed class ListListCreationHandler : SingleValueListCreationHandler {
			public ListListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var result = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Line | UIListStyles.DisplaySingleSelect | UIListStyles.ShowColumnNames, Owner.ChangeEnabler);
				result.DoubleClick = Owner.BrowserLogic.DefaultCommand;
				result.Border = UIBorders.Solid;
				Owner.CreateListRelatedCommands();
				return result;
			}
			#endregion
		}
		/// <summary>
		/// Multi-select list, the default browser list; double-click runs the default command and
		/// the search and filter commands are created with it.
		/// </summary>
		protected sealed class MultipleSelectionListListCreationHandler : MultipleValueListCreationHandler {
			public MultipleSelectionListListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var result = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Line | UIListStyles.DisplayMultiSelect | UIListStyles.ShowColumnNames, Owner.ChangeEnabler);
				result.DoubleClick = Owner.BrowserLogic.DefaultCommand;
				result.Border = UIBorders.Solid;
				Owner.CreateListRelatedCommands();
				return result;
			}
			#endregion
		}
		/// <summary>
		/// List whose checked items form the value while the highlighted rows form a separate
		/// selection.
		/// </summary>
		protected sealed class CheckedListListCreationHandler : DistinctSelectionMultipleValueListCreationHandler {
			public CheckedListListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var list = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Line | UIListStyles.DisplayMultiValues | UIListStyles.ShowColumnNames, Owner.ChangeEnabler);
				list.DoubleClick = Owner.BrowserLogic.DefaultCommand;
				list.Border = UIBorders.Solid;
				Owner.CreateListRelatedCommands();
				return list;
			}
			/// <summary>
			/// The control's own selection event becomes this handler's SelectionNotify.
			/// </summary>
			protected override void SetupControlSelectionNotify() {
				((IControlWithSelection)ListControl).SelectionChanged += delegate () {
					if (SelectionNotify != null)
						SelectionNotify();
				};
			}
			/// <summary>
			/// Both the control's selection check and the value checks are suspended or resumed
			/// together.
			/// </summary>
			public override bool SuspendMembershipCheck {
				set {
					if (ListExists) {
						((IControlWithSelection)ListControl).SuspendSelectionMembershipCheck = value;
					}
					base.SuspendMembershipCheck = value;
				}
			}
			protected override object ControlSelection {
				get {
					return ((IControlWithSelection)ListControl).Selection;
				}
				set {
					((IControlWithSelection)ListControl).Selection = value;
				}
			}
			#endregion
		}
		/// <summary>
		/// Drop-down single-select list that stretches horizontally; it takes open and closed combo
		/// columns rather than list columns.
		/// </summary>
		protected sealed class ComboListCreationHandler : SingleValueListCreationHandler {
			public ComboListCreationHandler(TypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var dd = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Showing | UIListStyles.DisplaySingleSelect, Owner.ChangeEnabler);
				dd.Arranger.HorizontalInfiniteGrowth = true;
				Owner.CreateListRelatedCommands();
				return dd;
			}
			public override BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.OpenCombo | BTbl.ListColumnArg.Contexts.ClosedCombo; } }
			public override IListColumn AddColumn(BTbl.ListColumnArg.Contexts context, TypeFormatter tf, Key label, ref bool sortable) {
				IListColumn curColumn;
				// Only ClosedCombo adds the closed column and turns sorting off; both bits add a
				// normal column; OpenCombo alone adds a dropped column. Example: a column marked
				// ClosedCombo only is shown in the closed box and is never sortable.
				switch (context & (BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo)) {
					case BTbl.ListColumnArg.Contexts.ClosedCombo:
						curColumn = ListControl.AddClosedColumn(tf);
						sortable = false;
						break;
					case BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo:
						curColumn = ListControl.AddColumn(tf, label, sortable);
						break;
					default:
						curColumn = ListControl.AddDroppedColumn(tf, label, sortable);
						break;
				}
				return curColumn;
			}
			#endregion
		}
		/// <summary>
		/// Multi-select drop-down; columns are added by combo context exactly as in
		/// ComboListCreationHandler.
		/// </summary>
		protected sealed class MultipleSelectionComboListCreationHandler : MultipleValueListCreationHandler {
			public MultipleSelectionComboListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var dd = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Showing | UIListStyles.DisplayMultiSelect, Owner.ChangeEnabler);
				dd.Arranger.HorizontalInfiniteGrowth = true;
				Owner.CreateListRelatedCommands();
				return dd;
			}
			public override BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.OpenCombo | BTbl.ListColumnArg.Contexts.ClosedCombo; } }
			public override IListColumn AddColumn(BTbl.ListColumnArg.Contexts context, TypeFormatter tf, Key label, ref bool sortable) {
				IListColumn curColumn;
				switch (context & (BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo)) {
					case BTbl.ListColumnArg.Contexts.ClosedCombo:
						curColumn = ListControl.AddClosedColumn(tf);
						sortable = false;
						break;
					case BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo:
						curColumn = ListControl.AddColumn(tf, label, sortable);
						break;
					default:
						curColumn = ListControl.AddDroppedColumn(tf, label, sortable);
						break;
				}
				return curColumn;
			}
			#endregion
		}
		/// <summary>
		/// Drop-down with checked values and a separate selection, combining the combo column rules
		/// with the distinct-selection handling.
		/// </summary>
		protected sealed class CheckedComboListCreationHandler : DistinctSelectionMultipleValueListCreationHandler {
			public CheckedComboListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var list = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Showing | UIListStyles.DisplayMultiValues, Owner.ChangeEnabler);
				list.Arranger.HorizontalInfiniteGrowth = true;
				Owner.CreateListRelatedCommands();
				return list;
			}
			protected override void SetupControlSelectionNotify() {
				((IControlWithSelection)ListControl).SelectionChanged += delegate () {
					if (SelectionNotify != null)
						SelectionNotify();
				};
			}
			public override BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.OpenCombo | BTbl.ListColumnArg.Contexts.ClosedCombo; } }
			public override IListColumn AddColumn(BTbl.ListColumnArg.Contexts context, TypeFormatter tf, Key label, ref bool sortable) {
				IListColumn curColumn;
				switch (context & (BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo)) {
					case BTbl.ListColumnArg.Contexts.ClosedCombo:
						curColumn = ListControl.AddClosedColumn(tf);
						sortable = false;
						break;
					case BTbl.ListColumnArg.Contexts.ClosedCombo | BTbl.ListColumnArg.Contexts.OpenCombo:
						curColumn = ListControl.AddColumn(tf, label, sortable);
						break;
					default:
						curColumn = ListControl.AddDroppedColumn(tf, label, sortable);
						break;
				}
				return curColumn;
			}
			public override bool SuspendMembershipCheck {
				set {
					if (ListExists) {
						((IControlWithSelection)ListControl).SuspendSelectionMembershipCheck = value;
					}
					base.SuspendMembershipCheck = value;
				}
			}
			protected override object ControlSelection {
				get {
					return ((IControlWithSelection)ListControl).Selection;
				}
				set {
					((IControlWithSelection)ListControl).Selection = value;
				}
			}
			#endregion
		}
		/// <summary>
		/// Single-select list used when browsing is not permitted; it has no change enabler and
		/// creates no search or filter commands.
		/// </summary>
		protected sealed class DisplayListCreationHandler : SingleValueListCreationHandler {
			public DisplayListCreationHandler(TypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			/// <summary>
			/// The filter row is never built for this list because CreateListRelatedCommands is not
			/// called.
			/// </summary>
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var dd = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Showing | UIListStyles.Line | UIListStyles.DisplaySingleSelect, null);
				dd.Arranger.HorizontalInfiniteGrowth = true;
				return dd;
			}
			/// <summary>
			/// Return the contexts for which AddColumn is prepared to create a column
			/// </summary>
			public override BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.ClosedCombo; } }
			#endregion
		}
		/// <summary>
		/// Multi-select version of the display-only list, also without search commands.
		/// </summary>
		protected sealed class MultipleSelectionDisplayListCreationHandler : MultipleValueListCreationHandler {
			public MultipleSelectionDisplayListCreationHandler(SetTypeInfo typeInfo)
				: base(typeInfo) {
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				var list = browser.UIFactory.CreateList(TypeInfo, null, UIListStyles.Showing | UIListStyles.Line | UIListStyles.DisplayMultiSelect, null);
				list.Arranger.HorizontalInfiniteGrowth = true;
				return list;
			}
			/// <summary>
			/// Return the contexts for which AddColumn is prepared to create a column
			/// </summary>
			public override BTbl.ListColumnArg.Contexts RelevantContexts { get { return BTbl.ListColumnArg.Contexts.ClosedCombo; } }
			#endregion
		}
		/// <summary>
		/// The list control comes from the BTbl's custom creator; deletions and resets do not
		/// change the stored value.
		/// </summary>
		protected sealed class CustomListListCreationHandler : BaseListCreationHandler {
			public CustomListListCreationHandler(TypeInfo typeInfo, BTbl.CustomListCreatorGenericArg listControlCreatorArg)
				: base(typeInfo) {
				ListControlCreatorArg = listControlCreatorArg;
			}
			#region Processing Code
			protected override IListComboControl CreateBareControl(BrowseControl browser) {
				return ListControlCreatorArg.CreateCustomList(browser.BrowserLogic, TypeInfo);
			}
			protected override void RowDeleted(object rowId) {
			}
			protected override void DataReset() {
			}
			#endregion
			private readonly BTbl.CustomListCreatorGenericArg ListControlCreatorArg;
			public delegate IListComboControl ListCreatorDelegate();
		}
		/// <summary>
		/// Joins the list creation handler to its owning browser: it forwards notifications, holds
		/// the list filler, and offers selection operations in terms of record ids.
		/// </summary>
		protected class BrowseListHandler {
			public readonly BaseListCreationHandler ListCreationHandler;
			public readonly BrowseControl Owner;
			/// <summary>
			/// Forwarding is hooked before SetOwner assigns the initial value; at that point the
			/// owner has not yet subscribed to this object.
			/// </summary>
			public BrowseListHandler(BrowseControl owner, BaseListCreationHandler listCreationHandler) {
				Owner = owner;
				ListCreationHandler = listCreationHandler;
				ListCreationHandler.SelectionNotify += delegate () {
					if (SelectionNotify != null)
						SelectionNotify();
				};
				ListCreationHandler.ValueNotify += ValueNotification;

				ListCreationHandler.SetOwner(owner);
			}
			/// <summary>
			/// Without a list, this keeps the selection on a record that exists: when the selected
			/// record is gone or being deleted, the first row becomes the selection, and an empty
			/// table clears it.
			/// </summary>
			public void CompleteCreation() {
				if (!ListCreationHandler.ListExists) {
					Owner.BrowsePositioner.Changed += delegate (DataChangedEvent whatHappened, Position toWhat) {
						// When the first row is the one being deleted, the next row stands in for
						// it. Example: rows [10, 20] with 10 selected and 10 deleted: p becomes
						// 20, the lookup for 10 is discarded as the deleted row, and 20 is
						// selected.
						Position p = Owner.BrowsePositioner.StartPosition.Next;
						if (whatHappened == DataChangedEvent.Deleted && p == toWhat)
							p = p.Next;

						if (p.IsEnd) {
							ListCreationHandler.SingletonSelection = null;
						} else {
							Position p2 = Owner.BrowsePositioner.PositionOfId(ListCreationHandler.AnyOfSelection);
							// If the position is being deleted, the currently selected object doesn't count
							if (whatHappened == DataChangedEvent.Deleted && p2 == toWhat)
								p2 = null;
							if (p2 == null)
								ListCreationHandler.SingletonSelection = p.Id;
						}
					};
				}
			}
			/// <summary>
			/// Subclasses extend this to recompute their value status before passing the
			/// notification on.
			/// </summary>
			protected virtual void ValueNotification() {
				if (ValueNotify != null)
					ValueNotify();
			}
			/// <summary>
			/// Set by CreateList; it stays null when no list is created.
			/// </summary>
			public IControlFiller ListFiller { get; private set; }
			public ControlNotification ValueNotify;
			public ControlNotification SelectionNotify;
			/// <summary>
			/// Only usable after CreateList has created the filler.
			/// </summary>
			public void AddField(Sink target, Source source) {
				ListFiller.AddField(target, source);
			}
			/// <summary>
			/// The value is copied only when the source value is valid; the selection is always
			/// copied, as a set for multivalued handlers and as a single id otherwise.
			/// </summary>
			public void SetStateFrom(BrowseListHandler source) {
				if (source.ListCreationHandler.Multivalued) {
					if (source.ListCreationHandler.ValueStatus == null)
						ListCreationHandler.SetValue = source.ListCreationHandler.SetValue;
					ListCreationHandler.SetSelection = source.ListCreationHandler.SetSelection;
				} else {
					if (source.ListCreationHandler.ValueStatus == null)
						ListCreationHandler.SingletonValue = source.ListCreationHandler.SingletonValue;
					ListCreationHandler.SingletonSelection = source.ListCreationHandler.SingletonSelection;
				}
			}
			/// <summary>
			/// With several records selected, any one of them serves as the origin.
			/// </summary>
			public object SearchOrigin {
				get { return ListCreationHandler.AnyOfSelection; }
			}
			/// <summary>
			/// Selecting the found record replaces the whole selection with it.
			/// </summary>
			public void SetSearchFind(object id) {
				SelectSingleRecordById(id);
			}
			/// <summary>
			/// Null when exactly one record is selected; otherwise a message saying there is none
			/// or several.
			/// </summary>
			public Key NoPanelValueKey {
				get {
					if (ListCreationHandler.AnyOfSelection != null) {
						return (ListCreationHandler.SingletonSelection != null) ? null : KB.K("There are several records selected");
					} else {
						return KB.K("There is no selected record");
					}
				}
			}
			/// <summary>
			/// The current selection as a set, used as the logic's browse context ids.
			/// </summary>
			public Set<object> PanelValue {
				get {
					return ListCreationHandler.SetSelection;
				}
			}
			/// <summary>
			/// For multi-select lists this empties the whole selection.
			/// </summary>
			public void RemovePanelValue() {
				// Set the Selection null. This empties the selection (for multi-select lists).
				ListCreationHandler.SingletonSelection = null;
			}
			public void SelectSingleRecordById(object id) {
				ListCreationHandler.SingletonSelection = id;
			}
			public void ClearSelection() {
				ListCreationHandler.SingletonSelection = null;
			}
			/// <summary>
			/// Acts only when nothing is selected and picks the first primary record; the
			/// positioner's current position is left on the row examined last.
			/// </summary>
			public virtual void SelectSomething() {
				if (ListCreationHandler.AnyOfSelection == null) {
					// Select the first primary record
					if (!Owner.BrowserLogic.DataIsTreeStructured) {
						// In flat data rows are walked from the start.
						Position p = Owner.BrowsePositioner.StartPosition;
						while (!(p = p.Next).IsEnd) {
							Owner.BrowsePositioner.CurrentPosition = p;
							if ((bool?)Owner.IsPrimarySource.GetValue() == true) {
								ListCreationHandler.SingletonSelection = p.Id;
								break;
							}
						}
					} else {
						// In tree data the tree view manager's iterator is started from a null
						// handle.
						var itr = (DataTreeViewManager)ListFiller;
						object iteratorHandle = null;
						while (itr.Iterate(ref iteratorHandle)) {
							if ((bool?)Owner.IsPrimarySource.GetValue() == true) {
								ListCreationHandler.SingletonSelection = Owner.BrowsePositioner.CurrentPosition.Id;
								break;
							}
						}
					}
				}
			}
			/// <summary>
			/// Turning it on enables the list filler before membership checks resume, so pruning
			/// sees loaded rows; turning it off disables the filler and suspends checks so stale
			/// data cannot clear the value.
			/// </summary>
			public bool Synchronized {
				set {
					if (value) {
						if (ListFiller != null) {
							using (new DebugTimer(Strings.IFormat("bc({0}).OnIdleHandler: List Filler Enable", Owner.TblDebugIdentification))) {
								ListFiller.Enabled = true;
							}
						}
						ListCreationHandler.SuspendMembershipCheck = false;
					} else {
						if (ListFiller != null)
							ListFiller.Enabled = false;
						ListCreationHandler.SuspendMembershipCheck = true;
					}
				}
			}
			/// <summary>
			/// Creates the list control, then the filler that loads rows into it; the list's
			/// synchronization follows the owner's current state.
			/// </summary>
			public void CreateList() {
				ListCreationHandler.CreateControl();

				// A tree-capable control over tree-structured data gets a DataTreeViewManager; any
				// other control gets a plain ControlFiller.
				ITreeStructuredListComboControl lTree = ListCreationHandler.ListControl as ITreeStructuredListComboControl;
				if (lTree != null && Owner.BrowserLogic.DataIsTreeStructured) {
					var lf = new DataTreeViewManager(Owner.UIFactory, lTree, Owner.BrowsePositioner, Owner.BrowserLogic.ParentSource);
					lf.ExpandableRootNodes = true;
					// Whether new nodes start expanded is a saved setting, defaulting to the
					// BTbl's InitiallyExpanded value.
					new Settings.Value(Owner.LogicObject.SettingsContainer, "ExpandNewNodes", Owner.BrowserLogic.TreeStructuredBTblArg.InitiallyExpanded, value => {
						lf.InitialTreeViewIsExpanded = (bool)value;
					}, () => {
						return lf.InitialTreeViewIsExpanded;
					});
					ListFiller = lf;
					// Depth limits: at least 1, with preferred and maximum depths from the BTbl's
					// tree argument.
					lTree.MinimumDepth = 1;
					lTree.PreferredDepth = Owner.BrowserLogic.TreeStructuredBTblArg.PreferredDepth;
					lTree.MaximumDepth = Owner.BrowserLogic.TreeStructuredBTblArg.MaximumDepth;
				} else {
					ListFiller = new ControlFiller(ListCreationHandler.ListControl, Owner.BrowsePositioner);
				}
				// A list created while the browser is out of date starts disabled and fills on the
				// next idle cycle.
				Synchronized = Owner.SynchronizationState == SynchronizationStates.UpToDate;
			}
			/// <summary>
			/// Return the contexts for which AddColumn is prepared to create a column
			/// </summary>
			public BTbl.ListColumnArg.Contexts RelevantContexts { get { return ListCreationHandler.RelevantContexts; } }
			/// <summary>
			/// Column creation is decided by the list creation handler, which may clear sortable.
			/// </summary>
			public IListColumn AddColumn(BTbl.ListColumnArg.Contexts context, TypeFormatter tf, Key label, ref bool sortable) {
				return ListCreationHandler.AddColumn(context, tf, label, ref sortable);
			}
			public bool DistinctValueAndSelection { get { return ListCreationHandler.DistinctValueAndSelection; } }
		}
		/// <summary>
		/// Base for list handlers whose list carries a value; such browsers never select a record
		/// on their own.
		/// </summary>
		protected abstract class WithValueBrowseListHandler : BrowseListHandler {
			public abstract object Value { get; set; }
			public abstract System.Exception ValueStatus { get; }

			protected WithValueBrowseListHandler(BrowseControl owner, BaseListCreationHandler listCreationHandler) : base(owner, listCreationHandler) { }
			/// <summary>
			/// Overrides the automatic choice of a record, so only the user or the caller sets the
			/// value.
			/// </summary>
			public override void SelectSomething() {
				// We shouldn't select anything automatically
			}
			public void SetFocus() {
				ListCreationHandler.SetFocus();
			}
			public bool CanSetFocus { get { return ListCreationHandler.CanSetFocus; } }
			public void IndicateSavedSetting() {
				ListCreationHandler.IndicateSavedSetting();
			}
		}
		/// <summary>
		/// The value is the handler's set of checked ids, with the handler's own set status.
		/// </summary>
		protected class WithCheckedSetValueBrowseListHandler : WithValueBrowseListHandler {
			public WithCheckedSetValueBrowseListHandler(BrowseControl owner, BaseListCreationHandler listCreationHandler) : base(owner, listCreationHandler) { }
			public override object Value {
				get { return ListCreationHandler.SetValue; }
				set { ListCreationHandler.SetValue = (Set<object>)value; }
			}
			public override System.Exception ValueStatus { get { return ListCreationHandler.SetValueStatus; } }
		}
		/// <summary>
		/// The value is a single id whose status also requires that, once the logic is up to date,
		/// the record is a primary one; the status is recomputed on value changes and whenever the
		/// logic's KeepUpToDate setting changes.
		/// </summary>
		protected class WithUncheckedSingleValueBrowseListHandler : WithValueBrowseListHandler {
			public WithUncheckedSingleValueBrowseListHandler(BrowseControl owner, BaseListCreationHandler listCreationHandler) : base(owner, listCreationHandler) {
				Owner.BrowserLogic.KeepUpToDateChanged += UpdateValueStatus;
			}
			public override object Value {
				get {
					if (ValueStatus != null)
						throw ValueStatus;
					return ListCreationHandler.SingletonValue;
				}
				set { ListCreationHandler.SingletonValue = value; }
			}
			public override System.Exception ValueStatus { get { return pValueStatus; } }
			protected override void ValueNotification() {
				UpdateValueStatus();
				base.ValueNotification();
			}
			/// <summary>
			/// The handler's own status wins; while the logic is not up to date no record check is
			/// made; otherwise the record is looked up and rejected only when IsPrimarySource is
			/// false, so null counts as valid.
			/// </summary>
			private void UpdateValueStatus() {
				if (ListCreationHandler.SingletonValueStatus != null) {
					pValueStatus = ListCreationHandler.SingletonValueStatus;
				} else if (!Owner.BrowserLogic.IsUpToDate) {
					pValueStatus = null;
				} else {
					// The lookup moves the browser data positioner's current position to the
					// selected record.
					Owner.BrowserLogic.BrowserDataPositioner.CurrentPosition = Owner.BrowserLogic.BrowserDataPositioner.PositionOfId(ListCreationHandler.SingletonValue);
					if ((bool?)Owner.BrowserLogic.IsPrimarySource.GetValue() == false)
						pValueStatus = new GeneralException(KB.K("The selection is not a valid record type"));
					else
						pValueStatus = null;
				}
			}
			System.Exception pValueStatus = null;
		}
		/// <summary>
		/// Set-valued version: every id in the set must be a primary record once the logic is up to
		/// date.
		/// </summary>
		protected class WithUncheckedSetValueBrowseListHandler : WithValueBrowseListHandler {
			public WithUncheckedSetValueBrowseListHandler(BrowseControl owner, BaseListCreationHandler listCreationHandler) : base(owner, listCreationHandler) {
				Owner.BrowserLogic.KeepUpToDateChanged += UpdateValueStatus;
			}
			public override object Value {
				get {
					if (ValueStatus != null)
						throw ValueStatus;
					return ListCreationHandler.SetValue;
				}
				set { ListCreationHandler.SetValue = (Set<object>)value; }
			}
			public override System.Exception ValueStatus { get { return pValueStatus; } }
			protected override void ValueNotification() {
				UpdateValueStatus();
				base.ValueNotification();
			}
			/// <summary>
			/// The first id whose row is not primary sets the error and ends the check; no further
			/// ids are looked at.
			/// </summary>
			private void UpdateValueStatus() {
				if (ListCreationHandler.ValueStatus != null) {
					pValueStatus = ListCreationHandler.ValueStatus;
				} else {
					if (Owner.BrowserLogic.IsUpToDate) {
						foreach (object id in (Set<object>)ListCreationHandler.Value) {
							Owner.BrowserLogic.BrowserDataPositioner.CurrentPosition = Owner.BrowserLogic.BrowserDataPositioner.PositionOfId(id);
							if ((bool?)Owner.BrowserLogic.IsPrimarySource.GetValue() == false) {
								pValueStatus = new GeneralException(KB.K("The selection is not a valid record type"));
								return;
							}
						}
					}
					pValueStatus = null;
				}
			}
			System.Exception pValueStatus = null;
		}
		#endregion Browsers support
		#region Utility
		/// <summary>
		/// Leaf node information for browser controls, carrying the control's Fmt for use as a
		/// search value format.
		/// </summary>
		public class TblLayoutNodeInfo : BrowseLogic.TblLayoutNodeInfo {
			public TblLayoutNodeInfo(TblLayoutNode node, Fmt fmt) : base(node) {
				ControlFmt = fmt;
			}
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) : base(contents) {
				ControlFmt = null;
			}

			public readonly Fmt ControlFmt;
			/// <summary>
			/// Validation errors in browser controls are treated as fatal.
			/// </summary>
			public override ECol.ValidationTypes ValidationType {
				get {
					return ECol.ValidationTypes.ErrorsFatal;
				}
			}
		}
		#endregion
		#region Row Change Sinks and Sources
		/// <summary>
		/// Sets the row's font index from a boolean. The browser uses 0 for primary rows and 1 for
		/// others, which in the font list are the regular and italic regular fonts.
		/// </summary>
		private class RowFontIndexSink : Sink {
			public RowFontIndexSink(IListComboControl ctrl, int trueval, int falseval) {
				pCtrl = ctrl;
				TrueVal = trueval;
				FalseVal = falseval;
			}
			public void SetValue(object v) {
				pCtrl.RowFontIndex = (bool)v ? TrueVal : FalseVal;
			}
			public TypeInfo TypeInfo { get { return BoolTypeInfo.NonNullUniverse; } }
			private IListComboControl pCtrl;
			private int TrueVal;
			private int FalseVal;
		}
		/// <summary>
		/// A row whose value is false gets a disabler with a fixed tip; true clears it.
		/// </summary>
		private class RowEnablerSink : Sink {
			public RowEnablerSink(IListComboControl ctrl) {
				pCtrl = ctrl;
			}
			public void SetValue(object v) {
				pCtrl.RowEnabler = ((bool)v) ? null : disabler;
			}
			private IDisablerProperties disabler = new SettableDisablerProperties(null, KB.K("This record cannot be modified or picked using this browser"), false);
			public TypeInfo TypeInfo { get { return BoolTypeInfo.NonNullUniverse; } }
			private IListComboControl pCtrl;
		}
		/// <summary>
		/// A null value means no image (-1); other values are converted to int.
		/// </summary>
		private class RowImageIndexSink : Sink {
			public RowImageIndexSink(IListComboControl ctrl) {
				pCtrl = ctrl;
			}
			public void SetValue(object v) {
				pCtrl.RowImageIndex = (v == null) ? -1 : (int)IntegralTypeInfo.AsNativeType(v, typeof(int));
			}
			public TypeInfo TypeInfo { get { return IntegralTypeInfo.Universe; } }
			private IListComboControl pCtrl;
		}
		/// <summary>
		/// Gives the row image index: the record type for normal rows, plus NQueryCompositeViews
		/// for rows whose hidden display value is non-null. Example: with 3 views a hidden row of
		/// type 1 gets index 4, the second half of the image list.
		/// </summary>
		private class RowImageIndexSource : Source {
			public RowImageIndexSource(BrowseControl owner) {
				// The type's range, 0 to 2N - 1, covers both halves of the image list.
				pTypeInfo = new IntegralTypeInfo(true, (object)0, (object)(2 * owner.NQueryCompositeViews - 1));
				Owner = owner;
			}
			public object GetValue() {
				short? compType = Owner.CompositeRecordType;
				if (!compType.HasValue)
					return null;
				return (Owner.CompositeRecordHiddenDisplaySource.GetValue() == null ? compType.Value : compType.Value + Owner.NQueryCompositeViews);
			}
			public TypeInfo TypeInfo { get { return pTypeInfo; } }
			private BrowseControl Owner;
			private TypeInfo pTypeInfo;
		}
		#endregion
		#region ListContextMenuPanel
		/// <summary>
		/// Wraps the list so its context menu lists the browser's operations.
		/// </summary>
		private class ListContextMenuPanel : PanelProxy, IContextMenuContributor {
			/// <summary>
			/// Wraps the list so that the browser's operations are offered on its context menu.
			/// </summary>
			public ListContextMenuPanel(BrowseControl owner)
				: base(PanelHelper.NewCenterOverlayPanel(owner.UIFactory, null)) {
				Owner = owner;
			}
			/// <summary>
			/// The commands are created before they are listed, so a menu opened early still has
			/// them.
			/// </summary>
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				Owner.NeedSetupLevel(SetupLevels.Commands, SetupLevels.Complete);
				Owner.AddOperationMenuItems(menuitems, true);
			}
			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				this.ContributeMenuItems(menuitems);
			}
			private BrowseControl Owner;
		}
		#endregion
		/// <summary>
		/// Converts a search expression built in the search form into one that runs on the client:
		/// custom leaves become their coalesced data sources, path leaves become null, and data
		/// flow sources throw NotSupportedException.
		/// </summary>
		private class SearchExpressionToClientMapper : SqlExpression.ILeafTransformation {
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo resultType, int currentScopeDepth) {
				return new SqlExpression(((SearchValueWithData<Coalescer>)customLeafValue).Data);
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				return null;
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				throw new NotSupportedException();
			}
		}
		/// <summary>
		/// One searchable label: its coalesced source, display format, bound path (or null) and
		/// view index (-1 when not tied to a view).
		/// </summary>
		private class SearchableValue {
			public SearchableValue(Coalescer value, Fmt fmt, DBI_Path path, int viewIndex) {
				Value = value;
				Fmt = fmt;
				Path = path;
				ViewIndex = viewIndex;
			}
			public readonly Coalescer Value;
			public readonly Fmt Fmt;
			public readonly DBI_Path Path;
			public readonly int ViewIndex;
		}
		#region Print Command
		/// <summary>
		/// Opens the report form for the print table, positioned near the browser's form, modally
		/// or not as the logic's CallEditorsModally says.
		/// </summary>
		private class PrintCommand : ICommand, IDisablerProperties {
			public PrintCommand(BrowseControl browser, IPTbl pTbl) {
				this.pTbl = pTbl;
				Browser = browser;
			}
			public void Execute() {
				var report = ReportForm.NewReportForm(Browser.UIFactory, Browser.DB, pTbl.GetReportTbl(), null);
				report.PositionNearOtherForm(Browser.ContainingForm);
				if (Browser.LogicObject.CallEditorsModally) {
					report.ShowModal(Browser.ContainingForm);
				} else {
					report.ShowForm();
				}
			}
			public bool RunElevated { get { return false; } }
			public Key Tip { get { return Enabled ? KB.K("Generate a listing report") : KB.K("Generate a listing is not enabled"); } }
			/// <summary>
			/// Always enabled; the permission check is applied by the wrapper around it in
			/// CreateCommands.
			/// </summary>
			public bool Enabled { get { return true; } }
			public event IEnabledChangedEvent EnabledChanged { add { } remove { } }
			private readonly IPTbl pTbl;
			private readonly BrowseControl Browser;
		}
		#endregion
		/// <summary>
		/// Nested browsettes are plain browser browsettes that export their New commands to this
		/// browser's logic only when doExport is true.
		/// </summary>
		protected override IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, XAFClient db, bool takeDBCustody, IDisablerProperties disabler, bool doExport) {
			return NewBrowserBrowsette(UIFactory, tbl, settingsContainer, db, takeDBCustody, disabler, doExport ? BrowserLogic : null, LogicObject.CallEditorsModally);
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			return new TblLayoutNodeInfo(leafNode, fmt);
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new TblLayoutNodeInfo(contents);
		}

		#region Class Data
		private UIPanel FilterControlRow;
		/// <summary>
		/// Default caption of the apply-filter checkbox and the Apply button; the caption changes
		/// when a filter description exists.
		/// </summary>
		private static Key ApplyFilterCheckboxKey = CommandContext.K("Apply Filter");
		#region CompositeView - to panel matching
		/// <summary>
		/// For each query view, the index within the panel swapper of the panel that shows that view's records.
		/// </summary>
		private int[] ViewPanelIndexMapping;
		#endregion
		/// <summary>
		/// The chosen layout decides where the panel goes, which buttons and commands exist, and
		/// whether search and filter controls are built.
		/// </summary>
		protected enum OverallLayouts {
			PanelBelowListWithPermanentCommandButtons,
			PanelBesideListWithPopupCommandButtons,
			PanelBesideListWithPermanentCommandButtons,
			NoPanelNoCommandButtons,
		}
		/// <summary>
		/// NoSync is the default value, so a new browser starts out of sync and refreshes on its
		/// first idle callback once visible and created.
		/// </summary>
		protected enum SynchronizationStates {
			NoSync,     // The list is not synchronized with the data
			UpToDate,   // Everything is set for the current query
			Updating,   // A refresh cycle is in progress
		}
		protected SynchronizationStates SynchronizationState;
		private readonly OverallLayouts OverallLayout;
		private readonly CommonLogic CommandExportTarget;
		/// <summary>
		/// Created once in the constructor; every list-related call goes through it.
		/// </summary>
		protected readonly BrowseListHandler cq;
		/// <summary>
		/// Built on first use by OnIdleHandler to find an editor's saved record by its edit id.
		/// </summary>
		private SortingPositioner ByEditIDIndex;    // Cached for browser index search by Edit ID
		private IContainable SidePanel;
		private IContainable BottomPanel;
		/// <summary>
		/// Extra columns for deletion and last-update times, shown only while all records are
		/// browsed.
		/// </summary>
		private IListColumn HiddenColumn, LastUpdateColumn;
		private IInputControl ShowButtonsButton;
		/// <summary>
		/// Created with the list; only columns that can be sorted get an entry.
		/// </summary>
		protected Dictionary<IListSortColumn, Source> ListColumnToSourceMappings;
		/// <summary>
		/// Created only for lists that specify sorting; these names are what the saved "Sorting"
		/// setting stores.
		/// </summary>
		protected Dictionary<IListSortColumn, string> ListColumnToNameMappings;
		protected Dictionary<string, IListSortColumn> ListNameToColumnMappings;
		#region SearchAndFindDisplayData
		private ICommand SearchCommand;
		public ICommand FindNextCommand;
		private ICommand FindNextKBCommand;
		public ICommand FindPreviousCommand;
		private ICommand FindPreviousKBCommand;
		private ICommand ClearCommand;
		private ICommand EditUserFilterCommand;
		/// <summary>
		/// Cached provider of searchable values; see SearchValuesObject.
		/// </summary>
		private SearchValueProvider pSearchValuesObject;
		private SqlExpression pSearchExpression;
		/// <summary>
		/// Client-side form of the search condition evaluated by TestRecord.
		/// </summary>
		private SqlExpression pClientSideSearchExpression;
		private UIInputControl ApplyUserFilterCheckbox;
		private SettableDisablerProperties ApplyUserFilterCheckboxDisabler;
		private SqlExpression pUserFilterExpression;
		/// <summary>
		/// Client-side form of the user filter, installed as the logic's client filter while the
		/// apply box is checked.
		/// </summary>
		private SqlExpression pClientSideUserFilterExpression;
		private string pUserFilterCompactDescription;
		private string pUserFilterLongDescription;
		/// <summary>
		/// Keyed by reference equality on Key, so two equal-looking keys that are different objects
		/// get separate checkboxes.
		/// </summary>
		private Dictionary<Key, IDataControl> UserFilterEnablerControls;
		/// <summary>
		/// Created with the first filter-enabler checkbox, as a child of the logic's settings
		/// container.
		/// </summary>
		private Settings.Container UserFilterEnablerControlSettingsContainer;
		#endregion
		#endregion
		#region Control Support
		/// <summary>
		/// A 1x1 transparent placeholder that fills the image list slot of any view without a row
		/// image.
		/// </summary>
		private static readonly ImageWithTip EmptyImage;
		static BrowseControl() {
			Bitmap m = new Bitmap(1, 1);
			m.MakeTransparent();
			EmptyImage = new ImageWithTip(m, null);
		}
		/// <summary>
		/// GoOutOfSync runs first so the list filler and logic stop tracking changes before the
		/// base class disposes.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Correctly terminate async scheduled events before closing logic layer.
				GoOutOfSync();

				base.Dispose(true);
			} else
				base.Dispose(false);
		}
		#endregion
		/// <summary>
		/// Only an up-to-date list is taken out of sync; an out-of-date one already is.
		/// </summary>
		public void Deactivate() {
			if (SynchronizationState == SynchronizationStates.UpToDate)
				GoOutOfSync();
		}
		public void Activate() {}
		/// <summary>
		/// Only the apply-filter checkbox is marked, and only if the filter row was built.
		/// </summary>
		public virtual void IndicateSavedSetting() {
			if (ApplyUserFilterCheckbox != null)
				ApplyUserFilterCheckbox.IndicateSavedSetting();
		}
		/// <summary>
		/// Request that the browser contents be refreshed.
		/// </summary>
		public virtual void RefreshContents() {
			// Only marks the data out of date; the reload happens in the idle refresh cycle that
			// follows.
			BrowserLogic.SetAllOutOfDate();
		}
		/// <summary>
		/// Returns the label of the first leaf column node whose path equals a path from the
		/// browser's rows to the given column of the given row, or null when none matches.
		/// </summary>
		public Key GetLabelForColumn(DBI_Column column, object rowId) {
			// One candidate path is built for each path from the browser's rows to the row, each
			// ending at the requested column.
			List<DBI_Path> paths = new List<DBI_Path>(BrowserLogic.PathsToRow(rowId, column.Table).ConvertAll(pathToRow => new DBI_Path(pathToRow, column)));
			foreach (TblLayoutNodeInfo o in BrowserLogic.TblLeafNodeInfoCollection) {
				// Nodes of a specific view count only when that view is the current record's type;
				// with no current record they are skipped.
				if (o.ViewIndex != -1) {
					// Only consider nodes of the view showing the current record
					if (!CompositeRecordType.HasValue)
						continue;
					if (o.ViewIndex != CompositeRecordType.Value)
						continue;
				}
				var col = o.tblLayoutNode as TblColumnNode;
				if (col != null && col.Label != null) {
					// Paths are compared from last to first; the first node whose path matches
					// gives the label.
					for (int i = paths.Count; --i >= 0;) {
						if (paths[i] == col.Path)
							return col.Label;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Registers the column for searching, creates the list on the first relevant column,
		/// decides the column's sort source and formatter, and binds it; the column is returned
		/// only when it can be sorted.
		/// </summary>
		public IListSortColumn AddListColumn(Key label, Fmt fmt, Source colSource, Source colHiddenSource, BTbl.ListColumnArg.Contexts contexts, DBI_Path boundPath, int boundViewIndex) {
			// A labelled column marked SearchAndFilter is searchable even if it is never shown.
			if (label != null && (contexts & BTbl.ListColumnArg.Contexts.SearchAndFilter) != 0)
				AddSearchValue(label, colSource, fmt, boundPath, boundViewIndex);
			// A column not relevant to this kind of list is not shown; a labelled
			// TaggedValueProvider marked SortNormal but not SortNever is remembered so a shown
			// column with the same label can sort by its values.
			if ((contexts & cq.RelevantContexts) == BTbl.ListColumnArg.Contexts.NotSpecified) {
				// We will not show this column, but it may provide the sort values for another column that is shown.
				if (label != null && (contexts & BTbl.ListColumnArg.Contexts.TaggedValueProvider) == BTbl.ListColumnArg.Contexts.TaggedValueProvider && (contexts & (BTbl.ListColumnArg.Contexts.SortNormal | BTbl.ListColumnArg.Contexts.SortNever)) == BTbl.ListColumnArg.Contexts.SortNormal)
					HiddenSortableValues[label] = colSource;
				// Hidden columns return null.
				return null;
			}
			// The first shown column creates the list control, so browsers whose columns are all
			// irrelevant to their list have no list at all.
			if (!cq.ListCreationHandler.ListExists) {
				cq.CreateList();
				// Alt+Enter runs the default command from the list.
				RegisterKeystrokeHandler(UIKeys.Alt | UIKeys.Enter, BrowserLogic.DefaultCommand);
				Font normal = Configuration.GetFont(Configuration.RegularFontFamilyForDisplay, cq.ListCreationHandler.ListControl.DefaultFont);
				Font mono = Configuration.GetFont(Configuration.MonospaceFontFamilyForDisplay, cq.ListCreationHandler.ListControl.DefaultFont);
				// Font indexes 0 to 3 are regular, italic, struck-out and italic struck-out in the
				// regular family; 4 to 7 are the same styles in the monospace family.
				cq.ListCreationHandler.ListControl.FontList = new Font[]{
					normal, new Font(normal, FontStyle.Italic), new Font(normal, FontStyle.Strikeout), new Font(normal, FontStyle.Italic | FontStyle.Strikeout),
					mono, new Font(mono, FontStyle.Italic), new Font(mono, FontStyle.Strikeout), new Font(mono, FontStyle.Italic | FontStyle.Strikeout)
				};
				// Column-to-source sort mappings exist for every list; the name mappings below
				// only for lists that specify sorting.
				ListColumnToSourceMappings = new Dictionary<IListSortColumn, Source>();
				ISortSpecifyingControl sortingList;
				// Sorting lists report their key changes, and the current key is applied at once.
				if ((sortingList = cq.ListCreationHandler.ListControl as ISortSpecifyingControl) != null) {
					ListColumnToNameMappings = new Dictionary<IListSortColumn, string>();
					ListNameToColumnMappings = new Dictionary<string, IListSortColumn>();
					// Each change of the list's sort key rebuilds the source-based key and takes
					// the list out of sync.
					sortingList.SortKeyChanged += () => SetSortkeyFromListColumnBasedKeys(sortingList.SortKey);
					SetSortkeyFromListColumnBasedKeys(sortingList.SortKey);
				}
				// Rows that are not primary records are disabled
				var IDataflowIsPrimarySourceConvertedToBool = new ConvertingSource<bool?, bool>(IsPrimarySource, BoolTypeInfo.NonNullUniverse,
					delegate (bool? x) { return (x == null) ? false : (bool)x; });
				// Non-primary rows are disabled; a null primary flag counts as false.
				cq.AddField(new RowEnablerSink(cq.ListCreationHandler.ListControl), IDataflowIsPrimarySourceConvertedToBool);

				// and use a different font
				cq.AddField(new RowFontIndexSink(cq.ListCreationHandler.ListControl, 0, 1), IDataflowIsPrimarySourceConvertedToBool);
				// Row images are needed when deleted rows can be shown or when the record type can
				// be other than 0.
				if (!CompositeRecordHiddenDisplaySource.TypeInfo.SubtypeOf(NullTypeInfo.Universe) || !CompositeRecordTypeSource.TypeInfo.SubtypeOf(OnlyZero)) {
					// We add row images for Deleted/NonDeleted rows of each view
					Size imgSize = Size.Empty;
					ImageWithTip iselect;
					// The image size is the largest of the views' row and deleted-row images; a
					// view without a deleted image whose table hides deleted rows reserves at
					// least 10x10 for the generic cross.
					for (int i = NQueryCompositeViews; --i >= 0; ) {
						if (ViewCanContainRecords[i]) {
							CompositeView curCV = CompositeViews[i];
							if ((iselect = curCV.RowImage()) != null)
								ForceMinSize(iselect.Image.Size, ref imgSize);
							if ((iselect = curCV.RowDeletedImage()) != null) {
								ForceMinSize(iselect.Image.Size, ref imgSize);
							} else if (curCV.EditTbl.Schema != null && curCV.EditTbl.Schema.DeleteMethod == DBI_Table.DeleteMethods.Hide) {
								// Make room for a generic deleted image
								ForceMinSize(new Size(10, 10), ref imgSize);
							}
						}
					}

					// No image list is created when no image size was found.
					if (imgSize.Height > 0 && imgSize.Width > 0) {
						ImageList theList = new ImageList();
						theList.ImageSize = imgSize;
						// The first N entries are the views' row images, with the transparent
						// placeholder for views without one.
						for (int i = 0; i < NQueryCompositeViews; ++i) {
							if ((iselect = CompositeViews[i].RowImage()) != null)
								theList.Add(iselect);
							else
								theList.Add(EmptyImage);
						}
						// The next N entries are deleted-row images, with a generic cross of the
						// common size where a view supplies none; this layout matches
						// RowImageIndexSource.
						for (int i = 0; i < NQueryCompositeViews; ++i) {
							if ((iselect = CompositeViews[i].RowDeletedImage()) != null)
								theList.Add(iselect);
							else
								theList.Add(GenericDeletedImage(imgSize));
						}
						cq.ListCreationHandler.ListControl.ImageList = theList;
						// Each row's image index comes from its record type and whether it is
						// hidden.
						cq.AddField(new RowImageIndexSink(cq.ListCreationHandler.ListControl), new RowImageIndexSource(this));
					}
				}
			}
			// Determine the source used for sorting on this column, if any
			Source sortSource;
			// Only the SortNever and SortNormal bits matter here.
			BTbl.ListColumnArg.Contexts colMask = contexts & (BTbl.ListColumnArg.Contexts.SortNever | BTbl.ListColumnArg.Contexts.SortNormal);
			// SortNormal alone or neither bit sorts the column by its own source.
			if (colMask == BTbl.ListColumnArg.Contexts.SortNormal || colMask == BTbl.ListColumnArg.Contexts.NotSpecified) {
				sortSource = colSource;
			} else if (colMask != (BTbl.ListColumnArg.Contexts.SortNever | BTbl.ListColumnArg.Contexts.SortNormal) || label == null || !HiddenSortableValues.TryGetValue(label, out sortSource)) {
				// SortNever alone gives no sort source; both bits give the remembered hidden
				// source with the same label, or none if there is no label or no such source.
				sortSource = null;
			}
			// Enumerated columns show their text: the source is wrapped in an enum text source and
			// the formatter is chosen below.
			EnumValueTextRepresentations evtr = Fmt.GetEnumText(fmt);
			TypeFormatter tf;
			if (evtr != null) {
				// Display the enum values as their text
				EnumTextSource enumTextSource = new EnumTextSource(colSource);
				enumTextSource.AddChoices(evtr);
				colSource = enumTextSource;
				tf = null;
			} else {
				// Otherwise the Fmt may name a formatter for the source's type.
				tf = Fmt.GetTypeFormatter(fmt, colSource.TypeInfo);
			}
			// Without one, a formatter for normal usage is built from the source's type and a copy
			// of this column's Fmt attributes.
			if (tf == null) {
				// Use the default formatter for list usage, along with any other attributes in the fmt
				var tfmt = new Fmt(Fmt.SetUsage(DBI_Value.UsageType.Normal));
				tf = XAFGetTypeFormatter.FromTypeInfoAndFmt(colSource.TypeInfo, (Fmt)tfmt.CloneWithChanges(fmt.AllAttributes.ToArray()));
			}
			// A column whose data type has no formatter is not created.
			if (tf == null)
				return null;// We don't know anything about the type of this data source
			// The list handler may clear sortable, for example for closed combo columns.
			bool sortable = sortSource != null;
			IListColumn curColumn = cq.AddColumn(contexts, tf, label, ref sortable);
			// Colours and the monospace font (index 4) come from the column's Fmt.
			if (fmt != null) {
				Color? c;
				if ((c = Fmt.GetColor(fmt)) != null)
					curColumn.ForeColor = c.Value;
				if ((c = Fmt.GetBackgroundColor(fmt)) != null)
					curColumn.BackColor = c.Value;
				if (Fmt.GetMonospace(fmt) == true)
					curColumn.FontIndex = 4;

			}
			// A column the list cannot sort gets no sort source.
			if (!sortable)
				sortSource = null;
			// The column's cells are filled from its source by the list filler.
			cq.AddField(new ColumnSink(curColumn), colSource);
			// Columns with a usable hidden source switch between font index 0 and 2, the regular
			// and struck-out regular fonts.
			if (colHiddenSource != null && !colHiddenSource.TypeInfo.SubtypeOf(NullTypeInfo.Universe)) {
				cq.AddField(new HiddenFontSink(curColumn, 0, 2), colHiddenSource);
			}
			// Sortable columns are registered for sorting, and for lists that specify sorting also
			// under a name for saved settings.
			if (sortSource != null) {
				ListColumnToSourceMappings.Add(curColumn, sortSource);
				if (ListColumnToNameMappings != null) {
					// Unlabelled columns are named by the number of names already registered.
					// Example: with two names registered an unlabelled column becomes "Column 2".
					string name = (label == null) ? Strings.IFormat("Column {0}", ListColumnToNameMappings.Count) : label.IdentifyingName;
					ListColumnToNameMappings.Add(curColumn, name);
					ListNameToColumnMappings.Add(name, curColumn);
				}
			}
			// A column that cannot be sorted on is not returned.
			return (sortSource == null) ? null : curColumn;
		}
		/// <summary>
		/// Creates one "Include …" checkbox per class description and ties it to the filter:
		/// checking the box turns the filter's EnabledParameter off, so the records it excludes are
		/// included.
		/// </summary>
		public void CreateUserFilterEnablerControl(BrowseLogic.DisableableFilter filter, Key classDescription, bool initiallyEnabled) {
			// No purpose in creating the enabling control if there is no UI to place that control.
			if (OverallLayout != OverallLayouts.NoPanelNoCommandButtons) {
				// The dictionary and the settings container are created with the first checkbox.
				if (UserFilterEnablerControls == null)
					UserFilterEnablerControls = new Dictionary<Key, IDataControl>(ObjectByReferenceEqualityComparer<Key>.Instance);
				IDataControl checker;
				// A description seen before reuses its checkbox, so several filters can share one
				// checkbox, each with its own handler.
				if (!UserFilterEnablerControls.TryGetValue(classDescription, out checker)) {
					checker = UIFactory.CreateCheckBoxControl(BoolTypeInfo.NonNullUniverse, null, null, new ComposedKey(KB.K("Include {0}"), classDescription));
					UserFilterEnablerControls.Add(classDescription, checker);
					if (UserFilterEnablerControlSettingsContainer == null)
						UserFilterEnablerControlSettingsContainer = new Settings.Container(LogicObject.SettingsContainer, "UserFilterEnabling");
					// The checkbox value is saved under the description's name, defaulting to
					// !initiallyEnabled, so an initially enabled filter starts with the box
					// unchecked.
					new Settings.ControlValue(UserFilterEnablerControlSettingsContainer, classDescription.IdentifyingName, !initiallyEnabled, checker);

				}
				// The handler is added for every call, including ones that reuse an existing
				// checkbox.
				checker.Notify += delegate () {
					filter.EnabledParameter.SetValue(!((bool)checker.Value));
				};

			}
		}
		/// <summary>
		/// True when the user answers Yes in the concurrency error dialog.
		/// </summary>
		public override bool HandleConcurrencyError(XAFClient db, DBConcurrencyException e) {
			return ConcurrencyError.Show(db, e, BrowserLogic) == UIDialogResult.Yes;
		}

		/// <summary>
		/// The id must belong to a node created by this browser, since the result is cast to this
		/// class's TblLayoutNodeInfo; the checked notifying value is returned.
		/// </summary>
		public override NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext) {
			var leafNodeInfo = (TblLayoutNodeInfo)BrowserLogic.TblLeafNodeInfoCollection.FindById(Id);
			needsContext = leafNodeInfo.NeedsContext;
			return leafNodeInfo.CheckedControlNotifyingValue;
		}
		/// <summary>
		/// Same lookup as above, returning the unchecked notifying source instead.
		/// </summary>
		public override NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext) {
			var leafNodeInfo = (TblLayoutNodeInfo)BrowserLogic.TblLeafNodeInfoCollection.FindById(Id);
			needsContext = leafNodeInfo.NeedsContext;
			return leafNodeInfo.UncheckedControlNotifyingSource;
		}
	}
}
