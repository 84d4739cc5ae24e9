using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;

namespace Dalsavik.TelvaLix.Controls {
	public class xyzzy : TblRegistry {
		#region TABLE RELATED GROUPS

		// These are used to "turn off features" in the UI that the interactive user should not be able to see or use.
		protected xyzzy() {
		}
		#region SettableFeatureGroups
		/// <summary>
		/// Each settable group is an independent switch, set by the current mode or by the licence.
		/// The derived groups below are built once from these at type initialization, so the
		/// switches must stay declared before any field that uses them.
		/// </summary>
		public readonly static SettableFeatureGroup TelvaLixModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup RequestsModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup AssignmentsModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup AdministrationModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup SessionsModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup ImportExportModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup WebModeGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup TelvaLixWebLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup TelvaLixServiceAsWindowsServiceLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup WebRequestsLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup CoreLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup WorkOrderLaborLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup RequestsLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup InventoryLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup ScheduledMaintenanceLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup PurchasingLicenseGroup = new SettableFeatureGroup();
		public readonly static SettableFeatureGroup AccountingLicenseGroup = new SettableFeatureGroup();

		/// <summary>
		/// Work orders count as enabled when any one of scheduled maintenance, inventory or labor
		/// is licensed. There is no separate work order licence, so this union stands in for one.
		/// </summary>
		public readonly static FeatureGroup WorkOrdersEnabledGroup = ScheduledMaintenanceLicenseGroup | InventoryLicenseGroup | WorkOrderLaborLicenseGroup;

		// Get all of the items that require our modes
		public readonly static FeatureGroup AdminGroup = TelvaLixModeGroup | AdministrationModeGroup | RequestsModeGroup | ImportExportModeGroup | WebModeGroup;

		// Get the items that require our Security settings
		public readonly static FeatureGroup SecurityGroup = TelvaLixModeGroup | AdministrationModeGroup | ImportExportModeGroup;

		// Get the items that require altering our license key data
		public readonly static FeatureGroup LicenseGroup = TelvaLixModeGroup | AdministrationModeGroup;

		// Get the items that require our Requests/Assignments modes
		public readonly static FeatureGroup RequestsAssignmentsGroup = (TelvaLixModeGroup | AssignmentsModeGroup | ImportExportModeGroup | WebModeGroup) & RequestsLicenseGroup;
		// Work Orders but has an assignment view
		public readonly static FeatureGroup WorkOrdersAssignmentsGroup = (TelvaLixModeGroup | AssignmentsModeGroup | ImportExportModeGroup | WebModeGroup) & WorkOrdersEnabledGroup;
		// PO's but has an assignment view
		public readonly static FeatureGroup PurchasingAssignmentsGroup = (TelvaLixModeGroup | AssignmentsModeGroup | ImportExportModeGroup | WebModeGroup) & PurchasingLicenseGroup;
		// Any assignment view
		public readonly static FeatureGroup AssignmentsGroup = RequestsAssignmentsGroup | WorkOrdersAssignmentsGroup | PurchasingAssignmentsGroup;

		// Sessions does not have a view mode
		public readonly static FeatureGroup SessionsGroup = SessionsModeGroup;

		// TelvaLix as a service administration items
		public readonly static FeatureGroup TelvaLixServiceAdminGroup = (TelvaLixModeGroup | AdministrationModeGroup | ImportExportModeGroup | WebModeGroup) & RequestsLicenseGroup;

		// View/Edit Requests related stuff
		public readonly static FeatureGroup RequestsGroup = (RequestsAssignmentsGroup | TelvaLixModeGroup | RequestsModeGroup | ImportExportModeGroup | WebModeGroup) & RequestsLicenseGroup;
		// The Requestor Data from the Admin Data
		public readonly static FeatureGroup RequestorAdminGroup = AdministrationModeGroup & (RequestsLicenseGroup | (WorkOrdersEnabledGroup));

		// Operate the TelvaLix service stuff.
		public readonly static FeatureGroup TelvaLixServiceGroup = (TelvaLixModeGroup | RequestsModeGroup | AdministrationModeGroup | ImportExportModeGroup | WebModeGroup) & RequestsLicenseGroup;
		/// <summary>
		/// Running the service as a Windows service takes everything TelvaLixServiceGroup takes,
		/// plus its own licence. Dropping either one disables it.
		/// </summary>
		public readonly static FeatureGroup TelvaLixServiceAsWindowsServiceGroup = TelvaLixServiceGroup & TelvaLixServiceAsWindowsServiceLicenseGroup;

		// Edit Items related stuff
		public readonly static FeatureGroup ItemsGroup = (TelvaLixModeGroup | RequestsModeGroup | ImportExportModeGroup | WebModeGroup) & InventoryLicenseGroup;
		/// <summary>
		/// This uses the same expression as ItemsGroup but is a separate object. That keeps
		/// storeroom items able to diverge from items without touching users of ItemsGroup.
		/// </summary>
		public readonly static FeatureGroup StoreroomGroup = (TelvaLixModeGroup | RequestsModeGroup | ImportExportModeGroup | WebModeGroup) & InventoryLicenseGroup;
		// Edit Work Orders stuff
		public readonly static FeatureGroup WorkOrdersGroup = (WorkOrdersAssignmentsGroup | TelvaLixModeGroup | ImportExportModeGroup | WebModeGroup) & WorkOrdersEnabledGroup;
		/// <summary>
		/// Resource groups include only the main and import/export modes, with no requests or web
		/// mode, unlike ItemsGroup. Every Scheduling...ResourcesGroup below inherits that narrower
		/// set.
		/// </summary>
		public readonly static FeatureGroup ItemResourcesGroup = (TelvaLixModeGroup | ImportExportModeGroup) & InventoryLicenseGroup;
		public readonly static FeatureGroup LaborResourcesGroup = (TelvaLixModeGroup | ImportExportModeGroup) & WorkOrderLaborLicenseGroup;
		public readonly static FeatureGroup AnyResourcesGroup = ItemResourcesGroup | LaborResourcesGroup;

