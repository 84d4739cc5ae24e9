using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.Translation;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;

namespace Dalsavik.Libraries.DBAccess {
    /// <summary>
    /// An implementation of <see cref="EnumerableDrivenSession&lt; ItemT &gt;"/> that
    /// can supply data via the IServer, ISession and DBIDataSet interfaces but uses
    /// an IEnumerable&lt;ItemT&gt; to provide the source data and supports retrieving
    /// but not updating that source data.
    /// </summary>
    public abstract class EnumerableDrivenSession<ItemT> : ISession {

        /// <summary>
        /// A delegate that takes a DBIDataColumn and creates an instance of a type T
        /// using the supplied target column, the owner (which enables access to the
        /// item being retrieved), and the schema information for the actual data
        /// being supplied by the call to GetItemEnumerable.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="owner">The owner of this Column (which gives access to retrieving which item is associated with this row)</param>
        /// <param name="targetColumm"></param>
        /// <param name="sourceColumnSchema">Schema info for the column being accessed (which may not be the same as the column with which this is associated which is the targetColumm, and whose schema is given in targetColumm.Meta).</param>
        /// <returns></returns>
        protected delegate T ColumnMappingCreator<T>( EnumerableDrivenSession<ItemT> owner, DBIDataColumn targetColumn, DBI_Column sourceColumnSchema );
        /// <summary>
        /// A delegate that takes an instance of type X and returns an object value to be associated with it.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected delegate object GetNormalColumnValue( ItemT e );
        /// <summary>
        /// A delegate that takes a normal value and sets it into the associated column of some kind.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="v"></param>
        protected delegate void SetNormalColumnValue( ItemT e, object v );
        /// <summary>
        /// A delegate that takes an exception instance and returns an object value to be associated with it.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected delegate object GetExceptionColumnValue( Exception e );

        /// <summary>
        /// A ColumnEvaluator represents the association of a TargetColumn (in the output database) with
        /// instance-specific column evaluation code and type conversion code.
        /// </summary>
        protected class ColumnEvaluator {
            public readonly DBIDataColumn TargetColumn;
            public readonly GetNormalColumnValue NormalEvaluator;
            public readonly GetExceptionColumnValue ExceptionEvaluator;
            public readonly SetNormalColumnValue NormalUpdater;
            public ColumnEvaluator( EnumerableDrivenSession<ItemT> owner, DBIDataColumn targetColumn, DBI_Column sourceColumnSchema ) {
                TargetColumn = targetColumn;
                // The concrete session supplies the read, write and exception accessors for the
                // source column. They are stored as delivered, and any of them may be null if the
                // subclass returns null.
                owner.GetEvaluators( sourceColumnSchema, out NormalEvaluator, out NormalUpdater, out ExceptionEvaluator );
            }
        }

        /// <summary>
        /// A FilterEvaluator represents the application of a complex and arbitrary filter
        /// expression to the output table when that filter is constructed as the combination
        /// of an evaluator for evaluating a column and a constant testValue for testing against
        /// that evaluator's constant value.
        /// </summary>
        protected class FilterEvaluator : IFilterEvaluator {
            private ColumnEvaluator TestEvaluator;
            private object TestValue;

            public FilterEvaluator( EnumerableDrivenSession<ItemT> owner, DBIDataColumn testColumn, DBI_Column sourceColumnSchema, object testValue ) {
                // A ColumnEvaluator is built only to obtain NormalEvaluator. Its updater and
                // exception evaluator are not used by the filter.
                TestEvaluator = new ColumnEvaluator( owner, testColumn, sourceColumnSchema );
                TestValue = testValue;
            }

            public bool Test( ItemT e ) {
                // Equality uses the output column's TypeInfo, so comparison follows that column's
                // type rules rather than object reference equality.
                return TestEvaluator.TargetColumn.TypeInfo.GenericEquals( TestEvaluator.NormalEvaluator( e ), TestValue );
            }
        }

        /// <summary>
        /// An IFilterEvaluator allows for evaluation of an expression into either 'true' or
        /// 'false' forms.
        /// </summary>
        protected interface IFilterEvaluator {
            bool Test( ItemT e );
        }

