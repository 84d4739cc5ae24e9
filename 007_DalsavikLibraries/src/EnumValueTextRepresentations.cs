/*
 * Maps values to translatable labels and tips, and formats a value by finding its label. Values,
 * Labels and Tips are parallel arrays indexed alike; the enum constructor fills them from an
 * enum's names and values, and NewForBool from false and true. Format relies on GetLabel's search.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;


using Dalsavik.Libraries.Translation;
using System.Collections;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries {
	public class EnumValueTextRepresentations : TypeFormatter, FormatterProperties {
		/// <summary>
		/// Display options, passed (as uint) where the column count goes: KeepComboItemEnabledSame is a one-column list
		/// whose combo items keep their enabled state.
		/// </summary>
		[Flags]
		public enum Options : uint {
			KeepComboItemEnabledSame = 1
		}
		public EnumValueTextRepresentations(Key[] labels, Key[] tips, object[] values, uint columns = 1, TypeInfo.TypeInfo valueTypeInfo = null) {
			// Lengths are not checked, but GetLabel reads Labels at the index it matched in
			// Values, so Labels must be at least as long as Values.
			Values = values;
			Tips = tips;
			Labels = labels;
			Columns = columns;
			ValueTypeInfo = valueTypeInfo;
		}
		public EnumValueTextRepresentations(EnumTypeInfo enumTypeInfo, ContextReference context, uint columns = 1)
			: this(enumTypeInfo.NamesAndValues.Select(kp => new SimpleKey(context, kp.Key)).ToArray<Key>(), enumTypeInfo.NamesAndValues.Select(kp => new SimpleKey(context, kp.Key)).ToArray<Key>(), enumTypeInfo.NamesAndValues.Select(kp => kp.Value).ToArray(), columns, null) {
			ValueTypeInfo = enumTypeInfo;
		}
		public static EnumValueTextRepresentations NewForBool(Key falseLabel, Key falseTip, Key trueLabel, Key trueTip) {
			return new EnumValueTextRepresentations(new Key[] { falseLabel, trueLabel }, new Key[] { falseTip, trueTip }, new object[] { false, true });
		}
		public readonly object[] Values;

		public readonly Key[] Labels;
		public readonly Key[] Tips;
		public readonly uint Columns;

		public readonly TypeInfo.TypeInfo ValueTypeInfo;

		#region implemented abstract members
		public SizingInformation SizingInformation {
			get {
				// Only the translated labels are measured, not the tips.
				return new SizingInformation(Labels.Select(l => l.Translate()));
			}
		}
		public StringAlignment PreferredAlignment {
			get {
				return StringAlignment.Near;
			}
		}
		public event Libraries.DataFlow.Notification FormattingChanged;
		#endregion

		public Key GetLabel(object value, IEqualityComparer<object> comparer = null) {
			if (comparer == null)
				comparer = ValueTypeInfo ?? (IEqualityComparer<object>)EqualityComparer<object>.Default;
			// Searching from the end means a duplicate value yields its last label: with Values
			// {1, 2, 1}, value 1 returns Labels[2].
			for (int i = Values.Length; --i >= 0; ) {
				if (comparer.Equals(Values[i], value))
					return Labels[i];
			}
			// Format turns a missing label into an empty string.
			return null;
		}
		public TypeInfo.TypeInfo GetTypeInfo() {
			return ValueTypeInfo;
		}
		public string Format(object val) {
			return GetLabel(val)?.Translate() ?? "";
		}
	}
}
