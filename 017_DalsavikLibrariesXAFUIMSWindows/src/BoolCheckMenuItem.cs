/*
 * A checkable menu item holding a boolean value. Each click flips Checked and then raises Notify
 * unless notification is suppressed. Setting Value stores the new state and raises Notify the same
 * way. The item can rebuild itself as a classic menu item or as a tool-strip item. Its Enabled
 * state is the disabler's Enabled combined with its own read-only flag, and is recomputed when
 * either one changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement the UICheckBoxMenu methods. Use SelectableMenuItem to create the menu item within the owning windows container.
	/// </summary>
	internal class BoolCheckMenuItem : SelectableMenuItem, UICheckBoxMenu, UISavedSetting {
		public BoolCheckMenuItem(Key menuText, IDisablerProperties? command, Shortcut shortcut = Shortcut.None) : base(menuText, command) {
			this.Shortcut = shortcut;
		}

		/// <summary>
		/// The copy is built from the same text key, disabler properties and shortcut only, so the
		/// current checked state is not carried over.
		/// </summary>
		public override IContainableMenuItem MakeAsMenuItem() => new BoolCheckMenuItem(this.TextKey, this.DisablerProperties, this.Shortcut);

		/// <summary>
		/// The Shortcut value is cast to Keys for the tool-strip variant, which also receives the
		/// image.
		/// </summary>
		public override IContainableMenuItem MakeAsToolStripMenuItem() => new BoolCheckToolStripMenuItem(this.TextKey,this.Image,this.DisablerProperties, (Keys)this.Shortcut);

		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				this.pSuppressNotification = value;
			}
		}
		private bool pSuppressNotification;

		public event ControlNotification? Notify;
		/// <summary>
		/// Checked is toggled before Notify fires, so handlers that read Value see the new state.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			this.Checked = !this.Checked;
			if (!this.pSuppressNotification)
				Notify?.Invoke();
		}

		public object? Value {
			get {
				return this.Checked;
			}
			set {
				// Unboxing throws if value is null or is not a bool.
				this.Checked = (bool)value!;
				if (!this.pSuppressNotification)
					Notify?.Invoke();
			}
		}

		public TypeInfo.TypeInfo? TypeInfo {
			get {
				// Built on first read and reused afterwards.
				if (this.pTypeInfo == null) 
					this.pTypeInfo = new BoolTypeInfo(false);
				return this.pTypeInfo;
			}
		}
		private TypeInfo.BoolTypeInfo? pTypeInfo;

		protected override void Properties_EnabledChanged() {
			// For example, an enabled disabler with Readonly set to true still leaves the item
			// disabled.
			this.Enabled = this.DisablerProperties.Enabled && !this.pReadonly;
		}
		public bool Readonly {
			get {
				return this.pReadonly;
			}
			set {
				this.pReadonly = value;
				// Enabled is recomputed immediately, so a read-only change shows without waiting
				// for the disabler to change.
				this.Properties_EnabledChanged();
			}
		}
		private bool pReadonly;
		/// <summary>
		/// ValueStatus is always null here, so this yields null.
		/// </summary>
		public Exception? ValueWarning => this.ValueStatus == null ? null : throw this.ValueStatus;
		public Exception? ValueStatus => null;
		private Color pTextForeGroundColor = Color.FromKnownColor(KnownColor.MenuText);
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			// Subscribers are dropped after base disposal so the item no longer holds references
			// to their handlers.
			this.Notify = null;
		}
		public void IndicateSavedSetting() => this.pTextForeGroundColor = UIFactorySettings.SettingIndicatorForegroundColour;
	}
}
