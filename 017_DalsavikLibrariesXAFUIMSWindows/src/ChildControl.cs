using System.Windows.Forms;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement all the required interfaces for common behaviors of a control residing under a particular Control to work as an object in this UI-neutral abstraction.
	/// </summary>
	public abstract partial class ChildControl : Control, IRawUIObject, IControl, ITopLevelControl, IStyledObject {
		/// <summary>
		/// Pass-through constructor
		/// </summary>
		public ChildControl(IDisablerProperties disablerProperties)
			: base(disablerProperties) {
		}
		/// <summary>
		/// Respond to a report that the Style we derive from our Parent may have changed.
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// Respond to a change in parentage by updating our NetStyle
		/// </summary>
		protected override void OnParentChanged(System.EventArgs e) {
			base.OnParentChanged(e);
			// Style is resolved after the base raises ParentChanged, so it reflects the new
			// parent.
			ResolveNetStyle();
		}
		/// <summary>
		/// Our Style
		/// </summary>
		public override IStyle NetStyle { get {
			return pNetStyle;
		} }
		/// <summary>
		/// Update the NetStyle and, if necessary, inform our children
		/// </summary>
		private void ResolveNetStyle() {
			var oldNetStyle = pNetStyle;
			pNetStyle = CalculateNetStyle(this);
			// Children are notified only when the resolved style is a different object; != on an
			// interface type compares references.
			if (pNetStyle != oldNetStyle)
				OnNetStyleChanged(pNetStyle);
		}
		/// <summary>
		/// Methods to attach a UI-neutral control-interface to our control
		/// </summary>
		public new IContainer Parent { get {
			// Throws if the parent does not implement IContainer; a null parent yields null.
			return (IContainer)base.Parent;
		} }
		public IRawUIObject RawUIObject { get { return this; } }
		/// <summary>
		/// Use the basic <see cref="System.Windows.Forms.Control.Focus" /> criteria to determine whether we can give focus to this control.
		/// </summary>
		public virtual bool CanSetFocus { get { return Visible && BaseIsEnabled; } }
		/// <summary>
		/// Default action, call <see cref="System.Windows.Forms.Control.Focus" />.
		/// </summary>
		public virtual void SetFocus() { Focus(); }
		/// <summary>
		/// Our net style
		/// </summary>
		private IStyle pNetStyle;
	}
}
