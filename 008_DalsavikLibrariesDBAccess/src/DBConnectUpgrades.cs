using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
namespace Dalsavik.Libraries.DBAccess
{
	public abstract class DataUpgradeStep : UpgradeStep {
		/// <summary>
		/// This does nothing. A derived step must override it to undo its data changes.
		/// </summary>
		public override void Reverse(Version startingVersion, DBI_Database schema) {
			// By default, providing no reversal is almost never appropriate (expecially if we return versions out of order by reverting a schema that was derived from one step AND the database content of something implied by another schema).
		}
		protected DataUpgradeStep() {
		}
	}
	public class DatabaseUpgradeRequiredException : GeneralException {
		public DatabaseUpgradeRequiredException(DBClient.Connection connection, Version hasVersion, Version needsVersion, string appName)
			: base(KB.K("{0} has version {1} but '{2}' requires at least version {3}"), connection.DisplayName, hasVersion, appName, needsVersion) {
		}
	}
	public class ApplicationUpgradeRequiredException : GeneralException {
		public ApplicationUpgradeRequiredException(DBClient.Connection connection, Version hasVersion, Version needsVersion, string appName)
			: base(KB.K("The Application is too old for {0}. Application version is {1} but database requires at least version {2}. You must install an up-to-date version of '{3}'"), connection.DisplayNameLowercase, hasVersion, needsVersion, appName) {
		}
	}

