using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The variables of a 1.0.8.2 database the version handlers from 1.0.6.31 on read and write: its versions and the
	/// machine and name of its service.
	/// </summary>
	[Invariant]
	public class dsUpgrade_1_0_8_2 : XAFDataSet {
		public static readonly SchemaClass Schema = SchemaClass.Instance;
		public dsUpgrade_1_0_8_2(IServer server) : base(Schema, server) {
			InitClass();
		}
		VAccessor _V;
		public VAccessor V => _V ?? (_V = new VAccessor(this));
		public class VAccessor {
			public readonly RequiredDataVariable<string> DBServerVersion;
			public VAccessor(dsUpgrade_1_0_8_2 ds) {
				DBServerVersion = (RequiredDataVariable<string>)ds.AddDataVariable(Schema.V.DBServerVersion);
			}
		}
		protected override void InitClass() {
			DataSetName = "dsUpgrade_1_0_8_2";
			EnforceConstraints = false;
			base.InitClass();
		}
		[Invariant]
		public class SchemaClass : DBI_Database {
			/// <summary>
			/// The data set has no tables, only variables.
			/// </summary>
			public struct TAccessor {
			}
			public readonly TAccessor T;
			public readonly VAccessor V;
			private SchemaClass() {
				CompleteDBI(System.Reflection.Assembly.GetExecutingAssembly(), @"manifest://localhost/Dalsavik/TelvaLix/Database/Upgrade/Schema/dsUpgrade_1_0_8_2.xafdb", typeof(dsUpgrade_1_0_8_2));
				V = new VAccessor(this);
			}
			public static readonly SchemaClass Instance = new SchemaClass();
			public class VAccessor {
				public readonly DBI_Variable DBServerVersion, ATRServiceMachineName, ATRServiceName;
				public VAccessor(SchemaClass schema) {
					DBServerVersion = schema.Variables["DBServerVersion"];
					ATRServiceMachineName = schema.Variables["ATRServiceMachineName"];
					ATRServiceName = schema.Variables["ATRServiceName"];
				}
			}
		}
	}
}
