using System;
using System.Collections.Generic;
using static Dalsavik.TelvaLix.Database.MB3Client;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database
{
	public class NamedOrganization
	{
		public readonly IMBConnectionParameters MBConnectionParameters;
		public readonly MBConnectionDefinition ConnectionDefinition;
		public readonly Guid? Id;
		public readonly string DisplayName;
		public NamedOrganization(string displayName,IMBConnectionParameters connectionDefinition)
			: this(null,displayName, connectionDefinition)
		{
		}
		internal NamedOrganization(Guid? id, string displayName, IMBConnectionParameters connectionInfo)
		{
			Id=id;
			DisplayName=displayName;
			MBConnectionParameters=connectionInfo;
			// Null when the connection is not an MBConnectionDefinition, so only such connections
			// can be passed to Save.
			ConnectionDefinition=connectionInfo.Connection as MBConnectionDefinition;
		}
		public override string ToString()
		{
			return DisplayName;
		}
	}
	/// <summary>
	/// Reads and writes saved organization rows and the preferred-organization variable through one
	/// session held for the object's lifetime.
	/// </summary>
	public class TelvaLixNamedOrganizationStorage
	{
		public TelvaLixNamedOrganizationStorage(Dalsavik.Libraries.DBILibrary.IConnectionInformation connection)
		{
			Session=new XAFClient(new DBAccess.DBClient.Connection(connection,dsSavedOrganizations.Schema));
		}
		protected XAFClient Session;
		/// <summary>
		/// Returns the NamedOrganization (or null) associated with the given Id
		/// </summary>
		public NamedOrganization Load([Invariant] Guid? id)
		{
			// A null id means the organization was never saved, so there is no row to look up.
			if (id==null)
				return null;
			using (var xInfo = new dsSavedOrganizations(Session)) {
				xInfo.DB.ViewAdditionalRows(xInfo, dsSavedOrganizations.Schema.T.Organizations,
					(new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.Id).Eq(SqlExpression.Constant(id))),
					[
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.OrganizationName),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.CompactBrowsers),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.DataBaseName),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.DataBaseServer),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.CredentialsUsername),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.CredentialsPassword),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.CredentialsAuthenticationMethod),
						new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.PreferredApplicationMode)
					],
					null
				);

				// Zero rows (unknown id) and more than one row both give null rather than an
				// exception.
				if (xInfo.T.Organizations.Rows.Count!=1) {
					return null;
				}
				dsSavedOrganizations.OrganizationsRow xInfoRow=(dsSavedOrganizations.OrganizationsRow)xInfo.T.Organizations.Rows[0];
				MBConnectionDefinition mbConnectionDefinition = new MBConnectionDefinition(xInfoRow);
				var o = new NamedOrganization(id, xInfoRow.F.OrganizationName, mbConnectionDefinition);
				return o;
			}
		}
		/// <summary>
		/// Store all the data associated with the connection in the application database.
		/// Return value is the NamedOrganization that was saved:
		/// If the parameter was a NamedOrganization for which Id==null, the return value is a NamedOrganization with Id set to the database identifier for the NamedOrganization.
		/// <param name="o">(Possibly modified) NamedOrganization</param>
		/// </summary>
		public NamedOrganization Save(NamedOrganization o)
		{
			using (var xInfo = new dsSavedOrganizations(Session)) {
				dsSavedOrganizations.OrganizationsRow xInfoRow=null;
				// A null Id, or an Id whose row no longer exists, falls through to adding a new
				// row.
				if (o.Id!=null)
					xInfoRow= (dsSavedOrganizations.OrganizationsRow)xInfo.DB.EditSingleRow(xInfo,dsSavedOrganizations.Schema.T.Organizations, new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.Id).Eq(SqlExpression.Constant(o.Id)));
				// Connection and credential fields are written only on a new row. For an existing
				// row only OrganizationName is rewritten, so changing connection details takes
				// Replace.
				if (xInfoRow==null) {
					xInfo.EnsureDataTableExists(dsSavedOrganizations.Schema.T.Organizations);
					xInfoRow = xInfo.T.Organizations.AddNewOrganizationsRow();
					xInfoRow.F.DataBaseName=o.ConnectionDefinition.DBName;
					xInfoRow.F.DataBaseServer=o.ConnectionDefinition.DBServer;
					xInfoRow.F.CompactBrowsers=o.ConnectionDefinition.CompactBrowsers;
					xInfoRow.F.PreferredApplicationMode = (sbyte)o.ConnectionDefinition.ApplicationMode;
					xInfoRow.F.CredentialsAuthenticationMethod = (sbyte)o.ConnectionDefinition.DBCredentials.Type;
					xInfoRow.F.CredentialsUsername = o.ConnectionDefinition.DBCredentials.Username;
					// The password is stored encrypted, never as given.
					xInfoRow.F.CredentialsPassword = OptionSupport.EncryptCredentialsPassword(o.ConnectionDefinition.DBCredentials.Password);
				}
				xInfoRow.F.OrganizationName=o.DisplayName;
				// The Id is read from the row after Update, so the returned organization carries
				// the identifier of the stored row.
				xInfo.DB.Update(xInfo, UpdateOptions.Normal);
				return new NamedOrganization(xInfoRow.F.Id, o.DisplayName, o.ConnectionDefinition);
			}
		}
		/// <summary>
		/// Replaces the saved organizations specified and returns the new saved organization object
		/// </summary>
		public NamedOrganization Replace(NamedOrganization old, NamedOrganization replacement)
		{
			// This must be checked before Delete, because Delete clears the preferred id when it
			// matches. Checking afterwards would always see it unset.
			var isPreferredOrganizationId = IsPreferredOrganizationId(old);
			Delete(old);
			// Save returns a new instance with its own Id, so the result replaces the caller's
			// reference.
			replacement = Save(replacement);
			if (isPreferredOrganizationId)
				PreferredOrganizationId = replacement.Id;
			return replacement;
		}
		/// <summary>
		/// Returns a list of saved organization names. The names are the values of the OrganizationName field for each row in
		/// Organizations. The ids are the values of the PK column Id for each row in Organizations.
		/// </summary>
		public List<NamedOrganization> GetOrganizationNames(string filterByOrganizationName=null)
		{

			// Each row is reloaded by Id through the non-virtual base Load, even when this is the
			// solo subclass.
			NamedOrganization namedOrganization = null;
			List<NamedOrganization> namedOrganizations = [];
			using (var xInfo = new dsSavedOrganizations(Session)) {
				try {
					xInfo.DB.ViewAdditionalRows(xInfo, dsSavedOrganizations.Schema.T.Organizations);
					foreach (dsSavedOrganizations.OrganizationsRow xInfoRow in xInfo.T.Organizations.Rows) {
						namedOrganization = Load(xInfoRow.F.Id);
						// The name match ignores case and culture. A null filter returns every
						// row.
						if (filterByOrganizationName==null || string.Equals(filterByOrganizationName, namedOrganization.DisplayName, StringComparison.InvariantCultureIgnoreCase))
							namedOrganizations.Add(namedOrganization);
					}
				}
				catch {
					// If the saved organizations can't be read it is still ok - we just don't return them.
				}
			}
			return namedOrganizations;
		}
		/// <summary>
		/// Deletes the preferences associated with the NamedOrganization.
		/// Will also reset the "preferred Id" if it is the one being deleted.
		/// </summary>
		public void Delete(NamedOrganization o)
		{
			// This is cleared first, so the preference never points at a deleted row. Note it is
			// also cleared when o.Id is null and no preference is set.
			if (IsPreferredOrganizationId(o))
				PreferredOrganizationId = null;
			using (var xInfo = new dsSavedOrganizations(Session)) {
				// Assumes the row exists; a cast of a missing row would make Delete fail.
				var xInfoRow = (dsSavedOrganizations.OrganizationsRow)xInfo.DB.EditSingleRow(xInfo, dsSavedOrganizations.Schema.T.Organizations, new SqlExpression(dsSavedOrganizations.Path.T.Organizations.F.Id).Eq(SqlExpression.Constant(o.Id)));
				xInfoRow.Delete();
				xInfo.DB.Update(xInfo, UpdateOptions.Normal);
			}
		}
		/// <summary>
		/// Returns true if this was the most recently saved preferred organization, or if 'Preferred Id' variable is
		/// not set and the namedOrganization Id is currently null. (If a value occurs in 'Preferred Id' and the namedOrganization
		/// Id is null, or a value does not occur in 'Preferred Id' and the namedOrganization Id is not null, returns false).
		/// </summary>
		public bool IsPreferredOrganizationId(NamedOrganization o)
		{
			var preferredOrganizationId=this.PreferredOrganizationId;
			// With no preference set, only an unsaved organization (null Id) counts as preferred.
			if (preferredOrganizationId==null) {
				return o.Id==null;
			}
			// Nullable Equals: a null o.Id never equals a set preference.
			return o.Id.Equals(preferredOrganizationId);
		}
		/// <summary>
		/// Gets and stores the "preferred organization Id". This is the NamedOrganization (stored in the repository) that should be used if no connection-defining arguments are given on the command line.
		/// </summary>
		public Guid? PreferredOrganizationId {
			get {
				using (var xInfo = new dsSavedOrganizations(Session)) {
					try {
						xInfo.DB.ViewAdditionalVariables(xInfo, dsSavedOrganizations.Schema.V.PreferredOrganization);
						// An unreadable or unset variable both read as no preference.
						return xInfo.V.PreferredOrganization.IsNull ? null : (Guid?)xInfo.V.PreferredOrganization.Value;
					}
					catch {
						return null;
					}
				}
			}
			set {
				try {
					using (var xInfo = new dsSavedOrganizations(Session)) {
						xInfo.DB.EditVariable(xInfo, dsSavedOrganizations.Schema.V.PreferredOrganization);
						if (value==null)
							xInfo.V.PreferredOrganization.SetNull();
						else
							xInfo.V.PreferredOrganization.Value=value.Value;
						xInfo.DB.Update(xInfo, UpdateOptions.Normal);
					}
				}
				catch {
					// If we fail to set the preference it isn't an error - it is just saved data that's missing
				}
			}
		}
	}
}
