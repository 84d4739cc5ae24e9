/*
 * Gives typed access to one row of the ActiveTemporaryStorageWithItemAssignments table. F lazily
 * builds a nested FAccessor, which reads each column through the owning table's column accessor
 * and converts the stored value to its .NET type with the schema column's EffectiveType. Setters
 * write values straight into the column. The parent-row properties and the child-row method follow
 * the schema's Path relations, and ParentID links rows of this same table to each other.
 */
using System;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database
{
	// Typed DataSet
	public partial class dsMB {
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant()]
		public partial class ActiveTemporaryStorageWithItemAssignmentsRow : System.Data.DataRow
		{
			/// <summary>
			/// Cached column-value accessor, null until F is first read.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Access to column values through logical column:Property setting/getting. Also generates conversions to/from
			/// stored representation for the Logical target type if needed.
			/// </summary>
			public FAccessor F { get {
				// The accessor is created on first access and reused, so every F call on this row
				// shares one accessor bound to the row and its table.
				if (this._F == null)
					this._F = new FAccessor(this);
				return this._F; }}
			[Invariant()]
			public class FAccessor {
				readonly ActiveTemporaryStorageWithItemAssignmentsDataTable this_table;
				readonly ActiveTemporaryStorageWithItemAssignmentsRow this_row;
				public FAccessor(ActiveTemporaryStorageWithItemAssignmentsRow this_row) {
					// The row's Table is cast to the typed table once, but the column objects are
					// fetched through this_table.F on every get and set, so a rebuilt table
					// accessor is still picked up.
					this_table=(ActiveTemporaryStorageWithItemAssignmentsDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// Id has only a getter, so it cannot be changed through this accessor.
				/// </summary>
				public System.Guid Id { get {
					return (System.Guid)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
				public sbyte TableEnum { get {
					return (sbyte)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row],typeof(sbyte)); }
				// Setters store the value as given; conversion happens only on the way out, in the
				// getters.
				set {
					this_table.F.TableEnum[this_row]=value; }}
				public System.Guid LocationID { get {
					return (System.Guid)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row],typeof(System.Guid)); }
				set {
					this_table.F.LocationID[this_row]=value; }}
				public System.Guid ItemLocationID { get {
					return (System.Guid)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row],typeof(System.Guid)); }
				set {
					this_table.F.ItemLocationID[this_row]=value; }}
				public System.Guid? ContainingLocationID { get {
					return (System.Guid?)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ContainingLocationID.EffectiveType.GenericAsNativeType(this_table.F.ContainingLocationID[this_row],typeof(System.Guid?)); }
				set {
					this_table.F.ContainingLocationID[this_row]=value; }}
				public System.Guid? ParentID { get {
					return (System.Guid?)dsMB.Schema.T.ActiveTemporaryStorageWithItemAssignments.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row],typeof(System.Guid?)); }
				set {
					this_table.F.ParentID[this_row]=value; }}
			}
			/// <summary>
			/// The constructor is internal, so code outside this assembly does not construct rows
			/// directly; they come from a DataRowBuilder.
			/// </summary>
			internal ActiveTemporaryStorageWithItemAssignmentsRow(System.Data.DataRowBuilder rb) 
					: base(rb) {
			}
			public LocationRow LocationIDParentRow { get { return (LocationRow)Path.T.ActiveTemporaryStorageWithItemAssignments.F.LocationID.GetParentRow(this); }}
			public ItemLocationRow ItemLocationIDParentRow { get { return (ItemLocationRow)Path.T.ActiveTemporaryStorageWithItemAssignments.F.ItemLocationID.GetParentRow(this); }}
			public LocationRow ContainingLocationIDParentRow { get { return (LocationRow)Path.T.ActiveTemporaryStorageWithItemAssignments.F.ContainingLocationID.GetParentRow(this); }}
			/// <summary>
			/// ParentID refers back into this same table, so the parent is another
			/// ActiveTemporaryStorageWithItemAssignmentsRow.
			/// </summary>
			public ActiveTemporaryStorageWithItemAssignmentsRow ParentIDParentRow { get { return (ActiveTemporaryStorageWithItemAssignmentsRow)Path.T.ActiveTemporaryStorageWithItemAssignments.F.ParentID.GetParentRow(this); }}
			/// <summary>
			/// This is the reverse of ParentIDParentRow: it returns the rows of this table whose
			/// ParentID points to this row.
			/// </summary>
			public ActiveTemporaryStorageWithItemAssignmentsRow[] GetActiveTemporaryStorageWithItemAssignmentsParentIDChildRows() => (ActiveTemporaryStorageWithItemAssignmentsRow[])Path.T.ActiveTemporaryStorageWithItemAssignments.F.ParentID.GetChildRows(this);
		}
	}
}
