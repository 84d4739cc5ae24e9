using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries 
{
	/// <summary>
	/// WeakEvent provides the mechanism for handling Raising Events (is necessary due to the
	/// restriction on the syntax involved in the Raising of Events.
	/// </summary>
	/// <remarks>
	/// There are two important aspects about Events with respect to the Observer Pattern.
	/// <list type="">
	/// <listheader> 
	/// It adds Handlers
	/// - Only exhibits an open ended List of Handlers (which it will invoke in return)
	/// </listheader>
	/// <item><description>
	/// Informal Protocol: It adds Handlers
	/// </description></item>
	/// <item><description>
	/// Intent: - Only exhibits an open ended List of Handlers (which it will invoke in return)
	/// </description></item>
	/// </list>
	/// </remarks>
	/// <typeparam name="HandlerType">A type representing a Handler, usually for speaking to a business object.</typeparam> 

	public partial class WeakEvent<HandlerType>
	{
		public delegate void Action (HandlerType h);
		/// <summary>
		/// A subscription; the subscriber must hold it, since the event only refers to it weakly.
		/// </summary>
		public abstract class Handler
		{
		}

		public static Handler MakeHandler (HandlerType handler)
		{
			return new BoxedDelegate (handler);
		}

		/// <summary>
		/// The callee must come from MakeHandler, because the cast to BoxedDelegate throws for any
		/// other Handler.
		/// </summary>
		public void Add (Handler callee)
		{
			var fromCallee = ((BoxedDelegate)callee);
			// Dead slots are reused, scanning from the end, so the list grows only when every slot
			// is still alive.
			int i = Subscribers.Count;
			while (--i >= 0)
			{
				BoxedDelegate l;
				if (!Subscribers [i].TryGetTarget (out l))
				{
					Subscribers [i].SetTarget (fromCallee);
					return;
				}
			}
			// The list holds only weak references, so the caller must keep the Handler alive; once
			// it is collected, the subscription silently lapses.
			Subscribers.Add (new WeakReference <BoxedDelegate>(fromCallee));
		}

		public void Remove (Handler callee)
		{
			int i = Subscribers.Count;
			while (--i >= 0)
			{
				BoxedDelegate l;
				// Matching is by reference identity, and only the last live match is cleared. A
				// handler added twice needs two calls to remove.
				if (Subscribers [i].TryGetTarget (out l) && l == callee)
				{
					// The slot is emptied rather than removed, so indexes stay stable and Add can
					// reuse it later.
					Subscribers [i].SetTarget (null);
					return;
				}
			}
		}

		public void ForEach (Action invoker)
		{
			// Handlers run from the newest slot to the oldest. Slot reuse can change that order,
			// so callers should not depend on it.
			int i = Subscribers.Count;
			while (--i >= 0)
			{
				BoxedDelegate l;
				if (Subscribers [i].TryGetTarget (out l))
				{
					invoker (l.Delegate);
				}
			}
		}

		private List<WeakReference<BoxedDelegate>> Subscribers = new List<WeakReference<BoxedDelegate>>();
		private class BoxedDelegate : Handler
		{
			public readonly HandlerType Delegate;
			public BoxedDelegate (HandlerType delegateToBox)
			{
				Delegate = delegateToBox;
			}
		}
	}
}
