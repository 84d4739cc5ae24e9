using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Starts disabled until SetPermission is first called.
	/// </summary>
	[SuppressViewModelReplacement]
	public class PermissionDisabler : Permission, IDisablerProperties {
		/// <summary>
		/// <see cref="Permissions.Permission.Permission(PermissionsGroup,string)">This permission</see><br/>Use <see cref="SetPermission"/> to enable or disable the
        /// permission, <see cref="Enabled"/>, <see cref="Tip"/> and <see cref="EnabledChanged"/> to view the results in the context
        /// for which it was intended.
		/// </summary>
		/// <methodName>PermissionDisabler</methodName>
		/// <seealso cref="Permission.Permission(PermissionsGroup,string)"/>
		public  PermissionDisabler(PermissionsGroup owner, [Invariant] string name)
			: base(owner, name) {
		}

		private bool pEnabled;

		public bool Enabled {
			get { return pEnabled; }
		}
		/// <summary>
		/// The event is raised on every call, even when the setting is the same as before.
		/// </summary>
		public override void SetPermission(bool setting) {
			pEnabled = setting;
			if (EnabledChanged != null)
				EnabledChanged();
		}

		public Key Tip {
			// The formatted permission message is wrapped as a key when disabled; an enabled
			// disabler has no tip.
			get { return (Enabled) ? null : GeneralKeyBuilder.T(DisablerTip); }
		}

		public event IEnabledChangedEvent EnabledChanged;

		/// <summary>
		/// This provides the tip to use when the permission is such that we are disabling the owner
		/// </summary>
		/// <propertyName>DisablerTip</propertyName>
		public virtual string DisablerTip {
			get {
				// We don't normally(?) indicate this explanation to the user, but might as well set it up.
				return Strings.Format(KB.K("You do not have the required permission ({0}) for this operation"), QualifiedName);
			}
		}
	}
}
