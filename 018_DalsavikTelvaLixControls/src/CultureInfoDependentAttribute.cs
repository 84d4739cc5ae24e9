using System;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// Marks code whose result depends on the culture (translations, formats) in force when it runs.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class CultureInfoDependentAttribute : Attribute {
	}
}
