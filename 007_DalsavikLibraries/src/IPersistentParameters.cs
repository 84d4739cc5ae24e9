namespace Dalsavik.Libraries {
	/// <summary>
	/// Provides a general interface to some persistant object's storage.
	/// </summary>
	public interface IPersistentParameters
	{
		/// <summary>
		/// Sets the value of the parameter with the given name.
		/// </summary>
		/// <param name="name">The name of the parameter to change.</param>
		/// <param name="v">The new value.</param>
		void SetValue([Dalsavik.Libraries.Translation.Invariant]string name, object v);
		/// <summary>
		/// Retrieves the value of the selected parameter.
		/// </summary>
		/// <param name="name">The name of the parameter to retrieve.</param>
		/// <returns>The value, or null if no such parameter has a value.</returns>
		object GetValue([Dalsavik.Libraries.Translation.Invariant]string name);
		/// <summary>
		/// True iff the source of the object exists.
		/// </summary>
		bool Exist { get; }

	}
	/// <summary>
	/// Parameters kept as the values of a registry key (none exist if the key could not be opened).
	/// </summary>
	public class RegistryPersistentParameters : IPersistentParameters
	{
		readonly Microsoft.Win32.RegistryKey Key;
		public RegistryPersistentParameters(Microsoft.Win32.RegistryKey key)
		{
			Key = key;
		}
		public void SetValue([Dalsavik.Libraries.Translation.Invariant]string name, object v)
		{
			Key.SetValue(name, v);
		}
		public object GetValue([Dalsavik.Libraries.Translation.Invariant]string name)
		{
			return Key.GetValue(name);
		}
		public bool Exist { get { return Key != null; } }
	}
}
