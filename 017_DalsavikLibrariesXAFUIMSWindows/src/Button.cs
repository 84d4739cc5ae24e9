/*
 * Wraps a WinForms push button around an ordered list of renditions, each pairing a translated
 * caption or an image with a command, with one of them current at a time. Setting the current
 * index moves the EnabledChanged subscription to the new command and copies its text, image and
 * accessible name onto the control. It also toggles the shield and arranger padding for elevated
 * commands. With automatic selection on, each watched command's enabling change reselects the
 * first enabled rendition. Clicks, or presses when ExecuteOnButtonDown is set, invoke the current
 * command, and styling is recomputed when the parent or local style changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This is our special button which presents a Command swiched to a particular rendition, whether one
	/// at a time or on a mouse down inside the control.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
	public partial class Button :
		System.Windows.Forms.Button,
		IRawUIObject,
		IFocusControl,
		UIMultiRenderingButton,
		IStyledObject,
		IArrangeableProvider,
		IContainable,
		IClickTarget
	{
		/// <summary>
		/// Renditions in the order they were added; the current index selects one of them.
		/// </summary>
		private List<Rendition> Renditions;
		private Rendition CurrentRendition;
		#region CurrentRenditionIndex
		/// <summary>
		/// The getter returns the sentinel 0xffffffff until the first rendition is added.
		/// </summary>
		public virtual uint CurrentRenditionIndex {
			get {
				return this.pCurrentRenditionIndex;
			}
			// The setter needs an index within Renditions; the unchecked cast turns larger values
			// into negative ints, which the list indexer rejects.
			set {
				// Detach from the previous command first so its enabling changes no longer drive
				// this button; removal matches the earlier handler by target and method, so a
				// fresh delegate instance works.
				if (CurrentRendition != null && CurrentRendition.Command != null) {
					this.CurrentRendition.Command.EnabledChanged -= new IEnabledChangedEvent(this.Command_EnabledChanged);
				}
				this.pCurrentRenditionIndex = value;
				this.CurrentRendition = this.Renditions[unchecked((int)value)];
				if (CurrentRendition.Command != null) {
					this.CurrentRendition.Command.EnabledChanged += new IEnabledChangedEvent(this.Command_EnabledChanged);
					// The button's Enabled mirrors the current command, and a rendition without a
					// command leaves the button enabled.
					this.Enabled = this.CurrentRendition.Command.Enabled;
				} else {
					this.Enabled = true;
				}
				this.Text = CurrentRendition.CaptionText;
				this.Image = CurrentRendition.CaptionImage;
				this.AccessibleName = CurrentRendition.AccessibleText;
				// Show the Shield icon on the button and set the padding.
				// We detect 'elevated' command by the RunElevated property.
				// This only works with Windows Vista and above, but is mostly harmless on earlier platforms.
				SetShieldIcon(CurrentRendition.Command != null && CurrentRendition.Command.RunElevated);
				// An elevated command gets 16 extra pixels of width for the shield.
				ResetArrangerSize(CurrentRendition.Command != null && CurrentRendition.Command.RunElevated);
			}
		}
		/// <summary>
		/// 0xffffffff marks that no rendition has been selected yet.
		/// </summary>
		private uint pCurrentRenditionIndex = 0xffffffff;
		#endregion
		#region AutoSelectRendering
		/// <summary>
		/// True iff the button rendering will automatically select the first enabled rendition whenever the current one becomes disabled.
		/// </summary>
		public bool AutoSelectRendering {
			get {
				return this.pAutoSelectRendering;
			}
			// Only a real change acts. Turning on subscribes the shared handler to each existing
			// rendition's command and may pick a new current one; turning off removes that
			// handler, and is skipped if no command was ever watched.
			set {
				if (value == this.pAutoSelectRendering) {
					return;
				}
				this.pAutoSelectRendering = value;
				if (this.pAutoSelectRendering) {
					// Start monitoring all Renditions
					for (int i = Renditions.Count; --i >= 0; ) {
						WatchCommandEnabling(Renditions[i].Command);
					}
				} else {
					if (AutoSelectNotificationSubscriber != null) {
						// Stop monitoring all Renditions
						for (int i = Renditions.Count; --i >= 0; ) {
							Renditions[i].Command.EnabledChanged -= AutoSelectNotificationSubscriber;
						}
					}
				}
			}
		}

		private bool pAutoSelectRendering;
		/// <summary>
		/// Created lazily in WatchCommandEnabling and reused, so the same instance can later be
		/// removed from every command.
		/// </summary>
		private IEnabledChangedEvent AutoSelectNotificationSubscriber;
		#endregion

		/// <summary>
		/// Chooses the first rendition whose command is enabled; with commands disabled, enabled,
		/// enabled it selects index 1. If none is enabled it returns to the index shown at the last
		/// paint, so the visible rendition stays put, and falls back to 0 only if the button never
		/// painted.
		/// </summary>
		private void AutoSelectRendition() {
			// Notifications can arrive after disposal, and the index setter reads Handle in
			// SetShieldIcon, which a disposed control cannot supply.
			if (IsDisposed) {
				return;
			}
			for (int i = 0; i < Renditions.Count; ++i) {
				if (Renditions[i].Command.Enabled) {
					CurrentRenditionIndex = unchecked((uint)i);
					return;
				}
			}
			if (RenditionIndexAtLastPaint != 0xffffffff) {
				CurrentRenditionIndex = RenditionIndexAtLastPaint;
				return;
			}
			CurrentRenditionIndex = 0;
		}
		/// <summary>
		/// When true the command runs on mouse press rather than on click.
		/// </summary>
		public bool ExecuteOnButtonDown;
		/// <summary>
		/// Set only while base.OnMouseUp runs, so the Click it raises does not invoke the command a
		/// second time.
		/// </summary>
		private bool InhibitClickHandling;
		/// <summary>
		/// Recorded after each paint as the fallback for AutoSelectRendition; 0xffffffff means
		/// never painted.
		/// </summary>
		private uint RenditionIndexAtLastPaint = 0xffffffff;
		/// <summary>
		/// Does nothing while automatic selection is off or for a null command.
		/// </summary>
		private void WatchCommandEnabling(ICommand command) {
			if (!pAutoSelectRendering || command == null) {
				return;
			}
			if (AutoSelectNotificationSubscriber == null) {
				AutoSelectNotificationSubscriber = delegate() {
					AutoSelectRendition();
				};
			}
			// When the rendition's enabling state changes reevaluate which to select.
			command.EnabledChanged += AutoSelectNotificationSubscriber;

			// An enabled command replaces a current rendition that is missing, has no command or
			// is disabled; AutoSelectRendition rescans from index 0, so an earlier enabled
			// rendition still wins.
			if (command.Enabled) {
				if (CurrentRendition == null || CurrentRendition.Command == null || !CurrentRendition.Command.Enabled) {
					// No rendition is selected or the selections command is not enabled, make this one selected.
					AutoSelectRendition();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs pevent) {
			base.OnPaint(pevent);
			// Stored after drawing so it matches what is on screen.
			RenditionIndexAtLastPaint = CurrentRenditionIndex;
		}
		public Button()
			: base() {
			this.Renditions = new List<Rendition>();
			// Stays disabled until a rendition is added, because the index setter is what sets
			// Enabled.
			Enabled = false;
		}

		public Button(Translation.Key caption, ICommand command)
			: this() {
			AddRendition(caption, command);
		}
		/// <summary>
		/// The chained constructor has already made the CloseFormCommand current, so it is linked
		/// to this button afterwards.
		/// </summary>
		public Button(Translation.Key caption, UIDialogResult dlgres)
			: this(caption, new CloseFormCommand(dlgres)) {
			((CloseFormCommand)CurrentRendition.Command).ChildOfForm = this;
		}
		public Button(System.Drawing.Image image, Translation.Key accessibleCaption, ICommand command)
			: this() {
			AddRendition(image, accessibleCaption, command);
		}
		public Button(System.Drawing.Image image, Translation.Key accessibleCaption, UIDialogResult dlgres)
			: this(image, accessibleCaption, new CloseFormCommand(dlgres)) {
			((CloseFormCommand)CurrentRendition.Command).ChildOfForm = this;
		}
		public void AddRendition(Translation.Key caption, ICommand command) {
			// Run with Elevated Permissions.
			if (command.RunElevated) {
				// The shield only appears on a button drawn by the system, so the native style is
				// forced as soon as an elevated command is added.
				this.FlatStyle = FlatStyle.System;
			}
			Renditions.Add(new Rendition(caption, command));
			WatchCommandEnabling(command);
			// The first rendition added becomes current; later ones only join the list.
			if (Renditions.Count == 1) {
				CurrentRenditionIndex = 0;
			}
		}
		public void AddRendition(Translation.Key caption, UIDialogResult dlgres) {
			var c = new CloseFormCommand(dlgres);
			AddRendition(caption, c);
			(c).ChildOfForm = this;
		}
		/// <summary>
		/// Unlike the caption overload, this one does not force the system style for elevated
		/// commands.
		/// </summary>
		public void AddRendition(System.Drawing.Image image, Translation.Key accessibleCaption, ICommand command) {
			Renditions.Add(new Rendition(image, accessibleCaption, command));
			WatchCommandEnabling(command);
			if (Renditions.Count == 1) {
				CurrentRenditionIndex = 0;
			}
		}
		public void AddRendition(System.Drawing.Image image, Translation.Key accessibleCaption, UIDialogResult dlgres) {
			var c = new CloseFormCommand(dlgres);
			AddRendition(image, accessibleCaption, c);
			c.ChildOfForm = this;
		}

		#region Rendition
		private partial class Rendition {
			public readonly string CaptionText;
			public readonly string AccessibleText;
			public readonly System.Drawing.Image CaptionImage;
			public readonly ICommand Command;

			public Rendition(Translation.Key caption, ICommand command) {
				// A null key gives null caption and accessible text; otherwise the accessible text
				// is the caption passed through Helper.RemoveMnemonics.
				this.CaptionText = caption == null ? null : caption.Translate();
				this.AccessibleText = Helper.RemoveMnemonics(this.CaptionText);
				this.Command = command;
				this.CaptionImage = null;
			}
			public Rendition(System.Drawing.Image image, Translation.Key accessibleCaption, ICommand command) {
				// Image renditions show no text; the translated key serves only as the accessible
				// name.
				this.CaptionText = null;
				this.AccessibleText = accessibleCaption.Translate();
				this.Command = command;
				this.CaptionImage = image;
			}
		}
		#endregion

		protected override ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}

		/// <summary>
		/// Write-only; false keeps the button from taking focus.
		/// </summary>
		public bool AcceptFocus { set { this.SetStyle(ControlStyles.Selectable, value); } }
		#region Support for SHIELD icon if elevated instance cannot be avoided
		private const int BCM_SETSHIELD = 0x160C;
		/// <summary>
		/// Reading Handle creates the native window if needed; sending 0 clears a shield left by an
		/// earlier elevated rendition.
		/// </summary>
		private void SetShieldIcon(bool show) {
			// show shield icon if applicable
			if (show) {
				// The system style stays once set; hiding the shield does not restore the previous
				// style.
				this.FlatStyle = FlatStyle.System;
			}
			WinUser.SendMessage(this.Handle, BCM_SETSHIELD, IntPtr.Zero, new IntPtr(show ? 1 : 0));
		}
		#endregion

		#region Command_EnabledChanged
		private void Command_EnabledChanged() {
			this.Enabled = this.CurrentRendition.Command.Enabled;
		}
		#endregion

		#region Command Invoking
		/// <summary>
		/// Click has been raised by the base call; the command then runs unless the click came from
		/// a release under ExecuteOnButtonDown.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (!InhibitClickHandling) {
				Command.InvokeCommandWithErrorDisplay(CurrentRendition.Command);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if (ExecuteOnButtonDown) {
				Command.InvokeCommandWithErrorDisplay(CurrentRendition.Command);
			}
		}
		/// <summary>
		/// With ExecuteOnButtonDown the command already ran on press; the finally clears the flag
		/// even if a handler throws.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			if (ExecuteOnButtonDown) {
				// Can't inhibiting the OnMouseUp without inhibiting the doubleclick detection,
				// so we inhibit the button press.
				try {
					this.InhibitClickHandling = true;
					base.OnMouseUp(e);
				} finally {
					this.InhibitClickHandling = false;
				}
			} else {
				base.OnMouseUp(e);
			}
		}
		#endregion

		#region Styling
		/// <summary>
		/// Applies the resolved style: font from the facet's .Label key, background from
		/// .Background, and the push-button flat style. A button with an image drops from System to
		/// Standard, because the system style does not draw the Image property.
		/// </summary>
		private void OnNetStyleChanged() {
			var v = NetStyle;
			if (v == null) {
				return;
			}

			Control.HonourControlStyleFont(this, v, StyleFacet + GeneralKeyBuilder.I(".Label"));

			this.BackColor = ((Color)v.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")]);
			FlatStyle flatstyle = (FlatStyle)v.Properties["Pushbutton.Style"];
			if (this.Image != null && flatstyle == FlatStyle.System) {
				flatstyle = FlatStyle.Standard;
			}
			this.FlatStyle = flatstyle;
		}

		private IStyle netStyle;
		/// <summary>
		/// A new parent can change the inherited style, so it is resolved again.
		/// </summary>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			this.ResolveNetStyle();
		}
		public IStyle NetStyle {
			get { return this.netStyle; }
		}
		private IStyle localStyle;
		public IStyle Style {
			get { return this.localStyle; }
			set { this.localStyle = value; ;this.ResolveNetStyle(); }
		}
		/// <summary>
		/// Recomputes the effective style from this control and its parents and reapplies it only
		/// when the result is a different object reference.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle oldStyle = this.netStyle;
			this.netStyle = Control.CalculateNetStyle(this);
			if (this.netStyle != oldStyle) {
				this.OnNetStyleChanged();
			}
		}
		/// <summary>
		/// Prefix for the style keys this button reads; a subclass can override it to read another
		/// set.
		/// </summary>
		public virtual string StyleFacet {
			[return: Invariant]
			get { return "Pushbutton.Control"; }
		}
		#endregion

		#region IControl Members
		/// <summary>
		/// Null when there is no parent or the parent is not an IContainer.
		/// </summary>
		public IContainer Parent { get { return base.Parent as IContainer; } }
		#endregion

		#region IRawUIObject Members

		public IRawUIObject RawUIObject { get { return this; } }

		#endregion

		#region IFocusControl Members

		/// <summary>
		/// Null when the button is on no form; a form that is not a UIForm makes the cast throw.
		/// </summary>
		public UIForm ContainingForm { get { return (UIForm)this.FindForm(); } }

		public void SetFocus() {
			this.Focus();
		}

		public bool CanSetFocus {
			get { return this.CanFocus; }
		}

		#endregion

		#region UIButton Members
		/// <summary>
		/// Follows the current rendition, so it changes whenever the index changes.
		/// </summary>
		public IDisablerProperties DisablerProperties { get { return CurrentRendition.Command; } }
		#endregion

		#region IArrangeableProvider Members

		private FixedTextArranger arranger;
		public Arrangeable Arranger {
			get {
				// Created on first use; ResetArrangerSize then replaces the empty extra space with
				// the standard padding, without shield width.
				if (arranger == null) {
					// Have to specify some initial size or controls with uninitialized arrangers may (if temporarily made visible) take up big amounts of space.
					Size extraSpace = Size.Empty; // We've replaced the standard button padding with our own
					arranger = new FixedTextArranger(this, extraSpace);
					ResetArrangerSize(false);
				}
				return arranger;
			}
		}
		/// <summary>
		/// Does nothing until the arranger exists. Padding is 10 by 10 pixels, or 26 by 10 with a
		/// shield; ImageSpace keeps its previous value when there is no image.
		/// </summary>
		private void ResetArrangerSize(bool withShield) {

			if (arranger == null) {
				return;
			}
			if (this.Image != null) {
				arranger.ImageSpace = this.Image.Size;
			}
			Size extraSpace = new Size(10, 10);
			if (withShield) {
				extraSpace.Width += 16; // the shield takes up about that much extra space
			}
			arranger.ExtraSpace = extraSpace;
		}
		#endregion

		#region IClickTarget Members

		public Button ClickTarget {
			get { return this; }
		}

		#endregion

		#region UIBackgroundColour Members

		public Color BackgroundColour {
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		#endregion

		#region UIHorizontalAlignment Members

		public StringAlignment HorizontalAlignment {
			// TextAlign is one bit in a 3 by 3 grid. For MiddleCenter (32): 32*273 = 8736, masked
			// with 1792 leaves 512, shifted by 7 gives 4, divided by 3 gives 1, Center; TopLeft
			// (1) gives 0, Near, and TopRight (4) gives 2, Far.
			get { return (StringAlignment)((((int)this.TextAlign * 273 & 1792) >> 7) / 3); }
			set {
				// Keeps the row and replaces the column: Far (2) on MiddleCenter gives 273<<2 =
				// 1092, row part (224&1092)*7>>2 = 112, and 1092&112 = 64, MiddleRight.
				this.TextAlign = (ContentAlignment)(273 << (int)value & ((int)this.TextAlign * 7 & 1092) * 7 >> 2);
			}

		}

		#endregion

		#region UIVerticalAlignment Members

		public StringAlignment VerticalAlignment {
			// Same scheme for the row: MiddleCenter gives 32*7&1092 = 64, times 73 is 4672, masked
			// to 512, shifted to 4, divided by 3 gives 1, Center.
			get { return (StringAlignment)(((((int)this.TextAlign * 7 & 1092) * 73 & 1792) >> 7) / 3); }
			set {
				// Keeps the column and replaces the row: Far (2) on MiddleCenter gives 7<<8 =
				// 1792, column part 512*273>>8 = 546, and 1792&546 = 512, BottomCenter.
				this.TextAlign = (ContentAlignment)(7 << 4 * (int)value & ((int)this.TextAlign * 273 & 1792) * 273 >> 8);
			}
		}

		#endregion

		#region UICommonText Members

		/// <summary>
		/// Each setter builds a new Font from the current one; the size and family setters fix the
		/// unit to points and the character set to 0.
		/// </summary>
		public System.Drawing.FontStyle FontStyle {
			get { return this.Font.Style; }
			set { this.Font = new Font(this.Font, value); }
		}

		public System.Drawing.FontFamily FontFamily {
			get { return this.Font.FontFamily; }
			set { this.Font = new Font(value, this.Font.SizeInPoints, this.Font.Style, GraphicsUnit.Point, 0); }
		}

		public float FontSizePoints {
			get { return this.Font.SizeInPoints; }
			set { this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, GraphicsUnit.Point, 0); }
		}

		public System.Drawing.Color ForegroundColour {
			get { return this.ForeColor; }
			set { this.ForeColor = value; }
		}

		#endregion
	}
}
