using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalsavik.Libraries.Permissions {
	/// <summary>
	/// A node in the permission tree. Names are looked up case-insensitively through lower-cased
	/// keys, while the name keeps its original casing for display.
	/// </summary>
	public abstract class PermissionsGroupItem {
		protected PermissionsGroup/*?*/ Owner;
		string Name;

		/// <summary>
		/// Create and attach a PermissionsGroupItem (group or permission) to its containing PermissionGroup.
		/// </summary>
		protected PermissionsGroupItem(PermissionsGroup/*!*/ owner, [Dalsavik.Libraries.Translation.Invariant] string name) {
			// The item registers itself in its owner before its fields are set. A duplicate name
			// throws here from Dictionary.Add and leaves the item unattached.
			owner.Contents.Add(name.ToLower(), this);
			Owner = owner;
			Name = name;
		}
		protected PermissionsGroupItem() {
			Owner = null;
			Name = null;
		}

		public string QualifiedName {
			get {
				var sb = new StringBuilder();
				BuildQualifiedName(sb);
				return sb.ToString();
			}
		}
		/// <summary>
		/// The root has a null name and contributes nothing, so no leading dot is written. For
		/// example, group "Work" under the root with permission "Edit" gives "Work.Edit".
		/// </summary>
		void BuildQualifiedName(StringBuilder/*!*/ sb) {
			if (Owner != null) {
				Owner.BuildQualifiedName(sb);
				if (sb.Length > 0)
					sb.Append('.');
			}
			sb.Append(Name);
		}
	}

	/// <summary>
	/// Instances are always derived from this class but are more specifically defined by PermissionsGroup (e.g. when a class must contain instances of
	/// a particular Permission subclass).
	/// </summary>
	public abstract class Permission : PermissionsGroupItem {
		/// <summary>
		/// This is the routine that actually knows where the permissions are stored and changes them.
		/// </summary>
		public abstract void SetPermission(bool permitted);

		/// <summary>
		/// Create and attach a permission to its containing PermissionsGroup.
		/// </summary>
		protected Permission(PermissionsGroup/*!*/ owner, [Dalsavik.Libraries.Translation.Invariant] string/*!*/  permissionName)
			: base(owner, permissionName) {
		}
	}

	/// <summary>
	/// There is a concrete instance of a PermissionsGroup or its subclasses for each group of permissions associated with a particular top level application.
	/// </summary>
	public class PermissionsGroup : PermissionsGroupItem {
		static readonly char[] SplitOnDot = new char[] { '.' };

		/// <summary>
		/// The root is different than all the other nodes and its also where the default create method is stored
		/// </summary>
		protected readonly PermissionsManager TopOwner;
		/// <summary>
		/// Create and attach a PermissionsGroup to its containing PermissionGroup.
		/// </summary>
		protected PermissionsGroup(PermissionsGroup/*!*/ owner, [Dalsavik.Libraries.Translation.Invariant] string/*!*/  groupName)
			: base(owner, groupName) {
			// Every non-root group shares the root manager, which holds the creator delegate and
			// the default value.
			TopOwner = Owner.TopOwner;
		}

		protected PermissionsGroup()  {
			// Create the root
			TopOwner = (PermissionsManager)this;
		}

		/// <summary>
		/// <para>Find the group indicated by relativeGroupPath within the part of the table starting at this, creating it if necessary.</para>
		/// <para>A group created for this lookup receives the delayed settings recorded for it.</para>
		/// </summary>
		protected PermissionsGroup/*!*/ FindPermissionGroup([Dalsavik.Libraries.Translation.Invariant] string/*!*/ relativeGroupPath) {
			// Only the first segment is split off; the remainder is resolved recursively. For
			// example, "a.b.c" becomes "a" and "b.c".
			string[] path = relativeGroupPath.Split(SplitOnDot, 2);
			PermissionsGroupItem/*?*/ pgi;
			var lookupKey = path[0];
			if (!Contents.TryGetValue(lookupKey.ToLower(), out pgi)) {
				var retval = new PermissionsGroup(this, lookupKey);
				lookupKey = lookupKey.ToLower();
				// Delayed settings recorded on this group are replayed into the new child.
				// Wildcard entries (null child name) stay for later children, while entries naming
				// this child are consumed, so the index steps back after each removal.
				for (var i = 0; i < GlobalSettings.Count; ++i) {
					// Only entries with a subpath apply to a group; entries with a null subpath
					// target permissions.
					if (GlobalSettings[i].Subpath != null) {
						if (GlobalSettings[i].DirectChildName == null || GlobalSettings[i].DirectChildName == lookupKey) {
							retval.SetPermission(GlobalSettings[i].Subpath, GlobalSettings[i].Setting);
							if (GlobalSettings[i].DirectChildName != null) {
								GlobalSettings.RemoveAt(i);
								--i;
							}
						}
					}
				}
				pgi = retval;
			}
			if (pgi is Permission)
				throw new GeneralException(KB.K("permission path {0} begins with a Permission rather than a Group"), relativeGroupPath);
			if (path.Length == 1)
				return (PermissionsGroup)pgi;
			else
				return ((PermissionsGroup)pgi).FindPermissionGroup(path[1]);
		}

		/// <summary>
		/// Find the permission indicated by relativePermissionPath within the part of the table starting at this, creating it if necessary.
		/// A permission created for this lookup receives the delayed settings recorded for it.
		/// </summary>
		protected Permission/*!*/ FindPermission([Dalsavik.Libraries.Translation.Invariant] string/*!*/ relativePermissionPath) {
			string[] path = relativePermissionPath.Split(SplitOnDot, 2);
			PermissionsGroupItem pi;
			var lookupKey = path[0];
			if (!Contents.TryGetValue(lookupKey.ToLower(), out pi)) {
				if (path.Length == 1) {
					// A new permission starts at the manager's original value, then takes the last
					// matching delayed setting in list order, so later SetPermission calls win.
					var retval = TopOwner.Creator(TopOwner, this, lookupKey);
					lookupKey = lookupKey.ToLower();
					var permitted = TopOwner.OriginalValue;
					for (var i = 0; i<GlobalSettings.Count; ++i) {
						if (GlobalSettings[i].Subpath == null) {
							if (GlobalSettings[i].DirectChildName == null || GlobalSettings[i].DirectChildName == lookupKey) {
								permitted = GlobalSettings[i].Setting;
								if (GlobalSettings[i].DirectChildName != null) {
									GlobalSettings.RemoveAt(i);
									--i;
								}
							}
						}
					}
					retval.SetPermission(permitted);
					pi = retval;
				}
				else
					pi = FindPermissionGroup(path[0]);
			}
			if (pi is Permission) {
				if (path.Length == 1)
					return (Permission)pi;
				else
					throw new GeneralException(KB.K("permission path {0} begins with a Permission rather than a Group"), relativePermissionPath);
			}
			else {
				if (path.Length == 1)
					throw new GeneralException(KB.K("permission path {0} ends with a Group rather than a Permission"), relativePermissionPath);
			}
			return ((PermissionsGroup)pi).FindPermission(path[1]);
		}
		/// <summary>
		/// Set the named permission to the state indicated, creating it if necessary. The permission can be named with a relative pathname and wildcards
		/// can be used in the pathname after the first character. If the permission does not exist, the change will be recorded and will be applied if
		/// someone tries to look it up later.  If the permission already exists, only the existing permission will be changed and the change to the parent node will
		/// not be recorded.
		/// </summary>
		public void SetPermission([Dalsavik.Libraries.Translation.Invariant] string/*!*/ relativePermissionPathPattern, bool permitted) {
			// Patterns are lower-cased only in their first segment at this level; deeper segments
			// are lowered as the recursion reaches them.
			string[] split;
			split = relativePermissionPathPattern.Split(SplitOnDot, 2);
			split[0] = split[0].ToLower();
			if (split.Length == 1) {
				// "*" changes every existing permission here and also records a wildcard so
				// permissions created later get the same value.
				if (split[0] == "*") {
					foreach (var c in Contents.Values) {
						(c as Permission)?.SetPermission(permitted);
					}
					GlobalSettings.Add(new GlobalSetting(null, null, permitted));
				}
				else {
					PermissionsGroupItem permItem;
					if (Contents.TryGetValue(split[0], out permItem)) {
						var perm = permItem as Permission;
						if (perm != null) {
							perm.SetPermission(permitted);
							return;
						}
					}
					// When the name is unknown, or names a group rather than a permission, the
					// setting is only recorded. It does not fail.
					GlobalSettings.Add(new GlobalSetting(split[0], null, permitted));
				}
			}
			else {
				if (split[0] == "*") {
					foreach (var c in Contents.Values) {
						(c as PermissionsGroup)?.SetPermission(split[1], permitted);
					}
					// The remaining path is applied to every existing child group, and is also
					// kept for groups created later.
					GlobalSettings.Add(new GlobalSetting(null, split[1], permitted));
				}
				else {
					PermissionsGroupItem permItem;
					if (Contents.TryGetValue(split[0], out permItem)) {
						var group = permItem as PermissionsGroup;
						if (group != null) {
							group.SetPermission(split[1], permitted);
							return;
						}
					}
					GlobalSettings.Add(new GlobalSetting(split[0], split[1], permitted));
				}
			}
		}

		/// <summary>
		/// Reset all permissions in the tree to their initialized values and remove any delayed settings (via SetPermission).
		/// </summary>
		public void ResetPermissions() {
			// Delayed settings are cleared at every level, because the recursion reaches each
			// child group.
			GlobalSettings.Clear();
			foreach (PermissionsGroupItem pgi in Contents.Values) {
				var childGroup = pgi as PermissionsGroup;
				var childPermission = pgi as Permission;
				if (childGroup != null) {
					childGroup.ResetPermissions();
				}
				else if (childPermission != null) {
					childPermission.SetPermission(TopOwner.OriginalValue);
				}
			}
		}
		[DebuggerDisplay("PermissionGroup {DirectChildName} {Subpath} {Setting}")]
		struct GlobalSetting {
			public string DirectChildName;
			public string Subpath;
			public bool Setting;
			public GlobalSetting(string directChildName, string subpath, bool setting) {
				DirectChildName = directChildName;
				Subpath = subpath;
				Setting = setting;
			}
		}
		/// <summary>
		/// Pending settings are applied in list order when a matching child is first looked up.
		/// </summary>
		List<GlobalSetting> GlobalSettings = new List<GlobalSetting>();
		internal Dictionary<string/*!*/, PermissionsGroupItem/*!*/>/*!*/ Contents = new Dictionary<string, PermissionsGroupItem>();
	}

	public abstract class PermissionsManager : PermissionsGroup {
		/// <summary>
		/// OriginalValue is the starting and reset state of every permission. Creator builds each
		/// concrete Permission on first lookup.
		/// </summary>
		public PermissionsManager(bool originalValue, Dalsavik.Libraries.Permissions.PermissionsManager.PermissionCreator creator) {
			OriginalValue = originalValue;
			Creator = creator;
		}
		public delegate Permission PermissionCreator(PermissionsManager/*!*/ creator, PermissionsGroup/*!*/ owner, [Dalsavik.Libraries.Translation.Invariant] string/*!*/ name);
		public readonly bool OriginalValue;
		public readonly PermissionCreator Creator;
	}
}
