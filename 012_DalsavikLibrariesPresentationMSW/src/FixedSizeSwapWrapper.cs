using System;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Shows one registered child picked by an integer value: index 0 is the placeholder child for
	/// null, and value n shows child n+1.
	/// </summary>
	public class FixedSizeSwapWrapper : PanelProxy, IDataControl {
		public FixedSizeSwapWrapper(UIFactory uiFactory, TypeInfo.TypeInfo tinfo, IContainable dummyPanelContents=null):
			base(PanelHelper.NewCenterOverlayPanel(uiFactory)) {
			this.pTypeInfo=tinfo;
			this.Swapper=uiFactory.CreateFixedSizeSwapPanel();
			this.Add(Swapper);
			// Don't allow the System to autosize to accomodate any DataControl, rather we will suggest an initial size in the Control (with its dummyPanelContents or something else)
			this.Swapper.RegisterChild(dummyPanelContents??PanelHelper.NewCenterOverlayPanel(uiFactory));
			this.Swapper.SelectedIndex=0;
			// Establish the value and status synchronously.
			SetValueAndStatus();
		}

		private UISwapPanel Swapper;

		public void RegisterChild(IContainable child) {
			Swapper.RegisterChild(child);
		}

		#region Implementation of IDataControl
		#region Implementation of Method IBasicDataControl
		public object Value {
			get {
				// An invalid value throws its membership error instead of returning.
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			set {
				// The value is coerced to the type before validation; it is stored even if
				// validation then fails.
				pValue=TypeInfo.ClosestValueTo(value);
				SetValueAndStatus();
				// By choice of convention 0 comes before all, typically NULL.
				Swapper.SelectedIndex=pValue == null ? 0: 1+(int)Dalsavik.Libraries.TypeInfo.IntegralTypeInfo.AsNativeType(pValue, typeof(int));
				if (!SuppressNotification)
					Notify?.Invoke();
			}
		}
		public event ControlNotification Notify;
		public System.Exception ValueWarning {
			get {
				// Returns no warnings of its own; an invalid value still throws its status.
				if (ValueStatus != null)
					throw ValueStatus;
				return null;// There are no warnings provided by this implementation
			}
		}

		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}

		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification=value;
			}
		}
		#endregion Implementation of Method IBasicDataControl

		private void SetValueAndStatus() {
			pValueStatus=TypeInfo.CheckMembership(pValue);
		}

		Object pValue;
		System.Exception pValueStatus;
		bool pSuppressNotification;
		#region IColumnarControl Members
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}

		#endregion IColumnarControl Members
		TypeInfo.TypeInfo pTypeInfo;
		#endregion Implementation of IDataControl

		#region Implementation Choice 1:  ILayout
		public int ChildCount {
			get {
				return Swapper.ChildCount;
			}
		}
		#endregion Implementation Choice 1:  ILayout
	}
}
