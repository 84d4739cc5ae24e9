using System;
using System.Linq;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This is a simple constant or complex expression structure that allows a decision between two ECols to be
	/// based on a constant, that is represented by a known feature group that is a select base object for the
	/// operations below.
	/// Typical usage: new FeatureGroupIfAllEnabled(f1,f2).
	/// </summary>
	public abstract class FeatureGroup
		: Tbl.IHidingAttr
		, BTbl.ListColumnArg.IAttr {
		/// <summary>
		/// An abstract property that the derived classes must implement to evaluate the feature group.
		/// </summary>
		public abstract bool Enabled { get; }

		/// <summary>
		/// Shared by every FeatureGroup. IsSingleValued false lets several groups be attached to
		/// one target at once.
		/// </summary>
		internal new static readonly Organization OrganizationObject = new Organization();
		internal new class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued => false;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;

		/// <summary>
		/// This implementation of the interface leaves the Tbl unchanged.
		/// </summary>
		/// <param name="tbl"></param>
		public void AssignToTbl(Tbl tbl) {
			int i = tbl.Attributes.Length;
			do {
				--i;
			}
			while (i >= 0);
		}
		/// <summary>
		/// Return a clone <b>deep enough</b> for the object to be attached with the given Tbl.CtorArg to a different object than the original.
		/// Usually returns itself.
		/// </summary>
		public object Clone() {
			// Groups are shared by reference, so one instance can be attached to many Tbls. Any
			// state change shows up everywhere it is attached.
			return this;
		}
		/// <summary>
		/// Returns the value of the corresponding visibility based on whether the group is enabled or not.
		/// </summary>
		public Tbl.Visibilities GeneralVisibility => Enabled ? Tbl.Visibilities.Visible : Tbl.Visibilities.Hidden;
		/// <summary>
		/// Returns a generic tip message for what to do if this control or hiding attr happens to be explicitly set visible but
		/// the feature is not available. Use in the constructor of any ToBeSetIfGroupEnabled conditional visibility
		/// attribute.
		/// </summary>
		public Key TipWhenNotVisible => KB.K("You do not have the appropriate licenses or this application mode does not provide this feature");
		/// <summary>
		/// Nested ANDs are flattened into one list, so (a &amp; b) &amp; c gives a single group
		/// over [a, b, c].
		/// </summary>
		public static FeatureGroup operator &(FeatureGroup a, FeatureGroup b) {
			return FeatureGroupIfAllEnabled.operatorAND(a, b);
		}

		/// <summary>
		/// Nested ORs are flattened the same way as AND, giving one group over every operand.
		/// </summary>
		public static FeatureGroup operator |(FeatureGroup a, FeatureGroup b) {
			return FeatureGroupIfAnyEnabled.operatorOR(a, b);
		}

		/// <summary>
		/// Applying NOT twice returns the original group instead of wrapping it a second time.
		/// </summary>
		public static FeatureGroup operator !(FeatureGroup a) {
			return FeatureGroupIfDisabled.operatorNOT(a);
		}
	}

	/// <summary>
	/// A class representing a group of features that are statically decided at construction time to be enabled or not.
	/// </summary>
	public class ConstantFeatureGroup : FeatureGroup {
		/// <summary>
		/// Fixed at construction, so Enabled never changes for this instance.
		/// </summary>
		readonly bool pEnabled;

		/// <summary>
		/// Constructs a feature group object that is statically decided at construction time to be enabled or not.
		/// </summary>
		public ConstantFeatureGroup(bool enabled) {
			pEnabled = enabled;
		}
		/// <summary>
		/// This property returns the enabled status that was statically decided at construction time.
		/// </summary>
		public override bool Enabled => pEnabled;
	}

	/// <summary>
	/// This is a derived FeatureGroup that allows setting, at run-time or in initialization code, of the Enabled status
	/// of the represented features or service. For initalization purposes it can be linked into a group.
	/// </summary>
	public class SettableFeatureGroup : FeatureGroup {
		/// <summary>
		/// Defaults to false, so the group stays disabled until SetEnabled or a licence enables it.
		/// </summary>
		bool pEnabled;

		/// <summary>
		/// Constructs an object that represents a number of features and can be enabled or disabled at run-time or in initialization code.
		/// </summary>
		public SettableFeatureGroup() {
			// Pushes each new instance onto the head of a static list. Instances stay reachable
			// for the life of the process, and SetAllEnabled and SetAllDisabled reach every one
			// ever created.
			Link = FirstLink;
			FirstLink = this;
		}
		/// <summary>
		/// This property returns the current enabled setting. Prior to having a value set, this property will return false.
		/// </summary>
		public override bool Enabled => pEnabled;
		/// <summary>
		/// This method sets the enabled to the specified value.
		/// </summary>
		/// <param name="v"></param>
		public void SetEnabled(bool v) {
			pEnabled = v;
		}
		// Linked list
		SettableFeatureGroup Link;
		static SettableFeatureGroup FirstLink;
		/// <summary>
		/// This static method disables all occurrences of this derived class.
		/// </summary>
		public static void SetAllDisabled() {
			// Walks from the newest instance to the oldest.
			for (SettableFeatureGroup c = FirstLink; c != null; c = c.Link) {
				c.SetEnabled(false);
			}
		}
		/// <summary>
		/// This staic method enables all occurrences of this derived class.
		/// </summary>
		public static void SetAllEnabled() {
			for (SettableFeatureGroup c = FirstLink; c != null; c = c.Link) {
				c.SetEnabled(true);
			}
		}
	}
	/// <summary>
	/// This class can be used to structure conditional visibility attributes where the target is visible only if all of the FeatureGroup objects are Enabled.
	/// </summary>
	public class FeatureGroupIfAllEnabled : FeatureGroup {
		readonly FeatureGroup[] pDependents;
		/// <summary>
		/// Construct an object deriving from FeatureGroup where the object is not enabled unless all of the dependents are Enabled.
		/// </summary>
		/// <param name="dependents">FeatureGroups that must be enabled for this object to be enabled.</param>
		public FeatureGroupIfAllEnabled(params FeatureGroup[] dependents) {
			pDependents = dependents;
		}
		/// <summary>
		/// Override to implement the described operation.
		/// </summary>
		public override bool Enabled {
			get {
				// Stops at the first disabled dependent. An empty dependent list counts as
				// enabled.
				foreach (FeatureGroup c in pDependents)
					if (!c.Enabled)
						return false;
				return true;
			}
		}

		public static FeatureGroup operatorAND(FeatureGroup first, FeatureGroup second) {
			// If we have FeatureGroupIfAllEnabled objects, steal the parts
			FeatureGroupIfAllEnabled list1 = first as FeatureGroupIfAllEnabled;
			FeatureGroupIfAllEnabled list2 = second as FeatureGroupIfAllEnabled;
			// The new array holds one slot per plain operand plus every dependent of a flattened
			// operand. Example: All(a,b) & c gives length 2 + 1 = 3, namely [a, b, c].
			FeatureGroup[] newList = new FeatureGroup[(list1 == null ? 1 : list1.pDependents.Length) + (list2 == null ? 1 : list2.pDependents.Length)];
			int i;
			if (list1 == null) {
				newList[0] = first;
				i = 1;
			}
			else {
				// The first operand's dependents keep their order at the front. i becomes the slot
				// where the second operand's entries start.
				i = list1.pDependents.Length;
				Array.Copy(list1.pDependents, newList, i);
			}
			if (list2 == null)
				newList[i] = second;
			else
				Array.Copy(list2.pDependents, 0, newList, i, list2.pDependents.Length);
			return new FeatureGroupIfAllEnabled(newList);
		}
	}

	/// <summary>
	/// This class can be used to structure conditional visibility attributes where the target is visible only if one or more FeatureGroup objects are Enabled.
	/// </summary>
	public class FeatureGroupIfAnyEnabled : FeatureGroup {
		readonly FeatureGroup[] pDependents;
		/// <summary>
		/// Construct an object deriving from FeatureGroup where the object is not enabled unless any of the dependents are Enabled.
		/// </summary>
		/// <param name="dependents">FeatureGroups of which at least one must be enabled for this object to be enabled.</param>
		public FeatureGroupIfAnyEnabled(params FeatureGroup[] dependents) {
			pDependents = dependents;
		}

		/// <summary>
		/// Override to implement the described operation.
		/// </summary>
		public override bool Enabled {
			get {
				// Stops at the first enabled dependent. An empty dependent list counts as
				// disabled.
				foreach (FeatureGroup c in pDependents)
					if (c.Enabled)
						return true;
				return false;
			}
		}

		public static FeatureGroup operatorOR(FeatureGroup first, FeatureGroup second) {
			// If we have FeatureGroupIfAnyEnabled objects, steal the parts
			FeatureGroupIfAnyEnabled list1 = first as FeatureGroupIfAnyEnabled;
			FeatureGroupIfAnyEnabled list2 = second as FeatureGroupIfAnyEnabled;
			// Same sizing as AND. Example: Any(a,b) | Any(c,d) gives length 2 + 2 = 4.
			FeatureGroup[] newList = new FeatureGroup[(list1 == null ? 1 : list1.pDependents.Length) + (list2 == null ? 1 : list2.pDependents.Length)];
			int i;
			if (list1 == null) {
				newList[0] = first;
				i = 1;
			}
			else {
				i = list1.pDependents.Length;
				Array.Copy(list1.pDependents, newList, i);
			}
			if (list2 == null)
				newList[i] = second;
			else
				Array.Copy(list2.pDependents, 0, newList, i, list2.pDependents.Length);
			return new FeatureGroupIfAnyEnabled(newList);
		}

		private bool eq() {
			System.Func<FeatureGroup, bool> a = fg => {
				return null == fg;
			};
			var x1 = new System.Collections.Generic.List<FeatureGroup>();
			x1.AddRange(pDependents);
			return x1.Any(a);
		}
	}
	/// <summary>
	/// This class can be used to structure conditional visibility attributes where the target is visible only if another FeatureGroup object is not Enabled.
	/// </summary>
	public class FeatureGroupIfDisabled : FeatureGroup {
		readonly FeatureGroup pDependent;
		/// <summary>
		/// Construct an object deriving from FeatureGroup that is the opposite of another.
		/// </summary>
		/// <param name="dependent">FeatureGroup whose evaluation is to be negated for this object to be enabled.</param>
		public FeatureGroupIfDisabled(FeatureGroup dependent) {
			pDependent = dependent;
		}
		/// <summary>
		/// Override to implement the described operation.
		/// </summary>
		public override bool Enabled => !pDependent.Enabled;

		public static FeatureGroup operatorNOT(FeatureGroup first) {
			// If we already have FeatureGroupIfDisabled objects, steal the part and change nothing at all
			if (first is FeatureGroupIfDisabled fg1) {
				return fg1.pDependent;
			}
			return new FeatureGroupIfDisabled(first);
		}
	}

	/// <summary>
	/// Declares which settable groups the licensing side switches on when the listed licence
	/// requirements are met.
	/// </summary>
	public class LicenseEnabledFeatureGroups : Licensing.ILicenseEnabledFeature {
		readonly Licensing.LicenseRequirement[] pRequiredLicenses;
		readonly SettableFeatureGroup[] EnabledFeatures;
		/// <summary>
		/// Construct an object that indicates a set of FeatureGroup objects to be Enabled by the Licensing Manager if the applicable license is present.
		/// </summary>
		/// <param name="requiredKeys">Specifications of the license keys that must be present.</param>
		/// <param name="enabledFeatures">FeatureGroups that are to be enabled if the license key is present.</param>
		public LicenseEnabledFeatureGroups(Licensing.LicenseRequirement[] requiredKeys, params SettableFeatureGroup[] enabledFeatures) {
			pRequiredLicenses = requiredKeys;
			EnabledFeatures = enabledFeatures;
		}
		/// <summary>
		/// Construct an object that indicates a set of FeatureGroup objects to be Enabled by the Licensing Manager.
		/// </summary>
		/// <param name="enabledFeatures">FeatureGroups that are to be enabled if the specified licenses are present.</param>
		public LicenseEnabledFeatureGroups(params SettableFeatureGroup[] enabledFeatures) :
			this(new Licensing.LicenseRequirement[] { }, enabledFeatures) {
		}

		#region ILicenseEnabledFeature Members
		/// <summary>
		/// Provides access to the license requirements attribute.
		/// </summary>
		public Licensing.LicenseRequirement[] RequiredLicenses => pRequiredLicenses;

		/// <summary>
		/// Enable the features specified in the attribute
		/// </summary>
		public void EnableFeature() {
			// Only sets groups to enabled, never disables them. Resetting to disabled is done
			// through SettableFeatureGroup.SetAllDisabled.
			foreach (SettableFeatureGroup sfg in EnabledFeatures) {
				sfg.SetEnabled(true);
			}
		}
		#endregion
	}
}
