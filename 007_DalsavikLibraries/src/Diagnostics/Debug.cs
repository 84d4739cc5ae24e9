using System.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Diagnostics {
	/// <summary>
	/// An instance of this class holds private instance members used for development diagnostics. This is
	/// currently scaffolding for development to be removed later (as opposed to more permanent debug "client" support classes
	/// like the DebugMessageStream, and ErrorDialog. This class supports diagnostic/throw-away code in alliance with the
	/// Conditional() attributes below that are active in DEBUG builds and should all be removed before releasing a DEBUG build
	/// to customers.
	/// </summary>
	public static class Debug {
		/// <summary>
		/// Because of Conditional("DEBUG"), calls and their argument evaluation vanish from
		/// non-DEBUG callers, and the bodies are empty even in DEBUG.
		/// </summary>
		[Conditional("DEBUG")]
		public static void WriteFormatted([Invariant] string tag, [Invariant] string format, params object[] insertions) {
		}
		[Conditional("DEBUG")]
		public static void WriteFormattedIf(bool condition, [Invariant] string tag, [Invariant] string format, params object[] insertions) {
        }
		[Conditional("DEBUG")]
		public static void WriteFormattedLine([Invariant] string tag, [Invariant] string format, params object[] insertions) {
        }
		[Conditional("DEBUG")]
		public static void WriteFormattedLineIf(bool condition, [Invariant] string tag, [Invariant] string format, params object[] insertions) {
		}
	};
}
