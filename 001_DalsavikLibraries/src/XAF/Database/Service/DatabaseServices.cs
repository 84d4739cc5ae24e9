using System.Collections;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.Database.Service {
	/// <summary>
	/// The names of the system tables every XAF database has, and the standard services: databases holding the schema the system adds
	/// to a database as defined in XML, to be merged into it.
	/// </summary>
	public static class DatabaseServices {
		/// <summary>
		/// The table holding the default values of t's records: a two-character prefix ahead of t's name.
		/// </summary>
		public static string DefaultTableName(Table t) {
			return KB.I("_D") + t.Name;
		}
		public static string VariablesTableName() {
			return KB.I("__Variables");
		}
		public static string LayoutVariableName() {
			return KB.I("__layout_version");
		}
		/// <summary>
		/// Every defined table's id field becomes a non-null record id.
		/// </summary>
		public static Layout.Database IdGeneratorService(Layout.Database db) {
			var service = new Layout.Database();
			foreach (Table t in db.Tables) {
				// Tables whose id is of another type (an integer, a blob) keep it as declared.
				if (t.RefOnly || t.Id.ReadType != null && !(t.Id.ReadType is IdTypeInfo))
					continue;
				var st = service.Tables.Add(t.Name);
				var id = st.Fields.Add(t.Id.Name ?? KB.I("Id"));
				id.ReadType = id.WriteType = IdTypeInfo.NonNullUniverse;
				st.SetIdName(id.Name);
			}
			return service;
		}
		/// <summary>
		/// The base table of each variant (derived) table gets a nullable column, named after the derived table, with a Derived link
		/// to the derived record, so clients can go from a base record to its derived record.
		/// </summary>
		public static Layout.Database ClientSideDerivedRecordLinkageService(Layout.Database db) {
			var service = new Layout.Database();
			foreach (Table t in db.Tables)
				foreach (ForeignConstraint fc in BaseLinkages(t)) {
					var bt = Add(service, fc.Target.Container.Owner);
					var f = bt.Fields.Add(t.Name + KB.I("ID"));
					var derivedId = Add(service, t).Id;
					f.ReadType = f.WriteType = new LinkedTypeInfo(true, derivedId);
					bt.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Derived, new ArrayList { f }, new ArrayList { derivedId });
				}
			return service;
		}
		/// <summary>
		/// Each table declaring defaults gets a default table with the same fields and references, holding one record of default values.
		/// </summary>
		public static Layout.Database DefaultsService(Layout.Database db) {
			var service = new Layout.Database();
			foreach (Table t in db.Tables) {
				if (t.RefOnly || t.Defaults != BoolOption.True)
					continue;
				var dt = service.Tables.Add(DefaultTableName(t));
				// Only the id is set in a new default record, so every other default value may be null.
				foreach (Field f in t.Fields) {
					var df = dt.Fields.Add(f.Name);
					df.ReadType = df.WriteType = f == t.Id ? f.EffectiveType : f.EffectiveType.UnionCompatible(NullTypeInfo.Universe);
				}
				dt.SetIdName(t.Id.Name);
				foreach (Constraint c in t.Constraints)
					if (c is ForeignConstraint fc && fc.LinkageType == ForeignConstraint.LinkageTypes.Unrelated) {
						var cf = new ArrayList();
						foreach (Field f in fc.ConstrainedFields)
							cf.Add(dt.Fields[f.Name]);
						var target = Reference(service, fc.Target.Container.Owner);
						var tf = new ArrayList();
						foreach (Field f in fc.Target.ConstrainedFields)
							tf.Add(target.Fields.Reference(f.Name));
						dt.Constraints.AddForeign(fc.LinkageType, cf, tf);
					}
			}
			// Link types bring in references to their target tables; those keep the tables' own ids.
			foreach (Table r in service.Tables)
				if (r.RefOnly)
					r.SetIdName(db.Tables[r.Name].Id.Name);
			return service;
		}
		/// <summary>
		/// The variables table: one record per variable, keyed by the variable's name, with its value encoded as storageType.
		/// Each variable's type must be encodable as storageType by encoderProvider.
		/// </summary>
		public static Layout.Database VariablesService(Layout.Database db, TypeInfo.TypeInfo storageType, IValueEncoderProvider encoderProvider) {
			foreach (Field v in db.Variables)
				if (encoderProvider.GetValueEncoder(v.EffectiveType, storageType) == null)
					throw new GeneralException(KB.K("Variable '{0}' cannot be stored as {1}"), v.Name, storageType.ToTypeSpecification());
			var service = new Layout.Database();
			var vt = service.Tables.Add(VariablesTableName());
			var name = vt.Fields.Add(KB.I("Name"));
			name.ReadType = name.WriteType = new StringTypeInfo(1, 128, 0, false, false, false);
			var value = vt.Fields.Add(KB.I("Value"));
			value.ReadType = value.WriteType = storageType.UnionCompatible(NullTypeInfo.Universe);
			vt.SetIdName(name.Name);
			return service;
		}
		/// <summary>
		/// The fields linking each derived record to its base record are unique: a base record has at most one derived record per table.
		/// </summary>
		public static Layout.Database UniqueBaseLinkagesService(Layout.Database db) {
			var service = new Layout.Database();
			foreach (Table t in db.Tables)
				foreach (ForeignConstraint fc in BaseLinkages(t)) {
					var st = Add(service, t);
					var fields = new ArrayList();
					foreach (Field f in fc.ConstrainedFields)
						fields.Add(st.Fields.Reference(f.Name));
					st.Constraints.AddUnique(true, null, fields);
				}
			return service;
		}
		/// <summary>
		/// The service's table (or reference to a table) of the database, with the same id, so it merges into the table and links to it
		/// match the table's own links.
		/// </summary>
		private static Table Add(Layout.Database service, Table t) {
			var r = service.Tables.Add(t.Name);
			r.SetIdName(t.Id.Name);
			return r;
		}
		private static Table Reference(Layout.Database service, Table t) {
			var r = service.Tables.Reference(t.Name);
			r.SetIdName(t.Id.Name);
			return r;
		}
		private static IEnumerable BaseLinkages(Table t) {
			foreach (Constraint c in t.Constraints)
				if (c is ForeignConstraint fc && fc.LinkageType == ForeignConstraint.LinkageTypes.Base)
					yield return fc;
		}
	}
}
