using System;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This is a base implementation shared by <see cref="ChoiceControlCreationImplementorBase">ChoiceControlCreationImplementorBase's</see>
	/// Caption and Value oriented (as opposed to a Tip and Value orented) use of the ChoiceControlCreationImplementor class.
	/// </summary>
	/// <className>ChoiceControlCreationImplementorBase</className>
	public class ChoiceControlCreationImplementorBase {
		/// <summary>
		/// This dictionary implements the mapping from choice (value) to a list of pieces of information that
		/// can be used to display the choice in various ways - see <see cref="ValueToTranslatedString"/>, <see cref="ValueToBitmap"/>
		/// and <see cref="ValueToTip"/>
		/// </summary>
		/// <fieldName>ValueToCaptionAndTip</fieldName>
		protected Dictionary<object, Tuple<Key, Key, System.Drawing.Bitmap>> ValueToCaptionAndTip;
		#region Constructors
		/// <summary>
		/// Caption to Value constructor <br/>
		/// Creates a <see cref="ChoiceControlCreationImplementorBase"/> with no choices but uses <paramref name="CaptionTipValueTuples"/> to add them in.<br/>
		/// Each choice is given as an optional Bitmap, a caption Key, an optional tip Key and the value.<br/>
		/// For Enum types the value is first converted to the minimal native type of the TypeInfo.
		/// </summary>
		/// <param name="t">The <see cref="TypeInfo"/> for the property that the <see cref="ChoiceBoxProperties"/> will be attached to </param>
		/// <param name="CaptionTipValueTuples">A tuple group of values representing the possible properties associated with a single
		/// <see cref="ChoiceBoxProperties"/> object's choice</param>
		/// <methodName>ChoiceControlCreationImplementorBase</methodName>
		public ChoiceControlCreationImplementorBase(TypeInfo.TypeInfo t, params object[] CaptionTipValueTuples)
			: this(t) {
			// The array is read as a flat run of groups, each an optional Bitmap, a caption Key,
			// an optional tip Key and then the value. For example (bmp, capA, tipA, 1, capB, 2)
			// yields two choices, the first with icon and tip and the second with neither.
			int iValuesToGo = CaptionTipValueTuples.Length;
			int iValueCurInIdx = 0;
			Type nativeType = null;
			// Only enum type infos convert values; for every other type the value is stored
			// exactly as passed.
			if (t is EnumTypeInfo)
				nativeType = t.GenericMinimalNativeType();
			while (iValueCurInIdx < iValuesToGo) {
				System.Drawing.Bitmap icon = null;
				if (CaptionTipValueTuples[iValueCurInIdx] is System.Drawing.Bitmap)
					icon = (System.Drawing.Bitmap)CaptionTipValueTuples[iValueCurInIdx++];

				// A group missing its caption throws an invalid cast here, and an array that ends
				// straight after a caption or tip throws an index error when the next element is
				// read.
				Key caption = (Key)CaptionTipValueTuples[iValueCurInIdx++]; //Caption
				Key tip = null; // This is an optional parameter.
				// A value that is itself a Key would be taken as the tip, so the following element
				// would then be read as the value.
				if (CaptionTipValueTuples[iValueCurInIdx] is Key)
					tip = (Key)CaptionTipValueTuples[iValueCurInIdx++];  //Comment
				object value = CaptionTipValueTuples[iValueCurInIdx++];
				// If we are given an EnumValue that doesn't belong to this Enum, then this will fail,
				// but we can't check for that, as bad values may be legit.
				if (nativeType != null)
					// Remember, object may be downcast from int, which doesn't work, need to go first to
					// the minimal type specified by the TypeInfo
					AddChoice(icon, caption, tip, t.GenericAsNativeType(value, nativeType));
				else
					AddChoice(icon, caption, tip, value);
			}
		}
		/// <summary>
		/// This is a constructor for use with boolean values, but can also be used with an enum - but
		/// it is easier to use the constructor that takes a list of captions and tips and then infers
		/// the "value to use" from the position in the list.
		/// </summary>
		/// <param name="t">The <see cref="TypeInfo"/> for the property that the <see cref="ChoiceBoxProperties"/> will be attached to </param>
		public ChoiceControlCreationImplementorBase(TypeInfo.TypeInfo t, params Key[] Captions)
			: this(t) {
			// For booleans only the first two captions are used, index 0 for false and index 1 for
			// true, and fewer than two captions throws.
			if (t is BoolTypeInfo) {
				// Standard order, make False first, then "True".
				AddChoice(Captions[0],null,false);
				AddChoice(Captions[1],null,true);
			} else {
				// See above comment on nativeType.
				Type nativeType = t.GenericMinimalNativeType();
				// The position in the array becomes the value, so {capA, null, capC} yields values
				// 0 and 2, and value 1 has no choice.
				for (int i = 0; i < Captions.Length; i++) {
					// The constructor can be used to emulate adding choices to an Enum/Legend, but can include
					// empty choices (this saves having to create multiple constructors). Therefore we will ignore
					// null captions
					if (Captions[i] != null)
						AddChoice(Captions[i], null, t.GenericAsNativeType(i, nativeType));
				}
			}
		}
		/// <summary>
		/// Base constructor for use by all other constructors
		/// </summary>
		/// <methodName>ChoiceControlCreationImplementorBase</methodName>
		public ChoiceControlCreationImplementorBase(TypeInfo.TypeInfo t) {
			// The type info is passed as the key comparer, so whether two values count as the same
			// choice is decided by the type info rather than by plain object equality.
			ValueToCaptionAndTip =  new Dictionary<object, Tuple<Key, Key, System.Drawing.Bitmap>>(t);
		}
		#endregion
		/// <summary>
		/// Adds a choice to the <see cref="ValueToCaptionAndTip"/> mapping.
		/// </summary>
		/// <param name="caption">The caption of the choice as used in <see cref="ValueToTranslatedString"/></param>
		/// <param name="tip">The tip for the choice as used in <see cref="ValueToTip"/></param>
		/// <param name="choiceValue">The value of the choice as input to <see cref="ValueToTranslatedString"/>, <see cref="ValueToTip"/>
		/// and <see cref="ValueToBitmap"/></param>
		/// <param name="choiceDisabler">The Disabler that represents whether this option is currently selectable or not</param>
		/// <methodName>AddChoice</methodName>
		public void AddChoice(Key caption, Key tip, object choiceValue, IDisablerProperties choiceDisabler) {
			// For now we just ignore the disabler!
			AddChoice(caption, tip, choiceValue);
		}
		/// <summary>
		/// Adds a choice with no icon.
		/// </summary>
		public void AddChoice(Key caption, Key tip, object choiceValue) {
			AddChoice(null, caption, tip, choiceValue);
		}

		/// <summary>
		/// Values must be an object array of at least the same length as Labels, or the cast or the
		/// indexing throws.
		/// </summary>
		public void AddChoices(EnumValueTextRepresentations choices) {
			for (int i2 = 0; i2 < choices.Labels.Length; i2++)
				AddChoice(choices.Labels[i2], null, choices.Values[i2]);
		}
		public void AddChoice(System.Drawing.Bitmap icon, Key caption, Key tip, object choiceValue) {
			// Dictionary.Add throws on a value that is already present, so each value can be added
			// only once.
			ValueToCaptionAndTip.Add(choiceValue, Tuple.Create(caption, tip, icon));
		}
		/// <summary>
		/// Returns null for a null or unknown value; otherwise the caption is translated and its
		/// mnemonic markers are removed.
		/// </summary>
		public string ValueToTranslatedString(object choiceValue) {
			Tuple<Key, Key, System.Drawing.Bitmap> t;
			if (choiceValue == null || !ValueToCaptionAndTip.TryGetValue(choiceValue, out t))
				return null;
			else
				return Helper.RemoveMnemonics(t.Item1.Translate());
		}

		/// <summary>
		/// Returns null when the value is null, is unknown, or has no tip.
		/// </summary>
		public Key ValueToTip(object choiceValue) {
			Tuple<Key, Key, System.Drawing.Bitmap> t;
			if (choiceValue == null || !ValueToCaptionAndTip.TryGetValue(choiceValue, out t) || t.Item2 == null)
				return null;
			else
				return t.Item2;
		}
		/// <summary>
		/// Returns null when the value is null, is unknown, or has no icon.
		/// </summary>
		public System.Drawing.Bitmap ValueToBitmap(object choiceValue) {
			Tuple<Key, Key, System.Drawing.Bitmap> t;
			if (choiceValue == null || !ValueToCaptionAndTip.TryGetValue(choiceValue, out t) || t.Item3 == null)
				return null;
			else
				return t.Item3;
		}
	}
}
