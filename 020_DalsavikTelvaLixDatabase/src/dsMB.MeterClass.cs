using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	// Typed DataSet
	public partial class dsMB {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant()]
		public partial class MeterClassDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get {
						return this.Rows.Count; }}
			public MeterClassRow this[int index] { get { return (MeterClassRow)this.Rows[index]; }}
			/// <summary>
			/// Unlike the other tables, this one has no typed add or remove methods; rows go
			/// through the base DataTable members.
			/// </summary>
			internal MeterClassDataTable(DBI_Table tableSchema, IServer s):base(tableSchema,s) {
				this.Schema.InitColumns(this);
				// A change to the column set drops the cached accessor so it is rebuilt from the
				// current columns on the next use of F.
				this.Columns.CollectionChanged+=delegate{f=null;};
			}
			/// <summary>
			/// Access to DataColumn objects in typesafe manner using a logical naming that shortens the SQL name without changing the underlying
			/// structure of the DataSet.
			/// </summary>
			internal FAccessor F { get {
				if (this.f==null)
					this.f=new FAccessor(this);
				return this.f; }}
			FAccessor f;

			/// <summary>
			/// Clones carry over the schema and server, so a copy stays bound to the same table
			/// definition.
			/// </summary>
			protected override DataTable CreateInstance() => new MeterClassDataTable(Schema, Server);
		}
	}
	 
}
