using System.Reflection;

// The program's product version (VersionInfo.ProductVersion), checked against the organization database: the release whose
// database version (MBUpgrader's latest) this code builds.
[assembly: AssemblyInformationalVersion("1.1.5.5")]