        /// <summary>
        /// The AlwaysTrueFilterEvaluator implements an IFilterEvaluator that always evaluates to true.
        /// </summary>
        private class AlwaysTrueFilterEvaluator : IFilterEvaluator {
            public AlwaysTrueFilterEvaluator() { }
            public bool Test( ItemT e ) {
                return true;
            }
        }

        /// <summary>
        /// The AlwaysFalseFilterEvaluator implements an IFilterEvaluator that always evaluates to false
        /// </summary>
        private class AlwaysFalseFilterEvaluator : IFilterEvaluator {
            public AlwaysFalseFilterEvaluator() { }
            public bool Test( ItemT e ) {
                return false;
            }
        }

        /// <summary>
        /// An IEnumerableDrivenServer has knowledge of the generic enumerable data types and maps them into appropriate Column and DataColumn types.
        /// </summary>
        public abstract class EnumerableDrivenServer : IServer {

            /// <summary>
            /// The concrete server decides which session type serves the schema. The database
            /// management operations below are not supported.
            /// </summary>
            public abstract ISession OpenSession( IConnectionInformation connectInfo, DBI_Database schema );

            public ISession CreateDatabase( IConnectionInformation connectInfo, DBI_Database schema ) {
                throw new NotImplementedException();
            }

            public void BackupDatabase( IConnectionInformation connectInfo, string backupDestination, string backupIdentification ) {
                throw new NotImplementedException();
            }

            public ISession RestoreOverExistingDatabase( IConnectionInformation connectInfo, string backupDestination, DBI_Database schema ) {
                throw new NotImplementedException();
            }

            public ISession CreateDatabaseFromBackup( IConnectionInformation connectInfo, string backupDestination, DBI_Database schema ) {
                throw new NotImplementedException();
            }

            public void DeleteDatabase( IConnectionInformation connectInfo ) {
                throw new NotImplementedException();
            }

            /// <summary>
            /// An entry in our TypeInfo to DataColumnType mapping table
            /// </summary>
            private class TypeMapping {
                public readonly TypeInfo.TypeInfo TypeInfoType;
                public readonly Type DataColumnType;
                public readonly FromDSType FromDSConverter;
                public readonly ToDSType ToDSConverter;
                public TypeMapping( TypeInfo.TypeInfo typeInfo, Type dcType ) {
                    TypeInfoType = typeInfo;
                    DataColumnType = dcType;
                    // Every mapping shares the generic DBNull/null converters. The trimming
                    // converter is not assigned to any entry here.
                    FromDSConverter = new FromDSType( GeneralFromConverter );
                    ToDSConverter = new ToDSType( GeneralToConverter );
                }
                public bool Match( TypeInfo.TypeInfo ty ) {
                    return ty.SubtypeOf( TypeInfoType );
                }
            }

            /// <summary>
            /// One entry per supported storage type. Each integral entry spans the full signed
            /// range of its CLR type, except Byte, which spans 0 to 255.
            /// </summary>
            static private TypeMapping[] TypeMappings = new TypeMapping[]{
                new TypeMapping( new StringTypeInfo(0, uint.MaxValue, uint.MaxValue, true, false, false), typeof(System.String) ),
                new TypeMapping( new BoolTypeInfo(true), typeof(System.Boolean) ),
                new TypeMapping( new IntegralTypeInfo(true, (byte)0, (byte)0xff), typeof(System.Byte) ),
                new TypeMapping( new IntegralTypeInfo(true, unchecked((short)0x8000), (short)0x7fff), typeof(System.Int16) ),
                new TypeMapping( new IntegralTypeInfo(true, unchecked((int)0x80000000), 0x7fffffff), typeof(System.Int32) ),
                new TypeMapping( new IntegralTypeInfo(true, unchecked((long)0x8000000000000000), unchecked((long)0x7fffffffffffffff)), typeof(System.Int64) ),
                new TypeMapping( new IdTypeInfo(true), typeof(System.Guid) ),
                new TypeMapping( new DateTimeTypeInfo(DateTime.MinValue, DateTime.MaxValue, true), typeof(System.DateTime) ),
            };

