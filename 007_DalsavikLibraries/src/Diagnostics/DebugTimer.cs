using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Diagnostics {
	/// <summary>
	/// A timing scope identified by a string and a debug category, for use in using() statements.
	/// </summary>
	public class DebugTimer : IDisposable {
		/// <summary>
		/// Both constructors ignore their arguments and start no timing, so disposing measures
		/// nothing.
		/// </summary>
		public DebugTimer([Invariant] string ident) : this(ident, DefaultDebugCategory) {
		}
		public DebugTimer([Invariant] string ident, [Invariant] string debugCategory) {
		}

		public void Dispose() {
			Dispose(true);
		}

		public static readonly string DefaultDebugCategory=GeneralKeyBuilder.I(@"Timing");
		protected virtual void Dispose(bool disposing) {
		}

		/// <summary>
		/// Self and the two performance-counter imports are not used by any code in this class.
		/// </summary>
		static readonly Process Self = Process.GetCurrentProcess();
		// We use functions that are said to use the hi-accuracy timer according to the BIOS
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long val);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long val);

		/// <summary>
		/// Kludgy (but effective, though only tried one level of nesting here) method for knowing overhead.
		/// </summary>
		public static void ShowOverhead() {
			ShowOverhead(DefaultDebugCategory);
		}
		/// <summary>
		/// Nests four timers twice so each level's total differs from the next by one inner and one
		/// outer overhead; as written the timers record nothing.
		/// </summary>
		public static void ShowOverhead([Invariant] string debugCategory) {
			// Do overhead analysis in two levels of nesting:
			// the "inner overhead" case only has 1 average
			using (new DebugTimer("4*inner overhead + 3*outer overhead", debugCategory))
				using (new DebugTimer("3*inner overhead + 2*outer overhead", debugCategory))
					using (new DebugTimer("2*inner overhead + outer overhead", debugCategory))
						using (new DebugTimer("inner overhead", debugCategory))
						{
						}
			// Do the same calculation a second time
			using (new DebugTimer("4*inner overhead + 3*outer overhead", debugCategory))
				using (new DebugTimer("3*inner overhead + 2*outer overhead", debugCategory))
					using (new DebugTimer("2*inner overhead + outer overhead", debugCategory))
						using (new DebugTimer("inner overhead", debugCategory))
						{
						}
		}
	}
}
