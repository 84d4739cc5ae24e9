/*
 * Defines the Employee table schema with five columns: Id, ContactID, Hidden, Desc and Comment.
 * The constructor registers the table name and an EmployeeDataTable factory. SetupVariables fills
 * the private column fields from the column collection, and F offers them as properties.
 */
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Typed DataSet class for accessing TelvaLix records
	/// </summary>
	public partial class dsMB : XAFDataSet
	{
		public partial class SchemaClass : DBI_Database {
			public class DBI_Employee : DBI_Table {
				public FAccessor F;
				private DBI_Column __Id;
				private DBI_Column __ContactID;
				private DBI_Column __Hidden;
				private DBI_Column __Desc;
				private DBI_Column __Comment;
				internal DBI_Employee() : base("Employee", delegate(DBI_Table tableSchema, IServer s) {return new EmployeeDataTable(tableSchema, s);}) {}
				public override void SetupVariables() {
					this.__Id = this.Columns["Id"];
					this.__ContactID = this.Columns["ContactID"];
					this.__Hidden = this.Columns["Hidden"];
					this.__Desc = this.Columns["Desc"];
					this.__Comment = this.Columns["Comment"];
					// Until this line runs, F holds no table reference and its getters throw.
					this.F = new FAccessor(this);
				}
				[InvariantAttribute()]
				public struct FAccessor {
					public FAccessor(DBI_Employee this_table) {
						this.this_table = this_table;
					}
					private DBI_Employee this_table;
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column ContactID { get { return this_table.__ContactID; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					/// <summary>
					/// Desc is an ordinary C# identifier, not a keyword, so the property needs no
					/// escaping.
					/// </summary>
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
				}
			}
		}
	}
}
