/*
 * Presents a web browser as a data control whose value is either a Uri, loaded through Url, or an
 * HTML string, shown through DocumentText, as Settings.ValueIsURI selects. The constructor and the
 * Value setter share one routine that stores the value and raises Notify unless
 * SuppressNotification is set.
 */
using System;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal class HtmlDisplay : WebBrowser, IDataControl {
		public HtmlDisplay(HtmlDisplaySettings settings)
			: base(settings) {
			SetUnderlyingValueAndNotify(settings.InitialValue);
		}
		object IBasicDataControl.Value {
			get {
				return Settings.ValueIsURI ? (object)Url : DocumentText;
			}
			set {
				SetUnderlyingValueAndNotify(value);
			}
		}
		private void SetUnderlyingValueAndNotify(object v) {
			// The casts need a Uri when ValueIsURI is true and a string otherwise; any other type
			// throws InvalidCastException before Notify is raised.
			if (Settings.ValueIsURI)
				Url = (System.Uri)v;
			else
				DocumentText = (string)v;
			// Notify fires on every set, including the initial value from the constructor, unless
			// SuppressNotification is set.
			if (Notify != null && !pSuppressNotification)
				Notify();
		}
		TypeInfo.TypeInfo IBasicDataControl.TypeInfo {
			get { return StringTypeInfo.Universe; }
		}
		public event ControlNotification Notify;
		public System.Exception ValueWarning {
			// A non-null ValueStatus is thrown, not returned, so a normal return is always null.
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return null;
			}
		}
		private System.Exception pValueStatus;
		public System.Exception ValueStatus {
			get { return pValueStatus; }
		}
		private bool pSuppressNotification;
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		private void SetValueAndStatus() {
			pValueStatus = ((IBasicDataControl)this).TypeInfo.CheckMembership(DocumentText);
		}
	}
}
