// Stand-in for the two base classes of 004's licensing exceptions (LicenseNotFoundException.cs, LicensingExceptions.cs),
// which the fragment names but does not hold: plain exceptions carrying a message and an optional cause.
using System;

namespace Briderix.Mail {
	[Serializable]
	internal class BriderixLicenseException : Exception {
		internal BriderixLicenseException(string message) : base(message) { }
		internal BriderixLicenseException(string message, Exception innerException) : base(message, innerException) { }
	}

	[Serializable]
	internal class LicenseInvalidException : BriderixLicenseException {
		internal LicenseInvalidException(string message) : base(message) { }
	}
}
