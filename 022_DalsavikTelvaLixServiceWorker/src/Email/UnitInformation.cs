/*
 * Read-only pair of a unit code and its deleted flag.
 */
namespace Dalsavik.TelvaLix.ServiceWorker.Email
{
	public class UnitInformation
	{
		public readonly string Unit;
		public readonly bool IsDeleted;

		public UnitInformation(bool deleted, string code)
		{
			Unit = code;
			IsDeleted = deleted;
		}
	}
}
