namespace Dalsavik.TelvaLix.Database.Service {
	/// <summary>
	/// The result codes the <code>ApplicationService</code> reports about a request.
	/// </summary>
	public enum ErrorToRequestor {
		/// <summary>
		/// Values come from declaration order, so reordering or inserting members renumbers them.
		/// </summary>
		None /* == 0 */,
		Unknown/* = 1 */,
		NotFound /*= 2 */,
		Multiple /* == 3 */,
		InUse /* == 4 */,
	}
}
