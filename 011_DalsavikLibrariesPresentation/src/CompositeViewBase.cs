using System;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.Presentation {

    // Common base for all Composite views, regardless of what type of Object the View is based upon.

    [System.Diagnostics.DebuggerDisplay("{Identification}")]
    public partial class CompositeViewBase : CtorArgCollection {
        #region Subclasses and Local classes

        public static IETblOrCompositeViewCtorArg EditorAccess(bool accessible, params EdtMode[] editModes) {
            return new ETbl.EditorAccessArg(accessible, editModes);
        }

        public static IETblOrCompositeViewCtorArg EditorDefaultAccess(bool accessible) {
            return new ETbl.EditorDefaultAccessArg(accessible);
        }

        // A version of forced non-primary that can be applied with the ForceNotPrimary invocation could
        // be respecified to replace that with a purely syntactic approach instead if expressions were not TransitiveDependent.
        public static ICtorArg ForceNotPrimary() {
            return BTbl.ExpressionFilter(SqlExpression.Constant(false));
        }

        public static ICtorArg ParentType(int viewIndex) {
            return new ParentTypeArg(viewIndex);
        }

        /// <summary>
        /// This sets the "Setting" members in context free cases prevents or allows context free "New" command.
        /// 
        /// If not set, the default behavior is
        /// 1) if EditETbl.AllowedInitialMode(EdtMode.New) is false, context free new is disallowed
        /// 2) otherwise if still undetermined, Context free new is allowed if AccessMask[EdtMode.New] is true
        /// </summary>
        public static ICtorArg SetAllowContextFreeNew(bool allow) {
            return new AllowContextFreeNewArg(allow);
        }

        public static ICtorArg ContextFreeInit(DBI_Path sourcePath, DBI_Path destPath) {
            return ContextFreeInit(sourcePath, destPath, 0);
        }

        public static ICtorArg ContextFreeInit(DBI_Path sourcePath, DBI_Path destPath, int recordSet) {
            return new Init(new PathTarget(destPath, recordSet), sourcePath);
        }

        public static ICtorArg ContextFreeInit(DBI_Path sourcePath, EditInitTarget dest) {
            return new Init(dest, new BrowserPathValue(sourcePath));
        }

        public static ICtorArg ContextFreeInit(BrowserInitValue source, DBI_Path destPath) {
            return ContextFreeInit(source, destPath, 0);
        }
        public static ICtorArg ContextFreeInit(BrowserInitValue source, DBI_Path destPath, int recordSet) {
            return new Init(new PathTarget(destPath, recordSet), source);
        }

        public static ICtorArg ContextFreeInit(BrowserInitValue source, EditInitTarget dest) {
            return new Init(dest, source);
        }

        /// <summary>
        /// The second Path, destPath, must be a pathtotablerow that ends through the parent relation in EditTbl that ties it to the selectionTblType,
        /// only ContextualRecordSource is supported in this first variant.
        /// </summary>
        public static ICtorArg ContextualInit(int selectionRecordType, DBI_Path sourcePath, DBI_Path destPath) {
            return new ContextualInitArg(new int[] { selectionRecordType }, null, new Init[] { new Init(destPath, sourcePath) });
        }

        public static ICtorArg ContextualInit(int selectionRecordType, params Init[] multipleInits) {
            return new ContextualInitArg(new int[] { selectionRecordType }, null, multipleInits);
        }

        public static ICtorArg ContextualInit(int selectionRecordType, Condition[] conditions, params Init[] multipleInits) {
            return new ContextualInitArg(new int[] { selectionRecordType }, conditions, multipleInits);
        }

        public static ICtorArg ContextualInit(int[] selectionRecordTypes, DBI_Path sourcePath, DBI_Path destPath) {
            return new ContextualInitArg(selectionRecordTypes, null, new Init[] { new Init(destPath, sourcePath) });
        }
        public static ICtorArg ContextualInit(int[] selectionRecordTypes, params Init[] multipleInits) {
            return new ContextualInitArg(selectionRecordTypes, null, multipleInits);
        }

        public static ICtorArg ContextualInit(int[] selectionRecordTypes, Condition[] conditions, params Init[] multipleInits) {
            return new ContextualInitArg(selectionRecordTypes, conditions, multipleInits);
        }

        public static ICtorArg NewCommandGroup(Key menuCaptionAndGroupKey) {
            return new NewCommandGroupArg(menuCaptionAndGroupKey);
        }

        public static ICtorArg JoinedNewCommand(Key captionKey) {
            return new JoinedNewCommandArg(captionKey);
        }

        /// <summary>
        /// This definition on the given view table indicates that relative to the browser views whose ContextualNew commands will make use of this
        /// view, the path leading from the currently selected Browser may not align with the structure of database tables expected by the designer of
        /// the view.
        /// </summary>
        public static ICtorArg PathAlias(DBI_Path rootPath, DBI_Path pathInViewTbl) {
            return new PathAliasArg(rootPath, pathInViewTbl, 0);
        }
        public static ICtorArg PathAlias(DBI_Path rootPath, DBI_Path pathInViewTbl, int recordSet) {
            return new PathAliasArg(rootPath, pathInViewTbl, recordSet);
        }

        /// <summary>
        /// Some applications may want to have different identification for archived versus active versions of CompositeView
        /// </summary>
        public static ICtorArg IdentificationOverride(Tbl.TblIdentification ident) {
            return new IdentificationOverrideArg(ident);
        }

        public static ICtorArg ExportNewVerb(bool setting) {
            return new ExportNewVerbArg(setting);
        }

        public static ICtorArg AddRecognitionCondition(SqlExpression expr) {
            return new RecognitionConditionArg(expr);
        }
        public static ICtorArg RecognizeByValidEditLinkage() {
            return new RecognitionConditionArg(null);
        }

        // The first style defines a command to invoke the edit tbl's single-row view/edit/delete dialogs.
        // The second style allows multiple verbs (as though we had added two of these AdditionalVerb style 1's above) but at the cost of simply throwing away
        // the Editor object after the command was invoked.
        public static ICtorArg AdditionalVerb(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
            return new AdditionalVerbArg(commandName, creatorDelegate);
        }
        public static ICtorArg AdditionalMultiVerb(Key commandName, CreateMultiVerbCommandDelegate creatorDelegate) {
            return new AdditionalVerbArg(commandName, creatorDelegate);
        }
        public static ICtorArg AdditionalViewVerb(Key commandName, Key tip, DelayedCreateTbl editTbl, DBI_Path linkagePath, SqlExpression condition, Key conditionFailureTip) {
            // Returns null, so no command is made, when the linkage is already in the browser
            // filter, no edit table is found, or the editor does not allow View.
            return new AdditionalVerbArg(commandName, delegate (BrowseLogic browserLogic, int viewIndex, ref BrowseLogic.RowContentChangedHandler notification) {
                if (browserLogic.nodePathInFilter(linkagePath, viewIndex)) {
                    return null;
                }
                if (editTbl == null) {
                    // Assigning to the captured editTbl caches the lookup for later calls of this
                    // delegate.
                    editTbl = TblRegistry.FindDelayedEditTbl(linkagePath.ReferencedColumn.ConstrainedBy.Table);
                }
                if (editTbl == null) {
                    return null;
                }
                Tbl tbl = editTbl.Tbl;
                ETbl etbl = ETbl.Find(tbl);
                if (etbl == null || !etbl.AllowedInitialMode(EdtMode.View)) {
                    return null;
                }
                // The command is enabled only when every disabler in the group allows it; Read
                // permission is always one of them.
                MultiCommandIfAllEnabled viewCmd = new MultiCommandIfAllEnabled(new BrowseLogic.AdditionalEditCommand(browserLogic, viewIndex, tip, EdtMode.View, EdtMode.Edit, tbl, linkagePath.PathToReferencedRow), tbl.GetPermissionBasedDisabler(((DBAccess.DBClient)browserLogic.DB).Session, TableOperationRightsGroup.TableOperation.View));
                if (condition != null) {
                    viewCmd.Add(new BrowseLogic.ExpressionConditionDisabler(browserLogic, browserLogic.GetTblPathExpressionMappedToSources(condition, viewIndex), conditionFailureTip, ref notification));
                }
                return viewCmd;
            });
        }

        public static ICtorArg SetParentPath(DBI_Path parentPath) {
            return new ParentPathArg(parentPath);
        }

        public static ICtorArg SetAdditionalPermissionGroupName(string groupName) {
            return new AdditionalPermissionGroupNameArg(groupName);
        }

        public static ICtorArg SetAdditionalPermissionGroupName(DBI_Table tableSchema) {
            return new AdditionalPermissionGroupNameArg(tableSchema.MainTableName);
        }

        public static ICtorArg UseDefaultLinkage(bool useDefaultLinkage) {
            return new UseDefaultLinkageArg(useDefaultLinkage);
        }

        public static ICtorArg UseSamePanelAs(int viewIndex) {
            return new UseSamePanelAsArg(viewIndex);
        }

        public delegate ICommand CreateMultiVerbCommandDelegate(BrowseLogic browserLogic, int viewIndex, ref BrowseLogic.RowContentChangedHandler notification);
        public delegate ICommand CreateVerbCommandDelegate(BrowseLogic browserLogic, int viewIndex);

        internal class AdditionalVerbArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly Key CommandName;
            public readonly CreateVerbCommandDelegate CreateEditCommand;
            public readonly CreateMultiVerbCommandDelegate CreateMultiEditCommand;
            #endregion
            #region Construction and Destruction
            public AdditionalVerbArg(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
                CommandName = commandName;
                CreateEditCommand = creatorDelegate;
            }
            public AdditionalVerbArg(Key commandName, CreateMultiVerbCommandDelegate creatorDelegate) {
                CommandName = commandName;
                CreateMultiEditCommand = creatorDelegate;
            }
            #endregion
        }

        /// <summary>
        /// This class exists for the subclass "Init" class so that the elements of a
        /// CompositeView can be flattened into a single list and built by a simple recursive set of constructor
        /// invocations.
        /// </summary>
        public class Init : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly BrowserInitValue InitValue;
            public readonly EditInitTarget InitTarget;
#endregion
            #region Construction and Destruction
            public Init(EditInitTarget dest, BrowserInitValue source) {
                InitValue = source;
                InitTarget = dest;
            }
            public Init(EditInitTarget dest, DBI_Path source) {
                InitValue = new BrowserPathValue(source);
                InitTarget = dest;
            }
            public Init(DBI_Path dest, BrowserInitValue source) {
                InitValue = source;
                InitTarget = new PathTarget(dest);
            }
            public Init(DBI_Path dest, DBI_Path source) {
                InitValue = new BrowserPathValue(source);
                InitTarget = new PathTarget(dest);
            }
            #endregion
        }

        internal class ContextualInitArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly int[] SelectionRecordTypes;
            public readonly Condition[] Conditions;
            public readonly Init[] Initializations;
            #endregion
            #region Construction and Destruction
            public ContextualInitArg(int[] selectionRecordTypes, Condition[] conditions, Init[] inits) {
                SelectionRecordTypes = selectionRecordTypes;
                Conditions = conditions;
                Initializations = inits;
            }
            #endregion
        }

        private class NewCommandGroupArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly Key MenuCaptionAndGroupKey;
