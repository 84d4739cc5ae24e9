/*
 * Extends a foreign constraint with a finer linkage classification and exposes the first
 * constrained column on each side as Parent and Child. The effective linkage takes Base or Derived
 * from the base constraint's kind; otherwise it uses a private value that starts as Unspecified.
 * That value becomes Property for unrelated constraints on a default table, can be set once from a
 * "linkage" XML extension, or is adopted during a merge.
 */
using System;
using System.Collections;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.DBILibrary {
	[Invariant()]
	public class DBI_Relation:ForeignConstraint {
		public DBI_Column Parent {
			get {
				return ((DBI_Column)Target.ConstrainedFields[0]);
			}
		}
		public DBI_Column Child {
			get {
				return ((DBI_Column)ConstrainedFields[0]);
			}
		}
		public bool IsCaptiveRelation {
			get {
				// Relies on enum order: Captive, Owner, Readonly, Derived and Base count as
				// captive, while None, Unspecified and Property do not.
				return LinkageType >= LinkageTypes.Captive;
			}
		}
		public enum LinkageTypes {
			None, Unspecified, Property, Captive, Owner, Readonly, Derived, Base
		}
		public LinkageTypes LinkageType {
			get {
				// A Base or Derived base kind overrides whatever was stored in pLinkageType.
				switch (base.LinkageType) {
				case ForeignConstraint.LinkageTypes.Base:
					return LinkageTypes.Base;
				case ForeignConstraint.LinkageTypes.Derived:
					return LinkageTypes.Derived;
				}
				return pLinkageType;
			}
		}
		LinkageTypes pLinkageType = LinkageTypes.Unspecified;
		public DBI_Relation(ConstraintCollection container, ForeignConstraint.LinkageTypes linkageType, ArrayList fields, UniqueConstraint uc)
			: base(container, linkageType, fields, uc) {
			if (((DBI_Table)container.Owner).IsDefaultTable) {
				if (base.LinkageType == ForeignConstraint.LinkageTypes.Unrelated) {
					pLinkageType = LinkageTypes.Property;
				}
			}
		}
		public override void FromXmlExtension(string name, string content) {
			if (name == I("linkage")) {
				if (base.LinkageType != ForeignConstraint.LinkageTypes.Unrelated) {
					throw new System.Exception(I("Element <extension name=\"linkage\"> is not allowed on base-table or derived-table references"));
				}
				if (pLinkageType != LinkageTypes.Unspecified) {
					throw new GeneralException(T("<extension name=\"linkage\"> specified more than once"));
				}
				if (!(Container.Owner is DBI_Table)) {
					throw new GeneralException(T("<extension name=\"linkage\"> can only be specified on table fields"));
				}
				// Parsing ignores case, so "captive" yields Captive; a name that is not in the
				// enum makes Enum.Parse throw.
				pLinkageType = (LinkageTypes)Enum.Parse(typeof(LinkageTypes), content, true);
				// Derived is still accepted here, while the other three are rejected.
				if (pLinkageType == LinkageTypes.Base || pLinkageType == LinkageTypes.None || pLinkageType == LinkageTypes.Unspecified) {
					throw new System.Exception(I("Illegal value for <extension name=\"linkage\">"));
				}
			} else {
				base.FromXmlExtension(name, content);
			}
		}

		public override void MergeFrom(ForeignConstraint from) {
			base.MergeFrom(from);
			var f = from as DBI_Relation;
			if (f != null) {
				// For example, Unspecified merged with Owner becomes Owner, while Owner merged
				// with Captive throws.
				if (pLinkageType == LinkageTypes.Unspecified) {
					pLinkageType = f.pLinkageType;
				} else if (f.pLinkageType != pLinkageType && f.pLinkageType != LinkageTypes.Unspecified) {
					throw new System.Exception(I("Conflicting linkage type properties"));
				}
				// Runs after base.MergeFrom, so it checks the merged base kind.
				if (pLinkageType != LinkageTypes.Unspecified && base.LinkageType != ForeignConstraint.LinkageTypes.Unrelated) {
					throw new System.Exception(I("Element <extension name=\"linkage\"> is not allowed on base-table or derived-table references"));
				}
			}
		}
	}
}
