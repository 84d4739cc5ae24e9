using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dalsavik.Libraries.CommandLineParsing {
	/// <summary>
	/// Designed for command line parser errors.
	/// </summary>
	public class Exception : Dalsavik.Libraries.Exception {
		/// <summary>
		/// Command Line Specific Exception.
		/// </summary>
		/// <param name="mess">The error message to display.</param>
		public Exception(Dalsavik.Libraries.Translation.Key mess)
			: this(null, mess) {
		}

		/// <summary>
		/// Command Line Specific Exception.
		/// </summary>
		/// <param name="inner">The inner exception that caused the failure.</param>
		/// <param name="mess">The error message to display.</param>
		public Exception(System.Exception inner, Dalsavik.Libraries.Translation.Key mess)
			: base(inner, mess) {
		}

		/// <summary>
		/// Command Line Specific Exception.
		/// </summary>
		/// <param name="mess">The error message to display.</param>
		/// <param name="p">Message Args for the error.</param>
		public Exception(Dalsavik.Libraries.Translation.Key mess, params object[] p)
			: base(mess, p) {
		}

		/// <summary>
		/// Command Line Specific Exception.
		/// </summary>
		/// <param name="inner">The inner exception of the error.</param>
		/// <param name="mess">The error message to display.</param>
		/// <param name="p">The error message arguments.</param>
		public Exception(System.Exception inner, Dalsavik.Libraries.Translation.Key mess, params object[] p)
			: base(inner, mess, p) {
		}
	}

	/// <summary>
	/// The base of a command-line option. Use the methods
	/// <see cref="Option.Recognize(string[], ref int, bool)"/> and <see
	/// cref="Option.Recognize(System.Collections.Specialized.NameValueCollection, ref int, bool)"/> to recognize options.
	/// </summary>
	public abstract class Option {
		#region Data Members
		/// <summary>
		/// The name of the option.
		/// </summary>
		protected string Name;

		/// <summary>
		/// A short description of the usage of the option.
		/// </summary>
		private string UsageDescription;

		/// <summary>
		/// Storage for the option information common to all option types.
		/// </summary>
		protected internal OptionResult Result;
		#endregion Data Members

		#region Factory methods (Recognize) and virtual methods (DoRecognize)
		/// <summary>
		/// Attempt to recognize and set up an option from it's parsed command line string.
		/// </summary>
		/// <param name="args">The unparsed arguments from the command line.</param>
		/// <param name="position">The position in that argument list.</param>
		/// <param name="act_on">Whether to set up the Result if the argument is recognized.</param>
		public abstract void DoRecognize(string[] args, ref int position, bool act_on);

		/// <summary>
		/// Attempt to recognize and set up an option from it's parsed INI file string.
		/// </summary>
		/// <param name="args">The unparsed input from the INI file input.</param>
		/// <param name="position">The position in that input list.</param>
		/// <param name="act_on">Whether to set up the Result if the argument is recognized.</param>
		public abstract void DoRecognize(NameValueCollection args, ref int position, bool act_on);

		/// <summary>
		/// Construct an option sharing an existing result.
		/// </summary>
		/// <param name="name">The name of the option.</param>
		/// <param name="usage_desc">The description.</param>
		/// <param name="result">The OptionResult.</param>
		internal Option(string name, string usage_desc, OptionResult result) {
			Name = name;
			Result = result;
			UsageDescription = usage_desc;
		}

		/// <summary>
		/// Construct an option with its own result.
		/// </summary>
		/// <param name="name">The name of the option.</param>
		/// <param name="usage_desc">The description.</param>
		/// <param name="required">Whether the option is required in order for correct execution of the program.</param>
		/// <param name="valtype">The type of the value.</param>
		public Option(string name, string usage_desc, bool required, Type valtype)
			: this(name, usage_desc, new OptionResult(required, valtype)) {
		}

		/// <summary>
		/// Recognize the option from the command line argument array.
		/// </summary>
		/// <param name="args">List of arguments to try to recognize.</param>
		/// <param name="position">Where to start recognizing, and updated to be the position of the next argument to consider.</param>
		/// <param name="act_on">Whether to store the value of a recognized option.</param>
		/// <returns>If the option was recognized.</returns>
		public bool Recognize(string[] args, ref int position, bool act_on) {
			// A recognized option is shown by position moving forward; DoRecognize reports nothing
			// else.
			try {
				int pos = position;
				DoRecognize(args, ref position, act_on);
				return pos != position;
			}
			catch (Exception e) {
				throw RethrowWithOptionName(e);
			}
		}
		/// <summary>
		/// Recognize the option from the INI file input.
		/// </summary>
		/// <param name="args">List of file parameters to try to recognize.</param>
		/// <param name="position">Where to start recognizing, and updated to be the position of the next parameter to consider.</param>
		/// <param name="act_on">Whether to store the value of a recognized option.</param>
		/// <returns>If the option was recognized.</returns>
		public bool Recognize(NameValueCollection args, ref int position, bool act_on) {
			try {
				int pos = position;
				DoRecognize(args, ref position, act_on);
				return pos != position;
			}
			catch (Exception e) {
				throw RethrowWithOptionName(e);
			}
		}
		/// <summary>
		/// Wrap an exception from recognizing an option in one that names the option.
		/// </summary>
		/// <param name="e">The exception which occurred in an attempt to recognize a command line/INI file option.</param>
		/// <returns>The exception to throw.</returns>
		protected System.Exception RethrowWithOptionName(System.Exception e) {
			return new Exception(e, KB.K("Error processing option '{0}'"), OptionName);
		}
		#endregion Factory methods (Recognize) and virtual methods (DoRecognize)

		#region Methods
		/// <summary>
		/// Throw an error if the option is required but was not specified.
		/// </summary>
		public virtual void CheckRequired() {
			// ExplicitlySet, not HasValue, decides this, so a cleared result counts as
			// unspecified.
			if (Result.Required && !Result.ExplicitlySet)
				throw new Exception(KB.K("Required option '{0}' was not specified."), OptionName);
		}
		#endregion Methods

		#region Properties
		/// <summary>
		/// Gets whether the option is required on the command line.
		/// </summary>
		/// <value>
		/// True if it is required, false otherwise.
		/// </value>
		public bool Required {
			get {
				return Result.Required;
			}
		}

		/// <summary>
		/// Gets the option identifier.
		/// </summary>
		/// <value>
		/// The option identifier.
		/// </value>
		public string OptionIdentifier {
			get {
				// I.E: the basic core name for this option.
				return Name;
			}
		}
		/// <summary>
		/// Gets the option name as expressed on the command line or as a token in an INI file.
		/// </summary>
		/// <value>The option name.</value>
		public virtual string OptionName {
			get {
				return Name;
			}
		}
		/// <summary>
		/// Gets a succinct explanation of how the option works.
		/// </summary>
		/// <value>
		/// The option usage.
		/// </value>
		public virtual string OptionUsage {
			get {
				return string.Format(CultureInfo.InvariantCulture, "{0} --{1}", OptionName, UsageDescription);
			}
		}
		#endregion Properties

		#region Misc
		/// <summary>
		/// Determines whether an argument matches the option name.
		/// </summary>
		/// <param name="arg">The argument to check for matching this option token.</param>
		/// <returns>If the argument matches the option name.</returns>
		public bool Matches(string arg) {
			return Strings.Match(arg, Name);
		}

		/// <summary>
		/// Gets whether an option value has been set.
		/// </summary>
		/// <value><b>true</b> if the option has a value; <b>false</b> otherwise.</value>
		public bool HasValue {
			get { return Result.HasValue; }
		}
		/// <summary>
		/// Mark this option as not explicitly set.
		/// </summary>
		public void MarkAsDefault() {
			Result.ExplicitlySet = false;
		}
		/// <summary>
		/// True if the option value was explicitly set.
		/// </summary>
		public bool ExplicitlySet {
			get {
				return Result.ExplicitlySet;
			}
		}

		/// <summary>
		/// Remove all our record of any value we might have been set up with.
		/// </summary>
		public virtual void Reset() {
			Result.Reset();
		}
		/// <summary>
		/// Set the value of the option as a string (to process options from a string/string INI file).
		/// </summary>
		/// <param name="s">The parsed option from the INI file.</param>
		public virtual void SetStringValue(params string[] s) {
			// Only rejects more than one value; an empty array passes here, and derived classes
			// that read s[0] then throw.
			if (s.Length > 1)
				throw new Exception(KB.K("A single value is expected."));
		}
		#endregion Misc

		/// <summary>
		/// A helper class to store data describing results of option parsing.
		/// </summary>
		protected internal class OptionResult {
			/// <summary>
			/// The value of the option.
			/// </summary>
			private object pValue;
			/// <summary>
			/// What type of value we expect.
			/// </summary>
			private Type pType;

			/// <summary>
			/// True if data initialized (by command line option)
			/// </summary>
			public bool ExplicitlySet;

			/// <summary>
			/// True if processing would be impossible if a user has not specified this option value.
			/// </summary>
			public readonly bool Required;

			/// <summary>
			/// Initialize result state for an option.
			/// </summary>
			/// <param name="required">Whethe the value must be supplied by the user.</param>
			/// <param name="valtype">What type is expected of the value (e.g. boolean).</param>
			public OptionResult(bool required, Type valtype) {
				Required = required;
				pType = valtype;
			}
			/// <summary>
			/// Set the value of the option.
			/// </summary>
			public Object Value {
				get {
					return pValue;
				}
				set {
					// A second assignment throws even with the same value, so each option can be
					// set at most once until Reset or MarkAsDefault.
					if (ExplicitlySet)
						throw new Exception(KB.K("Option respecified"));
					// A null value fails IsInstanceOfType and then throws NullReferenceException
					// from value.GetType().
					if (!pType.IsInstanceOfType(value))
						throw new Exception(KB.K("Wrong type for option value, was {0}, should be {1}"), value.GetType(), pType);
					pValue = value;
					ExplicitlySet = true;
				}
			}
			/// <summary>
			/// Indicate whether a value has been specified for this option.
			/// </summary>
			public bool HasValue {
				get {
					// HasValue looks only at the value, so after MarkAsDefault it stays true while
					// ExplicitlySet is false.
					return pValue != null;
				}
			}
			/// <summary>
			/// Forget any value set.
			/// </summary>
			public void Reset() {
				ExplicitlySet = false;
				pValue = null;
			}
		}
	}

	#region Concrete option (type and allowed format/default) classes
	/// <summary>
	/// BooleanOption recognizes options with a '+' or '-' sign that represent boolean options
	/// on the command line. E.g. /help- or /pause+.
	/// </summary>
	public class BooleanOption : Option {
		/// <summary>
		/// The sign to assume when "/Name" is given without an explicit sign, or '\0' if a sign is required.
		/// </summary>
		private readonly char ImpliedSign;
		/// <summary>
		/// Construct an on/off switch sharing the result of another BooleanOption.
		/// </summary>
		/// <param name="name">A sequence of alphanumeric characters that identify the option (e.g. "PAuse").</param>
		/// <param name="usage_desc">A short description of the usage of this program option.</param>
		/// <param name="other">The option whose result is shared.</param>
		public BooleanOption([Translation.Invariant] string name, string usage_desc, BooleanOption other)
			: this(name, usage_desc, '\0', other) {
		}
		/// <summary>
		/// Construct an on/off switch sharing the result of another BooleanOption.
		/// </summary>
		/// <param name="name">A sequence of alphanumeric characters that identify the option (e.g. "PAuse").</param>
		/// <param name="usage_desc">A short description of the usage of this program option.</param>
		/// <param name="impliedSign">The sign to assume when "/Name" is given without a sign, or '\0' if a sign is required.</param>
		/// <param name="other">The option whose result is shared.</param>
		public BooleanOption([Translation.Invariant] string name, string usage_desc, char impliedSign, BooleanOption other)
			: base(name, usage_desc, other.Result) {
			// Sharing the other option's Result means setting either one counts as a set for both,
			// and setting both throws "Option respecified".
			ImpliedSign = impliedSign;
		}
		/// <summary>
		/// Construct a plain on/off switch.
		/// </summary>
		/// <param name="name">A sequence of alphanumeric characters that identify the option (e.g. "PAuse").</param>
		/// <param name="usage_desc">A short description of the usage of this program option.</param>
		public BooleanOption([Translation.Invariant] string name, string usage_desc)
			: this(name, usage_desc, false) {
		}

		/// <summary>
		/// Construct a plain on/off switch.
		/// </summary>
		/// <param name="name">A sequence of alphanumeric characters that identify the option (e.g. "PAuse").</param>
		/// <param name="usage_desc">A short description of the usage of this program option.</param>
		/// <param name="required">True if this option must be specified before other processing can occur.</param>
		public BooleanOption([Translation.Invariant] string name, string usage_desc, bool required)
			: this(name, usage_desc, '\0', required) {
		}
		/// <summary>
		/// Construct an on/off switch.
		/// </summary>
		/// <param name="name">A sequence of alphanumeric characters that identify the option (e.g. "PAuse").</param>
		/// <param name="usage_desc">A short description of the usage of this program option.</param>
		/// <param name="impliedSign">The sign to assume when "/Name" is given without a sign, or '\0' if a sign is required.</param>
		/// <param name="required">True if this option must be specified before other processing can occur.</param>
		public BooleanOption(string name, string usage_desc, char impliedSign, bool required)
			: base(name, usage_desc, required, typeof(bool)) {
			ImpliedSign = impliedSign;
		}
		/// <summary>
		/// Recognize and store a command line argument of the form +Name, -Name, /+Name, /-Name, /Name+, /Name- or (with an implied sign) /Name.
		/// </summary>
		/// <param name="args">The unparsed arguments from the command line.</param>
		/// <param name="position">The position in that argument list.</param>
		/// <param name="act_on">Whether to store the value of a recognized option.</param>
		public override void DoRecognize(string[] args, ref int position, bool act_on) {
			string arg = args[position];
			if (arg.Length == 0) {
				return;
			}
			// Determine the initial sign. It should be '/', '-' or '+'
			char value = arg[0];

			// The first character is kept as a possible sign and removed from the name; for
			// "+Pause" the name becomes "Pause" and the sign is '+'.
			arg = arg.Substring(1);

			if (value == '/') {
				// if we had a '/' prefix we must have something at least one character long
				if (arg.Length == 0)
					return;
				value = arg[0];
				// Look for /+Name or /-Name
				if (value == '+' || value == '-') {
					arg = arg.Substring(1);
				}
				else {
					// Look for /Name+ or /Name-
					value = arg[arg.Length - 1];
					switch (value) {
						case '+':
						case '-':
							// We've got a sign
							// remove it from the name
							arg = arg.Substring(0, arg.Length - 1);
							break;
						default:
							// No explicit sign - use the implied sign
							value = ImpliedSign;
							// If not specified, we can't understand this option.
							if (value == '\0')
								return;
							break;
					}
				}
			}
			// Now check if option name matches and the sign is proper
			if (value == '+' || value == '-') {
				if (!Matches(arg))
					return;
				position++;
				if (act_on) {
					// Setting through Result.Value means a repeated switch throws "Option
					// respecified", which Recognize wraps with the option name.
					Value = value == '+';
				}
			}
		}
		/// <summary>
		/// Recognize and store an INI file key of the form +Name, -Name, /+Name, /-Name, /Name+, /Name- or (with an implied sign) /Name.
		/// </summary>
		/// <param name="args">The unparsed input from the INI file.</param>
		/// <param name="position">The position in that input list.</param>
		/// <param name="act_on">Whether to store the value of a recognized option.</param>
		public override void DoRecognize(NameValueCollection args, ref int position, bool act_on) {
			// Same rules as the command-line form, applied to the key at this index; the
			// associated value is not read.
			string arg = args.Keys[position];
			if (arg.Length == 0) {
				return;
			}
			// Determine the initial sign. It should be '/', '-' or '+'
			char value = arg[0];

			arg = arg.Substring(1);

			if (value == '/') {
				// if we had a '/' prefix we must have something at least one character long
				if (arg.Length == 0)
					return;
				value = arg[0];
				// Look for /+Name or /-Name
				if (value == '+' || value == '-') {
					arg = arg.Substring(1);
				}
				else {
					// Look for /Name+ or /Name-
					value = arg[arg.Length - 1];
					switch (value) {
						case '+':
						case '-':
							// We've got a sign
							// remove it from the name
							arg = arg.Substring(0, arg.Length - 1);
							break;
						default:
							// No explicit sign - use the implied sign
							value = ImpliedSign;
							// If not specified, we can't understand this option.
							if (value == '\0')
								return;
							break;
					}
				}
			}
			// Now check if option name matches and the sign is proper
			if (value == '+' || value == '-') {
				if (!Matches(arg))
					return;
				position++;
				if (act_on) {
					Value = value == '+';
				}
			}
		}
		/// <summary>
		/// The option name for a boolean option, shown with a leading '±'.
		/// </summary>
		public override string OptionName {
			get {
				return KB.I("±") + base.OptionName;
			}
		}
		/// <summary>
		/// The current setting.
		/// </summary>
		public bool Value {
			get {
				// Reading before any value is set unboxes null and throws NullReferenceException.
				return (bool)Result.Value;
			}
			set {
				Result.Value = value;
			}
		}
		/// <summary>
		/// True if the argument looks like a boolean option.
		/// </summary>
		/// <param name="s">The value to test.</param>
		/// <returns>Whether the argument looks like a boolean option.</returns>
		internal static bool SmellsLike(string s) {
			return Pattern.IsMatch(s);
		}
		/// <summary>
		/// True if the key looks like a boolean option and there is no value.
		/// </summary>
		/// <param name="k">The key to test.</param>
		/// <param name="v">The value associated with the key.</param>
		/// <returns>Whether the key/value pair looks like a boolean option.</returns>
		internal static bool SmellsLike(string k, string v) {
			// A key that looks like a switch but also has a value is not counted as a boolean
			// option.
			return Pattern.IsMatch(k) && v == null;
		}
		/// <summary>
		/// Sets the value of this option from the text "true" or "false" (not case sensitive).
		/// </summary>
		/// <param name="sl">The text of the value.</param>
		public override void SetStringValue(params string[] sl) {
			base.SetStringValue(sl);
			// Comparison is on the lower-case form, so "TRUE" and "False" are both accepted.
			string value = sl[0].ToLowerInvariant();
			if (value.Equals(KB.I("true"))) {
				Value = true;
			}
			else if (value.Equals(KB.I("false"))) {
				Value = false;
			}
			else
				throw new Exception(KB.K("Value must be either '{0}', '{1}' or null."), KB.I("true"), KB.I("false"));
		}
		/// <summary>
		/// The first alternative covers "+Name", "-Name", "/+Name" and "/-Name"; the second covers
		/// "/Name" with an optional trailing sign. The pattern is not anchored, so a match anywhere
		/// in the text counts.
		/// </summary>
		private static readonly Regex Pattern = new Regex(KB.I(@"(/?[-+]\w+)|(/\w+[-+]?)"));
	}
	#endregion
}
