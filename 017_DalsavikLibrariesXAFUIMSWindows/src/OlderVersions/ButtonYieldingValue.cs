using System;
using System.Drawing;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public abstract partial class ButtonYieldingValue : Button, XAF.UI.IInputControl, XAF.UI.IBasicInputControl, XAF.UI.IDataControl {
		/// <summary>
		/// Create a control with a type and an optional general enabler.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="generalEnabler">
		/// An object that gets polled as part of an overall assessment of whether the Control is
		/// enabled for input from the user. If null, only each rendition's own command determines enabling.
		/// </param>
		protected ButtonYieldingValue(TypeInfo.TypeInfo typeInfo, IDisablerProperties generalEnabler) {
			pTypeInfo = typeInfo;
			pChangeEnabler = generalEnabler;
		}

		protected void AddRendition(Translation.Key caption, XAF.UI.ICommand handler) {
			base.AddRendition(caption, MergeEnabler(handler));
		}
		protected void AddRendition(Image glyph, XAF.UI.ICommand handler) {
			base.AddRendition(glyph, MergeEnabler(handler));
		}
		/// <summary>
		/// With a general enabler, a rendition is enabled only when both its own command and the
		/// enabler allow it.
		/// </summary>
		ICommand MergeEnabler(ICommand basicCommand) {
			if (pChangeEnabler == null)
				return basicCommand;
			return new MultiCommandIfAllEnabled(basicCommand, pChangeEnabler);
		}
		#region IBasicInputControl members
		public System.Object Value {
			get {
				// Value is readable only while the stored value passes membership; otherwise the
				// membership exception is thrown.
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			set {
				// The value is coerced to the nearest member of the type first, then rechecked,
				// and listeners are notified unless suppressed.
				pValue = TypeInfo.ClosestValueTo(value);
				HandleValueChanged();
			}
		}
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		public Exception ValueWarning {
			get {
				// This getter throws the status exception rather than returning it, and returns
				// null only when the value is valid.
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return null;
			}
		}
		public Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		/// <summary>
		/// Provide the final common path for ValueStatus calculations.
		/// </summary>
		void HandleValueChanged() {
			// Recomputed on every assignment, so ValueStatus always reflects the current value.
			pValueStatus = TypeInfo.CheckMembership(pValue);
			if (!pSuppressNotification && NotifyDataChanged != null)
				NotifyDataChanged();
		}
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public event XAF.UI.ControlNotification Notify {
			add {
				// Combine and Remove allow several subscribers; removing one that was never added
				// leaves the list unchanged.
				NotifyDataChanged = (XAF.UI.ControlNotification)System.Delegate.Combine(NotifyDataChanged, value);
			}
			remove {
				NotifyDataChanged = (XAF.UI.ControlNotification)System.Delegate.Remove(NotifyDataChanged, value);
			}
		}
		#endregion
	}
}
