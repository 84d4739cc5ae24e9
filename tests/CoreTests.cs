using System.Globalization;
using System.Reflection;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Translation;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// This assembly's KB, declared the way every part declares its own.
	/// </summary>
	class KB : Dalsavik.Libraries.Translation.KB
	{
		private static readonly KB Instance = new KB();
		static KB()
		{
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), Assembly.GetExecutingAssembly());
		}
		public static new SimpleKey K([Context(Level = 1)] string s)
		{
			return Instance.BuildKey(s);
		}
	}

	public class TranslationTests
	{
		static readonly CultureInfo French = CultureInfo.GetCultureInfo("fr-FR");

		[UIFact]
		public void KeyWithoutTranslationResourceShowsAsWritten()
		{
			SimpleKey k = KB.K("Open the {0} form");
			Assert.Equal("Dalsavik.Tests", k.StringContext);
			Assert.Equal("Open the {0} form", k.Translate(French));
			Assert.Equal("Open the Unit form", Dalsavik.Libraries.Strings.Format(French, k, "Unit"));
			Assert.Equal("Open the Unit form", Dalsavik.Libraries.Strings.Format(French, new ComposedKey(k, GeneralKeyBuilder.T("Unit")), "ignored"));
		}

		[UIFact]
		public void FormatControlMayHoldColons()
		{
			Assert.Equal("Due at 14:30", Dalsavik.Libraries.Strings.Format(French, KB.K("Due at {0:HH:mm}"), new System.DateTime(2024, 3, 15, 14, 30, 0)));
		}

		[UIFact]
		public void RegisteredTranslationIsUsedOnlyForItsKeyAndCulture()
		{
			var translator = new SimpleTranslator();
			translator.Add(KB.K("Close"), CultureInfo.GetCultureInfo("fr"), "Fermer");
			Dalsavik.Libraries.Translation.KB.RegisteredTranslators.Register(translator);
			Assert.Equal("Fermer", KB.K("Close").Translate(French));
			Assert.Equal("Fermer", KB.K("Close").Translate(CultureInfo.GetCultureInfo("fr-CA")));
			Assert.Equal("Close", KB.K("Close").Translate(CultureInfo.GetCultureInfo("de-DE")));
			Assert.Equal("Cancel", KB.K("Cancel").Translate(French));
		}

		[UIFact]
		public void StoredKeyReadsBackEqual()
		{
			SimpleKey k = KB.K("Work Order");
			SimpleKey back = SimpleKey.Parse(SimpleKey.UnParse(k));
			Assert.True(k == back);
			Assert.Equal("Dalsavik.Tests", back.StringContext);
		}
	}

	public class LicensingTests
	{
		static readonly LicenseDefinition Requests = new LicenseDefinition(1, "Requests", GeneralKeyBuilder.T("The Requests license"), GeneralKeyBuilder.T("requestors"));
		static readonly LicenseDefinition Inventory = new LicenseDefinition(2, "Inventory", GeneralKeyBuilder.T("The Inventory license"), GeneralKeyBuilder.T("items"));

		static License Subscription(int application, int days)
		{
			return new License(application, System.DateTime.Today.AddDays(days), License.ExpiryModels.Subscription, 0, License.LicenseModels.Standard, 7);
		}

		static bool[] Enabled(params License[] licenses)
		{
			var enabled = new bool[2];
			var messages = new System.Text.StringBuilder();
			LicenseManager.CheckLicensesAndEnableFeatures(new LicenseRequirement[0][],
				new ILicenseEnabledFeature[] {
					new LicenseEnabledFeature(Requests, () => enabled[0] = true),
					new LicenseEnabledFeature(Inventory, () => enabled[1] = true) },
				null, licenses, 7, 30, messages);
			return enabled;
		}

		[UIFact]
		public void FeaturesAreEnabledOnlyByValidLicenses()
		{
			Assert.Equal(new[] { true, false }, Enabled(Subscription(1, 100)));
			Assert.Equal(new[] { false, true }, Enabled(Subscription(1, -1), Subscription(2, 0)));
			Assert.Throws<NoLicenseException>(() => LicenseManager.CheckLicensesAndEnableFeatures(
				new[] { new[] { new LicenseRequirement(Inventory) } }, new ILicenseEnabledFeature[0], null, new[] { Subscription(1, 100) }, null, 30, new System.Text.StringBuilder()));
		}
	}

	public class CoreUtilityTests
	{
		[UIFact]
		public void DisplayNameWithCommentBeforeBareAddressIsSplitOff()
		{
			System.Net.Mail.MailAddress a = Dalsavik.Libraries.Mail.MailAddress(@"John\ (the ""Q"" one) Smith jsmith@example.com");
			Assert.Equal("jsmith@example.com", a.Address);
		}

		[UIFact]
		public void NamedPipeConnectionNamesItsServer()
		{
			var c = new Dalsavik.Libraries.SQLConnectionInfo(@"np:\\10.1.2.3\pipe\sql\query");
			Assert.Equal("10.1.2.3", c.Server);
			Assert.Equal(@"np:\\10.1.2.3\pipe\sql\query", c.Connection);
		}
	}
}
