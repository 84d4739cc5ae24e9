using System.Collections.Generic;
using System.Drawing;

using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class RadioButtonSet {
		private readonly int NColumns;
		private readonly MatrixPanelArrangerData ArrangerAccessor;
		private readonly TypeInfo.TypeInfo pTypeInfo;
		private readonly IDisablerProperties pChangeEnabler;
		/// <summary>
		/// The buttons by the value each stands for; the button for null is NullValueButton.
		/// </summary>
		private readonly Dictionary<object, RadioButton> ValueToButton;
		private RadioButton NullValueButton;
		/// <summary>
		/// The checked button, if any.
		/// </summary>
		private RadioButton Active;
		private object pValue;
		private System.Exception pValueStatus;
		private bool InSetValue;
		private bool pSuppressNotification;
		private bool pEnabled;
		private bool pReadonly;
		private ICommand pClearCommand;
		private static uint pNullNotifyMessage;

		public bool CanSetFocus {
			get {
				return base.Enabled && Visible;
			}
		}
		public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
			ContributeMenuItems(menuitems);
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			if (TypeInfo.AllowNull)
				menuitems.Add(new CommandMenuItem(KB.K("Clear"), ClearCommand));
		}

		private partial class RadioButton : IRawUIObject {
			private static readonly Size ButtonImageSize;
			private readonly IDisablerProperties pDisablerProperties;
			/// <summary>
			/// The value the set takes when this button is checked.
			/// </summary>
			public readonly object Value;
			private FixedTextArranger arranger;
			private Style.IStyle localStyle;
			private Style.IStyle netStyle;
			public IRawUIObject RawUIObject {
				get {
					return this;
				}
			}
			public UIForm ContainingForm {
				get {
					return FindForm() as UIForm;
				}
			}
		}
	}
}
