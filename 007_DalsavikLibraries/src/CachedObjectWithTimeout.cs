using System;
using System.Threading;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// This class provides a way to cache an object of type T (restricted to class-types since we rely on null-checking and such).
	/// We create an instance on demand using an object creator function you provide, and the instance is discarded after a period
	/// of no use.
	/// </summary>
	/// NOTE, you might want to use a WeakReference to the result of the creation if the returned type doesn't implement IDisposable,
	/// so that even a single access will result in access to the created object until it is garbage collected.
	public sealed class CachedObjectWithTimeout<ObjT> : IDisposable where ObjT : class {
		public delegate ObjT CreatorDelegate();
		readonly CreatorDelegate Creator;
		readonly TimeSpan Timeout;
		WeakReference ObjectWeakRef = new WeakReference(null);
		ObjT ObjectStrongRef = null;
		/// <summary>
		/// Create the object. If T is IDisposable, hold a strong reference until not accessed for Timeout, then Dispose and forget.
		/// If not IDisposable, hold a weak reference until not accessed for Timeout.
		/// </summary>
		/// <param name="creator">
		/// The function to create the object that the weakref holds, only called to create the thing.
		/// </param>
		/// <param name="timeout">
		/// The delay after last access that we can remove the object (based on timer)
		/// </param>
		public CachedObjectWithTimeout(CreatorDelegate creator, TimeSpan timeout) {
			Creator = creator;
			Timeout = timeout;
			Timer = new Timer((state) => {
				lock (TimerLock) {
					// A null weak reference marks this as disposed, so a tick still queued after
					// Dispose does nothing.
					if (ObjectWeakRef == null)
						return;
					// With no access since the previous tick the object is released, so release
					// comes between one and two Timeout periods after the last access. For
					// example, with a 10 s Timeout and a last access 1 s after a tick, the next
					// tick only resets the count and the release happens about 19 s after that
					// access.
					if (AccessesSinceLastTick == 0) {
						// Because we want to Dispose once released, we hold onto a strong reference. For other objects we make a weakref, so the dispose happens on
						// GC, but we can only do that if !IDisposable since otherwise we can't obtains another strong ref or have no way of knowing when the Dispose
						// happened. Assuming it provides some value, we only keep the weakref then.
						if (ObjectStrongRef is IDisposable s)
							s.Dispose();
						ObjectStrongRef = default(ObjT);
						StopTimer();
						// Don't destroy the weakref since we might want to keep it if we can create it again.
					} else
						AccessesSinceLastTick = 0;
				}
			});
		}
		void StartTimer() {
			Timer.Change(Timeout, Timeout);
		}
		void StopTimer() {
			Timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
		}
		int AccessesSinceLastTick = 0;
		readonly Timer Timer;
		readonly object TimerLock = GeneralKeyBuilder.I("TimerLock");
		/// <summary>
		/// Get the cached object, triggering recreation of the object if discarded, or resetting the discard interval timer.
		/// Will throw ObjectDisposedException after Dispose called.
		/// </summary>
		public ObjT Object {
			get {
				lock (TimerLock) {
					if (ObjectWeakRef == null)
						throw new ObjectDisposedException(GeneralKeyBuilder.I("Dalsavik.Libraries.CachedObjectWithTimeout"));
					++AccessesSinceLastTick;
					if (ObjectStrongRef == null) {
						// A non-disposable object may still be reachable through the weak
						// reference. A disposable one is never stored there, so it is always
						// created anew.
						ObjectStrongRef = (ObjT)ObjectWeakRef.Target;
						if (ObjectStrongRef == null) {
							// If Creator throws, nothing is cached and the next access calls it
							// again.
							ObjectStrongRef = Creator();
							if (!(ObjectStrongRef is IDisposable))
								ObjectWeakRef.Target = ObjectStrongRef;
						}
						// Starting the timer restarts the full period for the new instance.
						StartTimer();
					}
					return ObjectStrongRef;
				}
			}
		}
		/// <summary>
		/// Dispose of a previously created object, and make it a hard error to access the object and any attempt to create it again
		/// on this object.
		/// </summary>
		public void Dispose() {
			lock (TimerLock) {
				if (ObjectWeakRef == null)
					return;
				StopTimer();
				if (ObjectStrongRef is IDisposable s)
					s.Dispose();
				ObjectStrongRef = default(ObjT);
				Timer.Dispose();
				ObjectWeakRef = null;
			}
		}
	}
}
