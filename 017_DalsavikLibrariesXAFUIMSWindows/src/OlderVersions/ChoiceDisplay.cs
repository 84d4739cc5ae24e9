using System;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.UI.MSWindows;

	public partial class ChoiceDisplay : Label, IDataControl {
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t, params object[] CaptionTipValueTuples) {
			pTypeInfo = t;
			// Mnemonics are off so an ampersand in a choice caption displays literally.
			UseMnemonic = false;
			ValueDefinitions = new ChoiceControlCreationImplementor(t, CaptionTipValueTuples);
			// Status is computed right away so the initial null value already reports its
			// membership result.
			SetValueStatus();
		}
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t, params Key[] Captions) {
			pTypeInfo = t;
			UseMnemonic = false;
			ValueDefinitions = new ChoiceControlCreationImplementor(t, Captions);
			SetValueStatus();
		}
		public ChoiceDisplay(Dalsavik.Libraries.TypeInfo.TypeInfo t) {
			// We manage the display via the Text property inherited from MS.W.F.Label
			pTypeInfo = t;
			UseMnemonic = false;
			ValueDefinitions = new ChoiceControlCreationImplementor(t);
			SetValueStatus();
		}

		#region IChoiceCreation Members

		public void AddChoice(Key caption, Key tip, object choiceValue, IDisablerProperties choiceDisabler) {
			ValueDefinitions.AddChoice(caption, tip, choiceValue, choiceDisabler);
		}
		public void AddChoice(Key caption, Key tip, object choiceValue) {
			ValueDefinitions.AddChoice(caption, tip, choiceValue);
		}
		public void AddChoices(EnumValueTextRepresentations choices) {
		  ValueDefinitions.AddChoices(choices);
		}
		#endregion

		#region IArrangeableProvider Members

		/// <summary>
		/// ChoiceDisplay requires a specialized Arranger (subclass of MSWindowsHelper).
		/// </summary>
		public override Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = new ChoiceDisplayArranger(this);
				}
				return arranger;
			}
		}

		public class ChoiceDisplayArranger : MSWindowsHelper {
			public ChoiceDisplayArranger(ChoiceDisplay c)
				: base(c) {
			}
			private ChoiceDisplay Arranged {
				get {
					return (ChoiceDisplay)Control;
				}
			}

			protected override ArrangerInformation CalculateArrangerInformation() {
				// We don't want to duplicate code here... use our members
				return (Arranged.ValueDefinitions.CalculateArrangerInformation(Arranged));
			}
		}


		#endregion

		#region DataControl implementation

		public object Value {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// Clone/Validate the value with type info, but don't throw exceptions about validity of a given choice
				pValue = pTypeInfo.ClosestValueTo(value);
				// Find the matching value item and display the caption
				String chosenText = ValueDefinitions.ValueToTranslatedString(pValue);
				// A value with no matching caption is treated as no value: both the value and the
				// text are cleared.
				if (pValue == null || chosenText == null) {
					pValue = null;
					Text = null;
				} else {
					Text = chosenText;
				}
				// Status is recomputed after every set, so Value and ValueWarning rethrow any
				// membership failure.
				SetValueStatus();
				if (!pSuppressNotification && Notify != null)
					Notify();
			}
		}
		private void SetValueStatus() {
			try {
				pValueStatus = pTypeInfo.CheckMembership(pValue);
			} catch (Exception e) {
				// A membership check that throws is stored rather than propagated; the setter
				// never throws for an invalid choice.
				pValueStatus = e;
			}
		}
		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public event ControlNotification Notify;
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}

		public Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				// We don't currently have any way other than an exception to report a non-missing value with a warning
				return null;
			}
		}
		public Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		public void SetFocus() {
			Focus();
		}

		#endregion
	}
}
