/*
 * A read-only session that answers select commands by walking items from a source supplied by a
 * subclass, instead of sending them to a database engine. ExecuteCommandReturningTable builds an
 * empty result table from the specification's columns. It maps each column to a getter obtained
 * through GetEvaluators and rewrites the filter so its column references call those getters on
 * CurrentItem. It then prepares each enumerated item, tests it against the filter and copies the
 * values of matching items into new rows. View and CountRows go through Query into that same path.
 * Specification and CurrentItem are instance fields rewritten by every query, so queries on one
 * instance run one at a time. Most command, schema, transaction and credential members throw
 * NotImplementedException, and the nested server maps TypeInfo values to .NET column types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBAccess
{
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	using Session = Dalsavik.Libraries.DBILibrary.Session;
	using Server = Dalsavik.Libraries.DBILibrary.Server;
	using UniqueConstraint = Dalsavik.Libraries.XAF.Database.Layout.UniqueConstraint;

	/// <summary>
	/// EnumeratedItemT is what the source enumeration yields. PreparedItemT is the form that the
	/// column getters and setters read and write, produced per item by PrepareItemForRead.
	/// </summary>
	public abstract class EnumerableDrivenSession<EnumeratedItemT, PreparedItemT> : ISession {
		public EnumerableDrivenSession(IConnectionInformation connection, IServer server) {
			pServer = server;
			ca = connection;
		}

		#region RowChanged
		public event Session.RowChangedHandler RowChanged;
		/// <summary>
		/// Raises RowChanged only when at least one handler is attached, passing on the table
		/// schema, row ID and change kind unchanged.
		/// </summary>
		public virtual void OnRowChanged(DBI_Table tSchema, object ID, Session.RowChangeTypes chgType) {
			if (RowChanged != null)
				RowChanged(tSchema, ID, chgType);
		}
		#endregion
		#region IDBCONNECTION members
		public IServer Server { get { return pServer; } }
		public IConnectionInformation ConnectionInformation { get { return ca; } }
		public abstract DBI_Database Schema { get; set; }
		public abstract string ServerIdentification { get; }
		/// <summary>
		/// Reports a zero timeout. Assigning one throws.
		/// </summary>
		public TimeSpan Timeout { get { return TimeSpan.Zero; } set { throw new NotImplementedException(); } }
		/// <summary>
		/// A fixed 1.0.0.0. EffectiveDBServerVersion returns this same value and cannot be set.
		/// </summary>
		public Version ServerVersion { get { return new Version(1, 0, 0, 0); } }
		public Version EffectiveDBServerVersion {
			get { return ServerVersion; }
			set { throw new NotImplementedException(); }
		}
		public virtual void CloseDatabase() {
		}

		public void ExecuteCommandBatches(IEnumerable<CommandBatchSpecification> batch, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}
		public void ExecuteCommandBatch(CommandBatchSpecification batch, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}
		public void ExecuteCommand(CommandSpecification command, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}
		/// <summary>
		/// Reads the Specification field, so ExecuteCommandReturningTable must assign it first. Any
		/// non-empty grouping is rejected. It creates a throwaway schema with one results table
		/// holding one column per specification column, each with the same read and write type as
		/// the expression's result type. For example, columns A (int) and B (string) give a
		/// two-column table A, B.
		/// </summary>
		DBIDataSet BuildDataSetFromSelectSpecification() {
			if (Specification.Grouping!=null && Specification.Grouping.Length != 0)
				throw new GeneralException(KB.K("EnumerableDrivenSession does not support data grouping on command specifications"));
			DBI_Database resultsDatabase = new DBI_Database();
			DBI_Table resultTable = resultsDatabase.Tables.Add(GeneralKeyBuilder.I("EnumerableDrivenSessionResults"));
			foreach (SqlExpression val in Specification.Columns) {
				var resultColumn = resultTable.Columns.Add(val.ColumnName);
				resultColumn.ReadType = val.ResultType;
				resultColumn.WriteType = val.ResultType;
			}
			var resultDataSet = new DBIDataSet(resultsDatabase, Server);
			var resultDataTable = resultDataSet.CreateDataTable(resultTable);
			resultDataSet.Tables.Add(resultDataTable);
			// Runs after the data table has been created and added to the dataset, so the schema
			// table can configure the columns of the live data table.
			resultTable.InitColumns(resultDataTable);
			return resultDataSet;
		}
		protected delegate T ColumnMappingCreator<T>(EnumerableDrivenSession<EnumeratedItemT, PreparedItemT> owner, DBIDataColumn targetColumn, DBI_Column sourceColumnSchema);
		/// <summary>
		/// Pairs a result column with the getter, setter and exception getter that the owner's
		/// GetEvaluators gives for one source column. Filter evaluation builds one with a null
		/// TargetColumn because it only needs the getter.
		/// </summary>
		protected class ColumnEvaluator
		{
			public readonly DBIDataColumn TargetColumn;
			public readonly GetNormalColumnValue NormalEvaluator;
			public readonly GetExceptionColumnValue ExceptionEvaluator;
			public readonly SetNormalColumnValue NormalUpdater;
			public ColumnEvaluator(EnumerableDrivenSession<EnumeratedItemT, PreparedItemT> owner, DBIDataColumn targetColumn, DBI_Column sourceColumnSchema) {
				TargetColumn = targetColumn;
				owner.GetEvaluators(sourceColumnSchema, out NormalEvaluator, out NormalUpdater, out ExceptionEvaluator);
			}
		}
		/// <summary>
		/// Each specification column must be a plain, non-compound column path, optionally wrapped
		/// in a widening Cast, and all columns must come from one table. The first path found fixes
		/// rootTable, and any later path from another table throws. For example, T.A and T.B yield
		/// rootTable T and two evaluators, while T.A then U.C throws on U.C. With no columns,
		/// rootTable stays null and the list is empty.
		/// </summary>
		protected IEnumerable<ColumnEvaluator> BuildMappingList(DBIDataTable dt, out DBI_Table rootTable) {
			rootTable = null;
			var r = new List<ColumnEvaluator>();
			foreach (SqlExpression val in Specification.Columns) {
				SqlExpression baseColumn = val;
				// A Cast wrapper is accepted only when it widens, meaning the inner column's
				// type is a subtype of the converted type, so the value can be stored without
				// conversion.
				if (baseColumn.Op==SqlExpression.OpName.Cast) {
					TypeInfo resultType = baseColumn.ResultType;
					baseColumn = baseColumn.Left;
					if (!baseColumn.ResultType.SubtypeOf(resultType))
						throw new GeneralException(KB.K("EnumerableDrivenSession does not support column reference type conversions on command specifications"));
				}
				if (baseColumn.Op!=SqlExpression.OpName.Path || baseColumn.Path.IsCompound || (rootTable != null && baseColumn.Path.Table!=rootTable))
					throw new GeneralException(KB.K("EnumerableDrivenSession does not support multiple root tables or expressions other than column references on command specifications"));
				if (rootTable==null)
					rootTable = baseColumn.Path.Table;
				// The result column is looked up by the outer expression's name, which is the name
				// BuildDataSetFromSelectSpecification gave it. The evaluator is built from the
				// inner column that was unwrapped from any Cast.
				r.Add(new ColumnEvaluator(this, (DBIDataColumn)dt.Columns[val.ColumnName], baseColumn.Path.SimpleColumn));
			}
			return r;
		}
		/// <summary>
		/// A missing filter becomes the constant true, so every item passes. Otherwise each leaf
		/// path is replaced by a call that reads the current item.
		/// </summary>
		protected SqlExpression TransformFilter(DBI_Table rootTable) {
			if (Specification.Filter == null)
				return SqlExpression.Constant(true);
			return Specification.Filter.TransformLeafNodes(new Transformation(this, Specification, rootTable), 0);
		}
		/// <summary>
		/// Leaf rewriter that the filter uses. Only Path leaves are supported. Custom leaves and
		/// data-flow sources throw.
		/// </summary>
		class Transformation: SqlExpression.ILeafTransformation
		{
			readonly EnumerableDrivenSession<EnumeratedItemT, PreparedItemT> Owner;
			readonly SelectSpecification Specification;
			readonly DBI_Table RootTable;

			public Transformation(EnumerableDrivenSession<EnumeratedItemT, PreparedItemT> owner, SelectSpecification specification, DBI_Table rootTable) {
				Owner = owner;
				Specification = specification;
				RootTable = rootTable;
			}
			public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo resultType, int currentScopeDepth) {
				throw new NotImplementedException();
			}
			public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				// Rejects references from nested scopes (non-zero depths), multi-step paths and
				// columns of any table other than the query's root table.
				if (currentScopeDepth != 0 || netScopeDepth != 0 || path.IsCompound || path.Table!=RootTable)
					throw new GeneralException(KB.K("EnumerableDrivenSession does not support paths other than simple column references"));
				var testEvaluator = new ColumnEvaluator(Owner, null, path.SimpleColumn);
				// The delegate ignores its parameters and reads Owner.CurrentItem when it is
				// evaluated, not when it is built. The same rewritten filter therefore gives a
				// per-item answer as the enumeration loop updates CurrentItem.
				return SqlExpression.CallCLR(delegate(object[] parameters) { return testEvaluator.NormalEvaluator(Owner.CurrentItem); }, path.ReferencedColumn.EffectiveType);
			}
			public SqlExpression DataFlowSource(Source dataFlowSource, int currentScopeDepth) {
				throw new NotImplementedException();
			}
		}
		protected delegate object GetNormalColumnValue(PreparedItemT e);
		protected delegate void SetNormalColumnValue(PreparedItemT e, object v);
		protected delegate object GetExceptionColumnValue(System.Exception e);
		/// <summary>
		/// Subclasses supply, for one schema column, a getter and a setter on a prepared item and a
		/// getter that produces a value from an exception. ColumnEvaluator stores all three.
		/// </summary>
		abstract protected void GetEvaluators(DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalSetEvaluator, out GetExceptionColumnValue exceptionEvaluator);

		/// <summary>
		/// Returning null makes ExecuteCommandReturningTable throw. An empty sequence yields an
		/// empty result table.
		/// </summary>
		protected abstract IEnumerable<EnumeratedItemT> GetItemEnumerable(DBI_Table dbit);
		/// <summary>
		/// Called only after the enumeration loop finishes without an exception escaping it.
		/// </summary>
		protected virtual void CloseItemEnumerable(IEnumerable<EnumeratedItemT> items) {
		}
		/// <summary>
		/// Its result becomes CurrentItem while that item is being filtered and copied.
		/// </summary>
		protected abstract PreparedItemT PrepareItemForRead(EnumeratedItemT item);
		protected virtual PreparedItemT CreateItem(EnumeratedItemT item) {
			return default(PreparedItemT);
		}
		protected abstract PreparedItemT PrepareItemForWrite(EnumeratedItemT item);
		/// <summary>
		/// Called in a finally block for every item that was prepared for reading, including items
		/// the filter rejected and items whose column getters threw.
		/// </summary>
		protected virtual void UnprepareItem(EnumeratedItemT item, PreparedItemT preparedItem) {
		}
		#region IDBQUERY
		/// <summary>
		/// Only SelectSpecification commands are handled, and captureInfoMessages is not used.
		/// </summary>
		public DataSet ExecuteCommandReturningTable(CommandSpecification command, StringBuilder captureInfoMessages = null) {
			Specification = command as SelectSpecification;
			DBI_Table rootTable;

			// The order matters: BuildMappingList looks up columns in the result table, and
			// TransformFilter needs the rootTable that BuildMappingList finds.
			var resultDataSet = BuildDataSetFromSelectSpecification();
			var resultDataTable = (DBIDataTable)resultDataSet.Tables[0];
			var mappingList = BuildMappingList(resultDataTable, out rootTable);
			var transformedFilter = TransformFilter(rootTable);
			IEnumerable<EnumeratedItemT>  items = null;
			items = GetItemEnumerable(rootTable);
			if (items == null) {
				throw new GeneralException(KB.K("No rows exist to enumerate"));
            }

			foreach (EnumeratedItemT item in items) {
				CurrentItem = PrepareItemForRead(item);
				try {
					// Evaluating the filter calls the rewritten column getters against
					// CurrentItem, which was just assigned. The result is cast to bool.
					if (!(bool)transformedFilter.Evaluate())
						continue;
					var row = resultDataTable.NewRow();
					foreach (var c in mappingList)
						c.TargetColumn[row] = c.NormalEvaluator(CurrentItem);
					resultDataTable.Rows.Add(row);
				}
				finally {
					UnprepareItem(item, CurrentItem);
				}
			}
			CloseItemEnumerable(items);
			// Marks the added rows as unchanged, so the result looks like freshly loaded data
			// rather than pending inserts.
			resultDataSet.AcceptChanges();
			return resultDataSet;
		}
		/// <summary>
		/// The item currently being examined. The filter delegates built in Transformation.Path
		/// read it.
		/// </summary>
		protected PreparedItemT CurrentItem;

		/// <summary>
		/// Assigned at the start of each ExecuteCommandReturningTable call and read by the helper
		/// methods it calls.
		/// </summary>
		protected SelectSpecification Specification;
		public DataSet ExecuteCommandBatchReturningTables(CommandBatchSpecification command, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}

		#endregion

		#region DATABASE
		/// <summary>
		/// Locking does nothing on this session. LockExclusive and ReleaseLock are likewise empty.
		/// </summary>
		public void LockShared() {
		}

		public void LockExclusive(bool killConnections) {
		}

		public void ReleaseLock() {
		}

		public DBIDataSet View(DBI_Table table, SqlExpression rowFilter, SqlExpression[] columns, DBI_PathToRow[] linkPaths) {
			var view = new DBIDataSet(table.Database, Server);
			view.EnforceConstraints = false; // keep from trying to link in auto-referencing child rows etc. when we just want flat data
			// Wraps the table, columns and row filter in a SelectSpecification and runs it through
			// the enumeration-based query.
			Query(view, new SelectSpecification(table, columns, rowFilter, null), table, linkPaths);
			view.AcceptChanges();
			return view;
		}
		/// <summary>
		/// Makes sure ds holds a data table for outputTable, runs the query into a separate result
		/// dataset and then merges that result's single table into it. DataTable.Merge matches the
		/// columns by name.
		/// </summary>
		void Query(DBIDataSet ds, SelectSpecification specification, DBI_Table outputTable, DBI_PathToRow[] linkPaths) {
			outputTable.EnsureDataTableExists(ds);

			var queryResult = (DBIDataSet)ExecuteCommandReturningTable(specification);  //for now
			var dest = outputTable.GetDataTable(ds);
			var src = queryResult.Tables[0];
			dest.Merge(src);
		}

		/// <summary>
		/// Counts by loading every matching row into a temporary dataset and taking the row count.
		/// countDistinctWhat is not used. For example, five enumerated items of which three pass
		/// the filter give 3.
		/// </summary>
		public uint CountRows(DBI_Table table, SqlExpression filter, SqlExpression countDistinctWhat) {
			var view = new DBIDataSet(table.Database, Server);
			view.EnforceConstraints = false; // keep from trying to link in auto-referencing child rows etc. when we just want flat data
			Query(view, new SelectSpecification(table, null, filter, null), table, null);
			view.AcceptChanges();
			return (uint)table.GetDataTable(view).Rows.Count;
		}

		/// <summary>
		///  Use TransactionOperationControl.GetBackgoundable.ThrowIfCanceled() to honor group cancellation by user
		/// </summary>
		public OperationHandling.OperationControl TransactionOperationControl { get; protected set; }
		/// <summary>
		/// Transactions are not supported. Both overloads throw.
		/// </summary>
		public virtual void PerformTransaction(bool commitBeforeReturn, Server.Transaction trans) {
			throw new NotImplementedException();
		}
		public virtual void PerformTransaction(bool commitBeforeReturn, IsolationLevel level, Server.Transaction trans) {
			throw new NotImplementedException();
		}
		public virtual int UpdateGivenRowsInSingleTable(DBI_Table dbit, DataRow[] rows, Server.UpdateOptions options) {
			throw new NotImplementedException();
		}
		public object ExecuteCommandReturningScalar(TypeInfo scalarType, CommandSpecification command, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}
		public object ExecuteCommandBatchReturningScalar(TypeInfo scalarType, CommandBatchSpecification command, StringBuilder captureInfoMessages = null) {
			throw new NotImplementedException();
		}
		public IsolationLevel DefaultIsolationLevel { set { throw new NotImplementedException(); } }
		public virtual DBIDataSet New(DBI_Table table, int numRows) {
			throw new NotImplementedException();
		}
		public DBIDataSet Clone(DBI_Table table, SqlExpression rowFilter) {
			throw new NotImplementedException();
		}
		public uint CountRowsMatchingOriginalValues(DataRow row, IEnumerable<DBI_Column> givenColumnsToCompare) {
			throw new NotImplementedException();
		}
		public void CreateTable(DBI_Table t) {
			throw new NotImplementedException();
		}
		public void DeleteTable(DBI_Table t) {
			throw new NotImplementedException();
		}
		public void CreateColumnWithConstraintsAndDefaults(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void ChangeToComputedColumn(DBI_Column c, string xpr) {
			throw new NotImplementedException();
		}
		public void DeleteColumnIndex(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void DeleteColumnReferencingForeignConstraints(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void DeleteColumnConstrainingForeignConstraints(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void DeleteColumnUniqueConstraints(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void DeleteColumn(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void FinalizeColumnType(DBI_Column c) {
			throw new NotImplementedException();
		}
		public void CreateAllColumnIndexes(DBI_Database schema) {
			throw new NotImplementedException();
		}
		public void AddVariable(DBI_Variable v) {
			throw new NotImplementedException();
		}
		public void DeleteVariable(DBI_Variable v) {
			throw new NotImplementedException();
		}
		public void CreateExtensionObject(ExtensionObject x) {
			throw new NotImplementedException();
		}
		public void DeleteExtensionObject(ExtensionObject x) {
			throw new NotImplementedException();
		}

		public void CreateForeignConstraint(ForeignConstraint fc) {
			throw new NotImplementedException();
		}

		public void CreateUniqueConstraint(UniqueConstraint uc) {
			throw new NotImplementedException();
		}
		#endregion

		#region IAuthenticate
		/// <summary>
		/// Throws instead of returning false. CanViewUserCredentials, CanManageUserLogins and
		/// CanViewUserLogins do the same.
		/// </summary>
		public virtual bool CanManageUserCredentials() {
			// Not done by default.
			throw new NotImplementedException();
		}
		public virtual bool CanViewUserCredentials() {
			throw new NotImplementedException();
		}
		public void CreateUserCredential(AuthenticationCredentials credential, string loginName, string roleNameToAddto) {
			throw new NotImplementedException();
		}
		public void DeleteUserCredential(AuthenticationCredentials credential) {
			throw new NotImplementedException();
		}
		public virtual bool CanManageUserLogins() {
			// Not done by default.
			throw new NotImplementedException();
		}
		public virtual bool CanViewUserLogins() {
			throw new NotImplementedException();
		}
		public void CreateUserLogin(AuthenticationCredentials credential) {
			throw new NotImplementedException();
		}
		public void DeleteUserLogin(AuthenticationCredentials credential) {
			throw new NotImplementedException();
		}
		public bool CanDropDatabase() {
			throw new NotImplementedException();
		}
		#endregion
		#region EnumerableDrivenServer

		/// <summary>
		/// Base class for remote database and .NET integrated database object servers.
		/// </summary>
		public abstract class EnumerableDrivenServer : IServer {
			/// <param name="schema">schema information describing database tables</param>
			/// <returns>a session for accessing the data</returns>
			public abstract ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema);
			/// <param name="schema">schema information describing database tables</param>
			/// <returns>a session for accessing the data</returns>
			public virtual ISession CreateDatabase(IConnectionInformation connectInfo, DBI_Database schema) {
				// Creating a database is not supported. Only OpenSession is left for subclasses to
				// implement.
				throw new NotImplementedException();
			}

			/// <summary>
			/// <see cref="IServer.BackupDatabase(IConnectionInformation, string, string, StringBuilder)"/>
			/// </summary>
			public void BackupDatabase(IConnectionInformation connectInfo, string backupDestination, string backupIdentification, StringBuilder captureInfoMessages = null) {
				throw new NotImplementedException();
			}

			public ISession RestoreOverExistingDatabase(IConnectionInformation connectInfo, string backupDestination, int? backupNumber, DBI_Database schema) {
				throw new NotImplementedException();
			}
			public ISession CreateDatabaseFromBackup(IConnectionInformation connectInfo, string backupDestination, int? backupNumber, DBI_Database schema) {
				throw new NotImplementedException();
			}
			public virtual void DeleteDatabase(IConnectionInformation connectInfo) {
				throw new NotImplementedException();
			}

			public virtual Set<AuthenticationMethod> PermittedAuthenticationMethods(IConnectionInformation connectInfo, bool forLogins) {
				throw new NotImplementedException();
			}
			#region Database Type Mappings
			/// <summary>
			/// FindMappingEntry returns the first entry whose TypeInfo the given type is a subtype
			/// of, so the order sets which .NET type wins. The integral entries go from narrow to
			/// wide.
			/// </summary>
			private static TypeMapping[] TypeMappings = new TypeMapping[] {
				new TypeMapping(new StringTypeInfo(0, 0xffffffff, 0xffffffff, true, false, false), typeof(string))
				, new TypeMapping(new BoolTypeInfo(true), typeof(bool))
				, new TypeMapping(new IntegralTypeInfo(true, byte.MinValue, byte.MaxValue), typeof(byte))
				, new TypeMapping(new IntegralTypeInfo(true, short.MinValue, short.MaxValue), typeof(short))
				, new TypeMapping(new IntegralTypeInfo(true, int.MinValue, int.MaxValue), typeof(int))
				, new TypeMapping(new IntegralTypeInfo(true, long.MinValue, long.MaxValue), typeof(long))
				, new TypeMapping(new IdTypeInfo(true), typeof(Guid))
				, new TypeMapping(new DateTimeTypeInfo(DateTime.MinValue, DateTime.MaxValue, true), typeof(DateTime))
				, new TypeMapping(BlobTypeInfo.Universe, typeof(Byte[]))
			};
			/// <summary>
			/// Ties a TypeInfo to a .NET column type. Every entry uses the general DBNull/null
			/// converters.
			/// </summary>
			private class TypeMapping {
				public readonly TypeInfo TypeInfoType;
				public readonly Type DataColumnType;
				public readonly FromDSType FromDSConverter;
				public readonly ToDSType ToDSConverter;
				public TypeMapping(TypeInfo typeInfo, Type dcType) {
					TypeInfoType = typeInfo;
					DataColumnType = dcType;
					FromDSConverter = GeneralFromConverter;
					ToDSConverter = GeneralToConverter;
				}
				public bool Match(TypeInfo ty) {
					return ty.SubtypeOf(TypeInfoType);
				}
			}
			/// <summary>
			/// Strips LinkedTypeInfo wrappers down to the base type before matching. If no entry
			/// matches, it throws with the type in the message.
			/// </summary>
			private static TypeMapping FindMappingEntry(TypeInfo type) {
				while (type is LinkedTypeInfo)
					type = ((LinkedTypeInfo)type).BaseType;
				for (int i = 0; i < TypeMappings.Length; i++)
					if (TypeMappings[i].Match(type))
						return TypeMappings[i];
				throw new GeneralException(GeneralKeyBuilder.T("TypeInfo '{0}' cannot be represented."), type);
			}
			/// <summary>
			/// Turns DBNull from a result column into null. Any other value passes through as is.
			/// </summary>
			protected static object GeneralFromConverter(object val) {
				if (val is DBNull)
					return null;
				return val;
			}
			/// <summary>
			/// The reverse of GeneralFromConverter: null becomes DBNull.Value.
			/// </summary>
			protected static object GeneralToConverter(object val) {
				if (val == null)
					return DBNull.Value;
				return val;
			}
			/// <summary>
			/// Maps DBNull to null and removes trailing whitespace from strings. A value that is
			/// neither DBNull nor a string makes the cast throw.
			/// </summary>
			protected static object TrimStringFromConverter(object val) {
				if (val is DBNull)
					return null;
				return ((string)val).TrimEnd();
			}
			/// <summary>
			/// Convert the DBMS-specific data type to the value that the app should see and vice versa
			/// </summary>
			public void DataColumnConverters(TypeInfo vt, out FromDSType from, out ToDSType to) {
				// Returns the pair of converters from the first matching type mapping.
				var m = FindMappingEntry(vt);
				from = m.FromDSConverter;
				to = m.ToDSConverter;
			}
			/// <summary>
			/// Return the .NET type of values used internally by resultsets based on the given TypeInfo
			/// </summary>
			public Type DataColumnType(TypeInfo typeInfo) {
				// Throws the same exception as FindMappingEntry for types that no entry can
				// represent.
				return FindMappingEntry(typeInfo).DataColumnType;
			}
			#endregion Database Type Mappings
			#region Constructor
			protected EnumerableDrivenServer() {
			}
			#endregion
		}
		#endregion
		#region Private variables
		/// <summary>
		/// Set once in the constructor and exposed through ConnectionInformation. pServer backs the
		/// Server property.
		/// </summary>
		protected readonly IConnectionInformation ca;
		private IServer pServer;
		#endregion Private variables
	}
	#endregion
}
