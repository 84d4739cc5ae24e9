using System;
using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Abstract interface the a browser calls back on to say "Do this ..." and for Svc.Provider coordinaton with the Filtered interface.
	/// </summary>
	public interface ITblDrivenApplication : IApplicationInterfaceGroup {
		/// <summary>
		/// The "Presentation standard BrowserDefaults used by this application to drive Dalsavik.Libraries.Presentation UI components. Typically the class is one that derives from
		/// Dalsavik.Libraries.Presentation.ApplicationTblDefaults and implements IApplicationInterfaceGroup, so is typically your "MyApp" particular application derived class.
		/// </summary>
		ETbl DefaultETbl { get; }
		/// <summary>
		/// Get the IRightGrantor object to use to decide if a given user has permission to do the operation
		/// defined by a particular Right Action as defined in a TableRights structure. Normally this is the
		/// "Global Permissions" IRightGrantor object configured across the set of TableRights objects that this application associates
		/// with its table definitions such as SchemaTables.
		/// </summary>
		IRightGrantor PermissionsManager { get; }
		/// <summary>
		/// Get the Table rights object this application associates with its Schema tables
		/// </summary>
		TableRightsGroup TableRights { get; }
		/// <summary>
		/// Get the DBI_Database object that actually has the Table definitions this application uses in its Tables 
		/// and Views (different from the DBI_Database for the client and server databases).
		/// </summary>
		DBI_Database TableRightsDatabaseSchema { get; }
		/// <summary>
		/// Retrieve the Right action that is used to grant permission to change the global settings of
		/// this application.
		/// </summary>
		Right ChangeGlobalSettingsRight { get; }
		/// <summary>
		/// Perform a MultiEditor that is applicable to this Application's schema with the given rows of the given table.
		/// </summary>
		/// <param name="uiFactory">Produces the UIControls and UIGenericForms.</param>
		/// <param name="db">The database connection to use to execute queries, etc.</param>
		/// <param name="tbl">The table being edited.</param>
		/// <param name="mode">The mode of the editor.</param>
		/// <param name="IDs">Keys of the record to use (for all but an add)</param>
		/// <param name="subsequentModeRestrictions">Descriptions of what happens after a record is saved. Some Array index positions by value of EdtMode which modes are supported and what happens to that mode after a save.</param>
		/// <param name="initLists">Initialization data for various sublists.</param>
		/// <param name="owner">The UIForm that may own the open GenericForm.</param>
		/// <param name="callModally">Whether to use the OpenDialog or OpenForm API</param>
		/// <param name="savedHandler">An event handler to get control when the record being edited is saved. null if no handling is required.</param>
		void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler);


		/// <summary>
		/// Find the record being edited within the given tables
		/// </summary>
		/// <param name="IDs">The Normalized Row IDs for whose rows to match</param>
		/// <param name="inTables">The tables to check in</param>
		/// <param name="exceptionEditor">If specified then this editor is to be excluded from the search</param>
		/// <returns>null or a IUIModifyingRecord interface object</returns>
		IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null);
		/// <summary>
		/// Construct a SettableDisablerProperies object used to disable editing controls when the indicated core table is being edited.
		/// </summary>
		/// <param name="schema">The DBI_Table denoting the core (root) table whose record is being checked for being edited.</param>
		/// <param name="exceptionEditor">If specified then the SettableDisablerProperties refers to only the record
		/// being edited in that particular Editor window (for a Many2Many or other control; In this case the disabler is actually embedded in an lower level control).</param>
		/// <returns>null or a new SettableDisablerProperties object. The DisableWhenTrue property will already be set, and the Id property can be set or left as default (null).</returns>
		ApplicationTblDefaults.AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null);
		/// <summary>
		/// Call this after the UI has finished changing editing state (such as after all Editors have closed) to re-evaluate any state contingent on the Editing state. Normally called by code implementing a MultiEditor-derived class
		/// in response to noticing a change in the Editing state.
		/// </summary>
		/// <param name="schema">The core Table schema chanted (presumably with edit completed or on open).</param>
		void ReevaluateModifyingDisablers(DBI_Table schema);
	}

	/// <summary>
	/// This class is the default implementation of BrowserDefaults.
	/// The constructor takes a number of parameters that specify various kinds of service providing code objects and
	/// NeededFor or ProvidedTo attachments to the designated GroupedInterface.
	/// </summary>
	public abstract class ApplicationTblDefaults
		: GroupedInterface<IApplicationInterfaceGroup>
		, ITblDrivenApplication
			, IApplicationInterfaceGroup {

		/// <summary>
		/// The default interface that implements IApplicationInterfaceGroup and ITblDrivenApplication, which can be used
		/// inside InterfaceGroups to represent the need to provide this interface anywhere inside a collection of GroupedInterface subobjects.
		/// </summary>
		/// <param name="attachTo">The GroupedInterface to which this object is a child (typically the GroupedInterface is an AppInterfaceGroup for an IApplicationInterfaceGroup interface).</param>
		/// <param name="defaultETbl"></param>		/// <param name="permissionsManager">See PermissionsManager.</param>
		/// <param name="rights">See TableRights.</param>
		/// <param name="rightsSchema">See TableRightsDatabaseSchema.</param>
		/// <param name="changeGlobalSettingsRight">See ChangeGlobalSettingsRight</param>
		public ApplicationTblDefaults(GroupedInterface<IApplicationInterfaceGroup> attachTo, ETbl defaultETbl, IRightGrantor permissionsManager, TableRightsGroup rights, DBI_Database rightsSchema, Right changeGlobalSettingsRight)
			: base(attachTo) {
			// The properties are assigned before this object is registered as the
			// ITblDrivenApplication service, so they are already populated by the time it is
			// registered.
			DefaultETbl = defaultETbl;
			PermissionsManager = permissionsManager;
			TableRights = rights;
			TableRightsDatabaseSchema = rightsSchema;
			ChangeGlobalSettingsRight = changeGlobalSettingsRight;
			// Make available any services we provide in the interface group (we don't provide Svc.XXX objects)
			this.RegisterService<ITblDrivenApplication>(this);
		}
		// Provide a public read-only ITblDrivenApplication interface
		public ETbl DefaultETbl { get; private set; }
		public IRightGrantor PermissionsManager { get; private set; }
		public TableRightsGroup TableRights { get; private set; }
		public DBI_Database TableRightsDatabaseSchema { get; private set; }
		public Right ChangeGlobalSettingsRight { get; private set; }
		public abstract void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler);
		public abstract IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null);
		public abstract AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null);
		public abstract void ReevaluateModifyingDisablers(DBI_Table schema);

		/// <summary>
		/// Nine entries, all true, indexed by EdtMode value, meaning every mode is allowed after a
		/// save. The array is public and mutable, so a change made by any caller affects all users.
		/// </summary>
		public static bool [] NoModeRestrictions = Enumerable.ToArray(Enumerable.Repeat(true, (int)EdtMode.Max));

		public abstract class AlreadyBeingEditedDisabler : SettableDisablerProperties {
			protected readonly DBI_Table Schema;
			protected readonly EditLogic ExceptionEditor;
			/// <summary>
			/// Null id, a fixed message, and true passed as the third argument to the base. A
			/// derived ReEvaluate decides when the disabler actually applies.
			/// </summary>
			protected AlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor) : base(null, KB.K("This operation is not allowed here on a record being edited in another form"), true) {
				Schema = schema;
				ExceptionEditor = exceptionEditor;
				// Records each instance in a weak table so the static re-evaluation methods can
				// find it.
				AllDisablers.Add(this, null);
			}
			/// <summary>
			/// Weak keys keep this registry from holding disablers alive after their controls are
			/// released. Only Keys are used; the stored value is null.
			/// </summary>
			private static WeakHashtable AllDisablers = new WeakHashtable();
			private object pId;
			/// <summary>
			/// Assigning Id immediately re-evaluates the disabler. Reading it is limited to derived
			/// classes.
			/// </summary>
			public object Id {
				protected get { return pId; }
				set { pId = value; ReEvaluate(); }
			}
			/// <summary>
			/// This method re-evaluates all AlreadyBeingEditedDisabler objects that are configured for the given schema.
			/// </summary>
			/// <param name="schema"></param>
			public static void ReEvaluateAllForSchema(DBI_Table schema) {
				// Re-evaluates only the disablers whose Schema is the same object reference as the
				// given table.
				foreach (AlreadyBeingEditedDisabler a in AllDisablers.Keys)
					if (schema == a.Schema)
						a.ReEvaluate();
			}
			/// <summary>
			/// Re-evaluates every live disabler, whatever its schema.
			/// </summary>
			public static void ReEvaluateAfterEditorsChange() {
				foreach (AlreadyBeingEditedDisabler a in AllDisablers.Keys)
					a.ReEvaluate();
			}
			protected abstract void ReEvaluate();
		}
	}
	/// <summary>
	/// A derivation of ApplicationTblDefaults that supports no Table editing commands.
	/// </summary>
	public class ApplicationTblDefaultsNoEditing : ApplicationTblDefaults {
		/// <summary>
		/// Constructor for an intialization object that provides no editability for tables or views.
		/// See constructor for ApplicationTblDefaults for parameter descriptions.
		/// </summary>
		/// <exclude/>
		public ApplicationTblDefaultsNoEditing(GroupedInterface<IApplicationInterfaceGroup> attachTo, IRightGrantor permissionsManager, TableRightsGroup rights, DBI_Database rightsSchema, Right changeGlobalSettingsRight)
			: base(attachTo, new ETbl(ETbl.EditorDefaultAccess(false)), permissionsManager, rights, rightsSchema, changeGlobalSettingsRight) {
		}
		public override void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler) {
			// Callers must not request an editor from this application type; doing so throws.
			throw new NotImplementedException(GeneralKeyBuilder.I("This application does not support creation of Edit forms"));
		}
		public override IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null) {
			// Always null, because no record can be open for editing here.
			return null;
		}
		public override AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null) {
			// Since no one can even be in "Edit" mode, we really don't need a Disabler at all.
			return null;
		}
		public override void ReevaluateModifyingDisablers(DBI_Table schema) {
		}
	}
}
