using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary.MSSql {
	/// <summary>
	/// This data upgrade step updates the definition of a column in an already existing table. Only the database objects are updated. SqlObjectMappings are <em>not</em> updated!
	/// </summary>
	public class SetServerHostedColumnDefinitionUpgradeStep : DataUpgradeStep {
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="qualifiedColumnName">The table and column name 'dotted' together.</param>
		/// <param name="sqlStatement">The sql DDL statement that needs to be executed to modify the database objects</param>
		public SetServerHostedColumnDefinitionUpgradeStep([Translation.Invariant]string qualifiedColumnName, [Translation.Invariant]string sqlStatement) : base() {
			QualifiedColumnName = qualifiedColumnName;
			SqlDefinition = sqlStatement;
		}
		public override void Perform(Version startingVersion, ISession DB, DBI_Database schema, DBVersionHandler handler) {
			// The cast assumes the dotted name resolves to a column; a variable or other field
			// kind throws InvalidCastException here.
			DBI_Column c = (DBI_Column)schema.QualifiedFieldOrVariable(QualifiedColumnName);
			((MSSql.SqlClient)DB).SetServerSideColumnDefinition(c, SqlDefinition);
		}
		/// <summary>
		/// The DDL text is passed through unchanged; the upgrade version is not used to adjust it.
		/// </summary>
		readonly private string SqlDefinition;
		readonly private string QualifiedColumnName;
	}
} // Dalsavik.Libraries.DBILibrary.MSSql
