using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Starts at 1 so that zero never names a known interpretation.
	/// </summary>
	public enum InterpretedDbExceptionCodes {
		DatabaseExists = 1,
		/// <summary>
		/// You referenced a row somewhere else.
		/// </summary>
		ViolationForeignConstraint,
		/// <summary>
		/// A uniqueness requirement was violated.
		/// </summary>
		ViolationUniqueConstraint,
		/// <summary>
		/// A subtable has rows which failed to match the supertable filter.
		/// </summary>
		ViolationContainment,
		/// <summary>
		/// Database in use
		/// </summary>
		DatabaseInUse,
	}

	/// <summary>
	/// This is the main interface to communicate with a Server.
	/// </summary>
	/// <remarks>This class must be derived for every DBMS to implement, abstracting all its communication requirements.</remarks>
	public interface IServer {
		/// <summary>
		/// Opens the database of the given name on the server. Does not do any locking.
		/// </summary>
		/// <param name="schema"></param>
		/// <returns></returns>
		ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema);
		/// <summary>
		/// Creates and opens a new database using the existing name on the given server and stays in permanent exclusive mode.
		/// Do not use for an existing database, exceptions are thrown if the database already exists.
		/// </summary>
		/// <param name="connectInfo">The parameters used to create the database</param>
		/// <param name="schema">
		/// The definition of the database the server session is wanted for. The schema can be cleared to remove all
		/// tables and extension objects but retain values for user interface use.
		/// </param>
		/// <returns>An open session for the new database</returns>
		ISession CreateDatabase(IConnectionInformation connectInfo, DBI_Database schema);

		/// <summary>
		/// Produce a backup of the database to the given <paramref name="backupDestination"/> and with the given <paramref name="backupIdentification"/>
		/// We don't currently support this on anything other than DBMS that operate as a database service.
		/// </summary>
		void BackupDatabase(IConnectionInformation connectInfo, [Invariant]string backupDestination, [Invariant]string backupIdentification, StringBuilder output = null);
		/// <summary>
		/// Opens an existing name on the given server, producing any errors needed to do that. Exclusive mode is kept. 
		/// Produces parameter based customization events in order to do the restore properly
		/// </summary>
		/// <param name="connectInfo"></param>
		/// <param name="backupFile">The name of a server file that controls the replacement of the database, or null</param>
		/// <param name="backupNumber">the number to use in restoring</param>
		/// <param name="schema"></param>
		/// <returns></returns>
		ISession RestoreOverExistingDatabase(IConnectionInformation connectInfo, [Invariant]string backupFile, int? backupNumber, DBI_Database schema);

		/// <summary>
		/// Creates and opens a new database by restoring from an existing backup. The backup is typically on the server and
		/// only accessible to the server. In that case the backup file name is not an fully qualified name whose visibility would
		/// eb checked by GetACtualFile.
		/// </summary>
		/// <param name="connectInfo"></param>
		/// <param name="backupFile">The name of the server file to use (may or may not be visible to local management program)</param>
		/// <param name="backupNumber">The number, interpretation determined by the server and the backup file.</param>
		/// <param name="schema"></param>
		/// <returns></returns>
		ISession CreateDatabaseFromBackup(IConnectionInformation connectInfo, [Invariant]string backupFile, int? backupNumber, DBI_Database schema);

		/// <summary>
		/// Delete the database if it exists. Repeatedly restarts the operation if an error is 'transient'.
		/// </summary>
		/// <param name="connectInfo"></param>
		void DeleteDatabase(IConnectionInformation connectInfo);

		/// <summary>
		/// Produces the Authentication mechanism permitted by the server for this connection. The result is
		/// non-empty for any bona-fide server. When the connection is not for login then 'None' is never permitted
		/// and any other methods the user isn't allowed to create databases with are removed, meaning many servers
		/// can't return a non-empty set.
		/// </summary>
		/// <returns></returns>
		Dalsavik.Libraries.Collections.Set<AuthenticationMethod> PermittedAuthenticationMethods(IConnectionInformation connectInfo, bool forLogins);

		/// <summary>
		/// Return the managed Type to use in a DataColumn for the given column. The DataColumn gets this value
		/// </summary>
		/// <param name="typeInfo">A column type.</param>
		/// <returns></returns>
		Type DataColumnType(TypeInfo.TypeInfo typeInfo);

		/// <summary>
		/// Return converters that are used for the whole database rather than a single column.
		/// </summary>
		/// <param name="typeInfo">The datatype of the converters</param>
		/// <param name="fromDSType">A function that converts from the datatype to the stored datatype</param>
		/// <param name="toDSType">A function that converts from the datatype to the stored datatype</param>
		void DataColumnConverters(TypeInfo.TypeInfo typeInfo, out FromDSType fromDSType, out ToDSType toDSType);
	}

	/// <summary>
	/// This is the interface used by the UserInterface to communicate with a server session
	/// </summary>
	public interface ISession {
		/// <summary>
		/// The backpointer to our containing server.
		/// </summary>
		/// <value>The Server container for this session</value>
		IServer Server {
			get;
		}
		/// <summary>
		/// The way we were told to open the session.
		/// </summary>
		IConnectionInformation ConnectionInformation {
			get;
		}
		/// <summary>
		/// The server name
		/// </summary>
		/// <value>A server name string (not necessarily lexically valid)</value>
		string ServerIdentification {
			get;
		}
		/// <summary>
		/// The version of the database server we are connected to.
		/// </summary>
		/// <value>The version of the database as reported by the database itself.</value>
		Version ServerVersion {
			get;
		}
		/// <summary>
		/// The characteristics of the database server. Used only by higher layers of code that have been written to know about
		/// odd behavior of certain server implementations and may not be used in very deep layers by any generic code.
		/// It lets the code base decide what kind of behavior will occur (e.g. what the results of a query will look like or
		/// whether entire categories of behavior will be emulated ending up with all new limitations of a different server).
		/// Symmetric (writable) so that we can test behavior as if it was a different server. We do not guarantee meaningful
		/// (i.e. the specified server actually exists) values and their resulting behavior.
		/// </summary>
		/// <value>The Version of simulated behavior to use. When set to ServerVersion the behavior matches that if the Version property.</value>
		Version EffectiveDBServerVersion {
			get;
			set;
		}
		/// <summary>
		/// The amount of time a ComamndSpecification or CommandBatchSpecification can take to complete.
		/// </summary>
		/// <returns>Empty() if there is no timeout</returns>
		TimeSpan Timeout {
			get;set;
		}
		/// <summary>
		/// Arranges for the session to give up its connection to the database and any associated locks. 
		/// After this the session is in same state as it was when originally OpenDatabase was executed. The
		/// Server object is expected to be able to transparently reopen the database whenever needed.
		/// </summary>
		void CloseDatabase();

		/// <summary>
		/// Executes each CommandBatchSpecification in the sequence given.
		/// </summary>
		/// <param name="batch">A sequence of CommandBatchSpecification instances</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		void ExecuteCommandBatches(IEnumerable<CommandBatchSpecification> batch, StringBuilder captureInfoMessages = null);
		/// <summary>
		/// Executes the CommandSpecification provided.
		/// </summary>
		/// <param name="batch">A CommandBatchSpecification instance</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		void ExecuteCommandBatch(CommandBatchSpecification batch, StringBuilder captureInfoMessages = null);
		/// <summary>
		/// Excute the CommandSpecification(s) provided. No result is expected. It may contain any number of sub-commands and lists.
		/// </summary>
		/// <param name="command">An CommandSpecification instance</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		void ExecuteCommand(CommandSpecification command, StringBuilder captureInfoMessages = null);

		/// <summary>
		/// Executes the CommandSpecification provided and returns the resulting table.
		/// </summary>
		/// <param name="command">A CommandSpecification instance</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		/// <returns>A DataSet containing as much of the command's result set as the DataSet holds</returns>
		/// <exception cref="TableMayNotExist">The ServerErrorActionSpecification triggers when the address table does not exist</exception>
		DataSet ExecuteCommandReturningTable(CommandSpecification command, StringBuilder captureInfoMessages = null);

		/// <summary>
		/// Executes the CommandSpecification passed and returns the result.
		/// </summary>
		/// <param name="command">A CommandBatchSpecification instance (along with its list of parameter lists)</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		/// <returns></returns>
		DataSet ExecuteCommandBatchReturningTables(CommandBatchSpecification command, StringBuilder captureInfoMessages = null);
		/// <summary>
		/// Executes the CommandSpecification supplied and returns the single simple value that it
		/// returns and any associated messages from the execution.
		/// </summary>
		/// <param name="scalarType">The expected type of the scalar result.</param>
		/// <param name="command">A CommandSpecification instance</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		/// <returns>A supported type</returns>
		object ExecuteCommandReturningScalar(TypeInfo.TypeInfo scalarType, CommandSpecification command, StringBuilder captureInfoMessages = null);
		/// <summary>
		/// Executes the CommandBatchSpecification supplied and returns the single simple value that it
		/// returns and any associated messages from the execution.
		/// </summary>
		/// <param name="scalarType">The expected type of the scalar result.</param>
		/// <param name="command">A CommandBatchSpecification instance (along with its list of parameter lists)</param>
		/// <param name="captureInfoMessages">A StringBuilder to receive any supplemental info messages or null if the info messages should be logged instead</param>
		/// <returns>A supported type</returns>
		object ExecuteCommandBatchReturningScalar(TypeInfo.TypeInfo scalarType, CommandBatchSpecification command, StringBuilder captureInfoMessages = null);

		/// <summary>
		/// Attempt to upgrade the existing shared lock or get an exclusive lock. Block until successful or a timeout occurs. Notify protocol
		/// notifications
		/// to other session that are forced to release their locks in order to allow this upgrade to succeed. Sessions that refuse to do so
		/// cause this method to block, the test is "if I don't have this lock, will the operation fail", not "has the owner of this lock
		/// previously
		/// refused to give it up, perhaps signalling an error that we would like to ignore". 
		/// Any operation that might actually modify data in the database
		/// must be performed after all locks are released and all new ones taken. In reality this version only supports succeeding at all times
		/// as long as someone is not already exclusive.
		/// It also means a deadlock wait is just like a timeout, we retry until timeout even know we know that blocking will never succeed.
		/// </summary>
		void LockShared();
		/// <summary>
		/// Attempt to get an exclusive lock. Block until successful or a timeout occurs. Notify protocol
		/// notifications
		/// to other session that are forced to release their locks in order to allow this upgrade to succeed. Sessions that refuse to do so
		/// cause this method to block, the test is "if I don't have this lock, will the operation fail", not "has the owner of this lock previously
		/// refused to give it up, perhaps signalling an error that we would like to ignore".
		/// Any operation that might actually modify data in the database
		/// must be performed after all locks are released and all new ones taken. The current implementation just continuously waits until
		/// no other person holds any of the known locks.
		/// <param name="killConnections">Indicates that the specified operation should be allowed to proceed even when other connections exist.</param>
		/// This means a deadlock wait is just like a timeout, we retry until timeout even know we know that blocking will never succeed.
		/// </summary>
		void LockExclusive(bool killConnections);
		/// <summary>
		/// Drop all locks held by THIS session. We (probably) shouldn't do this if we still have something pending after commit. Perhaps
		/// we should State param where we need one so that only presence or absence of lock is kept. We should never downgrade for
		/// anything other than a re-lock;
		/// </summary>
		void ReleaseLock();

		/// <summary>
		/// The controller for long computations against the database, used ONLY be the Library for a database transaction. No registered
		/// control callbacks (they are owned by the transaction code which restores the callbacks that were registered).
		/// </summary>
		/// <value>A useable OperationControl instance</value>
		OperationControl TransactionOperationControl {
			get;
		}
		/// <summary>
		/// Sets the isolation level used for transactions when none is specified.
		/// </summary>
		IsolationLevel DefaultIsolationLevel {
			set;
		}

		/// <summary>
		/// Performs its work in\ a transaction and fails safe in the face of exceptions, aborting the transaction.
		/// </summary>
		/// <param name="commitBeforeReturn">Indicates whether the complete transaction should be committed before returning.</param>
		/// <param name="trans">Server.Transaction instance to run</param>
		void PerformTransaction(bool commitBeforeReturn, Server.Transaction trans);
		/// <summary>
		/// Performs the given transaction at the indicated isolation level.
		/// </summary>
		/// <param name="commitBeforeReturn">Indicates whether the complete transaction should be committed before returning.</param>
		/// <param name="level">Isolation level to be used for the transaction</param>
		/// <param name="trans">Server.Transaction instance to run</param>
		void PerformTransaction(bool commitBeforeReturn, IsolationLevel level, Server.Transaction trans);

		/// <summary>
		/// Creates and returns a DataSet that can be used to insert new rows into a single table.
		/// </summary>
		/// <param name="table">Table to create</param>
		/// <param name="numRows">Number of rows to allocate.</param>
		/// <returns>A DataSet to be used with a subsequent Update call</returns>
		DBIDataSet New(DBI_Table table, int numRows);
		/// <summary>
		/// Creates and returns a DataSet that references existing rows provided any exist and whose primary
		/// key lookup values are equal. The two modes of use of the returned DataSet are reading the data
		/// and replacing the data.
		/// </summary>
		/// <param name="table">Table to clone</param>
		/// <param name="rowFilter">Filter to define cloned table rows (may be null)</param>
		/// <returns>A DataSet to be used with a subsequent Update call or content reading</returns>
		DBIDataSet Clone(DBI_Table table, SqlExpression rowFilter);
		DBIDataSet View(DBI_Table table, SqlExpression rowFilter, SqlExpression[] columns, DBI_PathToRow[] linkPaths);
		/// <summary>
		/// Return the count of rows matching the filter.
		/// </summary>
		/// <param name="dbit">The pseudo - DBI_TableView</param>
		/// <param name="filter">An SqlExpression returning bool (one must be supplied)</param>
		/// <param name="countDistinctWhat">If specified, the count is distinct rows based on this column</param>
		/// <returns>A count of selected rows</returns>
		uint CountRows(DBI_Table dbit, SqlExpression filter, SqlExpression countDistinctWhat);

		/// <summary>
		/// For each column, any column whose value is not explicitly included in givenColumnsToCompare, matches the
		/// values of the actual rows in the database then the count is how many times that combination of values occurs.
		/// Otherwise zero.
		/// </summary>
		/// <param name="row">The Row to look for</param>
		/// <param name="givenColumnsToCompare">Keys that can be used to reduce the searching (must be a superset of the Primary key of the table)</param>
		/// <returns>The number of matches of the specified row</returns>
		uint CountRowsMatchingOriginalValues(System.Data.DataRow row, IEnumerable<DBI_Column> givenColumnsToCompare);

		/// <summary>
		/// Updates the database tables in the given DataSet. Use the DeletedRows and ModifiedRows lists
		/// instead of DataRowState.Deleted to determine which are to be applied. The DataSet must have
		/// resulted from a NewDataSet or Clone call or a Select or other interface to the DataSet.
		/// </summary>
		/// <param name="dbit">The table the rows belong to</param>
		/// <param name="rows">The DataSet's ModifiedRows subset of the inluded rows to operate on; these should be in DataRowState.Added or Modified state</param>
		/// <param name="options">Options controlling the update</param>
		/// <returns>The number of modified rows plus the number of rows physically deleted in referenced subtables</returns>
		int UpdateGivenRowsInSingleTable(DBI_Table dbit, DataRow[] rows, Server.UpdateOptions options);


		/// <summary>
		/// Raised by the session when rows change.
		/// </summary>
		event Session.RowChangedHandler RowChanged;

		DBI_Database Schema {
			get;
			set;
		}

		void CreateTable(DBI_Table t);
		void DeleteTable(DBI_Table t);

		// This defines a column, all its default values, indexes and constraints. It is meant for first-time pre-population
		// of the database.
		void CreateColumnWithConstraintsAndDefaults(DBI_Column c);
		// These change the column by first removing then re-creating it.
		void DeleteColumnIndex(DBI_Column c);
		void DeleteColumnReferencingForeignConstraints(DBI_Column c);
		void DeleteColumnConstrainingForeignConstraints(DBI_Column c);
		void DeleteColumnUniqueConstraints(DBI_Column c);

		void DeleteColumn(DBI_Column c);
		void FinalizeColumnType(DBI_Column c);

		void ChangeToComputedColumn(DBI_Column c, [Invariant]string expession);
		/// <summary>
		/// Must be called after from the new column and all the database tables in the schema have beenn defined.
		/// </summary>
		/// <param name="schema">This parameter is equal to Schema always and is present only for historical reasons.</param>
		void CreateAllColumnIndexes(DBI_Database schema);

		void AddVariable(DBI_Variable v);
		void DeleteVariable(DBI_Variable v);

		void CreateExtensionObject(ExtensionObject x);
		void DeleteExtensionObject(ExtensionObject x);

		void CreateForeignConstraint(ForeignConstraint fc);
		void CreateUniqueConstraint(XAF.Database.Layout.UniqueConstraint uc);

		/// <summary>
		/// Indicates whether the session is able to CRUD user credential objects on the connection of the current session
		/// They can be Windows or SQL credentials.
		/// </summary>
		/// <returns>True if Permitted False otherwise</returns>
		bool CanManageUserCredentials();
		/// <summary>
		/// Indicates whether the session is able to read and produce a string representation named user credential objects on the connection of the current session
		/// They can be Windows or SQL credentials.
		/// </summary>
		/// <returns>True if Permitted False otherwise</returns>
		bool CanViewUserCredentials();
		/// <summary>
		/// IF this operation permits, created a user name credential with the given kind and then add as many database
		/// level rights as possible so that any wide-open permissions for given kind enables it. This is characterized as an
		/// "admin" operation because it very likely involves server rights mixed with some level of database rights.
		/// </summary>
		/// <param name="credential"></param>
		/// <param name="loginName"></param>
		/// <param name="roleNameToAddTo"></param>
		void CreateUserCredential(AuthenticationCredentials credential, string loginName, string roleNameToAddTo);

		/// <summary>
		/// Remove Everything on the supplied user including the user itself
		/// </summary>
		/// <param name="credential"></param>
		void DeleteUserCredential(AuthenticationCredentials credential);

		/// <summary>
		/// Indicates whether the session is able to add to and modify a list of all possible new logins in the connection of the current session
		/// They can be Windows or SQL credentials.
		/// </summary>
		/// <returns>True if Permitted False otherwise</returns>
		bool CanManageUserLogins();
		/// <summary>
		/// Indicates whether the session is able to readthe (displayable name of all logins in the connection of the current session
		/// for the purpose of allowing their creation in a native UserCredential
		/// They can be Windows or SQL credentials but are currently limited to SQL only.
		/// </summary>
		/// <returns>True if Permitted False otherwise</returns>
		bool CanViewUserLogins();
		/// <summary>
		/// Server level, create the login identity itself
		/// </summary>
		/// <param name="credential"></param>
		void CreateUserLogin(AuthenticationCredentials credential);
		/// <summary>
		/// Server level, destroy the login identity itself
		/// </summary>
		/// <param name="credential"></param>
		void DeleteUserLogin(AuthenticationCredentials credential);

		/// <summary>
		/// Indicates whether this session may drop its database.
		/// </summary>
		bool CanDropDatabase();
	}
}
