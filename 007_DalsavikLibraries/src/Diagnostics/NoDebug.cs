using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Diagnostics {
	/// <summary>
	/// This class implements the two parts of the services needed to use the DebugUndo based mechanism
	/// for looking up old debug output when not running with the debugger. It does so by not collecting
	/// anything at all and not providing any control over the output. Its constructor registers the
	/// IDebugOutput interface so that it masks out "previous" implementations of debugging info.
	/// </summary>
	public class NoDebug : GroupedInterface<IApplicationInterfaceGroup>, IDebugOutput {
		public NoDebug(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			// Registers this as the IDebugOutput service, so lookups that reach this registration
			// find the no-op version.
			RegisterService(this as IDebugOutput);
		}
		/// <summary>
		/// Always returns false and ignores initialSuppress; no category is ever defined.
		/// </summary>
		public bool DefineOutputCategory(string category, bool initialSuppress=true) {
			return false;
		}
		/// <summary>
		/// Assignments are discarded, so debug output can never be turned on through this instance.
		/// </summary>
		public bool ShowDebug { get { return false; } set {} }
		public void AddStatus(string s) {}
	}
	/// <summary>
	/// The application's debugging output service.
	/// </summary>
	public interface IDebugOutput : IApplicationInterfaceGroup {
		/// <summary>
		/// Define a category of debugging output, initially suppressed or not; returns false if nothing is output.
		/// </summary>
		bool DefineOutputCategory(string category, bool initialSuppress = true);
	}
}
