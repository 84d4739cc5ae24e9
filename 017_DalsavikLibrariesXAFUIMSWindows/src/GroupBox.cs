using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Summary description for GroupBox GroupBox.
	/// </summary>
	/// <remarks>
	/// This GroupBox GroupBox contains (single) arbitrary child element (usually a GroupBox or panel for arranging
	/// child elements).
	/// </remarks>
	[DesignerCategory("Code")]
	internal partial class GroupBox : System.Windows.Forms.GroupBox, IRawUIObject, IControl, ITopLevelControl, IStyledObject, IArrangeableProvider, ISingleContainer {
		/// <summary>
		/// Construct a GroupBox with the specified contents.
		/// </summary>
		/// <param name="caption">Header text or null if none</param>
		/// <param name="initialLiner">The element which we will contain. Must be in the same Context as this 
		/// GroupBox.</param>
		public GroupBox(Key caption, IContainable initialLiner)
			: this(caption, null, initialLiner) {
		}
		/// <summary>
		/// Construct a GroupBox with the specified contents.
		/// </summary>
		/// <param name="caption">Header text or null if none</param>
		/// <param name="commandProperties">Command Properties that, when disabled, will always result in the control being disabled</param>
		/// <param name="initialLiner">The first (only) element to contain. Must be in the same Context as this GroupBox.</param>
		public GroupBox(Key caption, IDisablerProperties commandProperties, IContainable initialLiner) {
			// A null caption leaves Text at its default, so no header text is shown.
			if (caption != null)
				Text = caption.Translate();

			// The cast assumes the liner's raw object is a WinForms control; the singleton
			// collection then rejects a second child.
			Controls.Add((System.Windows.Forms.Control)initialLiner.RawUIObject);
			this.pDisablerProperties = commandProperties;
			// Sync Enabled right away so the box starts in the command's current state, not only
			// after its next change.
			if (commandProperties != null) {
				commandProperties.EnabledChanged += DisablerProperties_EnabledChanged;
				DisablerProperties_EnabledChanged();
			} else
				this.Enabled = true;
		}
		private IDisablerProperties pDisablerProperties;

		private global::Dalsavik.Libraries.XAF.UI.Arranger.Arrangeable arranger;
		/// <summary>
		/// The box's arranger; its child area is wide enough for the caption, which is drawn within 8 pixels of each side.
		/// </summary>
		private class CaptionArranger : MSWindowsContainerHelper {
			public CaptionArranger(GroupBox c)
				: base(c) {
				c.FontChanged += delegate { InvalidateArrangerInformation(); };
			}
			protected override Size MinimumChildAreaSize {
				get { return new Size(Dalsavik.Libraries.XAF.UI.MSWindows.Control.CaptionSize(Control).Width + 16 - (Control.Width - Control.DisplayRectangle.Width), 0); }
			}
		}

		#region IContainer implementation
		/// <summary>
		/// Gets the enclosed child element.
		/// </summary>
		public IContainable Liner { 
			get {
				// Null when empty; the cast throws if the only child is a control that is not an
				// IContainable.
				return (IContainable)(Controls.Count > 0 ? Controls[0] : null); 
			}
		}
		/// <summary>
		/// Gets the container of this GroupBox.
		/// </summary>
		public IContainer Parent {
			get { return base.Parent as IContainer; }
		}
		public IRawUIObject RawUIObject {
 			get { return this; }
		}
		public UIForm ContainingForm {
			get { return (UIForm)FindForm(); }
		}
		/// <summary>
		/// Visit our child.
		/// </summary>
		/// <typeparam name="T">The type of child element being sought (e.g. containers, controls, ...)</typeparam>
		/// <param name="visitor">The method to be called for each type matching child</param>
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			// A Panel that is not itself a T is still offered to the visitor through its Proxy, so
			// proxied panels are found too.
			T result = Liner as T;
			if (result != null)
				visitor(result);
			else if (Liner is Panel panel) {
				result = panel.Proxy as T;
				if (result != null)
					visitor(result);
			}
			// Recursion goes into the child after visiting it, so the order is parent first, then
			// descendants.
			if (Liner is IContainer c)
				c.VisitChildren(visitor);
		}
		#endregion

		/// <summary>
		/// Return the IArrangeableProvider that controls the Arrangement of the Widget
		/// </summary>
		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					// Created lazily on first access and then reused.
					arranger = ContainerArrangerCreate.TopLeftOverlay(this, new CaptionArranger(this));
					// GroupBoxes default to grabbing all the space available to them.
					arranger.HorizontalInfiniteGrowth = true;
					arranger.VerticalInfiniteGrowth = true;
				}
				return arranger;
			}
		}

		#region UIContainer
		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		private void DisablerProperties_EnabledChanged() {
			Enabled = DisablerProperties.Enabled;
		}
		#endregion

		#region Style Support
		private IStyle netStyle;
		private IStyle localStyle;
		/// <summary>
		/// Called after the value of NetStyle has changed.
		/// </summary>
		private void OnNetStyleChanged() {
			// Children are told before this box applies its own font and background, so they
			// recalculate against the new parent style.
			if (Liner != null && Liner is IControl)
				((IControl)Liner).OnParentStyleChanged();

			if (NetStyle is IStyle n) {
				Control.HonourControlStyleFont(this, n, StyleFacet + GeneralKeyBuilder.I(".Label"));
				// The cast assumes the style holds a Color under this facet key; a missing or
				// other-typed value throws here.
				BackColor = ((Color)n.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")]);
			}
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		/// <summary>
		/// Gets the net StyleSet that applies to this Control.
		/// </summary>
		public IStyle NetStyle {
			get { return netStyle; }
		}

		/// <summary>
		/// Gets/Sets the local StyleSet for this Control.
		/// </summary>
		public IStyle Style {
			get { return localStyle; }
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}

		/// <summary>
		/// Calculate the current Net Style.
		/// </summary>
		private void ResolveNetStyle() {
			// Compares by reference, so an equal but newly built style still counts as a change.
			IStyle tempStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);

			// Call OnNetStyleChanged only if NetStyle has changed.
			if (netStyle != tempStyle)
				OnNetStyleChanged();
		}

		/// <summary>
		/// Gets the name of the facet that should be used to retrieve the preferred styling for this class.
		/// </summary>
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				return "GroupBox.Control";
			}
		}
		#endregion

		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// Limits the box to one child, which is what Liner relies on when it reads
			// Controls[0].
			return new SingletonControlCollection(this);
		}
	}
}
