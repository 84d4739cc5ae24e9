/*
 * Represents a trigger as a named extension object whose body text and dependencies are read from
 * XML extensions and merged across layout definitions. The body is held here, and every other
 * extension goes to a dependency implementation. That implementation is resolved when layout
 * changes are finalized.
 */
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary
{
    public class DBI_Trigger : ExtensionObject, IDBI_DependencyObject
    {
        public DBI_Trigger (string name)
            : base (name)
        {
            pDependencyObjectImplementation = new DBI_DependencyObjectImplementation (this);
        }
        public override string Classname
        {
            get { return GeneralKeyBuilder.I ("trigger"); }
        }
        private string pBody;

        public override void FinalizeLayoutChanges()
        {
            DependencyObjectImplementation.Resolve ();
        }
        /// <summary>
        /// A body extension may appear only once per trigger. Any other extension name is handed to
        /// the dependency implementation instead of the base class.
        /// </summary>
        protected override void FromXmlExtension ([Invariant] string name, string content)
        {
            if (name == GeneralKeyBuilder.I ("body"))
            {
                if (Body != null)
                    throw new GeneralException (GeneralKeyBuilder.T ("<extension name=\"body\"> specified multiple times"));
                pBody = content;
            }
            else
                DependencyObjectImplementation.FromXmlExtension (name, content);
        }
        protected override void MergeExtensionsFrom (ExtensionObject from)
        {
            // Merging from an object that is not a trigger skips the body and dependency steps and
            // runs only the base merge. A body is adopted when none is set yet. Two different
            // non-null bodies conflict, while identical ones are accepted.
            DBI_Trigger from1 = from as DBI_Trigger;
            if (from1 != null)
            {
                if (pBody == null)
                    pBody = from1.Body;
                else if (from1.Body != null && from1.Body != pBody)
                    throw new GeneralException (GeneralKeyBuilder.T ("conflicting <extension name=\"body\">"));
                DependencyObjectImplementation.MergeExtensionsFrom (from1);
            }
            base.MergeExtensionsFrom (from);
        }
        public string Body
        {
            get { return pBody; }
        }
        public void BaseFromXmlExtension(string name, string content)
        {
            base.FromXmlExtension(name, content);
        }
        public DBI_Database Database
        {
            get { return (DBI_Database)Container.Database; }
        }
        DBI_DependencyObjectImplementation pDependencyObjectImplementation;
        public DBI_DependencyObjectImplementation DependencyObjectImplementation
        {
            get { return pDependencyObjectImplementation; }
        }
        IDBI_DependencyObject IDBI_DependencyObject.ReferenceInOtherDatabase(DBI_Database otherDatabase)
        { return ReferenceInOtherDatabase(otherDatabase); }
        public DBI_Trigger ReferenceInOtherDatabase(DBI_Database otherDatabase)
        {
            // Finds the trigger with the same name and class name among the other database's
            // extension objects.
            return (DBI_Trigger)otherDatabase.ExtensionObjects.Reference(Name, Classname);
        }
    }
}
