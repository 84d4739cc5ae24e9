using System;
using System.Reflection;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base type for the KB classes in this file in the same as for those in the Libraries.XAF.UI/Common.cs module
	/// </summary>
	public class KB : Dalsavik.Libraries.Translation.KB {
		private static KB Instance = new KB();
		static KB() {
			// The static constructor registers this assembly's translation resources under the
			// root context before any key is built.
			KB.DeclareAssemblyProvidesTranslationsUsingResource(KB.K(null), Assembly.GetExecutingAssembly());
		}
		public static SimpleKey K([Context(Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
		/// <summary>
		/// Help topic strings are marked non-translatable and are returned unchanged; the attribute
		/// only tags the context.
		/// </summary>
		public static string HelpTopicKey([Context("HelpTopic", Level = 1, Translatable = false)] string s) {
			return s;
		}
	}

	public class ErrorMessageComposer : Dalsavik.Libraries.Translation.KB {
		private static ErrorMessageComposer Instance = new ErrorMessageComposer();
		private ErrorMessageComposer() {
		}
		public static Key K([Context("ErrorMessage", Level = 1)] string msg) {
			return Instance.BuildKey(msg);
		}
	}
	/// <summary>
	/// Not to be instantiated, used as a container for Key references to the TimeSpanUnit context strings which
	/// will allow vendors to override with their own strings by declaring their assembly with a mapping to the
	/// same context.
	/// </summary>
	public class TimeSpanUnitContext : Dalsavik.Libraries.Translation.KB {
		private static TimeSpanUnitContext Instance = new TimeSpanUnitContext();
		private TimeSpanUnitContext() {
		}
		public static Key K([Context("TimeSpanUnit", Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
		public static ContextReference ContextReference { get { return Instance.Context; } }
	}
	/// <summary>
	/// Not to be instantiated, used as a container for Key references to the BarCodeSymbology context strings which
	/// will allow vendors to override with their own strings by declaring their assembly with a mapping to the
	/// same context.
	/// </summary>
	public class BarCodeSymbologyContext : Dalsavik.Libraries.Translation.KB {
		private static BarCodeSymbologyContext Instance = new BarCodeSymbologyContext();
		private BarCodeSymbologyContext() {
		}
		public static Key K([Context("BarCodeSymbology", Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
	}
	/// <summary>
	/// Not to be instantiated, used as a container for Key references to the command names (which may be menu references) which
	/// will allow vendors to override with their own strings by declaring their assembly with a mapping to the
	/// same context.
	/// </summary>
	public class CommandContext : Dalsavik.Libraries.Translation.KB {
		private static CommandContext Instance = new CommandContext();
		private CommandContext() {
		}
		public static Key K([Context("Command", Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
	}

	/// <summary>
	/// Not to be instantiated, used as a container for Key references to the Reference Table Object which
	/// will allow vendors to override with their own strings by declaring their assembly with a mapping to the
	/// same context.
	/// </summary>
	public class ImportObjectContext : Dalsavik.Libraries.Translation.KB {
		private static ImportObjectContext Instance = new ImportObjectContext();
		/// <summary>
		/// The new modifier hides the base K. Keys made here are the ones
		/// TblRegistry.RegisteredImportKeys compares by translated text.
		/// </summary>
		public static new SimpleKey K([Context("TableObjects", Translatable = true)] string s) {
			return Instance.BuildKey(s);
		}
	}

	public class HelpTopicComposer {
		private static HelpTopicComposer Instance = new HelpTopicComposer();
		public static string Compose([Invariant] string helpTopicPhrase, Tbl.TblIdentification helpTopic) {
			// Formats with the table's local name part, so the phrase is expected to contain a {0}
			// placeholder.
			return Strings.IFormat(helpTopicPhrase, helpTopic.TableNameKeyLocalPart);
		}
	}
	public class XAFGetTypeFormatter {
		private XAFGetTypeFormatter() {
		}
		/// <summary>
		/// Convert an XAF Fmt into an XAF TypeFormatter
		/// </summary>
		public static TypeFormatter FromTypeInfoAndFmt(TypeInfo.TypeInfo controlTypeInfo, Fmt fmt) {
			TypeFormatter r = null;
			switch (Fmt.GetUsage(fmt)) {
			case DBI_Value.UsageType.ShortDateFormat:
			case DBI_Value.UsageType.LongDateFormat: {
					DateTimeTypeInfo tt = controlTypeInfo as DateTimeTypeInfo;
					if (tt != null) {
						// Determine which UsageType we are working with and call the
						//    type formatter appropriately.
						bool hidedate      = Fmt.GetUsage(fmt) == DBI_Value.UsageType.ShortDateFormat;
						r = tt.GetTypeFormatter(Application.InstanceFormatCultureInfo, hidedate, false); /* may be null */
					}
				}
				break;

			case DBI_Value.UsageType.IntervalDays:
			case DBI_Value.UsageType.IntervalHours: {
					IntervalTypeInfo intervalTypeInfo = controlTypeInfo as IntervalTypeInfo;

					if (intervalTypeInfo != null) {
						// Determine which UsageType we are working with and call the
						//    type formatter appropriately.
						bool forceIntegralConversion = Fmt.GetUsage(fmt) == DBI_Value.UsageType.IntervalDays;
						r = intervalTypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo, forceIntegralConversion); /* may be null */
					}
				}
				break;

			}
			// Falls back to the general formatter when the usage is not special-cased, the control
			// type doesn't match, or the specialised call returned null.
			if (r == null) {
				r = controlTypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo);
			}
			return r;
		}
	}
}