	/// <summary>
	/// In V4, we made an error when we did not support the creation of WHERE-clause UNIQUE constraints on V3 databases (many of which are
	/// updated to V4 databases). This upgrader ensures that those constraints do exist.
	/// </summary>
	class AddUniqueWithWhereConstraint : UpgradeStep {
		public AddUniqueWithWhereConstraint() {
		}
		public override void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler) {
			foreach (DBI_Table t in schema.Tables) {
				// Tables with query text are skipped, so constraints are created only on tables
				// that have no SqlQueryText.
				if (t.SqlQueryText == null) {
					foreach (Constraint c in t.Constraints) {
						UniqueConstraint uc = c as UniqueConstraint;
						if (uc != null && uc.WhereAttribute != null) {
							session.CreateUniqueConstraint(uc);
						}
					}
				}
			}
		}
		public override void Reverse(Version startingVersion, DBI_Database schema) {
			// Could remove the added constraints but why bother?
		}
	}
	/// <summary>
	/// Encapsulates information about available upgrade steps.
	/// </summary>
	public class DBVersionInformation : IEnumerable<UpgradeStep> {
		public IEnumerator<UpgradeStep> GetEnumerator() {
			// Steps are yielded in version order: major, then minor, build and revision. Null
			// slots are skipped, and a slot that is itself a sequence of steps is flattened in
			// place.
			for (int major = 0; major < Upgraders.Length; ++major) {
				for (int minor = 0; minor < Upgraders[major].Length; ++minor) {
					for (int build = 0; build < Upgraders[major][minor].Length; ++build) {
						for (int revision = 0; revision < Upgraders[major][minor][build].Length; ++revision) {
							var u = Upgraders[major][minor][build][revision];
							if (u != null) {
								IEnumerable<UpgradeStep> ie = u as IEnumerable<UpgradeStep>;
								if (ie != null) {
									foreach (var i in ie) {
										yield return i;
									}
								} else {
									yield return u;
								}
							}
						}
					}
				}
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public readonly UpgradeStep[][][][] Upgraders;
		readonly ulong FinalSchemaNormativeHash;
		public readonly DBI_Database FinalSchema;

		/// <summary>
		/// Creates the handler of the versions before the current one, which the current version's handler hands on to.
		/// </summary>
		readonly Func<Version, DBVersionHandler> CreatePreviousVersionHandler;
		public DBVersionInformation(UpgradeStep[][][][] upgraders, ulong finalSchemaNormativeHash, DBI_Database finalSchema, Func<Version, DBVersionHandler> createPreviousVersionHandler = null) {
			this.CreatePreviousVersionHandler = createPreviousVersionHandler;
			this.Upgraders=upgraders;
			this.FinalSchemaNormativeHash = finalSchemaNormativeHash;
			this.FinalSchema=finalSchema;
		}
		/// <summary>
		/// Given the server version number, find the index of the upgrader set that applies to this version, or 1 past the end if it applies to the end.
		/// </summary>
		/// <param name="serverVersion"></param>
		/// <returns></returns>
		public static int GetServerVersionUpgradersIndex(Version serverVersion) {
			for (int ndx = 0; ndx < ServerVersionUpgraders.Length; ++ndx) {
				// The list must stay sorted by ServerVersion. For example, server version 9.5
				// gives index 1 and version 10.0 or higher gives 2 (the length).
				if (serverVersion < ServerVersionUpgraders[ndx].ServerVersion) {
					return ndx;
				}
			} // else we're past the end
			return ServerVersionUpgraders.Length;
		}

		public static readonly ServerVersionUpgrade[] ServerVersionUpgraders = new ServerVersionUpgrade[] {
			new ServerVersionUpgrade(new Version(9, 0, 0, 0), new List<UpgradeStep>()),
			new ServerVersionUpgrade(new Version(10, 0, 0, 0), new List<UpgradeStep>() { new AddUniqueWithWhereConstraint() }),
		};

		/// <summary>
		/// Return the Version number stored in the highest-numbered DBVersion element stored in the set parameter
		/// </summary>
		public Version LatestDBVersion
		{
			get {
				// Array indexes are the version parts. For example, lengths 2, 3, 1 and 4 along
				// the last path give version 1.2.0.3. This assumes every level along the last path
				// is non-empty.
				int major = Upgraders.Length - 1;
				int minor = Upgraders[major].Length - 1;
				int build = Upgraders[major][minor].Length - 1;
				int revision = Upgraders[major][minor][build].Length - 1;
				return new Version(major, minor, build, revision);
			}
		}

		/// <summary>
		/// Return the AppVersion of the last upgrade step that sets the given application variable.
		/// </summary>
		public Version LastestAppVersion(DBI_Variable appVariable)
		{
			// This uses the step that comes last in upgrade order. It throws
			// InvalidOperationException if no MinApplicationVersionUpgradeStep targets the
			// variable.
			return ((MinApplicationVersionUpgradeStep)this.Where(u => u is MinApplicationVersionUpgradeStep && ((MinApplicationVersionUpgradeStep)u).AppVariable == appVariable).Last()).AppVersion;
		}

		public DBVersionHandler CreateCurrentVersionHandler(DBClient db) {
			var res = new DBVersionHandler(CreatePreviousVersionHandler);
			res.CurrentVersion = LatestDBVersion;
			// CurrentVersion is set to the latest version before LoadDBVersion, so it holds the
			// latest version if loading does not replace it.
			res.LoadDBVersion(db);
			return res;
		}

		public DBVersionHandler CheckDBVersion(XAFClient db, Version appVersion, Version minDBVersion, DBI_Variable minAppVersionVariable, string applicationName) {
			DBVersionHandler dbh = CreateCurrentVersionHandler(db);
			// The effective server version is set before the version checks, so it is in place
			// even when one of them throws.
			db.Session.EffectiveDBServerVersion=dbh.GetDBServerVersion(db);
			// The database is checked first, then the application's minimum version stored in the
			// database, so a too-old database is reported before a too-old application.
			if (dbh.CurrentVersion < minDBVersion) {
				throw new DatabaseUpgradeRequiredException(db.ConnectionInfo, dbh.CurrentVersion, minDBVersion, applicationName);
			}
			Version minAppVersion = dbh.GetMinAppVersion(db, minAppVersionVariable);
			if (appVersion < minAppVersion) {
				throw new ApplicationUpgradeRequiredException(db.ConnectionInfo, appVersion, minAppVersion, applicationName);
			}
			return dbh;
		}

		/// <summary>
		/// This whole call, including its argument evaluation, is removed from non-DEBUG builds.
		/// </summary>
		[Conditional("DEBUG")]
		public void CheckCurrentSchemaDesignHash(DBI_Database latestSchema) {
			if (this.FinalSchemaNormativeHash != latestSchema.NormativeHash) {
				Application.Instance.DisplayError(new GeneralException(KB.K("NormativeHash of current schema {0:x} does not match the NormativeHash of the final upgrade step {1:x} in DBUpgrade; have you forgotten to write an upgrade step?"), latestSchema.NormativeHash, this.FinalSchemaNormativeHash));
			}
		}
	}
}