            /// <summary>
            /// Utility function for searching the mapping table
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            static private TypeMapping FindMappingEntry( TypeInfo.TypeInfo type ) {
                // Linked types are unwrapped to their innermost base before matching, so a linked
                // type maps exactly as its base does.
                while (type is LinkedTypeInfo) { type = ((LinkedTypeInfo)type).BaseType; }
                // Entries are tried in table order and the first subtype match wins. Any
                // reordering can change which DataColumn type a value receives.
                for (int i = 0; i < TypeMappings.Length; ++i) {
                    if (TypeMappings[i].Match( type ))
                        return TypeMappings[i];
                }
                // A type with no matching entry cannot appear in a result table, so the lookup
                // fails with an error naming the type.
                throw new GeneralException( GeneralKeyBuilder.T( "TypeInfo '{0}' cannot be represented." ), type );
            }

            /// <summary>
            /// Simple type converter to/from the external database and our target data column internal representation
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            protected static object GeneralFromConverter( object val ) {
                // DBNull from the data column becomes null for the caller, and null becomes DBNull
                // on the way back, so the two converters are inverses.
                if (val is DBNull) {
                    return null;
                }
                return val;
            }

            /// <summary>
            /// Simple type converter to/from the external database and our target data column internal representation
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            protected static object GeneralToConverter( object val ) {
                if (val == null) {
                    return DBNull.Value;
                }
                return val;
            }

            protected static object TrimStringFromConverter( object val ) {
                if (val is DBNull) {
                    return null;
                }
                // Trailing whitespace is removed from strings, such as padding from fixed-width
                // storage. A non-string value fails the cast.
                return ((string)val).TrimEnd();
            }

            /// <summary>
            /// Return converters for a given TypeInfo
            /// <param name="vt">Type shose converters are requested</param>
            /// <param name="from">Conversion method from DataColumn natiove types to preferred form</param>
            /// <param name="to">Conversion method to DataColumn natiove types from preferred form</param>
            /// </summary>
            public void DataColumnConverters( TypeInfo.TypeInfo vt, out FromDSType from, out ToDSType to ) {
                var tm = FindMappingEntry( vt );
                from = tm.FromDSConverter;
                to = tm.ToDSConverter;
            }

            /// <summary>
            /// Returns the DataColumn native type for a given TypeInfo
            /// <param name="typeInfo">Type for which information is requested</param>
            /// <returns>Type most closely matching the data storage type</returns>
            /// </summary>
            public Type DataColumnType( TypeInfo.TypeInfo typeInfo ) {
                return FindMappingEntry( typeInfo ).DataColumnType;
            }
        }

        /// <summary>
        /// This holds the connection supplied at construction, for use by subclasses.
        /// </summary>
        protected readonly IConnectionInformation bf;
        /// <summary>
        /// If GetItemEnumerable has an error, this holds that error to be returned when the first Command is executed
        /// </summary>
        protected GeneralException SetupException = null;

        /// <summary>
        /// Creates an instance of an EnumerableDrivenSession using the supplied connection (for the user) and server (whose schema host it is).
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="server"></param>
        public EnumerableDrivenSession( IConnectionInformation connection, IServer server ) {
            pServer = server;
            bf = connection;
        }

        private IServer pServer;
        /// <summary>
        /// The IServer on which this connnection is operating (used by DataFolders to provide uniqueness for database connections in the same session).
        /// </summary>
        public IServer Server {
            get {
                return pServer;
            }
        }

