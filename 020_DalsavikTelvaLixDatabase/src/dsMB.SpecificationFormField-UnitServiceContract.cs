/*
 * Typed table and row classes give strongly typed access to four tables of the dsMB dataset:
 * specification form fields, specification data, unit reports and unit service contracts. The
 * table classes look up their DBIDataColumn objects by name once, keep them in a lazily built
 * FAccessor, and drop that cache whenever the column collection changes. Each row class lazily
 * builds its own FAccessor. That accessor reads a value through the table's cached column,
 * converts it to a CLR type with the schema column's EffectiveType, and writes values straight
 * back through the same column indexer. Rows are created either by DataTable through the
 * overridden row builder or by the owning DBDataSet's DB.AddNewRowAndBases. Parent and child
 * navigation goes through the column paths in dsMB.Path.
 */
namespace Dalsavik.TelvaLix.Database {

public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {

	public partial class SpecificationFormFieldDataTable: Dalsavik.Libraries.DBILibrary.DBIDataTable {
    #region Methods
    /// <summary>
    /// Row creation is handed to the DB object of the owning dataset, passing the schema table so
    /// that layer builds the row, and the result is cast back to the typed row. The table must sit
    /// in a DBDataSet: another DataSet type makes the cast throw InvalidCastException, and a table
    /// with no DataSet fails with NullReferenceException on DB.
    /// </summary>
    public dsMB.SpecificationFormFieldRow AddNewSpecificationFormFieldRow() {
      return (dsMB.SpecificationFormFieldRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.SpecificationFormField));
    }
    /// <summary>
    /// DataTable calls this whenever it materializes a row, for NewRow as well as for loading or
    /// merging. Every row in the table is therefore a SpecificationFormFieldRow, and the casts in
    /// the row accessors hold.
    /// </summary>
    protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
      return new dsMB.SpecificationFormFieldRow(builder);
    }
    /// <summary>
    /// DataTable uses this type when it allocates arrays of rows, so the row arrays it hands out
    /// can be cast to the typed array.
    /// </summary>
    protected override global::System.Type GetRowType() {
      return typeof(dsMB.SpecificationFormFieldRow);
    }
    /// <summary>
    /// DataRowCollection.Remove takes the row out of the table entirely instead of marking it
    /// Deleted, so change tracking keeps no pending delete for it.
    /// </summary>
    public void RemoveSpecificationFormFieldRow(dsMB.SpecificationFormFieldRow row) {
      this.Rows.Remove(row);
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Columns are cached by name so row accessors skip a string lookup on every read and write. A
    /// name missing from Columns leaves its field null, and the first read or write through that
    /// field throws NullReferenceException.
    /// </summary>
    internal class FAccessor {
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SpecificationFormID;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FieldName;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FieldSize;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EditLabel;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FieldOrder;
      public FAccessor(dsMB.SpecificationFormFieldDataTable t) {
        Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
        SpecificationFormID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["SpecificationFormID"];
        FieldName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FieldName"];
        FieldSize = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FieldSize"];
        EditLabel = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EditLabel"];
        FieldOrder = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FieldOrder"];
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed row whose values go through F. The navigation members follow SpecificationFormID up to
	/// the form and SpecificationData rows down to their values.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class SpecificationFormFieldRow: global::System.Data.DataRow {
    #region Methods
    #region SpecificationFormIDParentRow
    /// <summary>
    /// Resolves the row named by this row's SpecificationFormID through the dsMB.Path column path,
    /// then casts it to the typed form row.
    /// </summary>
    public dsMB.SpecificationFormRow SpecificationFormIDParentRow {
      get {
        return (dsMB.SpecificationFormRow)(dsMB.Path.T.SpecificationFormField.F.SpecificationFormID.GetParentRow(this));
      }
    }
    #endregion
    #region ChildRows
    /// <summary>
    /// The cast to SpecificationDataRow[] needs the path to return an array created with that
    /// element type; an object[] holding such rows would fail the cast.
    /// </summary>
    public dsMB.SpecificationDataRow[] GetSpecificationDataSpecificationFormFieldIDChildRows() {
      return (dsMB.SpecificationDataRow[])(dsMB.Path.T.SpecificationData.F.SpecificationFormFieldID.GetChildRows(this));
    }
    #endregion
    #endregion
    #region Constructor
    /// <summary>
    /// Internal, so rows come only from the table's NewRowFromBuilder, whose DataRowBuilder binds
    /// the row to its table.
    /// </summary>
    internal SpecificationFormFieldRow(global::System.Data.DataRowBuilder rb) : base(rb) {
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Built on first use and kept for the row's lifetime. This is cheap, because the accessor
    /// stores only the row and table, not the columns.
    /// </summary>
    private FAccessor _F;
    public FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    [Dalsavik.Libraries.Translation.Invariant]
    public class FAccessor {
      private readonly dsMB.SpecificationFormFieldDataTable this_table;
      private readonly dsMB.SpecificationFormFieldRow this_row;
      /// <summary>
      /// The table is captured once. The cast relies on NewRowFromBuilder having created this row,
      /// which makes its Table a SpecificationFormFieldDataTable.
      /// </summary>
      public FAccessor(dsMB.SpecificationFormFieldRow this_row) {
        this_table = (dsMB.SpecificationFormFieldDataTable)this_row.Table;
        this.this_row = this_row;
      }
      /// <summary>
      /// There is a getter but no setter, so code going through F cannot change the key. The stored
      /// value is turned into a Guid by the schema column's EffectiveType. If that conversion
      /// returns null, unboxing it into the non-nullable Guid throws NullReferenceException.
      /// </summary>
      public System.Guid Id {
        get {
          return (System.Guid)dsMB.Schema.T.SpecificationFormField.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
        }
      }
      /// <summary>
      /// The setter stores the Guid as given through the column indexer and skips the EffectiveType
      /// conversion that the getter applies. It reads this_table.F on every call, so a column cache
      /// rebuilt after a column change is picked up here too.
      /// </summary>
      public System.Guid SpecificationFormID {
        get {
          return (System.Guid)dsMB.Schema.T.SpecificationFormField.F.SpecificationFormID.EffectiveType.GenericAsNativeType(this_table.F.SpecificationFormID[this_row], typeof(System.Guid));
        }
        set {
          this_table.F.SpecificationFormID[this_row] = value;
        }
      }
      /// <summary>
      /// A string result may be null. Unlike the Guid and int getters, the reference cast does not
      /// throw on null.
      /// </summary>
      public string FieldName {
        get {
          return (string)dsMB.Schema.T.SpecificationFormField.F.FieldName.EffectiveType.GenericAsNativeType(this_table.F.FieldName[this_row], typeof(string));
        }
        set {
          this_table.F.FieldName[this_row] = value;
        }
      }
      /// <summary>
      /// Non-nullable, so the getter needs the converted value to be a non-null int.
      /// </summary>
      public int FieldSize {
        get {
          return (int)dsMB.Schema.T.SpecificationFormField.F.FieldSize.EffectiveType.GenericAsNativeType(this_table.F.FieldSize[this_row], typeof(int));
        }
        set {
          this_table.F.FieldSize[this_row] = value;
        }
      }
      public string EditLabel {
        get {
          return (string)dsMB.Schema.T.SpecificationFormField.F.EditLabel.EffectiveType.GenericAsNativeType(this_table.F.EditLabel[this_row], typeof(string));
        }
        set {
          this_table.F.EditLabel[this_row] = value;
        }
      }
      /// <summary>
      /// Nullable, so an unset order reads back as null. Assigning null passes a null object to the
      /// column indexer.
      /// </summary>
      public int? FieldOrder {
        get {
          return (int?)dsMB.Schema.T.SpecificationFormField.F.FieldOrder.EffectiveType.GenericAsNativeType(this_table.F.FieldOrder[this_row], typeof(int?));
        }
        set {
          this_table.F.FieldOrder[this_row] = value;
        }
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed table for SpecificationData rows, each tying one FieldValue to a specification and a
	/// form field.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class SpecificationDataDataTable: Dalsavik.Libraries.DBILibrary.DBIDataTable {
    #region Constructor
    /// <summary>
    /// InitColumns builds the columns from tableSchema before anything can reach F. The lazily
    /// built accessor therefore finds every named column on its first use.
    /// </summary>
    internal SpecificationDataDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
      this.Schema.InitColumns(this);
      // The anonymous handler ignores its arguments and only clears the cache. Any add, remove or
      // clear of a column forces the next F access to look up all names again, so no accessor
      // keeps a reference to a column that has left the table.
      this.Columns.CollectionChanged += delegate {_F = null;};
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Null means the column cache is stale or not built yet; F rebuilds it on demand.
    /// </summary>
    private FAccessor _F;
    internal FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// DataTable calls this from Clone and Copy to get an empty table of the same type. Passing the
    /// same schema and server gives the copy identical columns and the same server.
    /// </summary>
    protected override global::System.Data.DataTable CreateInstance() {
      return new dsMB.SpecificationDataDataTable(this.Schema, this.Server);
    }
    /// <summary>
    /// Browsable(false) keeps this count out of property grids and designers.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int Count {
      get {
        return this.Rows.Count;
      }
    }

    /// <summary>
    /// Index by position. A value outside 0..Count-1 makes DataRowCollection throw
    /// IndexOutOfRangeException.
    /// </summary>
    public dsMB.SpecificationDataRow this[int index] {
      get {
        return (dsMB.SpecificationDataRow)(this.Rows[index]);
      }
    }
    /// <summary>
    /// Intended for a row built by this table's NewRow. DataRowCollection.Add throws if the row
    /// already belongs to a table, this one included.
    /// </summary>
    public void AddSpecificationDataRow(dsMB.SpecificationDataRow row) {
      this.Rows.Add(row);
    }
    /// <summary>
    /// Unlike AddSpecificationDataRow, the DB layer creates and adds the row itself. The same
    /// DBDataSet precondition applies as for the other AddNew methods.
    /// </summary>
    public dsMB.SpecificationDataRow AddNewSpecificationDataRow() {
      return (dsMB.SpecificationDataRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.SpecificationData));
    }
    /// <summary>
    /// Makes every SpecificationDataRow the table creates typed, which the row accessor's table
    /// cast depends on.
    /// </summary>
    protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
      return new dsMB.SpecificationDataRow(builder);
    }
    protected override global::System.Type GetRowType() {
      return typeof(dsMB.SpecificationDataRow);
    }
    /// <summary>
    /// Removes without leaving a Deleted row behind, as in the form-field table.
    /// </summary>
    public void RemoveSpecificationDataRow(dsMB.SpecificationDataRow row) {
      this.Rows.Remove(row);
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// These are the columns that SpecificationDataRow.FAccessor indexes with its row. A name
    /// missing from the table leaves its field null.
    /// </summary>
    internal class FAccessor {
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SpecificationID;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SpecificationFormFieldID;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn FieldValue;
      public FAccessor(dsMB.SpecificationDataDataTable t) {
        Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
        SpecificationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["SpecificationID"];
        SpecificationFormFieldID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["SpecificationFormFieldID"];
        FieldValue = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FieldValue"];
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed row holding one value. It navigates up to both its specification and its form field.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class SpecificationDataRow: global::System.Data.DataRow {
    #region Methods
    #region SpecificationIDParentRow
    /// <summary>
    /// Follows SpecificationID through the dsMB.Path column path and casts the parent to
    /// SpecificationRow.
    /// </summary>
    public dsMB.SpecificationRow SpecificationIDParentRow {
      get {
        return (dsMB.SpecificationRow)(dsMB.Path.T.SpecificationData.F.SpecificationID.GetParentRow(this));
      }
    }
    #endregion
    #region SpecificationFormFieldIDParentRow
    /// <summary>
    /// The inverse of GetSpecificationDataSpecificationFormFieldIDChildRows on the form field row:
    /// it follows SpecificationFormFieldID up to that row.
    /// </summary>
    public dsMB.SpecificationFormFieldRow SpecificationFormFieldIDParentRow {
      get {
        return (dsMB.SpecificationFormFieldRow)(dsMB.Path.T.SpecificationData.F.SpecificationFormFieldID.GetParentRow(this));
      }
    }
    #endregion
    #endregion
    #region Constructor
    internal SpecificationDataRow(global::System.Data.DataRowBuilder rb) : base(rb) {
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Created on the first F access and reused for every later read and write of this row.
    /// </summary>
    private FAccessor _F;
    public FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    [Dalsavik.Libraries.Translation.Invariant]
    public class FAccessor {
      private readonly dsMB.SpecificationDataDataTable this_table;
      private readonly dsMB.SpecificationDataRow this_row;
      /// <summary>
      /// The cast holds because the table's NewRowFromBuilder is the only code shown that
      /// constructs this row type.
      /// </summary>
      public FAccessor(dsMB.SpecificationDataRow this_row) {
        this_table = (dsMB.SpecificationDataDataTable)this_row.Table;
        this.this_row = this_row;
      }
      /// <summary>
      /// Read-only through F, like every Id accessor here.
      /// </summary>
      public System.Guid Id {
        get {
          return (System.Guid)dsMB.Schema.T.SpecificationData.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
        }
      }
      /// <summary>
      /// The getter converts through the schema's EffectiveType, while the setter writes the raw
      /// Guid.
      /// </summary>
      public System.Guid SpecificationID {
        get {
          return (System.Guid)dsMB.Schema.T.SpecificationData.F.SpecificationID.EffectiveType.GenericAsNativeType(this_table.F.SpecificationID[this_row], typeof(System.Guid));
        }
        set {
          this_table.F.SpecificationID[this_row] = value;
        }
      }
      public System.Guid SpecificationFormFieldID {
        get {
          return (System.Guid)dsMB.Schema.T.SpecificationData.F.SpecificationFormFieldID.EffectiveType.GenericAsNativeType(this_table.F.SpecificationFormFieldID[this_row], typeof(System.Guid));
        }
        set {
          this_table.F.SpecificationFormFieldID[this_row] = value;
        }
      }
      /// <summary>
      /// The value is kept as a string whatever the form field describes. Any typing lies outside
      /// these accessors.
      /// </summary>
      public string FieldValue {
        get {
          return (string)dsMB.Schema.T.SpecificationData.F.FieldValue.EffectiveType.GenericAsNativeType(this_table.F.FieldValue[this_row], typeof(string));
        }
        set {
          this_table.F.FieldValue[this_row] = value;
        }
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed table for UnitReport rows. Those rows carry unit text columns plus cost-date,
	/// cost-basis and lifetime columns.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class UnitReportDataTable: Dalsavik.Libraries.DBILibrary.DBIDataTable {
    #region Constructor
    /// <summary>
    /// Same order as the other tables: schema columns first, then the handler that invalidates the
    /// cached accessor.
    /// </summary>
    internal UnitReportDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
      this.Schema.InitColumns(this);
      this.Columns.CollectionChanged += delegate {_F = null;};
    }
    #endregion
    #region Field Accessors
    private FAccessor _F;
    internal FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Used by Clone and Copy, so copies keep this table's schema and server.
    /// </summary>
    protected override global::System.Data.DataTable CreateInstance() {
      return new dsMB.UnitReportDataTable(this.Schema, this.Server);
    }
    [global::System.ComponentModel.Browsable(false)]
    public int Count {
      get {
        return this.Rows.Count;
      }
    }

    /// <summary>
    /// Casts the positional row. An out-of-range index throws from DataRowCollection.
    /// </summary>
    public dsMB.UnitReportRow this[int index] {
      get {
        return (dsMB.UnitReportRow)(this.Rows[index]);
      }
    }
    /// <summary>
    /// Adds an existing row. The row must not already belong to any table.
    /// </summary>
    public void AddUnitReportRow(dsMB.UnitReportRow row) {
      this.Rows.Add(row);
    }
    /// <summary>
    /// The DB layer creates the report row for the UnitReport schema table. The owning DataSet must
    /// be a DBDataSet.
    /// </summary>
    public dsMB.UnitReportRow AddNewUnitReportRow() {
      return (dsMB.UnitReportRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.UnitReport));
    }
    /// <summary>
    /// Ensures every row in this table is a UnitReportRow for the accessor casts.
    /// </summary>
    protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
      return new dsMB.UnitReportRow(builder);
    }
    protected override global::System.Type GetRowType() {
      return typeof(dsMB.UnitReportRow);
    }
    /// <summary>
    /// The row leaves the collection outright rather than being marked Deleted.
    /// </summary>
    public void RemoveUnitReportRow(dsMB.UnitReportRow row) {
      this.Rows.Remove(row);
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Caches all fifteen UnitReport columns. A name missing from the table leaves its field null.
    /// </summary>
    internal class FAccessor {
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitID;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitPostalAddressID;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitPostalAddress;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitSpecification;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitAttachment;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitRelationship;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostDate;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostBasis;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Lifetime;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EndOfLife;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkingEndOfLife;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TimeSinceCostBasis;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LifetimeAfterCostBasis;
      public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RemainingLifetime;
      public FAccessor(dsMB.UnitReportDataTable t) {
        Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
        UnitID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitID"];
        UnitPostalAddressID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitPostalAddressID"];
        UnitPostalAddress = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitPostalAddress"];
        UnitSpecification = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitSpecification"];
        UnitAttachment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitAttachment"];
        UnitRelationship = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitRelationship"];
        CostDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostDate"];
        CostBasis = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostBasis"];
        Lifetime = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Lifetime"];
        EndOfLife = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EndOfLife"];
        WorkingEndOfLife = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkingEndOfLife"];
        TimeSinceCostBasis = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TimeSinceCostBasis"];
        LifetimeAfterCostBasis = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LifetimeAfterCostBasis"];
        RemainingLifetime = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RemainingLifetime"];
      }
    }
    #endregion
  }
	/// <summary>
	/// Typed report row. It navigates to its unit and to its postal address row.
	/// </summary>
	[Dalsavik.Libraries.Translation.Invariant]
	public class UnitReportRow: global::System.Data.DataRow {
    #region Methods
    #region UnitIDParentRow
    /// <summary>
    /// Follows UnitID through the dsMB.Path column path and casts the parent to UnitRow.
    /// </summary>
    public dsMB.UnitRow UnitIDParentRow {
      get {
        return (dsMB.UnitRow)(dsMB.Path.T.UnitReport.F.UnitID.GetParentRow(this));
      }
    }
    #endregion
    #region UnitPostalAddressIDParentRow
    /// <summary>
    /// Follows UnitPostalAddressID, a nullable column, and casts the parent to PostalAddressRow.
    /// </summary>
    public dsMB.PostalAddressRow UnitPostalAddressIDParentRow {
      get {
        return (dsMB.PostalAddressRow)(dsMB.Path.T.UnitReport.F.UnitPostalAddressID.GetParentRow(this));
      }
    }
    #endregion
    #endregion
    #region Constructor
    internal UnitReportRow(global::System.Data.DataRowBuilder rb) : base(rb) {
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Lazily created. It relies on this_table.F, so column changes are seen without rebuilding.
    /// </summary>
    private FAccessor _F;
    public FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    [Dalsavik.Libraries.Translation.Invariant]
    public class FAccessor {
      private readonly dsMB.UnitReportDataTable this_table;
      private readonly dsMB.UnitReportRow this_row;
      public FAccessor(dsMB.UnitReportRow this_row) {
        // The cast assumes the row came from a UnitReportDataTable, which its NewRowFromBuilder
        // ensures.
        this_table = (dsMB.UnitReportDataTable)this_row.Table;
        this.this_row = this_row;
      }
      public System.Guid Id {
        get {
          return (System.Guid)dsMB.Schema.T.UnitReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
        }
      }
      /// <summary>
      /// The required key, non-nullable, so the converted value must not be null.
      /// </summary>
      public System.Guid UnitID {
        get {
          return (System.Guid)dsMB.Schema.T.UnitReport.F.UnitID.EffectiveType.GenericAsNativeType(this_table.F.UnitID[this_row], typeof(System.Guid));
        }
        set {
          this_table.F.UnitID[this_row] = value;
        }
      }
      /// <summary>
      /// Nullable, unlike UnitID, so the column may hold no address. Assigning null passes a null
      /// object to the indexer.
      /// </summary>
      public System.Guid? UnitPostalAddressID {
        get {
          return (System.Guid?)dsMB.Schema.T.UnitReport.F.UnitPostalAddressID.EffectiveType.GenericAsNativeType(this_table.F.UnitPostalAddressID[this_row], typeof(System.Guid?));
        }
        set {
          this_table.F.UnitPostalAddressID[this_row] = value;
        }
      }
      /// <summary>
      /// Text columns return null without throwing when the conversion yields null.
      /// </summary>
      public string UnitPostalAddress {
        get {
          return (string)dsMB.Schema.T.UnitReport.F.UnitPostalAddress.EffectiveType.GenericAsNativeType(this_table.F.UnitPostalAddress[this_row], typeof(string));
        }
        set {
          this_table.F.UnitPostalAddress[this_row] = value;
        }
      }
      public string UnitSpecification {
        get {
          return (string)dsMB.Schema.T.UnitReport.F.UnitSpecification.EffectiveType.GenericAsNativeType(this_table.F.UnitSpecification[this_row], typeof(string));
        }
        set {
          this_table.F.UnitSpecification[this_row] = value;
        }
      }
      public string UnitAttachment {
        get {
          return (string)dsMB.Schema.T.UnitReport.F.UnitAttachment.EffectiveType.GenericAsNativeType(this_table.F.UnitAttachment[this_row], typeof(string));
        }
        set {
          this_table.F.UnitAttachment[this_row] = value;
        }
      }
      public string UnitRelationship {
        get {
          return (string)dsMB.Schema.T.UnitReport.F.UnitRelationship.EffectiveType.GenericAsNativeType(this_table.F.UnitRelationship[this_row], typeof(string));
        }
        set {
          this_table.F.UnitRelationship[this_row] = value;
        }
      }
      /// <summary>
      /// Dates, money and durations below are all nullable, so each may read back as null.
      /// </summary>
      public System.DateTime? CostDate {
        get {
          return (System.DateTime?)dsMB.Schema.T.UnitReport.F.CostDate.EffectiveType.GenericAsNativeType(this_table.F.CostDate[this_row], typeof(System.DateTime?));
        }
        set {
          this_table.F.CostDate[this_row] = value;
        }
      }
      /// <summary>
      /// Decimal keeps the cost basis exact, with no binary floating-point rounding.
      /// </summary>
      public decimal? CostBasis {
        get {
          return (decimal?)dsMB.Schema.T.UnitReport.F.CostBasis.EffectiveType.GenericAsNativeType(this_table.F.CostBasis[this_row], typeof(decimal?));
        }
        set {
          this_table.F.CostBasis[this_row] = value;
        }
      }
      /// <summary>
      /// Durations are TimeSpan? values, converted by the schema's EffectiveType from whatever the
      /// column stores.
      /// </summary>
      public System.TimeSpan? Lifetime {
        get {
          return (System.TimeSpan?)dsMB.Schema.T.UnitReport.F.Lifetime.EffectiveType.GenericAsNativeType(this_table.F.Lifetime[this_row], typeof(System.TimeSpan?));
        }
        set {
          this_table.F.Lifetime[this_row] = value;
        }
      }
      public System.DateTime? EndOfLife {
        get {
          return (System.DateTime?)dsMB.Schema.T.UnitReport.F.EndOfLife.EffectiveType.GenericAsNativeType(this_table.F.EndOfLife[this_row], typeof(System.DateTime?));
        }
        set {
          this_table.F.EndOfLife[this_row] = value;
        }
      }
      /// <summary>
      /// Separate column from EndOfLife; both are read and written independently through their own
      /// columns.
      /// </summary>
      public System.DateTime? WorkingEndOfLife {
        get {
          return (System.DateTime?)dsMB.Schema.T.UnitReport.F.WorkingEndOfLife.EffectiveType.GenericAsNativeType(this_table.F.WorkingEndOfLife[this_row], typeof(System.DateTime?));
        }
        set {
          this_table.F.WorkingEndOfLife[this_row] = value;
        }
      }
      public System.TimeSpan? TimeSinceCostBasis {
        get {
          return (System.TimeSpan?)dsMB.Schema.T.UnitReport.F.TimeSinceCostBasis.EffectiveType.GenericAsNativeType(this_table.F.TimeSinceCostBasis[this_row], typeof(System.TimeSpan?));
        }
        set {
          this_table.F.TimeSinceCostBasis[this_row] = value;
        }
      }
      public System.TimeSpan? LifetimeAfterCostBasis {
        get {
          return (System.TimeSpan?)dsMB.Schema.T.UnitReport.F.LifetimeAfterCostBasis.EffectiveType.GenericAsNativeType(this_table.F.LifetimeAfterCostBasis[this_row], typeof(System.TimeSpan?));
        }
        set {
          this_table.F.LifetimeAfterCostBasis[this_row] = value;
        }
      }
      /// <summary>
      /// Like every setter here, it writes the value unconverted through the cached column indexer.
      /// </summary>
      public System.TimeSpan? RemainingLifetime {
        get {
          return (System.TimeSpan?)dsMB.Schema.T.UnitReport.F.RemainingLifetime.EffectiveType.GenericAsNativeType(this_table.F.RemainingLifetime[this_row], typeof(System.TimeSpan?));
        }
        set {
          this_table.F.RemainingLifetime[this_row] = value;
        }
      }
    }
    #endregion
  }
	[Dalsavik.Libraries.Translation.Invariant]
	public partial class UnitServiceContractDataTable: Dalsavik.Libraries.DBILibrary.DBIDataTable {
    #region Constructor
    /// <summary>
    /// Typed table for UnitServiceContract rows. Columns come from the schema before the handler
    /// that resets the cached accessor is attached.
    /// </summary>
    internal UnitServiceContractDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
      this.Schema.InitColumns(this);
      this.Columns.CollectionChanged += delegate {_F = null;};
    }
    #endregion
    #region Field Accessors
    private FAccessor _F;
    internal FAccessor F {
      get {
        if (_F == null)
          _F = new FAccessor(this);
        return _F;
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Gives Clone and Copy an empty UnitServiceContract table with the same schema and server.
    /// </summary>
    protected override global::System.Data.DataTable CreateInstance() {
      return new dsMB.UnitServiceContractDataTable(this.Schema, this.Server);
    }
    [global::System.ComponentModel.Browsable(false)]
    public int Count {
      get {
        return this.Rows.Count;
      }
    }

    /// <summary>
    /// Positional access. An index outside 0..Count-1 throws IndexOutOfRangeException.
    /// </summary>
    public dsMB.UnitServiceContractRow this[int index] {
      get {
        return (dsMB.UnitServiceContractRow)(this.Rows[index]);
      }
    }
    public void AddUnitServiceContractRow(dsMB.UnitServiceContractRow row) {
      this.Rows.Add(row);
    }
    /// <summary>
    /// The DB layer of the owning DBDataSet creates the row for the UnitServiceContract schema
    /// table, and the result is cast to the typed row.
    /// </summary>
    public dsMB.UnitServiceContractRow AddNewUnitServiceContractRow() {
      return (dsMB.UnitServiceContractRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.UnitServiceContract));
    }
    /// <summary>
    /// Makes DataTable build UnitServiceContractRow objects for every row it creates in this table.
    /// </summary>
    protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
      return new dsMB.UnitServiceContractRow(builder);
    }
    protected override global::System.Type GetRowType() {
      return typeof(dsMB.UnitServiceContractRow);
    }
    /// <summary>
    /// Removes the row outright, leaving no Deleted entry for change tracking.
    /// </summary>
    public void RemoveUnitServiceContractRow(dsMB.UnitServiceContractRow row) {
      this.Rows.Remove(row);
    }
    #endregion
  }
}
}
