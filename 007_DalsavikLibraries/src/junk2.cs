/*
 * Asks the application instance for its help interface and shows one help topic.
 */
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries {
	public class junk2 {
		void f() {
			Dalsavik.Libraries.Application.Instance.GetInterface<Dalsavik.Libraries.Application.IHelp>().ShowTopic(GeneralKeyBuilder.I("Help Topic"));
		}
	}
}
