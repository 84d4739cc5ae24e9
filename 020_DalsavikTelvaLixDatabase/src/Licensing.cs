using System;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Licensing facts of this release of the TelvaLix database code.
	/// </summary>
	public static class Licensing {
		/// <summary>
		/// The date this release is deemed to have been released on, which subscription licenses must cover: the day this
		/// assembly was built, so no license is taken to cover a release it may not.
		/// </summary>
		public static DateTime DeemedReleaseDate => System.IO.File.GetLastWriteTime(typeof(Licensing).Assembly.Location).Date;
	}
}
