#pragma warning disable 1591

// The following schema was automatically generated

namespace Dalsavik.TelvaLix.Database {
	[global::Dalsavik.Libraries.Translation.Invariant]
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class SchemaClass:global::Dalsavik.Libraries.DBILibrary.DBI_Database {
			public partial class DBI_ResolvedWorkOrderTemplate:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Assigned at the end of SetupVariables. Before that call it holds the default
				/// struct value, whose null this_table makes any property read throw a
				/// NullReferenceException.
				/// </summary>
				public FAccessor F;
				/// <summary>
				/// Column objects cached from Columns by SetupVariables, one field per database
				/// column. They stay null until that method runs, and callers outside the class
				/// reach them only through F.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderTemplateID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ResolvedWorkOrderTemplateID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Duration;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Subject;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Description;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ClosingComment;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderExpenseModelID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkCategoryID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __AccessCodeID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ProjectID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __WorkOrderPriorityID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __CloseCodeID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Downtime;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __SelectPrintFlag;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __GenerateLeadTime;
				/// <summary>
				/// Hands the base class the table name and a delegate that takes the table schema
				/// and an IServer and returns a new ResolvedWorkOrderTemplateDataTable. The name
				/// string must match the table's name in the database schema.
				/// </summary>
				internal DBI_ResolvedWorkOrderTemplate() : base("ResolvedWorkOrderTemplate", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new ResolvedWorkOrderTemplateDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Resolves all sixteen columns by exact name string, so renaming a column means
				/// changing both the string literal here and the field it fills. Whatever the
				/// Columns indexer returns is stored as is.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__WorkOrderTemplateID=Columns["WorkOrderTemplateID"];
					__ResolvedWorkOrderTemplateID=Columns["ResolvedWorkOrderTemplateID"];
					__Duration=Columns["Duration"];
					__Subject=Columns["Subject"];
					__Description=Columns["Description"];
					__ClosingComment=Columns["ClosingComment"];
					__WorkOrderExpenseModelID=Columns["WorkOrderExpenseModelID"];
					__WorkCategoryID=Columns["WorkCategoryID"];
					__AccessCodeID=Columns["AccessCodeID"];
					__ProjectID=Columns["ProjectID"];
					__WorkOrderPriorityID=Columns["WorkOrderPriorityID"];
					__CloseCodeID=Columns["CloseCodeID"];
					__Downtime=Columns["Downtime"];
					__SelectPrintFlag=Columns["SelectPrintFlag"];
					__GenerateLeadTime=Columns["GenerateLeadTime"];
					// Built only after every cached field is filled, so the accessor is never
					// published over unresolved columns. It stores a reference to this table, not
					// copies of the column objects.
					F = new FAccessor(this);
				}
				/// <summary>
				/// Read-only view over the table's private column fields. Because it is a struct,
				/// copying F copies just the table reference, so every copy reads the same fields.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					/// <summary>
					/// The table whose cached fields the getters read at call time, so a later
					/// SetupVariables call is visible through existing copies as well.
					/// </summary>
					DBI_ResolvedWorkOrderTemplate this_table;
					public FAccessor(DBI_ResolvedWorkOrderTemplate this_table) {
						this.this_table=this_table;
					}
					/// <summary>
					/// Each getter forwards to the matching private field and returns the
					/// DBI_Column descriptor itself, not a row value. Adding a column means adding
					/// a field, a lookup in SetupVariables and a getter here.
					/// </summary>
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderTemplateID {
						get {
							return this_table.__WorkOrderTemplateID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ResolvedWorkOrderTemplateID {
						get {
							return this_table.__ResolvedWorkOrderTemplateID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Duration {
						get {
							return this_table.__Duration;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Subject {
						get {
							return this_table.__Subject;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Description {
						get {
							return this_table.__Description;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ClosingComment {
						get {
							return this_table.__ClosingComment;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderExpenseModelID {
						get {
							return this_table.__WorkOrderExpenseModelID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkCategoryID {
						get {
							return this_table.__WorkCategoryID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column AccessCodeID {
						get {
							return this_table.__AccessCodeID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ProjectID {
						get {
							return this_table.__ProjectID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column WorkOrderPriorityID {
						get {
							return this_table.__WorkOrderPriorityID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column CloseCodeID {
						get {
							return this_table.__CloseCodeID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Downtime {
						get {
							return this_table.__Downtime;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column SelectPrintFlag {
						get {
							return this_table.__SelectPrintFlag;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column GenerateLeadTime {
						get {
							return this_table.__GenerateLeadTime;
						}
					}
				};
			};
			public partial class DBI_UnitRelatedUnit:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Same accessor pattern as the table above: it is only usable after SetupVariables
				/// has assigned it.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __RelationshipID;
				/// <summary>
				/// Two unit location columns, A and B, each cached in its own field, so either side
				/// of a row can be named separately.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __AUnitLocationID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __BUnitLocationID;
				/// <summary>
				/// The factory delegate creates a UnitRelatedUnitDataTable for the given schema and
				/// server. The name passed must match the database table.
				/// </summary>
				internal DBI_UnitRelatedUnit() : base("UnitRelatedUnit", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new UnitRelatedUnitDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Four name lookups, then the accessor. F has to be assigned after the lookups so
				/// that its getters see filled fields.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__RelationshipID=Columns["RelationshipID"];
					__AUnitLocationID=Columns["AUnitLocationID"];
					__BUnitLocationID=Columns["BUnitLocationID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes Id, RelationshipID and both unit location columns through the cached
				/// fields.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_UnitRelatedUnit this_table;
					public FAccessor(DBI_UnitRelatedUnit this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column RelationshipID {
						get {
							return this_table.__RelationshipID;
						}
					}
					/// <summary>
					/// The A and B getters return different fields. Swapping them here would
					/// silently exchange the two sides for every caller.
					/// </summary>
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column AUnitLocationID {
						get {
							return this_table.__AUnitLocationID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column BUnitLocationID {
						get {
							return this_table.__BUnitLocationID;
						}
					}
				};
			};
			public partial class DBI_UnitRelatedRecords:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Filled by SetupVariables below. Like every F in this schema, it is a default
				/// value until then.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ThisUnitLocationID;
				/// <summary>
				/// Reverse is cached like any other column. This class attaches no type or meaning
				/// to it, and only names it.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Reverse;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __RelationshipID;
				/// <summary>
				/// Two separate link columns, UnitRelatedContactID and UnitRelatedUnitID, each with
				/// its own field and getter.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnitRelatedContactID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnitRelatedUnitID;
				/// <summary>
				/// Builds a UnitRelatedRecordsDataTable through the delegate. The string is the
				/// table name the base class receives.
				/// </summary>
				internal DBI_UnitRelatedRecords() : base("UnitRelatedRecords", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new UnitRelatedRecordsDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Seven lookups by exact column name, followed by the accessor. Each string must
				/// match the column name in the database.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__ParentID=Columns["ParentID"];
					__ThisUnitLocationID=Columns["ThisUnitLocationID"];
					__Reverse=Columns["Reverse"];
					__RelationshipID=Columns["RelationshipID"];
					__UnitRelatedContactID=Columns["UnitRelatedContactID"];
					__UnitRelatedUnitID=Columns["UnitRelatedUnitID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters for all seven cached columns, including ParentID and ThisUnitLocationID.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_UnitRelatedRecords this_table;
					public FAccessor(DBI_UnitRelatedRecords this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {
							return this_table.__ParentID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ThisUnitLocationID {
						get {
							return this_table.__ThisUnitLocationID;
						}
					}
					/// <summary>
					/// Returns the Reverse column descriptor, not a row's value.
					/// </summary>
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Reverse {
						get {
							return this_table.__Reverse;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column RelationshipID {
						get {
							return this_table.__RelationshipID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnitRelatedContactID {
						get {
							return this_table.__UnitRelatedContactID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnitRelatedUnitID {
						get {
							return this_table.__UnitRelatedUnitID;
						}
					}
				};
			};
			public partial class DBI_UnitRelatedRecordsContainment:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for the containment table, valid only after SetupVariables.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				/// <summary>
				/// FilterID, DisplayID and IsPrimary form the same column set as
				/// ContactRelatedRecordsContainment. Each class still keeps its own fields, because
				/// the accessors are typed to their own table.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
				/// <summary>
				/// Creates a UnitRelatedRecordsContainmentDataTable through the delegate.
				/// </summary>
				internal DBI_UnitRelatedRecordsContainment() : base("UnitRelatedRecordsContainment", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new UnitRelatedRecordsContainmentDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Resolves the four containment columns by name, then builds F last.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__FilterID=Columns["FilterID"];
					__DisplayID=Columns["DisplayID"];
					__IsPrimary=Columns["IsPrimary"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes Id, FilterID, DisplayID and IsPrimary.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_UnitRelatedRecordsContainment this_table;
					public FAccessor(DBI_UnitRelatedRecordsContainment this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column FilterID {
						get {
							return this_table.__FilterID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID {
						get {
							return this_table.__DisplayID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary {
						get {
							return this_table.__IsPrimary;
						}
					}
				};
			};
			public partial class DBI_ContactRelatedRecords:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Set by SetupVariables, like the other tables' accessors.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ParentID;
				/// <summary>
				/// ThisContactID plays the role that ThisUnitLocationID plays in
				/// UnitRelatedRecords. This table has no Reverse or UnitRelatedUnitID column.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __ThisContactID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __RelationshipID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnitRelatedContactID;
				/// <summary>
				/// Creates a ContactRelatedRecordsDataTable through the delegate.
				/// </summary>
				internal DBI_ContactRelatedRecords() : base("ContactRelatedRecords", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new ContactRelatedRecordsDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Five lookups by name, then the accessor.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__ParentID=Columns["ParentID"];
					__ThisContactID=Columns["ThisContactID"];
					__RelationshipID=Columns["RelationshipID"];
					__UnitRelatedContactID=Columns["UnitRelatedContactID"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters for the five cached columns, each returning its field unchanged.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_ContactRelatedRecords this_table;
					public FAccessor(DBI_ContactRelatedRecords this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ParentID {
						get {
							return this_table.__ParentID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column ThisContactID {
						get {
							return this_table.__ThisContactID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column RelationshipID {
						get {
							return this_table.__RelationshipID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column UnitRelatedContactID {
						get {
							return this_table.__UnitRelatedContactID;
						}
					}
				};
			};
			public partial class DBI_ContactRelatedRecordsContainment:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Same pattern as the unit containment table above.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __FilterID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __DisplayID;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __IsPrimary;
				/// <summary>
				/// Creates a ContactRelatedRecordsContainmentDataTable. The name string must match
				/// the database table.
				/// </summary>
				internal DBI_ContactRelatedRecordsContainment() : base("ContactRelatedRecordsContainment", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new ContactRelatedRecordsContainmentDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Same four lookups as UnitRelatedRecordsContainment, stored in this class's own
				/// fields.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__FilterID=Columns["FilterID"];
					__DisplayID=Columns["DisplayID"];
					__IsPrimary=Columns["IsPrimary"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes the four containment columns of this table.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_ContactRelatedRecordsContainment this_table;
					public FAccessor(DBI_ContactRelatedRecordsContainment this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column FilterID {
						get {
							return this_table.__FilterID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column DisplayID {
						get {
							return this_table.__DisplayID;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column IsPrimary {
						get {
							return this_table.__IsPrimary;
						}
					}
				};
			};
			public partial class DBI_UnitCategory:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// First of five tables below that share the identical column set Id, Code, Hidden,
				/// Desc and Comment.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Creates a UnitCategoryDataTable through the delegate.
				/// </summary>
				internal DBI_UnitCategory() : base("UnitCategory", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new UnitCategoryDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Five lookups by name, then F. The same five strings are repeated in Ownership,
				/// AssetCode, SystemCode and UnitUsage.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters for the five shared columns. Because each accessor is typed to its own
				/// table, the five structs are not interchangeable.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_UnitCategory this_table;
					public FAccessor(DBI_UnitCategory this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				};
			};
			public partial class DBI_Ownership:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor over the same five-column layout as UnitCategory.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Creates an OwnershipDataTable through the delegate.
				/// </summary>
				internal DBI_Ownership() : base("Ownership", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new OwnershipDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Caches the five columns by name, then builds F.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes the five cached columns.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_Ownership this_table;
					public FAccessor(DBI_Ownership this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				};
			};
			public partial class DBI_AssetCode:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor over the five-column code layout.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Creates an AssetCodeDataTable through the delegate.
				/// </summary>
				internal DBI_AssetCode() : base("AssetCode", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new AssetCodeDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Same five lookups as the other code tables, then F.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters for Id, Code, Hidden, Desc and Comment.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_AssetCode this_table;
					public FAccessor(DBI_AssetCode this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				};
			};
			public partial class DBI_SystemCode:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor over the five-column code layout.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Creates a SystemCodeDataTable through the delegate.
				/// </summary>
				internal DBI_SystemCode() : base("SystemCode", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new SystemCodeDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Caches the five columns by name, then builds F.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Exposes the five cached columns.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_SystemCode this_table;
					public FAccessor(DBI_SystemCode this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				};
			};
			public partial class DBI_UnitUsage:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor over the five-column code layout.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Hidden;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Creates a UnitUsageDataTable through the delegate.
				/// </summary>
				internal DBI_UnitUsage() : base("UnitUsage", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new UnitUsageDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Same five lookups, with F assigned last.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Hidden=Columns["Hidden"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					F = new FAccessor(this);
				}
				/// <summary>
				/// Getters for the five shared columns.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public struct FAccessor {
					DBI_UnitUsage this_table;
					public FAccessor(DBI_UnitUsage this_table) {
						this.this_table=this_table;
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Hidden {
						get {
							return this_table.__Hidden;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Desc {
						get {
							return this_table.__Desc;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Comment {
						get {
							return this_table.__Comment;
						}
					}
				};
			};
			public partial class DBI_Attachment:global::Dalsavik.Libraries.DBILibrary.DBI_Table {
				/// <summary>
				/// Accessor for the attachment table, assigned at the end of SetupVariables.
				/// </summary>
				public FAccessor F;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Id;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Code;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Desc;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Comment;
				/// <summary>
				/// Path and UnitLocationID are cached alongside Id, Code, Desc and Comment. This
				/// table has no Hidden column.
				/// </summary>
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __Path;
				global::Dalsavik.Libraries.DBILibrary.DBI_Column __UnitLocationID;
				/// <summary>
				/// Creates an AttachmentDataTable through the delegate.
				/// </summary>
				internal DBI_Attachment() : base("Attachment", delegate(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) { return new AttachmentDataTable(tableSchema, s); }
				) {
				}
				/// <summary>
				/// Resolves all six columns by name, including Path and UnitLocationID, before
				/// building F.
				/// </summary>
				public override void SetupVariables() {
					__Id=Columns["Id"];
					__Code=Columns["Code"];
					__Desc=Columns["Desc"];
					__Comment=Columns["Comment"];
					__Path=Columns["Path"];
					__UnitLocationID=Columns["UnitLocationID"];
					F = new FAccessor(this);
				}
				[Dalsavik.Libraries.Translation.Invariant]
				public partial struct FAccessor {
					/// <summary>
					/// The attachment table whose cached fields these getters read.
					/// </summary>
					DBI_Attachment this_table;
					public FAccessor(DBI_Attachment this_table) {
						this.this_table=this_table;
					}
					/// <summary>
					/// Only the Id and Code getters are declared in this struct body. Both read
					/// their cached fields when called.
					/// </summary>
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public global::Dalsavik.Libraries.DBILibrary.DBI_Column Code {
						get {
							return this_table.__Code;
						}
					}
				};
			};
		}
	}
}

#pragma warning restore 1591
