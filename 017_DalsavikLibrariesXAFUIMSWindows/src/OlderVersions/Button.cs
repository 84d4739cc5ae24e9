using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A Button is similar to a Toolbar button in that
	/// it can have one of several "renditions" which may consist
	/// of a Caption (NOT our "CaptionedControl" but just a text string) or a Glyph (an image).
	/// Each Rendition has an "action".
	/// A Button can have its output displayed to the user as any one of the set of  its renditions.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	public partial class Button : System.Windows.Forms.Button, IFocusControl, IControl, ITopLevelControl, IStyledObject, IContainable, IArrangeableProvider {
		#region Rendition support
		private partial class Rendition {
			public Rendition(Key caption, XAF.UI.ICommand command) {
				CaptionText = caption==null ? null : caption.Translate();
				Command = command;
				CaptionImage = null;
			}			
			public Rendition(Image image, XAF.UI.ICommand command) {
				CaptionText = null;
				Command = command;
				CaptionImage = image;
			}
		}
		/// <summary>
		/// Unsubscribes from the old rendition's command before switching, so only the current
		/// command drives Enabled. An index outside Renditions throws; uint.MaxValue marks "no
		/// selection yet".
		/// </summary>
		public virtual uint CurrentRenditionIndex {
			get {
				return pCurrentRenditionIndex;
			}
			set {
				if (CurrentRendition != null && CurrentRendition.Command != null)
					CurrentRendition.Command.EnabledChanged -= Command_EnabledChanged;
				pCurrentRenditionIndex = value;
				CurrentRendition = Renditions[(int)value];
				if (CurrentRendition.Command != null) {
					CurrentRendition.Command.EnabledChanged += Command_EnabledChanged;
					Enabled = CurrentRendition.Command.Enabled;
				}
				else
					Enabled = true;
				Text = CurrentRendition.CaptionText;
				Image = CurrentRendition.CaptionImage;
				// The shield and the extra arranger width both follow RunElevated, so a change of
				// rendition resizes the layout.
				bool runElevated = CurrentRendition.Command != null && CurrentRendition.Command.RunElevated;
				SetShieldIcon(runElevated);
				ResetArrangerSize(runElevated);
			}
		}
		#endregion

		public bool AutoSelectRendering {
			get {
				return pAutoSelectRendering;
			}
			set {
				if (value == pAutoSelectRendering)
					return;
				pAutoSelectRendering = value;
				if (pAutoSelectRendering) {
					// Iterates backwards only to visit every rendition; each WatchCommandEnabling
					// call may itself switch the current rendition.
					for (int i = Renditions.Count; --i >= 0; )
						WatchCommandEnabling(Renditions[i].Command);
				}
				else {
					if (AutoSelectNotificationSubscriber != null)
						for (int i = Renditions.Count; --i >= 0; )
							Renditions[i].Command.EnabledChanged -= AutoSelectNotificationSubscriber;
				}
			}
		}
		/// <summary>
		/// Picks the lowest-index enabled rendition. If none is enabled, it falls back to the
		/// rendition last painted, so the caption does not jump while everything is disabled, or to
		/// 0 if nothing was painted yet.
		/// </summary>
		private void AutoSelectRendition() {
			if (IsDisposed)
				return;
			// Find the first enabled rendition and select that
			for (int i = 0; i < Renditions.Count; ++i)
				if (Renditions[i].Command.Enabled) {
					CurrentRenditionIndex = (uint)i;
					return;
				}
			// uint.MaxValue is the constructor's "never painted" marker.
			if (RenditionIndexAtLastPaint != uint.MaxValue)
				CurrentRenditionIndex = RenditionIndexAtLastPaint;
			else {
				CurrentRenditionIndex = 0;
			}
		}
		private void WatchCommandEnabling(XAF.UI.ICommand command) {
			if (!pAutoSelectRendering || command == null)
				return;
			// A single shared delegate is created so the same instance can later be removed from
			// every command.
			if (AutoSelectNotificationSubscriber == null)
				AutoSelectNotificationSubscriber = delegate () { AutoSelectRendition(); };
			command.EnabledChanged += AutoSelectNotificationSubscriber;
			// Reselects only when this command has become usable and the current one is not. For
			// example, with renditions 0 and 1, rendition 0 disabled and rendition 1 enabled,
			// adding rendition 1 moves the selection to index 1.
			if (command.Enabled && (CurrentRendition == null || CurrentRendition.Command == null || !CurrentRendition.Command.Enabled))
				AutoSelectRendition();
		}
		protected override void OnPaint(PaintEventArgs pevent) {
			base.OnPaint(pevent);
			// Records what the user last saw, for use by AutoSelectRendition when no choice is
			// enabled.
			RenditionIndexAtLastPaint = CurrentRenditionIndex;
		}
		public Button() {
			RenditionIndexAtLastPaint = uint.MaxValue;
			pCurrentRenditionIndex = uint.MaxValue;
			Renditions = new List<Rendition>();
			// Stays disabled until AddRendition selects a first rendition and copies its command's
			// Enabled state.
			Enabled = false;// we do not start out ENABLED until we have a current selection
		}
		/// <summary>
		/// Create a Button with a single Rendition-Command pair.
		/// </summary>
		public Button(Key caption, XAF.UI.ICommand command)
			: this() {
			AddRendition(caption, command);
		}
		/// <summary>
		/// Create a Button with a single Rendition-Command pair.
		/// </summary>
		public Button(Key caption, DialogResult dlgres)
			: this(caption, new CloseFormCommand(dlgres)) {
			((CloseFormCommand)CurrentRendition.Command).ChildOfForm = this;
		}
		/// <summary>
		/// Create a Button with a single Rendition-Command pair.
		/// </summary>
		public Button(Image image, XAF.UI.ICommand command)
			: this() {
			AddRendition(image, command);
		}
		/// <summary>
		/// Create a Button with a single Rendition-Command pair.
		/// </summary>
		public Button(Image image, DialogResult dlgres)
			: this(image, new CloseFormCommand(dlgres)) {
			((CloseFormCommand)CurrentRendition.Command).ChildOfForm = this;
		}
		/// <summary>
		/// Adds another rendition-command pair. The first one added becomes the default.
		/// </summary>
		public void AddRendition(Key caption, XAF.UI.ICommand command) {
			// Elevated commands need the System flat style so the shield message has an effect.
			if (command.RunElevated)
				FlatStyle = FlatStyle.System;
			// Order of calls matters here. Add to lists, add command watch, re-enable and paint caption if this is the first item.
			Renditions.Add(new Rendition(caption, command));
			// Must come after Add so that AutoSelectRendition can see the new rendition.
			WatchCommandEnabling(command);
			// Make sure it is painted first time around
			if (Renditions.Count == 1)
				CurrentRenditionIndex = 0;
		}
		/// <summary>
		/// Adds another rendition-command pair. The first one added becomes the default.
		/// </summary>
		public void AddRendition(Key caption, DialogResult dlgres) {
			// ChildOfForm is set after AddRendition; the command is stored by reference, so the
			// rendition still sees it.
			CloseFormCommand ccmd = new CloseFormCommand(dlgres);
			AddRendition(caption, ccmd);
			ccmd.ChildOfForm = this;
		}
		/// <summary>
		/// Adds another rendition-command pair. The first one added becomes the default.
		/// </summary>
		public void AddRendition(Image image, XAF.UI.ICommand command) {
			// Order of calls matters here. Add to lists, add command watch, re-enable and paint caption if this is the first item.
			Renditions.Add(new Rendition(image, command));
			WatchCommandEnabling(command);
			// Make sure it is painted first time around
			if (Renditions.Count == 1)
				CurrentRenditionIndex = 0;
		}
		/// <summary>
		/// Adds another rendition-command pair. The first one added becomes the default.
		/// </summary>
		public void AddRendition(Image image, DialogResult dlgres) {
			CloseFormCommand ccmd = new CloseFormCommand(dlgres);
			AddRendition(image, ccmd);
			ccmd.ChildOfForm = this;
		}
		#region Internal Root Control Support
		/// <summary>
		/// We do not allow addition of sub-controls to this control.
		/// </summary>
		protected override ControlCollection CreateControlsInstance() {
			// Any attempt to add child controls goes to an empty collection.
			return new EmptyControlCollection(this);
		}
		#endregion
		// from XAF.UI.IFocusControl
		public bool AcceptFocus {
			set {
				SetStyle(ControlStyles.Selectable, value);
			}
		}
		private const int BCM_SETSHIELD = 0x160C;
		private void SetShieldIcon(bool show) {
			if (show)
				FlatStyle = FlatStyle.System;
			// Reading Handle creates the window handle if it does not exist yet. BCM_SETSHIELD
			// with 1 shows the shield and with 0 hides it.
			WinUser.SendMessage(Handle, BCM_SETSHIELD, IntPtr.Zero, new IntPtr(show ? 1 : 0));
		}
		private void Command_EnabledChanged() {
			Enabled = CurrentRendition.Command.Enabled;
		}
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (!InhibitClickHandling)
				Dalsavik.Libraries.XAF.UI.MSWindows.Command.InvokeCommandWithErrorDisplay(CurrentRendition.Command);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if (ExecuteOnButtonDown)
				Command.InvokeCommandWithErrorDisplay(CurrentRendition.Command);
		}
		/// <summary>
		/// When the command already ran on mouse down, the click raised by base.OnMouseUp is
		/// suppressed so the command does not run twice. The finally block clears the flag even if
		/// a handler throws.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			if (ExecuteOnButtonDown) {
				try {
					InhibitClickHandling = true;
					base.OnMouseUp(e);
				}
				finally {
					InhibitClickHandling = false;
				}
			}
			else {
				base.OnMouseUp(e);
			}
		}
		#region IStyledObject members
		private void OnNetStyleChanged() {
			IStyle netStyle = NetStyle;
			if (netStyle == null)
				return;
			Control.HonourControlStyleFont(this, netStyle, StyleFacet + GeneralKeyBuilder.I(".Label"));
			BackColor = (Color)netStyle.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")];
			FlatStyle fs = (FlatStyle)netStyle.Properties["Pushbutton.Style"];
			// The System flat style does not draw Image, so Standard is used whenever a picture is
			// shown.
			if (Image != null && fs == FlatStyle.System)
				fs = FlatStyle.Standard;
			FlatStyle = fs;
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		public IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		public IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		void ResolveNetStyle() {
			IStyle oldStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// Restyles only when the resolved style is a different object; an equal but separate
			// instance still restyles.
			if (!ReferenceEquals(netStyle, oldStyle))
				OnNetStyleChanged();
		}
		public virtual string StyleFacet {
			[return: Invariant]
			get { return "Pushbutton.Control"; }
		}
		#endregion
		#region IContainable members
		public new IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		#endregion
		#region IInternalFocusControl members
		public void SetFocus() {
			Focus();
		}
		#endregion
		public IDisablerProperties DisablerProperties {
			get {
				return CurrentRendition.Command;
			}
		}
		#region IArrangeableProvider members
		public Arrangeable Arranger {
			get {
				// Created lazily at zero size; ResetArrangerSize then adds the fixed padding. The
				// shield is not counted here until the next rendition change.
				if (arranger == null) {
					Size s = Size.Empty;
					arranger = new FixedTextArranger(this, s);
					ResetArrangerSize(false);
				}
				return arranger;
			}
		}
		void ResetArrangerSize(bool withShield) {
			if (arranger == null)
				return;
			if (Image != null)
				arranger.ImageSpace = Image.Size;
			// Base padding is 10x10, plus 16 px of width for the shield. For example, with the
			// shield the extra space becomes 26x10.
			Size s = new Size(10, 10);
			if (withShield)
				s.Width += 16;
			arranger.ExtraSpace = s;
		}
		#endregion
	}
}
