using Dalsavik.Libraries.TypeInfo;


namespace Dalsavik.Libraries.Settings
{
	/// <summary>
	/// Settings store that keeps nothing: Load and Save always report success and Bind ignores its
	/// arguments.
	/// </summary>
	public class EmptySettings : GroupedInterface<IApplicationInterfaceGroup>, Application.ISettings
	{
		/// <summary>
		/// Attaches and registers an instance to service to the specified it's OuterGroup.
		/// </summary>
		/// <param name="attachTo"></param>
		public EmptySettings(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo)
		{
			// Registers itself as the ISettings service for its outer group.
			RegisterService<Application.ISettings>(this);
		}

		public bool Load()
		{
			return true;			
		}

		public bool Save()
		{
			return true;
		}

		public void Bind(string settingID, object bindableObject, TypeInfo.TypeInfo settingTypeInfo, object defaultValue)
		{
		}
	}
}