        public TimeSpan Timeout {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A fake versioning since this is an in-memory thing that cannot change.
        /// </summary>
        public Version ServerVersion {
            get {
                // A constant version is reported because there is no server to query. Setting
                // EffectiveServerVersion is not supported.
                return new Version( 1, 0, 0, 0 );
            }
        }
        /// <summary>
        /// A fake versioning since this is an in-memory thing that cannot change.
        /// </summary>
        public Version EffectiveServerVersion {
            get {
                return ServerVersion;
            }
            set {
                throw new NotImplementedException();
            }
        }

        public abstract DBI_Database Schema { get; set; }

        /// <summary>
        /// Return a user-meaningful string identifying which database is accessed as a result of attempting this session connection.
        /// </summary>
        public abstract string ServerIdentification { get; }

        /// <summary>
        /// Release any outstanding resources. This does nothing in our case because we create no resources, IServers are expected to remain open for
        /// the lifetime of this session.
        /// </summary>
        public virtual void CloseDatabase() {
        }

        /// <summary>
        /// Execute a list of batches of commands (which may return a DataTables), which is not supported.
        /// </summary>
        /// <param name="batch">The list of batches to be executed</param>
        public void ExecuteCommandBatches( IEnumerable<CommandBatchSpecification> batch ) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Execute a list of commands (which may return DataTables), which is not supported.
        /// </summary>
        /// <param name="batch">The list of commands to be executed</param>
        public void ExecuteCommandBatch( CommandBatchSpecification batch ) {
            // This forwards to the batch form, so it is equally unsupported.
            ExecuteCommandBatches( new CommandBatchSpecification[] { batch } );
        }

        /// <summary>
        /// Execute a command (which may return a DataTable), which is not supported.
        /// </summary>
        /// <param name="command"></param>
        public void ExecuteCommand( CommandSpecification command ) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Given a SqlExpression, output table and a source schema, find or create a DataColumn to store the results of evaluating
        /// the SqlExpression into the output table as an in-memory-DataTable suitable for data binding.
        /// </summary>
        /// <param name="specification"></param>
        /// <returns></returns>
        private DBIDataSet BuildDataSetFromSelectSpecification( SelectSpecification specification ) {
            // Grouping cannot be evaluated over an item enumeration, so it is rejected before any
            // table is built.
            if (specification.Grouping != null && specification.Grouping.Length > 0) {
                throw new GeneralException( KB.K( "EnumerableDrivenSession does not support data grouping on command specifications" ) );
            }

            DBI_Database result = new DBI_Database();
            // The result table is built fresh for each call, with one column per requested
            // expression, typed by that expression's ResultType for both reading and writing.
            DBI_Table rt = result.Tables.Add( GeneralKeyBuilder.I( "EnumerableDrivenSessionResults" ) );
            foreach (SqlExpression c in specification.Columns) {
                DBI_Column rc = rt.Columns.Add( c.ColumnName );
                rc.ReadType = c.ResultType;
                rc.WriteType = c.ResultType;
            }
            DBIDataSet resultDs = new DBIDataSet( result, Server );

            // We've set up the target table with all the columns of SelectSpecification.Columns with the type given by
            // SqlExpression.ResultType. Now instantiate them in the in-memory DataTable.
            DBIDataTable targetTable = resultDs.CreateDataTable( rt );
            resultDs.Tables.Add( targetTable );
            // The columns are created while the table has no rows, so their types can be set
            // without converting any existing data.
            rt.InitColumns( targetTable );
            // Because the DataTable will be empty (we have no rows yet), we can create the columns directly.
            if (specification.Filter == null || specification.Filter.IsConstant( true )) {
                return resultDs;
            } else if (specification.Filter.IsConstant( false )) {
                // Leave the result dataset empty
                return resultDs;
            } else {
                return resultDs;
            }
        }

        /// <summary>
        /// Utility function to convert a SqlExpression into a list of ColumnEvaluators for the output table
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="sourceSchema"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected IEnumerable<ColumnEvaluator> BuildMappingList( SelectSpecification specification, DBIDataTable dt ) {
            List<ColumnEvaluator> result = new List<ColumnEvaluator>();

            foreach (SqlExpression s in specification.Columns) {
                SqlExpression exp = s;
                // Tease out the other choice of SqlExpression.Left if this is an AS
                if (s.Op == SqlExpression.OpName.As) {
                    exp = exp.Left;
                }
                // A conversion is accepted only as a widening, where the inner column type is a
                // subtype of the converted type. It is then dropped, and the raw value is used.
                if (exp.Op == SqlExpression.OpName.Conversion) {
                    var rt = exp.ResultType;
                    exp = exp.Left;
                    if (!exp.ResultType.SubtypeOf( rt )) {
                        throw new GeneralException( KB.K( "EnumerableDrivenSession does not support column reference type conversions on command specifications" ) );
                    }
                }
                // Only a plain, non-compound reference to a column of the first schema table can
                // be mapped. Table 0 is treated as the table the enumerated items represent.
                if (exp.Op != SqlExpression.OpName.Name || exp.Path.IsCompound || exp.Path.Table != Schema.Tables[0]) {
                    throw new GeneralException( KB.K( "EnumerableDrivenSession does not support expressions other than column references on command specifications" ) );
                } else {
                    // The target column is looked up by the outer expression's name (s.ColumnName,
                    // which includes any AS alias), while the source schema comes from the inner
                    // reference.
                    result.Add( new ColumnEvaluator( this, (DBIDataColumn)dt.Columns[s.ColumnName], exp.Path.Column ) );
                }
            }

            return result;
        }

        /// <summary>
        /// Utility function to convert a SqlExpression into an IFilterEvaluator for the output table
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="sourceSchema"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected IFilterEvaluator BuildFilterEvaluator( SelectSpecification specification, DBIDataTable dt ) {
            // A missing filter or a constant filter short-circuits to a fixed evaluator, so no
            // column lookup happens for those cases.
            if (specification.Filter == null || specification.Filter.IsConstant( true )) {
                return new AlwaysTrueFilterEvaluator();
            } else if (specification.Filter.IsConstant( false )) {
                return new AlwaysFalseFilterEvaluator();
            } else {
                // Filter condition should be a comparison between a Name and a Constant.
                if (specification.Filter.Op != SqlExpression.OpName.EQ
                    || (specification.Filter.Left.Op != SqlExpression.OpName.Name && specification.Filter.Left.Op != SqlExpression.OpName.Conversion)
                    || specification.Filter.Right.Op != SqlExpression.OpName.Constant
                ) {
                    throw new GeneralException( KB.K( "EnumerableDrivenSession does not support complex filter expressions on command specifications" ) );
                }
                // The left operand is processed the same way as a select column: an optional
                // widening conversion, then a plain column reference to the first table.
                SqlExpression exp = specification.Filter.Left;
                if (exp.Op == SqlExpression.OpName.Conversion) {
                    var rt = exp.ResultType;
                    exp = exp.Left;
                    if (!exp.ResultType.SubtypeOf( rt )) {
                        throw new GeneralException( KB.K( "EnumerableDrivenSession does not support column reference type conversions on command specifications" ) );
                    }
                }
                if (exp.Op != SqlExpression.OpName.Name || exp.Path.IsCompound || exp.Path.Table != Schema.Tables[0]) {
                    throw new GeneralException( KB.K( "EnumerableDrivenSession does not support expressions other than column references on command specifications" ) );
                } else {
                    // The test column is found by the left operand's ColumnName in the output
                    // table, and the right operand's constant becomes the value compared for
                    // equality.
                    return new FilterEvaluator( this, (DBIDataColumn)dt.Columns[specification.Filter.Left.ColumnName], exp.Path.Column, specification.Filter.Right.ConstantVal );
                }
            }
        }
        /// <summary>
        /// Execute a SELECT (and possibly more) command and return the resulting DataTable.
        /// </summary>
        /// <param name="command">The command to execute</param>
        /// <returns>The direct result of executing the given command - no later effects on the DBIDataSet are guaranteed to be reflected in the returned value unless it is continually reexecuted</returns>
        public DataSet ExecuteCommandReturningTable( CommandSpecification command ) {
            // The command is expected to be a SelectSpecification. Any other kind yields null
            // here, and the builders then fail when they dereference it.
            SelectSpecification s = command as SelectSpecification;
            // Create the base DBIDataSet
            DBIDataSet results = BuildDataSetFromSelectSpecification( s );
            DBIDataTable targetTable = (DBIDataTable)results.Tables[0];
            // The mapping and filter are built before enumeration, so unsupported expressions fail
            // without reading any items.
            IEnumerable<ColumnEvaluator> mappingList = BuildMappingList( s, targetTable );
            IFilterEvaluator filter = BuildFilterEvaluator( s, targetTable );

            // It is harmless to create the original enumeration and know that we provided all the results before the Exception was
            // generated because a caller will never see anything but the Exception from this call and cannot use our results.
            Exception enumSetupException = null;
            IEnumerable<ItemT> contents = null;
            // SetupException is read only after GetItemEnumerable returns, so an implementation
            // can record a failure there during that call instead of throwing. A thrown exception
            // takes precedence, because enumSetupException is then overwritten in the catch.
            try {
                contents = GetItemEnumerable();
                enumSetupException = SetupException;
            } catch (Exception ex) {
                enumSetupException = ex;
            }
            // A failure from GetItemEnumerable, or a SetupException left set by it, replaces the
            // whole result with one row. Each column's ExceptionEvaluator fills that row from the
            // exception, so callers see the failure as data rather than as a thrown exception, and
            // the filter is not applied to it.
            if (enumSetupException != null) {
                // Create a single row containing the exception information
                DataRow rowE = targetTable.NewRow();
                foreach (ColumnEvaluator me in mappingList) {
                    me.TargetColumn[rowE] = me.ExceptionEvaluator( enumSetupException );
                }
                targetTable.Rows.Add( rowE );
            } else {
                // The enumeration is walked only here, after setup succeeded. A lazily evaluated
                // GetItemEnumerable that throws while iterating is not caught, and that exception
                // propagates out of this method.
                foreach (ItemT i in contents) {
                    if (filter.Test( i )) {
                        // We have a row that matches our filter, evaluate it for every item and create a DataRow for it.
                        DataRow row = targetTable.NewRow();
                        foreach (ColumnEvaluator me in mappingList) {
                            me.TargetColumn[row] = me.NormalEvaluator( i );
                        }
                        targetTable.Rows.Add( row );
                    }
                }
            }
            // AcceptChanges marks every added row as Unchanged, so the returned set reports no
            // pending changes to the data layer.
            results.AcceptChanges();
            return results;
        }

        /// <summary>
        /// A no-op that returns without accomplishing anything.
        /// GetItemEnumerable cannot manipulate data.
        /// </summary>
        /// <param name="lockName"></param>
        public void LockShared( string lockName ) {
            // no locking can be done here
        }

        /// <summary>
        /// A no-op that returns without accomplishing anything.
        /// GetItemEnumerable cannot manipulate data.
        /// </summary>
        /// <param name="lockName"></param>
        public void LockExclusive( string lockName ) {
            // no locking can be done here
        }

        /// <summary>
        /// A no-op that returns without accomplishing anything.
        /// GetItemEnumerable cannot manipulate data.
        /// </summary>
        /// <param name="lockName"></param>
        public void ReleaseLock( string lockName ) {
            // no locking can be done here
        }

        /// <summary>
        /// Create a DBIDataSet for this session that is a view of particular rows in a table, with particular column values, possibly joined to related tables.
        /// </summary>
        /// <param name="table">The table to view</param>
        /// <param name="rowFilter">An expression returning a Boolean to restrict which rows are viewed</param>
        /// <param name="columns">The expressions for the column values to view, or null for all columns</param>
        /// <param name="groupByColumns">Columns to group by or null for no grouping</param>
        /// <param name="linkPaths">A list of paths from the base query table to any attributes used in the parameters or to include in the results</param>
        /// <returns>The rowset defined by the given parameters</returns>
        public DBIDataSet View( DBI_Table table, SqlExpression rowFilter, SqlExpression[] columns, DBI_Column[] groupByColumns, DBI_Path[] linkPaths ) {
            DBIDataSet dataSet = new DBIDataSet( table.Database, Server );
            // Constraints are relaxed while the merged results are loaded into a set built from
            // the full schema, which may contain tables and keys the query does not fill.
            dataSet.EnforceConstraints = false;
            Query( dataSet, new SelectSpecification( table, columns, rowFilter, null ), table, linkPaths );
            dataSet.AcceptChanges();
            return dataSet;
        }

        /// <summary>
        /// Append to an existing DataSet rows that match the filter, possibly including any given related tables joined along their respective paths
        /// in the same query (which will do an outer join for them)
        /// </summary>
        /// <param name="ds">The DataSet into which the results should be merged</param>
        /// <param name="specification"></param>
        /// <param name="referenceTable">The table from which the paths originate</param>
        /// <param name="linkPaths">Any paths from the first table to table whose columns should ALSO be returned in the result</param>
        private void Query( DBIDataSet ds, SelectSpecification specification, DBI_Table outputTable, DBI_Path[] linkPaths ) {
            // The output table must exist in ds before GetDataTable is called, and Merge then adds
            // rows into it by column name.
            outputTable.EnsureDataTableExists( ds );
            DBIDataSet currentResults = (DBIDataSet)ExecuteCommandReturningTable( specification );
            DataTable result = outputTable.GetDataTable( ds );
            // The Merge method copies rows from the given table into the result table, merging the schemas.
            DataTable resultTable = currentResults.Tables[0];
            result.Merge( resultTable );
        }

        /// <summary>
        /// Count the number of rows matching a given filter
        /// </summary>
        /// <param name="table">The table upon which to filter</param>
        /// <param name="filter">The filter for selecting rows</param>
        /// <param name="countDistinctWhat">Null or a filter giving non-null expressions that should only be counted once if they appear in multiple rows. The expression may not use aggregation functions other than for form the group-by pseudo-function.</param>
        /// <returns>The number of rows matching the filter</returns>
        public uint CountRows( DBI_Table table, SqlExpression filter, SqlExpression countDistinctWhat ) {
            DBIDataSet dataSet = new DBIDataSet( table.Database, Server );
            dataSet.EnforceConstraints = false;
            // A null column list selects every column, and the count is taken after merging, so it
            // equals the number of items that pass the filter.
            Query( dataSet, new SelectSpecification( table, null, filter, null ), table, null );
            dataSet.AcceptChanges();
            // A row count above uint range cannot occur for a DataTable. The cast only changes
            // signedness.
            return (uint)(table.GetDataTable( dataSet ).Rows.Count);
        }

        /// <summary>
        /// The operation control used by transaction code to control when failed transactions are extended.
        /// Must be set before a call to UpdateGivenRowsInSingleTable may be made
        /// </summary>
        public OperationControl TransactionOperationControl { get; protected set; }

        public virtual void PerformTransaction( bool commitBeforeReturn, DBILibrary.Server.Transaction trans ) {
            throw new NotImplementedException();
        }

        public virtual void PerformTransaction( bool commitBeforeReturn, IsolationLevel level, DBILibrary.Server.Transaction trans ) {
            throw new NotImplementedException();
        }

        public virtual int UpdateGivenRowsInSingleTable( DBI_Table dbit, DataRow[] rows, DBILibrary.Server.UpdateOptions options ) {
            throw new NotImplementedException();
        }

        public object ExecuteCommandReturningScalar( TypeInfo.TypeInfo scalarType, CommandSpecification command ) {
            throw new NotImplementedException();
        }

        public object ExecuteCommandBatchReturningScalar( TypeInfo.TypeInfo scalarType, CommandBatchSpecification command ) {
            throw new NotImplementedException();
        }

        public IsolationLevel DefaultIsolationLevel {
            set {
                throw new NotImplementedException();
            }
        }

        public DBIDataSet New( DBI_Table table, int numRows ) {
            throw new NotImplementedException();
        }

        public DBIDataSet Clone( DBI_Table table, SqlExpression rowFilter ) {
            throw new NotImplementedException();
        }

        public uint CountRowsMatchingOriginalValues( DataRow row, List<DBI_Column> givenColumnsToCompare ) {
            throw new NotImplementedException();
        }

        public void CreateTable( DBI_Table t ) {
            throw new NotImplementedException();
        }

        public void DeleteTable( DBI_Table t ) {
            throw new NotImplementedException();
        }

        public void CreateColumnWithConstraintsAndDefaults( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void DeleteColumnIndex( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void DeleteColumnReferencingForeignConstraints( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void DeleteColumnConstrainingForeignConstraints( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void DeleteColumnUniqueConstraints( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void DeleteColumn( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void FinalizeColumnType( DBI_Column c ) {
            throw new NotImplementedException();
        }

        public void CreateAllColumnIndexes( DBI_Database schema ) {
            throw new NotImplementedException();
        }

        public void AddVariable( DBI_Variable v ) {
            throw new NotImplementedException();
        }

        public void DeleteVariable( DBI_Variable v ) {
            throw new NotImplementedException();
        }

        public void CreateExtensionObject( ExtensionObject x ) {
            throw new NotImplementedException();
        }

        public void DeleteExtensionObject( ExtensionObject x ) {
            throw new NotImplementedException();
        }

        public void CreateForeignConstraint( ForeignConstraint fc ) {
            throw new NotImplementedException();
        }

        public void CreateUniqueConstraint( UniqueConstraint uc ) {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// A subclass must return the accessors for a source column. The updater is used only by
        /// EnumerableDrivenSessionWithUpdate.
        /// </summary>
        protected abstract void GetEvaluators( DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalSetEvaluator, out GetExceptionColumnValue exceptionEvaluator );

        /// <summary>
        /// This is called once for each query or update. It may set SetupException instead of
        /// throwing, in which case the query returns a single error row.
        /// </summary>
        protected abstract IEnumerable<ItemT> GetItemEnumerable();
   }

    /// <summary>
    /// An implementation of <see cref="EnumerableDrivenSession&lt; ItemT &gt;"/> that
    /// adds support for global variable read/write access. The underlying data source does not
    /// support transactions however, so any changes made as a result of setting global variables will be
    /// immediately visible to any other sessions running simultaneously.
    /// </summary>
    public abstract class EnumerableDrivenSessionWithUpdate<ItemT> : EnumerableDrivenSession<ItemT> {
        /// <summary>
        /// These are called around each matched item's column writes in
        /// UpdateGivenRowsInSingleTable, always in the order BeginUpdate then CommitUpdate.
        /// </summary>
        protected abstract void BeginUpdate( ItemT x );
        protected abstract void CommitUpdate( ItemT x );
        /// <summary>
        /// TransactionOperationControl is created here because PerformTransaction dereferences it,
        /// and the base class leaves it unset.
        /// </summary>
        public EnumerableDrivenSessionWithUpdate( IConnectionInformation connection, IServer server )
            : base( connection, server ) {
            TransactionOperationControl = new OperationControl();
        }

        public override int UpdateGivenRowsInSingleTable( DBI_Table dbit, DataRow[] rows, DBILibrary.Server.UpdateOptions options ) {
            // An empty array returns 0 before rows[0] is touched, which would otherwise index out
            // of range.
            if (rows.Length == 0)
                return 0;
            // The internal id of each row selects the items to update, and the new values are
            // read from that same row. The filter built below is an equality on InternalId, so
            // every item whose id equals it receives the values of that row.
            for (int r = 0; r < rows.Length; ++r) {
            Guid internaId = (Guid)dbit.InternalId.Column[rows[r]];
            var spec = new SelectSpecification( dbit, null, new SqlExpression( dbit.InternalId ).Eq( SqlExpression.Constant( internaId ) ), null );
            var fe = this.BuildFilterEvaluator( spec, (DBIDataTable)rows[r].Table );
            var i = this.BuildMappingList( spec, (DBIDataTable)rows[r].Table );
            IEnumerable<ItemT> contents = GetItemEnumerable();
            // SetupException is checked only after GetItemEnumerable has run, because that call is
            // what may set it. The failure is thrown here rather than turned into a row, since an
            // update cannot report an error as data.
            if (SetupException != null)
                throw SetupException;
            foreach (ItemT j in contents) {
                if (fe.Test( j )) {
                    // BeginUpdate and CommitUpdate bracket each matched item, and every mapped
                    // column is written between them. If a NormalUpdater throws, CommitUpdate is
                    // not called for that item.
                    this.BeginUpdate( j );
                    foreach (ColumnEvaluator me in i) {
                        me.NormalUpdater( j, me.TargetColumn[rows[r]] );
                    }
                    this.CommitUpdate( j );
                }
            }
            }
            // The count returned is 1 whenever at least one row was given, regardless of how many
            // items matched the filter.
            return 1;
        }

        /// <summary>
        /// Isolation levels are not honoured, so the overload without one passes Unspecified to the
        /// shared implementation.
        /// </summary>
        public override void PerformTransaction( bool commitBeforeReturn, DBILibrary.Server.Transaction trans ) {
            this.PerformTransaction( commitBeforeReturn, IsolationLevel.Unspecified, trans );
        }

        public override void PerformTransaction( bool commitBeforeReturn, IsolationLevel level, DBILibrary.Server.Transaction trans ) {
            // A transaction already in progress is joined only when the caller does not need a
            // commit before return. In that case trans runs directly under the outer operation,
            // which owns any failure handling.
            if (TransactionOperationControl.OperationInProgress) {
                if (commitBeforeReturn) {
                    throw new GeneralException( KB.K( "Nested transactions are not supported" ) );
                } else {
                    // Just invoke the given handler - the caller will deal with conncurrency issues etc.
                    trans();
                    return;
                }
            }
            // The operation is disposed even when trans throws. Fail is called first so the
            // disposal records the operation as failed, and the original exception is then
            // rethrown unchanged.
            using (OperationControl.Operation op = TransactionOperationControl.NewControlledOperation()) {
                try {
                    // Call the user's code (which presumably accesses us)
                    trans();
                } catch {
                    op.Fail();
                    throw;
                }
            }
        }
    }
}
