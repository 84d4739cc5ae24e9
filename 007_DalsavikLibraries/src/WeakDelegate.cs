using System;

namespace Dalsavik.Libraries {
	/// <summary>
	/// A WeakDelegate wraps a method call to a particular type, allowing it to be held as an event handler
	/// while also holding a weak reference to the object whose method it calls.
	/// </summary>
	/// <remarks>
	/// <para>
	/// A WeakDelegate has a rather awkward generic signature. There are two bits of data to be gleaned
	/// from the declaration. SubscriberObjectType indicates the instance that will hold the WeakDelegate
	/// such that it is able to access the method and is the type of the object that will be held weakly.
	/// </para>
	/// <para>
	/// Only signatures with zero, one, and two arguments are supported.
	/// </para>
	/// </remarks>
	public class WeakDelegate0<SubscriberObjectType, RaiserObjectType> where SubscriberObjectType : class {
		/// <summary>
		/// This is held weakly, so subscribing never keeps the subscriber alive; only the handler
		/// and remover delegates are held strongly.
		/// </summary>
		private WeakReference Subscriber;
		/// <summary>
		/// The invocation to make when the event/handler is called.
		/// </summary>
		/// <param name="target">The object instance to be invoked upon.</param>

		public delegate void ActualDelegate (SubscriberObjectType target);
		/// <summary>
		/// The removal function to call we detect a weakreference to be dead.
		/// </summary>
		/// <param name="toRemove">The WeakDelegate that is to be removed.</param>

		public delegate void RemoveDelegate (WeakDelegate0<SubscriberObjectType, RaiserObjectType> toRemove);
		/// <summary>
		/// TrueHandler should be a delegate that does not capture the subscriber, such as an
		/// open-instance or static method. Otherwise the strong delegate reference keeps the
		/// subscriber alive and the weak reference never dies.
		/// </summary>
		private ActualDelegate TrueHandler;
		private RemoveDelegate Remover;
		/// <summary>
		/// Construct a WeakDelegate which wraps a weak reference to the subscriber object.
		/// </summary>
		/// <param name="subscriber">The target of the methods invocation.</param>
		/// <param name="handler">The method to invoke.</param>
		/// <param name="removerDelegate">The method to call when we detect the weak reference is dead.</param>
		public WeakDelegate0 (SubscriberObjectType subscriber, ActualDelegate handler, RemoveDelegate removerDelegate) {
			Subscriber = new WeakReference (subscriber);
			TrueHandler = handler;
			Remover = removerDelegate;
		}
		/// <summary>
		/// Handler to bind to the execution path; invokes the method if the target wasn't deleted between
		/// calls else calls Remover to remove the method.
		/// </summary>

		public void Handler () {
			// The target is read once into a local so it cannot be collected between the null test
			// and the call.
			SubscriberObjectType s = Subscriber.Target as SubscriberObjectType;
			if (s!=null) {
				TrueHandler (s);
			}
			else {
				// When the subscriber has been collected, the event is dropped and the wrapper
				// asks its owner to unsubscribe it.
				Remover (this);
			}
		}
		/// <summary>
		/// Remover to call to determine if our target has been deleted.
		/// </summary>
		/// <remarks>
		/// The only use for the Remover delegate is that it has a signature not tied to the SubscriberObjectType
		/// to form the event/handler pair of the RaiserObjectType.EventName when the SubscriberObjectType doesn't want to
		/// declare its methods.
		/// <para>
		/// Calling Clean when a Handler isn't available allows the dead weak-referenced handlers to be cleaned
		/// up.
		/// </para>
		/// </remarks>

		public void Clean () {
			// Live subscribers are left untouched. Remover runs only for a dead one, so calling
			// Clean repeatedly is harmless while the target is alive.
			SubscriberObjectType s = Subscriber.Target as SubscriberObjectType;
			if (s==null) {
				Remover (this);
			}
		}
	}
	/// <summary>
	/// A WeakDelegate wraps a method call to a particular type, allowing it to be held as an event handler
	/// while also holding a weak reference to the object whose method it calls.
	/// </summary>
	/// <remarks>
	/// <para>
	/// A WeakDelegate has a rather awkward generic signature. There are two bits of data to be gleaned
	/// from the declaration. SubscriberObjectType indicates the instance that will hold the WeakDelegate
	/// such that it is able to access the method and is the type of the object that will be held weakly.
	/// </para>
	/// <para>
	/// Only signatures with zero, one, and two arguments are supported.
	/// </para>
	/// </remarks>

	public class WeakDelegate1<SubscriberObjectType, RaiserObjectType, EventArg1Type> where SubscriberObjectType : class {
		private WeakReference Subscriber;
		/// <summary>
		/// The invocation to make when the event/handler is called.
		/// </summary>
		/// <param name="target">The object instance to be invoked upon.</param>
		/// <param name="eventArg1">The single argument passed to the delegate.</param>

