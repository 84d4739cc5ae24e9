/*
 * Builds three read-only picker Tbls, for culture info, user principals and group principals, and
 * publishes each wrapped in a DelayedCreateTbl through a static readonly field. Each private
 * builder follows the same order: pick the schema table and identification, assemble the
 * attributes (a permission tied to a named table schema, a constant feature group, the BTbl list
 * columns and a custom session whose provider opens a dedicated connection), then the layout
 * column nodes and an empty action list, and finally call the five-argument Tbl constructor. The
 * static constructor runs all three builders once, when the type is first initialized.
 */
using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// A class to contain the most common picker tbls for specific application tables in the application schema.
	/// For applications that want to implement their own form of a PickerTbl (e.g. Asset Mgmt tagging the Asset(s) to pick from with a specific tbl identification
	///     or download capabilities, etc.) they can do such things on top of these tbls.
	/// </summary>
	public class CommonTblPickers {
        /// <summary>
        /// Callers read these fields rather than the private builders, so each picker is described
        /// by one shared instance.
        /// </summary>
        public static readonly DelayedCreateTbl CultureInfoPickerTblCreator;
		public static readonly DelayedCreateTbl UserPrincipalPickerTblCreator;
		public static readonly DelayedCreateTbl GroupPrincipalPickerTblCreator;
		/// <summary>
		/// The builders are called here, not deferred: each Tbl is constructed during type
		/// initialization and then handed to its DelayedCreateTbl. A failure in any builder
		/// therefore surfaces as a type initialization failure of CommonTblPickers.
		/// </summary>
		static CommonTblPickers() {
            CultureInfoPickerTblCreator = new DelayedCreateTbl(CultureInfoPickerTbl());
            UserPrincipalPickerTblCreator = new DelayedCreateTbl(UserPrincipalPickerTbl());
			GroupPrincipalPickerTblCreator = new DelayedCreateTbl(GroupPrincipalPickerTbl());
		}

        /// <summary>
        /// Returns a tbl (of Automatic type) suitable for picking from CultureInfo. 
        /// </summary>
        /// <returns></returns>
        private static Tbl CultureInfoPickerTbl() {
            var Schema = DBAccess.dsCultureInfo.Schema.T.CultureInfo;
            var Identification = Tbl.TblIdentification.CultureInformation;
            // The BTbl list columns (DisplayName, Name) decide what the picker list shows, while
            // the layout nodes below describe the record's fields.
            var Attrs = new Tbl.IAttr[] {
                new UseNamedTableSchemaPermissionTbl("CultureInfo"),
                new ConstantFeatureGroup(true),
                new BTbl(
                    BTbl.ListColumn(DBAccess.dsCultureInfo.Path.T.CultureInfo.F.DisplayName),
                    BTbl.ListColumn(DBAccess.dsCultureInfo.Path.T.CultureInfo.F.Name)
                ),

                new CustomSessionTbl(new SessionConnectionProvider((existingDatabaseAccess, newSchema) => {
                    // Both lambda arguments are ignored; whenever the provider runs it returns a
                    // new CultureInfoSession connection instead of reusing the existing database
                    // access.
                    return new DBAccess.CultureInfoSession.Connection();
                })),
            };
            TblLayoutNode[] LayoutNodeArgs = new TblLayoutNode[]{
                TblColumnNode.New(DBAccess.dsCultureInfo.Path.T.CultureInfo.F.DisplayName, DCol.Normal),
                TblColumnNode.New(DBAccess.dsCultureInfo.Path.T.CultureInfo.F.Name, DCol.Normal),
            };
            var LayoutNodes = new TblLayoutNodeArray(LayoutNodeArgs);
            // An empty action array gives the picker no actions; it is only for choosing a record.
            var ActionNodes = new TblActionNode[0];
            return new Tbl(Schema, Identification, Attrs, LayoutNodes, ActionNodes);
        }

		/// <summary>
		/// Returns a tbl (of Automatic type) suitable for picking from UserPrincipal. 
		/// </summary>
		/// <returns></returns>
		private static Tbl UserPrincipalPickerTbl() {
			var Schema = DBAccess.dsUserPrincipal.Schema.T.UserPrincipal;
			var Identification = Tbl.TblIdentification.UserPrincipalInformation;
			// The list shows 3 columns (Name, DisplayName, EmailAddress) out of the 16 layout
			// columns defined below.
			var Attrs = new Tbl.IAttr[] {
				new UseNamedTableSchemaPermissionTbl("UserPrincipal"),
				new ConstantFeatureGroup(true),
				new BTbl(
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Name),
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.DisplayName),
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.EmailAddress)
				),

				new CustomSessionTbl(new SessionConnectionProvider((existingDatabaseAccess, newSchema) => {
					// As with culture info, the provider ignores its arguments and opens a
					// UserPrincipalSession connection of its own.
					return new DBAccess.UserPrincipalSession.Connection();
				})),
			};
			// All 16 fields are added with DCol.Normal; adding a field here changes the record
			// layout but not the list unless it is also given to BTbl above.
			TblLayoutNode[] LayoutNodeArgs = new TblLayoutNode[]{
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Name, DCol.Normal),
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.DisplayName, DCol.Normal),
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.EmailAddress,DCol.Normal),
            TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.BusPhone, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.MobilePhone, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.HomePhone, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.PagerPhone, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.FaxPhone, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.WebURL, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.StreetAddress, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.City, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Territory, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.PostalCode, DCol.Normal),
			    TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Country, DCol.Normal),
				TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Guid, DCol.Normal),
				TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.LDAPPath, DCol.Normal),
            };
			var LayoutNodes = new TblLayoutNodeArray(LayoutNodeArgs);
			var ActionNodes = new TblActionNode[0];
			return new Tbl(Schema, Identification, Attrs, LayoutNodes, ActionNodes);
		}

		/// <summary>
		/// Returns a tbl (of Automatic type) suitable for picking from GroupPrincipal. 
		/// </summary>
		/// <returns></returns>
		private static Tbl GroupPrincipalPickerTbl() {
			// Reuses the UserPrincipal schema, permission name and list columns; the
			// identification and the session connection are what set this picker apart from the
			// user picker.
			var Schema = DBAccess.dsUserPrincipal.Schema.T.UserPrincipal;
			var Identification = Tbl.TblIdentification.GroupPrincipalInformation;
			var Attrs = new Tbl.IAttr[] {
				new UseNamedTableSchemaPermissionTbl("UserPrincipal"),
				new ConstantFeatureGroup(true),
				new BTbl(
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Name),
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.DisplayName),
					BTbl.ListColumn(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.EmailAddress)
				),

				new CustomSessionTbl(new SessionConnectionProvider((existingDatabaseAccess, newSchema) => {
					// The connection comes from GroupPrincipalSession, so the rows are read
					// through that session while being described by the UserPrincipal schema
					// paths.
					return new DBAccess.GroupPrincipalSession.Connection();
				})),
			};
			// Only 4 layout columns here; EmailAddress appears in the list columns but has no
			// layout node.
			TblLayoutNode[] LayoutNodeArgs = new TblLayoutNode[]{
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Name, DCol.Normal),
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.DisplayName, DCol.Normal),
                TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Guid, DCol.Normal),
				TblColumnNode.New(DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.LDAPPath, DCol.Normal),
            };
			var LayoutNodes = new TblLayoutNodeArray(LayoutNodeArgs);
			var ActionNodes = new TblActionNode[0];
			return new Tbl(Schema, Identification, Attrs, LayoutNodes, ActionNodes);
		}
	}
}
