using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using System.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Style;
	using Dalsavik.Libraries.Diagnostics;

	/// <summary>
	/// HiddenParkingPanel is an alternative to Placeholder. It provides no visual support or decoration but does provide for containment and sizing as well as enable and style control.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class HiddenParkingPanel : System.Windows.Forms.Panel, IMultiContainer {
		/// <summary>
		/// The container arranger uses an engine that reports zero size and arranges nothing, so
		/// children never get laid out here.
		/// </summary>
		class OpaqueArranger : MSWindowsContainerHelper {
			/// <summary>
			/// A simple arranger that is always invisible (size 0x0)
			/// </summary>
			class OpaqueEngine : IContainerArrangerEngine {
				#region IContainerArrangerEngine Members

				public ArrangerInformation CalculateArrangerInformation() {
					return new ArrangerInformation(Size.Empty);
				}

				public void ArrangeChildren() {
				}

				/// <summary>
				/// No subscriptions are kept, so this engine never raises InfoChanged.
				/// </summary>
				public event ArrangerInformationChangedEvent InfoChanged {
					add { }
					remove { }
				}

				public void Dispose() {}
				#endregion
			}
			public OpaqueArranger(HiddenParkingPanel owner)
				: base(owner) {
				Engine = new OpaqueEngine();
			}
			/// <summary>
			/// Both dimensions are forced to zero whatever the engine calculated.
			/// </summary>
			protected override void AdjustCalculatedArrangerInformation(ArrangerInformation info) {
				// Our container should take no real size.
				info.Vertical = new OneDimensionalArrangerInformation(0);
				info.Horizontal = new OneDimensionalArrangerInformation(0);
			}
			public override void InvalidateArrangerInformation() {
				// Do nothing - our size never changes and neither do our children to do anything interesting when invalidated
			}

		}

		/// <summary>
		/// Construct the (inherently) invisible HiddenParkingPanel.
		/// </summary>
		public HiddenParkingPanel() :this((IDisablerProperties)null){
		}

		/// <summary>
		/// Construct the (inherently) invisible HiddenParkingPanel.
		/// </summary>
		public HiddenParkingPanel(IDisablerProperties dp)
		{
			// No border; this panel is never seen
			BorderStyle = BorderStyle.None;
			// We take no space
			Size = Size.Empty;
			// We are never shown
			Visible = false;
		}

		/// <summary>
		/// The arranged collection keeps the arranger informed when child controls are added or
		/// removed.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// Kludgish insertion of an arranger into the list of controls the Framework will dispatch
			// to (making us prone to second-guessing the Framework and adding/removing children controls handling we don't think is not our responsibility)
			return new ArrangedControlCollection(this);
		}

		#region IMultiContainer Members

		public void Add(IContainable child) {
			Controls.Add((System.Windows.Forms.Control)child);
		}
		public void Add(Arrangeable child) {
			((ArrangingContainer)Arranger).Add(child);
		}
		public void Remove(IContainable child) {
			Controls.Remove((System.Windows.Forms.Control)child);
		}
		public void Remove(Arrangeable child) {
			((ArrangingContainer)Arranger).Remove(child);
		}
		/// <summary>
		/// Both the Windows Forms children and the separately added arrangeables are cleared.
		/// </summary>
		public void Clear() {
			Controls.Clear();
			((ArrangingContainer)Arranger).Clear();
		}
		public new IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}

		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class {
			// Children are visited last to first, and any child that is itself a container is
			// visited recursively after the child.
			for (int n = Controls.Count; --n >= 0; ) {
				System.Windows.Forms.Control c = Controls[n];
				T t = c as T;
				if (t != null)
					visitor(t);
				IContainer cc = c as IContainer;
				if (cc != null)
					cc.VisitChildren<T>(visitor);
			}
		}

		#endregion

		#region IArrangeableProvider Members

		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = new OpaqueArranger(this);
				}
				return arranger;
			}
		}

		#endregion

		#region IControl Members

		private void OnNetStyleChanged() {
			// Only children implementing IControl are told to re-resolve their style; other
			// controls are skipped.
			foreach (System.Object o in Controls) {
				if (o is IControl)
					((IControl)o).OnParentStyleChanged();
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
		/// Returns the resolved "Net" style for this control, as determined by STARTING with the last-notified style from our parent and then modifying them with our own local style, if defined. If the Net style object returned
		/// is non-null and differs from the previously computed value, the notification of style-change is issued.
		/// </summary>
		public Dalsavik.Libraries.Style.IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		public Dalsavik.Libraries.Style.IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		private void ResolveNetStyle() {
			IStyle oldStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			if (netStyle != oldStyle)
				OnNetStyleChanged();
		}
		public virtual string StyleFacet {
			[return: Translation.Invariant]
			get {
				return "Control";
			}
		}
		public IDisablerProperties DisablerProperties {
			get {
				return null;
			}
		}

		#endregion
	}
}
