using System;
using System.Diagnostics.CodeAnalysis;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class ChoiceDisplay : Label, UIChoiceDisplay, IDisablerProperties {
		#region Initialization
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t, params object[/*Tuple<Key,Key,object>*/] CaptionTipValueTuples) {
			pTypeInfo = t;
			// Suppress the translation of the '&' character since we don't accept text edits and therefore don't allow specifying
			// any meaning to '&'.
			UseMnemonic		= false;
			// The choice definitions are built before SetValueStatus, which checks the still-null
			// initial value against the type info.
			ValueDefinitions = new ChoiceControlCreationImplementor(t,CaptionTipValueTuples);
			SetValueStatus();
		}
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t, params Translation.Key[] Captions) {
			pTypeInfo = t;
			// see note above for UseMnemonic
			UseMnemonic		= false;
			ValueDefinitions = new ChoiceControlCreationImplementor(t,Captions);
			SetValueStatus();
		}
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t) {
			pTypeInfo = t;
			// see note above for UseMnemonic
			UseMnemonic		= false;
			ValueDefinitions = new ChoiceControlCreationImplementor(t);
			SetValueStatus();
		}

		public void AddChoice(Translation.Key caption, object choiceValue, Translation.Key tip, IDisablerProperties choiceDisabler) {
			ValueDefinitions.AddChoice(caption, tip, choiceValue, choiceDisabler);
		}
		public void AddChoice(Translation.Key caption, Translation.Key tip, object choiceValue) {
			ValueDefinitions.AddChoice(caption, tip, choiceValue);
		}
		/// <summary>
		/// This configures the control with a list of choices. Please read <see cref="EnumValueTextRepresentations"/> to
		/// understand how the list of pairs are built
		/// </summary>
		public void AddChoices(EnumValueTextRepresentations choices) {
			ValueDefinitions.AddChoices(choices);
		}
		#endregion Initialization

		#region UIArrangementControl Members

		#region ChoiceDisplayArranger
		public partial class ChoiceDisplayArranger : MSWindowsHelper {
			public ChoiceDisplayArranger(ChoiceDisplay c) : base(c) {}
			private ChoiceDisplay Arranged { get { return (ChoiceDisplay)Control; } }
			protected override ArrangerInformation CalculateArrangerInformation() {
				return Arranged.ValueDefinitions.CalculateArrangerInformation(Arranged);
			} // CalculateArrangerInformation
		} // class ChoiceDisplayArranger
		#endregion

		/// <summary>
		/// Created on first use and reused after that.
		/// </summary>
		public override Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new ChoiceDisplayArranger(this);
				return arranger;
			} // get
		} // Arranger
		#endregion UIArrangementControl Members

		#region IConstrainedData Members

		// The value is some .NET-encoded value accepted by our TypeInfo ptypeinfo. The caller of the set property
		// may supply an equivalent but more flexible value that ClosestValueTo() maps to some exact allowed value
		// for internal storage in the Member and as our UI-displayed .NET-Value as well.
		// When fetched, we ensure it is still valid, throwing an exception if not.
		// So we are not responsible for calling ValueStatus to see if an exception is there and dealing with it.
		public object Value {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// A value that maps to no choice caption is cleared to null, so Text and pValue
				// never disagree.
				pValue = pTypeInfo.ClosestValueTo(value);
				string s = ValueDefinitions.ValueToTranslatedString(pValue);
				if (pValue == null || s == null) {
					pValue = null;
					Text = null;
				} else
					Text = s;
				// The status is set again before Notify fires, so handlers that read Value see the
				// new status.
				SetValueStatus();
				if (!pSuppressNotification && Notify != null) {
					// Fire an event
					Notify();
				}
			}
		}

		private void SetValueStatus() {
			try {
				pValueStatus = pTypeInfo.CheckMembership(pValue);
			} catch (System.Exception e) {
				pValueStatus = e;
			}
		}

		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		public event ControlNotification Notify;

		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}

		public System.Exception ValueWarning {
			get {
				// Since we do not allow the input of non-legal values as eventual argument to Notify above, this
				// field is moot and we will just have to live with the fact that we cannot catch the string-to-value
				// conversion errors (there ARE none for a list since it has a fixed set of valid choices!).
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}

		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}

		#endregion

		#region IFocusControl Members

		public void SetFocus() {
			Focus();
		}

		#endregion IFocusControl Members

		#region UIControl Members

		public override IDisablerProperties DisablerProperties {
			get {
				// The control acts as its own disabler: it is always enabled and its tip follows
				// the current value's choice.
				return this;
			}
		}

		#endregion UIControl Members
		#region IDisablerProperties Members
		Translation.Key IDisablerProperties.Tip {
			// The tip is worked out fresh from the current value on each read.
			get { return ValueDefinitions.ValueToTip(pValue); }
		}
#pragma warning disable CS0067 // Event never used. It is included because this class is asserted to implement this interface
		/// <summary>
		/// Enabled is always true, so there is never an enabled change to report and subscriptions
		/// are ignored.
		/// </summary>
		event IEnabledChangedEvent IDisablerProperties.EnabledChanged { add {} remove {} }
#pragma warning restore CS0067 // Event never used. It is included because this class is asserted to implement this interface
		bool  IDisablerProperties.Enabled { get { return true; } }
		#endregion

		#region Non-UI Fields

		private bool	pSuppressNotification;
		private ChoiceControlCreationImplementor ValueDefinitions;

		#endregion Non-UI Fields

		// For ChoiceDisplay
		private Dalsavik.Libraries.TypeInfo.TypeInfo pTypeInfo;
		System.Exception	pValueStatus;
		object				pValue;

		#region Arranging

		private ChoiceDisplayArranger arranger;

		#endregion Arranging
	} // class ChoiceDisplay
} // namespace Dalsavik.Libraries.XAF.UI.MSWindows
