/*
 * Declares strongly typed DataTable and DataRow classes for a work order template storage tree
 * view, demand item templates, work order templates outside, and the outside tree view, each
 * layered over the DBI data table and column types. Each table class reads its columns by name
 * into a cached column accessor. Each row class reads and writes cells through that cached set of
 * columns. Row getters pass stored values through the schema column's effective type before
 * casting to a CLR type. Parent and child row lookups go through relation paths in dsMB.Path
 * rather than through DataRelation objects on the row.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Service;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries.Translation;
	
	public partial class dsMB : XAFDataSet {
		
		
        public partial class WorkOrderTemplateStorageRow : System.Data.DataRow {
            
            /// <summary>
            /// Returns the storage rows whose ParentID refers to this row, so these rows form a
            /// tree within one table; the array cast succeeds only if GetChildRows returns an array
            /// whose runtime element type is this row class or a subclass.
            /// </summary>
            public WorkOrderTemplateStorageRow[] GetWorkOrderTemplateStorageParentIDChildRows() {
                return (WorkOrderTemplateStorageRow[])((dsMB.Path.T.WorkOrderTemplateStorage.F.ParentID.GetChildRows(this)));
            }
            
            /// <summary>
            /// Returns the tree view rows whose FilterID column refers to this storage row; a
            /// storage row can be referenced separately as a filter and as a display target, so the
            /// two lookups are kept apart.
            /// </summary>
            public WorkOrderTemplateStorageTreeViewRow[] GetWorkOrderTemplateStorageTreeViewFilterIDChildRows() {
                return (WorkOrderTemplateStorageTreeViewRow[])((dsMB.Path.T.WorkOrderTemplateStorageTreeView.F.FilterID.GetChildRows(this)));
            }
            
            /// <summary>
            /// Same lookup as the FilterID version, but along the DisplayID relation of the tree
            /// view table, so the two methods can return different sets for the same row.
            /// </summary>
            public WorkOrderTemplateStorageTreeViewRow[] GetWorkOrderTemplateStorageTreeViewDisplayIDChildRows() {
                return (WorkOrderTemplateStorageTreeViewRow[])((dsMB.Path.T.WorkOrderTemplateStorageTreeView.F.DisplayID.GetChildRows(this)));
            }

			/// <summary>
			/// Binds one row to its table so each property can reach the table's cached columns; a
			/// row holds exactly one accessor once it is built.
			/// </summary>
			[Invariant]
            public class FAccessor {
				/// <summary>
				/// Captured once in the constructor by casting row.Table, so a row that is not in a
				/// WorkOrderTemplateStorageDataTable fails here with InvalidCastException rather
				/// than on the first property access.
				/// </summary>
				readonly WorkOrderTemplateStorageDataTable this_table;
				readonly WorkOrderTemplateStorageRow this_row;
                /// <summary>
                /// Does no column lookup itself; each property goes through this_table.F, which the
                /// table rebuilds after its column collection changes, so column changes never
                /// leave this accessor holding stale references.
                /// </summary>
                public FAccessor(WorkOrderTemplateStorageRow this_row) {
                    this_table = (WorkOrderTemplateStorageDataTable)this_row.Table;
                    this.this_row = this_row;
                }
    			
    			/// <summary>
    			/// Read-only here, with no setter on this accessor; the value is converted through
    			/// the schema column's EffectiveType and then unboxed, so a null from the
    			/// conversion would throw on the non-nullable Guid cast.
    			/// </summary>
    			public System.Guid Id {
    				get {
    					return (System.Guid)dsMB.Schema.T.WorkOrderTemplateStorage.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
    				}
    			}
    			
    			/// <summary>
    			/// The getter converts through the schema type to sbyte, but the setter writes the
    			/// raw sbyte straight into the column without that conversion, so reads and writes
    			/// take different paths.
    			/// </summary>
    			public sbyte TableEnum {
					get {
						return (sbyte)dsMB.Schema.T.WorkOrderTemplateStorage.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						// Assigns through the DBIDataColumn indexer for this row, so any value
						// checking depends on that indexer and not on this property.
						this_table.F.TableEnum[this_row] = value;
					}
				}
				
    			/// <summary>
    			/// The target type passed is Guid?, so a null result from the conversion comes back
    			/// as a null Guid? instead of throwing as the Id getter would.
    			/// </summary>
    			public System.Guid? LocationID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorage.F.LocationID.EffectiveType.GenericAsNativeType(this_table.F.LocationID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.LocationID[this_row] = value;
					}
				}

			
    			public System.Guid? ItemLocationID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorage.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}

    			public System.Guid? WorkOrderTemplateID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorage.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}

    			
    			public System.Guid? ParentID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorage.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}

			}
		}

        /// <summary>
        /// Typed table for the storage tree view rows: it adds typed indexing, adding and removal,
        /// and tells the DataTable base which row class to build.
        /// </summary>
        [Invariant]
        public class WorkOrderTemplateStorageTreeViewDataTable : DBIDataTable {
			/// <summary>
			/// Null until first use, and reset to null by the column change handler set up in the
			/// constructor; it is read only through F.
			/// </summary>
			private FAccessor _F;
			
			/// <summary>
			/// InitColumns must run before the handler is attached, so adding the initial columns
			/// does not clear a cache that is still empty anyway. After that, any column add or
			/// remove clears _F so the next F access rebuilds the accessor with the current
			/// columns.
			/// </summary>
			internal WorkOrderTemplateStorageTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Subscribe to our own collection change as a performance shortcut.
				// Doing so saves the overhead of the setter/getter relationship between
				// the columns and the F class, but we have to make sure we get the
				// subscription handler called before anything else touches the F object.
				Columns.CollectionChanged+=delegate { _F=null; };
				}
            /// <summary>
            /// Builds the accessor lazily on first access and reuses it until the column handler
            /// clears it; for example, two reads in a row give the same object, but after a column
            /// is added the next read builds a new one.
            /// </summary>
            internal FAccessor F { get { return _F ?? (_F=new FAccessor(this)); } }
            
            /// <summary>
            /// DataTable calls this when it needs a fresh empty table of the same class, for
            /// example when cloning; passing the same Schema and Server lets the new instance run
            /// InitColumns against the same definition.
            /// </summary>
            protected override System.Data.DataTable CreateInstance()
            {
                return new WorkOrderTemplateStorageTreeViewDataTable(Schema, Server);
            }
			
			/// <summary>
			/// Hidden from designer property grids; it only forwards Rows.Count, so it counts
			/// Deleted rows that are still in the collection.
			/// </summary>
			[Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row from Rows[index]; an out of range index throws from the
            /// DataRowCollection indexer before the cast runs.
            /// </summary>
            public WorkOrderTemplateStorageTreeViewRow this[int index] {
                get {
                    return ((WorkOrderTemplateStorageTreeViewRow)(Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row that was already built for this table; Rows.Add throws if the row already
            /// belongs to a table.
            /// </summary>
            public void AddWorkOrderTemplateStorageTreeViewRow(WorkOrderTemplateStorageTreeViewRow row) {
                Rows.Add(row);
            }
            
            /// <summary>
            /// Does not call NewRow directly; it asks the DB object of the owning DBDataSet to
            /// create the row for this schema table, so it needs the table to be attached to a
            /// DBDataSet or the cast of DataSet fails.
            /// </summary>
            public WorkOrderTemplateStorageTreeViewRow AddNewWorkOrderTemplateStorageTreeViewRow() {
                WorkOrderTemplateStorageTreeViewRow rowWorkOrderTemplateStorageTreeViewRow = (WorkOrderTemplateStorageTreeViewRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateStorageTreeView));
                return rowWorkOrderTemplateStorageTreeViewRow;
            }
            
            /// <summary>
            /// Every row the base DataTable creates, through NewRow or by loading data, goes
            /// through this method, so every row in the table is a
            /// WorkOrderTemplateStorageTreeViewRow and the casts in the indexer hold.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new WorkOrderTemplateStorageTreeViewRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row type to use when it allocates typed row arrays, keeping
            /// such arrays in step with NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(WorkOrderTemplateStorageTreeViewRow);
            }
            
            /// <summary>
            /// Rows.Remove detaches the row at once instead of marking it Deleted, so the removal
            /// leaves no pending deletion in the table's change tracking.
            /// </summary>
            public void RemoveWorkOrderTemplateStorageTreeViewRow(WorkOrderTemplateStorageTreeViewRow row) {
                Rows.Remove(row);
            }
            
			// We define this class in each DataTable in which it is used to avoid repeated JIT inspection of the class being accessed.
			// There is no reason to make a subclass because it is obvious that the DataTable subclass in which it is defined and that
			// subclass of DataColumn must go together.
			internal class FAccessor {
				/// <summary>
				/// Each field holds the column found by name at construction; if a name is missing,
				/// the collection indexer gives null and the field stays null.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn FilterID;
				public readonly DBIDataColumn DisplayID;
				public readonly DBIDataColumn IsPrimary;
				
				/// <summary>
				/// Looks up the four columns by name once, which is why the table throws the
				/// accessor away whenever its columns change.
				/// </summary>
				public FAccessor(WorkOrderTemplateStorageTreeViewDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					FilterID = (DBIDataColumn)t.Columns["FilterID"];
					DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
					IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
				}
			}
		}
		
		/// <summary>
		/// Typed row for the storage tree view; each row links to two storage rows through FilterID
		/// and DisplayID and carries an IsPrimary flag.
		/// </summary>
		[Invariant]
        public class WorkOrderTemplateStorageTreeViewRow : System.Data.DataRow {
			
			// Place this in the derived class to avoid repeatedly accessing a global variable
			private FAccessor _F;
			
			/// <summary>Retrieves a combined set of reference objects for DataTable/DataRow/DataColumn
			/// used in this row object, avoiding the overhead of several statically typed wrappers.</summary>
			public FAccessor F { get { return _F  ?? (_F =new FAccessor(this)); } }

            /// <summary>
            /// Internal so that rows are created only by the table's NewRowFromBuilder, which
            /// supplies the DataRowBuilder.
            /// </summary>
            internal WorkOrderTemplateStorageTreeViewRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            /// <summary>
            /// Follows this row's FilterID to the storage row it refers to, through the relation
            /// path defined in dsMB.Path.
            /// </summary>
            public WorkOrderTemplateStorageRow FilterIDParentRow {
                get {
                    return ((WorkOrderTemplateStorageRow)(Path.T.WorkOrderTemplateStorageTreeView.F.FilterID.GetParentRow(this)));
                }
            }
            
            /// <summary>
            /// Same as FilterIDParentRow but follows DisplayID, so the two properties can return
            /// different storage rows.
            /// </summary>
            public WorkOrderTemplateStorageRow DisplayIDParentRow {
                get {
                    return ((WorkOrderTemplateStorageRow)(Path.T.WorkOrderTemplateStorageTreeView.F.DisplayID.GetParentRow(this)));
                }
            }

			/// <summary>
			/// Captures the owning table when built; the row caches this accessor for its lifetime,
			/// so the table captured here stays the same.
			/// </summary>
			[Invariant]
            public class FAccessor {
				readonly WorkOrderTemplateStorageTreeViewDataTable this_table;
				readonly WorkOrderTemplateStorageTreeViewRow this_row;
                public FAccessor(WorkOrderTemplateStorageTreeViewRow this_row) {
                    this_table = (WorkOrderTemplateStorageTreeViewDataTable)this_row.Table;
                    this.this_row = this_row;
                }
    			
    			/// <summary>
    			/// Id has only a getter, so it cannot be changed through this accessor.
    			/// </summary>
    			public System.Guid Id {
    				get {
    					return (System.Guid)dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
    				}
    			}
    			
    			/// <summary>
    			/// A null from the conversion is allowed here because the target is Guid?; the
    			/// setter writes the value unchanged, null included.
    			/// </summary>
    			public System.Guid? FilterID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.FilterID[this_row] = value;
					}
				}
			
    			public System.Guid? DisplayID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.DisplayID[this_row] = value;
					}
				}
			
    			/// <summary>
    			/// Unboxed as bool, so a null cell that the conversion passes through as null would
    			/// throw; the setter writes the bool directly.
    			/// </summary>
    			public bool IsPrimary {
					get {
						return (bool)dsMB.Schema.T.WorkOrderTemplateStorageTreeView.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
					}
					set {
						this_table.F.IsPrimary[this_row] = value;
					}
				}

			}
		}

        /// <summary>
        /// Typed table for demand item templates, with the same lazy column cache, clone, add,
        /// index and removal pattern as the tree view table.
        /// </summary>
        [Invariant]
        public class DemandItemTemplateDataTable : DBIDataTable {
			private FAccessor _F;
			
			internal DemandItemTemplateDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Subscribe to our own collection change as a performance shortcut.
				// Doing so saves the overhead of the setter/getter relationship between
				// the columns and the F class, but we have to make sure we get the
				// subscription handler called before anything else touches the F object.
				Columns.CollectionChanged+=delegate { _F=null; };
				}
            internal FAccessor F { get { return _F ?? (_F=new FAccessor(this)); } }
            
            protected override System.Data.DataTable CreateInstance()
            {
                return new DemandItemTemplateDataTable(Schema, Server);
            }
			
			[Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index]; this always succeeds because NewRowFromBuilder makes every row of
            /// this table a DemandItemTemplateRow.
            /// </summary>
            public DemandItemTemplateRow this[int index] {
                get {
                    return ((DemandItemTemplateRow)(Rows[index]));
                }
            }
            
            public void AddDemandItemTemplateRow(DemandItemTemplateRow row) {
                Rows.Add(row);
            }
            
            /// <summary>
            /// Creation goes through the dataset's DB object with the DemandItemTemplate schema
            /// table, so the table must belong to a DBDataSet.
            /// </summary>
            public DemandItemTemplateRow AddNewDemandItemTemplateRow() {
                DemandItemTemplateRow rowDemandItemTemplateRow = (DemandItemTemplateRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.DemandItemTemplate));
                return rowDemandItemTemplateRow;
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DemandItemTemplateRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(DemandItemTemplateRow);
            }
            
            public void RemoveDemandItemTemplateRow(DemandItemTemplateRow row) {
                Rows.Remove(row);
            }
            
			// We define this class in each DataTable in which it is used to avoid repeated JIT inspection of the class being accessed.
			// There is no reason to make a subclass because it is obvious that the DataTable subclass in which it is defined and that
			// subclass of DataColumn must go together.
			internal class FAccessor {
				/// <summary>
				/// Filled once by column name; a later column change makes the table build a new
				/// accessor instead of updating these fields.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn DemandTemplateID;
				public readonly DBIDataColumn ItemLocationID;
				public readonly DBIDataColumn Quantity;
				
				/// <summary>
				/// The four names must match columns that InitColumns created, or the matching
				/// fields are left null.
				/// </summary>
				public FAccessor(DemandItemTemplateDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
					ItemLocationID = (DBIDataColumn)t.Columns["ItemLocationID"];
					Quantity = (DBIDataColumn)t.Columns["Quantity"];
				}
			}
		}
		
		/// <summary>
		/// Typed row for a demand item template, linking to one demand template and one item
		/// location and holding an optional quantity.
		/// </summary>
		[Invariant]
        public class DemandItemTemplateRow : System.Data.DataRow {
			
			// Place this in the derived class to avoid repeatedly accessing a global variable
			private FAccessor _F;
			
			/// <summary>Retrieves a combined set of reference objects for DataTable/DataRow/DataColumn
			/// used in this row object, avoiding the overhead of several statically typed wrappers.</summary>
			public FAccessor F { get { return _F  ?? (_F =new FAccessor(this)); } }

            internal DemandItemTemplateRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            /// <summary>
            /// Resolves the DemandTemplateID reference to its DemandTemplateRow through dsMB.Path.
            /// </summary>
            public DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return ((DemandTemplateRow)(Path.T.DemandItemTemplate.F.DemandTemplateID.GetParentRow(this)));
                }
            }
            
            public ItemLocationRow ItemLocationIDParentRow {
                get {
                    return ((ItemLocationRow)(Path.T.DemandItemTemplate.F.ItemLocationID.GetParentRow(this)));
                }
            }
            
            /// <summary>
            /// The relation goes the other way from DemandTemplateIDParentRow: it returns the
            /// demand templates whose DemandItemTemplateID refers to this row.
            /// </summary>
            public DemandTemplateRow[] GetDemandTemplateDemandItemTemplateIDChildRows() {
                return ((DemandTemplateRow[])(Path.T.DemandTemplate.F.DemandItemTemplateID.GetChildRows(this)));
            }

			/// <summary>
			/// Binds this row to its DemandItemTemplateDataTable; the cast in the constructor fails
			/// if the row belongs to a different table type.
			/// </summary>
			[Invariant]
            public class FAccessor {
				readonly DemandItemTemplateDataTable this_table;
				readonly DemandItemTemplateRow this_row;
                public FAccessor(DemandItemTemplateRow this_row) {
                    this_table = (DemandItemTemplateDataTable)this_row.Table;
                    this.this_row = this_row;
                }
    			
    			public System.Guid Id {
    				get {
    					return (System.Guid)dsMB.Schema.T.DemandItemTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
    				}
    			}
    			
    			/// <summary>
    			/// Read-only and non-nullable here; only Id and this column lack setters on this
    			/// accessor.
    			/// </summary>
    			public System.Guid DemandTemplateID {
    				get {
    					return (System.Guid)dsMB.Schema.T.DemandItemTemplate.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));
    				}
    			}
    			
    			/// <summary>
    			/// Settable but typed as a plain Guid, so a caller cannot write null through this
    			/// property.
    			/// </summary>
    			public System.Guid ItemLocationID {
    				get {
    					return (System.Guid)dsMB.Schema.T.DemandItemTemplate.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid));
    				}
    				set {
    					this_table.F.ItemLocationID[this_row] = value;
    				}
    			}
    			
    			/// <summary>
    			/// The only nullable value on this accessor; for example, assigning null writes
    			/// null, and reading a null cell returns a Nullable&lt;int&gt; with no value.
    			/// </summary>
    			public System.Nullable<int> Quantity {
    				get {
    					return (System.Nullable<int>)dsMB.Schema.T.DemandItemTemplate.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<int>));
    				}
    				set {
    					this_table.F.Quantity[this_row] = value;
    				}
    			}
            }
        }

        /// <summary>
        /// Typed table for work order templates outside, with the same column cache, clone, add,
        /// index and removal members as the other tables here.
        /// </summary>
        [Invariant]
        public class WorkOrderTemplateOutsideDataTable : DBIDataTable {
			private FAccessor _F;
			
			internal WorkOrderTemplateOutsideDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Subscribe to our own collection change as a performance shortcut.
				// Doing so saves the overhead of the setter/getter relationship between
				// the columns and the F class, but we have to make sure we get the
				// subscription handler called before anything else touches the F object.
				Columns.CollectionChanged+=delegate { _F=null; };
				}
            /// <summary>
            /// Same lazy rebuild as the other tables: the first access after a column change builds
            /// a new accessor with the current columns.
            /// </summary>
            internal FAccessor F { get { return _F ?? (_F=new FAccessor(this)); } }
            
            protected override System.Data.DataTable CreateInstance()
            {
                return new WorkOrderTemplateOutsideDataTable(Schema, Server);
            }
			
			[Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            
            public WorkOrderTemplateOutsideRow this[int index] {
                get {
                    return ((WorkOrderTemplateOutsideRow)(Rows[index]));
                }
            }
            
            public void AddWorkOrderTemplateOutsideRow(WorkOrderTemplateOutsideRow row) {
                Rows.Add(row);
            }
            
            public WorkOrderTemplateOutsideRow AddNewWorkOrderTemplateOutsideRow() {
                // Creation goes through the DB object of the owning DBDataSet with the
                // WorkOrderTemplateOutside schema table, and the result is cast to this row type.
                WorkOrderTemplateOutsideRow rowWorkOrderTemplateOutsideRow = (WorkOrderTemplateOutsideRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateOutside));
                return rowWorkOrderTemplateOutsideRow;
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new WorkOrderTemplateOutsideRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(WorkOrderTemplateOutsideRow);
            }
            
            public void RemoveWorkOrderTemplateOutsideRow(WorkOrderTemplateOutsideRow row) {
                Rows.Remove(row);
            }
            
			// We define this class in each DataTable in which it is used to avoid repeated JIT inspection of the class being accessed.
			// There is no reason to make a subclass because it is obvious that the DataTable subclass in which it is defined and that
			// subclass of DataColumn must go together.
			internal class FAccessor {
				/// <summary>
				/// Five columns, one more than the other accessors in this document; ParentID
				/// refers back into this same table.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn TableEnum;
				public readonly DBIDataColumn TradeID;
				public readonly DBIDataColumn DemandTemplateID;
				public readonly DBIDataColumn ParentID;
				
				/// <summary>
				/// Looks up each column by its exact name; a missing one leaves its field null
				/// until the next rebuild.
				/// </summary>
				public FAccessor(WorkOrderTemplateOutsideDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
					TradeID = (DBIDataColumn)t.Columns["TradeID"];
					DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
					ParentID = (DBIDataColumn)t.Columns["ParentID"];
				}
			}
		}
		
		/// <summary>
		/// Typed row that can refer to a trade, a demand template and a parent row in its own
		/// table, and can be referenced by outside tree view rows.
		/// </summary>
		[Invariant]
        public class WorkOrderTemplateOutsideRow : System.Data.DataRow {
			
			// Place this in the derived class to avoid repeatedly accessing a global variable
			private FAccessor _F;
			
			/// <summary>Retrieves a combined set of reference objects for DataTable/DataRow/DataColumn
			/// used in this row object, avoiding the overhead of several statically typed wrappers.</summary>
			public FAccessor F { get { return _F  ?? (_F =new FAccessor(this)); } }

            internal WorkOrderTemplateOutsideRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public TradeRow TradeIDParentRow {
                get {
                    return ((TradeRow)(Path.T.WorkOrderTemplateOutside.F.TradeID.GetParentRow(this)));
                }
            }
            
            public DemandTemplateRow DemandTemplateIDParentRow {
                get {
                    return ((DemandTemplateRow)(Path.T.WorkOrderTemplateOutside.F.DemandTemplateID.GetParentRow(this)));
                }
            }
            
            /// <summary>
            /// Because ParentID refers to this same table, calling this repeatedly walks up the
            /// tree one level per call.
            /// </summary>
            public WorkOrderTemplateOutsideRow ParentIDParentRow {
                get {
                    return ((WorkOrderTemplateOutsideRow)(Path.T.WorkOrderTemplateOutside.F.ParentID.GetParentRow(this)));
                }
            }
            
            /// <summary>
            /// The downward step of the same self relation: it returns the rows whose ParentID is
            /// this row, so it pairs with ParentIDParentRow to walk the tree both ways.
            /// </summary>
            public WorkOrderTemplateOutsideRow[] GetWorkOrderTemplateOutsideParentIDChildRows() {
                return ((WorkOrderTemplateOutsideRow[])(Path.T.WorkOrderTemplateOutside.F.ParentID.GetChildRows(this)));
            }
            
            /// <summary>
            /// Returns the outside tree view rows that refer to this row through FilterID.
            /// </summary>
            public WorkOrderTemplateOutsideTreeViewRow[] GetWorkOrderTemplateOutsideTreeViewFilterIDChildRows() {
                return ((WorkOrderTemplateOutsideTreeViewRow[])(Path.T.WorkOrderTemplateOutsideTreeView.F.FilterID.GetChildRows(this)));
            }
            
            /// <summary>
            /// Returns the outside tree view rows that refer to this row through DisplayID; a tree
            /// view row can point at different rows through its two links.
            /// </summary>
            public WorkOrderTemplateOutsideTreeViewRow[] GetWorkOrderTemplateOutsideTreeViewDisplayIDChildRows() {
                return ((WorkOrderTemplateOutsideTreeViewRow[])(Path.T.WorkOrderTemplateOutsideTreeView.F.DisplayID.GetChildRows(this)));
            }

			/// <summary>
			/// Captures the owning WorkOrderTemplateOutsideDataTable once, and the row keeps the
			/// accessor for good, so column changes reach it only through this_table.F.
			/// </summary>
			[Invariant]
            public class FAccessor {
				readonly WorkOrderTemplateOutsideDataTable this_table;
				readonly WorkOrderTemplateOutsideRow this_row;
                public FAccessor(WorkOrderTemplateOutsideRow this_row) {
                    this_table = (WorkOrderTemplateOutsideDataTable)this_row.Table;
                    this.this_row = this_row;
                }
    			
    			/// <summary>
    			/// Read-only; a null from the conversion would throw on the unboxing to Guid.
    			/// </summary>
    			public System.Guid Id {
    				get {
    					return (System.Guid)dsMB.Schema.T.WorkOrderTemplateOutside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
    				}
    			}
    			
    			/// <summary>
    			/// The getter converts through the schema type, while the setter writes the raw
    			/// sbyte directly to the column.
    			/// </summary>
    			public sbyte TableEnum {
					get {
						return (sbyte)dsMB.Schema.T.WorkOrderTemplateOutside.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
				
    			/// <summary>
    			/// The three reference columns TradeID, DemandTemplateID and ParentID are all Guid?
    			/// on this accessor, so each can be set to null to clear the link.
    			/// </summary>
    			public System.Guid? TradeID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateOutside.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.TradeID[this_row] = value;
					}
				}
			
    			public System.Guid? DemandTemplateID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateOutside.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.DemandTemplateID[this_row] = value;
					}
				}
			
    			public System.Guid? ParentID {
					get {
						return (System.Guid?)dsMB.Schema.T.WorkOrderTemplateOutside.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.ParentID[this_row] = value;
					}
				}

			}
		}

        [Invariant]
        public partial class WorkOrderTemplateOutsideTreeViewDataTable : DBIDataTable {
			/// <summary>
			/// Null until F is first read, and cleared by the column change handler so it is
			/// rebuilt with the current columns.
			/// </summary>
			private FAccessor _F;
			
			/// <summary>
			/// Attaches the column handler after InitColumns so the initial column setup does not
			/// count as a change.
			/// </summary>
			internal WorkOrderTemplateOutsideTreeViewDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Subscribe to our own collection change as a performance shortcut.
				// Doing so saves the overhead of the setter/getter relationship between
				// the columns and the F class, but we have to make sure we get the
				// subscription handler called before anything else touches the F object.
				Columns.CollectionChanged+=delegate { _F=null; };
				}
            /// <summary>
            /// Reuses one accessor until a column change clears _F; the next access builds a new
            /// one.
            /// </summary>
            internal FAccessor F { get { return _F ?? (_F=new FAccessor(this)); } }
            
            /// <summary>
            /// Passes the same Schema and Server so a table that DataTable creates internally, for
            /// example during cloning, is set up with the same columns.
            /// </summary>
            protected override System.Data.DataTable CreateInstance()
            {
                return new WorkOrderTemplateOutsideTreeViewDataTable(Schema, Server);
            }
			
			[Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            
            public WorkOrderTemplateOutsideTreeViewRow this[int index] {
                get {
                    return ((WorkOrderTemplateOutsideTreeViewRow)(Rows[index]));
                }
            }
            
            public void AddWorkOrderTemplateOutsideTreeViewRow(WorkOrderTemplateOutsideTreeViewRow row) {
                Rows.Add(row);
            }
            
            /// <summary>
            /// Like the other Add methods here, it leaves row creation to the DB object of the
            /// owning DBDataSet for the WorkOrderTemplateOutsideTreeView schema table.
            /// </summary>
            public WorkOrderTemplateOutsideTreeViewRow AddNewWorkOrderTemplateOutsideTreeViewRow() {
                WorkOrderTemplateOutsideTreeViewRow rowWorkOrderTemplateOutsideTreeViewRow = (WorkOrderTemplateOutsideTreeViewRow)(((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderTemplateOutsideTreeView));
                return rowWorkOrderTemplateOutsideTreeViewRow;
            }
            
            /// <summary>
            /// Ensures every row created by this table is a WorkOrderTemplateOutsideTreeViewRow,
            /// which the cast in the indexer relies on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new WorkOrderTemplateOutsideTreeViewRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row type to use for typed row arrays, and must match the class
            /// built by NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(WorkOrderTemplateOutsideTreeViewRow);
            }
		}
	}
}
