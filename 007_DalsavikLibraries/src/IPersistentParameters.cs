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
}
