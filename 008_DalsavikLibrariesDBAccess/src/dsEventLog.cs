using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.DirectoryServices.AccountManagement;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess
{
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem (true)]
	[Invariant]
	public class dsEventLog : XAFDataSet
	{
		#region Static access to the Schema and Paths
		/// <summary>
		/// Both singletons are shared by every instance of the dataset and are created once per
		/// AppDomain, so the schema they describe cannot differ between datasets.
		/// </summary>
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public static readonly PathClass Path = PathClass.Instance;
		#endregion

		[Invariant]
		public class VAccessor
		{
			#region Constructor
			[System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "this_dataset")]
			public VAccessor (dsEventLog this_dataset)
			{
			}
			#endregion
		}
		#region Variables accessors
		public VAccessor V {
			get {
				if (_V == null)
					_V = new VAccessor (this);
				return _V;
			}
		}
		private VAccessor _V;
		#endregion

		public class TAccessor
		{
			#region Constructor
			public TAccessor (dsEventLog this_dataset)
			{
				// The cast throws if a table named "EventLog" exists but is not an
				// EventLogDataTable, and yields null if no such table has been created yet.
				EventLog = (EventLogDataTable) this_dataset.Tables ["EventLog"];
			}
			#endregion

			#region Table references
			public readonly EventLogDataTable EventLog;
			#endregion
		}
		#region Table accessors
		public TAccessor T {
			get {
				if (_T == null)
					_T = new TAccessor (this);
				return _T;
			}
		}
		private TAccessor _T;
		#endregion

		public class DTAccessor
		{
			#region Constructor
			public DTAccessor (dsEventLog this_dataset)
			{
				// Looks up the "_DEventLog" table rather than "EventLog"; it is typed as the same
				// row class, and is null when that table is absent.
				EventLog = (EventLogDataTable) this_dataset.Tables ["_DEventLog"];
			}
			#endregion

			#region DataTable references
			public readonly EventLogDataTable EventLog;
			#endregion
		}
		#region DataTable accessors
		public DTAccessor DT {
			get {
				if (_DT == null)
					_DT = new DTAccessor (this);
				return _DT;
			}
		}
		private DTAccessor _DT;
		#endregion

		#region CommonCTOR
		internal void CommonCTOR ()
		{
			InitClass ();
			// Cached accessors hold direct table references, so any change to the Tables
			// collection drops them; the next use of T or DT looks the tables up again by name.
			base.Tables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler ((object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
				// DataTable instances move around in the Table Collection, so any accessors we cached may refer to the wrong table. To be safe
				// we throw away all the accessors we have cached than risk unknown errors
				_T = null;
				// The schema accessors are not reset here because they hang off the static schema,
				// not off this dataset's tables.
				_DT = null;
			});
			// Same reset for variable accessors; VAccessor currently holds no state, but it is
			// rebuilt on the same rule so generated members added later stay correct.
			DataVariables.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler ((object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
				// Variables are moved around in the Variables collection, so any accessors we cached may refer to the wrong variable. To be safe
				// we throw away all the accessors we have cached than risk unknown errors
				_V = null;
			});
		}
		#endregion

		#region Constructors
		/// <summary>
		/// This is not really usable since we are not given a database
		/// </summary>
		[Obsolete ("Do not call this, it is only here to support DataSet.Clone.", true)]
		public dsEventLog ()
		{
			CommonCTOR ();
		}

		/// <summary>
		/// Create a dataset relative to an extant database
		/// </summary>
		/// <param name="db">Database to connect to</param>
		public dsEventLog (XAFClient db)
			: base (Schema, db)
		{
			CommonCTOR ();
		}

		/// <summary>
		/// Create a dataset relative to a server, without connecting to any database.
		/// </summary>
		/// <param name="server">Server of connection</param>
		public dsEventLog (IServer server)
			: base (Schema, server)
		{
			CommonCTOR ();
		}

		protected override void InitClass ()
		{
			// The empty prefix and this DataSetName affect XML serialization names of the dataset.
			DataSetName = "dsEventLog";
			Prefix = "";
			// Needed for datasets like this that have a Table hierarchy with referential integrity constraints and will be populated from the database.
			EnforceConstraints = false;
			base.InitClass ();
		}
		#endregion

		/// <summary>
		/// Returning false keeps the EventLog table out of designer serialization; the table is
		/// rebuilt from the schema instead.
		/// </summary>
		private bool ShouldSerializeEventLog ()
		{
			return false;
		}
		#region EventLogDataTable

		/// <summary>
		/// The DataTable corresponding to EventLog
		/// </summary>
		[Invariant]
		public class EventLogDataTable : DBIDataTable
		{
			#region Constructors
			internal EventLogDataTable (DBI_Table tableSchema, IServer s)
				: base (tableSchema, s)
			{
				// Columns must exist before the handler is wired and before F is first read, since
				// FAccessor resolves them by name in its constructor.
				Schema.InitColumns (this);
				// Column references cached in F become stale once columns are added or removed, so
				// any collection change clears them and they are fetched by name on next use.
				Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler ((object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					// If there's any change to the collection, invalidate any accessors we have cached in case they refer to the wrong column.
					_F = null;
				});
			}
			#endregion

			#region Column references
			internal class FAccessor
			{
				#region Constructor
				public FAccessor (EventLogDataTable t)
				{
					Id = (DBIDataColumn) t.Columns ["Id"];
					Computer = (DBIDataColumn) t.Columns ["Computer"];
					Channel = (DBIDataColumn) t.Columns ["Channel"];
					Provider = (DBIDataColumn) t.Columns ["Provider"];
					TimeGenerated = (DBIDataColumn) t.Columns ["TimeGenerated"];
					EntryType = (DBIDataColumn) t.Columns ["EntryType"];
					Message = (DBIDataColumn) t.Columns ["Message"];
				}
				#endregion

				#region Column references
				public readonly DBIDataColumn Id, Computer, Channel, Provider, TimeGenerated, EntryType, Message;
				#endregion
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor (this);
					return _F;
				}
			}
			private FAccessor _F;
			#endregion

			// DBI-ized DataTable support
			#region CreateInstance
			protected override DataTable CreateInstance ()
			{
				// Used by DataTable.Clone and Copy, so clones keep the typed table and row classes
				// and the same server.
				return new EventLogDataTable (Schema, Server);
			}
			#endregion

			// DBI-ized DataSet support
			#region Count
			[System.ComponentModel.Browsable (false)]
			public int Count { get { return Rows.Count; } }
			public EventLogRow this [int index] {
				get {
					return (EventLogRow) Rows [index];
				}
			}

			#region AddEventLogRow
			/// <summary>
			/// Rows.Add throws if the row already belongs to a table or was made by a different
			/// table.
			/// </summary>
			public void AddEventLogRow (EventLogRow row)
			{
				Rows.Add (row);
			}

			public EventLogRow AddNewEventLogRow ()
			{
				// Requires the table to belong to a DBDataSet with a live DB; a table detached
				// from its dataset, or one built from a server only, cannot create rows this way.
				return (EventLogRow) ((DBDataSet) DataSet).DB.AddNewRowAndBases ((DBDataSet) DataSet, dsEventLog.Schema.T.EventLog);
			}
			#endregion

			#endregion

			#region Row factory and typing

			#region NewRowFromBuilder
			/// <summary>
			/// Together with GetRowType this makes every row created by the table an EventLogRow,
			/// which the casts in the indexer and accessors depend on.
			/// </summary>
			protected override DataRow NewRowFromBuilder (DataRowBuilder builder)
			{
				return new EventLogRow (builder);
			}
			#endregion

			#region GetRowType
			protected override Type GetRowType ()
			{
				return typeof (EventLogRow);

			}
			#endregion

			#endregion

			#region RowRemoval
			#region RemoveEventLogRow
			public void RemoveEventLogRow (EventLogRow row)
			{
				Rows.Remove (row);
			}
			#endregion
			#endregion
		}
		#endregion
		#region EventLogRow

		/// <summary>
		/// DataRow wrapper class
		/// </summary>
		[Invariant]
		public class EventLogRow : DataRow
		{
			#region Constructors

			internal EventLogRow (DataRowBuilder rb)
				: base (rb)
			{
			}
			#endregion
			#region Field accessors
			#region FAccessor
			/// <summary>
			/// The FAccessor class gives you a convenient way to reference properties of the row, while still allowing
			/// the schema to change (e.g. adding or deleting columns).
			/// The this_table access is used in the generated code.
			/// </summary>
			[Invariant]
			public class FAccessor
			{
				#region Constructor
				public FAccessor (EventLogRow this_row)
				{
					// The row must be attached to an EventLogDataTable; for a detached row the
					// cast or later column lookups fail.
					this_table = (EventLogDataTable) this_row.Table;
					this.this_row = this_row;
				}
				#endregion

				#region Field accessors
				private readonly EventLogDataTable this_table;
				private readonly EventLogRow this_row;
				public Guid Id {
					get {
						// Values pass through the column's effective type converter rather than a
						// direct cast, so stored types may differ from the property type; a DBNull
						// value falls to that converter, and a null result makes the cast to a
						// value type throw.
						return (Guid) Schema.T.EventLog.F.Id.EffectiveType.GenericAsNativeType (this_table.F.Id [this_row], typeof (Guid));
					}
				}
				public string Computer {
					get {
						return (string) Schema.T.EventLog.F.Computer.EffectiveType.GenericAsNativeType (this_table.F.Computer [this_row], typeof (string));
					}
					set {
						// Setters store the value as is with no conversion; a null string is
						// stored as null, not DBNull.
						this_table.F.Computer [this_row] = (object) value;
					}
				}
				public string Channel {
					get {
						return (string) Schema.T.EventLog.F.Channel.EffectiveType.GenericAsNativeType (this_table.F.Channel [this_row], typeof (string));
					}
					set {
						this_table.F.Channel [this_row] = (object) value;
					}
				}
				public string Provider {
					get {
						return (string) Schema.T.EventLog.F.Provider.EffectiveType.GenericAsNativeType (this_table.F.Provider [this_row], typeof (string));
					}
					set {
						this_table.F.Provider [this_row] = (object) value;
					}
				}
				public DateTime TimeGenerated {
					get {
						return (DateTime) Schema.T.EventLog.F.TimeGenerated.EffectiveType.GenericAsNativeType (this_table.F.TimeGenerated [this_row], typeof (DateTime));
					}
					set {
						this_table.F.TimeGenerated [this_row] = (object) value;
					}
				}
				/// <summary>
				/// EntryType is read and written as a byte, so values outside 0 to 255 cannot come
				/// through this accessor.
				/// </summary>
				public byte EntryType {
					get {
						return (byte) Schema.T.EventLog.F.EntryType.EffectiveType.GenericAsNativeType (this_table.F.EntryType [this_row], typeof (byte));
					}
					set {
						this_table.F.EntryType [this_row] = (object) value;
					}
				}
				public string Message {
					get {
						return (string) Schema.T.EventLog.F.Message.EffectiveType.GenericAsNativeType (this_table.F.Message [this_row], typeof (string));
					}
					set {
						this_table.F.Message [this_row] = (object) value;
					}
				}
				#endregion
			}
			#endregion
			#region F member
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor (this);
					return _F;
				}
			}
			private FAccessor _F;
			#endregion
			#endregion
		}
		#endregion
		#region Schema
		/// <summary>
		/// This contains the schema
		/// </summary>
		[Invariant]
		public class SchemaClass : DBI_Database
		{
			private DBI_EventLog __EventLog;
			#region Constructor
			private SchemaClass () : base ()
			{
				// Finish filling in the schema
				_T = new TAccessor (this);
				vstruct = new VAccessor (this);
				__EventLog = new DBI_EventLog ();
				Tables.Add (__EventLog);
				// CompleteDBI runs last, after the EventLog table is in Tables, because it fills
				// the columns from the manifest and SetupVariables reads them by name; before this
				// call the schema column accessors are null.
				CompleteDBI (System.Reflection.Assembly.GetExecutingAssembly (), "manifest://localhost/Dalsavik/Libraries/DBAccess/PseudoDatabases/EventLog/EventLog.xafdb", typeof (dsEventLog));
			}
			#endregion

			#region A free-standing static instance
			/// <summary>
			/// A static syntax to reference the above class, e.g. dsWhatever.Schema.T.WhateverTable or
			/// dsWhatever.Instance.T.WhateverTable or dsWhatever.EffectiveInstance.T.WhateverTable for
			/// schema-driven structures.
			/// </summary>
			public static readonly SchemaClass Instance = new SchemaClass ();
			#endregion
			#region FieldVariables accessors
			/// <summary>
			/// Accessors for Tables.
			/// The this_schema access is used in the generated code.
			/// </summary>
			public struct TAccessor
			{
				#region Constructor
				private SchemaClass this_schema;
				public TAccessor (SchemaClass this_schema)
				{
					this.this_schema = this_schema;
				}
				#endregion
				public DBI_EventLog EventLog {
					get {
						return this_schema.__EventLog;
					}
				}

			}
			public TAccessor T {
				get {
					return _T;
				}
			}
			private TAccessor _T;
			#endregion
			#region Scalar Variables accessors
			/// <summary>
			/// Accessors for variables.
			/// The this_schema access is used in the generated code.
			/// </summary>
			public struct VAccessor
			{
				#region Constructor
				private SchemaClass this_schema;
				public VAccessor (SchemaClass this_schema)
				{
					this.this_schema = this_schema;
				}
				#endregion
			}
			public VAccessor V {
				get {
					return vstruct;
				}
			}
			private VAccessor vstruct;
			#endregion

			#region Table Schema Definitions

			#region EventLog table

			public class DBI_EventLog : DBI_Table
			{
				#region Column shortcut accessors
				#region FAccessorT
				/// <summary>
				/// Accessors for Columns.
				/// The this_table access is used in the generated code.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					#region Constructor
					private DBI_EventLog this_table;
					public FAccessor (DBI_EventLog this_table)
					{
						this.this_table = this_table;
					}
					#endregion

					public DBI_Column Id {
						get {
							return this_table.__Id;
						}
					}
					public DBI_Column Computer {
						get {
							return this_table.__Computer;
						}
					}
					public DBI_Column Channel {
						get {
							return this_table.__Channel;
						}
					}
					public DBI_Column Provider {
						get {
							return this_table.__Provider;
						}
					}
					public DBI_Column TimeGenerated {
						get {
							return this_table.__TimeGenerated;
						}
					}
					public DBI_Column EntryType {
						get {
							return this_table.__EntryType;
						}
					}
					public DBI_Column Message {
						get {
							return this_table.__Message;
						}
					}
				}
				/// <summary>
				/// Standard mechanism for accessing subfields, the this_table access is used in the generated code.
				/// </summary>
				public FAccessor F;
				#endregion
				#endregion

				#region Constructor
				internal DBI_EventLog ()
					: base ("EventLog", delegate(DBI_Table tableSchema, IServer s) { return new EventLogDataTable (tableSchema, s); }
				)
				{
				}
				#endregion
				#region SetupVariables
				/// <summary>
				/// Set up the column shortcut accessors.
				/// </summary>
				public override void SetupVariables ()
				{
					// Column lookups are by name and must match the column names in the manifest
					// schema; a missing name leaves that field null and every later path or value
					// access through it fails.
					__Id = Columns ["Id"];
					__Computer = Columns ["Computer"];
					__Channel = Columns ["Channel"];
					__Provider = Columns ["Provider"];
					__TimeGenerated = Columns ["TimeGenerated"];
					__EntryType = Columns ["EntryType"];
					__Message = Columns ["Message"];
					// FAccessor is a struct copied by value, so it is assigned only after all
					// column fields are set; a copy taken earlier would keep null columns.
					F = new FAccessor (this);
				}
				#endregion
				#region Column fields
				private DBI_Column __Id;
				private DBI_Column __Computer;
				private DBI_Column __Channel;
				private DBI_Column __Provider;
				private DBI_Column __TimeGenerated;
				private DBI_Column __EntryType;
				private DBI_Column __Message;
				#endregion
			}
			#endregion

			#endregion
		}
		#endregion
		#region PathClass
		/// <summary>
		/// This contains the paths
		/// </summary>
		[Invariant]
		public class PathClass
		{
			#region Constructor
			private PathClass () : base ()
			{
				T = new TAccessor (this);
			}
			#endregion

			#region A free-standing static instance
			/// <summary>
			/// A static syntax to reference the above class, e.g. dsWhatever.Schema.P.WhateverTable...
			/// </summary>
			public static readonly PathClass Instance = new PathClass ();
			#endregion

			#region Path nodes

			#region PathToEventLogRow definitions

			[Invariant]
			public class PathToEventLogRow : DBI_PathToRow
			{
				#region F accessor structure
				/// <summary>
				/// Accessors for Fields.
				/// The _BasePath access is used in the generated code.
				/// </summary>
				[Invariant]
				public class FAccessor
				{
					#region Constructor
					private readonly PathToEventLogRow _BasePath;
					public FAccessor (PathToEventLogRow basePath)
					{
						_BasePath = basePath;
					}
					#endregion

					public PathToField Id {
						get {
							// Field paths are created lazily once per row path and cached on the
							// row path itself, so repeated access returns the same PathToField
							// instance.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField (_BasePath, Schema.T.EventLog.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Computer {
						get {
							if (_BasePath._Computer == null)
								_BasePath._Computer = new PathToField (_BasePath, Schema.T.EventLog.F.Computer);
							return _BasePath._Computer;
						}
					}
					public PathToField Channel {
						get {
							if (_BasePath._Channel == null)
								_BasePath._Channel = new PathToField (_BasePath, Schema.T.EventLog.F.Channel);
							return _BasePath._Channel;
						}
					}
					public PathToField Provider {
						get {
							if (_BasePath._Provider == null)
								_BasePath._Provider = new PathToField (_BasePath, Schema.T.EventLog.F.Provider);
							return _BasePath._Provider;
						}
					}
					public PathToField TimeGenerated {
						get {
							if (_BasePath._TimeGenerated == null)
								_BasePath._TimeGenerated = new PathToField (_BasePath, Schema.T.EventLog.F.TimeGenerated);
							return _BasePath._TimeGenerated;
						}
					}
					public PathToField EntryType {
						get {
							if (_BasePath._EntryType == null)
								_BasePath._EntryType = new PathToField (_BasePath, Schema.T.EventLog.F.EntryType);
							return _BasePath._EntryType;
						}
					}
					public PathToField Message {
						get {
							if (_BasePath._Message == null)
								_BasePath._Message = new PathToField (_BasePath, Schema.T.EventLog.F.Message);
							return _BasePath._Message;
						}
					}
				}
				#endregion
				#region F clause generator
				private FAccessor _F;
				/// <summary>
				/// Standard mechanism for additional subfields that this path can include.
				/// The _BasePath access is used in the generated code.
				/// </summary>
				public FAccessor F {
					get {
						if (_F == null)
							_F = new FAccessor (this);
						return _F;
					}
				}
				#endregion
				#region PathToEventLogRow storage
				private PathToField _Id;
				private PathToField _Computer;
				private PathToField _Channel;
				private PathToField _Provider;
				private PathToField _TimeGenerated;
				private PathToField _EntryType;
				private PathToField _Message;
				#endregion
				#region Constructors
				internal PathToEventLogRow (DBI_Table t, DBI_Column[] cols)
					: base (t, cols)
				{
				}
				internal PathToEventLogRow (DBI_Table t)
					: base (t)
				{
				}
				internal PathToEventLogRow (DBI_PathToRow p)
					: base (p)
				{
				}
				#endregion
			}
			#endregion

			#region PathToEventLogLink
			/// <summary>
			/// This is the base for PathToEventLogLinkthat starts from root table path (LinkCursorClause) or from record path (Path).
			/// this_path is used in the generated code.
			/// </summary>
			[Invariant]
			public class PathToEventLogLink : DBI_Path
			{
				#region L clause generator
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor (this);
						return _L;
					}
				}
				#endregion

				#region PathToReferencedRow
				/// <summary>
				/// PathToReferencedRow - the path to the row this path references.
				/// </summary>
				public new PathToEventLogRow PathToReferencedRow { get { return (PathToEventLogRow) base.PathToReferencedRow; } }
				#endregion

				#region F clause pass-through
				/// <summary>
				/// This takes us back to the supported accessors for the root path that the LinkCursorClause started from.
				/// </summary>
				public PathToEventLogRow.FAccessor F {
					get {
						// F resolves through the referenced row path, so field access on a link
						// lands on the EventLog row it points to.
						return PathToReferencedRow.F;
					}
				}
				#endregion
				#region Constructors
				internal PathToEventLogLink (DBI_PathToRow rootPath, DBI_Column c)
					: base (rootPath, c)
				{
				}
				protected override DBI_PathToRow NewPathToRow (DBI_Table rootTableSchema, DBI_Column[] columns)
				{
					return new PathToEventLogRow (rootTableSchema, columns);
				}
				#endregion
			}
			#endregion
			#region LinkToEventLog
			/// <summary>
			/// This is the guts of a direct reference to this table, it is generated even if the table is indirectly referenced more than once.
			/// </summary>
			public class LinkToEventLog
			{
				#region Constructor
				public LinkToEventLog (DBI_Path referencing_path)
				{
					// The link always goes through the Id column; other columns are reached from
					// that row path.
					Id = new PathToEventLogRow (referencing_path.PathThroughLinkage (Schema.T.EventLog.F.Id));
				}
				#endregion
				public readonly PathToEventLogRow Id;
			}
			#endregion
			#region PathToField
			/// <summary>
			/// This is the path for a column.
			/// </summary>
			public class PathToField : DBI_Path
			{
				#region L clause generator
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor (this);
						return _L;
					}
				}
				#endregion
				#region PathToReferencedRow
				/// <summary>
				/// Hidden and marked obsolete as an error so that a plain field path cannot be
				/// followed as if it were a link; it always returns null.
				/// </summary>
				[System.Obsolete ("This field is not a linkage field", true)]
				public new PathToField PathToReferencedRow { get { return null; } }
				#endregion
				#region Constructors
				internal PathToField (DBI_PathToRow rootPath, DBI_Column c)
					: base (rootPath, c)
				{
				}
				#endregion
			}
			#endregion

			#endregion

			#region Dataset-root accessors
			public struct TAccessor
			{
				#region Constructor
				private PathClass this_path;
				public TAccessor (PathClass this_path)
				{
					this.this_path = this_path;
				}
				#endregion

				public PathToEventLogRow EventLog {
					get {
						return this_path.__pEventLog;
					}
				}
			}
			public readonly TAccessor T;
			/// <summary>
			/// Built from SchemaClass.Instance, so SchemaClass must finish constructing (including
			/// CompleteDBI) before the first PathClass is created; Path is declared after Schema in
			/// dsEventLog for that reason.
			/// </summary>
			private PathToEventLogRow __pEventLog = new PathToEventLogRow (SchemaClass.Instance.T.EventLog);
			#endregion

			#region LinkCursorClause structures

			#region LAccessorBase
			public class LAccessorBase
			{
				#region Constructor
				protected LAccessorBase (DBI_Path basePath)
				{
					BasePath = basePath;
				}
				#endregion
				protected readonly DBI_Path BasePath;
				protected LinkToEventLog _EventLog;
			}
			#endregion
			#region LAccessor
			public class LAccessor : LAccessorBase
			{
				#region Constructor
				public LAccessor (DBI_Path this_path)
					: base (this_path)
				{
				}
				#endregion

				#region LinkCursorRoot clauses
				public LinkToEventLog EventLog {
					get {
						// The link is built once per base path and reused; concurrent first access
						// may build it twice, since nothing locks here.
						if (_EventLog == null)
							_EventLog = new LinkToEventLog (BasePath);
						return _EventLog;
					}
				}
				#endregion
			}
			#endregion

			#endregion
		}
		#endregion
		#region Key Builders

		public class LabelKeyBuilder : GeneralKeyBuilder
		{
			private LabelKeyBuilder ()
			{
			}
			protected override ContextReference GetContext ()
			{
				// The context name must match the Context attribute on K so label keys resolve
				// under the same translation context.
				return ContextReference.New ("dsEventLogLabel");
			}

			public static Key K ([Context ("dsEventLogLabel")] String s)
			{
				return Instance.BuildKey (s);
			}
			/// <summary>
			/// Static initialization creates the single builder; the private constructor keeps K
			/// the only way to build label keys.
			/// </summary>
			private static LabelKeyBuilder Instance = new LabelKeyBuilder ();
		}
		#endregion
	}

}
