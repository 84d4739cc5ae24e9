using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Translation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Dalsavik.Libraries.Diagnostics;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// This class is a DBClient specialized for XAF scenarios. Its primary functions are to provide
	/// ready access to the XAF specialized variables support and to keep track of the singleton
	/// session instance of XAF.
	/// </summary>
	public class XAFClient : DBClient {
#pragma warning disable CA2240 // Implement IDisposable
		//! A field that holds ConnectionInfo.
		public readonly Connection ConnectionInfo;
		//! A field that holds the session handle record.
		private SessionHandleClass pSessionHandle;
		//! A field that holds SharedBuffers.
		private readonly Dictionary<DBI_Database, DynamicBufferManager> SharedBuffers;

		#region Constructor - the constructor for the object
		//! CTOR with an established session
		public XAFClient(Connection connection, ISession existingSession)
			: base(connection, existingSession) {
			// Schemas are keyed by reference, so two equal-looking but distinct schema objects get
			// separate buffer managers.
			SharedBuffers = new Dictionary<DBI_Database, DynamicBufferManager>(ObjectByReferenceEqualityComparer<DBI_Database>.Instance);
			ConnectionInfo = connection;
		}
		//! CTOR without an established session
		public XAFClient(Connection connection)
			: base(connection) {
			SharedBuffers = new Dictionary<DBI_Database, DynamicBufferManager>(ObjectByReferenceEqualityComparer<DBI_Database>.Instance);
			// ConnectionInfo is set in both constructors; ObtainSession builds its refresh
			// client from it.
			ConnectionInfo = connection;
		}
		#endregion

		/// <summary>
		/// Variables handling functions.
		/// </summary>
		/// <param name="ds">Dataset to hold variables</param>
		/// <param name="vars">Variables to be added to the dataset</param>
		public void ViewAdditionalVariables(XAFDataSet ds, params DBI_Variable[] vars) {
			ds.EnsureDataVariableExists(vars);
			ViewAdditionalRows(ds, ds.DBISchema.VariablesTable, BuildVarnameFilter(ds, vars));
		}
		/// <param name="ds">Dataset to hold variables</param>
		/// <param name="vars">Variables to be edited in the dataset</param>
		public void EditVariable(XAFDataSet ds, params DBI_Variable[] vars) {
			ds.EnsureDataVariableExists(vars);
			Edit(ds, ds.DBISchema.VariablesTable, BuildVarnameFilter(ds, vars));
		}
		/// <summary>
		/// Each variable is ORed onto the expression built so far; with no variables the result
		/// stays null.
		/// </summary>
		private SqlExpression BuildVarnameFilter(XAFDataSet ds, DBI_Variable[] vars) {
			SqlExpression r = null;
			foreach (DBI_Variable v in vars)
				r = SqlExpression.Or(new SqlExpression(new DBI_Path(ds.DBISchema.VariablesTable.F.Name)).Eq(SqlExpression.Constant(v.Name)), r);
			return r;
		}

		public System.Guid SessionRecordID {
			get {
				// Guid.Empty means no session record is held.
				return pSessionHandle != null ? pSessionHandle.ID : System.Guid.Empty;
			}
		}
		/// <summary>
		/// Registers the client application with the current database by creating a session handle record.
		/// </summary>
		/// <param name="appId">Known application Id</param>
		public void ObtainSession(int appId) {
			// Create the object - constructor creates the record
			pSessionHandle = new SessionHandleClass(this, appId);
		}
		/// <summary>
		/// Release the session handle record, if one exists.
		/// </summary>
		public void ReleaseSession() {
			// Safe to call repeatedly; after the first call the handle is null and nothing more
			// happens.
			if (pSessionHandle != null) {
				pSessionHandle.Dispose();
				pSessionHandle = null;
			}
		}
		/// <summary>
		/// Closes the session as part of closing the database connection, also releasing the handle before closing the session.
		/// </summary>
		public override void CloseDatabase() {
			// The handle is released first because deleting the record needs this client's open
			// connection.
			ReleaseSession();
			base.CloseDatabase();
		}

		/// <summary>
		/// Returns a DynamicBufferManager instance based off of the given DBI_Database. The same DynamicBufferManager will be returned for
		/// repeated calls.
		/// </summary>
		public DynamicBufferManager SharedBuffer(DBI_Database schema) {
			DynamicBufferManager ret;
			// Not locked, so concurrent first calls for one schema could each create a manager.
			if (!SharedBuffers.TryGetValue(schema, out ret)) {
				ret = new DynamicBufferManager(this, schema, false);
				SharedBuffers[schema] = ret;
			}
			return ret;
		}

		/// <summary>
		/// Handle the table that keeps track of what instances a particular application has "active".
		/// </summary>
		[Invariant]
		private class SessionHandleClass {
			// Session handle records older than 30 minutes are considered dead.
			private static readonly TimeSpan SessionTimeout = new TimeSpan(0, 30, 0);
			//! A fixed renewal interval as 10 minutes.
			private static readonly TimeSpan RenewalInterval = new TimeSpan(0, 10, 0);
			//! A field that holds AsyncRefreshTimerSession.
			private XAFClient AsyncRefreshTimerSession;
			//! A field that holds Session.
			private XAFClient Session;
			//! A field that holds AsyncRefreshTimer.
			private System.Timers.Timer AsyncRefreshTimer;
			/// <summary>
			/// Attach a session handle record - a timer keeps the record refreshed, while Dispose releases the handle.
			/// </summary>
			/// <param name="session">Known session against which the record is being created.</param>
			/// <param name="appId">Known application Id</param>
			public SessionHandleClass(XAFClient session, int appId) {
				Session = session;
				AppId = appId;
				// Clear the out-of-date handles.
				using (var ds = new dsSession(Session)) {
					// Selects records whose Creation is more than 30 minutes before the database's
					// current time, so a record last refreshed at 10:00 is stale from 10:30.
					SqlExpression condition = (SqlExpression.Now(dsSession.Path.T.Session.F.Creation.ReferencedType).Minus(new SqlExpression(dsSession.Path.T.Session.F.Creation))).Gt(SqlExpression.Constant(SessionTimeout));
					// Clear dead ones if any exist
					Session.ViewAdditionalRows(ds, dsSession.Schema.T.Session, condition);
					// This GetDataTable stretches the memory a bit, but it's not a a lot.
					var dt = dsSession.Schema.T.Session.GetDataTable(ds);
					for (int i = 0; i < dt.Rows.Count; ++i) {
						dsSession.SessionRow r = (dsSession.SessionRow)dt.Rows[i];
						r.Delete();
					}
					// A failed delete is rejected and ignored, so a stale record removed by
					// another client does not stop this one from registering.
					if (ds.HasChanges())
						try {
							Session.Update(ds, UpdateOptions.Normal);
						}
						catch {
							// We expect that any errors are caused by somebody else deleting the records, so we recover silently
							ds.RejectChanges();
						}
					// The new row's Id becomes this handle's ID; the timer later updates or
					// re-inserts a record with the same Id.
					dsSession.SessionRow row = (dsSession.SessionRow)ds.DB.AddNewRowAndBases(ds, dsSession.Schema.T.Session);
					this.ID = row.F.Id;
					row.F.ApplicationID = appId;
					row.F.ClientName = Strings.IFormat("{0}\\{1}", Application.Instance.WorkstationName,
									ds.DB.Session.ConnectionInformation.UserIdentification);
					Session.Update(ds, UpdateOptions.Normal);
				}
				// The timer uses its own client so refreshes run on a separate connection from the
				// one this handle was created on.
				AsyncRefreshTimerSession = new XAFClient(Session.ConnectionInfo);
				// A 10-minute refresh against a 30-minute timeout lets two refreshes fail before
				// the record counts as stale.
				AsyncRefreshTimer = new System.Timers.Timer(RenewalInterval.TotalMilliseconds);
				AsyncRefreshTimer.Elapsed += this.RefreshTimer;
				AsyncRefreshTimer.Start();
				AsyncRefreshTimer.AutoReset = true;
			}

			//! A field that holds the session ID.
			public readonly Guid ID;
			//! A field that holds the application id.
			private readonly int AppId;

			/// <summary>
			/// Handle the timer tick - this function is *not* called with any locks obtained, so we have a bit more freedom in
			/// expressing the algorithm to refresh the timer.
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="args"></param>
			private void RefreshTimer(object sender, ElapsedEventArgs args) {
				// Timer ticks arrive on a pool thread; the lock serialises them with Dispose,
				// which takes the same lock.
				lock (AsyncRefreshTimerSession) // prevent Dispose from disposing the active session while we are using it.
				{
					try {
						// Within one transaction, the Creation time is refreshed if the record
						// exists; otherwise the record is recreated with the same Id, for example
						// after another client cleared it as stale.
						AsyncRefreshTimerSession.PerformTransaction(true, () => {
							if (AsyncRefreshTimerSession.CountRows(dsSession.Schema.T.Session, new SqlExpression(dsSession.Path.T.Session.F.Id).Eq(SqlExpression.Constant(ID)), null) > 0)
								AsyncRefreshTimerSession.Session.ExecuteCommand(new UpdateSpecification(dsSession.Schema.T.Session,
									new DBI_Column[] { dsSession.Schema.T.Session.F.Creation },
									new SqlExpression[] { SqlExpression.Now(dsSession.Schema.T.Session.F.Creation.EffectiveType) },
									new SqlExpression(dsSession.Path.T.Session.F.Id).Eq(SqlExpression.Constant(ID))));
							else
								AsyncRefreshTimerSession.Session.ExecuteCommand(new InsertSpecification(dsSession.Schema.T.Session, new DBI_Column[]{
									dsSession.Schema.T.Session.F.Id, dsSession.Schema.T.Session.F.ApplicationID, dsSession.Schema.T.Session.F.ClientName, dsSession.Schema.T.Session.F.Creation},
									new SelectSpecification(new SqlExpression[]{
											SqlExpression.Constant(ID),
										SqlExpression.Constant(AppId),
										SqlExpression.Constant(Strings.IFormat("{0}\\{1}",
											Application.Instance.WorkstationName,
											AsyncRefreshTimerSession.Session.ConnectionInformation.UserIdentification)),
										SqlExpression.Now(dsSession.Schema.T.Session.F.Creation.EffectiveType)},
									null, null)));
						});
					}
					catch {
						// No action is always OK, because we check for session validity when we get around to reading data.
						// We just don't want to to exit by throwing an exception. We might put the message up somewhere, but we don't have a UI...
					}
				}
			}

			/// <summary>
			/// Release session handle - here we release the handle of the creating client application.
			/// </summary>
			public void Dispose() {
				try {
					if (AsyncRefreshTimer != null) {
						// The timer is stopped before the lock, but a tick already running can
						// still hold the lock; Dispose waits for it to finish.
						AsyncRefreshTimer.Stop();
						lock (AsyncRefreshTimerSession) // prevent a running refresh from using the session while we dispose it.
						{
							// Unhooking inside the lock means a tick queued before Stop finds the
							// timer detached once it gets the lock.
							AsyncRefreshTimer.Elapsed -= this.RefreshTimer;
							AsyncRefreshTimer.Dispose();
							AsyncRefreshTimer = null;
							AsyncRefreshTimerSession.CloseDatabase();
							AsyncRefreshTimerSession = null;
						}
					}
					// The record is removed through the owning client, not the refresh client,
					// which is already closed at this point.
					Session.PerformTransaction(true, () => {
						using (var ds = new dsSession(Session)) {
							var handle = (dsSession.SessionRow)Session.ViewAdditionalRow(ds, dsSession.Schema.T.Session, new SqlExpression(dsSession.Path.T.Session.F.Id).Eq(SqlExpression.Constant(ID)));
							if (handle != null) {
								handle.Delete();
								Session.Update(ds, UpdateOptions.Normal);
							}
						}
					});
				}
				catch { }
			}
		};
	}
}
