/*
 * Provides typed access to two tables, ContactFunctions and DatabaseStatus, on top of DBIDataTable
 * and DataRow, and adds a BType property to the row accessor of RelationshipRow. Each table class
 * keeps a cached FAccessor that holds its column objects, looked up by name, and drops that cache
 * whenever its column set changes. Each row class keeps its own cached FAccessor. Reads index the
 * table's column objects with the row and pass the raw value through the schema's
 * EffectiveType.GenericAsNativeType to get a CLR value. Writes box the value and store it through
 * the same column indexer. The parent-row properties follow a foreign-key column through
 * Path.T...GetParentRow.
 */
namespace Dalsavik.TelvaLix.Database {
  public partial class dsMB: Dalsavik.Libraries.DBAccess.XAFDataSet {
    public partial class RelationshipRow : System.Data.DataRow {
      public partial class FAccessor {
        /// <summary>
        /// Reads the BType column of this row as an sbyte through the table's column accessor, and
        /// writes it back through the same column.
        /// </summary>
        public sbyte BType {
          get {
            // The raw stored value goes through the schema column's EffectiveType before the cast,
            // so the result follows the schema's notion of the type rather than whatever object
            // the column holds.
            return (sbyte)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.Relationship.F.BType.EffectiveType.GenericAsNativeType(this_table.F.BType[this_row], typeof(sbyte)));
          }
          set {
            // The setter does no conversion of its own: the sbyte is handed to the column indexer
            // as given.
            this_table.F.BType[this_row] = value;
          }
        }
      }
    }
      /// <summary>
    /// The actual ADO.NET <see cref="dsMB.ContactFunctionsRow"/> (plural) class.
    /// </summary>
    //!Used to access the underlying data table from within the static analysis tools.
    [Dalsavik.Libraries.Translation.Invariant()]
    public class ContactFunctionsDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
    {
      /// <summary>
      /// The base constructor receives the schema and server first. InitColumns then builds this
      /// table's columns from the schema, and only after that is the CollectionChanged handler
      /// attached. Columns added during InitColumns therefore do not reach the handler; _F is still
      /// null at that point anyway.
      /// </summary>
      internal ContactFunctionsDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s):base(tableSchema, s) {
        Schema.InitColumns(this);
        // The cached FAccessor holds references fetched by name when it was built. Any column add
        // or remove clears it so the next use of F looks the columns up again, instead of pointing
        // at removed columns or missing new ones.
        Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F= null; };
      }

      /// <summary>
      /// Built lazily on first use and reused until the column collection changes.
      /// </summary>
      internal FAccessor F {
        get {
          return _F??=new FAccessor(this);
        }
      }
      /// <summary>
      /// Backing field for F; null means the column references must be fetched again.
      /// </summary>
      private FAccessor _F;
      /// <summary>Returns a new table with the same structure that can safely share its parent DataSet with this table</summary>
      protected override System.Data.DataTable CreateInstance() {
        // ADO.NET's DataTable.Clone and Copy call CreateInstance, so passing the same Schema and
        // Server makes a clone another typed ContactFunctionsDataTable bound to the same schema.
        return new ContactFunctionsDataTable(Schema, Server);
      }

      /// <summary>
      /// Hidden from designers and property grids. The value equals Rows.Count, which still
      /// includes rows marked Deleted until their changes are accepted.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public int Count {
        get {
          return Rows.Count;
        }
      }

      /// <summary>
      /// The cast relies on NewRowFromBuilder, which makes every row of this table a
      /// ContactFunctionsRow. An index outside 0..Count-1 throws from the Rows indexer.
      /// </summary>
      public ContactFunctionsRow this[int index] {
        get {
          return (ContactFunctionsRow)(Rows[index]);
        }
      }

      /// <summary>
      /// The row must come from this table and not already belong to a table; otherwise ADO.NET's
      /// Rows.Add throws.
      /// </summary>
      public void AddContactFunctionsRow(ContactFunctionsRow row) {
        Rows.Add(row);
      }

      /// <summary>
