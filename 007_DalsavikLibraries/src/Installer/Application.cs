using System;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.Installer {
	/// <summary>
	/// Do little to no work, we can't actually do any work in the Installer thread, but we
	/// need to do enough work to avoid blowing up and seem like we have an Application object in place.
	/// </summary>
	public class Application
		: Dalsavik.Libraries.Application {
		static Application() {
			// Running the constructor once in the static constructor creates an Application
			// instance as soon as this type is first touched.
			new Application();
		}

		public override RunApplicationDelegate GetRunApplicationDelegate {
			get {throw new NotSupportedException();}
		}
		/// <summary>
		/// Messages go to the console because no user interface is available in this context.
		/// </summary>
		protected override void DisplayMessage(string m) {
			System.Console.WriteLine(m);
		}
		protected override void CreateUIFactory() {
		}
		public override Ask.Result AskQuestion(string m, string heading, Ask.Questions options) {
			throw new NotSupportedException();
		}
	}
}
