/*
 * Models a stored procedure as a named extension object built from XML extensions. The "body"
 * extension supplies the procedure text, and every other extension goes to the dependency helper
 * created in the constructor. Merging from another DBI_Procedure adopts its body when this one has
 * none and rejects a different one. FinalizeLayoutChanges later resolves the gathered
 * dependencies. ReferenceInOtherDatabase looks up the procedure with the same name and class name
 * in another database.
 */
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary {
	public class DBI_Procedure : ExtensionObject, IDBI_DependencyObject {
		public DBI_Procedure(string name)
			: base(name) {
			pDependencyObjectImplementation=new DBI_DependencyObjectImplementation(this);
		} // DBI_Procedure() constructor

		public override string Classname => GeneralKeyBuilder.I("procedure");

		string pBody;
		DBI_DependencyObjectImplementation pDependencyObjectImplementation;

		public override void FinalizeLayoutChanges() {
			DependencyObjectImplementation.Resolve();
		}

		protected override void FromXmlExtension(string name, string content) {
			if (name==GeneralKeyBuilder.I("body")) {
				// Body returns pBody, so a second "body" extension in the same definition throws
				// here.
				if (Body!=null)
					throw new GeneralException(GeneralKeyBuilder.T("<extension name=\"body\"> specified multiple times"));
				pBody=content;
			} else {
				DependencyObjectImplementation.FromXmlExtension(name, content);
			}
		} // FromXmlExtension()

		protected override void MergeExtensionsFrom(ExtensionObject from) {
			DBI_Procedure ft=from as DBI_Procedure;
			// A source that is not a DBI_Procedure skips the body and dependency merge but still
			// reaches the base merge.
			if (ft!=null) {
				// Example: with a null body and a source body "X", the result is "X". "X" against
				// "Y" throws. "X" against a null source body keeps "X".
				if (pBody==null)
					pBody=ft.Body;
				else if (ft.Body!=null && ft.Body!=pBody)
					throw new GeneralException(GeneralKeyBuilder.T("conflicting <extension name=\"body\">"));
				DependencyObjectImplementation.MergeExtensionsFrom(ft);
			}
			base.MergeExtensionsFrom(from);
		} // MergeExtensionsFrom()

		public string Body => pBody;
		public void BaseFromXmlExtension(string name, string content) {
			base.FromXmlExtension(name, content);
		}
		public DBI_Database Database => (DBI_Database)Container.Database;

		IDBI_DependencyObject IDBI_DependencyObject.ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			return ReferenceInOtherDatabase(otherDatabase);
		}
		public DBI_Procedure ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			// The lookup uses this procedure's Name and the Classname "procedure". The cast
			// assumes the found object is a DBI_Procedure.
			return (DBI_Procedure)otherDatabase.ExtensionObjects.Reference(Name, Classname);
		}
		public DBI_DependencyObjectImplementation DependencyObjectImplementation => pDependencyObjectImplementation;
	} // class DBI_Procedure
} // namespace Dalsavik.Libraries.DBILibrary
