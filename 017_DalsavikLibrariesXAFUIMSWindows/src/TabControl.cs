using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
	internal class TabControl : System.Windows.Forms.TabControl, IRawUIObject, UITabControl, IInputControl, IFocusControl, IControl, ITopLevelControl, IStyledObject, IArrangeableProvider, IContainable, IBasicInputControl, IBasicDataControl, IDataControl, IMultiContainer, IContainer, IPositionDependentTipProvider {
		#region Construction
		public TabControl() {
		}
		/// <summary>
		/// Pages are added in list order, so tab index i matches tabs[i]; a null list throws on
		/// Count.
		/// </summary>
		public TabControl(System.Collections.Generic.IList<TabDefinition> tabs)
			: this() {
			for (var i = 0; i < tabs.Count; i++) {
				Add(new TabPage(tabs[i].Label, tabs[i].Disabler, tabs[i].Page));
			}
		}
		#endregion
		#region Control setup

		/// <summary>
		/// Replacing the collection routes every Add and Remove through the arranger and the
		/// selected-index check.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new TabControlControlCollection(this);
		}

		/// <summary>
		/// Arranger in charge of displaying all of our tabs
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = new TabControlArranger(this);
				}
				return arranger;
			}
		}
		private Arrangeable arranger;
		/// <summary>
		/// Keeps the native child list, the arranger's list and SelectedIndex in step on each add
		/// or remove.
		/// </summary>
		private class TabControlControlCollection : ControlCollection {
			public TabControlControlCollection(TabControl theControl)
				: base(theControl) {
				// Reading Arranger here creates it lazily, so the owner's arranger exists before
				// the first child arrives.
				pArranger = (ArrangingContainer)((IArrangeableProvider)theControl).Arranger;
				tabControlOwner = theControl;
			}
			private TabControl tabControlOwner;
			public override void Add(System.Windows.Forms.Control child) {
				base.Add(child);
				pArranger.Add(child);
				tabControlOwner.CorrectSelectedIndex();
			}
			public override void Remove(System.Windows.Forms.Control child) {
				// Removal runs in reverse order of Add: arranger first, then the native list, then
				// the index check.
				pArranger.Remove(child);
				base.Remove(child);
				tabControlOwner.CorrectSelectedIndex();
			}
			private ArrangingContainer pArranger;
		}
		/// <summary>
		/// Arranger dealing with containers.
		/// </summary>
		private class TabControlArranger : MSWindowsContainerHelper {
			public TabControlArranger(TabControl c)
				: base(c) {
				// One justifying arranger serves both axes, so width and height follow the same
				// justification rules.
				var childEngine = new IndependentDimensionArranger(this);
				Engine = childEngine;
				var widthProvider = new JustifyingOneDimensionalArranger();
				// One justification entry per child, all zero, sized to the child count at
				// construction.
				widthProvider.Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ChildCount, 0);
				childEngine.Vertical = widthProvider;
				childEngine.Horizontal = widthProvider;
				widthProvider.GrowBeyondMaximumAllowed = JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.Always;
			}
			/// <summary>
			/// Only the width matters; height is 0 so the tabs never force a minimum height.
			/// </summary>
			protected override Size MinimumChildAreaSize {
				get {
					var tc = (TabControl)Control;
					var n = tc.Controls.Count;
					// With 3 tabs, ItemSize.Width 80 and Padding.X 6, overhead is 2*3*6 = 36, so
					// Fixed or FillToRight gives 36 + 240 = 276.
					var apparentTabContentSize = n * ((TabControl)Control).ItemSize.Width;
					var tabPaintingOverhead = n * ((TabControl)Control).Padding.X;
					var minimumTabSpace = 2 * tabPaintingOverhead;
					// Normal mode sums the real tab rectangles because tabs there are sized to
					// their text. Any other mode adds only the padding overhead.
					switch (tc.SizeMode) {
						case TabSizeMode.Normal:
							for (var i = n; --i >= 0; ) {
								minimumTabSpace += tc.GetTabRect(i).Width;
							}
							break;
						case TabSizeMode.FillToRight:
						case TabSizeMode.Fixed:
							minimumTabSpace += apparentTabContentSize;
							break;
					}
					return new Size(minimumTabSpace, 0);
				}
			}
		}
		#endregion
		#region Layout

		private Style.IStyle netStyle;
		private Style.IStyle localStyle;

		/// <summary>
		/// Children are refreshed before the null check, so they still re-resolve when the net
		/// style becomes null.
		/// </summary>
		private void OnNetStyleChanged() {
			// Rather than using the PropagateStyleToChildren override, we force an update of all our child controls (normally PropagateStyleToChildren is only invoked when a major style change occurs, such as a new Parentstyle from our Parent or when our Style property is set (this happens after our construction).  
			Style.IStyle newStyle = NetStyle;
			foreach (object child in Controls) {
				if (child is IControl) {
					((IControl)child).OnParentStyleChanged();
				}
			}
			if (newStyle == null) {
				return;
			}
			Control.HonourControlStyleFont(this, newStyle, "TabControl.Control.Label"); // NON-NLS
		}
		/// <summary>
		/// No default actions above base class.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		/// <summary>
		/// </summary>
		/// <remarks>
		/// Implements <see cref="IStyledObject.OnParentStyleChanged"/>.
		/// </remarks>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// Part of <see cref="IStyledObject">IStyledObject</see> definition; see Dalsavik.Libraries.XAF.UI.MSWindows.Control.NetStyle.
		/// </summary>
		public Style.IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		/// <summary>
		/// Part of <see cref="IStyledObject"/> definition; see Dalsavik.Libraries.XAF.UI.MSWindows.Control.Style.
		/// </summary>
		public Style.IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		/// <summary>
		/// OnNetStyleChanged fires only when the resolved style reference changes, so repeated
		/// parent notifications stay cheap.
		/// </summary>
		private void ResolveNetStyle() {
			var oldNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			if (netStyle != oldNetStyle) {
				OnNetStyleChanged();
			}
		}
		/// <summary>
		/// Part of the <see cref="IStyledObject"/> interface; returns "Tabset.Control".
		/// </summary>
		public virtual string StyleFacet {
			// The facet string is a style lookup key and must not be translated.
			[return: Invariant]
			get {
				return "Tabset.Control"; // NON-NLS
			}
		}

		#endregion
		#region Value management

		/// <summary>
		/// Set while this class changes SelectedIndex itself, so OnSelectedIndexChanged does not
		/// raise Notify.
		/// </summary>
		private bool IgnoreSelectedIndexChanged;

		/// <summary>
		/// Check and correct a -1 SelectedIndex.
		/// </summary>
		internal void CorrectSelectedIndex() {
			// We get called when we are becoming part of an UIParkingArea, which can occur at the time of construction before any native component exists. That means we can't be sure that our current SelectedIndex is legal in preparation for pushing information out to the native component. We make sure we have a legal value here if we don't have a native counterpart yet. Once we exist, we push out information to the native side whenever we get a ChangeNotification, which will give us a legal number at that time.
			if (IsHandleCreated)
				return;
			// Once a native handle exists, this method returns early and the native control keeps
			// the index legal.
			int selI = SelectedIndex;
			int cC = Controls.Count;
			// With 3 pages and index -1 the index becomes 2, the last page; with no pages and an
			// index of 0 or more it becomes -1.
			if (selI < 0 && cC > 0 || selI >= 0 && cC == 0) {
				// The try/finally clears the flag even if the setter throws, so later user changes
				// still raise Notify.
				try {
					IgnoreSelectedIndexChanged = true;
					SelectedIndex = cC - 1;
				}
				finally {
					IgnoreSelectedIndexChanged = false;
				}
			}
		}
		/// <summary>
		/// Suppress Notify if in the middle of setting the index on our own.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			// Notify fires only for changes this class did not start itself, and only while
			// notification is not suppressed.
			if (!IgnoreSelectedIndexChanged && !SuppressNotification && Notify != null)
				Notify();
		}
		/// <summary>
		/// Implement the <see cref="IContainer">IContainer</see> Remove method in terms of what's here.
		/// </summary>
		/// <param name="child">See <see cref="IContainer"/>.</param>
		public void Remove(IContainable child) {
			// The child's raw object must be a Windows Forms control, or the cast throws.
			Controls.Remove((System.Windows.Forms.Control)child.RawUIObject);
		}

		/// <summary>
		/// Marked obsolete as an error so a call that resolves to the Arrangeable overload fails at
		/// compile time.
		/// </summary>
		[Obsolete("Can only add Tab Pages to a TabControl", true)]
		public void Remove(Arrangeable child) {
			throw new NotImplementedException(GeneralKeyBuilder.I("Can only Remove TabPages from a TabControl"));
		}
		/// <summary>
		/// Implement the <see cref="ISingleContainer">ISingleContainer</see> Clear method in terms of what's here.
		/// </summary>
		public void Clear() {
			// We cannot call our base MultiContainer implementation as this would generate only one NOTIFY_DELETECHILD and one NOTIFY_INSERTCHILD (the tab would be jumbled in the process of removing and adding.
			Controls.Clear();
		}
		/// <summary>
		/// Implement the <see cref="IContainer">IContainer</see> Add method in terms of what's here.
		/// </summary>
		/// <param name="child">See <see cref="IContainer"/>.</param>
		public void Add(IContainable child) {
			Controls.Add((System.Windows.Forms.Control)child.RawUIObject);
		}
		[Obsolete("Can only add Tab Pages to a TabControl", true)]
		public void Add(Arrangeable child) {
			throw new NotImplementedException(GeneralKeyBuilder.I("Can only Add TabPages from a TabControl"));
		}
		/// <summary>
		/// See <see cref="IContainable" />.
		/// </summary>
		public IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		/// <summary>
		/// See <see cref="IContainable" />.
		/// </summary>
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}

		#endregion
		#region IContainer implementation
		public UIForm ContainingForm {
			get {
				return (UIForm)FindForm();
			}
		}
		// This is the best implementation of VisitChildren that we can do here.
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class {
			// VisitChildren visits things in the reverse order of child list

			int n = Controls.Count;

			// Walks from the last child to the first. Each child is visited directly or through
			// its panel proxy, and then recursed into if it is itself a container.
			while (--n >= 0) {
				System.Windows.Forms.Control c = Controls[n];
				T t = c as T;
				if (t != null)
					visitor(t);
				else {
					var pa = c as Panel;
					if (pa != null) {
						t = pa.Proxy as T;
						if (t != null)
							visitor(t);
					}
				}
				var i = c as IContainer;
				if (i != null)
					i.VisitChildren(visitor);
			}
		}
		#endregion
		#region Apperence methods
		/// <summary>
		/// Hides the base Enabled so callers must enable or disable through DisablerProperties.
		/// </summary>
		[Obsolete(@"Use DisablerProperties to enable/disable an IControl", true)]
		public new bool Enabled {
			get {
				return base.Enabled;
			}
			set {
				base.Enabled = value;
			}
		}

		/// <summary>
		/// Tips come from each page's DisablerProperties through CheckSubTip, so the native
		/// tooltips stay off.
		/// </summary>
		[Obsolete("TabControl tips should be done using the individual pages' DisablerProperties", true)]
		public bool ShowToolTips {
			get {
				return false;
			}
			set {
			}
		}

		#endregion
		#region IPositionDependentTipProvider implementation
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_NOTIFY = 0x004E;
		private const int WM_REFLECT = 0x2000;
		private const int TCM_HITTEST = 0x130D;
		/// <summary>
		/// TCN_SELCHANGING is negative in the header; the unchecked cast keeps the same bit pattern
		/// to match the uint NMHDR code.
		/// </summary>
		private const uint TCN_SELCHANGING = unchecked((uint)-552);

		public Key/*?*/ CheckSubTip(ref Point relPoint) {
			CommCtrl.TCHITTESTINFO thti = new CommCtrl.TCHITTESTINFO();
			thti.pt.x = relPoint.X; // better for the position dependent tips to be position relative to our capture region after we adjust it in our capture client. 
			thti.pt.y = relPoint.Y;
			thti.flags = 0;
			// TCM_HITTEST returns the tab index under the point, or a negative value when no tab
			// is there.
			int tabNum = CommCtrl.SendMessage(Handle, TCM_HITTEST, IntPtr.Zero, ref thti);
			if (tabNum >= 0) {
				var t = (TabPage)TabPages[tabNum];
				if (t != null) {
					return t?.DisablerProperties?.Tip;
				}
			}
			return null;
		}
		public IDisablerProperties DisablerProperties {
			get {
				// We don't override this TabControl itself. This may not be wise but we'll see what happens.
				return null;
			}
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Supplies the enabling/disabling behaviour of "Disabler" properties similar to the modern (XP-window-manager) tabbed dialogs.
		/// </summary>

		protected override void WndProc(ref Message m) {
			// One hit-test structure is reused for the button-down check below.
			CommCtrl.TCHITTESTINFO thti = new CommCtrl.TCHITTESTINFO();
			// This is based largely on the code at http://www.codeproject.com/miscctrl/disabletabs.asp

			// Sanitize the WM_LBUTTONDOWN by changing the coordinates so that they refer to no existing tab if the tab hit commanded disabled
			if (m.Msg == WM_LBUTTONDOWN) {
				// Find tab at the clicked on location
				thti.pt.x = (short)(int)m.LParam;
				// LParam packs x in the low 16 bits and y in the high 16 bits. The short cast
				// keeps x's sign on multi-monitor layouts.
				thti.pt.y = (int)m.LParam >> 16;
				thti.flags = 0;    // mutually exclusive but really 1,3, and 4 are all that relate to finding the specific tab.
				// A hit on a disabled page's tab rewrites the click so the native control finds no
				// tab and does not select it.
				int tabNum = CommCtrl.SendMessage(Handle, TCM_HITTEST, IntPtr.Zero, ref thti);
				if (tabNum >= 0) {
					var t1 = (TabPage)TabPages[tabNum];
					if (t1.DisablerProperties != null && !t1.DisablerProperties.Enabled)
						// LParam contains two 16 bit coordinates separated by 16 bits, so we only have to modify one byte to make it invalid.
						m.LParam = new IntPtr((int)m.LParam | 0xffff);
				}
			}
			// The notification can arrive either directly or reflected back from the parent, so
			// both message numbers are checked.
			if (m.Msg == WM_REFLECT + WM_NOTIFY || m.Msg == WM_NOTIFY) {
				var nmhdr = (WinUser.NMHDR)m.GetLParam(typeof(WinUser.NMHDR));
				switch (unchecked((uint)nmhdr.code)) {
					case TCN_SELCHANGING:
						WmSelChanging(ref m);
						break;
				}
			}
			// Base processing still runs for every message, including the rewritten click.
			base.WndProc(ref m);
		}
		private void WmSelChanging(ref Message m) {
			var e = new CancelEventArgs();
			OnSelectionChanging(e);
			//"When an application processes the TCN_SELCHANGING notification message, the return value determines whether the user can select the tab. Return zero to allow the selection to change or return 1 to prevent the selection from changing." //
			m.Result = e.Cancel ? new IntPtr(1) : IntPtr.Zero;
		}

		public delegate void SelectionChangingEvent(object sender, CancelEventArgs ea);
		public event SelectionChangingEvent SelectionChanging;
		/// <summary>
		/// Raised before both keyboard and native selection changes; handlers set Cancel to veto.
		/// </summary>
		protected void OnSelectionChanging(CancelEventArgs ea) {
			SelectionChanging?.Invoke(this, ea);
		}

		/// <summary>
		/// Provides support for disablers on individual pages; this function gets called whenever a TabPage has one of its IDisablerProperties's changed.
		/// </summary>
		internal void UpdateTabEnabling(TabPage tabPage) {
		}
		/// <summary>
		/// We provide in ProcessKeyPreview(ref Message) a loop to step through
		/// the tab pages in either direction until we find one that 
		/// is enabled, while sending the SelectedIndexChanging events, and cancelling
		/// the keyboard processing that would prefer to disable a tab.
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		bool IgnoreKBEvents;
		/// <summary>
		/// While a key is in the preview path, OnKeyDown ignores it, so a key is not handled twice.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m) {
			try {
				IgnoreKBEvents = true;
				return base.ProcessKeyPreview(ref m);
			} finally {
				IgnoreKBEvents = false;
			}
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			if (IgnoreKBEvents)
				return;
			int newSelectedIndex;
			switch (e.KeyCode) {
				case Keys.Left:
					newSelectedIndex = SelectedIndex - 1;
					// Steps left past disabled pages. If none is enabled, the index ends at -1 and
					// the range check below drops the move.
					while (newSelectedIndex >= 0) {
						var t = (TabPage)TabPages[newSelectedIndex];
						if (t.DisablerProperties == null || t.DisablerProperties.Enabled) {
							// come here when we find the first real constituent of the tab space, assuming HasSelection is true.
							break;
						}
						newSelectedIndex--;
					}
					break;
				case Keys.Right:
					newSelectedIndex = SelectedIndex + 1;
					// The same as Left in the other direction. Running past the last page leaves
					// an out-of-range index, so nothing moves.
					while (newSelectedIndex < Controls.Count) {
						var t = (TabPage)TabPages[newSelectedIndex];
						if (t.DisablerProperties == null || t.DisablerProperties.Enabled) {
							// come here when we find the first real constituent of the tab space, assuming HasSelection is true.
							break;
						}
						newSelectedIndex++;
					}
					break;
				case Keys.End:
					// End searches backwards from the last page for the nearest enabled one.
					newSelectedIndex = Controls.Count;
					while (--newSelectedIndex >= 0) {
						var t = (TabPage)TabPages[newSelectedIndex];
						if (t.DisablerProperties == null || t.DisablerProperties.Enabled) {
							// come here when we find the first real constituent of the tab space, assuming HasSelection is true.
							break;
						}
					}
					break;
				case Keys.Home:
					newSelectedIndex = 0;
					while (newSelectedIndex < Controls.Count) {
						var t = (TabPage)TabPages[newSelectedIndex];
						if (t.DisablerProperties == null || t.DisablerProperties.Enabled) {
							break;
						}
						newSelectedIndex++;
					}
					break;
				case Keys.Tab:
					// Only Handle the CONTROL-TAB, which otherwise moves keyboard focus from our pages to other parts of the screen.
					if ((e.KeyData & Keys.Control) != 0) {
						// Adding Count-1 is stepping back by one modulo Count. With 4 pages, Shift
						// from index 0 gives (0+3)%4 = 3.
						var rangeEndIndex = TabPages.Count;
						newSelectedIndex = SelectedIndex;
						var direction = ((e.KeyData & Keys.Shift) == 0) ? 1 : rangeEndIndex - 1;
						// Wraps round at most once and stops back at the current page if every
						// other page is disabled. With no pages the modulo by zero throws.
						do {
							newSelectedIndex = (newSelectedIndex + direction) % rangeEndIndex;
							var t = (TabPage)TabPages[newSelectedIndex];
							if (t.DisablerProperties == null || t.DisablerProperties.Enabled) {
								// come here when we find the first real constituent of the tab space, assuming HasSelection is true.
								break;
							}
						}
						while (newSelectedIndex != SelectedIndex);
					} else {
						base.OnKeyDown(e); // So the parent can do its tab thing
						return;
					}
					break;
				default:
					base.OnKeyDown(e);
					return;
			}
			// Only a real, in-range move is offered to SelectionChanging. The key is marked
			// handled even when nothing moved.
			if (newSelectedIndex != SelectedIndex && newSelectedIndex >= 0 && newSelectedIndex < Controls.Count) {
				var e1 = new CancelEventArgs();
				OnSelectionChanging(e1);
				if (!e1.Cancel) {
					SelectedIndex = newSelectedIndex;
				}
			}
			// We want to not be interfered with
			e.Handled = true;
		}
		#endregion
		#region IInputControl members
		public void SetFocus() {
			Focus();
		}
		public bool CanSetFocus {
			get {
				return CanFocus;
			}
		}
		/// <summary>
		/// -1, meaning no page is selected, is reported as null rather than as an integer.
		/// </summary>
		public object Value {
			get {
				return SelectedIndex < 0 ? null : (object)SelectedIndex;
			}
			set {
				// An out-of-range index is ignored, yet Notify still fires unless notification is
				// suppressed.
				var newSelectedIndex = (int)TypeInfo.GenericAsNativeType(value, typeof(int));
				if (newSelectedIndex >= 0 && newSelectedIndex < TabPages.Count)
					try {
						IgnoreSelectedIndexChanged = true;
						SelectedIndex = newSelectedIndex;
					}
					finally {
						IgnoreSelectedIndexChanged = false;
					}
				if (!SuppressNotification)
					Notify?.Invoke();
			}

		}
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return IntegralTypeInfo.Universe;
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
				// SelectedIndex is always valid from the moment processing leaves the native code.
				return null;
			}
		}
		public bool SuppressNotification { get; set; }
		public event ControlNotification Notify;
		#endregion
		#region TabControl specifics
		// This little structure is used to pass these three values together to the TabControl constructor above.
		public struct TabDefinition {
			public readonly Key Label;
			public readonly IContainable Page;
			public readonly IDisablerProperties Disabler;
			public TabDefinition(Key label, IContainable page) : this(label, page, null) { }
			public TabDefinition(Key label, IContainable page, IDisablerProperties disabler) {
				Label = label;
				Page = page;
				Disabler = disabler;
			}
		}
		public void AddPage(Key caption, IContainable contents, IDisablerProperties pageDisabler) {
			Add(new TabPage(caption, pageDisabler, contents));
		}
		public uint PageCount {
			get {
				// Counts the child controls, which are the tab pages.
				return (uint)Controls.Count;
			}
		}
		#endregion
	}
}
