using System;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// This class holds settings regarding the display of an HtmlDisplay component.
	/// </summary>
	public class HtmlDisplaySettings
	{
		/// <summary>
		/// Contains the value passed in on construction to represent the InitialValue.
		/// </summary>
		public readonly Object InitialValue;
		/// <summary>
		/// Each setter raises Notify only when the value actually changes, so assigning the same
		/// value is silent.
		/// </summary>
		private Object pObjectForScripting;
		private bool pValueIsURI;
		/// <summary>
		/// Null means the control's default; changing between null and false still counts as a
		/// change and notifies.
		/// </summary>
		private bool? pScrollBarsEnabled;
		private bool? pSuppressScriptErrors;
		private bool? pWebBrowserShortcutsEnabled;
		private bool? pIsWebBrowserContextMenuEnabled;

		/// <summary>
		/// Construct an HtnmlDisplaySettings object.
		/// </summary>
		/// <param name="initialValue">Provide an initial html string to populate the html viewer.</param>
		public HtmlDisplaySettings([Translation.Invariant]Object initialValue = null)
		{
			InitialValue = initialValue;
		}

		/// <summary>
		/// Notification for changes to setting properties.
		/// </summary>
		public event ControlNotification Notify;

		/// <summary>
		/// The ObjectForScripting is an object containing methods callable from the script embedded in the html.
		/// </summary>
		public Object ObjectForScripting
		{
			get
			{
				return pObjectForScripting;
			}
			set
			{
				// Reference comparison for objects: an equal but distinct object still notifies.
				if (pObjectForScripting != value)
				{
					pObjectForScripting = value;
					if (Notify != null)
						Notify();
				}
			}
		}

		/// <summary>
		/// This bool indicates that the value provided is in fact a Uri to the resource.
		/// </summary>
		public bool ValueIsURI
		{
			get
			{
				return pValueIsURI;
			}
			set
			{
				if (pValueIsURI != value)
				{
					pValueIsURI = value;
					if (Notify != null)
						Notify();
				}
			}
		}

		/// <summary>
		/// This nullable bool indicates whether or not to allow scroll bars to be visible when there is overflow content.
		/// Null means don't care (use the default behavior for the control).
		/// </summary>
		public bool? ScrollBarsEnabled
		{
			get
			{
				return pScrollBarsEnabled;
			}
			set
			{
				if (pScrollBarsEnabled != value)
				{
					pScrollBarsEnabled = value;
					if (Notify != null)
						Notify();
				}
			}
		}

		/// <summary>
		/// This nullable bool indicates whether or not to SuppressScriptErrors.
		/// Null means don't care (use the default behavior for the control).
		/// </summary>
		public bool? SuppressScriptErrors
		{
			get
			{
				return pSuppressScriptErrors;
			}
			set
			{
				if (pSuppressScriptErrors != value)
				{
					pSuppressScriptErrors = value;
					if (Notify != null)
						Notify();
				}
			}
		}

		/// <summary>
		/// This nullable bool determines whether or not the shortcuts registered in the browser should work from within the control; i.e., enable or disable browser hotkeys.
		/// Null means don't care (use the default behavior for the control).
		/// </summary>
		public bool? WebBrowserShortcutsEnabled
		{
			get
			{
				return pWebBrowserShortcutsEnabled;
			}
			set
			{
				if (pWebBrowserShortcutsEnabled != value)
				{
					pWebBrowserShortcutsEnabled = value;
					if (Notify != null)
						Notify();
				}
			}
		}

		/// <summary>
		/// This nullable bool determines whether the IE-typical context menu should be displayed when the control has focus.
		/// Null means don't care (use the default behavior for the control).
		/// </summary>
		public bool? IsWebBrowserContextMenuEnabled
		{
			get
			{
				return pIsWebBrowserContextMenuEnabled;
			}
			set
			{
				if (pIsWebBrowserContextMenuEnabled != value)
				{
					pIsWebBrowserContextMenuEnabled = value;
					if (Notify != null)
						Notify();
				}
			}
		}
	}

}
