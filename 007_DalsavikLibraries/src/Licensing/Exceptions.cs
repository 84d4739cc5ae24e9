/*
 * Defines license exceptions on top of GeneralException, each carrying a translatable message key
 * from KB.K. The count-exceeded exception can only be built through its static factories, which
 * pass origin, counted-item name, limit and count as format arguments {0} to {3}.
 */
using System;

namespace Dalsavik.Libraries.Licensing {
	public class NoLicenseException : GeneralException {
		// Thrown when no valid license information is found.
		public NoLicenseException() : base(KB.K("No valid license keys found.")) {
		}
	}

	/// <summary>
	/// Not CLS-compliant because the factory methods take uint parameters.
	/// </summary>
	[CLSCompliant(false)]
	public class LicenseCountExceededException : GeneralException {
		// Thrown when the principal collected item count exceeds the license limit.
		private LicenseCountExceededException(Dalsavik.Libraries.Translation.Key format, params object[] args) : base(format, args) {
		}

		public static LicenseCountExceededException NewLimitAlreadyExceeded(Dalsavik.Libraries.Translation.Key limitOrigin, Dalsavik.Libraries.Translation.Key countedObjects, uint maxCount, uint actualCount) {
			// Argument {3} is actualCount, and the message picks "is" or "are" from it, so a count
			// of 1 reads "there is already 1".
			return new LicenseCountExceededException(KB.K("{0} limits the number of {1} to {2}, but there {3.IsOne ? is : are } already {3}"), limitOrigin, countedObjects, maxCount, actualCount);
		}
		public static LicenseCountExceededException NewLimitAlreadyExceeded(LicenseDefinition licenseDef, uint maxCount, uint actualCount) {
			// Takes the origin text and counted-item name from the license definition, so callers
			// need not supply both keys.
			return NewLimitAlreadyExceeded(licenseDef.LicenseOriginText, licenseDef.CountedItemsName, maxCount, actualCount);
		}

		public static LicenseCountExceededException NewOperationWillExceedLimit(Dalsavik.Libraries.Translation.Key limitOrigin, Dalsavik.Libraries.Translation.Key countedObjects, uint maxCount, uint actualCount) {
			// Here actualCount is the count the pending operation would produce, not the current
			// count.
			return new LicenseCountExceededException(KB.K("{0} limits the number of {1} to {2}, but this operation would make {3}"), limitOrigin, countedObjects, maxCount, actualCount);
		}
	}
}