/// Use this creation and table insertion protocol.
/// </summary>
      public ContactFunctionsRow AddNewContactFunctionsRow() {
        // Creation is delegated to the DB of the owning DBDataSet through AddNewRowAndBases, with
        // the ContactFunctions schema. The table must sit in a DataSet of that type: a null
        // DataSet leads to a NullReferenceException on .DB, and a different type fails the cast.
        return (ContactFunctionsRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ContactFunctions));
      }

      /// <summary>
      /// ADO.NET calls this for every new or loaded row, which guarantees the casts in the indexer
      /// and in the row accessors.
      /// </summary>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
        return new ContactFunctionsRow(builder);
      }

      /// <summary>
      /// Tells DataTable which row type to use when it creates typed row arrays.
      /// </summary>
      protected override System.Type GetRowType() {
        return typeof(ContactFunctionsRow);
      }

      /// <summary>
      /// Rows.Remove takes the row out completely, like Delete followed by AcceptChanges. No
      /// pending delete is left for a later update, so use the row's Delete when the removal must
      /// reach the database.
      /// </summary>
      public void RemoveContactFunctionsRow(ContactFunctionsRow row) {
        Rows.Remove(row);
      }
      /// <summary>
      /// Holds one column object per schema column of ContactFunctions. Row accessors index these
      /// objects with a row to read or write a value.
      /// </summary>
      internal class FAccessor {
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentContactID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestorID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn BillableRequestorID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EmployeeID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestAssigneeID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderAssigneeID;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UserID;

        /// <summary>
        /// Each lookup goes by column name. If a name is absent, Columns[name] yields null and the
        /// field stays null, so a later access through it throws. A column that is present but not
        /// a DBIDataColumn fails the cast here.
        /// </summary>
        public FAccessor(ContactFunctionsDataTable t) {
          Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
          TableEnum = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
          ParentContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ParentContactID"];
          ContactID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
          RequestorID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestorID"];
          BillableRequestorID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["BillableRequestorID"];
          EmployeeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EmployeeID"];
          VendorID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorID"];
          RequestAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestAssigneeID"];
          WorkOrderAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderAssigneeID"];
          PurchaseOrderAssigneeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderAssigneeID"];
          UserID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UserID"];
        }
      }
    }
    
    /// <summary>
    /// A single row that is defined in the schema but is not in the database.
    /// Users cannot create new instances of these rows unless they use <see cref="XAFModelHelpers.NewRow"/>, or
    /// <see cref="XAFModelHelpers.NewChildRow"/>
    /// </summary>
    /// <remarks>
    /// The actual row is of a type derived from this class so that it can be
    /// coded using the familiar ADO .NET syntax.
    /// </remarks>
    //!Used to access the underlying row from within the static analysis tools.
    [Dalsavik.Libraries.Translation.Invariant()]
    public class ContactFunctionsRow : System.Data.DataRow
    {
      /// <summary>A simple accessor getting/setting formatted (editable) values of columns in this row instance</summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public class FAccessor {
        /// <summary>
        /// The table and not its column objects is stored, so each access calls this_table.F. That
        /// way a row accessor sees a rebuilt table accessor after the columns change.
        /// </summary>
        private readonly ContactFunctionsDataTable this_table;
        private readonly ContactFunctionsRow this_row;
        /// <summary>
        /// DataRow.Table is fixed for the life of a row, so capturing it once is enough.
        /// </summary>
        public FAccessor(ContactFunctionsRow this_row) {
          this.this_table=(ContactFunctionsDataTable)this_row.Table;
          this.this_row=this_row;
        }
        /// <summary>
        /// Read-only here: no setter is exposed for Id through this accessor.
        /// </summary>
        public System.Guid Id {
          get {
            // The raw value comes from the table's Id column for this row and is converted to
            // Guid. If the conversion yields null, unboxing it to a non-nullable Guid throws
            // NullReferenceException.
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
          }
        }
        public sbyte TableEnum {
          get {
            return (sbyte)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte))));
          }
          set {
            // The sbyte is boxed and stored as is; any conversion is left to the column.
            this_table.F.TableEnum[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Requesting Guid? lets the conversion return null for this column, and the cast to Guid?
        /// then gives a null value instead of throwing.
        /// </summary>
        public System.Guid? ParentContactID {
          get {
            return (System.Guid?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.ParentContactID.EffectiveType.GenericAsNativeType(this_table.F.ParentContactID[this_row], typeof(System.Guid?))));
          }
          set {
            // Assigning null boxes to a null object reference, which is what reaches the column
            // indexer.
            this_table.F.ParentContactID[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Non-nullable, unlike ParentContactID: the getter only succeeds when the conversion
        /// yields a Guid.
        /// </summary>
        public System.Guid ContactID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.ContactID[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same read and write pattern as ContactID, against the RequestorID column.
        /// </summary>
        public System.Guid RequestorID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.RequestorID.EffectiveType.GenericAsNativeType(this_table.F.RequestorID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.RequestorID[this_row]=(System.Object) value;
          }
        }
        public System.Guid BillableRequestorID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.BillableRequestorID.EffectiveType.GenericAsNativeType(this_table.F.BillableRequestorID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.BillableRequestorID[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same pattern against the EmployeeID column; a null conversion result throws on unboxing.
        /// </summary>
        public System.Guid EmployeeID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.EmployeeID.EffectiveType.GenericAsNativeType(this_table.F.EmployeeID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.EmployeeID[this_row]=(System.Object) value;
          }
        }
        public System.Guid VendorID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.VendorID[this_row]=(System.Object) value;
          }
        }
        public System.Guid RequestAssigneeID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.RequestAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.RequestAssigneeID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.RequestAssigneeID[this_row]=(System.Object) value;
          }
        }
        public System.Guid WorkOrderAssigneeID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.WorkOrderAssigneeID[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same non-nullable pattern against the PurchaseOrderAssigneeID column.
        /// </summary>
        public System.Guid PurchaseOrderAssigneeID {
          get {
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.PurchaseOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssigneeID[this_row], typeof(System.Guid))));
          }
          set {
            this_table.F.PurchaseOrderAssigneeID[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Nullable like ParentContactID, so a null result passes through the getter and a null
        /// assignment stores a null reference.
        /// </summary>
        public System.Guid? UserID {
          get {
            return (System.Guid?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.ContactFunctions.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?))));
          }
          set {
            this_table.F.UserID[this_row]=(System.Object) value;
          }
        }
      }
      /// <summary>
      /// Created on first use for this row and then reused; it reads through the table, so column
      /// changes do not make it stale.
      /// </summary>
      public FAccessor F {
        get {
          return _F??=new FAccessor(this);
        }
      }
      private FAccessor _F;
      /// <summary>
      /// Internal, so rows are created inside this assembly, such as by the table's
      /// NewRowFromBuilder.
      /// </summary>
      internal ContactFunctionsRow(System.Data.DataRowBuilder rb) : base(rb) {
        }

