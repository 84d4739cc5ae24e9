using System;
using System.Windows.Forms;
using System.Windows.Input;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[System.ComponentModel.DesignerCategory("Code")]
	public abstract class LayoutTextBase : System.Windows.Forms.TextBox, IRawUIObject, IControl, UICommonText, UIForegroundColour, UIBackgroundColour, UIBorder, UIHorizontalAlignment, UIScrollbars {
		/// <summary>
		/// Sizes the text box from its formatter, padded by the height the box adds beyond one line
		/// of text.
		/// </summary>
		public class LayoutTextBaseArranger : MSWindowsHelper {
			public VariableTextCalculator Calculator;
			public LayoutTextBaseArranger(LayoutTextBase c)
				: base(c) {
				int extraHeight = c.PreferredHeight - c.Font.Height - (c.Size.Height - c.ClientSize.Height);
				Calculator = new VariableTextCalculator(this, c, c.TextFormatter, new System.Drawing.Size(extraHeight, extraHeight));
				// The border changes that padding, so the padding is recomputed before the layout
				// is invalidated.
				c.BorderStyleChanged += BorderStyleChanged;
				c.FontChanged += delegate { InvalidateArrangerInformation(); };
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				return Calculator.CalculateArrangerInformation();
			}
			private void BorderStyleChanged(object sender, EventArgs e) {
				LayoutTextBase ltb = (LayoutTextBase)Control;
				int extraHeight = ltb.PreferredHeight - ltb.Font.Height - (ltb.Size.Height - ltb.ClientSize.Height);
				Calculator.ExtraSpace = new System.Drawing.Size(extraHeight, extraHeight);
				InvalidateArrangerInformation();
			}
		}

		private LayoutTextBaseArranger arranger;
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider.Arranger"/> for details.
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new LayoutTextBaseArranger(this);
				return arranger;
			}
		}


		#region Constructors & Destructors

		internal LayoutTextBase(TypeFormatter tf, IDisablerProperties disablerProperties)
			: base() {
			pTypeInfo = tf.GetTypeInfo();
			this.TextFormatter = tf;
			// Turning off AutoSize keeps the base TextBox from fixing its own height, leaving
			// sizing to the arranger.
			this.AutoSize = false;
			pDisablerProperties = disablerProperties;
			if (disablerProperties != null) {
				base.Enabled = disablerProperties.Enabled;
				// This handler keeps base.Enabled following the disabler. The hidden Enabled
				// property below blocks callers from setting it directly.
				disablerProperties.EnabledChanged += delegate { base.Enabled = pDisablerProperties.Enabled; };
			}
			// A preferred height of more than one line makes the box multiline with a vertical
			// scrollbar; otherwise it is a single-line box with no scrollbars.
			if (TextFormatter.SizingInformation.PreferredHeight > (Drawing.Distance)1u) {
				this.ScrollBars = ScrollBars.Vertical;
				this.Multiline = true;
			} else {
				this.ScrollBars = ScrollBars.None;
				this.Multiline = false;
			}
		}
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		#endregion

		// .NET may (depending on the OnSystem visual styles in use) repaint the control on SetFocus/LoseFocus.
		// As well, it sometimes overrides our effort to use the zero border style. To keep it in place at all costs
		// we catch this background event to reduce the number of times it will repaint with the wrong thing.
		// Another possible issue is if the user changes the border style, in which case the system is too slow to
		// get in there nad change it back.
		protected override void OnBorderStyleChanged(System.EventArgs e) {
			// Because of the banded border, we now have to do some trickery when the handle is not yet created if our bounds were
			// not set, as the band changes size on us.
			if (!IsHandleCreated)
				this.UpdateBounds(Left, Top, Width, Height); // Adapt our Width/Height to new border settings.
			base.OnBorderStyleChanged(e); // Now get the preferred size based on the new border style.
		}
		/// <summary>
		/// Handle change of the parent style.
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		/// <summary>
		/// Handler for Net-style change, given opportunity of changing values they can't do at the 'Theme' level.
		/// (Eg. so a LayoutTextBox can handle Scrollbars according to the options specified in its ScrollBars property rather than its style)
		/// </summary>
		protected abstract void OnNetStyleChanged();

		protected override void OnParentChanged(System.EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}

		/// <summary>
		///  Gets the Style in effect for the given control. This will be the entire result of walking up the Parents until an explicitly set style value is found or all Parents are exhauted,
		///  combining any explicitly specified non-null values of 'style' at each level with any defaults for the same fields from a more deeply nested container according to the rules for
		///  the <see cref="IStyle.MergeOnto"/>.
		///  It is only valid on the UI thread.
		/// </summary>
		public IStyle NetStyle { get { return netStyle; } }

		/// <summary>
		/// Gets or sets the style of this control at this level of the control tree. Style values that are null defer to the settings on parent levels of the control tree.
		/// If specific values are desired, other than those provided in Style, use one of the Controls themselves that take a Style object in its constructor.
		/// </summary>
		public IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}

		/// <summary>
		/// Recalculate our netStyle according to any changed values, picking up any changed values such as TextAlign, BackColor, ForeColor, etc.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle prevNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// The identity comparison means that a newly calculated but equivalent style object
			// still calls the abstract handler.
			if (!object.ReferenceEquals(netStyle, prevNetStyle))
				OnNetStyleChanged();
		}

		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		protected TypeInfo.TypeInfo pTypeInfo;
		protected TypeFormatter TextFormatter;
