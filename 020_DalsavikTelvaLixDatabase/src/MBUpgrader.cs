using System.Reflection;
using System.Xml;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database
{
	public partial class MBUpgrader {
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