/// <summary>
/// See <see cref="F.ParentContactID"/>
/// </summary>
public ContactRow ParentContactIDParentRow {
  get {
    // Resolves the related ContactRow through the ParentContactID path object. The cast expects
    // GetParentRow to return a ContactRow or null.
    return (ContactRow)(Path.T.ContactFunctions.F.ParentContactID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.ContactID"/>
/// </summary>
public ContactRow ContactIDParentRow {
  get {
    // Same lookup as ParentContactIDParentRow, but following ContactID.
    return (ContactRow)(Path.T.ContactFunctions.F.ContactID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.RequestorID"/>
/// </summary>
public RequestorRow RequestorIDParentRow {
  get {
    // Follows RequestorID to its RequestorRow through the path object.
    return (RequestorRow)(Path.T.ContactFunctions.F.RequestorID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.BillableRequestorID"/>
/// </summary>
public BillableRequestorRow BillableRequestorIDParentRow {
  get {
    return (BillableRequestorRow)(Path.T.ContactFunctions.F.BillableRequestorID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.EmployeeID"/>
/// </summary>
public EmployeeRow EmployeeIDParentRow {
  get {
    // Follows EmployeeID to its EmployeeRow.
    return (EmployeeRow)(Path.T.ContactFunctions.F.EmployeeID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.VendorID"/>
/// </summary>
public VendorRow VendorIDParentRow {
  get {
    return (VendorRow)(Path.T.ContactFunctions.F.VendorID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.RequestAssigneeID"/>
/// </summary>
public RequestAssigneeRow RequestAssigneeIDParentRow {
  get {
    // Follows RequestAssigneeID to its RequestAssigneeRow.
    return (RequestAssigneeRow)(Path.T.ContactFunctions.F.RequestAssigneeID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.WorkOrderAssigneeID"/>
/// </summary>
public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow {
  get {
    return (WorkOrderAssigneeRow)(Path.T.ContactFunctions.F.WorkOrderAssigneeID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.PurchaseOrderAssigneeID"/>
/// </summary>
public PurchaseOrderAssigneeRow PurchaseOrderAssigneeIDParentRow {
  get {
    // Follows PurchaseOrderAssigneeID to its PurchaseOrderAssigneeRow.
    return (PurchaseOrderAssigneeRow)(Path.T.ContactFunctions.F.PurchaseOrderAssigneeID.GetParentRow(this));
  }
}
/// <summary>
/// See <see cref="F.UserID"/>
/// </summary>
public UserRow UserIDParentRow {
  get {
    // Follows UserID; this column is nullable, so the result depends on how GetParentRow treats an
    // empty key.
    return (UserRow)(Path.T.ContactFunctions.F.UserID.GetParentRow(this));
  }
}
      
    }
      /// <summary>
    /// The actual ADO.NET <see cref="dsMB.DatabaseStatusRow"/> (plural) class.
    /// </summary>
    //!Used to access the underlying data table from within the static analysis tools.
    [Dalsavik.Libraries.Translation.Invariant()]
    public class DatabaseStatusDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
    {
      /// <summary>
      /// Same set-up order as the ContactFunctions table: build the columns from the schema, then
      /// clear the cached accessor on any later column change.
      /// </summary>
      internal DatabaseStatusDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s):base(tableSchema, s) {
        Schema.InitColumns(this);
        Columns.CollectionChanged+=delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F= null; };
      }

      /// <summary>
      /// Lazily built cache of the DatabaseStatus column objects.
      /// </summary>
      internal FAccessor F {
        get {
          return _F??=new FAccessor(this);
        }
      }
      private FAccessor _F;
      /// <summary>Returns a new table with the same structure that can safely share its parent DataSet with this table</summary>
      protected override System.Data.DataTable CreateInstance() {
        // Keeps a clone or copy typed as DatabaseStatusDataTable with the same schema and server.
        return new DatabaseStatusDataTable(Schema, Server);
      }

      [System.ComponentModel.Browsable(false)]
      public int Count {
        get {
          // Includes rows marked Deleted until their changes are accepted.
          return Rows.Count;
        }
      }

      public DatabaseStatusRow this[int index] {
        get {
          // The cast holds because NewRowFromBuilder below creates only DatabaseStatusRow
          // instances.
          return (DatabaseStatusRow)(Rows[index]);
        }
      }

      public void AddDatabaseStatusRow(DatabaseStatusRow row) {
        // ADO.NET rejects a row that came from another table or is already attached.
        Rows.Add(row);
      }

      /// <summary>
/// Use this creation and table insertion protocol.
/// </summary>
      public DatabaseStatusRow AddNewDatabaseStatusRow() {
        // Needs a DBDataSet as the owning DataSet; the row is made through its DB with the
        // DatabaseStatus schema.
        return (DatabaseStatusRow)(((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.DatabaseStatus));
      }

      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
        // Every row in this table is created here, which the typed casts elsewhere depend on.
        return new DatabaseStatusRow(builder);
      }

      protected override System.Type GetRowType() {
        return typeof(DatabaseStatusRow);
      }

      public void RemoveDatabaseStatusRow(DatabaseStatusRow row) {
        // Removes the row outright, with no pending delete recorded.
        Rows.Remove(row);
      }
      /// <summary>
      /// Column objects for the DatabaseStatus schema, fetched once by name.
      /// </summary>
      internal class FAccessor {
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumNewRequests;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumInProgressRequests;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedNewRequests;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedInProgressRequests;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumNewWorkOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumOpenWorkOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedNewWorkOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedOpenWorkOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumDraftPurchaseOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumIssuedPurchaseOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedDraftPurchaseOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumUnAssignedIssuedPurchaseOrders;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NumEmailNeedingManualProcessing;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LastGenerationEntryDate;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LatestGenerationEndDate;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LastBackupDate;
        public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LastBackupFileName;

        /// <summary>
        /// A missing name leaves its field null, and any later read or write through that field
        /// throws.
        /// </summary>
        public FAccessor(DatabaseStatusDataTable t) {
          Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
          NumNewRequests = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumNewRequests"];
          NumInProgressRequests = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumInProgressRequests"];
          NumUnAssignedNewRequests = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedNewRequests"];
          NumUnAssignedInProgressRequests = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedInProgressRequests"];
          NumNewWorkOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumNewWorkOrders"];
          NumOpenWorkOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumOpenWorkOrders"];
          NumUnAssignedNewWorkOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedNewWorkOrders"];
          NumUnAssignedOpenWorkOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedOpenWorkOrders"];
          NumDraftPurchaseOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumDraftPurchaseOrders"];
          NumIssuedPurchaseOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumIssuedPurchaseOrders"];
          NumUnAssignedDraftPurchaseOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedDraftPurchaseOrders"];
          NumUnAssignedIssuedPurchaseOrders = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumUnAssignedIssuedPurchaseOrders"];
          NumEmailNeedingManualProcessing = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["NumEmailNeedingManualProcessing"];
          LastGenerationEntryDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LastGenerationEntryDate"];
          LatestGenerationEndDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LatestGenerationEndDate"];
          LastBackupDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LastBackupDate"];
          LastBackupFileName = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LastBackupFileName"];
        }
      }
    }
    
    /// <summary>
    /// A single row that is defined in the schema but is not in the database.
    /// Users cannot create new instances of these rows unless they use <see cref="XAFModelHelpers.NewRow"/>, or
    /// <see cref="XAFModelHelpers.NewChildRow"/>
    /// </summary>
    /// <remarks>
    /// The actual row is of a type derived from this class so that it can be
    /// coded using the familiar ADO .NET syntax.
    /// </remarks>
    //!Used to access the underlying row from within the static analysis tools.
    [Dalsavik.Libraries.Translation.Invariant()]
    public partial class DatabaseStatusRow : System.Data.DataRow
    {
      /// <summary>A simple accessor getting/setting formatted (editable) values of columns in this row instance</summary>
      [Dalsavik.Libraries.Translation.Invariant()]
      public partial class FAccessor {
        private readonly DatabaseStatusDataTable this_table;
        private readonly DatabaseStatusRow this_row;
        public FAccessor(DatabaseStatusRow this_row) {
          // The table is captured once; the columns are fetched through this_table.F on each
          // access.
          this.this_table=(DatabaseStatusDataTable)this_row.Table;
          this.this_row=this_row;
        }
        public System.Guid Id {
          get {
            // Id is read-only through this accessor and converted to a non-nullable Guid.
            return (System.Guid)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
          }
        }
        /// <summary>
        /// Counts are requested as int?, so an empty field can come back as null instead of failing
        /// the cast.
        /// </summary>
        public int? NumNewRequests {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumNewRequests.EffectiveType.GenericAsNativeType(this_table.F.NumNewRequests[this_row], typeof(int?))));
          }
          set {
            // A null int? is stored as a null object reference; a number is boxed as int.
            this_table.F.NumNewRequests[this_row]=(System.Object) value;
          }
        }
        public int? NumInProgressRequests {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumInProgressRequests.EffectiveType.GenericAsNativeType(this_table.F.NumInProgressRequests[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumInProgressRequests[this_row]=(System.Object) value;
          }
        }
        public int? NumUnAssignedNewRequests {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumUnAssignedNewRequests.EffectiveType.GenericAsNativeType(this_table.F.NumUnAssignedNewRequests[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumUnAssignedNewRequests[this_row]=(System.Object) value;
          }
        }
        public int? NumUnAssignedInProgressRequests {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumUnAssignedInProgressRequests.EffectiveType.GenericAsNativeType(this_table.F.NumUnAssignedInProgressRequests[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumUnAssignedInProgressRequests[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same nullable read and write pattern, against the NumNewWorkOrders column.
        /// </summary>
        public int? NumNewWorkOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumNewWorkOrders.EffectiveType.GenericAsNativeType(this_table.F.NumNewWorkOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumNewWorkOrders[this_row]=(System.Object) value;
          }
        }
        public int? NumOpenWorkOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumOpenWorkOrders.EffectiveType.GenericAsNativeType(this_table.F.NumOpenWorkOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumOpenWorkOrders[this_row]=(System.Object) value;
          }
        }
        public int? NumUnAssignedNewWorkOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumUnAssignedNewWorkOrders.EffectiveType.GenericAsNativeType(this_table.F.NumUnAssignedNewWorkOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumUnAssignedNewWorkOrders[this_row]=(System.Object) value;
          }
        }
        public int? NumUnAssignedOpenWorkOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumUnAssignedOpenWorkOrders.EffectiveType.GenericAsNativeType(this_table.F.NumUnAssignedOpenWorkOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumUnAssignedOpenWorkOrders[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same pattern against NumDraftPurchaseOrders.
        /// </summary>
        public int? NumDraftPurchaseOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumDraftPurchaseOrders.EffectiveType.GenericAsNativeType(this_table.F.NumDraftPurchaseOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumDraftPurchaseOrders[this_row]=(System.Object) value;
          }
        }
        public int? NumIssuedPurchaseOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumIssuedPurchaseOrders.EffectiveType.GenericAsNativeType(this_table.F.NumIssuedPurchaseOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumIssuedPurchaseOrders[this_row]=(System.Object) value;
          }
        }
        /// <summary>
        /// Same pattern against NumUnAssignedDraftPurchaseOrders.
        /// </summary>
        public int? NumUnAssignedDraftPurchaseOrders {
          get {
            return (int?)((Dalsavik.TelvaLix.Database.dsMB.Schema.T.DatabaseStatus.F.NumUnAssignedDraftPurchaseOrders.EffectiveType.GenericAsNativeType(this_table.F.NumUnAssignedDraftPurchaseOrders[this_row], typeof(int?))));
          }
          set {
            this_table.F.NumUnAssignedDraftPurchaseOrders[this_row]=(System.Object) value;
          }
        }
      }
      /// <summary>
      /// One accessor per row, created on first use and kept for the row's lifetime.
      /// </summary>
      public FAccessor F {
        get {
          return _F??=new FAccessor(this);
        }
      }
      private FAccessor _F;
      /// <summary>
      /// Internal, so rows are created inside this assembly, such as by NewRowFromBuilder.
      /// </summary>
      internal DatabaseStatusRow(System.Data.DataRowBuilder rb) : base(rb) {
        }
    }
  }
}
