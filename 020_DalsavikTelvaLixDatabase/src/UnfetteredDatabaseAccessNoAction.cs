using System;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// For self-documentation, this is a placeholder marking code where unfettered database access is intended to be run without permission checking.
	/// </summary>
	class UnfetteredDatabaseAccessNoAction : IDisposable {
		public UnfetteredDatabaseAccessNoAction() {
		}
		/// <summary>
		/// Dispose does nothing; the using block only marks the scope and imposes no access change.
		/// </summary>
		public void Dispose() {
		}
	}
}
