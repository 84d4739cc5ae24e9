using System;
using System.Drawing;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Defines a proxy class to permit creating UI from IContainable objects without the need to derive from NetForm.
	/// </summary>
	/// <remarks>
	/// Instances of this cannot be passed to AddTopLevelControl, though they do share the same interface as a UIForm. We need the window manager/data model separation
	/// that "form" provides, so derive from it.
	/// 
	/// This is maintained by the Dalsavik Java Libraries as a class assuming its Window is a dialog form. We just have no correspondance for that.
	/// </remarks>
	/// <className>FormProxy</className>
	[SuppressViewModelReplacement]
	public class FormProxy : ITopLevelControl, System.IDisposable {
		// ProxyTarget is the actual Form on which we are placing controls
		readonly private UIForm/*!*/ ProxyTarget;

		/// <summary>
		/// Performs the proxying for the FormProxy class
		/// </summary>
		/// <param name="target"></param>
		/// <methodName>Constructor</methodName>
		protected FormProxy(UIForm/*!*/ target) {
			// Every event of the target is routed to the virtual hooks, so subclasses override the
			// hooks instead of subscribing themselves.
			ProxyTarget = target;
			// The target is given a back-reference to this proxy.
			ProxyTarget.Proxy = this;
			ProxyTarget.Shown += new ControlNotification(OnShown);
			ProxyTarget.FormClosed += new ControlNotification(OnFormClosed);
			ProxyTarget.Closed += new ControlNotification(OnClosed);
			ProxyTarget.HandleCreated += new ControlNotification(OnHandleCreated);
			ProxyTarget.Closing += new CancelableEventNotification(OnClosing);
		}
		/// <summary>
		/// These members forward to explicit interface implementations on the target, hence the
		/// casts.
		/// </summary>
		public IDisablerProperties DisablerProperties {
			get {
				return ProxyTarget.DisablerProperties;
			}
		}
		public string StyleFacet {
			get {
				return ProxyTarget.StyleFacet;
			}
		}
		public Dalsavik.Libraries.Style.IStyle NetStyle {
			get {				return ProxyTarget.NetStyle;			}
		}
		/// <summary>
		/// The UI object containing this one
		/// </summary>
		public UIForm ContainingForm {
			get {
				return ProxyTarget;
			}
		}
		public Dalsavik.Libraries.Style.IStyle Style {
			get {return ProxyTarget.Style;}
			set {ProxyTarget.Style = value;}
		}
		public Arrangeable Arranger {
			get {
				// This throws an invalid cast if the target does not implement
				// IArrangeableProvider.
				return ProxyTarget.Arranger;
			}
		}
		/// <summary>
		/// This allows us to work with the external description of objects in Dalsavik's Virtual LAyout package
		/// </summary>
		public Dalsavik.Libraries.XAF.UI.IContainable Liner { get { return ProxyTarget.Liner; } }

		public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			ProxyTarget.VisitChildren<T>(visitor);
		}

		#region Object Disposal
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/DisposableObjects/Method[@name="Dispose()"]/*'/>
		public void Dispose() {
			// There is no finalizer here, so SuppressFinalize has an effect only for subclasses
			// that add one.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/DisposableObjects/Method[@name="Dispose(bool)"]'/>
		protected virtual void Dispose(bool disposing) {
			// Dispose any field objects that are relevant, the subclass will dispose what it wants, this
			// is to deal with the ProxyTarget.
			if (ProxyTarget is IDisposable)
				((IDisposable)ProxyTarget).Dispose();
		}
		#endregion

		// The following are in effect Arranger methods. We capture them distinctly
		// in this class to ensure only layout management issues are accessed from
		// the layout manager section

		/// <summary>
		/// This gives the highest level layoutable contents of this form.
		/// </summary>
		public IContainable FormContents {
			get { return ProxyTarget.FormContents; }
		}		
		#region Window Arrangement
		/// <include file='doc/Dialogs.xml' path='MyDoc/XAF.MethodSamples/LayoutMethodUsage/Method[@name="PositionNearOtherForm(UIForm)"]/*'/>
		public void PositionNearOtherForm(UIForm owner) {
			ProxyTarget.PositionNearOtherForm(owner);
		}
		/// <include file='doc/Dialogs.xml' path='MyDoc/XAF.MethodSamples/LayoutMethodUsage/Method[@name="PositionNearOtherForm(FormProxy)"]/*'/>
		public void PositionNearOtherForm(FormProxy owner) {
			// The other proxy is unwrapped to its own target form.
			ProxyTarget.PositionNearOtherForm(owner.ProxyTarget);
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="ShowForm()"]/*'/>
		public void ShowForm() {
			ProxyTarget.ShowForm();
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="ShowModal(UIForm)"]/*'/>
		public void ShowModal(UIForm owner) {
			ProxyTarget.ShowModal(owner);
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="ShowModal(FormProxy)"]/*'/>
		public void ShowModal(FormProxy owner) {
			// The owner proxy is unwrapped to its form so that modality applies to the real
			// window.
			ProxyTarget.ShowModal(owner.ProxyTarget);
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="ShowModal()"]/*'/>
		public void ShowModal() {
			ProxyTarget.ShowModal();
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="ShowAppModalAndWait()"]/*'/>
		public UIDialogResult/*!*/ ShowAppModalAndWait() {
			return ProxyTarget.ShowAppModalAndWait();
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="CloseForm(UIDialogResult)"]/*'/>
		public void CloseForm(UIDialogResult result) {
			ProxyTarget.CloseForm(result);
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="DialogResult"]/*'/>
		public UIDialogResult/*!*/ DialogResult {
			get { return ProxyTarget.DialogResult; }
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="AcceptButton"]/*'/>
		public UIButton AcceptButton {
			set {
				ProxyTarget.AcceptButton = value;
			}
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="CancelButton"]/*'/>
		public UIButton CancelButton {
			set {
				ProxyTarget.CancelButton = value;
			}
		}
		#endregion
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="IsDisposed"]/*'/>
		public bool IsDisposed {
			get {
				return ProxyTarget.IsDisposed;
			}
		}
		#region NetForm Events
		/// <summary>
		/// This is a hook for Form events so the user class doesn't need to work in the Java/.NET form event hierarchy
		/// Not normally needed because of the data model/bindings mechanism.
		/// </summary>
		protected virtual void OnShown() {}
		/// <summary>
		/// This is a hook for Form events so the user class doesn't need to work in the Java/.NET form event hierarchy
		/// Not normally needed because of the data model/bindings mechanism.
		/// </summary>
		protected virtual void OnClosed() { }
		/// <summary>
		/// This is a hook for Form events so the user class doesn't need to work in the Java/.NET form event hierarchy
		/// Not normally needed because of the data model/bindings mechanism.
		/// A good window manager should call this one before <see cref="OnClosed"/>.
		/// </summary>
		protected virtual void OnFormClosed() { }
		/// <summary>
		/// This is a hook for Form events so the user class doesn't need to work in the Java/.NET form event hierarchy
		/// Not normally needed because of the data model/bindings mechanism.
		/// The waringing is for .NET, we are ignoring it. This seems to only be a problem with derived classes that
		/// make substantial changes to Handle creation.
		/// </summary>
		protected virtual void OnHandleCreated() { }
		/// <summary>
		/// This is a hook for Form events so the user class doesn't need to work in the Java/.NET form event hierarchy
		/// Not normally needed because of the data model/bindings mechanism.
		/// </summary>
		protected virtual void OnClosing(FormClosingEventArgs ea) { }
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="HelpContext"]/*'/>
		public virtual string GetHelpContext() { return null; }
		#endregion
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Method[@name="Activate()"]/*'/>
		public void Activate() {
			ProxyTarget.Activate();
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="Caption"]/*'/>
		public Key Caption {
			set {
				ProxyTarget.Caption = value;
			}
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="Icon"]/*'/>
		public Icon/*?*/ Icon {
			set {
				// A null icon is ignored, so the target's current icon cannot be cleared through
				// this setter.
				if (value != null)
					ProxyTarget.Icon = value;
			}
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Dialogs/Property[@name="MenuTipLocation"]/*'/>
		public IBasicDataControl MenuTipLocation { 
			set { 
				ProxyTarget.MenuTipLocation = value; 
			}
		}
		/// <include file='doc/GeneralDoc.xml' path='GeneralDoc/Ignored[@id="UIProcess" and @instanceOwned="True"]/*'/>
		public IRawUIObject RawUIObject { get { return ProxyTarget.RawUIObject; } }
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Control/Property[@name="InitialPreferredSize"]/*'/>
		public virtual Size? InitialPreferredSize {
			// Null means no preferred size; subclasses override this to supply one.
			get {
				return null;
			}
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Control/Property[@name="Menu"]/*'/>
		public IMenuItemContainer/*?*/ Menu {
			get { return ProxyTarget.Menu; }
			set { ProxyTarget.Menu = value; }
		}
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Control/Property[@name="Size"]/*'/>
		public Size Size {
			get { return ProxyTarget.Size; }
		}
		
		/// <include file='../../XAF/doc/CommonDoc.xml' path='CommonDoc/Window/Property[@name="ContextHelpCommand"]/*'/>
		public ICommand ContextHelpCommand {
			get {
				return ProxyTarget.ContextHelpCommand;
			}
		}
	}
}
