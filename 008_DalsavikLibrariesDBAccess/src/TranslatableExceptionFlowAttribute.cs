using System;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Declares how translatable exceptions may flow out of the attributed code; NoExceptionsAllowed says none may leave it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Constructor, Inherited = false)]
	public sealed class TranslatableExceptionFlowAttribute : Attribute {
		public bool NoExceptionsAllowed { get; set; }
	}
}
