using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// A composite view describes the view of some portion of the database associated with a particular configuration
	/// of paths to type and structure of one of the editing spaces in some Presentation.TblRegistry. The Tbl that describes the path to the target records is associated
	/// with a particular table. The target records are those that are pointed to by one of the columns of the table.
	/// To accomplish this we need to:
	///		1) Have a way of displaying tables in the correct Tbl using the limited set of options currently associated with a Tbl
	///		2) Have a way of locating the other information that governs and controls using a core table as the primary view of
	///			the system that allows selections.
	///	3) Selections are made (by clicking or double-clicking) using RecordListSelections(TblManager, IWhereClause, int[]) or a variant 
	///		on a Tbl view that is available.
	///	
	///	4) Navigation is handled by means of CompositeView objects that 'know' how to relate a row in one
	///		table to another row from another table, as specified by its only construction parameter which specifies
	///	that path from the editted record to a table with a foreign key to the edit record's	key.
	/// 
	/// Sometimes it is easier to describe the data in terms of the app's user view than simply in terms of tables - in this case
	/// the concept of a Tbl can be used to cover the situation.  Examples are UserTelephone and UserTelephoneExtension,
	/// StandardDepartment and CalEvent.
	///
	/// The composite view mechanism is designed primarily to allow graphical user interface elements to be shared among
	/// disparate presentations (i.e: The different GUI structures which run on the same DB can share Tbl descriptions to
	/// allow us to add new columns into the system and view them in an appropriate location from any of the presentations.  
	/// Current examples of this are the telephone/department extension scheme (see above).
	///
	/// The creation of a Tbl in the traditional manner (via ordinary constructor) can eradicate the benefit of being able to create
	/// new presentations as needed.
	///
	/// </summary>
	[DebuggerDisplay("{Identification}")]
	public partial class CompositeView : CtorArgCollection {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}

		/// <summary>
		/// Created lazily by ImpossibleView and shared by all callers.
		/// </summary>
		private static CompositeView pImpossibleView;
		private DelayedCreateTbl pEditTblCreator;
		private ETbl pEditETbl;

		// The path from the Edit record to the parent record (as an instance of DBI_Path) or null iff none exists.
		// If specified, the path can either be
		//		i) a column in the parent record containing a foreign key value
		//		 or
		//		ii) a column in the parent record containing a foreign key value, and a value for the internalId of the parent table.
		//	In the first case, the selected record might have more than one path to it from the selected node, and the created row must have the appropriate
		//	one specified. In the second case (the default) there can only ever be one selection row that matches the specified selected node.
		private DBI_PathToRow pLinkToParentRow;
		// If Identification is overridden, these members are calculated and cached when required. NOTE: these cached values are maintained because 
		// each time an editor or embedded use of this tbl references a Tbl.TblState that contains a CompositeView, this object is retrieved separately.
		// For this reason the Cached values can't simply be built lazily in the Tbl or TblState and have to be maintained in the CompositeView for the
		// proper door creation.
		private ImageWithTip pDeletedImage;
		// A group of flags indicating whether an control for a field should be depressed by virtue of being a member of the current editable record
		// defined by this paricular CompositeView.
		protected bool[] pBasisAccessMask;
		/// <summary>
		/// Built from the access arguments on first read of AccessMask, then cached.
		/// </summary>
		private bool[] pAccessMask;
		private BTbl pBTbl;

		public static IETblOrCompositeViewCtorArg EditorAccess(bool accessible, params EdtMode[] editModes) {
			return new ETbl.EditorAccessArg(accessible, editModes);
		}

		public static IETblOrCompositeViewCtorArg EditorDefaultAccess(bool accessible) {
			return new ETbl.EditorDefaultAccessArg(accessible);
		}

		public static ICtorArg ForceNotPrimary() {
			// A constant false filter makes FilterIsConstantFalse true for this view.
			return BTbl.ExpressionFilter(SqlExpression.Constant(false));
		}

		public CompositeView(DBI_Path linkToEditRecord, params ICtorArg[] others) : this(TblRegistry.FindDelayedEditTbl(linkToEditRecord.ReferencedColumn.ConstrainedBy.Table), linkToEditRecord, others) {
		}
		/// <summary>
		/// When the link is a direct reference to the edit table's own InternalId, the row path is
		/// just that table. Otherwise the path is extended through the linkage to the edit table's
		/// InternalId column.
		/// </summary>
		public CompositeView(DelayedCreateTbl editTbl, DBI_Path linkToEditRecord, params ICtorArg[] others) : this(editTbl, (linkToEditRecord.IsSimple && linkToEditRecord.ReferencedColumn == linkToEditRecord.ReferencedTable.InternalIdColumn && linkToEditRecord.ReferencedTable == editTbl.Tbl.Schema) ? new DBI_PathToRow(editTbl.Tbl.Schema) : linkToEditRecord.PathThroughLinkage(editTbl.Tbl.Schema.InternalIdColumn), others) {
		}
		public CompositeView(DBI_PathToRow linkToEditRecordRow, params ICtorArg[] others) : this(TblRegistry.FindDelayedEditTbl(linkToEditRecordRow.ReferencedTable), linkToEditRecordRow, others) {
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="editTbl">If given, must match the linkToEditRecordRow's ReferencedTable.</param>
		/// <param name="linkToEditRecordRow"></param>
		/// <param name="others"></param>
		public CompositeView(DelayedCreateTbl editTbl, DBI_PathToRow linkToEditRecordRow, params ICtorArg[] others) : this(editTbl, others) {
			pLinkToParentRow = linkToEditRecordRow;
		}

		protected CompositeView(DelayedCreateTbl editTbl, params ICtorArg[] others) {
			pEditTblCreator = editTbl;
			ProcessICtorArgs(others);
		}

		/// <summary>
		/// Allow creation of a pristine (fully uninitialized) instance of this class. Called only via an internal configuration mechanism.
		/// </summary>
		protected CompositeView() {
		}

		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone starts from this view's computed AccessMask. Reading AccessMask here also
			// clears the access arguments, so they are not cloned a second time.
			return new CompositeView() {
				pBasisAccessMask = AccessMask
			};
		}
		/// <summary>
		/// Allow a CompositeView to be cloned from an existing one, with possible new options.
		/// </summary>
		/// <param name="editTbl">May be null in which case the cloned object will be marked not recognizable</param>
		/// <param name="linkToParentRow">Specification from the Edit table to the selected record</param>
		/// <param name="changes"></param>
		/// <returns></returns>
		public CompositeView CloneWithChanges(DelayedCreateTbl editTbl, DBI_PathToRow linkToParentRow, params ICtorArg[] changes) {
			// The edit tbl and the linkage are replaced after the clone, so they override the
			// cloned values, null included.
			var c = (CompositeView)CloneWithChanges(changes);
			c.pEditTblCreator = editTbl;
			c.pLinkToParentRow = linkToParentRow;
			return c;
		}
		/// <summary>
		/// Called internally if the caller didn't give a DBI_Path to the selection in our input parameter.
		/// This class doesn't know what tbl it belongs to, which can happen with the impossible composite view.
		/// </summary>
		/// <param name="ownerTbl"></param>
		internal void AssignToTbl(Tbl ownerTbl) {
			var linkageOnlyForChildren = GetSingleAttributeWithDefaulting<UseDefaultLinkageArg>(UseDefaultLinkageArg.OrganizationObject);
			// The linkage is replaced only when UseDefaultLinkage(true) was given. Otherwise
			// pLinkToParentRow keeps its value, which may be null.
			if (linkageOnlyForChildren != null && linkageOnlyForChildren.UseDefaultLinkage) {
				// For children we perform a straightforward linkage through the EditTbl
				if (EditTbl.Schema == ownerTbl.Schema) {
					// This assures that we indicate that the parent being linked to has an InternalId equal to that of the child, which is a special case
					pLinkToParentRow = new DBI_PathToRow(ownerTbl.Schema);
				} else {
					pLinkToParentRow = ownerTbl.Schema.InternalId.PathThroughLinkage(EditTbl.Schema.InternalIdColumn);
				}
			}
		}

		/// <summary>
		/// Forced not primary, and only New and Edit are accessible; all other modes are switched
		/// off first.
		/// </summary>
		public static CompositeView ExtraNewVerb(DelayedCreateTbl tbl, params ICtorArg[] others) {
			var args = new List<ICtorArg>();
			args.Add(ForceNotPrimary());
			args.Add(EditorDefaultAccess(false));
			args.Add(EditorAccess(true, EdtMode.New, EdtMode.Edit));
			args.AddRange(others);
			return new CompositeView(tbl, args.ToArray());
		}
		/// <summary>
		/// Forced not primary, and only EditDefault and ViewDefault are accessible.
		/// </summary>
		public static CompositeView AdditionalEditDefault(DelayedCreateTbl tbl, params ICtorArg[] others) {
			var args = new List<ICtorArg>();
			args.Add(ForceNotPrimary());
			args.Add(EditorDefaultAccess(false));
			args.Add(EditorAccess(true, EdtMode.EditDefault, EdtMode.ViewDefault));
			args.AddRange(others);
			return new CompositeView(tbl, args.ToArray());
		}
		public static CompositeView ChangeEditTbl(DelayedCreateTbl editTbl, params ICtorArg[] others) {
			var args = new List<ICtorArg>();
			// UseDefaultLinkage(true) comes first, so AssignToTbl later derives the linkage from
			// the owner tbl.
			args.Add(UseDefaultLinkage(true));
			args.AddRange(others);
			return new CompositeView(editTbl, args.ToArray());
		}
		public static CompositeView ImpossibleView {
			get {
				if (pImpossibleView == null)
					pImpossibleView = new CompositeView(new DelayedCreateTbl(new Tbl(null, Tbl.TblIdentification.None, new Tbl.IAttr[] { new SettableFeatureGroup() }, new TblLayoutNodeArray(Array.Empty<TblLayoutNode>()), Array.Empty<TblActionNode>())));
				return pImpossibleView;
			}
		}

		/// <summary>
		/// For a table node from the EditTbl in the CompositeView, return a node from the Browse Tbl that references the same record
		/// via that path; used to Collect nodes for which selections can be automatically generated.
		/// NOTE: this assumes cn is not a SQL Table node.
		/// </summary>
		/// <param name="cn"></param>
		/// <returns></returns>
		public DBI_Path ReOrientToParent(DBI_Path cn) {
			return DBI_Path.NewFromAssuredPath(PathToEditRecordRow, cn);
		}
		/// <summary>
		/// Default ctor constructor for the Tbl that defines the structure of the edited record for this type of operation.
		/// NOTE: don't have a corresponding non-CreateDelayed constructor because when we create the Tbl initial states, it
		/// results in an illegal reentrant constructor call.
		/// </summary>
		public Tbl EditTbl {
			get {
				return pEditTblCreator.Tbl;
			}
		}
		public DelayedCreateTbl EditTblCreator {
			get {
				return pEditTblCreator;
			}
		}
		/// <summary>
		/// For the full composite table edit operation, the result is the most restrictive of the visibilities accorded to the full tbl and this
		/// tbl construction.
		/// For an individual embedded table set detail, no overriding of the Tbl's defaults is provided.
		/// </summary>
		public Tbl.Visibilities EditTblVisibility {
			get {
				Tbl.Visibilities result = EditTbl.Visibility;
				if (result == Tbl.Visibilities.Hidden)
					return result;
				ETbl e = EditETbl;
				if (e != null) {
					Tbl.Visibilities r = e.Visibility;
					// A larger Visibilities value is taken as more restrictive, so the view's
					// setting wins only when it is above the Tbl's.
					if (r > result)
						return r;
				}
				return result;
			}
		}
		/// <summary>
		/// For the full composite table edit operation, the result is the most restrictive of the visibilities accorded to the full tbl and this
		/// tbl construction. The tip returned has the same level of visibility as the result of EditTblVisibility.
		/// For an individual embedded table set detail, no overriding of the Tbl's defaults is provided.
		/// </summary>
		public Key EditTblTipWhenNotVisible {
			get {
				Tbl.Visibilities visibility = EditTbl.Visibility;
				Key tip = EditTbl.TipWhenNotVisible;
				if (visibility == Tbl.Visibilities.Hidden)
					return tip;
				// Could throw null reference exception, insisting the ETbl be defined, if we get here to see it.
				ETbl e = EditETbl;
				Tbl.Visibilities r = e.Visibility;
				Key tipForE = e.TipWhenNotVisible;
				if (r > visibility)
					return tipForE;
				return tip;
			}
		}
		private ETbl EditETbl {
			get {
				if (pEditETbl == null)
					pEditETbl = ETbl.Find(EditTbl);
				return pEditETbl;
			}
		}
		public bool HasEditLinkage {
			get {
				return this.pLinkToParentRow != null;
			}
		}
		/// <summary>
		/// Returns a translation to rows in EditTbl (from the selected record (REFERENCED BY THIS EDIT OPERATION)
		/// to an instance of EditTbl).
		/// </summary>
		/// <returns>Null iff not specified.</returns>
		public DBI_Path EditRecordLinkagePath {
			get {
				if (pLinkToParentRow == null)
					return null;
				// A simple path points at the table itself, so its InternalId is the linkage.
				if (pLinkToParentRow.IsSimple)
					return pLinkToParentRow.Table.InternalId;
				// If the path already ends at the InternalId column, the referencing column is
				// used so the same column is not appended twice.
				if (pLinkToParentRow.LastReferencedColumn == pLinkToParentRow.ReferencedTable.InternalIdColumn)
					return pLinkToParentRow.PathToReferencingColumn;
				return new DBI_Path(pLinkToParentRow, pLinkToParentRow.ReferencedTable.InternalIdColumn);
			}
		}
		/// <summary>
		/// Returns a translation to rows in EditTbl (from the selected record (REFERENCED BY THIS EDIT OPERATION)
		/// to an instance of EditTbl).
		/// </summary>
		public DBI_PathToRow PathToEditRecordRow {
			get {
				return pLinkToParentRow;
			}
		}
		/// <summary>
		/// Return a disabler for the given table operation, taken from the table rights group named by SetAdditionalPermissionGroupName.
		/// If no group name is given or no table rights exist, the returned disabler is always enabled.
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		public Dalsavik.Libraries.XAF.UI.IDisablerProperties GetPermissionBasedDisabler(TableOperationRightsGroup.TableOperation op) {
			var app = Dalsavik.Libraries.Application.Instance.GetInterface<ITblDrivenApplication>();
			var x = GetSingleAttributeWithDefaulting<AdditionalPermissionGroupNameArg>(AdditionalPermissionGroupNameArg.OrganizationObject);
			// Without a group name or table rights, a disabler that is always enabled is returned.
			if (x == null || app.TableRights == null)
				return new SettableDisablerProperties(null, null, true);
			// The cast assumes the group name resolves to a TableOperationRightsGroup in
			// TableRights.
			return (Dalsavik.Libraries.XAF.UI.IDisablerProperties)app.PermissionsManager.GetPermission(((TableOperationRightsGroup)app.TableRights.FindDirectChild(x.GroupName)).GetTableOperationRight(op));
		}

		/// <summary>
		/// Returns the condition that all selected records matching this CompositeView must match.
		/// </summary>
		/// <returns></returns>
		public SqlExpression RecognitionCondition {
			get {
				var conditions = GetMultiAttributeWithDefaulting<RecognitionConditionArg>(RecognitionConditionArg.OrganizationObject);
				if (conditions == null)
					return null;
				SqlExpression result = null;
				// Each entry is joined with AND, from the last to the first. A null entry becomes
				// an IsNotNull test on the linkage path.
				for (var i = conditions.Count; --i >= 0;) {
					if (conditions[i].RecognitionExpression == null)
						result = SqlExpression.And(result, new SqlExpression(EditRecordLinkagePath).IsNotNull());
					else
						result = SqlExpression.And(result, conditions[i].RecognitionExpression);
				}
				return result;
			}
		}
		/// <summary>
		/// Returns the DBI_Path from the EditTbl record to the selection in the parent node.
		/// </summary>
		public DBI_Path ParentPath {
			get {
				var pl = GetSingleAttributeWithDefaulting<ParentLinkageArg>(ParentLinkageArg.OrganizationObject);
				return pl == null ? null : pl.ParentPath;
			}
		}
		/// <summary>
		/// Returns the DBI_Path from the EditTbl record to the selection in the parent node.
		/// </summary>
		public SqlExpression ParentExpression {
			get {
				var pl = GetSingleAttributeWithDefaulting<ParentLinkageArg>(ParentLinkageArg.OrganizationObject);
				return pl == null ? null : pl.ParentExpression;
			}
		}


		/// <summary>
		/// Returns a List&lt;int&gt; with index values corresponding to entries in the Structure list of a Presentation.Tbl for the
		/// Node that is our required parent, or null iff we want to indicate that there are no required parents for this
		/// node.
		/// </summary>
		public List<int> ParentTypes {
			get {
				// Gives an empty list, never null, when no ParentType was given.
				return GetMultiAttributeOrEmptyListWithDefaulting<ParentTypeArg>(ParentTypeArg.OrganizationObject).ConvertAll(node => node.ParentViewIndex);
			}
		}
		/// <summary>
		/// Returns whether the constructor was given the name of an ParentTypes instance.
		/// </summary>
		public bool SpecifiesParentTypes {
			get {
				return SpecifiesMultiAttributeWithDefaulting<ParentTypeArg>(ParentTypeArg.OrganizationObject);
			}
		}
		/// <summary>
		/// The Identification of the editor is the same as that of its associated Tbl unless an override is specified.
		/// </summary>
		public Tbl.TblIdentification Identification {
			get {
				var i = GetSingleAttributeWithDefaulting<IdentificationOverrideArg>(IdentificationOverrideArg.OrganizationObject);
				if (i == null)
					return EditTbl.Identification;
				return i.Identification;
			}
		}
		/// <summary>
		/// Get the Icon related to the Node in the Tbl (obtaining the Tbl's correct one on demand possibly if we allow
		/// config Db control later).
		/// </summary>
		/// <returns></returns>
		public ImageWithTip RowImage() {
			return Identification.ImageWithTip;
		}
		/// <summary>
		/// Get an icon signifying a deleted entity (for presentations that allow easy toggling of which rows are to be displayed)
		/// </summary>
		public ImageWithTip RowDeletedImage() {
			// The crossed image is built once and cached. It stays null while RowImage() is null,
			// so it is built on a later call once an image exists.
			if (pDeletedImage == null && RowImage() != null) {
				Image i = new Bitmap(RowImage().Image);
				// The last pixel index is used so the red X reaches the far edges. For a 16x16
				// icon the corners are at 0 and 15 and the centre is at 7.
				int height = i.Height - 1;
				int width = i.Width - 1;
				using (Graphics g = Graphics.FromImage(i)) {
					using (SolidBrush b = new SolidBrush(Color.Red)) {
						// This polygon is two diagonals about two pixels thick, joined at the
						// centre, drawn as a single fill.
						g.FillPolygon(b, new[]{
								new Point(0,0),
								new Point(0,1),
								new Point(width/2-1,height/2),
								new Point(0,height-1),
								new Point(0,height),
								new Point(1,height),
								new Point(width/2,height/2+1),
								new Point(width-1,height),
								new Point(width,height),
								new Point(width,height-1),
								new Point(width/2+1,height/2),
								new Point(width,1),
								new Point(width,0),
								new Point(width-1,0),
								new Point(width/2,height/2-1),
								new Point(1,0)
							});
					}
				}
				pDeletedImage = new ImageWithTip(i, RowImage().Tip);
			}
			return pDeletedImage;
		}
		#region View-based RecordListSelection handling - not speed optimized
		public int SamePanelAs {
			get {
				var p = GetSingleAttributeWithDefaulting<UseSamePanelAsArg>(UseSamePanelAsArg.OrganizationObject);
				return p == null ? -1 : p.CommonPanelIndex;
			}
		}
		public Key EditDefaultsGroupKey {
			get {
				var g = GetSingleAttributeWithDefaulting<AdditionalEditDefaultsGroupArg>(AdditionalEditDefaultsGroupArg.OrganizationObject);
				return g == null ? null : g.GroupKey;
			}
		}
		public Key NewCommandGroupMenuCaptionAndGroupKey {
			get {
				var p = GetSingleAttributeWithDefaulting<NewCommandGroupArg>(NewCommandGroupArg.OrganizationObject);
				return p == null ? null : p.MenuCaptionAndGroupKey;
			}
		}
		public Key JoinedNewCommandCaptionKey {
			get {
				var p = GetSingleAttributeWithDefaulting<JoinedNewCommandArg>(JoinedNewCommandArg.OrganizationObject);
				return p == null ? null : p.CaptionKey;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="mode">The mode to check for (using bit flag values)</param>
		/// <returns></returns>
		public bool CanEdit(EdtMode mode) {
			// Mode 0 is also allowed when contextual new commands exist, even if its mask bit is
			// off.
			return EditETbl != null && EditETbl.AllowedInitialMode(mode) && (AccessMask[(int)mode] || (mode == 0 && ContextualNewCommands != null && ContextualNewCommands.Count > 0));
		}
		/// <summary>
		/// Return the current flags that govern whether individual EditModes of the given editor allow direct entry to the mode
		/// via a drop down of available duty specific detail sheets. NOTE: allowing a record to be drilled back into from selections
		/// belonging to a different record type by virtue of a spanning selection column remains.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool[] AccessMask {
			get {
				if (pAccessMask == null) {
					var r = GetMultiAttributeWithDefaulting<ETbl.EditorAccessArg>(ETbl.EditorAccessArg.OrganizationObject);
					var global = GetSingleAttributeWithDefaulting<ETbl.EditorDefaultAccessArg>(ETbl.EditorDefaultAccessArg.OrganizationObject);
					// With no basis or with a default-access argument, all 9 modes start at that
					// default, or true when none is given. The per-mode arguments are applied
					// afterwards.
					if (pBasisAccessMask == null || global != null) {
						// Setting our base global value OVERRIDES any other pBasisAccessMask
						pAccessMask = new bool[(int)EdtMode.Max];
						var i = pAccessMask.Length;
						while (--i >= 0) {
							pAccessMask[i] = global == null || global.Accessible;
						}
					} else if (r == null) {
						// We can shortcut to the supplied basis.
						pAccessMask = pBasisAccessMask;
					} else {
						// We must clone the basis and change it
						pAccessMask = (bool[])pBasisAccessMask.Clone();
					}
					if (r != null) {
						foreach (ETbl.EditorAccessArg at in r) {
							foreach (EdtMode mDx in at.EditModes) {
								pAccessMask[(int)mDx] = at.Accessible;
							}
						}
					}
					// If we had to construct a copy or a new one there's no need to keep the original around to be used
					// if this CompositeView is going to be cloned. As soon as we switch over and use our own copies, clone
					// using a reference to our own copy(ies)
					pBasisAccessMask = null;
					// We're done with the stored entries for defaulting access, so remove them. This helps signal a
					// clone to not propagate them.
					ClearAttribute(ETbl.EditorAccessArg.OrganizationObject);
					// Reading AccessMask has a side effect: the access arguments are removed from
					// the collection for good.
					ClearAttribute(ETbl.EditorDefaultAccessArg.OrganizationObject);
				}
				return pAccessMask;
			}
		}

		/// <summary>
		/// True iff ContextFreeInitValues completely describe how to initialize a record of the editing type.
		/// </summary>
		public bool HasContextFreeNew {
			get {
				if (EditETbl == null || !EditETbl.AllowedInitialMode(EdtMode.New))
					return false;
				var c = GetSingleAttributeWithDefaulting<AllowContextFreeNewArg>(AllowContextFreeNewArg.OrganizationObject);
				// An explicit SetAllowContextFreeNew overrides the New bit in the access mask.
				if (c != null)
					return c.Allow;
				return AccessMask[(int)EdtMode.New];
			}
		}
		/// <summary>
		/// True iff ContextualNewCommands describestypes of selectionss that we can use to initialize the new record.
		/// </summary>
		public bool HasContextualNew {
			get {
				return EditETbl != null && EditETbl.AllowedInitialMode(EdtMode.New) && ContextualNewCommands != null && ContextualNewCommands.Count > 0;
			}
		}
		/// <summary>
		/// True iff the composite view declaration requests that the New verb for the editor be passed on to our parent node
		/// </summary>
		public bool ExportsNewVerb {
			get {
				var g = GetSingleAttributeWithDefaulting<ExportNewVerbArg>(ExportNewVerbArg.OrganizationObject);
				return (g != null && g.Setting);
			}
		}
		internal List<Init> ContextFreeNewInitializers {
			get {
				return GetMultiAttributeWithDefaulting<Init>(Init.OrganizationObject);
			}
		}
		internal List<ContextualInitArg> ContextualNewCommands {
			get {
				return GetMultiAttributeWithDefaulting<ContextualInitArg>(ContextualInitArg.OrganizationObject);
			}
		}
		private List<PathAliasArg> PathAliases {
			get {
				return GetMultiAttributeWithDefaulting<PathAliasArg>(PathAliasArg.OrganizationObject);
			}
		}
		// Maps a browser path to the tbl being edited (return null if can't)
		internal DBI_Path MapBrowserPathToEditPath(DBI_Path browserPath, out int recordSet) {
			DBI_Path result = null;
			recordSet = 0;
			if (PathToEditRecordRow != null)
				result = browserPath.AnotherTryStripPrefix(PathToEditRecordRow);
			// The linkage prefix is tried first. Aliases are tried only if it fails or gives a
			// path through query-based columns.
			if (result == null || !IsValidEditorPath(result)) {
				if (PathAliases != null) {
					for (var i = PathAliases.Count; --i >= 0; ) {
						result = browserPath.TryReplacePrefix(PathAliases[i].RootPath, PathAliases[i].PathInViewTbl);
						// The last valid alias wins. If none is valid, result keeps the last
						// attempt, which may be an invalid path.
						if (result != null && IsValidEditorPath(result)) {
							recordSet = PathAliases[i].RecordSet;
							break;
						}
					}
				}
			}
			return result;
		}
		private bool IsValidEditorPath(DBI_Path p) {
			foreach (var o in p.AllReferencingColumns) {
				// See if the column is one based on a query and therefore is considered a pseudo-column
				// unknown to an update type statement.
				if (o.Table.SqlQueryText != null)
					return false;
			}
			return true;
		}

		// Maps a path through the tbl view linkage to a browser Tbl node
		// If cannot be mapped, the supplied path is returned.
		internal DBI_Path MapBrowserPathThroughViewLinkageToDirectBrowserPath(DBI_Path editPath) {
			if (PathAliases != null && PathToEditRecordRow != null) {
				for (var i = PathAliases.Count; --i >= 0; ) {
					// Only record set 0 aliases apply, because the linkage reaches only the main
					// edited record.
					if (PathAliases[i].RecordSet == 0) {
						DBI_Path result = editPath.TryReplacePrefix(DBI_Path.NewFromAssuredPath(PathToEditRecordRow, PathAliases[i].PathInViewTbl), PathAliases[i].RootPath);
						if (result != null) {
							return result;
						}
					}
				}
			}
			return editPath;
		}

		// Maps a path through the tbl view linkage to a browser Tbl node, appending any (additional) resulting
		// path to the end of the given path list
		internal void AugmentBrowserPathListUsingAliases(List<DBI_Path> pathList) {
			if (PathAliases != null && PathToEditRecordRow != null) {
				for (var i = PathAliases.Count; --i >= 0; ) {
					if (PathAliases[i].RecordSet == 0) {
						// Only pathList[0] is mapped, so the list must not be empty.
						DBI_Path result = pathList[0].TryReplacePrefix(DBI_Path.NewFromAssuredPath(PathToEditRecordRow, PathAliases[i].PathInViewTbl), PathAliases[i].RootPath);
						if (result != null) {
							pathList.Add(result);
						}
					}
				}
			}
		}

		/// <summary>
		/// Given the path of record in an editor (with one of the edit Tbls), map it to its path in the browser; we need this knowledge if we
		/// are to audit link the paths through the browser into new type nodes (created from additional editors applied to them).
		/// </summary>
		/// <param name="p"></param>
		/// <param name="recordSet"></param>
		/// <returns></returns>
		public DBI_Path MapEditTblPathToBrowserPath(DBI_Path p, int recordSet) {
			// At this point, we will use the fact that we rely on the linkage path to the selection used to create
			// a record to be the path to the record in the linkage. Given that the browsing Tbl might differ (or not include)
			// that path, this does not necessarily indicate how (or even if) the record's path can be recognised in
			// the browsing Tbl.
			DBI_Path best = null;
			if (PathAliases != null) {
				for (var i = PathAliases.Count; --i >= 0; ) {
					if (PathAliases[i].RecordSet == recordSet) {
						DBI_Path result = p.TryReplacePrefix(PathAliases[i].PathInViewTbl, PathAliases[i].RootPath);
						if (result != null) {
							// The shortest mapped path is kept; when lengths tie, the later
							// candidate wins.
							if (best == null || result.Length <= best.Length)
								best = result;
						}
					}
				}
			}
			// The direct linkage applies only to record set 0 and competes on length with the
			// aliases.
			if (recordSet == 0 && PathToEditRecordRow != null) {
				DBI_Path result = DBI_Path.NewFromAssuredPath(PathToEditRecordRow, p);
				if (result != null) {
					if (best == null || result.Length <= best.Length)
						best = result;
				}
			}
			return best;
		}

		internal List<AdditionalVerbArg> AdditionalVerbs {
			get {
				return GetMultiAttributeWithDefaulting<AdditionalVerbArg>(AdditionalVerbArg.OrganizationObject);
			}
		}
		/// <summary>
		/// A shortcut to the BTbl that filters selection results.
		/// </summary>
		private BTbl BTbl {
			get {
				if (pBTbl == null) {
					var listColumns = GetMultiAttributeWithDefaulting<BTbl.ListColumnArg>(Presentation.BTbl.ListColumnArg.OrganizationObject);
					var filters = GetMultiAttributeWithDefaulting<BTbl.IBTblFilterArg>(Presentation.BTbl.IBTblFilterArg.OrganizationObject);
					List<BTbl.ICtorArg> args = null;
					if (listColumns != null) {
						// List column arguments come before filters in the arguments passed to
						// BTbl.
						args = listColumns.ConvertAll(x => x as BTbl.ICtorArg);
						if (filters != null)
							args.AddRange(filters.ConvertAll(x => x as BTbl.ICtorArg));
					} else if (filters != null) {
						args = filters.ConvertAll(x => x as BTbl.ICtorArg);
					} else {
						args = new List<BTbl.ICtorArg>();
					}
					// Built once. Argument changes made after the first read are not picked up.
					pBTbl = new BTbl(args.ToArray());
				}
				return pBTbl;
			}
		}
		public bool FilterIsConstantFalse {
			get {
				return BTbl.AnyFilterIsConstantFalse;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="viewIndex"></param>
		public void AddBrowserFilters(BrowseLogic manager, int viewIndex) {
			BTbl.AddBrowserFilters(manager, viewIndex);
		}
		public List<BTbl.ListColumnArg> ListColumnArgs {
			get {
				return GetMultiAttributeWithDefaulting<BTbl.ListColumnArg>(Presentation.BTbl.ListColumnArg.OrganizationObject) ?? new List<BTbl.ListColumnArg>();
			}
		}
		#endregion
	}
}
