/*
 * Sets the shared starting values used for caption measuring and bitmap trimming, and defines a
 * container control that holds its children in an arranged collection. When the container's style
 * changes, every child that is an IControl is told first, and only then does the container restyle
 * itself. Focus requests fall through to the first focusable child, and visitors are applied to
 * every matching descendant, depth first.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public abstract partial class Control {
		private partial struct GetSystemBitmapArgumentKey {
		}

		static Control() {
			pMeasuringFormat = null;
			// The Argb copy lets the pixel scans compare plain ints instead of Color values.
			AssumedBackgroundColor = SystemColors.Control;
			AssumedBackgroundColorArgb = SystemColors.Control.ToArgb();
		}
		private partial class pIndex {
		}
	}
    public abstract partial class ChildControl {
	}
	public class ContainerChildControl : ChildControl, IContainer, IArrangeableProvider {
		public ContainerChildControl(IDisablerProperties disablerProperties)
			: base(disablerProperties) {
			SetStyle(ControlStyles.Selectable, false);
		}
		protected override ControlCollection CreateControlsInstance() {
			return new ArrangedControlCollection(this);
		}
		protected override void OnNetStyleChanged(IStyle netStyle) {
			// Children are notified before this container applies the new facet to itself, so each
			// child recomputes its own net style from the updated parent.
			foreach (System.Windows.Forms.Control c in Controls) {
				IControl ac = c as IControl;
				if (ac != null)
					ac.OnParentStyleChanged();
			}
			base.OnNetStyleChanged(netStyle);
		}
		public override void SetFocus() {
			if (this.GetStyle(ControlStyles.Selectable))
				base.SetFocus();
			else {
				IFocusControl f = FocusTarget;
				if (f != null)
					f.SetFocus();
			}
		}
		protected virtual IFocusControl FocusTarget {
			get {
				foreach (System.Windows.Forms.Control c in Controls) {
					IFocusControl ic = c as IFocusControl;
					if (ic != null)
						return ic;
				}
				return null;
			}
		}
		protected override Arrangeable CreateArranger() {
			return new MSWindowsContainerHelper(this);
		}
		#region IContainer Members
        public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			int i = Controls.Count;
			// Walks the children from last to first. A child that is both a T and an IContainer is
			// visited itself, and then its whole subtree is visited.
			while (--i >= 0) {
				System.Windows.Forms.Control c = Controls[i];
				T p = c as T;
				if (p != null)
					visitor(p);
				IContainer k = c as IContainer;
				if (k != null)
					k.VisitChildren(visitor);
			}
		}
		#endregion
	}
}
