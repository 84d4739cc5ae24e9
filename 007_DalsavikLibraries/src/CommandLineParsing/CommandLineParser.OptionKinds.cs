using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.CommandLineParsing {
	/// <summary>
	/// An Option that takes a value.
	/// </summary>
	public abstract class ValueOption : Option {

		/// <summary>
		/// Construct an instance with all properties specified.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="result">The storage to place results in</param>
		protected internal ValueOption(string name, string usage_desc, OptionResult result)
			: base(name, usage_desc, result) {
		}
		public ValueOption(string name, string usage_desc, bool required, System.Type valtype)
			: base(name, usage_desc, required, valtype) {
		}

		public override void DoRecognize(string[] args, ref int position, bool act_on) {
			string arg = args[position];
			if (arg.Length == 0)
				return;
			int valueposition;
			// With a leading slash either '=' or ':' separates the name from the value, and a bare
			// "/name" is accepted, its value then being the next argument. Without a slash only
			// "name=value" matches, so a plain word with no '=' is never taken as this option.
			if (arg[0] == '/') {
				// Starts with a slash, strip it
				arg = arg.Substring(1);
				// First time, position of split is end of the option name, look for one of '=' or ':' as the separator.
				valueposition = arg.IndexOfAny(new char[] { '=', ':' });
				// If no separator, the whole thing is the option name
				if (valueposition == -1)
					valueposition = arg.Length;
			}
			else
				// Not starting with a slash, search for '=' to separate o=v
				valueposition = arg.IndexOf('=');
			if (valueposition < 0)
				return;
			if (!Matches(arg.Substring(0, valueposition)))
				return;
			// We have a winner.
			position++;
			// String value follows in same arg
			if (++valueposition < arg.Length) {
				if (act_on)
					SetStringValue(arg.Substring(valueposition));
			}
			else { // String value follows in next arg
				// Position is always advanced by two here, even when act_on is false, so a probing
				// pass counts the following argument too. The missing-value check is only made
				// when acting.
				position++;
				if (act_on) {
					if (position > args.Length)
						throw new Exception(KB.K("Missing value"));
					SetStringValue(args[position - 1]);
				}
			}
		}
		/// <summary>
		/// In a name/value collection the value is always taken from the entry's own value, so the
		/// key has to be the bare option name, with or without one leading slash.
		/// </summary>
		public override void DoRecognize(NameValueCollection args, ref int position, bool act_on) {
			string arg = args.Keys[position];
			if (arg.Length == 0)
				return;
			if (arg[0] == '/')
				// Starts with a slash, strip it
				arg = arg.Substring(1);
			if (!Matches(arg))
				return;
			if (act_on)
				SetStringValue(args[position]);
			position++;
		}

		public override string OptionName {
			get {
				return GeneralKeyBuilder.I("/") + base.OptionName + GeneralKeyBuilder.I(":");
			}
		}

		/// <summary>
		/// This pattern is not anchored at the end, so "a=b" anywhere in a string, or a slash name
		/// followed by '=' or ':', makes the text look like a value option and keeps it away from
		/// the positional options.
		/// </summary>
		static readonly Regex Pattern = new Regex(GeneralKeyBuilder.I(@"(\w+=)|(/\w+[=:]).*"));
		internal static bool SmellsLike(string s) {
			return Pattern.IsMatch(s);
		}
		/// <summary>
		/// Any key that has a non-null value counts as a value option here, so only entries whose
		/// value is null can become positional values.
		/// </summary>
		internal static bool SmellsLike(string k, string v) {
			return k != null && v != null;
		}
	}

	/// <summary>
	/// A ValueOption whose value is produced by arbitrary arbitrary code.
	/// </summary>
	public class CallbackValueOption : ValueOption {
		/// <summary>
		/// The callback receives null when SetStringValue is called with no arguments; otherwise it
		/// gets only the first string.
		/// </summary>
		public delegate void Callback(string s);
		Callback ToCall;
		public CallbackValueOption(string name, string usage_desc, Callback callback)
			: base(name, usage_desc, false, typeof(object)) {
			ToCall = callback;
		}
		public override void SetStringValue(params string[] s) {
			base.SetStringValue(s);
			if (s.Length == 0)
				ToCall(null);
			else
				ToCall(s[0]);
		}
	}

	/// <summary>
	/// Define an option whose value is a string
	/// </summary>
	public class StringValueOption : ValueOption {
		/// <summary>
		/// Construct an instance with all the control properties specified by <paramref name="other"/>.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="other">An object with all the other control properties specified.</param>
		public StringValueOption([Invariant]string name, string usage_desc, StringValueOption other)
			: base(name, usage_desc, other.Result) {
		}
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		public StringValueOption([Invariant]string name, string usage_desc)
			: this(name, usage_desc, false) {
		}
		public StringValueOption([Invariant]string name, string usage_desc, bool required)
			: base(name, usage_desc, required, typeof(string)) {
		}
		public override void SetStringValue(params string[] val) {
			base.SetStringValue(val);
			if (val.Length == 0)
				Value = null;
			else
				Value = val[0];
		}
		/// <summary>
		/// Get/set the current string value.
		/// </summary>
		public string Value {
			get {
				return (string/*CANBENULL*/)Result.Value;
			}
			set {
				Result.Value = value;
			}
		}
	}
	/// <summary>
	/// Define an option whose value is a string taken from a designated set.
	/// </summary>
	public class KeywordValueOption : ValueOption {
		/// <summary>
		/// SetStringValue and OptionUsage both read Keywords without a null check.
		/// </summary>
		public readonly string[] Keywords; // not publicly settable - NEVER TURN THIS TO null.
		/// <summary>
		/// Construct an instance described by the specified name,usage description, and keywords.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="other">An object with all the other control properties specified.</param>
		/// <param name="keystrings">An enumeration of strings that may be the option values.</param>
		public KeywordValueOption([Invariant]string name, string usage_desc, KeywordValueOption other, params string[] keystrings)
			: base(name, usage_desc, other.Result) {
			Keywords = keystrings;
		}
		/// <summary>
		/// Construct an instance described by the specified name,usage description, and keywords.
		/// </summary>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="keystrings">An enumeration of strings that may be the option values.</param>
		public KeywordValueOption([Invariant]string name, string usage_desc, params string[] keystrings)
			: this(name, usage_desc, false, keystrings) {
		}
		/// <summary>
		/// Construct an instance described by the specified name,usage description, and keywords.
		/// </summary>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="required">Whether the option is required, in which case it must be present in the command line.</param>
		/// <param name="keystrings">An enumeration of strings that may be the option values.</param>
		public KeywordValueOption([Invariant]string name, string usage_desc, bool required, params string[] keystrings)
			: base(name, usage_desc, required, typeof(int)) {
			Keywords = keystrings;
		}
		public override void SetStringValue(params string[] val) {
			base.SetStringValue(val);
			if (val.Length == 0 || val[0] == null)
				throw new Exception(KB.K("Invalid null Keyword value."));
			// The search runs from the last keyword down, so when several keywords match, the
			// highest index wins. The stored value is that index, not the text; for keywords "on",
			// "off" the input "off" stores 1.
			for (int i = Keywords.Length - 1; i >= 0; --i)
				if (Strings.Match(val[0], Keywords[i])) {
					Value = i;
					return;
				}
			// No keyword matched, so the value is rejected. The stored value is left unchanged.
			throw new Exception(KB.K("Invalid Keyword value '{0}'"), val[0]);
		}
		public int Value {
			get {
				// The cast throws if the value is read before it has been set, unless the base
				// result gives an int default.
				return (int)Result.Value;
			}
			set {
				Result.Value = value;
			}
		}

		public override string OptionUsage {
			get {
				StringBuilder sb = new StringBuilder();
				sb.Append(base.OptionUsage);
				sb.Append(Environment.NewLine);
				sb.Append(@"    ");
				sb.Append(KB.K("Valid values are:").Translate());
				for (int i = 0; i < Keywords.Length; i++) {
					sb.Append(Environment.NewLine);
					sb.Append(@"      ");
					sb.Append(Keywords[i]);
				}
				return sb.ToString();
			}
		}
	}
	/// <summary>
	/// Define an option whose value is an integer.
	/// </summary>
	public class NumberValueOption : ValueOption {
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="other">An object with all the other control properties specified.</param>
		public NumberValueOption([Invariant]string name, string usage_desc, NumberValueOption other)
			: base(name, usage_desc, other.Result) {
		}
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		public NumberValueOption([Invariant]string name, string usage_desc)
			: this(name, usage_desc, false) {
		}
		public NumberValueOption([Invariant]string name, string usage_desc, bool required)
			: base(name, usage_desc, required, typeof(long)) {
		}
		public override void SetStringValue(params string[] vl) {
			base.SetStringValue(vl);
			if (vl.Length == 0 || vl[0] == null) {
				throw new Exception(KB.K("Illegal null integral value"));
			}
			else {
				long val;
				string v = vl[0];
				try {
					// long.Parse uses the current culture and accepts leading and trailing
					// whitespace and a sign. Format and overflow failures are rethrown with the
					// offending text, for example "99999999999999999999" gives the out-of-range
					// message.
					val = long.Parse(v);
				}
				catch (System.FormatException c) {
					throw new Exception(c, KB.K("Illegal integral value '{0}'"), v);
				}
				catch (System.OverflowException c) {
					throw new Exception(c, KB.K("Integral value out of range '{0}'"), v);
				}
				Value = val;
			}
		}
		public long Value {
			get {
				return (long)Result.Value;
			}
			set {
				Result.Value = value;
			}
		}
	}

	/// <summary>
	/// An Option that can take multiple values if specified multiple times.
	/// </summary>
	public abstract class ListValueOption : Option {
		/// <summary>
		/// Construct an instance with all properties specified.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="result">The storage to place results in</param>
		protected internal ListValueOption([Invariant]string name, string usage_desc, OptionResult result)
			: base(name, usage_desc, result) {
		}

		/// <summary>
		/// Construct an instance with all properties specified.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="valtype">The type of elements of the list variable.</param>
		protected internal ListValueOption([Invariant]string name, string usage_desc, System.Type valtype)
			: base(name, usage_desc, false, typeof(ArrayList)) {
			// ElementType has to be set before any value is added, since AddValue checks each item
			// against it.
			ElementType = valtype;
			Reset();
		}

		public override void Reset() {
			Result.Value = new ArrayList();
			MarkAsDefault();
		}
		/// <summary>
		/// Define what the string value appends to the list of string values.
		/// </summary>
		/// <param name="s">The string.</param>
		protected abstract void AddStringValue(string s);

		public override void DoRecognize(string[] args, ref int position, bool act_on) {
			string arg = args[position];
			if (arg.Length == 0)
				return;
			int valueposition;
			if (arg[0] == '/') {
				// Starts with a slash, strip it
				arg = arg.Substring(1);
				// First time, position of split is end of the option name, look for one of '=' or ':' as the separator.
				valueposition = arg.IndexOfAny(new char[] { '=', ':' });
			}
			else
				// Not starting with a slash, search for '=' to separate o=v
				valueposition = arg.IndexOf('=');
			// Unlike ValueOption, a slash option with no separator is not accepted, so list
			// options always need "/name=value", "/name:value" or "name=value", with the value
			// possibly in the next argument.
			if (valueposition < 0)
				// No separator, so this is not a value for us
				return;
			if (!Matches(arg.Substring(0, valueposition)))
				return;
			// We have a winner.
			position++;
			// String value follows in same arg
			if (++valueposition < arg.Length) {
				if (act_on)
					AddStringValue(arg.Substring(valueposition));
			}
			else { // String value follows in next arg
				position++;
				if (act_on) {
					if (position > args.Length)
						throw new Exception(KB.K("Missing value"));
					AddStringValue(args[position - 1]);
				}
			}
		}
		public override void DoRecognize(NameValueCollection args, ref int position, bool act_on) {
			string arg = args.Keys[position];
			if (arg.Length == 0)
				return;
			if (arg[0] == '/')
				// Starts with a slash, strip it
				arg = arg.Substring(1);
			if (!Matches(arg))
				return;
			if (act_on)
				AddStringValue(args[position]);
			position++;
		}
		/// <summary>
		/// Add a value to the list of values.
		/// </summary>
		/// <param name="v">An object of the option's value type to append to the list.</param>
		protected void AddValue(object v) {
			// Every element is type-checked. NumberListValueOption adds boxed longs, so a string
			// value there would fail this test.
			if (!ElementType.IsInstanceOfType(v))
				throw new Exception(KB.K("Wrong type for option value, was {0}, should be {1}"), v.GetType(), ElementType);
			((ArrayList)Result.Value).Add(v);
		}

		public override string OptionName {
			get {
				return Strings.IFormat("/{0}:", base.OptionName);
			}
		}
		System.Type ElementType;
	}
	/// <summary>
	/// Define an option whose values are are strings. May be repeated on the command line and the value list
	/// will contain all the repeated values.
	/// </summary>
	public class StringListValueOption : ListValueOption {
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="other">An object with all the other control properties specified.</param>
		public StringListValueOption([Invariant]string name, string usage_desc, StringListValueOption other)
			: base(name, usage_desc, other.Result) {
		}
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		public StringListValueOption([Invariant]string name, string usage_desc)
			: base(name, usage_desc, typeof(string)) {
		}
		protected override void AddStringValue(string val) {
			AddValue(val);
		}
		/// <summary>
		/// Get/set the current (list of) string values; if settting, replaces the entire current option string value list.
		/// </summary>
		public string[] Value {
			get {
				var al = (ArrayList)Result.Value;
				return (string[])al.ToArray(typeof(string));
			}
			// The setter replaces the contents of the existing list rather than the list object,
			// so anything holding the ArrayList from Result sees the new values.
			set {
				var al = (ArrayList)Result.Value;
				al.Clear();
				al.AddRange(value);
			}
		}
		/// <summary>
		/// Unlike AddStringValue, this replaces the entire list rather than appending, and it does
		/// not call the base SetStringValue.
		/// </summary>
		public override void SetStringValue(params string[] s) {
			if (s.Length == 0)
				Value = new string[0];
			else
				Value = s;
		}
	}
	/// <summary>
	/// Define an option whose values are integers. May be repeated on the command line and the value list
	/// will contain all the repeated values.
	/// </summary>
	public class NumberListValueOption : ListValueOption {
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="other">An object with all the other control properties specified.</param>
		public NumberListValueOption([Invariant]string name, string usage_desc, NumberListValueOption other)
			: base(name, usage_desc, other.Result) {
		}
		/// <summary>
		/// Construct an instance described by the specified name and usage description.
		/// </summary>
		/// <param name="name">The option name, as the user will type it, or null for unnamed options.</param>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		public NumberListValueOption([Invariant]string name, string usage_desc)
			: base(name, usage_desc, typeof(long)) {
		}
		private long ParseValue(string val) {
			try {
				return long.Parse(val);
			}
			catch (System.FormatException c) {
				throw new Exception(c, KB.K("Illegal integral value '{0}'"), val);
			}
			catch (System.OverflowException c) {
				throw new Exception(c, KB.K("Integral value out of range '{0}'"), val);
			}
		}
		protected override void AddStringValue(string val) {
			AddValue(ParseValue(val));
		}
		/// <summary>
		/// Get/set the current (list of) integral values; if settting, replaces the entire current option string value list.
		/// </summary>
		public long[] Value {
			get {
				var al = (ArrayList)Result.Value;
				return (long[])al.ToArray(typeof(long));
			}
			set {
				var al = (ArrayList)Result.Value;
				al.Clear();
				al.AddRange(value);
			}
		}
		/// <summary>
		/// Every string is parsed before the list is replaced, so a bad element throws and the
		/// previous list stays intact.
		/// </summary>
		public override void SetStringValue(params string[] s) {
			if (s.Length == 0)
				Value = new long[0];
			else {
				long[] tmp = new long[s.Length];
				for (int i = 0; i < s.Length; ++i)
					tmp[i] = ParseValue(s[i]);
				Value = tmp;
			}
		}
	}

	/// <summary>
	/// An option which can only appear as a positional option and ignores any values of form key=value
	/// or /key=value if it doesn't apply to the particular instance.
	/// </summary>
	public class PlainOption : Option {
		public PlainOption(string usage_desc, PlainOption result)
			: base(null, usage_desc, result.Result) {
		}
		public PlainOption(string usage_desc)
			: this(usage_desc, false) {
		}
		/// <summary>
		/// Construct an instance described by the specified usage description.
		/// </summary>
		/// <param name="usage_desc">A brief description of what the option means.</param>
		/// <param name="required">Whether the option is required, in which case it must be present in the command line.</param>
		public PlainOption(string usage_desc, bool required)
			: base(null, usage_desc, required, typeof(string)) {
		}
		public override void DoRecognize(string[] args, ref int position, bool act_on) {
			// An unnamed arg is eligible for our pattern if it isn't eligible for any other; determined by what else is in our Optable
			string val = args[position];
			// A positional argument is taken only if it looks like neither a boolean option nor a
			// value option. So "x=y" can never be a plain value, even when no named option called
			// x exists.
			if (!SmellsLike(val))
				return;
			if (act_on)
				Value = val;
			position++;
		}
		public override void DoRecognize(NameValueCollection args, ref int position, bool act_on) {
			string val = args.Keys[position];
			// From a name/value collection, the key itself is the positional value, and it is
			// accepted only when its value is null.
			if (!SmellsLike(val, args[position]))
				return;
			if (act_on)
				Value = val;
			position++;
		}

		public override string OptionName {
			[return: Invariant]
			get {
				return @"string";
			}
		}
		/// <summary>
		/// Get/set the current string value of this option.
		/// </summary>
		public string Value {
			get {
				return (string/*CANBENULL*/)Result.Value;
			}
			set {
				Result.Value = value;
			}
		}

		/// <summary>
		/// Retruns true if the specified string could possibly refer to a plain option, based purely on its syntax.
		/// </summary>
		/// <param name="s">The string to analysze.</param>
		/// <returns>True if the string could refer to a plain option by virtue of not appearing to be either
		/// a BooleanOption or a ValueOption.</returns>
		internal static bool SmellsLike(string s) {
			return !BooleanOption.SmellsLike(s) && !ValueOption.SmellsLike(s);
		}
		internal static bool SmellsLike(string k, string v) {
			return !BooleanOption.SmellsLike(k, v) && !ValueOption.SmellsLike(k, v);
		}
		public override void SetStringValue(params string[] sl) {
			base.SetStringValue(sl);
			if (sl.Length == 0 || sl[0] == null)
				Value = null;
			else
				Value = sl[0];
		}
	}
	/// <summary>
	/// An option which can only appear as a positional option and ignores any values of form key=value
	/// or /key=value if it doesn't apply to the particular instance.
	/// </summary>
	public class PlainListOption : Option {
		public PlainListOption(string usage_desc, PlainListOption result)
			: base(null, usage_desc, result.Result) {
		}

		public PlainListOption(string usage_desc)
			: base(null, usage_desc, false, typeof(ArrayList)) {
			Reset();
		}

		public override void Reset() {
			Result.Value = new ArrayList();
			MarkAsDefault();
		}
		public override void DoRecognize(string[] args, ref int position, bool act_on) {
			// An unnamed arg is eligible for our pattern if it isn't eligible for any other; determined by what else is in our Optable
			string val = args[position];
			// Each accepted argument is appended, so one list option takes every remaining plain
			// argument that reaches it, and positional options after it in the table get none.
			if (!PlainOption.SmellsLike(val))
				return;
			if (act_on)
				AddValue(val);
			position++;
		}
		public override void DoRecognize(NameValueCollection args, ref int position, bool act_on) {
			if (!PlainOption.SmellsLike(args.Keys[position], args[position]))
				return;
			if (act_on)
				AddValue(args.Keys[position]);
			position++;
		}
		protected void AddValue(string v) {
			((ArrayList)Result.Value).Add(v);
		}
		public override string OptionName {
			[return: Invariant]
			get {
				return @"string";
			}
		}
		/// <summary>
		/// Get/set the current (list of) string values; if settting, replaces the entire current option string value list.
		/// </summary>
		public string[] Value {
			get {
				var al = (ArrayList)Result.Value;
				return (string[])al.ToArray(typeof(string));
			}
			set {
				var al = (ArrayList)Result.Value;
				al.Clear();
				al.AddRange(value);
			}
		}

		public override void SetStringValue(params string[] s) {
			if (s.Length == 0)
				Value = new string[0];
			else
				Value = s;
		}
	}

	/// <summary>
	/// A list of options. Most programs have one of these into which they collect all their Option objects.
	/// In addition to the list operation, various Optable-specific operations are defined.
	/// </summary>
	public class Optable : List<Option> {
		int FirstPositional;
		string[] Verbs;
		Optable[] Options;
		Option.OptionResult Verb;
		/// <summary>
		/// Overridden Add method which ensures positional options are added (in order) after non-positional ones.
		/// </summary>
		/// <param name="op">The Option object to add to the list.</param>
		public new void Add(Option op) {
			// Add keeps every named option ahead of the positional ones: each insert goes at
			// FirstPositional and bumps it, so named options stay in the order added and
			// AddPositional entries stay at the end. Parse and Help both rely on indexes below
			// FirstPositional being named and the rest positional.
			Insert(FirstPositional++, op);
		}
		/// <summary>
		/// Just add an option to the end of the list (used by positional options like PlainOption).
		/// </summary>
		/// <param name="op">The Option object to add to the list.</param>
		public void AddPositional(Option op) {
			base.Add(op);
		}
		/// <summary>
		/// Define the command language "verbs". These cause further non-positional options to be interpreted and recognized
		/// in the context of a specific verb.
		/// </summary>
		/// <param name="required">True if a verb must be provided to match the command line.</param>
		/// <param name="defs">Pairs of verbs and the Optables they select.</param>
		public void DefineVerbs(bool required, params KeyValuePair<string, Optable>[] defs) {
			DefineVerbs(required, (IEnumerable<KeyValuePair<string, Optable>>)defs);
		}
		/// <summary>
		/// Define the command language "verbs". These cause further non-positional options to be interpreted and recognized
		/// in the context of a specific verb.
		/// </summary>
		/// <param name="required">True if a verb must be provided to match the command line.</param>
		/// <param name="defs">Pairs of verbs and the Optables they select.</param>
		public void DefineVerbs(bool required, IEnumerable<KeyValuePair<string, Optable>> defs) {
			// Verb indexes in Verbs and Options line up, and the verb result stores the index as
			// an int. A null Optable is allowed for a verb with no options, and the code checks
			// for it before use.
			Verbs = defs.Select(kvp => kvp.Key).ToArray();
			Options = defs.Select(kvp => kvp.Value).ToArray();
			Verb = new Option.OptionResult(required, typeof(int));
		}
		public bool VerbHasValue {
			get {
				return Verb.HasValue;
			}
		}
		public virtual void MarkVerbAsDefault() {
			Verb.ExplicitlySet = false;
		}
		public int VerbValue {
			get {
				return (int)Verb.Value;
			}
			set {
				Verb.Value = value;
			}
		}
		/// <summary>
		/// Clear out the optable - like a new Optable except for table references
		/// </summary>
		public void Clear() {
			base.Clear();
			FirstPositional = 0;
			// Clearing sets the verb result to null, so VerbHasValue, VerbValue and
			// MarkVerbAsDefault will fail until DefineVerbs is called again.
			Verb = null;
			Verbs = null;
			Options = null;
		}
		/// <summary>
		/// Parse a list of strings using ourselves (and possibly the selected verb's Optable) to perform the recognize function on each.
		/// </summary>
		/// <param name="strings">The List of strings to parse.</param>
		public void Parse(params string[] strings) {
			ArrayList rest = new ArrayList();
			Optable verb = null;
			// A verb already set before parsing, for example by an earlier Parse call, still
			// selects its option table even when this argument list has no verb.
			if (Verb != null && Verb.HasValue)
				verb = Options[VerbValue];
			// Handle verb in a totally special way, and avoid reexamining arg[0] to see if it is verb
			if (strings.Length == 0 && Verbs != null && Verb.Required)
				throw new Exception(KB.K("Arguments must begin with a valid verb"));
			int strpos = 0;
			while (strpos < strings.Length) {
				// Only the very first argument is tried as a verb. A non-matching first argument
				// that looks like a plain word is reported as an unknown verb rather than falling
				// through to positional options, so a command with verbs cannot take a leading
				// positional value.
				if (strpos == 0 && Verbs != null) {
					// Verb recognition because the first arg might be it.
					string arg = strings[0];
					int pos;
					// First, our verbs
					for (pos = Verbs.Length - 1; pos >= 0; --pos)
						if (Strings.Match(arg, Verbs[pos]))
							break;
					if (pos >= 0) {
						Verb.Value = pos;
						verb = Options[pos];
						strpos++;
						continue;
					}
					else if (PlainOption.SmellsLike(arg))
						throw new Exception(KB.K("'{0}' is not a recognized verb"), strings[strpos]);
					else if (Verb.Required)
						throw new Exception(KB.K("Arguments must begin with a valid verb"));
				}
				// See if this is us
				int i;
				// Named options are tried first with act_on true; a match advances strpos past the
				// option and its value, which ends this pass of the loop. Each successful
				// Recognize must move strpos forward, or the while loop would spin on the same
				// argument.
				for (i = 0; i < FirstPositional; ++i)
					if (this[i].Recognize(strings, ref strpos, true))
						break;
				// If we didn't recognize it at all (i.e. it wasn't us), try the verb's options if applicable
				if (i >= FirstPositional) {
					// Now ask the positional options if this is them, but not for an acting recognize yet
					int newp = strpos;
					// This pass uses a copy of the position and act_on false, so positional
					// options only measure how many arguments they would take. Those arguments are
					// moved to the rest list unchanged and assigned later, after every named
					// option has been applied.
					for (; i < Count; ++i)
						if (this[i].Recognize(strings, ref newp, false))
							break;
					if (i < Count)
						// We have an option for this one... ignore it.
						while (newp > strpos)
							rest.Add(strings[strpos++]);
					else {
						// The selected verb's named options are tried only after the command-level
						// ones fail, so a command-level option wins when both tables define the
						// same name.
						if (verb != null) {
							// First, non-positional option of selected verb
							for (i = 0; i < verb.FirstPositional; ++i)
								if (verb[i].Recognize(strings, ref strpos, true))
									break;
							if (i < verb.FirstPositional)
								continue;
							for (; i < verb.Count; ++i)
								if (verb[i].Recognize(strings, ref newp, false))
									break;
							if (i < verb.Count) {
								// We have an option for this one... ignore it.
								while (newp > strpos)
									rest.Add(strings[strpos++]);
								continue;
							}
						}
						// Before reporting an unknown option, every other verb's table is probed
						// without acting, so the message can say the option belongs to another
						// verb. newp may be advanced by this probe but it is not used afterwards,
						// because this path always throws.
						if (Verbs != null && Verb.HasValue) {
							// Maybe its an option for another verb; that'd be better than just
							// "option not defined"
							for (i = Options.Length - 1; i >= 0; --i) {
								Optable vb = Options[i];
								if (i != VerbValue && vb != null) {
									int j;
									for (j = vb.Count - 1; j >= 0; --j)
										if (vb[j].Recognize(strings, ref newp, false))
											break;
									if (j >= 0)
										break;
								}
							}
							if (i >= 0)
								throw new Exception(KB.K("'{0}' not allowed with '{1}' verb"), strings[strpos], Verbs[VerbValue]);
						}
						throw new Exception(KB.K("Unknown option: '{0}'"), strings[strpos]);
					}
				}
			}
			// There may be leftovers at the end, now try to place those into unnammed (positional) options.
			strings = (string[])rest.ToArray(typeof(string));
			int index = 0;
			while (index < strings.Length) {
				int i;
				// First, ourselves 
				for (i = FirstPositional; i < Count; ++i)
					if (this[i].Recognize(strings, ref index, true))
						break;
				if (i >= Count && verb != null) {
					for (i = verb.FirstPositional; i < verb.Count; ++i)
						if (verb[i].Recognize(strings, ref index, true))
							break;
				}
			}
		}
		/// <summary>
		/// Parse a NameValueCollection using ourselves (and possibly the selected verb's Optable) to perform the recognize function on each.
		/// </summary>
		/// <param name="args">The NameValueCollection to parse.</param>
		/// <remarks>This special version exists because the command line semantics are sufficiently different
		/// that we can't work with just the args[] list. This may be resolvable using search/replace and/or list &lt;-&gt; array
		/// conversions, trusting enough in overload recognition so as to be able to easily find all the relevant functions.</remarks>
		public void Parse(NameValueCollection args) {
			ArrayList rest = new ArrayList();
			Optable verb = null;
			if (Verb != null && Verb.HasValue)
				verb = Options[VerbValue];
			// Handle verb in a totally special way, and avoid reexamining arg[0] to see if it is verb
			if (args.Count == 0 && Verbs != null && Verb.Required)
				throw new Exception(KB.K("Arguments must begin with a valid verb"));
			int argpos = 0;
			while (argpos < args.Count) {
				// In a name/value collection the verb is only looked for when the first key equals
				// NameValueVerbKey, and its value, not its key, is matched against the verb names.
				if (argpos == 0 && Verbs != null && args.Keys[0] == NameValueVerbKey) {
					// Verb recognition because the first arg might be it.
					string arg = args[0];
					int pos;
					// First, our verbs
					for (pos = Verbs.Length - 1; pos >= 0; --pos)
						if (Strings.Match(arg, Verbs[pos]))
							break;
					if (pos >= 0) {
						Verb.Value = pos;
						verb = Options[pos];
						argpos++;
						continue;
					}
					else if (PlainOption.SmellsLike(arg))
						throw new Exception(KB.K("'{0}' is not a recognized verb"), args[argpos]);
					else if (Verb.Required)
						throw new Exception(KB.K("Arguments must begin with a valid verb"));
				}
				// See if this is us
				int i;
				for (i = 0; i < FirstPositional; ++i)
					if (this[i].Recognize(args, ref argpos, true))
						break;
				// If we didn't recognize it at all (i.e. it wasn't us), try the verb's options if applicable
				if (i >= FirstPositional) {
					// Now ask the positional options if this is them, but not for an acting recognize yet
					int newp = argpos;
					for (; i < Count; ++i)
						if (this[i].Recognize(args, ref newp, false))
							break;
					if (i < Count)
						// We have an option for this one... ignore it.
						while (newp > argpos)
							rest.Add(args.Keys[argpos++]);
					else {
						if (verb != null) {
							// First, non-positional option of selected verb
							for (i = 0; i < verb.FirstPositional; ++i)
								if (verb[i].Recognize(args, ref argpos, true))
									break;
							if (i < verb.FirstPositional)
								continue;
							for (; i < verb.Count; ++i)
								if (verb[i].Recognize(args, ref newp, false))
									break;
							if (i < verb.Count) {
								// We have an option for this one... ignore it.
								while (newp > argpos)
									rest.Add(args.Keys[argpos++]);
								continue;
							}
						}
						if (Verbs != null && Verb.HasValue) {
							// Maybe its an option for another verb; that'd be better than just
							// "option not defined"
							for (i = Options.Length - 1; i >= 0; --i) {
								Optable vb = Options[i];
								if (i != VerbValue && vb != null) {
									int j;
									for (j = vb.Count - 1; j >= 0; --j)
										if (vb[j].Recognize(args, ref newp, false))
											break;
									if (j >= 0)
										break;
								}
							}
							if (i >= 0)
								throw new Exception(KB.K("'{0}' not allowed with '{1}' verb"), args[argpos], Verbs[VerbValue]);
						}
						// GetValues can return several values for one key, so they are joined with
						// commas for the message.
						throw new Exception(KB.K("Unknown option: '{0}' with values '{1}'"), args.GetKey(argpos), string.Join(@",", args.GetValues(argpos)));
					}
				}
			}
			// There may be leftovers at the end, now try to place those into unnammed (positional) options.
			string[] strings = (string[])rest.ToArray(typeof(string));
			int index = 0;
			while (index < strings.Length) {
				int i;
				// First, ourselves 
				for (i = FirstPositional; i < Count; ++i)
					if (this[i].Recognize(strings, ref index, true))
						break;
				if (i >= Count && verb != null) {
					for (i = verb.FirstPositional; i < verb.Count; ++i)
						if (verb[i].Recognize(strings, ref index, true))
							break;
				}
			}
		}
		/// <summary>
		/// Check that all required options are have values specified.
		/// </summary>
		public void CheckRequired() {
			foreach (Option o in this)
				o.CheckRequired();
			// Only the selected verb's table is checked, so required options of other verbs are
			// never enforced.
			if (Verbs != null && Verb.HasValue)
				if (Options[VerbValue] != null) {
					Options[VerbValue].CheckRequired();
				}
		}
		/// <summary>
		/// Mark all the options as having their default values.
		/// </summary>
		public void MarkAsDefaults() {
			foreach (Option o in this)
				o.MarkAsDefault();
			if (Options != null) {
				foreach (Optable o in Options)
					if (o != null)
						o.MarkAsDefaults();
				// This runs only when verbs were defined, because Verb is null otherwise.
				Verb.ExplicitlySet = false;
			}
		}
		/// <summary>
		/// Reset all the conrols, e.g. with their default values.
		/// </summary>
		public void Reset() {
			foreach (Option o in this)
				o.Reset();
			// Reset does not reach into the verb tables, only the command-level options and the
			// verb choice itself.
			if (Verb != null)
				Verb.Reset();
		}
		/// <summary>
		/// Return a help string that describes the options.
		/// </summary>
		public string Help {
			get {
				StringBuilder sb = new StringBuilder();

				Optable verb = null;
				// Collect all the non-positional options and the positional options for the current verb (if any).
				int options = Count - FirstPositional;
				int nonpositional = FirstPositional;
				// Help shows usage for a single verb only when the verb was explicitly set, for
				// example by Parse. A verb value that was only defaulted, or later marked as
				// default, gives the general usage with every verb listed at the end.
				if (Verbs != null && Verb.ExplicitlySet) {
					verb = Options[VerbValue];
					if (verb != null) {
						options += verb.Count - verb.FirstPositional;
						nonpositional += verb.FirstPositional;
					}
					sb.Append(Strings.Format(KB.K("Usage for verb '{0}'"), Verbs[VerbValue]));
					if (Count == 0 && (verb == null || verb.Count == 0))
						sb.Append(KB.K(@": no options").Translate());
				}
				else {
					// Handle the "command" (KeyValue) and unnamed (verb/KeyValue) options.
					sb.Append(KB.K(@"Command usage: command").Translate());
					if (Verbs != null) {
						sb.Append(Verb.Required ? KB.K(@" <verb>").Translate() : KB.K(@" [<verb>]").Translate());
						int verbopts = Count;
						// Find any verb-specific options to report here. Note that conflicting siblings may interfere with this but that's ok.
						for (int j = Options.Length; --j >= 0 && verbopts == 0;)
							if (Options[j] != null)
								verbopts += Options[j].Count;
						if (verbopts > 0)
							sb.Append(KB.K(@" [<option>]*").Translate());
					}
					else if (Count > 0)
						sb.Append(KB.K(@" [<option>]*").Translate());
				}
				// Describe all the command-level options, or those of the chosen verb.
				int kv, ukn;
				kv = ukn = 0;
				if (nonpositional > 0) {
					sb.Append(Environment.NewLine);
					sb.Append(KB.K(@"non-positional options:").Translate());
					// kv and ukn are not reset between the two sections. The positional section
					// picks up where the named section stopped, which is FirstPositional in each
					// table.
					for (; kv < FirstPositional; ++kv) {
						sb.Append(Environment.NewLine);
						sb.Append(@"  ");
						sb.Append(this[kv].OptionUsage);
					}
					if (verb != null)
						for (; ukn < verb.FirstPositional; ++ukn) {
							sb.Append(Environment.NewLine);
							sb.Append(@"  ");
							sb.Append(verb[ukn].OptionUsage);
						}
				}

				if (options > 0) {
					sb.Append(Environment.NewLine);
					sb.Append(KB.K(@"positional options:").Translate());
					for (; kv < Count; ++kv) {
						sb.Append(Environment.NewLine);
						sb.Append(@"  ");
						sb.Append(this[kv].OptionUsage);
					}
					if (verb != null)
						for (; ukn < verb.Count; ++ukn) {
							sb.Append(Environment.NewLine);
							sb.Append(@"  ");
							sb.Append(verb[ukn].OptionUsage);
						}
				}
				// Describe the options, if any, avaible at the verb command line level
				if (Verbs != null && !Verb.ExplicitlySet)
					foreach (int i in Verbs.Select((v, index) => new { v, index }).OrderBy(a => a.v).Select(a => a.index)) {
						sb.Append(Environment.NewLine);
						sb.Append(Environment.NewLine);
						sb.Append(Strings.Format(KB.K("Verb '{0}'"), Verbs[i]));
						if (Options[i] == null || Options[i].Count == 0) {
							sb.Append(Environment.NewLine);
							sb.Append(@"  ");
							sb.Append(KB.K(@"no options").Translate());
						}
						else {
							if (Options[i].FirstPositional > 0) {
								sb.Append(Environment.NewLine);
								sb.Append(@"  ");
								sb.Append(KB.K(@"non-positional options:").Translate());
								sb.Append(@"  ");
							}
							for (int k = 0; k < Options[i].FirstPositional; ++k) {
								sb.Append(Environment.NewLine);
								sb.Append(@"  ");
								sb.Append(Options[i][k].OptionUsage);
							}
							if (Options[i].Count > Options[i].FirstPositional) {
								sb.Append(Environment.NewLine);
								sb.Append(@"  ");
								sb.Append(KB.K(@"positional options:").Translate());
								sb.Append(@"  ");
							}
							for (int k = Options[i].FirstPositional; k < Options[i].Count; ++k) {
								sb.Append(Environment.NewLine);
								sb.Append(@"  ");
								sb.Append(Options[i][k].OptionUsage);
							}

						}
					}
				return sb.ToString();
			}
		}
		public static string NameValueVerbKey = GeneralKeyBuilder.I(@"VerbKey");
	}
}
