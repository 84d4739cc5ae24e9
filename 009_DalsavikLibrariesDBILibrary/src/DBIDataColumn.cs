using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// Subclass of DataColumn that knows which DBI_Column it was created from and what the from/to methods are 
	/// to convert between DBType and TypeInfo
	/// </summary>
	[DesignerCategory("Code")]
	public class DBIDataColumn : DataColumn
	{
		/// <summary>
		/// The converters are kept in extended properties so a cloned column, built with the
		/// parameterless constructor, can recover them in EnsureSchema.
		/// </summary>
		static string fromDSTypeKey = GeneralKeyBuilder.I("FromDSType");
		static string toDSTypeKey = GeneralKeyBuilder.I("ToDSType");
		DBI_Column pSchema;
		FromDSType pFromDataColumnType;
		ToDSType pToDataColumnType;
		public DBI_Column Schema {
			get {
				EnsureSchema();
				return pSchema;
			}
		}

		/// <summary>
		/// Recover the schema column and the converters from the owning table and the extended properties
		/// when this column was created without them (e.g. by cloning).
		/// </summary>
		private void EnsureSchema() {
			if (pSchema == null) {
				// Takes the schema column from the owning table by name, so the table must be a
				// DBIDataTable with that column.
				pSchema = ((DBIDataTable)Table).Schema.Columns[ColumnName];
				pFromDataColumnType = (FromDSType)ExtendedProperties[fromDSTypeKey];
				pToDataColumnType = (ToDSType)ExtendedProperties[toDSTypeKey];
			}
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo => Schema.EffectiveType;

		internal DBIDataColumn(DBI_Column schema, IServer serverProperties, bool dbNullSetting)
			: base(schema.Name, serverProperties.DataColumnType(schema.EffectiveType), null, MappingType.Element)
		{
			pSchema = schema;
			ExtendedProperties.Add(GeneralKeyBuilder.I("Type"), TypeInfo);
			serverProperties.DataColumnConverters(TypeInfo, out pFromDataColumnType, out pToDataColumnType);
			ExtendedProperties.Add(fromDSTypeKey, pFromDataColumnType);
			ExtendedProperties.Add(toDSTypeKey, pToDataColumnType);
			if (!pSchema.IsWriteable)
				ReadOnly = true;
			// AllowDBNull is only changed for types that forbid null; nullable types keep the
			// DataColumn default.
			if (!pSchema.EffectiveType.AllowNull)
				AllowDBNull = dbNullSetting;
			StringTypeInfo str = TypeInfo as StringTypeInfo;
			// -1 means no limit. A size is applied only when the native limit is below
			// UInt32.MaxValue.
			MaxLength = -1;
			if (str != null) {
				object size = str.SizeType.NativeMaxLimit(typeof(UInt32));
				if (size != null) {
					if ((UInt32)size < UInt32.MaxValue)
						MaxLength = (int)(UInt32)size;
				}
			}
		}

		public DBIDataColumn()
		{
			pSchema = null;
		}
		public object this[DataRow r] {
			get {
				EnsureSchema();
				return pFromDataColumnType(r[this]);
			}
			set {
				EnsureSchema();
				// The value is coerced to the closest allowed value for the type before conversion
				// to storage.
				r[this] = pToDataColumnType(TypeInfo.ClosestValueTo(value));
			}
		}
		public object this[DataRow r, DataRowVersion v] {
			get {
				EnsureSchema();
				return pFromDataColumnType(r[this,v]);
			}
		}
	}
}
