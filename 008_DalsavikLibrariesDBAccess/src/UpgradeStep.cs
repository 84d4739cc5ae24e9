using System;
using System.Collections.Generic;

using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// One step of a database upgrade. A step applies to databases whose version lies in [MinimumInitialVersion, MaximumInitialVersion).
	/// </summary>
	public abstract class UpgradeStep {
		public static readonly Version ZeroMinimumInitialVersion = new Version(0, 0, 0, 0);
		public static readonly Version InfiniteMaximumInitialVersion = new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
		public readonly Version MinimumInitialVersion;
		public readonly Version MaximumInitialVersion;
		protected UpgradeStep()
			: this(ZeroMinimumInitialVersion, InfiniteMaximumInitialVersion) {
		}
		protected UpgradeStep(Version minimumInitialVersion, Version maximumInitialVersion) {
			MinimumInitialVersion = minimumInitialVersion;
			MaximumInitialVersion = maximumInitialVersion;
		}
		/// <summary>
		/// Perform this step on the database through session, and bring schema (the description of the database) along.
		/// </summary>
		public abstract void Perform(Version startingVersion, ISession session, DBI_Database schema, DBVersionHandler handler);
		/// <summary>
		/// Undo this step's effect on the schema description, giving the schema as it was before the step.
		/// </summary>
		public abstract void Reverse(Version startingVersion, DBI_Database schema);
	}
	/// <summary>
	/// The upgrade steps a database needs once it is hosted on a server of at least ServerVersion.
	/// </summary>
	public class ServerVersionUpgrade {
		public readonly Version ServerVersion;
		public readonly List<UpgradeStep> UpgradeSteps;
		public ServerVersionUpgrade(Version serverVersion, List<UpgradeStep> upgradeSteps) {
			ServerVersion = serverVersion;
			UpgradeSteps = upgradeSteps;
		}
	}
	/// <summary>
	/// Base class of a schema upgrade step that removes an object; the earlier schema supplies the object again on Reverse.
	/// </summary>
	public abstract class RemoveObjectUpgradeStep : SchemaUpgradeStep {
		protected readonly GetOldSchema GetPrototypeSchema;
		protected RemoveObjectUpgradeStep(GetOldSchema schemaProvider) {
			GetPrototypeSchema = schemaProvider;
		}
	}
}
