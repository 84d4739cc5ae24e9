using System;
using System.Collections.Generic;

using Dalsavik.Libraries;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// A class that provides a method to emulate multiple-inheritance of
	/// (various specialized Interface subclasses) by a single class.
	/// Use the QueryInterface() method to obtain a reference to on object of
	/// the specialized Interface class that is provided by that object.
	/// Since it is possible that some code contains a reference to a specialized
	/// object instead of an InterfaceGroup<BInterface>, use the QueryService function
	/// to check.
	/// </summary>
	/// <typeparam name="BI">Interface that other Interface classes must be derived from</typeparam>
	public class GroupedInterface<BI> : InterfaceGroup<BI> where BI : InterfaceGroup<BI>
	{
		/// <summary>
		/// A class that implements the storage of multiple specialized interfaces, distinguishing
		/// them based on their type
		/// </summary>
		private class ImplementingObjectCollection : InterfaceGroup<BI>
		{
			readonly Dictionary<Type, InterfaceGroup<BI>> Contents = new Dictionary<Type, InterfaceGroup<BI>>();
			public ImplementingObjectCollection()
			{
			}
			public void Add<SI>(InterfaceGroup<BI> implementor) where SI : InterfaceGroup<BI>
			{
				Contents[typeof(SI)] = implementor;
			}

			public SI QueryInterface<SI>() where SI : InterfaceGroup<BI>
			{
				InterfaceGroup<BI> val;
				Contents.TryGetValue(typeof(SI), out val);
				return (SI)(object)(val);
			}

			public SI GetInterface<SI>() where SI : InterfaceGroup<BI>
			{
				return (SI)(object)(Contents[typeof(SI)]);
			}
		}

		/// <summary>
		/// Return a reference to the ImplementingObjectCollection containing this instance of a subclass.
		/// </summary>
		readonly ImplementingObjectCollection Providers;

		/// <summary>
		/// Intialize an instance by allocating a object list to record the services it provides.
		/// This should only be called from the constructor of a class derived from this class, to
		/// ensure that the correct services for that class are recorded.
		/// </summary>
		protected GroupedInterface()
		{
			// We use a private inner class to implement a container
			Providers = new ImplementingObjectCollection();
		}

		protected GroupedInterface(GroupedInterface<BI>? others)
		{
			if (others == null)
				Providers = new ImplementingObjectCollection();
			else
				Providers = others.Providers;
		}

		/// <summary>
		/// Add the ISpecializedService object to the list of specialized services available through this object.
		/// Call this from the constructor of the class that derives from this class to
		/// step2 register the interface its derived classes implements'.
		/// </summary>
		/// <param name="implementor"></param>
		protected void RegisterService<SI>(SI implementor) where SI : InterfaceGroup<BI>
		{
			Providers.Add<SI>(implementor);
		}

		/// <summary>
		/// Return a reference to the specialized service implementation object corresponding to the
		/// InterfaceGroup object referenced by service, or null if service is not derived from
		/// InterfaceGroup<BInterface>
		/// </summary>
		public SI QueryInterface<SI>() where SI : InterfaceGroup<BI>
		{
			return Providers.QueryInterface<SI>();
		}

		public SI GetInterface<SI>() where SI : InterfaceGroup<BI>
		{
			return Providers.GetInterface<SI>();
		}
	}
	/// <summary>
	/// The interfaces of a group of services, all offered by <see cref="GroupedInterface{BI}"/> objects sharing one set of providers.
	/// </summary>
	public interface InterfaceGroup<BI> where BI : InterfaceGroup<BI>
	{
	}
}
