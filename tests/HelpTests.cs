using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>Help: each help topic the built code names has its page in Help/ beside the program, where HelpUsingFolderOfHtml looks.</summary>
	public class HelpTests
	{
		[UIFact]
		public void EveryNamedHelpTopicShipsInTheOutput()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "TelvaLix.slnx")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			var topics = Directory.GetDirectories(root, "0*").Where(part => Directory.GetFiles(part, "*.csproj").Any()).SelectMany(part => {
				string removed = File.ReadAllText(Directory.GetFiles(part, "*.csproj").Single());
				return Directory.GetFiles(Path.Combine(part, "src"), "*.cs", SearchOption.AllDirectories)
					.Where(f => !f.Contains("OlderVersions") && !removed.Contains("\"src/" + Path.GetFileName(f) + "\""))
					.SelectMany(f => Regex.Matches(File.ReadAllText(f), @"HelpTopicKey\s*\(""([^""]+)""\)").Cast<Match>().Select(m => m.Groups[1].Value));
			}).Distinct().ToList();
			Assert.Contains("TableOfContents", topics);
			Assert.DoesNotContain(topics, t => !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", t + ".htm")));
		}
	}
}
