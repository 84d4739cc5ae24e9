using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary {
	public interface IRaiseErrorTranslationKeyBuilder : IApplicationInterfaceGroup {
		/// <summary>
		/// This function is called by the RaiseErrorInterpretation to build a Translation.Key from a raiseerror
		/// message.
		/// The mechanism would normally be to register a subclass of this interface into the DefaultApplicationCustomizer
		/// as a member of the Library.Application interface group, then the RaiseErrorInterpretation calls IInstance and
		/// MakeKey to build its Key. Its DescriptiveKeys will be the xml file for the payload string key.
		/// </summary>
		/// <param name="raiseErrorExceptionMessage"></param>
		/// <returns></returns>
		Translation.Key MakeKey(string raiseErrorExceptionMessage);
	}

	public interface IDataImportExport : IApplicationInterfaceGroup {
		/// <summary>
		/// When nonempty, this string is the XmlNamespace to be applied to all DataSets used with this database, allowing a configuration file
		/// to be read and written for use by the Raptor API to be used in place of the DataSet xml schema that is wired into the produced
		/// C# DataSet class.
		/// </summary>
		string DataSetNamespace {
			get;
		}
		// Duplicates to expose effectively to the "custom" property. We no-longer have to custom cast to DBMSServer,
		// instead we use the custom property. This might be needed in other situations like "Windows Peer Networking" etc.
		IServer ServerProperties {
			get;
		}
	}
}
