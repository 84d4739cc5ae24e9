/*
 * Describes a field of a table, or a variable or parameter under another owner, and turns its XML
 * attributes into constraints on the owning table. FromXml reads the base, derived, link, unique,
 * uname, lname, where and cascade attributes and checks which combinations are allowed. It then
 * asks the table's constraint collection for unique and foreign constraints over this single
 * field, which may point at targets defined later. SetUConstrainedBy and SetFConstrainedBy record
 * the covering constraints, and ToXml uses them to write the same attributes back.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	public class Field : TypedObject, IComparable //included IComparable to get things done in FieldReferenceCollection.CompareTo()
	{
		// The Unique constraint (if this field is constrainedby a unique constraint)
		UniqueConstraint? pUConstrainedBy;
		// The index of this field within the constraint's list
		int pUConstrainedByIndex;
		// The Foreign (if this table is constrainedby a foreign constraint)
		ForeignConstraint? pFConstrainedBy;
		// The index of this field within the constraint's list
		int pFConstrainedByIndex;
		// The default value of this field
		protected TypeInfo.TypeInfo? pDefaultTypeInfo;
		protected internal Field(string name)
            : base(name) {
			RefOnly = false;
		}
		/// <summary>
		/// Get the fully qualified name of this field in the database.
		/// </summary>
		public string NameForMessage {
			get {
				// Gives "variable 'X'" when the database owns the collection; otherwise the owner
				// is cast to Table, so field Amount in table Invoice yields "field
				// 'Invoice.Amount'".
				return (Container.Owner is Database ? "variable '" : "field '" + ((Table)Container.Owner).Name + ".") + Name + "'";
			}
		}
		public new FieldCollection Container {
			get {
				return (FieldCollection)base.Container;
			}
		}
		public UniqueConstraint? UConstrainedBy => pUConstrainedBy;
		public int UConstrainedByIndex => pUConstrainedByIndex;
		/// <summary>
		/// The index is this field's position in the unique constraint's field list; ToXml uses
		/// this record to decide whether to write a unique attribute.
		/// </summary>
		internal void SetUConstrainedBy(UniqueConstraint? c, int i) {
			pUConstrainedBy = c;
			pUConstrainedByIndex = i;
		}
		public ForeignConstraint? FConstrainedBy => pFConstrainedBy;
		public int FConstrainedByIndex => pFConstrainedByIndex;
		/// <summary>
		/// LinkField is also pointed at the target field at the same position, so field 1 of a
		/// two-field link maps to the target's field 1. Passing null clears LinkField, and a target
		/// that lists no fields leaves LinkField unchanged.
		/// </summary>
		internal void SetFConstrainedBy(ForeignConstraint? c, int i) {
			pFConstrainedBy = c;
			pFConstrainedByIndex = i;
			if (c != null && c.Target.ConstrainedFields.Count > 0)
				LinkField = c.Target.ConstrainedFields[i];
			else if (c == null)
				LinkField = null;
		}
		/// <summary>
		/// Return the default TypeInfo for this field if it is defined.
		/// </summary>
		public TypeInfo.TypeInfo DefaultTypeInfo {
			get {
				// Only fields of a table whose Defaults option is True have a default type. It is
				// the effective type widened to accept NULL, built on first use and then kept in
				// pDefaultTypeInfo.
				if (!(Container.Owner is Table))
					throw new System.InvalidOperationException("Cannot obtain default type for '" + FullName + "' since it is not a field in a table");
				if (((Table)Container.Owner).Defaults != Dalsavik.Libraries.Xml.BoolOption.True)
					throw new System.InvalidOperationException("Cannot obtain default field type since table '" + ((Table)Container.Owner).FullName + "' does not support default values");
				// Force the NULL value to the union since we must be able to encode any value.
				return pDefaultTypeInfo ??= EffectiveType.UnionCompatible(NullTypeInfo.Universe);
			}
		}
		internal override void InvalidateTypeLocal() {
			base.InvalidateTypeLocal();
			// The cached default type is derived from the effective type, so it is dropped here as
			// well and rebuilt on the next read.
			pDefaultTypeInfo = null;
		}
		public int CompareTo(object obj) {
			// Compares names case-insensitively under the invariant culture, which lets
			// FieldReferenceCollection compare field lists element by element; a non-Field
			// argument makes the cast throw.
			return String.Compare(Name, ((Field)obj).Name, true, CultureInfo.InvariantCulture);
		}
		internal void FromXml(XmlElement node) {
			base.FromXml(node);
			XmlAttribute? att1, att2, att3, att4;
			// The code treats Unspecified as the unique attribute being absent.
			BoolOption unique = Statics.GetBoolAttr(node, "unique");
			att1 = node.Attributes["base"];
			att2 = node.Attributes["uname"];
			att3 = node.Attributes["derived"];
			att4 = node.Attributes["where"];
			// A base field gets an implied unique constraint over itself, named by uname, plus a
			// Base foreign constraint with cascade on; link, derived, unique, where and cascade
			// are rejected alongside it.
			if (att1 != null) {
				// Implied unique constraint on this field, also references a table, with cascade on by default
				Table table = Container.OwnerTable;
				if (node.Attributes["link"] != null)
					throw new GeneralException(KB.K("'link' and 'base' attributes cannot be used together"));
				if (att3 != null)
					throw new GeneralException(KB.K("'derived' and 'base' attributes cannot be used together"));
				if (unique != BoolOption.Unspecified)
					throw new GeneralException(KB.K("'unique' attribute cannot be specified with 'base' attribute"));
				if (att4 != null)
					throw new GeneralException(KB.K("'where' attribute cannot be specified with 'base' attribute"));
				if (node.Attributes["cascade"] != null)
					throw new GeneralException(KB.K("'cascade' attribute cannot be specified with 'base' attribute"));
				if (!(Container.Owner is Table))
					throw new GeneralException(KB.K("'base' attribute can only be specified on fields within tables"));
				ArrayList al = new ArrayList();
				al.Add(this);
				UniqueConstraint top = table.Constraints.AddImpliedUnique(al);
				if (att2 != null)
					top.Name = att2.Value;
				// "Customer" splits into one part and targets table Customer, and "Customer.Id"
				// targets field Id of that table; "", ".Id" and "a.b.c" fail the checks and throw.
				string[] refpar = att1.Value.Split('.');
				ForeignConstraint lck;
				if (refpar.GetLength(0) == 1 && refpar[0] != "")
					lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Base, al, table.Container.Reference(refpar[0]));
				else if (refpar.GetLength(0) == 2 && refpar[0] != "" && refpar[1] != "") {
					ArrayList al2 = new ArrayList();
					// Reference returns existing objects or adds RefOnly placeholders, so the
					// target may be defined later; FinalizeLayoutChanges rejects any that stay
					// undefined.
					al2.Add(table.Container.Reference(refpar[0]).Fields.Reference(refpar[1]));
					lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Base, al, al2);
				} else
					throw new GeneralException(KB.K("'base' attribute must be of the form 'tablename' or 'tablename.fieldname'"));
				lck.Cascade = BoolOption.True;
				att2 = node.Attributes["lname"];
				if (att2 != null)
					lck.Name = att2.Value;
			} else if (att3 != null) {
				// A foreign constraint, which is derived
				Table table = Container.OwnerTable;
				// A derived field gets only a Derived foreign constraint with cascade off and no
				// unique constraint, so uname is rejected here too.
				if (node.Attributes["link"] != null)
					throw new GeneralException(KB.K("'link' and 'derived' attributes cannot be used together"));
				if (att2 != null)
					throw new GeneralException(KB.K("'uname' and 'derived' attributes cannot be used together"));
				if (unique != BoolOption.Unspecified)
					throw new GeneralException(KB.K("'unique' attribute cannot be specified with 'derived' attribute"));
				if (att4 != null)
					throw new GeneralException(KB.K("'where' attribute cannot be specified with 'derived' attribute"));
				if (node.Attributes["cascade"] != null)
					throw new GeneralException(KB.K("'cascade' attribute cannot be specified with 'derived' attribute"));
				if (!(Container.Owner is Table))
					throw new GeneralException(KB.K("'derived' attribute can only be specified on fields within tables"));
				ArrayList al = new ArrayList();
				al.Add(this);
				string[] refpar = att3.Value.Split('.');
				ForeignConstraint lck;
				if (refpar.GetLength(0) == 1 && refpar[0] != "")
					lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Derived, al, table.Container.Reference(refpar[0]));
				else if (refpar.GetLength(0) == 2 && refpar[0] != "" && refpar[1] != "") {
					ArrayList al2 = new ArrayList();
					al2.Add(table.Container.Reference(refpar[0]).Fields.Reference(refpar[1]));
					lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Derived, al, al2);
				} else
					throw new GeneralException(KB.K("'derived' attribute must be of the form 'tablename' or 'tablename.fieldname'"));
				lck.Cascade = BoolOption.False;
				att2 = node.Attributes["lname"];
				if (att2 != null)
					lck.Name = att2.Value;
			} else {
				// Normal field. May or may not specify a foreign relationship
				// Implied unique constraint?
				if (unique == BoolOption.Unspecified && att4 != null)
					throw new GeneralException(KB.K("Cannot use attribute 'where' on <field> without using attribute 'unique'"));
				// unique="true" or "false" adds a unique constraint whose first argument is true
				// only for "true", with the where text passed along; a where without unique was
				// already rejected.
				if (unique != BoolOption.Unspecified) {
					Table table = Container.OwnerTable;
					ArrayList al = new ArrayList();
					al.Add(this);
					UniqueConstraint top = table.Constraints.AddUnique(unique == BoolOption.True, att4 != null ? att4.Value : null, al);
					if (att2 != null)
						top.Name = att2.Value;
				} else if (att2 != null)
					throw new GeneralException(KB.K("Cannot use attribute 'uname' on <field> without using attribute 'unique'"));
				// att1 and att2 are reused for link and lname; a link gives an Unrelated foreign
				// constraint.
				att1 = node.Attributes["link"];
				att2 = node.Attributes["lname"];
				if (att1 != null) {
					Table table = Container.OwnerTable;
					ArrayList al = new ArrayList();
					al.Add(this);
					string[] refpar = att1.Value.Split('.');
					ForeignConstraint lck;
					if (refpar.GetLength(0) == 1 && refpar[0] != "")
						lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, al, table.Container.Reference(refpar[0]));
					else if (refpar.GetLength(0) == 2 && refpar[0] != "" && refpar[1] != "") {
						ArrayList al2 = new ArrayList();
						al2.Add(table.Container.Reference(refpar[0]).Fields.Reference(refpar[1]));
						lck = table.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, al, al2);
					} else
						throw new GeneralException(KB.K("'link' attribute must be of the form 'tablename' or 'tablename.fieldname'"));
					if (att2 != null)
						lck.Name = att2.Value;
					// Unlike base and derived, cascade here comes from the attribute and may stay
					// Unspecified.
					lck.Cascade = Statics.GetBoolAttr(node, "cascade");
				} else {
					// Without link there is no foreign constraint for lname or cascade to apply
					// to.
					if (att2 != null)
						throw new GeneralException(KB.K("Cannot use attribute 'lname' on <field> without using attribute 'link'"));
					if (node.Attributes["cascade"] != null)
						throw new GeneralException(KB.K("Cannot use attribute 'cascade' on <field> without using attribute 'link'"));
				}
			}
			FromXmlExtensions(node);
		}
		/// <summary>
		/// Writes the attributes that FromXml reads; a unique constraint equal to dontDoThisOne is
		/// not written here.
		/// </summary>
		internal XmlNode ToXml(XmlDocument root, UniqueConstraint dontDoThisOne, Database.FormatFlags flags) {
			// A field owned by a table becomes a field element, and any other owner gives a
			// variable element.
			XmlElement el = ToXml(Container.Owner is Table ? "field" : "variable", root, flags);
			// Only a foreign constraint over this single field can be expressed as an attribute.
			if (FConstrainedBy != null && FConstrainedBy.ConstrainedFields.Count == 1) {
				string? s;
				string? n = null;
				switch (FConstrainedBy.LinkageType) {
				case ForeignConstraint.LinkageTypes.Unrelated:
					n = "link";
					break;
				case ForeignConstraint.LinkageTypes.Base:
					n = "base";
					break;
				case ForeignConstraint.LinkageTypes.Derived:
					n = "derived";
					break;
				}
				// An unnamed target field would print as "#" plus its index, so only the table
				// name is written in that case.
				if (!FConstrainedBy.Target.ConstrainedFields[0].Named)
					el.SetAttribute(n, FConstrainedBy.Target.Container.Owner.Name);
				else
					el.SetAttribute(n, FConstrainedBy.Target.Container.Owner.Name + "." + FConstrainedBy.Target.ConstrainedFields[0].Name);
				// Base and Derived already fix cascade when read back, so a cascade attribute is
				// written only for link, and only when the option yields text.
				if (FConstrainedBy.LinkageType == ForeignConstraint.LinkageTypes.Unrelated) {
					s = Statics.GetBoolAttrText(FConstrainedBy.Cascade);
					if (s != null)
						el.SetAttribute("cascade", s);
				}
				if ((flags & Database.FormatFlags.IncludeNames) != 0 && FConstrainedBy.Name != null)
					el.SetAttribute("lname", FConstrainedBy.Name);
			}
			// Don't write out implied UNIQUE constraints or primary key constraints
			// Don't write out member-of-one or within compound unique constraints
			if (UConstrainedBy != null && UConstrainedBy != dontDoThisOne && UConstrainedBy.ConstrainedFields.Count == 1 && !UConstrainedBy.IsPrimary && UConstrainedBy.Explicit) {
				// Writing "true" or "false" means that reading the element back produces the same
				// Unique flag.
				el.SetAttribute("unique", UConstrainedBy.Unique ? "true" : "false");
				if ((flags & Database.FormatFlags.IncludeNames) != 0 && UConstrainedBy.Name != null)
					el.SetAttribute("uname", UConstrainedBy.Name);
			}
			return el;
		}
	}
}
