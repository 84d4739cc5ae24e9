using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
	internal partial class TabPage : System.Windows.Forms.TabPage, IRawUIObject, IControl, ITopLevelControl, IStyledObject, IArrangeableProvider, IContainable, ISingleContainer, IContainer {
		#region Construction
		public TabPage(Key caption) : this(caption, null, null) {
		}
		public TabPage(Key caption, IContainable initialLiner) : this(caption, null, initialLiner) {
		}
		public TabPage(Key caption, IDisablerProperties commandProperties) : this(caption, commandProperties, null) {
		}
		public TabPage(Key caption, IDisablerProperties commandProperties, IContainable initialLiner) {
			// Every ampersand that comes before a non-ampersand character is dropped and the
			// character is kept, so "&File" shows as "File" without a shortcut.
			Text = removeAmpersands.Replace(caption.Translate(), GeneralKeyBuilder.I("${c}")); // deal with keyboard accellerators
			// A null liner leaves the page empty, and Liner then returns null.
			if (initialLiner != null)
				Controls.Add((System.Windows.Forms.Control)initialLiner.RawUIObject);
			SetDisablerProperties(commandProperties);
		}
		#endregion
		#region Control setup

		/// <summary>
		/// The page holds at most one child, its liner.
		/// </summary>
		protected override ControlCollection CreateControlsInstance() {
			return new SingletonControlCollection(this);
		}
		// ISingleContainer implementation
		public IContainable Liner {
			get {
				// A first child that is not an IContainable makes this cast throw.
				return (IContainable)(Controls.Count > 0 ? Controls[0] : null);
			}
		}
		// IContainable implementation
		public IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		// IContainable implementation
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}
		#endregion
		// IContainer implementation
		public UIForm ContainingForm {
			get {
				return (UIForm)FindForm();
			}
		}
		// This is the best implementation of VisitChildren that we can do here. 
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class {
			// VisitChildren visits things in the reverse order of child list
			{
				// Visits the liner itself, or its panel proxy, and then descends into the liner if
				// it is a container.
				var t = Liner as T;
				if (t != null)
					visitor(t);
				else {
					var pa = Liner as Panel;
					if (pa != null) {
						t = pa.Proxy as T;
						if (t != null)
							visitor(t);
					}
				}
			}
			var i = Liner as IContainer;
			if (i != null)
				i.VisitChildren(visitor);
		}
		/// <summary>
		/// Implementation of IArrangeableProvider: provides the Arrangeable
		/// which describes our size, preferred size, minimum size,
		/// and which accepts being told our new position and size.
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					// The arranger is created once, on first use, and grows without limit on both
					// axes to fill the tab's client area.
					arranger = ContainerArrangerCreate.TopLeftOverlay(this);
					arranger.HorizontalInfiniteGrowth = true;
					arranger.VerticalInfiniteGrowth = true;
				}
				return arranger;
			}
		}
		private Arrangeable arranger;
		#region Enabling/Disabling routines
		/// <summary>
		/// To be called in the constructor to hook up ourself to our DisablerProperties
		/// </summary>
		/// <param name="commandProperties">The DisablerProperties, possibly null, to be used for determining if we are enabled</param>
		protected void SetDisablerProperties(IDisablerProperties commandProperties) {
			// The handler is attached here but never detached, so the disabler keeps this page
			// reachable for as long as it lives.
			pDisablerProperties = commandProperties;
			if (commandProperties != null) {
				commandProperties.EnabledChanged += new IEnabledChangedEvent(DisablerProperties_EnabledChanged);
			}
		}
		/// <summary>
		/// Handles changes to our DisablerProperties, which we hooked up to in SetDisablerProperties(). The handling is to inform the parent TabControl so it can "sanitize" its behaviour as appropriate.
		/// </summary>
		private void DisablerProperties_EnabledChanged() {
			// pass on message to parent TabControl because it needs to reset keyboard focus if required
			var p = Parent as TabControl;
			if (p != null)
				p.UpdateTabEnabling(this);
		}
		/// <summary>
		/// Part of our <see cref="IDisable{T}"/> implementation; returns
		/// our enabling properties (possibly null if by construction we could not
		/// have been disabled).
		/// </summary>
		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		private IDisablerProperties pDisablerProperties;

		#endregion
		#region Style management
		/// <summary>
		/// Called whenever our net style changes to correctly apply the foreground and
		/// background color, font, into the control.
		/// </summary>
		private void OnNetStyleChanged() {
			// Rather than using the PropagateStyleToChildren override, we force an update of all our child controls (normally PropagateStyleToChildren is only invoked when a major style change occurs, such as a new Parentstyle from our Parent or when our Style property is set (this happens after our construction).  
			if (Liner != null && Liner is IControl) {
				((IControl)Liner).OnParentStyleChanged();
			}
			// We enact the style changes we're responsible for last, so they override anything done by the component or our parent
			var newStyle = NetStyle;
			if (newStyle == null)
				return;
			// The style must map "Control.Background" to a Color, or the unboxing cast throws.
			BackColor = (System.Drawing.Color)newStyle.Properties["Control.Background"];
		}
		/// <summary>
		/// Override that simply fetches our style (using our parent) before passing
		/// this on to the base so chained behaviour works properly.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		/// <summary>
		/// Implements a method of the same name of IStyledObject. The action is to
		/// refetch our parent-related style attributes and re-apply them.
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// Part of <see cref="IStyledObject">IStyledObject</see> definition; see Dalsavik.Libraries.XAF.UI.MSWindows.Control.NetStyle.
		/// </summary>
		public IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		/// <summary>
		/// Part of <see cref="IStyledObject"/> definition; see Dalsavik.Libraries.XAF.UI.MSWindows.Control.Style.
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
		private void ResolveNetStyle() {
			var oldNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			if (netStyle != oldNetStyle) {
				OnNetStyleChanged();
			}
		}
		/// <summary>
		/// Part of the <see cref="IStyledObject"/> interface; returns "Tabpage.Control" as is done by the main Control class.
		/// </summary>
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				return "Tabpage.Control"; // NON-NLS
			}
		}
		private IStyle netStyle;
		private IStyle localStyle;
		/// <summary>
		/// A doubled "&amp;&amp;" does not match, because the captured character must not be an
		/// ampersand.
		/// </summary>
		private static Regex removeAmpersands = new Regex(GeneralKeyBuilder.I("[&](?<c>[^&])"));	// NON-NLS
		#endregion
	}
	/// <summary>
	/// Buttons whose value is a typed result. Each value is coerced to the type and checked against
	/// it.
	/// </summary>
	internal abstract partial class ButtonYieldingValue : Button, IInputControl {
		#region Construction

		/// <summary>
		/// Create an argument control returning values of the given type which only permits
		/// values accepted by given ChangeEnabler
		/// </summary>
		/// <param name="typeInfo">The type of values permitted/expected by the control.</param>
		/// <param name="generalEnabler">May be null. If non-null, it's used as the basis for enabling/disabling any subcommands we present.</param>
		protected ButtonYieldingValue(TypeInfo.TypeInfo typeInfo, IDisablerProperties generalEnabler) {
			pTypeInfo = typeInfo;
			pChangeEnabler = generalEnabler;
		}
		#endregion
		#region Overrides to implement master enabling
		/// <summary>
		/// If the control was created with a disabling controller, subcommands added with AddSubCommands will
		/// get that disabler merged with their own
		/// </summary>
		/// <param name="caption">Passed on unchanged if no controlling disabler</param>
		/// <param name="handler">Wrapped with disabling logic if controlling disabler specified.</param>
		protected void AddRendition(Key caption, ICommand handler) {
			base.AddRendition(caption, MergeEnabler(handler));
		}

		/// <summary>
		/// If the control was created with a disabling controller, subcommands added with AddSubCommands will
		/// get that disabler merged with their own
		/// </summary>
		/// <param name="glyph">Passed on unchanged if no controlling disabler</param>
		/// <param name="accessibleCaption">Passed on unchanged if no controlling disabler</param>
		/// <param name="handler">Wrapped with disabling logic if controlling disabler specified.</param>
		protected void AddRendition(System.Drawing.Image glyph, Key accessibleCaption, ICommand handler) {
			base.AddRendition(glyph, accessibleCaption, MergeEnabler(handler));
		}
		/// <summary>
		/// With a general enabler, each rendition's command runs only while both it and that
		/// enabler are enabled.
		/// </summary>
		ICommand MergeEnabler(ICommand basicCommand) {
			if (pChangeEnabler == null) {
				return basicCommand;
			}
			else {
				return new MultiCommandIfAllEnabled(basicCommand, new IDisablerProperties[]{pChangeEnabler});
			}
		}
		#endregion
		#region IInputControl Members
		public object Value {
			get {
				// Reading an invalid value throws its stored status instead of returning the
				// value.
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			set {
				// The value is first coerced to the closest member of the type; membership is then
				// checked on that result.
				pValue = TypeInfo.ClosestValueTo(value);
				HandleValueChanged();
			}
		}

		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		public System.Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		void HandleValueChanged() {
			// The status is recomputed before Notify so handlers see the current validity.
			pValueStatus = TypeInfo.CheckMembership(pValue);
			if (!SuppressNotification && Notify != null)
				Notify();
		}
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}

		public event ControlNotification Notify;

		private readonly IDisablerProperties pChangeEnabler;
		private object pValue;
		private TypeInfo.TypeInfo pTypeInfo;
		private System.Exception pValueStatus;
		private bool pSuppressNotification;
		#endregion
	}
}
