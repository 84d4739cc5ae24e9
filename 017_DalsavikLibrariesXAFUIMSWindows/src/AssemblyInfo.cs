using System.Runtime.CompilerServices;

// The presentation layer and the application use this assembly's controls directly.
[assembly: InternalsVisibleTo("Dalsavik.Libraries.Presentation.MSWindows")]
[assembly: InternalsVisibleTo("Dalsavik.TelvaLix.Controls")]
[assembly: InternalsVisibleTo("Dalsavik.TelvaLix.TelvaLix")]
[assembly: InternalsVisibleTo("Dalsavik.Tests")]
