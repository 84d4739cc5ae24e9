namespace Dalsavik.Libraries.XAF.Database.Layout {
	using System.Collections.Generic;
	using System.Xml;
	using Dalsavik.Libraries;
	/// <summary>
	/// In addition to the Constraint class base, we keep track of which of our *referential* ("ForeignConstraint") constraints refer to us,
	/// which also affects the container of ourself (which does not retain us if nobody's using us and we're not explicitly specified).
	/// </summary>
	public class UniqueConstraint : Constraint {
		/// <summary>
		/// Indicates whether the constrained fields are required to be unique.
		/// </summary>
		public bool Unique;
		/// <summary>
		/// Indicates that this constraint was explicitly specified, so it is retained even when no ForeignConstraint refers to it.
		/// </summary>
		public bool Explicit;
		/// <summary>
		/// the ForeignConstraints referencing this UniqueConstraint, that is those that have us as their Target
		/// </summary>
		public List<ForeignConstraint> References;
		/// <summary>
		/// When the WhereAttribute is not null, it must be specified as where="..." in the XML
		/// We presume it translates to a raw where attribute in the SQL definition of a unique constraint,
		/// so any field names used should be visible in the containing table.
		/// </summary>
		public string WhereAttribute;
		protected internal UniqueConstraint(ConstraintCollection container, bool is_unique, string whereExpression, System.Collections.ArrayList names)
		  :
				  base(container, names) 
		{
			// A field can carry only one unique constraint; links are set as the loop runs, so a
			// throw can leave later fields already linked.
			for (int i = ConstrainedFields.Count - 1; i >= 0; --i) {
				Field cf = ConstrainedFields[i];
				if (cf.UConstrainedBy != null)
					throw new GeneralException(KB.K("{0} already has a Unique constraint"), cf.NameForMessage);
				cf.SetUConstrainedBy(this, i);
			}
			Unique = is_unique;
			WhereAttribute = whereExpression;
			References = new List<ForeignConstraint>();
			// Starts implicit, so a ForeignConstraint dropping its last reference removes it
			// unless Explicit is set later.
			Explicit = false;
		}
		internal override void FinalizeLayoutChanges() {
		}

		internal override void UnlinkForDisposal() {
			// Refuses removal while referenced, so no ForeignConstraint is left with a detached
			// Target.
			if (References.Count > 0)
				throw new GeneralException(KB.K("Cannot remove Unique constraint while it is referenced by ForeignConstraints"));
			foreach (Field cf in ConstrainedFields) {
				cf.SetUConstrainedBy(null, -1);
			}
		}

		/// <summary>
		/// True if this is an unconditional unique constraint on the owning table's Id field alone.
		/// </summary>
		public bool IsPrimary { get {
				// A where clause makes the constraint conditional, so it never counts as primary.
				return Unique && WhereAttribute == null && ConstrainedFields.Count == 1 && ConstrainedFields[0] == Container.Owner.Id;
			} }

		protected internal virtual void MergeFrom(UniqueConstraint from) {
			base.MergeFrom(from);
			if (this.Unique != from.Unique)
				throw new GeneralException(KB.K("Conflicting unique attribute on unique constraints"));
			if (this.WhereAttribute != from.WhereAttribute)
				throw new GeneralException(KB.K("Conflicting where attribute on unique constraints"));
			// Explicit only moves from false to true when merging, never back.
			if (!Explicit)
				Explicit = from.Explicit;
		}
		internal bool Matches(UniqueConstraint other) {
			// Name and Explicit are not compared, so constraints that differ only in those still
			// match.
			return ConstrainedFields.CompareTo(other.ConstrainedFields)==0 
				&& Unique==other.Unique
				&& this.WhereAttribute == other.WhereAttribute
				&& this.IsPrimary == other.IsPrimary;
		}
		internal override XmlNode ToXml(XmlDocument root, Database.FormatFlags flags) {
			XmlElement uqnode = root.CreateElement("unique", Database.XmlNamespace);
			// Unique is written only when false, so a missing attribute means true.
			if (!Unique)
				uqnode.SetAttribute("unique", "false");
			if (WhereAttribute != null)
				uqnode.SetAttribute("where", WhereAttribute);
			if ((flags & Database.FormatFlags.IncludeNames)!=0 && Name!=null)
				uqnode.SetAttribute("name", Name);
			foreach (Field f in ConstrainedFields) {
				XmlElement col = root.CreateElement("field", Database.XmlNamespace);
				col.SetAttribute("name", f.Name);
				uqnode.AppendChild(col);
			}
			return uqnode;
		}
	}
}
