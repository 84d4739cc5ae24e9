using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Summary description for a Panel that is intended to take the place of an UIParkingArea object (that has no Presentation/Widget implementation).
	/// </summary>
	[DesignerCategory("Code")]
	internal partial class HiddenParkingPanel : System.Windows.Forms.Panel, IRawUIObject, UIParkingArea {
		/// <summary>
		/// The disabler argument is ignored and DisablerProperties always returns null.
		/// </summary>
		public HiddenParkingPanel(IDisablerProperties dp = null) {
			BorderStyle = BorderStyle.None;
			// Zero size and hidden so parked children take no room and never show.
			Size = Size.Empty;
			Visible = false;
		}
		private Arrangeable arranger;
		/// <summary>
		/// Reports a zero size in both dimensions, so parked children never make the parent layout
		/// grow.
		/// </summary>
		private partial class OpaqueArranger : MSWindowsContainerHelper {
			public OpaqueArranger(HiddenParkingPanel owner)
				: base(owner) {
				// We are pretending to be a Panel with a single Arranger to arrange our children...
				Engine = new OpaqueEngine();
			}
			protected override void AdjustCalculatedArrangerInformation(ArrangerInformation info) {
				info.Vertical = new OneDimensionalArrangerInformation(0);
				info.Horizontal = new OneDimensionalArrangerInformation(0);
			}
			/// <summary>
			/// Left empty because the reported size never changes, so there is nothing to
			/// recalculate.
			/// </summary>
			public override void InvalidateArrangerInformation() {
				// Nothing, static object.
			}
			private partial class OpaqueEngine : IContainerArrangerEngine {
				public ArrangerInformation CalculateArrangerInformation() {
					return new ArrangerInformation(System.Drawing.Size.Empty);
				}
				public void ArrangeChildren() {
				}
				#region IDisposable Members
				/// <summary>
				/// Dispose pertains to the engine, not to its ArrangerNodes.
				/// </summary>
				public void Dispose() {
					//Nothing needed.
				}
				/// <summary>
				/// Subscriptions are dropped because the engine never raises a change.
				/// </summary>
				public event ArrangerInformationChangedEvent InfoChanged {
					add { }
					remove { }
				}
				#endregion
			}
		}

		#region Overridden methods
		/// <summary>
		/// Arranged collection so added controls also join the arranger.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new ArrangedControlCollection(this);
		}
		#endregion

		#region IMultiContainer Members
		/// <summary>
		/// Adds the specified child to this container.
		/// </summary>
		/// <param name="child"></param>
		public void Add(IContainable child) {
			Controls.Add((System.Windows.Forms.Control)child.RawUIObject);
		}
		/// <summary>
		/// Adds the specified child to this container.
		/// </summary>
		/// <param name="child"></param>
		public void Add(Arrangeable child) {
			((ArrangingContainer)Arranger).Add(child);
		}
		/// <summary>
		/// Removes the specified child from this container.
		/// </summary>
		/// <param name="child"></param>
		public void Remove(IContainable child) {
			Controls.Remove((System.Windows.Forms.Control)child.RawUIObject);
		}
		/// <summary>
		/// Removes the specified child from this container.
		/// </summary>
		/// <param name="child"></param>
		public void Remove(Arrangeable child) {
			((ArrangingContainer)Arranger).Remove(child);
		}
		public void Clear() {
			Controls.Clear();
			((ArrangingContainer)Arranger).Clear();
		}
		
		#endregion

		#region IContainer Members
		/// <summary>
		/// Visit our children in de-serialized Display Order
		/// </summary>
		/// <typeparam name="T">The type of child element being sought (e.g. containers, controls, ...)</typeparam>
		/// <param name="visitor">The method to be called for each type matching child</param>
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			// Walks from last to first, the reverse of the order Panel uses for its children.
			for (int i = Controls.Count; --i >= 0;) {
				System.Windows.Forms.Control control = Controls[i];
				T match = control as T;
				if (match != null)
					visitor(match);
				else if (control is Panel panel) {
					match = panel.Proxy as T;
					if (match != null)
						visitor(match);
				}
				if (control is IContainer c)
					c.VisitChildren(visitor);
			}
		}
		#endregion

		#region IContainable implementation
		public IContainer Parent {
			get { return base.Parent as IContainer; }
		}
		public IRawUIObject RawUIObject {
			get { return this; }
		}
		public UIForm ContainingForm {
			get { return (UIForm)FindForm(); }
		}
		#endregion

		#region IArrangeableProvider Members
		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new OpaqueArranger(this);
				return arranger;
			}
		}
		#endregion
		#region UIContainer
		public IDisablerProperties DisablerProperties {
			get {
				return null;
			}
		}
		#endregion
	}
}
