/*
 * Typed System.Data table and row classes for the Attachment, SparePart, Specification,
 * SpecificationForm and SpecificationFormField tables of dsMB, built on DBIDataTable. Each table
 * builds its columns from its DBI_Table schema in the constructor and lazily caches the column
 * objects by name in a nested FAccessor, dropping that cache whenever the column collection
 * changes. Each row has its own FAccessor whose getters read the stored value through the table's
 * cached column and convert it with the schema column's EffectiveType, while its setters store
 * values directly. Parent and child rows are reached through relationship columns under Path.T,
 * and new rows are created through the owning DBDataSet's DB object.
 */
using System;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class AttachmentDataTable : DBIDataTable {
			/// <summary>
			/// Rows.Remove takes the row out of the collection at once and leaves it Detached,
			/// unlike DataRow.Delete, which keeps the row in place and marks it Deleted; the row
			/// must belong to this table.
			/// </summary>
			public void RemoveAttachmentRow(AttachmentRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds this table's column objects, looked up by name once, so row accessors do no
			/// string lookups on each read; a name absent from Columns leaves its field null, and
			/// the failure only shows when that column is first used.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn Path;
				public readonly DBIDataColumn UnitLocationID;

				public FAccessor(AttachmentDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"]!;
					Code = (DBIDataColumn)t.Columns["Code"]!;
					Desc = (DBIDataColumn)t.Columns["Desc"]!;
					Comment = (DBIDataColumn)t.Columns["Comment"]!;
					Path = (DBIDataColumn)t.Columns["Path"]!;
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"]!;
				}
			}
		}

		/// <summary>
		/// Row type for Attachment; its fields are read and written through F, and its Location
		/// parent is found through the UnitLocationID relationship path.
		/// </summary>
		[Invariant]
		public class AttachmentRow : System.Data.DataRow {
			/// <summary>
			/// Only constructible inside this assembly; System.Data supplies the builder when the
			/// owning table creates a row.
			/// </summary>
			internal AttachmentRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Resolves the Location row that this row's UnitLocationID refers to, using the
			/// relationship column under Path.T; the cast assumes that parent is a LocationRow.
			/// </summary>
			public LocationRow UnitLocationIDParentRow { get { return (LocationRow)Path.T.Attachment.F.UnitLocationID.GetParentRow(this); } }
			/// <summary>
			/// Created on the first read of F and kept for the row's lifetime; unlike the table's
			/// cache it is never reset, so the table captured inside it stays the one the row had
			/// when F was first read.
			/// </summary>
			private FAccessor? _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Per-row typed view. Each getter fetches the stored value through the table's cached
			/// column and converts it with the schema column's EffectiveType to the property type,
			/// and each setter stores the value without converting back; reading Code, for example,
			/// calls GenericAsNativeType on the Code cell with typeof(string) and casts the result
			/// to string.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly AttachmentDataTable this_table;
				readonly AttachmentRow this_row;
				/// <summary>
				/// The cast of Table needs the row to be attached to an AttachmentDataTable; a row
				/// whose Table is of another type throws InvalidCastException here.
				/// </summary>
				public FAccessor(AttachmentRow this_row) {
					this_table = (AttachmentDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has no setter, so a row's key cannot be changed through this accessor.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.Attachment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]!, typeof(System.Guid)); } }
				public string Code {
					get { return (string)Schema.T.Attachment.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row]!, typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				public string Desc {
					get { return (string)Schema.T.Attachment.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row]!, typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
					get { return (string)Schema.T.Attachment.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row]!, typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				public string Path {
					get { return (string)Schema.T.Attachment.F.Path.EffectiveType.GenericAsNativeType(this_table.F.Path[this_row]!, typeof(string)); }
					set { this_table.F.Path[this_row] = value; }
				}
				public System.Guid UnitLocationID {
					get { return (System.Guid)Schema.T.Attachment.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row]!, typeof(System.Guid)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}
			}
		}
		/// <summary>
		/// Typed table for SparePart rows; its column set comes from the DBI_Table schema, and a
		/// cached column accessor F serves the row accessors.
		/// </summary>
		[Invariant]
		public class SparePartDataTable : DBIDataTable {
			/// <summary>
			/// System.Data calls this when it clones or copies the table; passing the same schema
			/// and server keeps the copy a SparePartDataTable tied to the same server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new SparePartDataTable((DBI_Table)Schema, Server);
			}
			internal SparePartDataTable(DBI_Table tableSchema, IServer s)
					: base(tableSchema, s) {
				// Columns must exist before F is first read, since FAccessor resolves them by
				// name.
				Schema.InitColumns(this);
				// Any change to the column collection drops the cached accessor, so the next read
				// of F looks the columns up again instead of keeping references to removed
				// columns.
				Columns.CollectionChanged += (_sender, _ea) => _F = null;
			}
			/// <summary>
			/// Hidden from designers and property grids; counts every row in Rows, including rows
			/// marked Deleted that have not yet been removed.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Casts the untyped row at index; an index outside 0 to Count-1 throws
			/// IndexOutOfRangeException from DataRowCollection.
			/// </summary>
			public SparePartRow this[int index] {
				get {
					return ((SparePartRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The row must be detached and made by this table; adding a row that belongs to
			/// another table throws ArgumentException.
			/// </summary>
			public void AddSparePartRow(SparePartRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Creates the row through the dataset's DB object with the SparePart schema table
			/// rather than through NewRow. The table must sit in a DBDataSet: a null DataSet fails
			/// on .DB, and a dataset of another type fails the cast.
			/// </summary>
			public SparePartRow AddNewSparePartRow() {
				return (SparePartRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.SparePart);
			}

			/// <summary>
			/// NewRow goes through this, so every row in this table is a SparePartRow, which the
			/// indexer and the row accessors' casts depend on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new SparePartRow(builder);
			}

			/// <summary>
			/// Tells System.Data which row type to use when it builds typed row arrays for this
			/// table.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(SparePartRow);
			}

			/// <summary>
			/// Same removal rule as the other Remove methods: the row leaves the collection
			/// immediately and becomes Detached.
			/// </summary>
			public void RemoveSparePartRow(SparePartRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Built lazily from the current Columns and reset by the constructor's
			/// CollectionChanged handler.
			/// </summary>
			private FAccessor? _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Same by-name column cache as for Attachment, here for the five SparePart columns.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ItemID;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn Comment;

				public FAccessor(SparePartDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"]!;
					ItemID = (DBIDataColumn)t.Columns["ItemID"]!;
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"]!;
					Quantity = (DBIDataColumn)t.Columns["Quantity"]!;
					Comment = (DBIDataColumn)t.Columns["Comment"]!;
				}
			}
		}

		/// <summary>
		/// Typed SparePart row, linked to an Item parent through ItemID and to a Location parent
		/// through UnitLocationID.
		/// </summary>
		[Invariant]
		public class SparePartRow : System.Data.DataRow {
			internal SparePartRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each parent lookup runs through the relationship path on every call; the result is
			/// not cached on the row.
			/// </summary>
			public ItemRow ItemIDParentRow { get { return (ItemRow)Path.T.SparePart.F.ItemID.GetParentRow(this); } }
			public LocationRow UnitLocationIDParentRow { get { return (LocationRow)Path.T.SparePart.F.UnitLocationID.GetParentRow(this); } }
			private FAccessor? _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Same pattern as the Attachment row accessor: conversion happens only on reads, and
			/// the setters assign the CLR value as given.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly SparePartDataTable this_table;
				readonly SparePartRow this_row;
				public FAccessor(SparePartRow this_row) {
					this_table = (SparePartDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id { get { return (System.Guid)Schema.T.SparePart.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]!, typeof(System.Guid)); } }
				public System.Guid ItemID {
					get { return (System.Guid)Schema.T.SparePart.F.ItemID.EffectiveType.GenericAsNativeType(this_table.F.ItemID[this_row]!, typeof(System.Guid)); }
					set { this_table.F.ItemID[this_row] = value; }
				}
				public System.Guid UnitLocationID {
					get { return (System.Guid)Schema.T.SparePart.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row]!, typeof(System.Guid)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}
				/// <summary>
				/// A stored quantity is passed through GenericAsNativeType with typeof(int) and
				/// unboxed as int, so the schema conversion must yield an int for the cast to
				/// succeed.
				/// </summary>
				public int Quantity {
					get { return (int)Schema.T.SparePart.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row]!, typeof(int)); }
					set { this_table.F.Quantity[this_row] = value; }
				}
				public string Comment {
					get { return (string)Schema.T.SparePart.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row]!, typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
			}
		}
		/// <summary>
		/// Typed table for Specification rows. It uses the same construction, cloning and
		/// column-cache pattern as SparePartDataTable, with SpecificationFormID and ReportText as
		/// added columns.
		/// </summary>
		[Invariant]
		public class SpecificationDataTable : DBIDataTable {
			protected override System.Data.DataTable CreateInstance() {
				return new SpecificationDataTable((DBI_Table)Schema, Server);
			}
			internal SpecificationDataTable(DBI_Table tableSchema, IServer s)
					: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (_sender, _ea) => _F = null;
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SpecificationRow this[int index] {
				get {
					return ((SpecificationRow)(this.Rows[index]));
				}
			}

			public void AddSpecificationRow(SpecificationRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Like the other AddNew methods, this depends on the table belonging to a DBDataSet
			/// and returns the row that DB produces for the Specification schema table.
			/// </summary>
			public SpecificationRow AddNewSpecificationRow() {
				return (SpecificationRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.Specification);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new SpecificationRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(SpecificationRow);
			}

			public void RemoveSpecificationRow(SpecificationRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Reset to null by the constructor's handler whenever Columns changes, then rebuilt on
			/// the next read.
			/// </summary>
			private FAccessor? _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn SpecificationFormID;
				public readonly DBIDataColumn ReportText;

				public FAccessor(SpecificationDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"]!;
					Code = (DBIDataColumn)t.Columns["Code"]!;
					Desc = (DBIDataColumn)t.Columns["Desc"]!;
					Comment = (DBIDataColumn)t.Columns["Comment"]!;
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"]!;
					SpecificationFormID = (DBIDataColumn)t.Columns["SpecificationFormID"]!;
					ReportText = (DBIDataColumn)t.Columns["ReportText"]!;
				}
			}
		}

		/// <summary>
		/// Sits between a SpecificationForm parent and SpecificationData children; lookups in both
		/// directions go through relationship columns under Path.T.
		/// </summary>
		[Invariant]
		public class SpecificationRow : System.Data.DataRow {
			internal SpecificationRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			public LocationRow UnitLocationIDParentRow { get { return (LocationRow)Path.T.Specification.F.UnitLocationID.GetParentRow(this); } }
			public SpecificationFormRow SpecificationFormIDParentRow { get { return (SpecificationFormRow)Path.T.Specification.F.SpecificationFormID.GetParentRow(this); } }
			/// <summary>
			/// Returns the SpecificationData rows whose SpecificationID points at this row; the
			/// cast to SpecificationDataRow[] needs the returned array itself to have that element
			/// type.
			/// </summary>
			public SpecificationDataRow[] GetSpecificationDataSpecificationIDChildRows() { return (SpecificationDataRow[])Path.T.SpecificationData.F.SpecificationID.GetChildRows(this); }
			private FAccessor? _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[Invariant]
			public class FAccessor {
				readonly SpecificationDataTable this_table;
				readonly SpecificationRow this_row;
				public FAccessor(SpecificationRow this_row) {
					this_table = (SpecificationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// As with every Id property here, this one is read-only through F.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.Specification.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]!, typeof(System.Guid)); } }
				public string Code {
					get { return (string)Schema.T.Specification.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row]!, typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				public string Desc {
					get { return (string)Schema.T.Specification.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row]!, typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
					get { return (string)Schema.T.Specification.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row]!, typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				public System.Guid UnitLocationID {
					get { return (System.Guid)Schema.T.Specification.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row]!, typeof(System.Guid)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}
				public System.Guid SpecificationFormID {
					get { return (System.Guid)Schema.T.Specification.F.SpecificationFormID.EffectiveType.GenericAsNativeType(this_table.F.SpecificationFormID[this_row]!, typeof(System.Guid)); }
					set { this_table.F.SpecificationFormID[this_row] = value; }
				}
				/// <summary>
				/// ReportText has only a getter, so it can be read but not assigned through this
				/// accessor.
				/// </summary>
				public string ReportText { get { return (string)Schema.T.Specification.F.ReportText.EffectiveType.GenericAsNativeType(this_table.F.ReportText[this_row]!, typeof(string)); } }
			}
		}
		/// <summary>
		/// Typed table for SpecificationForm rows; its accessor caches eight columns, including
		/// Hidden, the two report layouts and EditAllowed.
		/// </summary>
		[Invariant]
		public class SpecificationFormDataTable : DBIDataTable {
			protected override System.Data.DataTable CreateInstance() {
				return new SpecificationFormDataTable((DBI_Table)Schema, Server);
			}
			internal SpecificationFormDataTable(DBI_Table tableSchema, IServer s)
					: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (_sender, _ea) => _F = null;
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SpecificationFormRow this[int index] {
				get {
					return ((SpecificationFormRow)(this.Rows[index]));
				}
			}

			public void AddSpecificationFormRow(SpecificationFormRow row) {
				this.Rows.Add(row);
			}

			public SpecificationFormRow AddNewSpecificationFormRow() {
				return (SpecificationFormRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.SpecificationForm);
			}

			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new SpecificationFormRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(SpecificationFormRow);
			}

			public void RemoveSpecificationFormRow(SpecificationFormRow row) {
				this.Rows.Remove(row);
			}
			private FAccessor? _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn DefaultReportLayout;
				public readonly DBIDataColumn CustomizedReportLayout;
				public readonly DBIDataColumn EditAllowed;

				public FAccessor(SpecificationFormDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"]!;
					Code = (DBIDataColumn)t.Columns["Code"]!;
					Hidden = (DBIDataColumn)t.Columns["Hidden"]!;
					Desc = (DBIDataColumn)t.Columns["Desc"]!;
					Comment = (DBIDataColumn)t.Columns["Comment"]!;
					DefaultReportLayout = (DBIDataColumn)t.Columns["DefaultReportLayout"]!;
					CustomizedReportLayout = (DBIDataColumn)t.Columns["CustomizedReportLayout"]!;
					EditAllowed = (DBIDataColumn)t.Columns["EditAllowed"]!;
				}
			}
		}

		/// <summary>
		/// Parent of both Specification rows and SpecificationFormField rows, each reached through
		/// the child's SpecificationFormID column.
		/// </summary>
		[Invariant]
		public class SpecificationFormRow : System.Data.DataRow {
			internal SpecificationFormRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each call queries the relationship afresh, so rows added or removed since the last
			/// call are reflected.
			/// </summary>
			public SpecificationRow[] GetSpecificationSpecificationFormIDChildRows() { return (SpecificationRow[])Path.T.Specification.F.SpecificationFormID.GetChildRows(this); }
			public SpecificationFormFieldRow[] GetSpecificationFormFieldSpecificationFormIDChildRows() { return (SpecificationFormFieldRow[])Path.T.SpecificationFormField.F.SpecificationFormID.GetChildRows(this); }
			private FAccessor? _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			[Invariant]
			public class FAccessor {
				readonly SpecificationFormDataTable this_table;
				readonly SpecificationFormRow this_row;
				public FAccessor(SpecificationFormRow this_row) {
					this_table = (SpecificationFormDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id { get { return (System.Guid)Schema.T.SpecificationForm.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row]!, typeof(System.Guid)); } }
				public string Code {
					get { return (string)Schema.T.SpecificationForm.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row]!, typeof(string)); }
					set { this_table.F.Code[this_row] = value; }
				}
				/// <summary>
				/// Declared DateTime?, so the conversion is asked for a nullable type; it is the
				/// only nullable property among these row accessors.
				/// </summary>
				public System.DateTime? Hidden {
					get { return (System.DateTime?)Schema.T.SpecificationForm.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row]!, typeof(System.DateTime?)); }
					set { this_table.F.Hidden[this_row] = value; }
				}
				public string Desc {
					get { return (string)Schema.T.SpecificationForm.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row]!, typeof(string)); }
					set { this_table.F.Desc[this_row] = value; }
				}
				public string Comment {
					get { return (string)Schema.T.SpecificationForm.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row]!, typeof(string)); }
					set { this_table.F.Comment[this_row] = value; }
				}
				/// <summary>
				/// DefaultReportLayout is read-only here, while CustomizedReportLayout beside it
				/// can be set.
				/// </summary>
				public string DefaultReportLayout { get { return (string)Schema.T.SpecificationForm.F.DefaultReportLayout.EffectiveType.GenericAsNativeType(this_table.F.DefaultReportLayout[this_row]!, typeof(string)); } }
				public string CustomizedReportLayout {
					get { return (string)Schema.T.SpecificationForm.F.CustomizedReportLayout.EffectiveType.GenericAsNativeType(this_table.F.CustomizedReportLayout[this_row]!, typeof(string)); }
					set { this_table.F.CustomizedReportLayout[this_row] = value; }
				}
				/// <summary>
				/// EditAllowed can only be read through F; the stored value is converted to bool
				/// before the cast.
				/// </summary>
				public bool EditAllowed { get { return (bool)Schema.T.SpecificationForm.F.EditAllowed.EffectiveType.GenericAsNativeType(this_table.F.EditAllowed[this_row]!, typeof(bool)); } }
			}
		}
		[Invariant]
		public partial class SpecificationFormFieldDataTable : DBIDataTable {
			/// <summary>
			/// Clones of this table keep the same schema and server, as with the other tables.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new SpecificationFormFieldDataTable((DBI_Table)Schema, Server);
			}
			internal SpecificationFormFieldDataTable(DBI_Table tableSchema, IServer s)
					: base(tableSchema, s) {
				Schema.InitColumns(this);
				// Resets the cached column accessor on any change to Columns, matching the other
				// tables.
				Columns.CollectionChanged += (_sender, _ea) => _F = null;
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Throws InvalidCastException if the row at index is not a SpecificationFormFieldRow,
			/// and IndexOutOfRangeException if the index is out of range.
			/// </summary>
			public SpecificationFormFieldRow this[int index] {
				get {
					return ((SpecificationFormFieldRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Adding a row already owned by another table throws ArgumentException from
			/// DataRowCollection.
			/// </summary>
			public void AddSpecificationFormFieldRow(SpecificationFormFieldRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Cached column accessor, rebuilt on demand after the handler in the constructor
			/// clears it.
			/// </summary>
			private FAccessor? _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
		}
	}
}
