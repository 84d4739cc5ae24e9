using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	///  Edit control with an associated pick button for selecting a value to appear in the edit control
	/// </summary>
	/// <typeparam name="DT">The Native type used for GET/SET methods</typeparam>
	/// <typeparam name="TT">The type information class used to create the instance (and permit its retrieval later)</typeparam>
	internal class TypedTextEditWithPickButton<DT, TT> : TextEditWithPickButton where TT : Dalsavik.Libraries.TypeInfo.TypeInfo {
		/// <summary>
		///  Build an instance
		/// </summary>
		/// <param name="info">The type information to use to create the instance</param>
		/// <param name="dp">The general control disabler if any</param>
		/// <param name="cp">The edit control disabler if any</param>
		public TypedTextEditWithPickButton(TT info, IDisablerProperties dp, IDisablerProperties cp)
			: base(info, dp, cp) {
		}
		public new DT Value {
			get {
				return (DT)TypeInfo.GenericAsNativeType(base.Value, typeof(DT));
			}
			set {
				base.Value = value;
			}
		}
		/// <summary>
		/// Returns the "null state" of the value (typed value is null) as boolean, or sets the value to null (null or false values)
		/// </summary>
		public bool ValueIsNull {
			get {
				return base.Value == null;
			}
			set {
				if (value)
					base.Value = null;
			}
		}
	}
	/// <summary>
	/// Edit control with an associated pick button for selecting a value to appear in the edit control
	/// </summary>
	internal partial class StringEditControlWithPickButton {
		#region Accessors
		/// <summary>
		/// Controls the value of the control. Looks the same as the base class but is not virtual in the base class.
		/// </summary>
		public new string Value {
			get {
				return (string)base.Value;
			}
			set {
				base.Value = value;
			}
		}
		#endregion
		#region constructors
		/// <summary>
		/// Constructs an instance of Text control with an associated pick button for selecting a value to appear in the edit control
		/// </summary>
		/// <param name="typeInfo">The string StringTypeInfo type describing the editing restrictions for the text</param>
		/// <param name="maxLines">The maximum number of lines of text - the initial single line may be extended to this limit as text is added to the editor</param>
		/// <param name="dp">The general control editing enabler or null</param>
		/// <param name="cp">The specific control editing (value) enabler for the editor control or null</param>
		public StringEditControlWithPickButton(StringTypeInfo typeInfo, uint maxLines, IDisablerProperties dp, IDisablerProperties cp)
			: base(typeInfo, dp, cp) {
			VariableTextCalculator calc = ((LayoutTextBase.LayoutTextBaseArranger)TextEdit.Arranger).Calculator;
			calc.DefaultLineCount = maxLines;
			calc.MaxPreferredLineCount = maxLines;
			if (calc.MinMultilineLineCount > maxLines)
				calc.MinMultilineLineCount = maxLines;
		}
		#endregion
	}
}