		public delegate void ActualDelegate (SubscriberObjectType target, EventArg1Type eventArg1);
		/// <summary>
		/// The removal function to call we detect a weakreference to be dead.
		/// </summary>
		/// <param name="toRemove">The WeakDelegate that is to be removed.</param>

		public delegate void RemoveDelegate (WeakDelegate1<SubscriberObjectType, RaiserObjectType, EventArg1Type> toRemove);
		private ActualDelegate TrueHandler;
		private RemoveDelegate Remover;
		/// <summary>
		/// Construct a WeakDelegate which wraps a weak reference to the subscriber object.
		/// </summary>
		/// <param name="subscriber">The target of the methods invocation.</param>
		/// <param name="handler">The method to invoke.</param>
		/// <param name="removerDelegate">The method to call when we detect the weak reference is dead.</param>
		public WeakDelegate1 (SubscriberObjectType subscriber, ActualDelegate handler, RemoveDelegate removerDelegate) {
			Subscriber = new WeakReference (subscriber);
			TrueHandler = handler;
			Remover = removerDelegate;
		}
		/// <summary>
		/// Handler to bind to the execution path; invokes the method if the target wasn't deleted between
		/// calls else calls Remover to remove the method.
		/// </summary>
		/// <param name="eventArg1">The first parameter to the delegate.</param>

		public void Handler (EventArg1Type eventArg1) {
			// The target is copied into a strong local for the same reason as in
			// WeakDelegate0.Handler.
			SubscriberObjectType s = Subscriber.Target as SubscriberObjectType;
			if (s!=null) {
				TrueHandler (s, eventArg1);
			}
			else {
				// This class has no Clean method, so dead entries are removed only when the event
				// is raised.
				Remover (this);
			}
		}
	}
	/// <summary>
	/// A WeakDelegate wraps a method call to a particular type, allowing it to be held as an event handler
	/// while also holding a weak reference to the object whose method it calls.
	/// </summary>
	/// <remarks>
	/// <para>
	/// A WeakDelegate has a rather awkward generic signature. There are two bits of data to be gleaned
	/// from the declaration. SubscriberObjectType indicates the instance that will hold the WeakDelegate
	/// such that it is able to access the method and is the type of the object that will be held weakly.
	/// </para>
	/// <para>
	/// Only signatures with zero, one, and two arguments are supported.
	/// </para>
	/// </remarks>

	public class WeakDelegate2<SubscriberObjectType, RaiserObjectType, EventArg1Type, EventArg2Type> where SubscriberObjectType : class {
		private WeakReference Subscriber;
		/// <summary>
		/// The invocation to make when the event/handler is called.
		/// </summary>
		/// <param name="target">The object instance to be invoked upon.</param>
		/// <param name="eventArg1">The first argument passed to the delegate.</param>
		/// <param name="eventArg2">The second argument passed to the delegate.</param>

		public delegate void ActualDelegate (SubscriberObjectType target, EventArg1Type eventArg1, EventArg2Type eventArg2);
		/// <summary>
		/// The removal function to call we detect a weakreference to be dead.
		/// </summary>
		/// <param name="toAddRemove">The WeakDelegate that is to be removed.</param>

		public delegate void RemoveDelegate (WeakDelegate2<SubscriberObjectType, RaiserObjectType, EventArg1Type, EventArg2Type> toAddRemove);
		private ActualDelegate TrueHandler;
		private RemoveDelegate Remover;
		/// <summary>
		/// Construct a WeakDelegate which wraps a weak reference to the subscriber object.
		/// </summary>
		/// <param name="subscriber">The target of the methods invocation.</param>
		/// <param name="handler">The method to invoke.</param>
		/// <param name="removerDelegate">The method to call when we detect the weak reference is dead.</param>
		public WeakDelegate2 (SubscriberObjectType subscriber, ActualDelegate handler, RemoveDelegate removerDelegate) {
			Subscriber = new WeakReference (subscriber);
			TrueHandler = handler;
			Remover = removerDelegate;
		}
		/// <summary>
		/// Handler to bind to the execution path; invokes the method if the target wasn't deleted between
		/// calls else calls Remover to remove the method.
		/// </summary>
		/// <param name="eventArg1">The first parameter to the delegate.</param>
		/// <param name="eventArg2">The second parameter to the delegate.</param>

		public void Handler (EventArg1Type eventArg1, EventArg2Type eventArg2) {
			// The target is copied into a strong local before the null test, so it stays alive
			// through the call.
			SubscriberObjectType s = Subscriber.Target as SubscriberObjectType;
			if (s!=null) {
				TrueHandler (s, eventArg1, eventArg2);
			}
			else {
				// As in the other variants, a collected subscriber makes its handler unsubscribe
				// itself and the event arguments are discarded.
				Remover (this);
			}
		}
	}
}
