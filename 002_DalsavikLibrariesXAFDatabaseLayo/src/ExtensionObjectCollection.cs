/*
 * Keeps a database's extension objects by name and creates missing ones through the owning
 * Database. Add turns an existing placeholder into a definition, while Reference adds a
 * placeholder that sits after the definitions.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	public class ExtensionObjectCollection : NamedObjectCollection {
		internal ExtensionObjectCollection(Database owner)
            : base(owner) {
		}

		public new Database Owner {
			get {
				return (Database)base.Owner;
			}
		}
		/// <summary>
		/// The Database owning the extension point collection.
		/// </summary>
		public override Database Database => Owner;

		public ExtensionObject Add(ExtensionObject? o) {
			return (ExtensionObject)base.Add(o);
		}
		public ExtensionObject? Add([Invariant] string name, [Invariant] string classname) {
			ExtensionObject? o;

			if ((o = this[name]) != null) {
				if (o.RefOnly)
					o.RefOnly = false;
				return o;
			}
			// Creation may yield null, and then nothing is added and null is returned.
			o = Owner.CreateExtensionObject(name, classname);
			if (o != null)
				Add(o);
			return o;
		}
		public ExtensionObject Reference([Invariant] string name, [Invariant] string classname) {
			ExtensionObject? o;

			if ((o = this[name]) != null)
				return o;
			o = Owner.CreateExtensionObject(name, classname);
			// RefOnly is set before Add so the object is placed after the definitions, because
			// once it is in a container it can no longer become a reference.
			o.RefOnly = true;
			Add(o);
			return o;
		}
		public new ExtensionObject? this[[Invariant] string name] => (ExtensionObject?)base[name];
		public new ExtensionObject? this[int idx] => (ExtensionObject?)base[idx];
	}
}