		/// <summary>
		/// Scheduling has no requests or assignments mode in its mode list, so combinations with
		/// scheduling are never on in those modes.
		/// </summary>
		public readonly static FeatureGroup SchedulingGroup = (TelvaLixModeGroup | ImportExportModeGroup | WebModeGroup) & ScheduledMaintenanceLicenseGroup;

		// Edit Purchasing stuff
		public readonly static FeatureGroup PurchasingGroup = (PurchasingAssignmentsGroup | TelvaLixModeGroup | ImportExportModeGroup | WebModeGroup) & PurchasingLicenseGroup;

		/// <summary>
		/// Accounting is gated only by its own licence and has no assignment view.
		/// </summary>
		public readonly static FeatureGroup AccountingGroup = (TelvaLixModeGroup | ImportExportModeGroup | WebModeGroup) & AccountingLicenseGroup;

		// Multi Table access combinations

		public readonly static FeatureGroup RequestorsGroup = RequestorAdminGroup | RequestsGroup;
		// For Access-bearing tables, this is the standard way of doing it (instead of RequestorsGroup | WorkOrdersGroup | ItemsGroup | PurchasingGroup | LaborResourcesGroup)
		public readonly static FeatureGroup AccessCodeGroup = RequestsGroup | WorkOrdersGroup;
		/// <summary>
		/// CoreLicenseGroup is the only licence here that turns this on without any mode group, so
		/// unit-related items follow the licence alone whenever core is licensed.
		/// </summary>
		public readonly static FeatureGroup UnitsDependentGroup = CoreLicenseGroup | RequestsGroup | WorkOrdersGroup | StoreroomGroup;
		/// <summary>
		/// Unit value and service items share the units rule by aliasing it. Editing
		/// UnitsDependentGroup moves this group and VendorsDependentGroup along with it.
		/// </summary>
		public readonly static FeatureGroup UnitValueAndServiceGroup = UnitsDependentGroup;
		public readonly static FeatureGroup MetersDependentGroup = WorkOrdersGroup | SchedulingGroup;
		public readonly static FeatureGroup StoreroomOrItemResourcesGroup = StoreroomGroup | ItemResourcesGroup;
		public readonly static FeatureGroup ItemsDependentGroup = ItemsGroup | StoreroomOrItemResourcesGroup;
		public readonly static FeatureGroup VendorsDependentGroup = ItemsGroup | PurchasingGroup | ItemResourcesGroup | UnitValueAndServiceGroup;
		/// <summary>
		/// This union pulls in several chains (security, requestors, work orders, vendors, and
		/// units through vendors). Contacts stay reachable if any one of those is on, so narrowing
		/// a member can hide contacts in more places than expected.
		/// </summary>
		public readonly static FeatureGroup ContactsDependentGroup = SecurityGroup | RequestorsGroup | WorkOrdersGroup | VendorsDependentGroup;

		// Some things are basically interdependent (locations is needed when defining request locations, so initially locations is also necessary)
		public readonly static FeatureGroup LocationGroup = UnitsDependentGroup;

		// This combinations will only be active if all of the included features are enabled.
		//
		// Having access to purchasing and labor resources
		public readonly static FeatureGroup PurchasingAndLaborResourcesGroup = PurchasingGroup & LaborResourcesGroup;
		/// <summary>
		/// Parts need both an items-side group and a units-side group, so a licence with inventory
		/// but no core, requests or work-order route still hides them. Changing either operand
		/// changes which screens show parts.
		/// </summary>
		public readonly static FeatureGroup PartsGroup = ItemsDependentGroup & UnitsDependentGroup;
		public readonly static FeatureGroup SchedulingAndItemResourcesGroup = SchedulingGroup & ItemResourcesGroup;
		public readonly static FeatureGroup SchedulingAndLaborResourcesGroup = SchedulingGroup & LaborResourcesGroup;
		public readonly static FeatureGroup SchedulingAndAnyResourcesGroup = SchedulingGroup & AnyResourcesGroup;
		/// <summary>
		/// This is on only when both items and storeroom are enabled. They currently share one
		/// rule, but combining them with &amp; keeps this correct if they diverge.
		/// </summary>
		public readonly static FeatureGroup InventoryGroup = ItemsGroup & StoreroomGroup;
		public readonly static FeatureGroup WorkOrdersAndStoreroomGroup = WorkOrdersGroup & InventoryGroup;
		public readonly static FeatureGroup SchedulingAndPurchasingGroup = SchedulingGroup & PurchasingGroup;
		public readonly static FeatureGroup WorkOrdersAndRequestsGroup = RequestsGroup & WorkOrdersGroup;
		public readonly static FeatureGroup PurchasingAndInventoryGroup = PurchasingGroup & InventoryGroup;
		/// <summary>
		/// This combines three requirements: purchasing, items and storeroom must all be enabled
		/// together with scheduling.
		/// </summary>
		public readonly static FeatureGroup SchedulingAndPurchasingAndInventoryGroup = PurchasingAndInventoryGroup & SchedulingGroup;
		#endregion // SettableFeatureGroups
		#endregion TABLE RELATED GROUPS
	}
}