#endregion
            #region Construction and Destruction
            public NewCommandGroupArg(Key menuCaptionAndGroupKey) {
                MenuCaptionAndGroupKey = menuCaptionAndGroupKey;
            }
            #endregion
        }

        private class JoinedNewCommandArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly Key CaptionKey;
            #endregion
            #region Construction and Destruction
            public JoinedNewCommandArg(Key captionKey) {
                CaptionKey = captionKey;
            }
            #endregion
        }

        private class PathAliasArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly DBI_Path RootPath;
            public readonly DBI_Path PathInViewTbl;
            public readonly int RecordSet;
            #endregion
            #region Construction and Destruction
            public PathAliasArg(DBI_Path rootPath, DBI_Path pathInViewTbl, int recordSet) {
                RootPath = rootPath;
                PathInViewTbl = pathInViewTbl;
                RecordSet = recordSet;
            }
            #endregion
        }

        private class IdentificationOverrideArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly Tbl.TblIdentification Identification;
            #endregion
            #region Construction and Destruction
            public IdentificationOverrideArg(Tbl.TblIdentification ident) {
                Identification = ident;
            }
            #endregion
        }

        private class ExportNewVerbArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly bool Setting;
            #endregion
            #region Construction and Destruction
            public ExportNewVerbArg(bool setting) {
                Setting = setting;
            }
            #endregion
        }
        private class RecognitionConditionArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data

            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly SqlExpression RecognitionExpression;
            #endregion
            #region Construction and Destruction
            public RecognitionConditionArg(SqlExpression recognitionExpression) {
                RecognitionExpression = recognitionExpression;
            }
            #endregion
        }
        private class ParentPathArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly DBI_Path ParentPath;
            #endregion
            #region Construction and Destruction
            public ParentPathArg(DBI_Path parentPath) {
                ParentPath = parentPath;
            }
            #endregion
        }
        private class ParentTypeArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => false;
            }
            #endregion
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly int ParentViewIndex;
            #endregion
            #region Construction and Destruction
            public ParentTypeArg(int parentViewIndex) {
                ParentViewIndex = parentViewIndex;
            }
            #endregion
        }
        private class AllowContextFreeNewArg : ICtorArg {
            #region Private Data
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #endregion
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly bool Allow;
            #endregion
            #region Construction and Destruction
            public AllowContextFreeNewArg(bool allow) {
                Allow = allow;
            }
            #endregion
        }
        private class AdditionalPermissionGroupNameArg : ICtorArg {
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly string GroupName;
            #endregion
            #region Construction and Destruction
            public AdditionalPermissionGroupNameArg(string groupName) {
                GroupName = groupName;
            }
            #endregion
        }
        private class UseDefaultLinkageArg : ICtorArg {
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly bool UseDefaultLinkage;
            #endregion
            #region Construction and Destruction
            public UseDefaultLinkageArg(bool useDefaultLinkage) {
                UseDefaultLinkage = useDefaultLinkage;
            }
            #endregion
        }
        private class UseSamePanelAsArg : ICtorArg {
            internal static readonly Organization OrganizationObject = new Organization();
            internal class Organization : ICtorArgOrganization {
                public bool IsSingleValued => true;
            }
            #region Public Data
            public ICtorArgOrganization CtorArgOrganization {
                get { return OrganizationObject; }
            }
            public readonly int CommonPanelIndex;
            #endregion
            #region Construction and Destruction
            public UseSamePanelAsArg(int viewIndex) {
                CommonPanelIndex = viewIndex;
            }
            #endregion
        }
        public class Condition {
            public readonly SqlExpression Expr;
            public readonly Key FailedConditionTip;
            public Condition(SqlExpression expr, Key failedConditionTip) {
                Expr = expr;
                FailedConditionTip = failedConditionTip;
            }
        }
        #endregion
        #region Data
        static private CompositeViewBase pImpossibleView;
        /// <summary>
        /// A "view" that has no visibility at all
        /// </summary>
        static public CompositeViewBase ImpossibleView {
            get {
                if (pImpossibleView == null) {
                    // Built lazily without locking; a race can build two instances, and either one
                    // works since each is the same empty view.
                    pImpossibleView = new CompositeViewBase(new DelayedCreateTbl(new Tbl(null, Tbl.TblIdentification.None, new Tbl.IAttr[] { new SettableFeatureGroup() }, new TblLayoutNodeArray(), new TblActionNode[] { })));
                }
                return pImpossibleView;
            }
        }

        private DelayedCreateTbl pEditTblCreator;
        private ETbl pEditETbl;
        // The path from the edit record, which is guaranteed to be a DBI_PathReferencedTable, to either the referencing table or the DBI_PathAnchoredColumn from the
        // edit record to a row in the EditTbl.Schema that is then used to find the pMasterView record that this view is currently operating in the context of.
        // This can be null for "Views" of tables where the table has no parent relationship but which we would like to manage with the EditETbl/Editor concepts.
        private DBI_PathToRow pLinkToParentRow;
        /// <summary>
        /// Access to fit specific EditorAccess operations, but allow defaulting; not used in a readOnly CompositeViewBase
        /// </summary>
        protected bool[] pBasisAccessMask;
        /// <summary>
        /// Final access mode for editor; used in readOnly CompositeViewBase
        /// </summary>
        private bool[] pAccessMask;
        private BTbl pBTbl;
        #endregion
        #region Construction and Destruction

        /// <summary>
        /// Looks up the edit table from the table that constrains the referenced column of the link
        /// path.
        /// </summary>
        public CompositeViewBase(DBI_Path linkToEditRecord, params ICtorArg[] others)
            : this(TblRegistry.FindDelayedEditTbl(linkToEditRecord.ReferencedColumn.ConstrainedBy.Table), linkToEditRecord, others) {
        }
        public CompositeViewBase(DelayedCreateTbl editTbl, DBI_Path linkToEditRecord, params ICtorArg[] others)
            : this(editTbl, others) {
            // A simple path to the edit table's own internal id means the edit record is the row
            // itself, so the linkage is an empty path rooted at that table.
            if (linkToEditRecord.IsSimple && linkToEditRecord.ReferencedColumn == linkToEditRecord.ReferencedTable.InternalIdColumn && linkToEditRecord.ReferencedTable == EditTbl.Schema) {
                pLinkToParentRow = new DBI_PathToRow(EditTbl.Schema);
            } else {
                // Otherwise the linkage runs from the browsed record through the referenced column
                // to the edit table's internal id.
                pLinkToParentRow = linkToEditRecord.PathThroughLinkage(EditTbl.Schema.InternalIdColumn);
            }
        }
        protected CompositeViewBase(DelayedCreateTbl editTbl, params ICtorArg[] others) {
            pEditTblCreator = editTbl;
            // Arguments are processed before the linkage is set in the derived constructor, and
            // EditTbl is read there, so the delayed table must be creatable by then.
            ProcessICtorArgs(others);
        }

        protected CompositeViewBase() {
        }

        /// <summary>
        /// An override of the base method, which will initialize a new instance of the derived class so that the base class constructor does not have a
        /// constructor argument to copy.
        /// </summary>
        /// <returns></returns>
        protected override CtorArgCollection MakeNewCloneTarget() {
            CompositeViewBase rslt = new CompositeViewBase();
            // The clone inherits the final access mask as its basis, because AccessMask clears the
            // access args that produced it.
            rslt.pBasisAccessMask = AccessMask;
            return rslt;
        }

        public CompositeViewBase CloneWithChanges(DelayedCreateTbl editTbl, DBI_Path linkToParent, params ICtorArg[] changes) {
            CompositeViewBase rslt = (CompositeViewBase)CloneWithChanges(changes);
            rslt.pEditTblCreator = editTbl;
            // The linkage is rebuilt from linkToParent against the new edit table, as in the constructor.
            if (linkToParent.IsSimple && linkToParent.ReferencedColumn == linkToParent.ReferencedTable.InternalIdColumn && linkToParent.ReferencedTable == rslt.EditTbl.Schema) {
                rslt.pLinkToParentRow = new DBI_PathToRow(rslt.EditTbl.Schema);
            } else {
                rslt.pLinkToParentRow = linkToParent.PathThroughLinkage(rslt.EditTbl.Schema.InternalIdColumn);
            }
            return rslt;
        }

        internal void AssignToTbl(Tbl ownerTbl) {
            // Only when UseDefaultLinkage(true) is given does the owner table override any linkage
            // set at construction.
            UseDefaultLinkageArg useDefaultCfg = GetSingleAttributeWithDefaulting<UseDefaultLinkageArg>(UseDefaultLinkageArg.OrganizationObject);
            if (useDefaultCfg != null && useDefaultCfg.UseDefaultLinkage) {
                // When the view edits the owner's own table, the link is the empty path to that
                // row.
                if (EditTbl.Schema == ownerTbl.Schema) {
                    pLinkToParentRow = new DBI_PathToRow(ownerTbl.Schema);
                } else {
                    pLinkToParentRow = ownerTbl.Schema.InternalId.PathThroughLinkage(EditTbl.Schema.InternalIdColumn);
                }
            }
        }

        /// <summary>
        /// This can be used to create a CompositeView for an "extra New verb" that is then used normally to provide AdditionalVerbs for the ownerTbl in which it is placed.
        /// </summary>
        /// <param name="tbl">The Tbl of the <see cref="CompositeViewBase"/> that contains the AdditionalVerbs list entry whose CreateMultiEditCommand delegate invokes this method. This Tbl
        /// will be the editor class of the extra new command.</param>
        /// <param name="others">optional extra arguments such as an <see cref="Init"/> for each intialization performed.</param>
        /// <returns></returns>
        public static CompositeViewBase ExtraNewVerb(DelayedCreateTbl tbl, params ICtorArg[] others) {
            // We always force the result to be non-primary and that disallows context free New verbs or any Edit verbs...
            List<ICtorArg> args = new List<ICtorArg>();
            // A constant-false filter makes the view non-primary, which rules out context-free New
            // and plain Edit verbs.
            args.Add(ForceNotPrimary());
            // ...except that we create for New verbs only in the non-verb nature.
            args.Add((ICtorArg)EditorDefaultAccess(false));
            args.Add((ICtorArg)EditorAccess(true, EdtMode.New, EdtMode.Edit));
            args.AddRange(others);
            return new CompositeViewBase(tbl, args.ToArray());
        }

        public static CompositeViewBase ChangeEditTbl(DelayedCreateTbl editTbl, params ICtorArg[] others) {
            List<ICtorArg> args = new List<ICtorArg>();
            // Defaulting linkage is placed first, so a later UseDefaultLinkage in the caller's
            // arguments decides the final setting.
            args.Add(UseDefaultLinkage(true));
            args.AddRange(others);
            return new CompositeViewBase(editTbl, args.ToArray());
        }
        #endregion

        public DBI_Path ReOrientToParent(DBI_Path cn) {
            return DBI_Path.NewFromAssuredPath(PathToEditRecordRow, cn);
        }
        #region Public Properties
        /// <summary>
        /// The EditTbl must be created before we can hook into edit set, etc objects
        /// which all need to have items added to them
        /// </summary>
        public Tbl EditTbl {
            get { return pEditTblCreator.Tbl; }
        }
        public DelayedCreateTbl EditTblCreator {
            get { return pEditTblCreator; }
        }
        /// <summary>
        /// Hidden on the table wins outright; otherwise the larger of the table and editor
        /// visibilities is used.
        /// </summary>
        public Tbl.Visibilities EditTblVisibility {
            get {
                Tbl.Visibilities visibility = EditTbl.Visibility;
                if (visibility == Tbl.Visibilities.Hidden) {
                    return visibility;
                }
                ETbl editorClass = EditETbl;
                if (editorClass != null) {
                    Tbl.Visibilities editVisibility = editorClass.Visibility;
                    if (editVisibility > visibility) {
                        return editVisibility;
                    }
                }
                return visibility;
            }
        }
        public Key EditTblTipWhenNotVisible {
            get {
                Tbl.Visibilities visibility = EditTbl.Visibility;
                Key tbltip = EditTbl.TipWhenNotVisible;
                if (visibility == Tbl.Visibilities.Hidden) {
                    return tbltip;
                }
                ETbl editClass = EditETbl;
                // With no editor the table's own tip is used.
                if (editClass == null) {
                    return tbltip;
                }
                Tbl.Visibilities editVisibility = editClass.Visibility;
                Key edittip = editClass.TipWhenNotVisible;
                if (editVisibility > visibility) {
                    return edittip;
                }
                return tbltip;
            }
        }

        /// <summary>
        /// Find the optional Editor object. This may well cause invocation of the internal creator. The normal invocation of this
        /// method is when we know there are editor arguments in effect.
        /// </summary>
        private ETbl EditETbl {
            get {
                // A null result is not cached, so the lookup repeats on every access while no
                // editor is registered.
                if (pEditETbl == null) {
                    pEditETbl = ETbl.Find(EditTbl);
                }
                return pEditETbl;
            }
        }

        public bool HasEditLinkage {
            get {
                return pLinkToParentRow != null;
            }
        }
        /// <summary>
        /// Build on demand the path from viewed Tbl.Schema to searched for item. This path is used when more than one
        /// table based on a common table or a different TableLayout may be used to provide details on a common master
        /// item in the database.
        /// 
        /// Example; A provision of access to an organization (entity) by creating and editing a view based on an
        /// entity; this entity has sub-classes/ deriving tables that also reference one entity. We might want to have a view that supports every
        /// base variant, or one view per variant. Regardless, there will also perhaps be views dealing with job, positions or other things related
        /// to the entity. These might be appropriate to single-table views, in which case the path is null and simple database lookup is used to
        /// find this row in the view table.
        /// </summary>
        public DBI_Path EditRecordLinkagePath {
            get {
                if (pLinkToParentRow == null) {
                    return null;
                }
                // A simple linkage ends at the edit row itself, so that table's internal id is the
                // linkage column.
                if (pLinkToParentRow.IsSimple) {
                    return pLinkToParentRow.Table.InternalId;
                }
                // When the last hop already lands on the internal id, the referencing column on
                // the browsed side is the linkage.
                if (pLinkToParentRow.LastReferencedColumn == pLinkToParentRow.ReferencedTable.InternalIdColumn) {
                    return pLinkToParentRow.PathToReferencingColumn;
                }
                // Otherwise the internal id of the reached table is appended to the path.
                return new DBI_Path(pLinkToParentRow, pLinkToParentRow.ReferencedTable.InternalIdColumn);
            }
        }
        /// <summary>
        /// The pLinkToParentRow is the basis of a path to the tables of concern in a view or Edit operation.
        /// It is guaranteed to be ending on a referenced table.
        /// </summary>
        public DBI_PathToRow PathToEditRecordRow {
            get { return pLinkToParentRow; }
        }
        public IDisablerProperties GetPermissionBasedDisabler(TableOperationRightsGroup.TableOperation op) {
            ITblDrivenApplication app = Dalsavik.Libraries.Application.Instance.GetInterface<ITblDrivenApplication>();
            AdditionalPermissionGroupNameArg permGroupNode = GetSingleAttributeWithDefaulting<AdditionalPermissionGroupNameArg>(AdditionalPermissionGroupNameArg.OrganizationObject);
            // With no permission group or no rights tree the operation is left enabled.
            if (permGroupNode == null || app.TableRights == null) {
                return new SettableDisablerProperties(null, null, true);
            }
            // The group name must name a direct child of the table rights; the result is cast
            // without a null check.
            TableOperationRightsGroup rightsGroup = (TableOperationRightsGroup)((RightsGroup)app.TableRights).FindDirectChild(permGroupNode.GroupName);
            return (IDisablerProperties)app.PermissionsManager.GetPermission(rightsGroup.GetTableOperationRight(op));
        }
        public SqlExpression RecognitionCondition {
            get {
                List<RecognitionConditionArg> conditionNodes = GetMultiAttributeWithDefaulting<RecognitionConditionArg>(RecognitionConditionArg.OrganizationObject);
                if (conditionNodes == null) {
                    return null;
                }
                SqlExpression conditions = null;
                // Conditions are combined from last to first; a null recognition expression stands
                // for "the linkage path is not null".
                int ix = conditionNodes.Count;
                while (--ix >= 0) {
                    if (conditionNodes[ix].RecognitionExpression == null) {
                        // Generate what we are currently calling a "singleton expression to provide for editing of an object"
                        conditions = SqlExpression.And(conditions, new SqlExpression(EditRecordLinkagePath).IsNotNull());
                    } else {
                        conditions = SqlExpression.And(conditions, conditionNodes[ix].RecognitionExpression);
                    }
                }
                return conditions;
            }
        }

        public DBI_Path ParentPath {
            get {
                ParentPathArg node = GetSingleAttributeWithDefaulting<ParentPathArg>(ParentPathArg.OrganizationObject);
                return node == null ? null : node.ParentPath;
            }
        }

        public List<int> ParentTypes {
            // Gives an empty list, never null, when no parent types are given.
            get { return GetMultiAttributeOrEmptyListWithDefaulting<ParentTypeArg>(ParentTypeArg.OrganizationObject).ConvertAll(node => node.ParentViewIndex); }
        }
        public bool SpecifiesParentTypes {
            get { return SpecifiesMultiAttributeWithDefaulting<ParentTypeArg>(ParentTypeArg.OrganizationObject); }
        }

        public Tbl.TblIdentification Identification {
            get {
                IdentificationOverrideArg node = GetSingleAttributeWithDefaulting<IdentificationOverrideArg>(IdentificationOverrideArg.OrganizationObject);
                // An override with a null identification falls back to the edit table's own
                // identification.
                if (node != null && node.Identification != null) {
                    return node.Identification;
                }
                return EditTbl.Identification;
            }
        }
        /// <summary>
        /// The editor object might designate that a particular instance of a CompositeView shares a common panel
        /// object with another instance. If so, the return value of this method will be the index of the other
        /// CompositeView instance, otherwise it will be -1;
        /// </summary>
        public int SamePanelAs {
            get {
                UseSamePanelAsArg node = GetSingleAttributeWithDefaulting<UseSamePanelAsArg>(UseSamePanelAsArg.OrganizationObject);
                if (node != null) {
                    return node.CommonPanelIndex;
                }
                return -1;
            }
        }
        /// <summary>
        /// When defined we also force it to be non-primary
        /// </summary>
        public Key NewCommandGroupMenuCaptionAndGroupKey {
            get {
                NewCommandGroupArg node = GetSingleAttributeWithDefaulting<NewCommandGroupArg>(NewCommandGroupArg.OrganizationObject);
                if (node != null) {
                    return node.MenuCaptionAndGroupKey;
                }
                return null;
            }
        }

        /// <summary>
        /// When defined we also force it to be non-primary
        /// </summary>
        public Key JoinedNewCommandCaptionKey {
            get {
                JoinedNewCommandArg node = GetSingleAttributeWithDefaulting<JoinedNewCommandArg>(JoinedNewCommandArg.OrganizationObject);
                if (node != null) {
                    return node.CaptionKey;
                }
                return null;
            }
        }
        #endregion
        #region Operations
        /// <summary>
        /// Return whether it would be legal to activate an editor if there is no record ot be viewed or edited which is
        /// consistent with the filters in place for the current view.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public bool CanEdit(EdtMode mode) {
            // New is also allowed without the access bit when at least one contextual New command
            // is defined.
            return EditETbl != null && EditETbl.AllowedInitialMode(mode) && (AccessMask[(int)mode] || (mode == EdtMode.New && ContextualNewCommands != null && ContextualNewCommands.Count > 0));
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool[] AccessMask {
            // Built once on first read, then cached: a basis mask or a default setting starts it,
            // each EditorAccess arg then overrides the listed modes, so later args win for the
            // same mode.
            get {
                if (pAccessMask == null) {
                    List<ETbl.EditorAccessArg> editorAccessNodes = GetMultiAttributeWithDefaulting<ETbl.EditorAccessArg>(ETbl.EditorAccessArg.OrganizationObject);
                    ETbl.EditorDefaultAccessArg defaultAccess = GetSingleAttributeWithDefaulting<ETbl.EditorDefaultAccessArg>(ETbl.EditorDefaultAccessArg.OrganizationObject);
                    // A default-access arg takes precedence over an inherited basis mask; with
                    // neither, every mode starts allowed.
                    if (pBasisAccessMask == null || defaultAccess != null) {
                        // The mask has 9 slots and is indexed by (int)EdtMode, so every EdtMode
                        // value must stay below 9.
                        pAccessMask = new bool[9];
                        for (int i = 9; --i >= 0;) {
                            pAccessMask[i] = defaultAccess == null || defaultAccess.Accessible;
                        }
                    } else if (editorAccessNodes == null) {
                        // With no overrides the inherited basis array is shared as is; it is
                        // cloned below when overrides would write into it.
                        pAccessMask = pBasisAccessMask;
                    } else {
                        pAccessMask = (bool[])pBasisAccessMask.Clone();
                    }
                    if (editorAccessNodes != null) {
                        foreach (ETbl.EditorAccessArg n in editorAccessNodes) {
                            foreach (EdtMode m in n.EditModes) {
                                pAccessMask[(int)m] = n.Accessible;
                            }
                        }
                    }
                    // Once the mask is final the basis and the access args are dropped, so later
                    // clones copy the finished mask through MakeNewCloneTarget rather than
                    // reapplying these args.
                    pBasisAccessMask = null;
                    ClearAttribute(ETbl.EditorAccessArg.OrganizationObject);
                    ClearAttribute(ETbl.EditorDefaultAccessArg.OrganizationObject);
                }
                return pAccessMask;
            }
        }

        /// <summary>
        /// Return true if a call to MakeContextFreeEdit() would be allowed for this Composite View. This is used when we want to present the capability to
        /// edit to the user.
        /// 
        /// We can tell this is not allowed through the infrastructure being not set up, the AccessMask disallowing the mode and the context free new attribute, Context free new allows the creation
        /// of a new record without the benefit of any browser to have established the initial parameters for the object.  A bit more logic is required at the Factory level and a bit more
        /// at the editor level to treat the Context free new correctly.
        /// </summary>
        public bool HasContextFreeNew {
            get {
                // An editor that does not allow New as an initial mode overrides any explicit
                // setting below.
                if (EditETbl == null || !EditETbl.AllowedInitialMode(EdtMode.New)) {
                    return false;
                }
                AllowContextFreeNewArg allowContextFreeNewNode = GetSingleAttributeWithDefaulting<AllowContextFreeNewArg>(AllowContextFreeNewArg.OrganizationObject);
                if (allowContextFreeNewNode != null) {
                    return allowContextFreeNewNode.Allow;
                }
                // With no explicit setting, context-free New follows the New bit of the access
                // mask.
                return AccessMask[(int)EdtMode.New];
            }
        }

        /// <summary>
        /// Return true if a call to MakeContextualNewEdit() would be allowed for this Composite View. This is used when we want to present the capability to
        /// edit to the user. Creation of viable contextual New Edit objects is quite intricate and very dependent on the source and none are generated here
        /// where we do not know the source browser.
        /// </summary>
        public bool HasContextualNew {
            get {
                return EditETbl != null && EditETbl.AllowedInitialMode(EdtMode.New) && ContextualNewCommands != null && ContextualNewCommands.Count > 0;
            }
        }

        public bool ExportsNewVerb {
            get {
                ExportNewVerbArg node = GetSingleAttributeWithDefaulting<ExportNewVerbArg>(ExportNewVerbArg.OrganizationObject);
                return node != null && node.Setting;
            }
        }

        internal List<Init> ContextFreeNewInitializers {
            get { return GetMultiAttributeWithDefaulting<Init>(Init.OrganizationObject); }
        }

        internal List<ContextualInitArg> ContextualNewCommands {
            get { return GetMultiAttributeWithDefaulting<ContextualInitArg>(ContextualInitArg.OrganizationObject); }
        }

        private List<PathAliasArg> PathAliases {
            get {
                return GetMultiAttributeWithDefaulting<PathAliasArg>(PathAliasArg.OrganizationObject);
            }
        }
        /// <summary>
        /// Only the matching recordset values in the PathAliasArg objects get considered; thus there must be an alias
        /// for this paths recordset value in order for the alias to work.
        /// </summary>
        internal DBI_Path MapBrowserPathToEditPath(DBI_Path browserPath, out int recordSet) {
            // Record set 0 is returned for the direct linkage and when no alias applies.
            recordSet = 0;
            DBI_Path pathInEditTbl = null;
            if (PathToEditRecordRow != null) {
                // The direct linkage is tried first and kept whenever it yields a valid editor
                // path.
                pathInEditTbl = browserPath.AnotherTryStripPrefix(PathToEditRecordRow);
            }
            // We will always use the simple path logic if it produces a valid "essentially plug'n'chug" path into the edited Tbl.
            if (pathInEditTbl == null || !IsValidEditorPath(pathInEditTbl)) {
                if (PathAliases != null) {
                    // Aliases are tried from last to first, so later aliases take precedence; if
                    // none fits, the last attempt is returned, which is null when the final alias
                    // did not match, or an invalid path otherwise.
                    int ix = PathAliases.Count;
                    while (--ix >= 0) {
                        pathInEditTbl = browserPath.TryReplacePrefix(PathAliases[ix].RootPath, PathAliases[ix].PathInViewTbl);
                        if (pathInEditTbl != null && IsValidEditorPath(pathInEditTbl)) {
                            recordSet = PathAliases[ix].RecordSet;
                            break;
                        }
                    }
                }
            }
            return pathInEditTbl;
        }
        /// <summary>
        /// A path is rejected if any referencing column belongs to a table defined by a SQL query
        /// text, so it is not a plain schema table.
        /// </summary>
        private bool IsValidEditorPath(DBI_Path p) {
            // We don't care about simple paths since they will end in InternalID and all Schema entry tables are entity based and ineligible for edit
            // other than that path. Nor do we care about the top one since it won't follow a link anyway, so start the iteration at the second element.
            foreach (DBI_Column c in p.AllReferencingColumns) {
                if (c.Table.SqlQueryText != null) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// This is only used in contextual new browsers who can choose to either use a direct relationship between their browsed table to
        /// locate editor contexts only, or also use the PathAlias feature where they are looking for rows in a view table rather than rows in a schema
        /// table. This code also assumes unmapping the edit tbl with recordset 0.
        /// </summary>
        internal DBI_Path MapBrowserPathThroughViewLinkageToDirectBrowserPath(DBI_Path editPath) {
            // prefix with linkage of edit view mapped to browser-view, replace with table from browser-view to editor-view
            if (PathAliases != null && PathToEditRecordRow != null) {
                int ix = PathAliases.Count;
                while (--ix >= 0) {
                    // Only matching recordset values get considered.
                    if (PathAliases[ix].RecordSet == 0) {
                        // The alias's view-table path is re-rooted at the edit linkage and then
                        // swapped for the alias root; the first match from the end wins.
                        DBI_Path rslt = editPath.TryReplacePrefix(DBI_Path.NewFromAssuredPath(PathToEditRecordRow, PathAliases[ix].PathInViewTbl), PathAliases[ix].RootPath);
                        if (rslt != null) {
                            return rslt;
                        }
                    }
                }
            }
            // The path is returned unchanged when no alias matches.
            return editPath;
        }

        /// <summary>
        /// This is only used in contextual new browsers who can choose to either use a direct relationship between their browsed table to
        /// locate editor contexts only, or also use the PathAlias feature where they are looking for rows in a view table rather than rows in a schema
        /// table. Once this adjustment is performed, the user can then perform the path-tail mapping operation above, then the caller-specific path mapping (editor->browser or
        /// browser->editor) after which the path list is satisfactorily augmented for lookup in the browser table.
        /// </summary>
        internal void AugmentBrowserPathListUsingAliases(List<DBI_Path> pathList) {
            // prefix with linkage of edit view mapped to browser-view, replace with table from browser-view to editor-view
            if (PathAliases != null && PathToEditRecordRow != null) {
                int ix = PathAliases.Count;
                while (--ix >= 0) {
                    // Only matching recordset values get considered.
                    if (PathAliases[ix].RecordSet == 0) {
                        // Only the first list entry is rewritten; each matching alias appends one
                        // more path, and the list must not be empty.
                        DBI_Path rslt = pathList[0].TryReplacePrefix(DBI_Path.NewFromAssuredPath(PathToEditRecordRow, PathAliases[ix].PathInViewTbl), PathAliases[ix].RootPath);
                        if (rslt != null) {
                            pathList.Add(rslt);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Always use the alias path that has a matching recordset if there is one and the path can be aligned to it, else use the simple method and only if that fails
        /// do we actually return null.
        /// </summary>
        internal DBI_Path MapEditTblPathToBrowserPath(DBI_Path p, int recordSet) {
            DBI_Path rslt = null; // browser path
            if (PathAliases != null) {
                int ix = PathAliases.Count;
                while (--ix >= 0) {
                    // Only matching recordset values get considered.
                    if (PathAliases[ix].RecordSet == recordSet) {
                        // Swap an initial PathAlias.PathInViewTbl table for the PathAlias.RootPath, preserving the remainder of the supplied (browserded table) path
                        DBI_Path alias = p.TryReplacePrefix(PathAliases[ix].PathInViewTbl, PathAliases[ix].RootPath);
                        if (alias != null) {
                            // Among matching aliases the shortest path wins, and with equal
                            // lengths the earlier alias, as later hits replace on <=.
                            if (rslt == null || alias.Length <= rslt.Length) {
                                rslt = alias;
                            }
                        }
                    }
                }
            }
            // Always use the basic linkage if it maps, and use it preferentially if the recordSet is 0
            if (recordSet == 0 && PathToEditRecordRow != null) {
                DBI_Path simple = DBI_Path.NewFromAssuredPath(PathToEditRecordRow, p);
                if (simple != null) {
                    if (rslt == null || simple.Length <= rslt.Length) {
                        rslt = simple;
                    }
                }
            }
            return rslt;
        }

        internal List<AdditionalVerbArg> AdditionalVerbs {
            get {
                return GetMultiAttributeWithDefaulting<AdditionalVerbArg>(AdditionalVerbArg.OrganizationObject);
            }
        }
        /// <summary>
        /// An immediate/local sub-object that maintains filter state, column management state, and list of items.
        /// </summary>
        private BTbl BTbl {
            get {
                // NOTE We only do this once for prefetching purposes - error semantics are specified to take this into account
                // See comments in BTbl about CtorArg errors.
                if (pBTbl == null) {
                    List<BTbl.ListColumnArg> lcNodes = GetMultiAttributeWithDefaulting<BTbl.ListColumnArg>(Dalsavik.Libraries.Presentation.BTbl.ListColumnArg.OrganizationObject);
                    List<BTbl.IBTblFilterArg> fNodes = GetMultiAttributeWithDefaulting<BTbl.IBTblFilterArg>(Dalsavik.Libraries.Presentation.BTbl.IBTblFilterArg.OrganizationObject);
                    List<BTbl.ICtorArg> nodes = null;
                    if (lcNodes != null) {
                        // List columns come before filters in the argument order given to BTbl.
                        nodes = lcNodes.ConvertAll(x => (BTbl.ICtorArg)x);
                        if (fNodes != null) {
                            nodes.AddRange(fNodes.ConvertAll(x => (BTbl.ICtorArg)x));
                        }
                    } else if (fNodes != null) {
                        nodes = fNodes.ConvertAll(x => (BTbl.ICtorArg)x);
                    } else {
                        nodes = new List<BTbl.ICtorArg>();
                    }
                    pBTbl = new BTbl(nodes.ToArray());
                }
                return pBTbl;
            }
        }
        public bool FilterIsConstantFalse {
            get {
                return BTbl.AnyFilterIsConstantFalse;
            }
        }
        public void AddBrowserFilters(BrowseLogic manager, int viewIndex) {
            BTbl.AddBrowserFilters(manager, viewIndex);
        }
        public List<BTbl.ListColumnArg> ListColumnArgs {
            get {
                // Unlike the internal list properties, this never returns null.
                return GetMultiAttributeWithDefaulting<BTbl.ListColumnArg>(Dalsavik.Libraries.Presentation.BTbl.ListColumnArg.OrganizationObject) ?? new List<BTbl.ListColumnArg>();
            }
        }
        #endregion Operations
    }
}
