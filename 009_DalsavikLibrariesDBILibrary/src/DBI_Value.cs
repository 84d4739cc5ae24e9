/*
 * Defines a layout field with database-specific display and behaviour settings, all read from XML
 * extensions: line count, usage, pick source, a control-provider field reference and server
 * date/time flags. Each setting may be given once when read and must agree when definitions are
 * merged. Unhandled extensions go to a dependency implementation, which is merged after
 * constraints and resolved when layout changes are finalized. Derived properties such as
 * LinkageType and PreferredLineCount combine these settings with the field's constraint relation
 * and type.
 */
using System;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Reflection;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// A field whose constraint, if any, is read through FConstrainedBy as a DBI_Relation.
	/// </summary>
	[Invariant]
    public class DBI_Value : Field, IDBI_DependencyObject
    {
        public bool IsWriteable
        {
            get { return !WriteType.SubtypeOf (NullTypeInfo.NonNullUniverse); }
        }
        public bool IsConstrained
        {
            get { return FConstrainedBy != null; }
        }

        public enum UsageType
        {
            Normal,
            Password,
            EMailLink,
            WebLink,
            ProtocolEncodedLink,
            Image,
            Html,
            IntervalDays,
            IntervalHours,
            ShortDateFormat,
            LongDateFormat,
            Indicator,
        };

        public DBI_Relation RelationToParent
        {
            get { return (DBI_Relation)FConstrainedBy; }
        }

        private ulong pNormativeHash = 0;
        /// <summary>
        /// A separate flag, not a zero check, marks the hash as computed, so a Name whose hash is
        /// zero is still hashed only once.
        /// </summary>
        private bool pNormativeHashCalculated = false;
        public ulong NormativeHash
        {
            get
            {
                if (!pNormativeHashCalculated)
                {
                    pNormativeHash = Strings.Hash (Name);
                    pNormativeHashCalculated = true;
                }
                return pNormativeHash;
            }
        }

        public DBI_Column ConstrainedBy
        {
            // Valid only when IsConstrained. Picks the field at FConstrainedByIndex from the
            // ConstrainedFields of the relation's target.
            get { return (DBI_Column)FConstrainedBy.Target.ConstrainedFields[FConstrainedByIndex]; }
        }

        public DBI_Relation.LinkageTypes LinkageType
        {
            // An unconstrained value gives None. Otherwise the relation's linkage is used,
            // replaced by Property when the container's owner is not a DBI_Table. Base and Derived
            // pass through unchanged, and any other linkage becomes Readonly when the value is not
            // writeable. For example, a non-writeable value in a table with a Property relation
            // reports Readonly, while the same value with a Base relation stays Base.
            get
            {
                if (!IsConstrained)
                    return DBI_Relation.LinkageTypes.None;
                DBI_Relation.LinkageTypes linkageType = RelationToParent.LinkageType;
                DBI_Table ot = Container.Owner as DBI_Table;
                if (ot == null)
                    linkageType = DBI_Relation.LinkageTypes.Property;
                if (linkageType == DBI_Relation.LinkageTypes.Base || linkageType == DBI_Relation.LinkageTypes.Derived)
                    return linkageType;
                else if (!IsWriteable)
                    return DBI_Relation.LinkageTypes.Readonly;
                else
                    return linkageType;
            }
        }

        /// <summary>
        /// Sentinel meaning no "lines" extension has been read, so an explicit count of zero can be
        /// told apart from no setting.
        /// </summary>
        public const uint PreferredLineCountUnspecified = 0xffffffff;
        private uint pPreferredLineCount = PreferredLineCountUnspecified;

        public DBI_Value (string n)
            : base (n)
        {
            pDependencyObjectImplementation = new DBI_DependencyObjectImplementation (this);
        }
        public override void FinalizeLayoutChanges ()
        {
            DependencyObjectImplementation.Resolve ();
            // Dependencies are resolved before the base class finalizes.
            base.FinalizeLayoutChanges ();
        }
        public uint PreferredLineCount
        {
            // An explicit line count wins. Otherwise a string type with MaxLines above zero gives
            // MaxLines capped at 20 (5 gives 5, 50 gives 20), a constrained value gives 12, and
            // anything else gives 0.
            get
            {
                if (pPreferredLineCount == PreferredLineCountUnspecified)
                {
                    StringTypeInfo st = EffectiveType as StringTypeInfo;
                    if (st != null && st.MaxLines > 0)
                        return (st.MaxLines < 20) ? st.MaxLines : 20;
                    if (IsConstrained)
                        return 12; // this is also row editablity in inner dialog or grid.
                    else
                        return 0;
                }
                else
                    return pPreferredLineCount;
            }
        }
        private UsageType? pUsage;
        public UsageType? Usage
        {
            get { return pUsage; }
        }
        private string pPickFrom;
        public string PickFrom
        {
            get { return pPickFrom; }
        }

        private bool pServerSetsDateTime;
        public bool ServerSetsDateTime
        {
            get { return pServerSetsDateTime; }
        }

        private bool pServerGetsDateTime;
        public bool ServerGetsDateTime
        {
            get { return pServerGetsDateTime; }
        }

        private string pEnumText;
        public string EnumText
        {
            get { return pEnumText; }
        }

        /// <summary>
        /// Obtain the EnumValueTextRepresentations as represented by EnumText.
        /// </summary>
        /// <returns>The value</returns>
        public EnumValueTextRepresentations ObtainEnumText()
        {
            // Reads EnumText as a dotted member name with an optional assembly part after the last
            // comma, then fetches the value of that public static field. For "N.C.F, A" the comma
            // split leaves "N.C.F" and ", A". The last dot then gives the type name "N.C, A" and
            // the member "F", which Type.GetType resolves before InvokeMember reads the field.
            string t = EnumText;
            if (t == null)
                return null;
            // Use all but the last portion of the specified name as a classname so we
            // can reference a static class member to get the result.
            int lastDot = t.LastIndexOf('.');
            int lastComma = t.LastIndexOf(',');
            string assm = "";
            if (lastComma >= 0)
            {
                assm = t.Substring(lastComma);
                t = t.Substring(0, lastComma);
                lastDot = t.LastIndexOf('.');
            }
            assm = t.Substring(0, lastDot) + assm;
            string className = t.Substring(lastDot + 1);
            Type sampleType = Type.GetType(assm);
            object x = sampleType.InvokeMember(className, BindingFlags.GetField | BindingFlags.Static | BindingFlags.Public, null, null, new object[0]);
            return (EnumValueTextRepresentations)x;
        }
        protected override void FromXmlExtension ([Invariant] string name, string content)
        {
            if (name == "lines")
            {
                // Each extension below may appear once, and a repeat throws instead of overwriting
                // the earlier value.
                if (pPreferredLineCount != PreferredLineCountUnspecified)
                    throw new GeneralException (GeneralKeyBuilder.T ("<extension name=\"lines\"> specified more than once"));
                pPreferredLineCount = uint.Parse (content);
            }
            else if (name == "usage")
            {
                if (pUsage != null)
                    throw new GeneralException (GeneralKeyBuilder.T ("<extension name=\"usage\"> specified more than once"));
                // The usage text is matched to a UsageType member, ignoring case.
                pUsage = (UsageType)Enum.Parse (typeof (UsageType), content, true);
            }
            else if (name == "pickfrom")
            {
                if (pPickFrom != null)
                    throw new GeneralException (GeneralKeyBuilder.T ("<extension name=\"pickfrom\"> specified more than once"));
                pPickFrom = content;
            }
            else if (name == "controlprovider")
            {
                if (pEnumText != null)
                    throw new GeneralException (GeneralKeyBuilder.T ("<extension name=\"controlprovider\"> specified more than once"));
                pEnumText = content;
            }
            else if (name == GeneralKeyBuilder.I("serversetsDateTime"))
            {
                pServerSetsDateTime = true;
                // Besides setting the flag, this registers dependencies on the owner table and on
                // its Id column, each conditioned on a path to the row of that table.
                DependencyObjectImplementation.AddDependency((DBI_Table)Container.OwnerTable, new DBI_DependencyCondition(new DBI_PathToRow((DBI_Table)Container.OwnerTable)));
                DependencyObjectImplementation.AddDependency((DBI_Column)Container.OwnerTable.Id, new DBI_DependencyCondition(new DBI_PathToRow((DBI_Table)Container.OwnerTable)));
            }
            else if (name == GeneralKeyBuilder.I("servergetsDateTime"))
                pServerGetsDateTime = true;
            else
                DependencyObjectImplementation.FromXmlExtension (name, content);
        }

        protected override void MergeFrom(NamedObject from)
        {
            // The base merge runs first. Lines and usage then conflict whenever both sides set
            // them, even to equal values, whereas pickfrom and controlprovider conflict only when
            // the strings differ. The two server date/time flags are OR-ed, so if either side sets
            // one, it stays set.
            base.MergeFrom (from);
            var f = from as DBI_Value;
            if (f != null)
            {
                if (f.pPreferredLineCount != PreferredLineCountUnspecified)
                {
                    if (pPreferredLineCount == PreferredLineCountUnspecified)
                        pPreferredLineCount = f.pPreferredLineCount;
                    else
                        throw new GeneralException (GeneralKeyBuilder.T ("Conflicting settings of <extension name=\"lines\">"));
                }
                if (f.pUsage != null)
                {
                    if (pUsage == null)
                        pUsage = f.pUsage;
                    else
                        throw new GeneralException (GeneralKeyBuilder.T ("Conflicting settings of <extension name=\"usage\">"));
                }
                if (f.pPickFrom != null)
                {
                    if (pPickFrom == null)
                        pPickFrom = f.pPickFrom;
                    else if (pPickFrom != f.pPickFrom)
                        throw new GeneralException (GeneralKeyBuilder.T ("Conflicting settings of <extension name=\"pickfrom\">"));
                }
                if (f.pEnumText != null)
                {
                    if (pEnumText == null)
                        pEnumText = f.pEnumText;
                    else if (pEnumText != f.pEnumText)
                        throw new GeneralException (GeneralKeyBuilder.T ("Conflicting settings of <extension name=\"controlprovider\">"));
                }
                pServerSetsDateTime |= f.pServerSetsDateTime;
                pServerGetsDateTime |= f.pServerGetsDateTime;
            }
        }
        public override void MergeFromAfterConstraints(NamedObject from)
        {
            // Dependency extensions are merged here, after constraints, instead of in MergeFrom.
            base.MergeFromAfterConstraints(from);
            var f = from as DBI_Value;
            if (f != null)
                DependencyObjectImplementation.MergeExtensionsFrom(f);
        }
        internal void MergeExtensionsFromMainTableToDefaultTable(DBI_Column from)
        {
            // Copies the four display settings unconditionally, overwriting any already set, but
            // leaves the server date/time flags and the dependencies untouched.
            pPreferredLineCount = from.pPreferredLineCount;
            pUsage = from.pUsage;
            pPickFrom = from.pPickFrom;
            pEnumText = from.pEnumText;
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
        public DBI_Value ReferenceInOtherDatabase(DBI_Database otherDatabase)
        {
            // Finds the counterpart in the other database by this value's FullName.
            return (DBI_Value)otherDatabase.ReferenceQualifiedFieldOrVariable(FullName);
        }
    }

    /// <summary>
    /// A DBI_Value subclass that adds no members of its own.
    /// </summary>
    [Invariant]
    public class DBI_Variable : DBI_Value
    {
        public DBI_Variable (string n)
            : base (n)
        {
        }
    }
}
