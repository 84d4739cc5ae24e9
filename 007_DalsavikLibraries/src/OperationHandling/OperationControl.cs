using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.OperationHandling {
	/// <summary>
	/// Provides multilevel call-stack nesting for a higher level operation which might consist of many
	/// individual calls to different routines in different parts of the program.
	/// At the completion (no longer in operation) of a given OperationControl, the methods it has deferred are called.
	/// 
	/// For example, a UI program may want to defer start-up tasks until all input processing is complete.
	/// 
	/// When one has deferred an operation, code which had expected an operation to be in progress that
	/// deferral has access to (may adapt its behaviour based on) the state of the OperationControl. This allows an object
	/// to know whether, for example, a programmatic event it has caused has been entirely
	/// processed or not. This may sometimes be relevant, sometimes not.
	/// 
	/// OperationControl in instance form allows a hierarchy of OperationControls to exist.
	/// </summary>
	public class OperationControl {
		/// <summary>
		/// Used as the Dispose Value to NewControlledOperation - this does the necessary
		/// OperationControl ending. You must call NewControlledOperation in a using clause for
		/// this to be effective.
		/// </summary>
		public class Operation : IDisposable {
			/// <summary>
			/// The owning control is fixed at construction; every Operation pops that control's
			/// stack when it ends.
			/// </summary>
			OperationControl operationControl;
			bool disposed;
			public Operation(OperationControl operationControl) {
				this.operationControl = operationControl;
			}
			/// <summary>
			/// Indicates that the operation failed to complete.
			/// </summary>
			public void Fail() {
				// Fail pops the stack unconditionally, so calling it after Dispose, or twice, pops
				// an operation that belongs to someone else.
				operationControl.disposeOperation(this, false);
				// Marking disposed here makes the Dispose at the end of the using block do
				// nothing.
				disposed = true;
			}
			#region IDisposable Members

			/// <summary>
			/// Disposing more than once is harmless because of the flag; a successful end runs the
			/// deferred handlers only when this was the outermost operation.
			/// </summary>
			public void Dispose() {
				if (!disposed) {
					operationControl.disposeOperation(this, true);
					disposed = true;
				}
			}
			#endregion
		}
		/// <summary>
		/// Returns the controlledOperation that is "closest" to the caller - this allows optimization of repeated calls to
		/// operation control if they should prove to be too inefficient.
		/// </summary>
		/// <returns></returns>
		/// <remarks>Since this is an optimization, if the number of calls is measured to not be a problem this functionality is superfluous.</remarks>
		public Operation NewControlledOperation() {
			// Nesting is counted only by stack depth: the popped entry is never compared with the
			// one being disposed, so operations should end in reverse order of creation.
			var o = new Operation(this);
			operationStack.Push(o);
			return o;
		}
		/// <summary>
		/// Returns true if there is an active operation (between calls to NewControlledOperation and any dispose of an operation). This functionality is provided so that
		/// the program logic of a form can distinguish between programmatic and direct behaviour. FXCOP gets upset about generating this property from the static definition
		/// in the base class, so we define it here.
		/// </summary>
		public bool OperationInProgress {
			// True from the first NewControlledOperation until the matching outermost Dispose or
			// Fail.
			get { return operationStack.Count > 0; }
		}
		readonly Stack<Operation> operationStack = new Stack<Operation>();
		/// <summary>
		/// Info about DeferHandler... defined here as public since F/X cop complains about otherwise using a private class rather than the exposed type specified on an inherited method
		/// </summary>
		public class HandlerInfo {
			public bool Replaceable;
			/// <summary>
			/// Delegate equality is used for matching: the same method on the same target compares
			/// equal even when the delegate instances differ.
			/// </summary>
			public DeferredHandler toDefer;
			public HandlerInfo(bool replaceable, DeferredHandler toDefer) {
				this.Replaceable = replaceable;
				this.toDefer = toDefer;
			}
		};
		/// <summary>
		/// Kept in the order handlers were added; handlers run in this order at the end of the
		/// outermost operation.
		/// </summary>
		List<HandlerInfo> deferredHandlers = new List<HandlerInfo>();
		/// <summary>
		/// Defers a method to be called "later". If the method has already been deferred by a similar or identical
		/// call, it may be optimized depending on the DeferHandling variation.
		/// 
		/// Deferral means a call of DeferHandler during an operation will at some time in the future result in a call of the given method
		/// (since a Delegate is used as the argument, different instances of the method generate
		/// completely distinct deferral commands).
		/// </summary>
		/// <param name="toDefer">The method to be called. Parameterization is via the Delegate which defines the method to be call and a class which implements it.</param>
		public void DeferHandler(DeferredHandler toDefer) {
			DeferHandler(DeferHandling.Multiple, toDefer);
		}
		/// <summary>
		/// Defers a method to be called "later". If the method has already been deferred by a similar or identical
		/// call, it may be optimized depending on the value of DeferHandling
		/// 
		/// Deferral means a call of DeferHandler during an operation will at some time in the future result in a call of the given method.
		/// The following variations:
		///   	DeferHandling.Multiple   - any number of calls of this method with the same toDefer argument will be deferred in call order. No optimization is performed.
		///   	DeferHandling.First      - Any number of calls of this method with the same toDefer argument will result in only the first one being deferred.
		///   								In this way, at the "end" of the operation the deferred method will have been called either zero times (if the method was never deferred) or once.
		///   	DeferHandling.Last       - Any number of calls of this method with the same toDefer argument will result in only the last one being deferred.
		///   								In this way, at the "end" of the operation the deferred method will have been called either zero times (if the method was never deferred) or once.
		/// </summary>
		/// <param name="handling">The variation as discussed above</param>
		/// <param name="toDefer">The method to be called. Parameterization is via the Delegate which defines the method to be call and a class which implements it. </param>
		public void DeferHandler(DeferHandling handling, DeferredHandler toDefer) {
			bool replaceable = false;
			// With no operation open, the handler runs at once, synchronously, whatever the
			// handling mode.
			if (!OperationInProgress) {
				toDefer();
				return;
			}
			// Masking with Last is nonzero for both First and Last, so only Multiple skips the
			// duplicate scan.
			if ((handling & DeferHandling.Last) != DeferHandling.Multiple) {
				// Scan for a matching handler - have to do a lot of comparison
				// Find it - we scan backwards since logically we're looking for the most-recently enqueued one
				int i = deferredHandlers.Count;
				while (--i >= 0) {
					// Only entries added in First or Last mode are candidates; entries added as
					// Multiple are never replaced or suppressed.
					if (deferredHandlers[i].Replaceable && deferredHandlers[i].toDefer == toDefer)
						break;
				}
				// Last removes the earlier entry and appends the new one, so that handler moves to
				// the end of the run order; First keeps the earlier entry and its position.
				if (i >= 0) {
					// Delete the old one or return without adding.
					if ((handling & DeferHandling.Last) == DeferHandling.Last)
						deferredHandlers.RemoveAt(i);
					else return;
				}
				replaceable = true;
			}
			deferredHandlers.Add(new HandlerInfo(replaceable, toDefer));
		}
		void disposeOperation(Operation operation, bool success) {
			// A Pop on an empty stack throws InvalidOperationException, for example a Fail after
			// the outermost operation has already ended.
			operationStack.Pop();
			// Inner operations only pop; deferred work waits for the outermost operation.
			if (operationStack.Count == 0) {
				// No operation in progress
				if (success) {
					// Take a copy of the deferred operations and empty our list before performing deferred operations to allow reentrant calls to DeferOperation during the deferred operations.
					var p = deferredHandlers.ToArray();
					// The list is cleared before the loop, so a handler that defers more work
					// starts a new list; with no operation open such a call runs at once. If a
					// handler throws, the rest of the copied handlers are lost.
					deferredHandlers.Clear();
					for (int i = 0; i < p.Length; ++i)
						p[i].toDefer();
				} else
					deferredHandlers.Clear();
			}
		}
	}
}
