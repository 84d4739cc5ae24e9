using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// Translate values of a given typeinfo into its equivalent text string representations based on a given EnumValueTextRepresentations instance.
	/// </summary>
	public class EnumTextSource : Source, Handler
	{
		/// <summary>
		/// The source to take the original values from to be translated.
		/// </summary>
		protected Source pOriginalSource;
		/// <summary>
		/// Class that maintains the mapping of values to captions.
		/// </summary>
		private ChoiceControlCreationImplementorBase ValueDefinitions;
		/// <summary>
		/// TypeBuilder of what we return; usually (all?) text typeinfos.
		/// </summary>
		private readonly TypeInfo.TypeInfoBuilderFromValues TypeBuilder;
		/// <summary>
		/// The typeinfo describing values we return, built from TypeBuilder on first use.
		/// </summary>
		private TypeInfo.TypeInfo pTypeInfo;

		/// <summary>
		/// Initialize the instance with a given source of values to be converted.
		/// </summary>
		/// <param name="originalSource"></param>
		public EnumTextSource(Source originalSource)
		{
			pOriginalSource = originalSource;
			// Choices are keyed by the original source's typeinfo, so choice values must be of
			// that type.
			ValueDefinitions = new ChoiceControlCreationImplementorBase(originalSource.TypeInfo);
			TypeBuilder = StringTypeInfo.Universe.GetBuilderFromValues();
		}
		// Implement rest of Source members.
		public object GetValue()
		{
			// Each read translates the current original value; nothing is cached, so language
			// changes show on the next read.
			return ValueDefinitions.ValueToTranslatedString(pOriginalSource.GetValue());
		}
		public TypeInfo.TypeInfo TypeInfo
		{
			get
			{
				// Built lazily once; choices added after the first TypeInfo read are not in the
				// returned typeinfo.
				if (pTypeInfo == null)
					pTypeInfo = TypeBuilder.FinishedObject();
				return pTypeInfo;
			}
		}
		// Setters.
		public void AddChoice(Key caption, object choiceValue, IDisablerProperties choiceDisabler)
		{
			ValueDefinitions.AddChoice(caption, null, choiceValue);
			// The typeinfo holds caption text with mnemonics removed, e.g. "&Open" becomes "Open".
			TypeBuilder.IncludeValue(Helper.RemoveMnemonics(caption.Translate()));
		}
		public void AddChoice(Key caption, object choiceValue)
		{
			AddChoice(caption, choiceValue, null);
		}
		public void AddChoices(EnumValueTextRepresentations choices)
		{
			// Labels and Values are paired by index; Values must be at least as long as Labels.
			for (int i = 0; i < choices.Labels.Length; ++i)
				AddChoice(choices.Labels[i], choices.Values[i], null);
		}
	}
}
