/*
 * Holds the fields of a table, the variables of a database or the fields of a TypedObject, looked
 * up by case-insensitive name. Add promotes an existing placeholder to a definition, while
 * Reference creates a placeholder, kept after the definitions, for a field defined later.
 */
using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	public class FieldCollection : NamedObjectCollection {
		internal FieldCollection(Database owner)
            : base(owner) {
		}
		internal FieldCollection(Table owner)
            : base(owner) {
		}
		internal FieldCollection(TypedObject owner)
            : base(owner) {
		}
		internal new Field Add(Field? o) {
			return (Field)base.Add(o);
		}
		public Table? OwnerTable => Owner as Table;
		public TypedObject? OwnerFunction => Owner as TypedObject;
		public Field Add([Invariant] string name) {
			Field? f;
			if ((f = this[name]) != null) {
				if (f.RefOnly)
					f.RefOnly = false;
				return f;
			}
			// The owning database creates variables, and the owning table creates every other kind
			// of field.
			f = Owner is Database ? Database.CreateVariable(name) : OwnerTable.CreateField(name);
			Add(f);
			return f;
		}
		public Field Reference(string name) {
			Field? f;
			if ((f = this[name]) != null)
				return f;
			f = Owner is Database ? Database.CreateVariable(name) : OwnerTable.CreateField(name);
			f.RefOnly = true;
			Add(f);
			return f;
		}
		/// <summary>
		/// "Id" resolves in this collection and "Customer.Id" in table Customer of the database,
		/// creating placeholders when missing; any other form throws.
		/// </summary>
		public Field ReferencePossiblyQualified(string name) {
			string[] refpar = name.Split('.');
			if (refpar.GetLength(0) == 1 && refpar[0] != "")
				return Reference(refpar[0]);
			if (refpar.GetLength(0) == 2 && refpar[0] != "" && refpar[1] != "")
				return Database.Tables.Reference(refpar[0]).Fields.Reference(refpar[1]);
			throw new System.Exception(Strings.IFormat("Invalid qualified field name '{0}'", name));
		}
		public new Field this[[Invariant] string name] => (Field)base[name];
		public new Field this[int idx] => (Field)base[idx];
	}
}
