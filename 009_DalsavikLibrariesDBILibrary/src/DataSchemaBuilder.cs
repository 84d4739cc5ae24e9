/*
 * Builds a one-table DBI_Database that describes a flat output row. The constructor creates the
 * table, naming it from a cleaned-up identifier and giving it an Id column. Each AddColumn call
 * adds fields to that table. A linked column is flattened into one field per external identifier
 * column of the foreign table, with recursion for links inside links. When a mappings list is
 * given, it records which source path feeds each output column name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary
{
	public class DataSchemaBuilder
	{
		public readonly DBI_Database Schema;
		public readonly DBI_Table TableSchema;

		/// <summary>
		/// Example: "  Order #/Line " becomes "__Order___Line_" once non-word characters turn into
		/// "_". Collapsing runs gives "_Order_Line_", and trimming the ends gives "Order_Line".
		/// </summary>
		string SimpleIdentifier([Invariant]string s) {
			string pre = Regex.Replace(s, GeneralKeyBuilder.I(@"[^\w]"), @"_");
			pre = Regex.Replace(pre, GeneralKeyBuilder.I(@"_+"), @"_");
			pre = Regex.Replace(pre, GeneralKeyBuilder.I(@"^_+"), @"");
			pre = Regex.Replace(pre, GeneralKeyBuilder.I(@"_+$"), @"");
			return pre;
		}
		public DataSchemaBuilder(string schemaIdentification) {
			Schema = new DBI_Database();
			TableSchema = Schema.Tables.Add(SimpleIdentifier(schemaIdentification));
			TableSchema.SetIdName(GeneralKeyBuilder.I("Id"));
			TableSchema.Id.ReadType = IdTypeInfo.NonNullUniverse;
			TableSchema.Id.WriteType = NullTypeInfo.NonNullUniverse;
		}
		public void AddColumn(string outputColumnName, TypeInfo.TypeInfo columnType, bool allowNull, DBI_Path prefix, List<KeyValuePair<DBI_Path, string>> mappings) {
			outputColumnName = SimpleIdentifier(outputColumnName);
			// Example: a column "Customer" linked to a table whose external id is Code and Name
			// yields "Customer_Code" and "Customer_Name". Each sub-path starts from
			// prefix.PathToReferencedRow, and allowNull passes through unchanged.
			if (columnType is LinkedTypeInfo) {
				// Recurse into the foreign table's external identifier columns, skipping the foreign table's hidden column.
				DBI_Column c = (DBI_Column)((LinkedTypeInfo)columnType).LinkTo;
				DBI_Table otherTable = c.Table;
				DBI_Path pToHidden = otherTable.PathToHiddenColumn;
				DBI_Column cSkip = null;
				// The hidden column is skipped only when the path to it is simple.
				if (pToHidden != null && pToHidden.IsSimple)
					cSkip = pToHidden.SimpleColumn;
				foreach (DBI_Column subcolumn in otherTable.ExternalId) {
					if (subcolumn != cSkip)
						AddColumn(outputColumnName + "_" + subcolumn.Name, subcolumn.EffectiveType, allowNull, new DBI_Path(prefix.PathToReferencedRow, subcolumn), mappings);
				}
			} else {
				// Nullable columns get their type widened by a union with the null universe.
				if (allowNull)
					columnType = columnType.UnionCompatible(NullTypeInfo.Universe);
				DBI_Column outputColumn = (DBI_Column)TableSchema.Fields.Add(outputColumnName);
				outputColumn.WriteType = outputColumn.ReadType = columnType;
				if (mappings != null)
					mappings.Add(new KeyValuePair<DBI_Path, string>(prefix, outputColumnName));
			}
		}
		/// <summary>
		/// The column name comes from the path key, translated in the invariant culture.
		/// Nullability follows the referenced column's read type.
		/// </summary>
		public void AddColumn(DBI_Path path, List<KeyValuePair<DBI_Path, string>> mappings = null) {
			AddColumn(path.Key().Translate(CultureInfo.InvariantCulture), path.ReferencedColumn.ReadType, path.ReferencedColumn.ReadType.AllowNull, path, mappings);
		}
	}
}
