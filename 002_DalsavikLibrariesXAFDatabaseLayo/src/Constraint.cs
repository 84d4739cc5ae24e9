using System;
using System.Xml;
using System.Collections;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// <see cref="UniqueConstraint"/> captures a desire that a given set of Fields
	/// contain unique values in the database. This allows us to bypass the
	/// length limitations of indices in some products, and also provides information
	/// to the query processor.
	/// </summary>
	/// <remarks>
	/// Constraints do not determine which entities are referenced by foreign keys.
	/// </remarks>
	public abstract class Constraint {
		private ConstraintCollection pContainer;
		private FieldReferenceCollection pConstrainedFields;
		public string Name;
		#region Basic Values
		internal abstract void FinalizeLayoutChanges();
		internal abstract void UnlinkForDisposal();
		internal abstract XmlNode ToXml(XmlDocument root, Database.FormatFlags flags);
		/// <summary>
		/// Adds itself to the container before the fields are recorded; a later step may remove it
		/// again.
		/// </summary>
		internal Constraint(ConstraintCollection container, ArrayList flds) {
			pContainer=container;
			// This is a temporary addition - we'll be told otherwise later if there is any reason not to 
			// include us in the database (such as we are one of a group of implied constraints which
			// later turns out to be needed).
			container.Add(this);
			pConstrainedFields = new FieldReferenceCollection(this, flds);
		}

		public ConstraintCollection Container {
			get {
				return pContainer;
			}
		}
		/// <summary>
		/// All the Fields that are constrained by this constraint.
		/// </summary>
		public FieldReferenceCollection ConstrainedFields {
			get {
				return pConstrainedFields;
			}
		}
		/// <summary>
		/// Field sets must match exactly; a name is copied when only from has one and must agree
		/// when both do.
		/// </summary>
		internal void MergeFrom(Constraint from) {
			if (ConstrainedFields.CompareTo(from.ConstrainedFields)!=0)
				throw new GeneralException(KB.K("Conflicting unique constraints"));
			if (from.Name != null) {
				if (this.Name == null)
					this.Name = from.Name;
				else if (this.Name!=from.Name)
					throw new GeneralException(KB.K("Constraint names do not match"));
			}

		}
		#endregion

		/// <summary>
		/// Generic function to handle a parsed extension tag that is contained in the constraint
		/// declaration. Most derived classes do not accept any - this function is invoked
		/// by the generic framework when parsing database layouts.
		/// </summary>
		public virtual void FromXmlExtension(string name, string content) {
			throw new NotSupportedException(Strings.IFormat("<extension name=\"{0}\"> is unrecognized on <unique> or <link>", name));
		}
	}
	public class ConstraintCollection : ArrayList {
		#region Basic Values
		private Table pOwner;
		internal ConstraintCollection(Table owner) {
			pOwner = owner;
		}
		public Table Owner {
			get {
				return pOwner;
			}
		}

		internal void Add(Constraint o) {
			base.Add(o);
		}
		/// <summary>
		/// Both removal paths unlink the constraint before dropping it from the list.
		/// </summary>
		public override void Remove(Object obj) {
			((Constraint)obj).UnlinkForDisposal();
			base.Remove(obj);
		}
		public override void RemoveAt(int index) {
			((Constraint)this[index]).UnlinkForDisposal();
			base.RemoveAt(index);
		}
		#endregion

		#region Layout Databased Constructors
		/// <summary>
		/// Find a UniqueConstraint with the same set of fields and mark it explicit.
		/// If no such constraint exists, create one and mark it explicit.
		/// </summary>
		/// <returns>The matching or newly created constraint.</returns>
		/// <exception cref="GeneralException">If a duplicate set of Fields that are unique is detected</exception>
		public UniqueConstraint AddUnique(bool unique, string whereExpression, ArrayList flds) {
			// Sorts the caller's list in place so comparisons against stored, sorted field sets
			// work regardless of order. A second explicit declaration of the same set and
			// uniqueness throws.
			flds.Sort();
			foreach (Constraint o in this) {
				UniqueConstraint uc = o as UniqueConstraint;
				bool match = uc != null && uc.Unique == unique && uc.ConstrainedFields.CompareTo(flds)==0;
				if (match) {
					// We currently only allow one unique tag and 1 where specification on the TABLE element
					// matching a given set of Fields.
					if (!uc.Explicit)
						uc.Explicit = true;
					else
						throw new GeneralException(KB.K("Duplicate declaration of Unique constraint"));
					return uc;
				}
			}
			UniqueConstraint newc = Owner.CreateUniqueConstraint(this, unique, whereExpression, flds);
			// Do this last so that it doesn't take effect before they can add to the constraint object
			newc.Explicit = true;
			return newc;
		}
		/// <summary>
		/// Find a unique UniqueConstraint with the same set of fields and return it.
		/// Otherwise create a new unique constraint on those fields.
		/// </summary>
		/// <returns>The matching or newly created constraint.</returns>
		public UniqueConstraint AddImpliedUnique(ArrayList flds) {
			// Reuses any unique constraint over the same sorted fields, explicit or implied;
			// non-unique ones are ignored.
			flds.Sort();
			foreach (Constraint o in this) {
				UniqueConstraint uc = o as UniqueConstraint;
				bool match = uc != null && uc.Unique && uc.ConstrainedFields.CompareTo(flds)==0;
				if (match) {
					return uc;
				}
			}
			return Owner.CreateUniqueConstraint(this, true, null, flds);
		}
		/// <summary>
		/// Create a new ForeignConstraint with the given values.
		/// </summary>
		/// <param name="linkageType"></param>
		/// <param name="cflds">List of Fields in the owner table to be the Referencing entity (sorted in the order
		/// of the referenced fields)</param>
		/// <param name="rflds">List of Fields to be the Referenced entity</param>
		/// <returns></returns>
		/// <exception cref="GeneralException">If the sets of Fields aren't the same cardinality or are empty</exception>
		public ForeignConstraint AddForeign(ForeignConstraint.LinkageTypes linkageType, ArrayList cflds, ArrayList rflds) {
			int cCount = cflds.Count, rCount = rflds.Count;
			if (cCount != rCount)
				throw new GeneralException(KB.K("Linked and referencing field counts do not match"));
			// Referenced fields are sorted, and the referencing fields are reordered to match, so
			// pair i still links cflds to the same rflds. For example, r=[B,A], c=[y,x] becomes
			// r=[A,B], c=[x,y]. The inner loop finds each field by reference.
			if (cCount > 1) {
				ArrayList rsortedflds = new ArrayList(rflds);
				rsortedflds.Sort();
				ArrayList csortedflds = new ArrayList(cCount);
				for (int i = 0; i < rCount; ++i) {
					int j;
					for (j = rCount - 1; j >= 0 && rflds[j] != rsortedflds[i]; --j) {
					}
					csortedflds.Add(cflds[j]);
				}
				cflds = csortedflds;
				rflds = rsortedflds;
			}
			else if (cCount < 1)
				throw new GeneralException(KB.K("Foreign Constraints must use at least one field."));
			// The referenced side is an implied unique constraint on the table that owns the first
			// referenced field, created there if absent.
			return Owner.CreateForeignConstraint(this, linkageType, cflds , ((Table)((Field)rflds[0]).Container.Owner).Constraints.AddImpliedUnique(rflds));
		}
		/// <summary>
		/// Create a new ForeignConstraint with the given values, referencing the Id field of the given table.
		/// </summary>
		/// <param name="linkageType"></param>
		/// <param name="cflds">List of Fields in the owner table to be the Referencing entity</param>
		/// <param name="link">Table whose Id is the Referenced entity</param>
		/// <returns></returns>
		/// <exception cref="GeneralException">If the sets of Fields aren't the same cardinality or are empty</exception>
		public ForeignConstraint AddForeign(ForeignConstraint.LinkageTypes linkageType, ArrayList cflds, Table link) {
			ForeignConstraint newc;
			ArrayList rflds = new ArrayList();
			rflds.Add(link.Id);
			newc = AddForeign(linkageType, cflds, rflds);
			return newc;
		}
		#endregion
	}
}
