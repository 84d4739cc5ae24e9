/*
 * Adapts a Windows Forms MenuStrip to the same container interface as the classic menus and makes
 * it a styled, arrangeable top-level UI object. Items must be ToolStripMenuItems. Setting Style or
 * changing the parent recalculates the net style, and only a changed result updates the background
 * colour. Layout comes from a lazily created nested arranger that reports a fixed basic size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
	internal class MenuStrip : System.Windows.Forms.MenuStrip, IMenuItemContainer, IRawUIObject, ITopLevelControl, IStyledObject, IContainable {
		#region Constructors

		/// <summary>
		/// Passing null as the params array itself leaves the strip empty.
		/// </summary>
		public MenuStrip() : this(null) {
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There is no alternative if we want to implement the constructor with interspersed Add's and items to add")]
		public MenuStrip(params IContainableMenuItem[] items) : base() {
			if (items != null)
				Items.AddRange(items.Cast<System.Windows.Forms.ToolStripMenuItem>().ToArray());
		}
		#endregion

		#region Container Methods
		public Form GetForm() {
			return (Form)GetContainerControl();
		}
		public void Add(IContainableMenuItem item) {
			Items.Add((ToolStripMenuItem)item);
		}
		/// <summary>
		/// The snapshot matters because adding each strip item here takes it out of the source
		/// strip during the loop.
		/// </summary>
		public void AddAllFrom(IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem item in ((System.Windows.Forms.MenuStrip)otherContainer).Items.Cast<ToolStripMenuItem>().ToArray())
				Items.Add(item);
		}
		/// <summary>
		/// The source must be a classic Windows Forms Menu, and each of its items is converted into
		/// a new strip item rather than moved.
		/// </summary>
		public void CopyAllFromAsMenuItem(IMenuItemContainer otherContainer) {
			foreach (MenuItem item in ((System.Windows.Forms.Menu)otherContainer).MenuItems)
				Items.Add((ToolStripMenuItem)item.MakeAsToolStripMenuItem());
		}
		public void CopyAllFromAsToolStripMenuItem(IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem item in ((System.Windows.Forms.MenuStrip)otherContainer).Items)
				Items.Add((ToolStripMenuItem)item.MakeAsToolStripMenuItem());
		}
		public uint Count {
			get {
				return (uint)Items.Count;
			}
		}
		public void RemoveAt(uint position) {
			Items.RemoveAt((int)position);
		}
		/// <summary>
		/// A MenuStrip has no default item, so the value is ignored.
		/// </summary>
		public uint DefaultItemIndex {
			set {
				// Nothing to set for a MenuStrip
			}
		}
		public void Clear() {
			Items.Clear();
		}
		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem)Items[index];
			}
		}
		#endregion

		/// <summary>
		/// The arranger is created on first use and then reused.
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new MenuStripArranger(this);
				return arranger;
			}
		}
		private MenuStripArranger arranger;

		/// <summary>
		/// Null when the parent control does not implement IContainer.
		/// </summary>
		public IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}
		public UIForm ContainingForm {
			get {
				return (UIForm)FindForm();
			}
		}
		public IDisablerProperties DisablerProperties {
			get {
				return null;
			}
		}
		/// <summary>
		/// With no net style the background is left as it is. Otherwise the colour is read under
		/// the facet key, here "MenuStrip.Control.Background".
		/// </summary>
		private void OnNetStyleChanged() {
			IStyle purple = NetStyle;
			if (purple == null)
				return;
			BackColor = (Color)purple.Properties[StyleFacet + ".Background"];
		}
		/// <summary>
		/// Reparenting recalculates the net style.
		/// </summary>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		#region IImage Members

		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		public IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		private IStyle netStyle;

		public IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		private IStyle localStyle;
		/// <summary>
		/// The comparison is by reference, so the background is reapplied only when the calculated
		/// style object differs.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle oldNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			if (netStyle != oldNetStyle)
				OnNetStyleChanged();
		}

		public string StyleFacet {
			[return: Invariant]
			get {
				return "MenuStrip.Control";
			}
		}
		#endregion

		/// <summary>
		/// Lays out the strip with no minimum, a preferred size of BasicSize, and no practical
		/// maximum (int.MaxValue in both directions).
		/// </summary>
		private class MenuStripArranger : MSWindowsHelper {
			public MenuStripArranger(System.Windows.Forms.Control c) : base(c) {
			}
			public Size BasicSize {
				get {
					return pBasicSize;
				}
				// Changing the size invalidates the cached arranger information so that it is
				// recalculated.
				set {
					pBasicSize = value;
					SizingParamsChanged(null, null);
				}
			}
			private Size pBasicSize = new Size(640, 480);

			protected override ArrangerInformation CalculateArrangerInformation() {
				return new ArrangerInformation(Size.Empty, BasicSize, new Size(int.MaxValue, int.MaxValue));
			}
			private void SizingParamsChanged(object sender, EventArgs e) {
				InvalidateArrangerInformation();
			}

			/// <summary>
			/// Appends the control text in quotes. A text longer than 16 characters is cut to its
			/// first 16 followed by an ellipsis.
			/// </summary>
			public override string DebuggingIdentifier {
				get {
					string result = base.DebuggingIdentifier;
					if (Control.Text != null)
						if (Control.Text.Length > 16)
							result = result + "'" + Control.Text.Substring(0, 16) + "…'";
						else
							result = result + "'" + Control.Text + "'";
					return result;
				}
			}
		}
	}
}
