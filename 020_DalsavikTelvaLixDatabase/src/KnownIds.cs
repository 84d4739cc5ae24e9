using System;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Ids of the records every organization knows by id rather than by code: the work order states the program sets, and
	/// the placeholders the work order resource views show for a resource with no trade, employee or vendor (the unspecified
	/// trade is the id those views in the schema use).
	/// </summary>
	public static class KnownIds {
		public static readonly Guid WorkOrderStateDraftId = new Guid("D2A76E14-58C3-4F0B-9B1E-3C7A05F2E861");
		public static readonly Guid WorkOrderStateOpenId = new Guid("0B9E3F72-1A64-4D85-8C27-E6F41D09B5A3");
		public static readonly Guid WorkOrderStateClosedId = new Guid("6F14C8A3-E297-4B50-A1D6-52B8E0C73F19");
		public static readonly Guid WorkOrderStateVoidId = new Guid("A83D5B29-7C0E-4E61-95F4-1B2C68D7E04A");
		public static readonly Guid WorkOrderGroupNameProviderUnspecifiedInsideAgentId = new Guid("4E07B1D8-92A5-4C3F-B86E-D5190A2F7C64");
		public static readonly Guid WorkOrderGroupNameProviderUnspecifiedOutsideAgentId = new Guid("C5F2906A-3D18-4B7E-A4C9-80E6B13D52F7");
		public static readonly Guid WorkOrderGroupNameProviderUnspecifiedTradeId = new Guid("3C9A0F51-6E2D-4B7A-8E14-92D5B0C7A6E3");
	}
}
