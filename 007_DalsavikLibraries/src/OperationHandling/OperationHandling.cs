using System;

namespace Dalsavik.Libraries.OperationHandling {
	/// <summary>
	/// And'ed values to use for requests. For PluralityMask, exactly one value
	/// must be specified. For CallIfIdle requests, IdleBehaviourMask must
	/// specify CallIfIdle, otherwise IdleBehaviourMask must specify RejectIfIdle.
	///  </summary>
	[Flags]
	public enum DeferHandling {
		/// <summary>
		/// This value is not allowed but is included for tests of the value of PluralityMask and as a reminder of the DeferMultiple idiom.
		/// </summary>
		Multiple				=	0x0001,	// Allow multiple of this operation to occur after it is queued and before it happens.

		/// <summary>
		/// Always put the new request first in case it needs a jump start.
		/// </summary>
		First					=	0x0002,

		/// <summary>
		/// Put new requests at the end of the list so other earlier flushed operations can get their UI up before you BLOCK.
		/// </summary>
		Last					=	0x0003,

		/// <summary>
		/// Masks PluralityMask from the rest of the bits.
		/// </summary>
		PluralityMask			=	0x0003,

		/// <summary>
		/// If this is not set, the requests will be rejected while no handling is in progress (either never queued or once handling has completed and the queue is empty).
		/// </summary>
		CallIfIdle				=	0x0004,

		/// <summary>
		/// For readability in the cases that this value is explicitely used, the constant is 0
		/// </summary>
		RejectIfIdle			=	0x0000,

		/// <summary>
		/// Mask for CallIfIdle request from the rest of the bits
		/// </summary>
		IdleBehaviourMask		=	0x0004,
	};

	/// <summary>
	/// Format of a request to be invoked at some later time (when the OS can find time to invoke it).
	/// </summary>
	public delegate void DeferredHandler();
}
