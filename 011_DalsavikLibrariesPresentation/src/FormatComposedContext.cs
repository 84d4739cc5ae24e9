using System;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// A composed context whose first key part is a format phrase and the others its arguments ("Edit {0}" + "Unit" gives
	/// "Edit Unit"). ResultAssemblyParameterIndex names the part whose assembly holds the composed key's translation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class FormatComposedContext : ComposedContext {
		public FormatComposedContext(string suffix) : base(suffix) {
		}
		public int ResultAssemblyParameterIndex { get; set; }
		public override string ComposeKeyText(params string[] keyParts) {
			if (keyParts.Length == 1)
				return keyParts[0];
			object[] args = new object[keyParts.Length - 1];
			Array.Copy(keyParts, 1, args, 0, args.Length);
			return string.Format(keyParts[0], args);
		}
	}
}
