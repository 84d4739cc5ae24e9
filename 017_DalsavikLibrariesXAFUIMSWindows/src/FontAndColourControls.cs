using System;
using System.Drawing;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A button that opens a Font dialog; its Value is the Font the user picked.
	/// </summary>
	internal class FontPicker : ButtonYieldingValue {
		public FontPicker(ObjectTypeInfo typeInfo, Key caption, IDisablerProperties generalEnabler, bool fixedPitchOnly)
			: base(typeInfo, generalEnabler) {
			AddRendition(caption, new CallDelegateCommand(delegate () {
				using (System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog()) {
					dlg.FixedPitchOnly = fixedPitchOnly;
					if (ValueStatus == null && Value is Font f)
						dlg.Font = f;
					if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						Value = dlg.Font;
				}
			}));
		}
	}
	/// <summary>
	/// A button that opens a Color dialog; its Value is the Color the user picked.
	/// </summary>
	internal class ColourPicker : ButtonYieldingValue {
		public ColourPicker(Key caption, IDisablerProperties generalEnabler, bool solidColorOnly, bool anyColor)
			: base(ObjectTypeInfo.Universe, generalEnabler) {
			AddRendition(caption, new CallDelegateCommand(delegate () {
				using (System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog()) {
					dlg.SolidColorOnly = solidColorOnly;
					dlg.AnyColor = anyColor;
					if (ValueStatus == null && Value is Color c)
						dlg.Color = c;
					if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						Value = dlg.Color;
				}
			}));
		}
	}
	/// <summary>
	/// Shows a value without letting the user change it; Show puts the value on the label.
	/// </summary>
	internal abstract class ValueLabel : Label, IDataControl {
		protected ValueLabel(IDisablerProperties disablerProperties) {
			pDisablerProperties = disablerProperties;
			UseMnemonic = false;
		}
		protected abstract void Show(object value);
		public object Value {
			get {
				return pValue;
			}
			set {
				pValue = value;
				pValueStatus = TypeInfo.CheckMembership(value);
				Show(value);
				if (!SuppressNotification && Notify != null)
					Notify();
			}
		}
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return ObjectTypeInfo.Universe;
			}
		}
		public System.Exception ValueWarning {
			get {
				return null;
			}
		}
		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}
		public bool SuppressNotification { get; set; }
		public event ControlNotification Notify;
		public override IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		private readonly IDisablerProperties pDisablerProperties;
		private object pValue;
		private System.Exception pValueStatus;
	}
	/// <summary>
	/// Shows a Font as its name and size, written in that font.
	/// </summary>
	internal class FontDisplay : ValueLabel {
		public FontDisplay(IDisablerProperties disablerProperties)
			: base(disablerProperties) {
		}
		protected override void Show(object value) {
			Font f = value as Font;
			Text = f == null ? string.Empty : string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}, {1}", f.Name, f.SizeInPoints);
			if (f != null)
				Font = f;
		}
	}
	/// <summary>
	/// Shows a Color as a swatch.
	/// </summary>
	internal class ColourDisplay : ValueLabel {
		public ColourDisplay(IDisablerProperties disablerProperties)
			: base(disablerProperties) {
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
		protected override void Show(object value) {
			BackColor = value is Color c ? c : System.Drawing.SystemColors.Control;
		}
	}
}
