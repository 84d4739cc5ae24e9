using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This is a base class for subscribers to DisablerProperties creating WeakReferences to themselves for each EnabledChanged
	/// subscription. This enables instances to be abandoned without being obliged to Unsubscribe from the DisablerProperties.
	/// <br/>
	/// The subscribers must perform the subscription using SubscribeTo: this ensures they subscribe and that
	/// they will auto-unsubscribe on termination.
	/// <br/>
    /// The subscribers must implement <see cref="EnabledChangedCallback"/> to perform the work of their subscription.
	/// </summary>
	/// <className>WeaklySubscribingDisablerReferencer</className>
	[SuppressViewModelReplacement]
	public abstract class WeaklySubscribingDisablerReferencer {
		/// <summary>
		/// This interface represents the object returned by the SubscribeTo method, allowing a client
		/// to unsubscribe if it has need to, while retaining its hooked up event handler.
		/// </summary>
		/// <className>Subscription</className>
		protected interface Subscription {
			void Unsubscribe();
		}
		/// <summary>
		/// This is a callback method subscribers must implement to handle the actual events from the IDisablerProperties.
		/// </summary>
		/// <methodName>EnabledChangedCallback</methodName>
		protected abstract void EnabledChangedCallback();

		private class WeaklyReferencingDelegate : Subscription {
			/// <summary>
			/// Only the subscriber is held weakly; the notifier is held strongly, so that the
			/// handler can be removed later.
			/// </summary>
			private readonly WeakReference SubscriberReference;
			private readonly IDisablerProperties Notifier;
			public readonly IEnabledChangedEvent Handler;

			public WeaklyReferencingDelegate(WeaklySubscribingDisablerReferencer subscriber, IDisablerProperties notifier) {
				SubscriberReference = new WeakReference(subscriber);
				Notifier = notifier;
				// We create a new delegate bound to ourselves. Subscribe it in the right place.
				Handler = new IEnabledChangedEvent(DelegateTargetMethod);
			}
			
			/// <summary>
			/// Once the subscriber has been collected, the first event to arrive removes this
			/// handler, so a dead subscription lasts only until the next event.
			/// </summary>
			private void DelegateTargetMethod() {
				WeaklySubscribingDisablerReferencer subscriber = SubscriberReference.Target as WeaklySubscribingDisablerReferencer;
				if (subscriber != null) {
					subscriber.EnabledChangedCallback();
				} else {
					Notifier.EnabledChanged -= Handler;
				}
			}
			public void Unsubscribe() {
				Notifier.EnabledChanged -= Handler;
			}
		}
		/// <summary>
		/// This method should be called by subscribing code to perform the subscription with the weak reference mechanism.<br/>
		/// The method returns a Subscription object that can be used to Unsubscribe(): this should generally not be necessary.
		/// </summary>
		/// <methodName>SubscribeTo</methodName>
		protected Subscription SubscribeTo(IDisablerProperties notifier) {
			WeaklyReferencingDelegate obj = new WeaklyReferencingDelegate(this, notifier);
			// The notifier references only this small relay object, never the subscriber.
			notifier.EnabledChanged += obj.Handler;
			return obj;
		}
	}
}