#pragma warning disable 109,612 // New member hides inherited member
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		public new bool Enabled {
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		public abstract string StyleFacet { [return: Invariant] get; }
		private IStyle netStyle;
		private IStyle localStyle;
#pragma warning restore 109,612 // New member hides inherited member
		public IContainer Parent { get { return base.Parent as IContainer; } }
		public IRawUIObject RawUIObject { get { return this; } }
		public UIForm ContainingForm { get { return (UIForm)this.FindForm(); } }
		public IDisablerProperties DisablerProperties { get { return pDisablerProperties; } }
		protected override void OnKeyDown(KeyEventArgs e) {
			// We can disable the shortcut displays on the context menu but we implement them here as ^A...
			if (e.Control && e.KeyCode == Keys.A) {
				SelectAll();
				e.SuppressKeyPress = true;
			}
			base.OnKeyDown(e);
		}
		protected void AddCopyMenuItem(IMenuItemContainer menuitems) {
			// Copy is offered only when text is not masked, so password text cannot be copied.
			if (PasswordChar == 0)
				menuitems.Add(new CommandMenuItem(KB.K("Copy"), CopyCommand, Shortcut.CtrlC, null));
		}
		protected void AddSelectAllMenuItem(IMenuItemContainer menuitems) {
			menuitems.Add(new CommandMenuItem(KB.K("Select all"), SelectAllCommand, Shortcut.CtrlA, null));
		}
		protected ICommand CopyCommand {
			get {
				// On later reads the disabler is re-evaluated, because the selection may have
				// changed since the command was built.
				if (pCopyCommand == null)
					pCopyCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Copy selected text to clipboard"), Copy), NoTextSelectedDisabler);
				else
					NoTextSelectedDisabler.ReEvaluate();
				return pCopyCommand;
			}
		}
		protected ICommand SelectAllCommand {
			get {
				if (pSelectAllCommand == null)
					pSelectAllCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Select all of the text"), SelectAll), AllTextSelectedDisabler);
				else
					AllTextSelectedDisabler.ReEvaluate();
				return pSelectAllCommand;
			}
		}
		private IDisablerProperties pDisablerProperties;
		private ICommand pCopyCommand;
		private ICommand pSelectAllCommand;

		#region Commands

		protected PropertyBasedDisablerProperties NoTextSelectedDisabler {
			get {
				if (pNoTextSelectedDisabler == null)
					pNoTextSelectedDisabler = new NoTextSelectedDisablerProperties(this);
				return pNoTextSelectedDisabler;
			}
		}
		protected PropertyBasedDisablerProperties pNoTextSelectedDisabler;
		protected class NoTextSelectedDisablerProperties : PropertyBasedDisablerProperties {
			public NoTextSelectedDisablerProperties(LayoutTextBase ctrl) : base(ctrl, KB.K("No text is selected")) { }
			/// <summary>
			/// Copy is enabled only while the selection is non-empty.
			/// </summary>
			public override bool Enabled { get { return 0 < Control.SelectionLength; } }
		}

		protected PropertyBasedDisablerProperties AllTextSelectedDisabler {
			get {
				if (pAllTextSelectedDisabler == null)
					pAllTextSelectedDisabler = new AllTextSelectedDisablerProperties(this);
				return pAllTextSelectedDisabler;
			}
		}
		protected PropertyBasedDisablerProperties pAllTextSelectedDisabler;

		protected class AllTextSelectedDisablerProperties : PropertyBasedDisablerProperties {
			public AllTextSelectedDisablerProperties(LayoutTextBase ctrl) : base(ctrl, KB.K("Text is already all selected")) { }
			/// <summary>
			/// Select all is disabled once the whole text is selected, and also for empty text (0
			/// &lt; 0 is false).
			/// </summary>
			public override bool Enabled { get { return Control.SelectionLength < Control.TextLength; } }
		}
		protected abstract class PropertyBasedDisablerProperties : IDisablerProperties {
			protected LayoutTextBase Control;
			private Translation.Key pDisabledTip;
			protected PropertyBasedDisablerProperties(LayoutTextBase ctrl, Translation.Key disabledTip) {
				Control = ctrl;
				pDisabledTip = disabledTip;
			}
			public abstract bool Enabled { get; }
			public Translation.Key Tip {
				get { return Enabled ? null : pDisabledTip; }
			}
			public event IEnabledChangedEvent EnabledChanged;
			public void ReEvaluate() {
				// Enabled is calculated on demand, so listeners are told to re-read it rather than
				// being given a new value.
				if (EnabledChanged != null)
					EnabledChanged();
			}
		}
		#endregion
		#region UICommonText
		public System.Drawing.FontStyle FontStyle { get { return Font.Style; } set { Font = new System.Drawing.Font(Font, value); } }

		/// <summary>
		/// Gets or sets the size of the font in points as a floating-point value. This is a convenience over the System.Drawing.Font accessor.
		/// </summary>
		public Single FontSizePoints { get { return Font.SizeInPoints; } set { Font = new System.Drawing.Font(Font.FontFamily, value, Font.Style, System.Drawing.GraphicsUnit.Point, 0); } }

		/// <summary>
		/// Gets or sets the name of the font family. This is a convenience over the System.Drawing.Font accessor.
		/// </summary>
		public System.Drawing.FontFamily FontFamily { get { return Font.FontFamily; } set { Font = new System.Drawing.Font(value, Font.SizeInPoints, Font.Style, System.Drawing.GraphicsUnit.Point, 0); } }

		public bool Bold { get { return Font.Bold; } set { Font = new System.Drawing.Font(Font, value ? Font.Style | System.Drawing.FontStyle.Bold : Font.Style & ~System.Drawing.FontStyle.Bold); } }

		/// <summary>
		/// Gets or sets the foreground colour being used to draw text.
		/// </summary>
		public System.Drawing.Color ForegroundColour { get { return ForeColor; } set { ForeColor = value; } }

		/// <summary>
		/// gets or sets the background colour being used to draw text.
		/// </summary>
		public System.Drawing.Color BackgroundColour { get { return BackColor; } set { BackColor = value; } }

		/// <summary>
		/// Gets or set the horizontal alignment of text in the control
		/// </summary>
		public System.Drawing.StringAlignment HorizontalAlignment { get { return (System.Drawing.StringAlignment)(((3 - (int)TextAlign) % 3)); } set { TextAlign = (System.Windows.Forms.HorizontalAlignment)((3 - (int)value) % 3); } }
		#endregion
		#region UICommonTextEdit

		/// <summary>
		/// Determines whether or not a border is drawn around the control.
		/// </summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.UIBorder"/>
		public UIBorders Border {
			get {
				return (UIBorders)BorderStyle;
			}
			set {
				// Default is drawn as FixedSingle; every other border value is cast numerically to
				// the matching BorderStyle.
				BorderStyle = value == UIBorders.Default ? System.Windows.Forms.BorderStyle.FixedSingle : (System.Windows.Forms.BorderStyle)(int)value;
			}
		}

		/// <summary>
		/// Gets or sets whether this control should draw the vertical scroll bar.
		/// </summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.UIScrollbars"/>
		public UIScollbarVisibility VerticalScrollbar {
			get {
				// Reports only None or Always, so AsNeeded is never read back.
				return (ScrollBars & ScrollBars.Vertical) == 0 ? UIScollbarVisibility.None : UIScollbarVisibility.Always;
			}
			set {
				if (value == UIScollbarVisibility.None)
					ScrollBars &= ~ScrollBars.Vertical;
				else if (value == UIScollbarVisibility.AsNeeded || value == UIScollbarVisibility.Always)
					ScrollBars |= ScrollBars.Vertical;
			}
		}

		/// <summary>
		/// Gets or sets whether this control should draw the horizontal scroll bar.
		/// </summary>
		/// <see cref="Dalsavik.Libraries.XAF.UI.UIScrollbars"/>
		public UIScollbarVisibility HorizontalScrollbar {
			get {
				return (ScrollBars & ScrollBars.Horizontal) == 0 ? UIScollbarVisibility.None : UIScollbarVisibility.Always;
			}
			set {
				if (value == UIScollbarVisibility.None)
					ScrollBars &= ~ScrollBars.Horizontal;
				else if (value == UIScollbarVisibility.AsNeeded || value == UIScollbarVisibility.Always)
					ScrollBars |= ScrollBars.Horizontal;
			}
		}

		#endregion

	}
}
