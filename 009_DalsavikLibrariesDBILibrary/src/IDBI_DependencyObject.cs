using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary {
	public interface IDBI_DependencyObject {
		/// <summary>
		/// Generic call that processes an element expected to be a child of this node. It calls FromXmlExtension with the
		/// tag name and element content.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="content"></param>
		void BaseFromXmlExtension(string name, string content);
		DBI_Database Database {
			get;
		}
		/// <summary>
		/// Return a new proxy object representing this object in a different database than its own.
		/// </summary>
		/// <param name="otherDatabase">The desired returned object's Database property</param>
		/// <returns></returns>
		IDBI_DependencyObject ReferenceInOtherDatabase(DBI_Database otherDatabase);
		DBI_DependencyObjectImplementation DependencyObjectImplementation {
			get;
		}
	}
}
