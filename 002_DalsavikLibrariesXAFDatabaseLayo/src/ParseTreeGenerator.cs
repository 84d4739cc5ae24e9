using System.Collections;
using Dalsavik.Libraries.Sql;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// Resolves the table, variable and type names found in SQL text (e.g. the &lt;result&gt; of a computed column) against a database layout.
	/// </summary>
	public class ParseTreeGenerator : Sql.ParseTreeGenerator {
		protected readonly Database Database;
		public ParseTreeGenerator(Database layout) {
			Database = layout;
		}
		public override TypeInfo.TypeInfo GetTypeFromSpecification(string specification) {
			return Database.Context.GetTypeFromText(specification);
		}
		public override ITable GetTableObject(string tname) {
			Table t = Database.Tables[tname];
			return t == null ? null : new TableAdaptor(t);
		}
		public override IVariable GetVariableObject(string vname) {
			Field v = Database.Variables[vname];
			return v == null ? null : new FieldAdaptor(v);
		}
		/// <summary>
		/// A layout Table as a table of the SQL parse trees.
		/// </summary>
		public class TableAdaptor : ITable {
			public readonly Table Ref;
			public TableAdaptor(Table table) {
				Ref = table;
			}
			public string Name {
				get {
					return Ref.Name;
				}
			}
			public ICollection Fields {
				get {
					ArrayList fields = new ArrayList();
					foreach (Field f in Ref.Fields)
						fields.Add(new FieldAdaptor(f));
					return fields;
				}
			}
		}
		/// <summary>
		/// A layout Field (column or variable) as a column or variable of the SQL parse trees.
		/// </summary>
		public class FieldAdaptor : IField, IVariable {
			public readonly Field Ref;
			public FieldAdaptor(Field field) {
				Ref = field;
			}
			public string Name {
				get {
					return Ref.Name;
				}
			}
			public TypeInfo.TypeInfo DataType {
				get {
					return Ref.EffectiveType;
				}
			}
		}
	}
}
