namespace Dalsavik.Libraries.Settings {
	using Dalsavik.Libraries.TypeInfo;

	///<summary>
	/// Settings component. Is a superclass to support different methods of setting storage. 
	/// its up to clients to decide what storage the use.
	///</summary>
	public abstract class Settings {
		/// <summary>
		/// Define the label for the object
		/// </summary>
		/// <param name="setIdentification">Identification of the settings object</param>
		/// <param name="setObject">The settings object</param>
		public Settings(string setIdentification, object setObject) {
			// Both values are kept in private fields; subclasses cannot read them through any
			// member shown here.
			settingObjectIdentification = setIdentification;
			settingObject = setObject;
		}

		///<summary>
		///loads up the settings
		///</summary>
		public abstract bool Load();

		///<summary>saves the settings</summary>
		public abstract bool Save();

		///<summary>binds a single setting</summary>
		public abstract void Bind(string settingID, object bindableObject, TypeInfo settingTypeInfo, object defaultValue);

		#region Class data

		private string settingObjectIdentification;

		private object settingObject;

		#endregion Class data
	}
}
