/*
 * Declares two option enums whose zero member, Unspecified, marks unset values.
 */
using System.Xml;

namespace Dalsavik.Libraries.Xml {
	public enum BoolOption {
		Unspecified,
		True,
		False
	}
	public enum UIEnum {
		Unspecified,
		Ask,
		Show,
		Hide
	}
}
