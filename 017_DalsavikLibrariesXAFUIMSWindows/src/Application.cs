using System.Collections.Generic;
using System.Windows.Forms;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    /// <summary>
    /// This class uses the Windows Forms message loop to run a user-interface application. You can
    /// sub-class this and have your subclass provide a CreateMainForm method that creates the application's main form.
    /// </summary>
    public abstract class ApplicationExecution : GroupedInterface<IApplicationInterfaceGroup>, IApplicationExecution {
        /// <summary>
        /// Registered so that GetInterface&lt;IApplicationExecution&gt; lookups, including the
        /// static form-tracking methods below, can find this instance.
        /// </summary>
        public ApplicationExecution(Application app)
            : base(app) {
            RegisterService<IApplicationExecution>(this);
        }

        protected abstract FormProxy CreateMainForm();

        public void SetupApplicationExecution() {
            var mainForm = CreateMainForm();
            mainForm.ShowModal();
        }

        public Application.RunApplicationDelegate GetRunApplicationDelegate { get { return RunWindowsApplication; } }

        public void TeardownApplicationExecution(Application nextApplication) {
            // Closing all our forms lets the message loop run by RunWindowsApplication exit,
            // unless another application is to follow, in which case the loop is kept alive.
            try {
                KeepMainMessageLoopAlive = nextApplication != null;
                // The loop ends only if each Close takes index 0 out of VisibleForms; a form whose
                // handle was never created is dropped here directly instead of being closed.
                while (VisibleForms.Count > 0)
                    if (VisibleForms[0].IsHandleCreated)
                        VisibleForms[0].Close();
                    else
                        VisibleForms.RemoveAt(0);
            } finally {
                // See RemoveVisibleForm for what happens when the last form closes, which might be
                // during the loop above. Always restore this so that closing the last form later exits the loop.
                KeepMainMessageLoopAlive = false;
            }
        }

#pragma warning disable CA1416 // WinForms is Windows-only, the target platform definition may change later.
        internal static void AddVisibleForm(Form f) {
            var ile = Application.Instance.GetInterface<IApplicationExecution>() as ApplicationExecution;
            // A form is tracked once however often it is added; nothing is tracked when no
            // ApplicationExecution is registered.
            if (ile != null && !ile.VisibleForms.Contains(f))
                ile.VisibleForms.Add(f);
        }

        internal static void RemoveVisibleForm(Form f) {
            var ile = Application.Instance.GetInterface<IApplicationExecution>() as ApplicationExecution;
            if (ile == null)
                return;
            ile.VisibleForms.Remove(f);
            // Exit only when the last tracked form is gone and no following application needs the
            // same message loop; during teardown for a next application the flag holds the loop
            // open.
            if (ile.VisibleForms.Count == 0 && !ile.KeepMainMessageLoopAlive)
                System.Windows.Forms.Application.Exit();
        }

        public bool OnlyOneUIExists {
            get {
                // Unlike the as-casts above, this cast throws if the registered service is not an
                // ApplicationExecution. Zero forms also counts as only one.
                var ile = (ApplicationExecution)Application.Instance.GetInterface<IApplicationExecution>();
                return ile.VisibleForms.Count <= 1;
            }
        }
        #region System.Windows.Forms.Application Hooks

        // Run the Windows Forms message loop until it is exited.
        static Application RunWindowsApplication() {
            System.Windows.Forms.Application.Run();
            return null;
        }
        #endregion
#pragma warning restore CA1416 // WinForms is Windows-only, the target platform definition may change later.
        private bool KeepMainMessageLoopAlive;

        private List<Form> VisibleForms = new List<Form>();
    }

    /// <summary>
    /// An ApplicationExecution whose main form is created by a delegate supplied at construction.
    /// </summary>
    public class ApplicationExecutionWithMainFormCreatorDelegate : ApplicationExecution {
        public delegate FormProxy CreateMainFormDelegate();

        public ApplicationExecutionWithMainFormCreatorDelegate(Application app, CreateMainFormDelegate cmfDelegate)
            : base(app) {
            CMFDelegate = cmfDelegate;
        }

        protected override FormProxy CreateMainForm() {
            return CMFDelegate();
        }

        readonly CreateMainFormDelegate CMFDelegate;
    }
}
