using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database
{
	/// <summary>
	/// Keeps exactly one organization, tracked by the SoloOrganization variable. The base class's
	/// row methods are hidden with new, not overridden, so calls made through a base-typed
	/// reference bypass this tracking.
	/// </summary>
	public class TelvaLixSoloNamedOrganizationStorage : TelvaLixNamedOrganizationStorage
	{
		public TelvaLixSoloNamedOrganizationStorage() : base(new SavedOrganizationSession.Connection()) {
		}
		/// <summary>
		/// Returns the NamedOrganization associated with the given Id
		/// </summary>
		public new NamedOrganization Load([Invariant] Guid? id) {
			// 'id' is effectively ignored - we always use the "solo" organization, since that's all there is.
			using (var xInfo = new dsSavedOrganizations(Session)) {
				// The id argument is ignored; the stored solo id decides which row loads.
				xInfo.DB.ViewAdditionalVariables(xInfo, dsSavedOrganizations.Schema.V.SoloOrganization);
				return xInfo.V.SoloOrganization.IsNull ? null : base.Load(xInfo.V.SoloOrganization.Value);
			}
		}
		/// <summary>
		/// Store all the data associated with the connection in the application database.
		/// Return value is the NamedOrganization that was saved:
		/// If the parameter was a NamedOrganization for which Id==null, the return value is a NamedOrganization with Id set to the database identifier for the NamedOrganization.
		/// <param name="o">NamedOrganization.</param>
		/// </summary>
		new public NamedOrganization Save(NamedOrganization o) {
			// After the base Save, the result's Id is always set, so .Value cannot fail here.
			var result=base.Save(o);
			using (var xInfo = new dsSavedOrganizations(Session)) {
				xInfo.DB.EditVariable(xInfo, dsSavedOrganizations.Schema.V.SoloOrganization);
				// Overwrites any earlier solo id, so the most recently saved organization becomes
				// the single one.
				xInfo.V.SoloOrganization.Value=result.Id.Value;
				xInfo.DB.Update(xInfo, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
			}
			return result;
		}

		/// <summary>
		/// Deletes the preferences associated with the NamedOrganization.
		/// Will also reset the "preferred Id" if it is the one being deleted.
		/// </summary>
		new public void Delete(NamedOrganization o) {
			// The row is removed first; the solo variable is then cleared so Load returns null
			// rather than looking up a deleted id.
			base.Delete(o);
			using (var xInfo = new dsSavedOrganizations(Session)) {
				xInfo.DB.EditVariable(xInfo, dsSavedOrganizations.Schema.V.SoloOrganization);
				xInfo.V.SoloOrganization.SetNull();
				xInfo.DB.Update(xInfo, Dalsavik.Libraries.DBILibrary.Server.UpdateOptions.Normal);
			}
		}
	}
}
