/*
 * Wraps the general text-edit and checkbox controls so callers read and write their untyped Value
 * as a specific type, with a separate ValueIsNull flag for the empty state.
 */
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class TypedTextEdit <DT, TT> :TextEdit where TT :Dalsavik.Libraries.TypeInfo.TypeInfo {
		/// <summary>
		/// Builds the text handler from the type info, using the application-wide format culture
		/// for parsing and display.
		/// </summary>
		public TypedTextEdit (TT info, IDisablerProperties dp, IDisablerProperties cp)
			: base(info.GetTypeEditTextHandler(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), dp, cp) {
		}
		public TypedTextEdit(TypeEditTextHandler handler, IDisablerProperties dp, IDisablerProperties cp)
			: base(handler, dp, cp) {
		}
		public DT Value {
			get {
				// The stored object is converted to DT through the control's type info rather than
				// cast directly.
				return (DT) base.TypeInfo.GenericAsNativeType(base.Value, typeof(DT));
			}
			set {
				base.Value = value;
			}
		}
		public bool ValueIsNull {
			get {
				return base.Value == null;
			}
			set {
				// Assigning false does nothing; only true clears the value.
				if (value)
					base.Value = null;
			}
		}
	}
	public class BoolCheckboxControl : CheckBox {
		public BoolCheckboxControl(BoolTypeInfo typeInfo, IDisablerProperties enabler, IDisablerProperties changeEnabler, Dalsavik.Libraries.Translation.Key caption):base(typeInfo, enabler, changeEnabler, caption) {
		}
		public bool Value {
			get {
				// Unboxing a null stored value to bool throws, so check ValueIsNull before
				// reading.
				return (bool) base.Value;
			}
			set {
				base.Value = value;
			}
		}
		public bool ValueIsNull {
			get {
				return base.Value==null;
			}
			set {
				if (value)
					base.Value=null;
			}
		}
	}
}
