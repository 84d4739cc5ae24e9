using System.Reflection;
using System.Xml;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database
{
	public partial class MBUpgrader {
		/// <summary>
		/// The upgrade steps by version ([major][minor][build][revision]); the last slot is the version of the current schema
		/// (dsMB), the latest version the programs ask for (1.1.5.5). The steps of earlier versions are not part of this
		/// source, so a database can be created and checked at this version but not upgraded to it. The current version's handler
		/// hands what it does not do itself (pausing the service, logging backups) on to the 1.0.8.29 handler and those before it.
		/// </summary>
		public static readonly DBVersionInformation UpgradeInformation = new DBVersionInformation(NoStepsUpTo(new System.Version(1, 1, 5, 5)), 0, dsMB.Schema, v => new DBVersionHandler_1_0_8_29(v));
		private static UpgradeStep[][][][] NoStepsUpTo(System.Version v) {
			var steps = new UpgradeStep[v.Major + 1][][][];
			for (int major = 0; major <= v.Major; ++major) {
				steps[major] = new UpgradeStep[major < v.Major ? 0 : v.Minor + 1][][];
				for (int minor = 0; minor < steps[major].Length; ++minor) {
					steps[major][minor] = new UpgradeStep[minor < v.Minor ? 0 : v.Build + 1][];
					for (int build = 0; build < steps[major][minor].Length; ++build)
						steps[major][minor][build] = new UpgradeStep[build < v.Build ? 0 : v.Revision + 1];
				}
			}
			return steps;
		}
		private static Dalsavik.Libraries.DBILibrary.DBI_Database pOriginalSchema;
		/// <summary>
		/// The schema of an earlier version, loaded from its embedded Upgrade/Schema/Previous{version}.xafdb resource.
		/// </summary>
		private static Dalsavik.Libraries.DBILibrary.DBI_Database GetPreviousSchema([Dalsavik.Libraries.Translation.Invariant]string version) {
			var schema = new Dalsavik.Libraries.DBILibrary.DBI_Database();
			schema.LoadFromXml(Dalsavik.Libraries.Strings.IFormat("manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/Previous{0}.xafdb", version), new Dalsavik.Libraries.Xml.ManifestXmlResolver(System.Reflection.Assembly.GetExecutingAssembly()));
			return schema;
		}
		/// <summary>
		/// Original schema, loaded once from the embedded Dummies.xaf resource on first access and
		/// kept for all later calls.
		/// </summary>
		public static Dalsavik.Libraries.DBILibrary.DBI_Database OriginalSchema
		{
			get
			{
				// Only the first access loads; every later access returns the same instance.
				if (pOriginalSchema==null) {
					pOriginalSchema=new Dalsavik.Libraries.DBILibrary.DBI_Database();
					// The manifest resolver reads from the executing assembly, so the .xaf file
					// must be embedded in this assembly under exactly this resource name.
					pOriginalSchema.LoadFromXml("manifest://localhost/Dalsavik.TelvaLix.Database.Upgrade.Dummies.xaf", new Dalsavik.Libraries.Xml.ManifestXmlResolver(System.Reflection.Assembly.GetExecutingAssembly()));
				}
				return pOriginalSchema;
			}
		}
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_8_6Schema {
			get {
				return GetPreviousSchema("1_0_8_6");
			}
		}

		// For upgrade from 1_0_10_3
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_10_3LicenseSchema => dsLicense_1_0_10_3.Schema;

		/// <summary>
		/// Returns the same schema as Previous1_0_10_3LicenseSchema.
		/// </summary>
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_10_3OldLicenseSchema => dsLicense_1_0_10_3.Schema;
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_4_14To1_0_10_15PermissionSchema => dsPermission_1_0_4_14_To_1_0_10_15.Schema;

		/// <summary>
		/// Returns the same schema as Previous1_0_4_14To1_0_10_15PermissionSchema.
		/// </summary>
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_4_14_To1_0_10_15OldPermissionSchema => dsPermission_1_0_4_14_To_1_0_10_15.Schema;

		// From 1_0_26_22
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_26_22LicenseSchema => dsLicense_1_0_10_3.Schema;
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_26_22PermissionSchema => dsLicense_1_0_10_3.Schema;
		public static Dalsavik.Libraries.DBILibrary.DBI_Database Previous1_0_26_22TrafficSchema => dsLicense_1_0_10_3.Schema;
	}
}
