namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using System;
	using System.Windows.Forms;			// base types and enumerations.
	using Dalsavik.Libraries.MSWindows; // WinUser functions

	/// <summary>
	/// Keeps the arranger's child list in step with the WinForms child list on every Add and
	/// Remove.
	/// </summary>
	internal class ArrangedControlCollection : Control.ControlCollection {
		public ArrangedControlCollection(System.Windows.Forms.Control theControl)
			: base(theControl) {
            // The owning control must supply an arranger that is an ArrangingContainer, or the
            // cast throws.
            pArranger = (Arranger.ArrangingContainer)((Arranger.IArrangeableProvider)theControl).Arranger;
        }
        public override void Add(System.Windows.Forms.Control child) {
            // WinForms UI doesn't allow ActiveX controls to be added with the right Z order,
            // so back up and get it done right here with the SetWindowPos API below.
            if (child.IsHandleCreated) {
                // A child that already has a handle is detached and put at the bottom of the Z
                // order before base.Add, which keeps its Z order correct.
                child.Parent = null; // Use low-level API to get this done until managed code gets fixed by MS.
                WinUser.SetWindowPos(child.Handle, (IntPtr)1/*HWND_BOTTOM*/, 0, 0, 0, 0, WinUser.SWP_NOMOVE | WinUser.SWP_NOSIZE | WinUser.SWP_NOACTIVATE);
            }
			base.Add(child);
            // Mono's ErrorProvider puts its icon window among the children: it takes no part in the arrangement.
            if (child is Arranger.Arrangeable || child is Arranger.IArrangeableProvider)
                pArranger.Add(child);
		}
		public override void Remove(System.Windows.Forms.Control child) {
			// The arranger drops the child first, so it never holds a control the collection has
			// already released.
			if (child is Arranger.Arrangeable || child is Arranger.IArrangeableProvider)
				pArranger.Remove(child);
			base.Remove(child);
		}
        private Arranger.ArrangingContainer pArranger;
	}
}
