using System;
using System.Collections.Generic;
using System.Reflection;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
    /// <summary>
    /// This class provides support and defaults for the generically defined Application on a MSWindows platform.
    /// </summary>
    public abstract partial class Application : Dalsavik.Libraries.Application
    {
        /// <summary>
        /// Translates ask questions to message box dittoes.
        /// </summary>
        private static Dictionary<Libraries.Ask.Questions, System.Windows.Forms.MessageBoxButtons> questionMapping = new Dictionary<Libraries.Ask.Questions, System.Windows.Forms.MessageBoxButtons>()
            {
                { Dalsavik.Libraries.Ask.Questions.YesNo, System.Windows.Forms.MessageBoxButtons.YesNo },
                { Dalsavik.Libraries.Ask.Questions.YesNoCancel, System.Windows.Forms.MessageBoxButtons.YesNoCancel },
                { Dalsavik.Libraries.Ask.Questions.AbortRetryIgnore, System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore },
                { Dalsavik.Libraries.Ask.Questions.YesNoDefaultNo, System.Windows.Forms.MessageBoxButtons.YesNo }
            };


        /// <summary>
        /// Translates answers to ask questions back from message boxes.
        /// </summary>
        private static Dictionary<System.Windows.Forms.DialogResult, Libraries.Ask.Result> resultMapping = new Dictionary<System.Windows.Forms.DialogResult, Libraries.Ask.Result>()
            {
                { System.Windows.Forms.DialogResult.Abort,  Dalsavik.Libraries.Ask.Result.Abort },
                { System.Windows.Forms.DialogResult.Cancel, Dalsavik.Libraries.Ask.Result.Cancel },
                { System.Windows.Forms.DialogResult.Ignore, Dalsavik.Libraries.Ask.Result.Ignore },
                { System.Windows.Forms.DialogResult.No, Dalsavik.Libraries.Ask.Result.No },
                { System.Windows.Forms.DialogResult.None, Dalsavik.Libraries.Ask.Result.None },
                { System.Windows.Forms.DialogResult.Retry,  Dalsavik.Libraries.Ask.Result.Retry },
                { System.Windows.Forms.DialogResult.Yes, Dalsavik.Libraries.Ask.Result.Yes },

                // If these same values are returned by the current .NET Framework we describe a more user-logical
                // action
                { System.Windows.Forms.DialogResult.OK, Dalsavik.Libraries.Ask.Result.Yes },
            };

        /// <summary>
        /// Each thread needs its own Application.PrePaintCompleteMessage-receiving window. This holds the instance that receives messages for the current application.
        /// The window also exists so that posting this message can use existing window communication to signal having successfully posted the message.
        /// </summary>
        [ThreadStatic]
        private static CallbackMessageRecipientWindow CallbackWindow = null;

        /// <summary>
        /// Utility to generically display a <see cref="System.Windows.Forms.MessageBox"/> with given text and the default heading;
        /// </summary>
        /// <param name="m">The text to display.</param>
        protected override void DisplayMessage(string m)
        {
            // The box has no owner. The caption is the product display identifier of the
            // registered IIdentification interface.
            System.Windows.Forms.MessageBox.Show(m, GetInterface<Libraries.Application.IIdentification>().ProductDisplayIdentifier); // THREADGUARDED
        }

        /// <summary>
        /// Utility to generically display a <see cref="System.Windows.Forms.MessageBox"/> with the given error text and the default heading;
        /// </summary>
        /// <param name="m">The text to display.</param>
        public override void DisplayError(string m)
        {
            // Unlike DisplayMessage, this uses the Hand icon and DefaultDesktopOnly, and has no
            // owner window. The caption comes from the IIdentification interface.
            System.Windows.Forms.MessageBox.Show(m, GetInterface<Libraries.Application.IIdentification>().ProductDisplayIdentifier, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); // THREADGUARDED
        }

        /// <summary>
        /// Utility to generically display a <see cref="System.Windows.Forms.MessageBox"/> with the given informational text and the default heading;
        /// </summary>
        /// <param name="m">The text to display.</param>
        public override void DisplayInfo(string m)
        {
            // Same as DisplayError apart from the Asterisk icon.
            System.Windows.Forms.MessageBox.Show(m, GetInterface<Libraries.Application.IIdentification>().ProductDisplayIdentifier, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); // THREADGUARDED
        }

        /// <summary>
        /// Utility to generically display a <see cref="System.Windows.Forms.MessageBox"/> with the given question and return an <see cref="Ask.Result"/>.
        /// </summary>
        /// <param name="m">The text to display.</param>
        /// <param name="heading">The heading to use for the MessageBox.</param>
        /// <param name="options">The collection of choices to provide the user.</param>
        public override Libraries.Ask.Result AskQuestion(string m, string heading, Libraries.Ask.Questions options)
        {
            // questionMapping has only YN, YNC, ARI and YN with No as default. Any other Questions value fails with
            // KeyNotFoundException before the box is shown. OK is reported as Yes.
            return (resultMapping[System.Windows.Forms.MessageBox.Show(m, heading, questionMapping[options], System.Windows.Forms.MessageBoxIcon.Question, options == Libraries.Ask.Questions.YesNoDefaultNo ? System.Windows.Forms.MessageBoxDefaultButton.Button2 : System.Windows.Forms.MessageBoxDefaultButton.Button1)]); // THREADGUARDED
        }

        /// <summary>
        /// Schedule a PrePaintCallback to be called after any current Paint processing is complete on the current thread.
        /// This really is appropriate for any actions that seem to need the Paints to be complete before they execute or
        /// when they are called from an event handler that is harmful to be called surrounded by BeginPaint/EndPaint calls.
        /// See Microsoft's DataGridView class for an example and recommended use.
        /// </summary>
        /// <param name="Identity">A pending callback scheduled with the same (reference-equal) identity is replaced by this one.</param>
        /// <param name="callback">The PrePaintCallback to be called.</param>
        public static void ScheduleCallback(object Identity, PrePaintCallback callback)
        {
            // CallbackWindow is [ThreadStatic], so this null test is made per thread. Each thread
            // lazily gets its own window, and posted messages are handled by the message loop of
            // the thread that scheduled them.
            if (CallbackWindow == null)
                CallbackWindow = new CallbackMessageRecipientWindow();
            CallbackWindow.ScheduleCallback(Identity, callback);
        }

        /// <summary>
        /// This interface is exposed by a Application that implements XAF GUI applications on Windows.
        /// </summary>
        public interface IGUIApplicationIdentification : IApplicationInterfaceGroup
        {
            /// <summary>
            /// The icon to use for forms.
            /// </summary>
            System.Drawing.Icon DefaultFormIcon { get; }
        }

        /// <summary>
        /// Support additional IGUIApplicationIdentity interface for XAF GUI applications on Windows.
        /// </summary>
        public class GUIApplicationIdentification : GroupedInterface<IApplicationInterfaceGroup>, IGUIApplicationIdentification
        {
            private System.Drawing.Icon pDefaultFormIcon;
            /// <summary>
            /// Create a inteface group for a GUI application.
            /// </summary>
            /// <param name="attachTo">The Application.</param>
            /// <param name="iconResourceName">The assembly-name of the icon to use for forms that don't specify one.</param>
            public GUIApplicationIdentification(GroupedInterface<IApplicationInterfaceGroup> attachTo, [Invariant] System.String iconResourceName)
                : base(attachTo)
            {
                // GetCallingAssembly is the assembly that called this constructor, so
                // iconResourceName must name a manifest resource embedded there.
                pDefaultFormIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream(iconResourceName));
                // The service is registered only after the icon is loaded, so a failed load leaves
                // nothing registered.
                RegisterService<IGUIApplicationIdentification>(this);
            }
            /// <summary>
            /// Create an interface group for a GUI application.
            /// </summary>
            /// <param name="attachTo">The Application.</param>
            /// <param name="defaultFormIcon">The icon to use for forms that don't specify one.</param>
            public GUIApplicationIdentification(GroupedInterface<IApplicationInterfaceGroup> attachTo, System.Drawing.Icon defaultFormIcon)
                : base(attachTo)
            {
                pDefaultFormIcon = defaultFormIcon;
                RegisterService<IGUIApplicationIdentification>(this);
            }
            /// <summary>
            /// The icon for the application to use.
            /// </summary>
            public System.Drawing.Icon DefaultFormIcon { get { return pDefaultFormIcon; } }
        }

        /// <summary>
        /// Support IApplicationExecution interface for Application on Windows platform.
        /// </summary>
        public abstract partial class ApplicationExecution : GroupedInterface<IApplicationInterfaceGroup>, IApplicationExecution
        {
            /// <summary>
            /// When true, closing the last visible form does not exit the main message loop.
            /// </summary>
            private bool KeepMainMessageLoopAlive;
            /// <summary>
            /// This constructor is required as the way to get an IApplicationExecution instance registered.
            /// </summary>
            /// <param name="app">The Application.</param>
            /// <param name="oldWay">Set this to false if running the main message loop can be left running when the new Application is installed.</param>
            public ApplicationExecution(Dalsavik.Libraries.Application app, bool oldWay)
                : base(app)
            {
                this.VisibleForms = new List<System.Windows.Forms.Form>();
                // With oldWay true, closing the last visible form exits the message loop. With
                // false, the loop survives until teardown resets the flag.
                this.KeepMainMessageLoopAlive = !oldWay;
                RegisterService<IApplicationExecution>(this);
            }
            /// <summary>
            /// Utility that clients use to trigger start-up actions.
            /// </summary>
            public static void SetupApplication()
            {
                ((ApplicationExecution)Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>()).SetupWindowsApplication();
            }
            /// <summary>
            /// Utility that clients use to trigger tear-down actions.
            /// </summary>
            /// <param name="nextApplication">The application that will follow this one, or null.</param>
            public static void TeardownApplication(Dalsavik.Libraries.Application nextApplication)
            {
                ((ApplicationExecution)Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>()).TeardownWindowsApplication(nextApplication);
            }
            /// <summary>
            /// Cause the main window to be created and made visible.
            /// </summary>
            protected virtual void SetupWindowsApplication()
            {
                System.Windows.Forms.Form mainForm = CreateMainForm();
                // Show, not ShowDialog, so this returns at once. The message loop is started later
                // by RunWindowsApplication.
                mainForm.Show(); // THREADSAFE OK
            }
            #region IApplicationExecution Members

            /// <summary>
            /// Implement getter of IApplicationExecution interface.
            /// </summary>
            public Libraries.Application.RunApplicationDelegate GetRunApplicationDelegate { get { return RunWindowsApplication; } }

            /// <summary>
            /// Cause all windows to close. Any user confirmation will have to be provided in Window.Closing events.
            /// If nextApplication is not null, the main message loop is kept running while the forms are closed.
            /// </summary>
            /// <param name="nextApplication">The new application or not-null if the main message loop must continue after this one and until the next one is ready to display a form.</param>
            protected virtual void TeardownWindowsApplication(Libraries.Application nextApplication)
            {
                try
                {
                    // While a next application exists, the RemoveVisibleForm calls triggered by
                    // each Close must not call Application.Exit.
                    this.KeepMainMessageLoopAlive = nextApplication != null;
                    // Close is expected to reach RemoveVisibleForm; a form that stays listed had its
                    // close cancelled and ends the teardown. Forms without a handle are dropped here directly.
                    while (this.VisibleForms.Count > 0)
                    {
                        if (this.VisibleForms[0].IsHandleCreated)
                        {
                            System.Windows.Forms.Form f = this.VisibleForms[0];
                            f.Close();
                            if (this.VisibleForms.Contains(f))
                                break; // A Closing handler declined the close
                        }
                        else
                            this.VisibleForms.RemoveAt(0); // Don't assume that a close() will work if the Window handle was not created
                    }
                }
                finally
                {
                    // This resets even when Close throws, so a later last-form close can exit the
                    // loop again.
                    this.KeepMainMessageLoopAlive = false; // Ensure this always gets turned off to prevent an infinite loop in the following app's main window initialization
                }
            }
            /// <summary>
            /// Add a Form to the list of visible forms. If Visible's initial value is false then the first time it is set to true the Form is added. If
            /// the initial state is true then it is added at that time.
            /// </summary>
            /// <param name="f"></param>
            internal static void AddVisibleForm(System.Windows.Forms.Form f) {
                ApplicationExecution a = Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>() as ApplicationExecution;
                // The Contains test keeps each form listed once, even if it is made visible
                // several times. A null result from the cast means the registered service is not
                // this type, and nothing is recorded.
                if (a != null && !a.VisibleForms.Contains(f))
                    a.VisibleForms.Add(f);
            }
            /// <summary>
            /// Remove a Form from the list of visible forms. And close the System.Windows.Application if there are no more visible forms.
            /// </summary>
            /// <param name="f"></param>
            internal static void RemoveVisibleForm(System.Windows.Forms.Form f)
            {
                ApplicationExecution a = Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>() as ApplicationExecution;
                if (a == null)
                    return; // Presumably during tear-down

                // Removing a form that is not listed leaves the count unchanged.
                a.VisibleForms.Remove(f);

                // The old algorithm is unmodified except that specialized Windows applications that really must destroy the System.Windows.Forms.Application properly
                // at the last possible moment can delay the closing of that singleton by adjusting the pre-load of VisibleForms that is arranged in CreateMainForm.
                // The new algorithm can allow the loss of the main process window at any arbitrary time and continue running until the KeepMainMessageLoopAlive flag
                // indicates it is safe to be done. The same loop-count logic is used.
                if (a.VisibleForms.Count == 0 && !a.KeepMainMessageLoopAlive)
                {
                    // Mono's loop of a closing modal form takes the quit message that Exit posts: exit the main loop once that loop is done
                    // (Mono's Idle fires on every thread's loop, a progress form's too: only this thread's exits).
                    if (f.Modal && MainMessageLoopRunning && Type.GetType("Mono.Runtime") != null)
                    {
                        EventHandler exit = null;
                        var thread = System.Threading.Thread.CurrentThread;
                        exit = (s, e) => { if (System.Threading.Thread.CurrentThread != thread) return; System.Windows.Forms.Application.Idle -= exit; System.Windows.Forms.Application.Exit(); };
                        System.Windows.Forms.Application.Idle += exit;
                    }
                    else
                        System.Windows.Forms.Application.Exit(); // Says everything closed so exit the message loop and the process.
                }
            }

            /// <summary>
            /// Implement query of Visible Forms
            /// </summary>
            public static bool CanSimplyReplaceApplication { get { return ((ApplicationExecution)Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>()).VisibleForms.Count <= 1; } }
            #endregion

            /// <summary>
            /// Define static method to call System.Windows.Forms.Application.Run(), which is a static function.
            /// </summary>
            /// <returns>null</returns>
            private static Libraries.Application RunWindowsApplication()
            {
                ((ApplicationExecution)Dalsavik.Libraries.Application.Instance.GetInterface<IApplicationExecution>()).KeepMainMessageLoopAlive = false;
                // Run with no form blocks until Application.Exit is called. Returning null means
                // no next application follows.
                MainMessageLoopRunning = true;
                try
                {
                    System.Windows.Forms.Application.Run();
                }
                finally
                {
                    MainMessageLoopRunning = false;
                }
                return null;
            }
            static bool MainMessageLoopRunning;
        }





        /// <summary>
        /// This class implements a control whose only purpose is to receive the CallbackMessage posted to it on the
        /// current thread and run the pending PrePaintCallbacks.
        /// </summary>
        private class CallbackMessageRecipientWindow : System.Windows.Forms.Control
        {
            /// <summary>
            /// The class has a single Window Message ID that is visible across the system to identify the CallbackMessage.
            /// This is the value of the Window Message ID.
            /// </summary>
            static readonly uint CallbackMessage = WinUser.RegisterWindowMessage(Translation.GeneralKeyBuilder.I("PrePaintCallback"));

            /// <summary>
            /// Handles received CallbackMessages.
            /// </summary>
            Dictionary<object, PrePaintCallback> Callbacks;

            /// <summary>
            /// Create the control and its window handle.
            /// </summary>
            public CallbackMessageRecipientWindow()
            {
                // Keys are compared by reference, so two distinct objects that are Equal still get
                // separate callbacks.
                this.Callbacks = new Dictionary<object, PrePaintCallback>(ObjectByReferenceEqualityComparer<object>.Instance);
                this.Text = GeneralKeyBuilder.I("Application-level Callback Window");
                // CreateControl forces the window handle to exist now, on the constructing thread.
                // This is what PostCallbackMessage needs as its target.
                CreateControl();
            }

            /// <summary>
            /// Schedules a single PrePaintCallback to be run after the current Paint actions complete in the current thread. A callback
            /// already pending under the same identity is replaced.
            /// </summary>
            /// <param name="Identity"></param>
            /// <param name="callback"></param>
            public void ScheduleCallback(object Identity, PrePaintCallback callback)
            {
                // A message is posted only when the dictionary goes from empty to non-empty. One
                // message in flight covers every pending entry, because WndProc posts again while
                // entries remain. Posting comes before adding, so if the post throws the callback
                // is not stored and the count stays 0.
                if (Callbacks.Count == 0)
                    PostCallbackMessage();
                // The indexer replaces an entry that has a reference-equal key, which is set by
                // the comparer chosen in the constructor. A replacement leaves the count
                // unchanged, so it never posts a second message.
                Callbacks[Identity] = callback;
            }
            private void PostCallbackMessage()
            {
                // Handle already exists because of CreateControl in the constructor. A failed post
                // throws rather than leaving callbacks that will never run.
                if (!WinUser.PostMessage(this.Handle, CallbackMessage, IntPtr.Zero, IntPtr.Zero))
                    throw new GeneralException(GeneralKeyBuilder.T("Unable to post a CallbackMessage to self"));
            }
            /// <summary>
            /// Overridden to intercept CallbackMessage and process any outstanding pre-paint completion actions.
            /// </summary>
            /// <param name="m"></param>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg == CallbackMessage)
                {
                    // Each message runs at most one callback. When a message finds the dictionary
                    // empty, it does nothing.
                    using (var e = Callbacks.GetEnumerator())
                        if (e.MoveNext())
                        {
                            var callback = e.Current;
                            Callbacks.Remove(callback.Key); // Do this before processing the actions as they might (indirectly) post a new completion.
                            // The next message is posted before the callback is invoked. If the
                            // callback throws, the remaining entries are still scheduled.
                            if (Callbacks.Count > 0)
                                PostCallbackMessage(); // Schedule another callback to happen behind this one.
                            callback.Value();
                        }
                }
                else
                    base.WndProc (ref m);
            }
        }





        /// <summary>
        /// Called before a paint action completes if it was scheduled while the paint was in progress.
        /// </summary>
        public delegate void PrePaintCallback();
    }
}
