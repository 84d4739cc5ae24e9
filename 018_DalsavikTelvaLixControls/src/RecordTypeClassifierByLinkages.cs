using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Classifies rows by which of several linkages they have: the record type of a row is the index of the first linkage
	/// path that is not null, shown with that linkage's label.
	/// </summary>
	public class RecordTypeClassifierByLinkages {
		public readonly SqlExpression RecordTypeExpression;
		public readonly EnumValueTextRepresentations EnumValueProvider;
		/// <param name="exclusive">True if every row has exactly one of the linkages, so the last needs no test; false leaves
		/// rows with none of them null.</param>
		public RecordTypeClassifierByLinkages(bool exclusive, params Tuple<DBI_Path, Key>[] linkages) {
			var cases = new List<SqlExpression>();
			for (int i = 0; i < linkages.Length; ++i) {
				if (!exclusive || i < linkages.Length - 1)
					cases.Add(new SqlExpression(linkages[i].Item1.PathToReferencedRow.PathToReferencedRowId).IsNotNull());
				cases.Add(SqlExpression.Constant(i));
			}
			RecordTypeExpression = SqlExpression.Select(cases.ToArray());
			EnumValueProvider = new EnumValueTextRepresentations(linkages.Select(l => l.Item2).ToArray(), null, linkages.Select((l, i) => (object)i).ToArray());
		}
	}
}
