using System;
using Dalsavik.Libraries.Translation;

// This module is used by both Client and Server, which are at different severity levels. Make sure the translation severities assigned here are applicable to both projects.
namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Throw this exception when a NULL value is being passed where is a non-NULL value is expected
	/// </summary>
	public class NonnullValueRequiredException : GeneralException {
		/// <summary>
		/// Default constructor using the standard message
		/// </summary>
		public NonnullValueRequiredException() : base(KB.K("Value cannot be null")) {
		}

		/// <summary>
		/// Constructor with custom message key, this message has no parameters to substitute
		/// </summary>
		/// <param name="msgKey">Custom exception message</param>
		public NonnullValueRequiredException(Key msgKey) : base(msgKey) {
		}

		/// <summary>
		/// Constructor with custom message key, which has placeholders to substitute
		/// </summary>
		/// <param name="msgKey">Custom exception message</param>
		/// <param name="p">Optional parameters to substitute upon exception construction</param>
		public NonnullValueRequiredException(Key msgKey, params Object[] p) : base(msgKey, p) {
		}
	}
}
