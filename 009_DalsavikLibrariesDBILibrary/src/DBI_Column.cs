using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary
{
	[Invariant]
	public class DBI_Column : DBI_Value
	{
        public DBI_Table Table
        {
            get { return (DBI_Table)Container.Owner; }
        }
		public DBI_Column(string n)
			: base(n) {
		} // DBI_Column() constructor

		List<DBI_WriteRestriction> pWriteRestrictions;
		public List<DBI_WriteRestriction> WriteRestrictions => pWriteRestrictions;

		/// <summary>
		/// The list is created on first use, so WriteRestrictions is null until a restriction is
		/// added.
		/// </summary>
		internal void AddWriteRestriction(DBI_WriteRestriction restriction) {
			if (pWriteRestrictions == null)
				pWriteRestrictions = new List<DBI_WriteRestriction>();
			pWriteRestrictions.Add(restriction);
		}

		bool QualifyLabelKey;
        protected override void MergeFrom(NamedObject from)
        {
            base.MergeFrom(from);
            if (from is DBI_Column)
                QualifyLabelKey = ((DBI_Column)from).QualifyLabelKey;
        }
        protected override void FromXmlExtension(string name, string content)
        {
            if (name == GeneralKeyBuilder.I("linkage"))
            {
                if (FConstrainedBy == null)
                    throw new System.Exception(GeneralKeyBuilder.I("<field> extended attribute 'linkage' cannot be applied without 'link=' attributes"));
                else
                    FConstrainedBy.FromXmlExtension(name, content);
            }
            else if (name == GeneralKeyBuilder.I("qualifylabelkey"))
                QualifyLabelKey = true;
            else
                base.FromXmlExtension(name, content);
        } // FromXmlExtension()

		/// <summary>
		/// Index when the column is a foreign key and is not the sole member of a unique
		/// constraint.
		/// </summary>
		public bool ShouldIndex() {
			return (UConstrainedBy == null || UConstrainedBy.ConstrainedFields.Count > 1) && FConstrainedBy != null;
		}

		/// <summary>
		/// Looks up the row's column by this column's name and casts it, so the row's table must
		/// hold a DBIDataColumn with that name.
		/// </summary>
		public object this[DataRow r] {
			get {
				return ((DBIDataColumn)r.Table.Columns[Name])[r];
			}
			set {
				((DBIDataColumn)r.Table.Columns[Name])[r] = value;
			}
		}
		public object this[DataRow r, DataRowVersion v] {
			get {
				return ((DBIDataColumn)r.Table.Columns[Name])[r, v];
			}
		}

        protected override Key BuildLabelKey(ContextReference contextRef, string localPart)
        {
            if (Table.ExternalId != null)
            {
                // If the external id is just a single field and it has the same name as this field then we want a special prefix so that if this is a
                // foreign key reference then we can output the name of the foreign item (more sensible for users).
                Field[] ei = Table.ExternalId;
                string prefix = null;
                // A "Code" column, or one marked qualifylabelkey, always gets the qualifying
                // prefix.
                if (Name == GeneralKeyBuilder.I("Code") || QualifyLabelKey)
                    prefix = GeneralKeyBuilder.I("Qualifylabelkey");
                int i = Array.IndexOf(ei, this);
                if (i >= 0)
                {
                    // n counts the other external-id columns. Only for up to three columns are the
                    // hidden and salt columns left out; if none remain, this is the sole
                    // identifier.
                    int n = ei.Length - 1;
                    if (n <= 2)
                    {
                        int j = Table.PathToHiddenColumn != null ? Array.IndexOf(ei, Table.PathToHiddenColumn.Column) : -1;
                        if (j >= 0 && j != i)
                            --n;    // No longer counting the hidden column in the decisions we make for this column
                        int k = Table.SaltColumn != null ? Array.IndexOf(ei, Table.SaltColumn) : -1;
                        if (k >= 0 && k != i && k != j)
                            --n;    // No longer counting the salt column in the decisions we make for this column
                        if (n == 0)
                            prefix = GeneralKeyBuilder.I("SoleIdentifier");
                    }
                }
                if (prefix != null)
                {
                    // See if this is also the unique identifier
                    var uk = UConstrainedBy;
                    // The prefixed key is used only if the unique constraint covers exactly the
                    // external-id columns. Otherwise the base label key is used.
                    if (uk != null && uk.Unique && uk.ConstrainedFields.Count == ei.Length)
                    {
                        Collections.Set<Field> s = new Collections.Set<Field>(uk.ConstrainedFields.Cast<Field>());
                        for (int j = ei.Length; --j >= 0; )
                        {
                            if (!s.Contains(ei[j]))
                            {
                                uk = null;
                                break;
                            }
                        }
                    }
                    else
                        uk = null;
                    if (uk != null)
                        return new SimpleKey(contextRef, localPart, prefix);
                }
            }
            return base.BuildLabelKey(contextRef, localPart);
        }
    } // class DBI_Column
} // namespace Dalsavik.Libraries.DBILibrary
