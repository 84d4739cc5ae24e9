using System;
using System.Linq;
using System.Net.Sockets;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Defer construction of a value until the value is referenced.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class DelayedConstruction<T> {
		public delegate T Delegate();
		/// <summary>
		/// Construct this delayed constructor wrapper from a delegate that will construct the value.
		/// </summary>
		/// <param name="evaluator">the delegate doing the construction of the value wrapped by this modifier</param>
		public DelayedConstruction(Delegate evaluator) {
			Evaluator = evaluator;
		}

		/// <summary>
		/// Construct this delayed constructory wrapper from an already existing value
		/// </summary>
		/// <param name="alreadyEvaluated">the value doing the component of the evaluation; the construction of the value is already complete.</param>
		public DelayedConstruction(T alreadyEvaluated) {
			Evaluated = alreadyEvaluated;
		}

		public T Value {
			get {
				// A null Evaluated counts as "not yet built", so a delegate that returns null runs
				// again on every read until it yields a value. A wrapper built from a null value
				// with no evaluator just returns null.
				if (Evaluated == null && Evaluator != null) {
					Evaluated = Evaluator();
					// Dropping the delegate after it succeeds releases whatever it captured. The
					// check-then-build step is not locked, so concurrent first reads can run the
					// evaluator more than once.
					Evaluator = null;
				}
				return Evaluated;
			}
		}
		public static implicit operator T(DelayedConstruction<T> evaluator) {
			// A null wrapper throws NullReferenceException here rather than converting to
			// default(T).
			return evaluator.Value;
		}
		private Delegate Evaluator;
		private T Evaluated;
	}
}
