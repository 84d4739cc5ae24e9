namespace Dalsavik.Libraries.XAF.Database.Layout {
	using System.Xml;
	using Dalsavik.Libraries;
	/// <summary>
	/// Refers to a UniqueConstraint through Target, and keeps each constrained field's
	/// FConstrainedBy link and the target's References list in step with that choice.
	/// </summary>
	public class ForeignConstraint : Constraint {
		/// <summary>
		/// Defines what sort of relationship exists between the referring instance and the instance being referred to.
		/// </summary>
		public enum LinkageTypes {
			/// <summary>
			/// Instance is "Unrelated to" (has no automatically-enforced relationship to) the instance to which it refers.
			/// </summary>
			Unrelated,
			/// <summary>
			/// Instance is in an inheriting table and has a relationship to an instance in the inherited-from table.
			/// </summary>
			Base,
			/// <summary>
			/// Instance is in the table being inherited-from, and has the same database record-ID as a referring instance in an inheriting table.
			/// </summary>
			Derived
		}

		protected internal ForeignConstraint(ConstraintCollection container, LinkageTypes linkageType, System.Collections.ArrayList cflds, UniqueConstraint uc)
		  :
				  base(container, cflds)
		{
			// Checks every field before any link is made, so a field already under another foreign
			// constraint throws before any field or target has changed.
			for (int i = ConstrainedFields.Count - 1; i >= 0; --i) {
				Field cf = ConstrainedFields[i];
				if (cf.FConstrainedBy != null)
					throw new GeneralException(KB.K("{0} already has a Foreign constraint"), cf.NameForMessage);
			}
			Target = uc;
			pLinkageType = linkageType;
			// Each instance takes the next value of a static counter, so hash codes differ between
			// instances and never depend on field contents.
			HashCode = NextHashCode++;
		}
		private UniqueConstraint pTarget;
		/// <summary>
		/// This is a tri-state attribute specified by name using the link element's "cascade" attribute, and notated in XML using Statics.GetBoolAttrText.
		/// The default is "Neither"; the others are "True" and "False".
		/// </summary>
		public Dalsavik.Libraries.Xml.BoolOption Cascade;
		private readonly LinkageTypes pLinkageType;
		/// <summary>
		/// Defines what sort of "relationship" exists between the containing instance, referred-from table, and the instance and table being referred to.
		/// </summary>
		public LinkageTypes LinkageType { get { return pLinkageType; } }

		private readonly int HashCode; // a unique one for each ForeignConstraint
		private static int NextHashCode;
		public override int GetHashCode() {
			return HashCode;
		}

		/// <summary>
		/// This property allows changing the Target of the constraint, and hooking it in to any relationships among the ConstrainedFields and the "Target unique constraint".
		/// </summary>
		public UniqueConstraint Target {
			get { return pTarget; }
			set {
				if (pTarget != value) {
					if (pTarget != null) {
						// Drop the constraints
						foreach (Field f in ConstrainedFields)
							f.SetFConstrainedBy(null, -1);
						pTarget.References.Remove(this);
						// An implicit unique constraint that no foreign constraint uses any more
						// is removed from its collection; one marked Explicit stays.
						if (pTarget.References.Count == 0 && !pTarget.Explicit) {
							pTarget.Container.Remove(pTarget);
						}
					}
					pTarget = value;
					if (pTarget != null) {
						// Add the constraints
						pTarget.References.Add(this);
						// The index passed to each field is its position, which lines it up with
						// the target field at the same position.
						for (int i = ConstrainedFields.Count - 1; i >= 0; --i)
							ConstrainedFields[i].SetFConstrainedBy(this, i);
						// Validate scopes
						if (pTarget.Container.Owner.Scope != Table.ScopeValue.Unspecified && Container.Owner.Scope != Table.ScopeValue.Unspecified && Container.Owner.Scope < pTarget.Container.Owner.Scope || pTarget.Container.Owner.Scope == Table.ScopeValue.Multiple)
							throw new GeneralException(KB.K("Foreign constraint cannot refer to table with less-global scope"));
					}
				}
			}
		}

		internal override void FinalizeLayoutChanges() {
			// An unset cascade becomes False once the layout is final, so later XML shows an
			// explicit value.
			if (this.Cascade == Dalsavik.Libraries.Xml.BoolOption.Unspecified)
				this.Cascade = Dalsavik.Libraries.Xml.BoolOption.False;
			UniqueConstraint uc = Target;
			if (!uc.Unique)
				throw new GeneralException(KB.K("foreign link must refer to unique key"));
			if (ConstrainedFields.Count != uc.ConstrainedFields.Count)
				throw new GeneralException(KB.K("foreign link must contain the same number of fields as referenced unique key"));
			// Validate scopes
			if (Container.Owner.Scope < uc.Container.Owner.Scope || uc.Container.Owner.Scope == Table.ScopeValue.Multiple)
				throw new GeneralException(KB.K("Foreign constraint cannot refer to table with less-global scope"));
		}

		/// <summary>
		/// Unlinks this constraint from its target.
		/// </summary>
		internal override void UnlinkForDisposal() {
			// Going through the setter clears field links and may drop an implicit target that no
			// longer has references.
			Target = null;
		}
		public virtual void MergeFrom(ForeignConstraint from) {
			base.MergeFrom(from);
			if (!Target.Matches(from.Target)) {
				throw new GeneralException(KB.K("Differing target unique constraints"));
			}
			if (from.LinkageType != LinkageType) {
				throw new GeneralException(KB.K("Cannot merge mixed base- derived- or unrelated-record constraints"));
			}
			// Neither counts as unset: a set value fills an unset one, and two different set
			// values conflict.
			if (from.Cascade != Dalsavik.Libraries.Xml.BoolOption.Unspecified && this.Cascade != from.Cascade) {
				if (this.Cascade == Dalsavik.Libraries.Xml.BoolOption.Unspecified) {
					this.Cascade = from.Cascade;
				}
				else {
					throw new GeneralException(KB.K("Incompatible 'cascade' settings on foreign constraint"));
				}
			}
		}
		internal override XmlNode ToXml(XmlDocument root, Database.FormatFlags flags) {
			XmlElement linknode = root.CreateElement("link", Database.XmlNamespace);
			linknode.SetAttribute("link", Target.Container.Owner.Name);
			if ((flags & Database.FormatFlags.IncludeNames) != 0 && Name != null)
				linknode.SetAttribute("name", Name);
			string cascade = Dalsavik.Libraries.Xml.Statics.GetBoolAttrText(Cascade);
			if (cascade != null)
				linknode.SetAttribute("cascade", cascade);
			// Column elements are written only for multi-field keys or when the single target
			// field is Named; otherwise the table link alone is written.
			if (ConstrainedFields.Count > 1 || Target.ConstrainedFields[0].Named)
				for (int ix = 0; ix < ConstrainedFields.Count; ++ix) {
					XmlElement column = root.CreateElement("link", Database.XmlNamespace);
					column.SetAttribute("name", ConstrainedFields[ix].Name);
					column.SetAttribute("link", Target.ConstrainedFields[ix].Name);
					linknode.AppendChild(column);
				}
			return linknode;
		}
	}
}
