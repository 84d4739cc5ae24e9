using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This provides the disabler conditions and state access for either normal (blocking) Execute-able commands
	/// and Async ones (which only start the action, and they need to have an async Task access. This provides
	/// that two levels of interface with ICommandAsync extending ICommand.
	/// </summary>
	public interface ICommand : IDisablerProperties {
		/// <summary>
		/// Execute blocks until done; ICommandAsync adds a version that returns a Task.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Execute members are often implemented in a subclass where the use of the subclass does not require any of its state")]
		void Execute();
		bool RunElevated {
			get;
		}

	}
	/// <summary>
	/// This interface adds the async version to the ICommand interface.
	/// </summary>
	public interface ICommandAsync : ICommand, IDisablerProperties {
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Execute members are often implemented in a subclass where the use of the subclass does not require any of its state")]
		Task Execute(CancellationToken cancellationToken);
	}
}
