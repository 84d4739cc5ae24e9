/*
 * Bit flags for chart placement; InDetail and InGroups can combine (value 3), while DontShow is
 * zero.
 */
namespace Dalsavik.Libraries.RDLReports {
	[System.Flags]
	public enum ChartsShowWhere {
		DontShow = 0,
		InDetail = 1 << 0,
		InGroups = 1 << 1,
	}
}
