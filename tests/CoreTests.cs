using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Dalsavik.Libraries.CommandLineParsing;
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

		[Fact]
		public void KeyWithoutTranslationResourceShowsAsWritten()
		{
			SimpleKey k = KB.K("Open the {0} form");
			Assert.Equal("Dalsavik.Tests", k.StringContext);
			Assert.Equal("Open the {0} form", k.Translate(French));
			Assert.Equal("Open the Unit form", Dalsavik.Libraries.Strings.Format(French, k, "Unit"));
			Assert.Equal("Open the Unit form", Dalsavik.Libraries.Strings.Format(French, new ComposedKey(k, GeneralKeyBuilder.T("Unit")), "ignored"));
		}

		[Fact]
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

		[Fact]
		public void StoredKeyReadsBackEqual()
		{
			SimpleKey k = KB.K("Work Order");
			SimpleKey back = SimpleKey.Parse(SimpleKey.UnParse(k));
			Assert.True(k == back);
			Assert.Equal("Dalsavik.Tests", back.StringContext);
		}
	}

	public class CommandLineTests
	{
		/// <summary>
		/// A verb's options, defined as the tools define theirs.
		/// </summary>
		class BreakInDefinition : Optable
		{
			public readonly StringValueOption ContactCode;
			public readonly BooleanOption ForceCreate;
			public BreakInDefinition()
			{
				Add(ContactCode = new StringValueOption("ContactCode", "The Code value to use", false));
				Add(ForceCreate = new BooleanOption("ForceCreate", "Always create a user record", false));
			}
		}

		static Optable Tool(out BreakInDefinition breakIn)
		{
			var tool = new Optable();
			tool.DefineVerbs(true,
				new KeyValuePair<string, Optable>("BreakIn", breakIn = new BreakInDefinition()),
				new KeyValuePair<string, Optable>("ClearEventLog", null));
			return tool;
		}

		[Fact]
		public void VerbAndItsOptionsAreParsed()
		{
			var tool = Tool(out var breakIn);
			tool.Parse("BreakIn", "/ContactCode:jsmith", "+ForceCreate");
			Assert.Equal(0, tool.VerbValue);
			Assert.Equal("jsmith", breakIn.ContactCode.Value);
			Assert.True(breakIn.ForceCreate.Value);
		}

		[Fact]
		public void BadArgumentsAreReported()
		{
			var e = Assert.Throws<Exception>(() => Tool(out _).Parse("BreakIn", "/Bogus:1"));
			Assert.Equal("Unknown option: '/Bogus:1'", e.Message);
			e = Assert.Throws<Exception>(() => Tool(out _).Parse("ClearEventLog", "/ContactCode:jsmith"));
			Assert.Equal("'/ContactCode:jsmith' not allowed with 'ClearEventLog' verb", e.Message);
			e = Assert.Throws<Exception>(() => Tool(out _).Parse("Frobnicate"));
			Assert.Equal("'Frobnicate' is not a recognized verb", e.Message);
		}
	}
}
