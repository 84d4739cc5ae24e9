namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// Provide information about a service that has been written in such a way as to find out its name.
	/// </summary>
	public interface IServiceConfiguration {
		/// <summary>
		/// These members describe the service's identity and only report whether it exists; they
		/// take no action.
		/// </summary>
		string ServiceName {get;}
		string ServiceMachineName {get;}
	    bool	Exists { get; }
	}
}
