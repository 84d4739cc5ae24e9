using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation
{
	public partial class CompositeView : CtorArgCollection {
		#region Arg classes
		/// <summary>
		/// Sets a type to be used when a selection is made in an opposite composite view. If no such arguments are used, then the selection must be of the type of EditTbl to open this view.
		/// For example if the EditTbl lists Telephone Extensions, you may want to replace that with Persons or Departments, so that selections of that type can cause creation of a new extension as well as
		/// replacing coming from a Telephone Extension selection. Selections of Telephone Extensions to this view will cause the View to be opened on the userTelephoneExtension column of the selection.
		/// This parameter is a >= list. Use multiple entries to allow multiple parent types.
		/// </summary>
		/// <param name="viewIndex">Index of another composite view - the parent of this view in the view chain.</param>
		/// <returns></returns>
		public static ICtorArg ParentType(int viewIndex) {
			return new ParentTypeArg(viewIndex);
		}
		/// <summary>
		/// ParentType entries stack: IsSingleValued is false, so every ParentType(...) argument
		/// adds one more allowed parent view index.
		/// </summary>
		private class ParentTypeArg : ICtorArg {
			public ParentTypeArg(int parentViewIndex) {
				ParentViewIndex = parentViewIndex;
			}
			public readonly int ParentViewIndex;
			/// <summary>
			/// One shared Organization instance serves as the lookup key for this argument kind;
			/// the getters in CompositeView pass this same object to find it again.
			/// </summary>
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Sets a flag about allowing creation of a new record that has no existing selections that are the opposite type of a linkage; this only applies when the EditTable is not determined via parent selection (which can be the case when the EditTable is a welter).
		/// </summary>
		/// <param name="allow">True iff the context-free new is to be allowed</param>
		/// <returns></returns>
		public static ICtorArg SetAllowContextFreeNew(bool allow) {
			return new AllowContextFreeNewArg(allow);
		}
		/// <summary>
		/// Only one value is kept for this argument kind, because IsSingleValued is true.
		/// </summary>
		private class AllowContextFreeNewArg : ICtorArg {
			public AllowContextFreeNewArg(bool allow) {
				Allow = allow;
			}
			public readonly bool Allow;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Specify an assignment to be performed from a Selection on this view to a DBI_Path in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="destPath"></param>
		/// <returns></returns>
		public static ICtorArg ContextFreeInit(DBI_Path sourcePath, DBI_Path destPath) {
			// Record set 0 is the one the edited record itself lives in.
			return ContextFreeInit(sourcePath, destPath, 0);
		}
		/// <summary>
		/// Specify an assignment to be performed from a Selection on this view to a DBI_Path in a record in the given RecordSet in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="destPath"></param>
		/// <param name="recordSet"></param>
		/// <returns></returns>
		public static ICtorArg ContextFreeInit(DBI_Path sourcePath, DBI_Path destPath, int recordSet) {
			// The browser path is wrapped as a BrowserPathValue by the Init constructor that takes
			// a DBI_Path source.
			return new Init(new PathTarget(destPath, recordSet), sourcePath);
		}
		/// <summary>
		/// Specify an assignment to be performed from a Selection on this view to dest in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="dest"></param>
		public static ICtorArg ContextFreeInit(DBI_Path sourcePath, EditInitTarget dest) {
			return new Init(dest, new BrowserPathValue(sourcePath));
		}
		/// <summary>
		/// Specify an assignment to be performed from source in a Selection on this view to a DBI_Path in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destPath"></param>
		public static ICtorArg ContextFreeInit(BrowserInitValue source, DBI_Path destPath) {
			return ContextFreeInit(source, destPath, 0);
		}
		/// <summary>
		/// Specify an assignment to be performed from source in a Selection on this view to a DBI_Path in a record in the given RecordSet in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destPath"></param>
		/// <param name="recordSet"></param>
		public static ICtorArg ContextFreeInit(BrowserInitValue source, DBI_Path destPath, int recordSet) {
			return new Init(new PathTarget(destPath, recordSet), source);
		}
		/// <summary>
		/// Specify an assignment to be performed from source in a Selection on this view to dest in this view's folder using a browser path value.
		/// NOTE: there is no ContextualInit() call defined to forward this call.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="dest"></param>
		public static ICtorArg ContextFreeInit(BrowserInitValue source, EditInitTarget dest) {
			return new Init(dest, source);
		}
		/// <summary>
		/// One assignment for a new record: a value read from the browser selection and the place
		/// in the editor it is written to. Many of these may be given to one view.
		/// </summary>
		public class Init : ICtorArg {
			public readonly BrowserInitValue InitValue;
			public readonly EditInitTarget InitTarget;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public Init(EditInitTarget dest, BrowserInitValue source) {
				InitValue = source;
				InitTarget = dest;
			}
			/// <summary>
			/// These constructors let either side be a plain DBI_Path; a destination path always
			/// becomes record set 0 through PathTarget(dest).
			/// </summary>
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
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Specify an assignment to be performed from a Selection of type selectionRecordType in this view to a DBI_Path in this view's folder. 
		/// </summary>
		/// <param name="selectionRecordType"></param>
		/// <param name="sourcePath"></param>
		/// <param name="destPath"></param>
		/// <returns></returns>
		public static ICtorArg ContextualInit(int selectionRecordType, DBI_Path sourcePath, DBI_Path destPath) {
			// A single record type and a single Init are wrapped in arrays, so ContextualInitArg
			// always sees arrays. Null conditions mean none are tested.
			return new ContextualInitArg(new int[] { selectionRecordType }, null, new Init[] { new Init(destPath, sourcePath) });
		}
		/// <summary>
		/// Specify several assignments to be performed from a Selection of type selectionRecordType in this view to dest records in this view's folder. 
		/// </summary>
		/// <param name="selectionRecordType"></param>
		/// <param name="multipleInits"></param>
		public static ICtorArg ContextualInit(int selectionRecordType, params Init[] multipleInits) {
			return new ContextualInitArg(new int[] { selectionRecordType }, null, multipleInits);
		}
		/// <summary>
		/// Specify several assignments to be performed from a Selection of type selectionRecordType in this view to dest records in this view's folder,
		/// testing conditions (each one is the conjunction of conditions in one AddRecognitionCondition() call) against the source record
		/// </summary>
		/// <param name="selectionRecordType"></param>
		/// <param name="conditions"></param>
		/// <param name="multipleInits"></param>
		public static ICtorArg ContextualInit(int selectionRecordType, Condition[] conditions, params Init[] multipleInits) {
			return new ContextualInitArg(new int[] { selectionRecordType }, conditions, multipleInits);
		}
		/// <summary>
		/// Specify an assignment to be performed from a Selection of type selectionRecordTypes in this view to a DBI_Path in this view's folder.
		/// </summary>
		/// <param name="selectionRecordTypes"></param>
		/// <param name="sourcePath"></param>
		/// <param name="destPath"></param>
		/// <returns></returns>
		public static ICtorArg ContextualInit(int[] selectionRecordTypes, DBI_Path sourcePath, DBI_Path destPath) {
			return new ContextualInitArg(selectionRecordTypes, null, new Init[] { new Init(destPath, sourcePath) });
		}
		/// <summary>
		/// Specify several assignments to be performed from a Selection of type selectionRecordType in this view to dest records in this view's folder. 
		/// </summary>
		/// <param name="selectionRecordTypes"></param>
		/// <param name="multipleInits"></param>
		public static ICtorArg ContextualInit(int[] selectionRecordTypes, params Init[] multipleInits) {
			return new ContextualInitArg(selectionRecordTypes, null, multipleInits);
		}
		/// <summary>
		/// Specify several assignments to be performed from a Selection of type selectionRecordType in this view to dest records in this view's folder,
		/// testing conditions (each one is the conjunction of conditions in one AddRecognitionCondition() call) against the source record
		/// </summary>
		/// <param name="selectionRecordTypes"></param>
		/// <param name="conditions"></param>
		/// <param name="multipleInits"></param>
		public static ICtorArg ContextualInit(int[] selectionRecordTypes, Condition[] conditions, params Init[] multipleInits) {
			return new ContextualInitArg(selectionRecordTypes, conditions, multipleInits);
		}
		/// <summary>
		/// A test on the source record; when it fails, FailedConditionTip is the key of the tip
		/// that explains why.
		/// </summary>
		public class Condition {
			public readonly SqlExpression Expr;
			public readonly Key FailedConditionTip;
			public Condition(SqlExpression expr, Key failedConditionTip) {
				Expr = expr;
				FailedConditionTip = failedConditionTip;
			}
		}
		/// <summary>
		/// Holds which selection record types allow a contextual new, the optional conditions and
		/// the inits to run. Its presence also counts toward CanEdit for mode 0 and toward
		/// HasContextualNew.
		/// </summary>
		internal class ContextualInitArg : ICtorArg {
			public ContextualInitArg(int[] selectionRecordTypes, Condition[] conditions, Init[] inits) {
				SelectionRecordTypes = selectionRecordTypes;
				Conditions = conditions;
				Initializations = inits;
			}
			public readonly int[] SelectionRecordTypes;
			public readonly Condition[] Conditions;
			public readonly Init[] Initializations;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// This allows the addition of an edit-default right-click command which is joined to a single button with edit/default commands. There are
		/// a number of conditions that are typically observed to when this is used
		/// </summary>
		/// <param name="groupKey">The key passed to ITableView.AddJoinedEditDefaultMenu; the menu is normally also a submenu of the 'Additional Operations' menu.</param>
		public static ICtorArg AdditionalEditDefaultsGroupKey(Key groupKey) {
			return new AdditionalEditDefaultsGroupArg(groupKey);
		}
		/// <summary>
		/// Read back through EditDefaultsGroupKey; it yields null when this argument is not given.
		/// </summary>
		private class AdditionalEditDefaultsGroupArg : ICtorArg {
			public AdditionalEditDefaultsGroupArg(Key groupKey) {
				GroupKey = groupKey;
			}
			public readonly Key GroupKey;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// This allows the insertion of a new 'New Command Group E_xtension' (which can be converted into a menu)
		/// </summary>
		/// <param name="menuCaptionAndGroupKey">commands are joined to this menu which is conjoined with the main New button in the 'New Commands' menu.</param>
		/// <returns></returns>
		public static ICtorArg NewCommandGroup(Key menuCaptionAndGroupKey) {
			return new NewCommandGroupArg(menuCaptionAndGroupKey);
		}
		private class NewCommandGroupArg : ICtorArg {
			public NewCommandGroupArg(Key menuCaptionAndGroupKey) {
				MenuCaptionAndGroupKey = menuCaptionAndGroupKey;
			}
			public readonly Key MenuCaptionAndGroupKey;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// This allows the joining of the New command in 'New Commands' menu to a menu. The 'New Commands' menu does not appear, rather its menu is joined to a
		/// group (which can be specified via NewCommandGroup and will be the main New Command if not specified)
		/// </summary>
		/// <param name="captionKey">the Menu caption of 'New Commands'. If specified, the NewCommandGroup should NOT be specified.</param>
		/// <returns></returns>
		public static ICtorArg JoinedNewCommand(Key captionKey) {
			return new JoinedNewCommandArg(captionKey);
		}
		/// <summary>
		/// Read back through JoinedNewCommandCaptionKey; only one is kept.
		/// </summary>
		private class JoinedNewCommandArg : ICtorArg {
			public JoinedNewCommandArg(Key captionKey) {
				CaptionKey = captionKey;
			}
			public readonly Key CaptionKey;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Allow path redirection to EditTbl by arbitrary path. Tbl paths must also be translatable using the linkage path to a DBI_Path that is accepted by the code generating the selections.
		/// </summary>
		/// <param name="rootPath"></param>
		/// <param name="pathInViewTbl"></param>
		/// <returns></returns>
		public static ICtorArg PathAlias(DBI_Path rootPath, DBI_Path pathInViewTbl) {
			return new PathAliasArg(rootPath, pathInViewTbl, 0);
		}
		/// <summary>
		/// Allow path redirection to the RecordSet in the EditTbl by arbitrary path. Tbl paths must also be translatable using the linkage path to a DBI_Path that is accepted by the code generating the selections.
		/// </summary>
		/// <param name="rootPath"></param>
		/// <param name="pathInViewTbl"></param>
		/// <param name="recordSet"></param>
		/// <returns></returns>
		public static ICtorArg PathAlias(DBI_Path rootPath, DBI_Path pathInViewTbl, int recordSet) {
			return new PathAliasArg(rootPath, pathInViewTbl, recordSet);
		}
		/// <summary>
		/// RootPath is the prefix on the browser side and PathInViewTbl is what replaces it on the
		/// editor side. The map methods apply the swap in both directions and scan the aliases from
		/// last to first.
		/// </summary>
		private class PathAliasArg : ICtorArg {
			public PathAliasArg(DBI_Path rootPath, DBI_Path pathInViewTbl, int recordSet) {
				RootPath = rootPath;
				PathInViewTbl = pathInViewTbl;
				RecordSet = recordSet;
			}
			public readonly DBI_Path RootPath, PathInViewTbl;
			public readonly int RecordSet;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Modify default icon and title of view.
		/// </summary>
		/// <param name="ident"></param>
		/// <returns></returns>
		public static ICtorArg IdentificationOverride(Tbl.TblIdentification ident) {
			return new IdentificationOverrideArg(ident);
		}
		private class IdentificationOverrideArg : ICtorArg {
			public IdentificationOverrideArg(Tbl.TblIdentification ident) {
				Identification = ident;
			}
			public readonly Tbl.TblIdentification Identification;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Specify whether this view's parent is to include a new command that leads to this view (independent of having a down link to this view).
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		public static ICtorArg ExportNewVerb(bool setting) {
			return new ExportNewVerbArg(setting);
		}
		private class ExportNewVerbArg : ICtorArg {
			public ExportNewVerbArg(bool setting) {
				Setting = setting;
			}
			public readonly bool Setting;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Add a condition to what rows we would like to match from the Table determined by our parent table index. NOTE - setting this overrides the default condition - to retain checks for linkage, you must
		/// explicitly add &lt;pathToReferenceRow&gt; SqlExpression.IsNotNull()
		/// </summary>
		/// <param name="expr"></param>
		/// <returns></returns>
		public static ICtorArg AddRecognitionCondition(SqlExpression expr) {
			return new RecognitionConditionArg(expr);
		}
		/// <summary>
		/// Remove any unchecked condition other than requiring that the LinkageColumn be non-null, increasing the
		/// number of records that can be selected for editing here (which might cause degraded performance).
		/// For backwards compatibility
		/// </summary>
		/// <returns></returns>
		public static ICtorArg RecognizeByValidEditLinkage() {
			return new RecognitionConditionArg(null);
		}
		/// <summary>
		/// A null RecognitionExpression stands for "edit linkage is not null". RecognitionCondition
		/// builds that test from EditRecordLinkagePath when it reads the conditions, so the linkage
		/// must exist by then.
		/// </summary>
		private class RecognitionConditionArg : ICtorArg {
			public RecognitionConditionArg(SqlExpression recognitionExpression) {
				RecognitionExpression = recognitionExpression;
			}
			public readonly SqlExpression RecognitionExpression;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Add an local (to this composite view) editing verb. This verb goes to the end of the list well below generated stuff including the generated commands used for selections.
		/// options are a bit weird because pre-C# v2, conversion was impossible.
		/// </summary>
		/// <param name="commandName">The name of the command to add to our local editing verbs</param>
		/// <param name="creatorDelegate"></param>
		/// <returns></returns>
		public static ICtorArg AdditionalVerb(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
			return new AdditionalVerbArg(commandName, creatorDelegate);
		}
		/// <summary>
		/// For backwards compatibility. All new code should be using SelectionOperationFloaterCommandSet.SetSource to register its requirements.
		/// </summary>
		/// <param name="commandName"></param>
		/// <param name="creatorDelegate"></param>
		/// <returns></returns>
		public static ICtorArg AdditionalMultiVerb(Key commandName, CreateMultiVerbCommandDelegate creatorDelegate) {
			return new AdditionalVerbArg(commandName, creatorDelegate);
		}
		public delegate ICommand CreateVerbCommandDelegate(BrowseLogic browserLogic, int viewIndex);
		public delegate ICommand CreateMultiVerbCommandDelegate(BrowseLogic browserLogic, int viewIndex, ref BrowseLogic.RowContentChangedHandler notification);
		/// <summary>
		/// Only one of the two delegates is set; which one depends on the constructor used.
		/// </summary>
		internal class AdditionalVerbArg : ICtorArg {
			public AdditionalVerbArg(Key commandName, CreateVerbCommandDelegate creatorDelegate) {
				CommandName = commandName;
				CreateEditCommand = creatorDelegate;
			}
			public AdditionalVerbArg(Key commandName, CreateMultiVerbCommandDelegate creatorDelegate) {
				CommandName = commandName;
				CreateMultiEditCommand = creatorDelegate;
			}
			public readonly Key CommandName;
			public readonly CreateVerbCommandDelegate CreateEditCommand;
			public readonly CreateMultiVerbCommandDelegate CreateMultiEditCommand;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Add a verb that uses any or all of the linkage path, a link table, a condition and a permissions operation to create a context free command that is attached to selections from this Tbl that match the condition.
		/// Use RecognizeByValidEditLinkage to add linkage path non-null to the specified condition.
		/// </summary>
		/// <param name="commandName"></param>
		/// <param name="linkagePath"></param>
		/// <param name="editTbl"></param>
		/// <param name="condition"></param>
		/// <param name="conditionFailureTip"></param>
		/// <param name="initialMode"></param>
		/// <param name="additionalMode"></param>
		/// <param name="permissionsOp"></param>
		public static ICtorArg AdditionalViewVerb(Key commandName, Key tip, DelayedCreateTbl editTbl, DBI_Path linkagePath, SqlExpression condition = null, Key conditionFailureTip = null, EdtMode initialMode = EdtMode.View, EdtMode additionalMode = EdtMode.Edit, TableOperationRightsGroup.TableOperation permissionsOp = 0) {
			// Only the row part of the path is used. The overload below does the work.
			return AdditionalViewVerb(commandName, tip, editTbl, linkagePath.PathToReferencedRow, condition, conditionFailureTip, initialMode, additionalMode, permissionsOp);
		}
		/// <summary>
		/// Add a verb that uses any or all of the linkage path, a link table, a condition and a permissions operation to create a context free command that is attached to selections from this Tbl that match the condition.
		/// Use RecognizeByValidEditLinkage to add linkage path non-null to the specified condition.
		/// </summary>
		/// <param name="commandName"></param>
		/// <param name="linkagePath"></param>
		/// <param name="editTbl"></param>
		/// <param name="condition"></param>
		/// <param name="conditionFailureTip"></param>
		/// <param name="initialMode"></param>
		/// <param name="additionalMode"></param>
		/// <param name="permissionsOp"></param>
		public static ICtorArg AdditionalViewVerb(Key commandName, Key tip, DelayedCreateTbl editTbl, DBI_PathToRow linkagePath, SqlExpression condition = null, Key conditionFailureTip = null, EdtMode initialMode = EdtMode.View, EdtMode additionalMode = EdtMode.Edit, TableOperationRightsGroup.TableOperation permissionsOp = 0) {
			return AdditionalMultiVerb(commandName, (BrowseLogic browserLogic, int viewIndex, ref BrowseLogic.RowContentChangedHandler notification) =>
				{
					// With a compound linkage, no command is made for a view whose filter already
					// has the referencing column; the null means "no verb".
					if (linkagePath.IsCompound && browserLogic.nodePathInFilter(linkagePath.PathToReferencingColumn, viewIndex))
						return null;
					// A missing editTbl is looked up from the referenced table. The result is
					// written back into the captured variable, so later calls of this delegate
					// reuse it.
					if (editTbl == null)
						editTbl = TblRegistry.FindDelayedEditTbl(linkagePath.ReferencedTable);
					if (editTbl == null)
						return null;
					var tbl = editTbl.Tbl;
					var etbl = ETbl.Find(tbl);
					// The command needs an ETbl that allows view mode. If there is none, no verb
					// is added rather than one that is always disabled.
					if (etbl == null || !etbl.AllowedInitialMode(EdtMode.View))
						return null;
					// The command is enabled only while every disabler allows it. The permission
					// disabler comes first, and the condition disabler below is added to it.
					var viewCommand = new MultiCommandIfAllEnabled(new BrowseLogic.AdditionalEditCommand(browserLogic, viewIndex, tip, initialMode, additionalMode, tbl, linkagePath), new Dalsavik.Libraries.XAF.UI.IDisablerProperties[] {
							tbl.GetPermissionBasedDisabler( browserLogic.DB.Session, permissionsOp )
						});
					if (condition != null) {
						// The condition is written against tbl paths. It is remapped to browser
						// sources for this view index, and the ref notification lets the disabler
						// react to row changes.
						viewCommand.Add(new BrowseLogic.ExpressionConditionDisabler(browserLogic, browserLogic.GetTblPathExpressionMappedToSources(condition, viewIndex), conditionFailureTip, ref notification));
					}
					return viewCommand;
				} );
		}
		/// <summary>
		/// Describes the DBI_Path from the current EditTbl's record in the selected record to the newly created record (creating the 'parent' relationship from this composite view for new
		/// records).
		/// </summary>
		/// <param name="parentPath"></param>
		/// <returns></returns>
		public static ICtorArg SetParentPath(DBI_Path parentPath) {
			return new ParentLinkageArg(parentPath);
		}
		/// <summary>
		/// Describes the DBI_Path from the EditRecordLinkagePath record in the newly created record to the selected record (creating the 'parent' relationship from this composite view for new
		/// records).
		/// </summary>
		/// <param name="parentExpression"></param>
		/// <returns></returns>
		public static ICtorArg SetParentExpression(SqlExpression parentExpression) {
			return new ParentLinkageArg(parentExpression);
		}
		/// <summary>
		/// Exactly one of ParentPath and ParentExpression is set, depending on the constructor, and
		/// the other stays null. Only one ParentLinkageArg is kept.
		/// </summary>
		private class ParentLinkageArg : ICtorArg {
			public ParentLinkageArg(DBI_Path parentPath) {
				ParentPath = parentPath;
			}
			public ParentLinkageArg(SqlExpression parentExpression) {
				ParentExpression = parentExpression;
			}
			public readonly DBI_Path ParentPath;
			public readonly SqlExpression ParentExpression;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Specify an additional group name to check. By the way, you can set it to empty string to suppress user-group specific checks.
		/// </summary>
		/// <param name="groupName"></param>
		/// <returns></returns>
		public static ICtorArg SetAdditionalPermissionGroupName(string groupName) {
			return new AdditionalPermissionGroupNameArg(groupName);
		}
		/// <summary>
		/// Specify an additional group name to check.
		/// </summary>
		/// <param name="tableSchema"></param>
		/// <returns></returns>
		public static ICtorArg SetAdditionalPermissionGroupName(DBI_Table tableSchema) {
			// The table's MainTableName is used as the group name.
			return new AdditionalPermissionGroupNameArg(tableSchema.MainTableName);
		}
		private class AdditionalPermissionGroupNameArg : ICtorArg {
			public AdditionalPermissionGroupNameArg(string groupName) {
				GroupName = groupName;
			}
			public readonly string GroupName;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// Specify this parameter to control whether the linkage through the EditTbl's InternalId to the to-be-created or to-be-edited record is explicitly to the EditTbl.Schema.InternalId or
		/// a path that will then need to be checked for access restrictions based on the selected parent node.  The default behaviour as of April 2004 is to check all newly created paths to satisfy
		/// accessibility rights of the object we are linking to, so we no longer need to generate this extra information.
		/// </summary>
		/// <param name="useDefaultLinkage"></param>
		/// <returns></returns>
		public static ICtorArg UseDefaultLinkage(bool useDefaultLinkage) {
			return new UseDefaultLinkageArg(useDefaultLinkage);
		}
		private class UseDefaultLinkageArg : ICtorArg {
			public UseDefaultLinkageArg(bool useDefaultLinkage) {
				UseDefaultLinkage = useDefaultLinkage;
			}
			public readonly bool UseDefaultLinkage;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		/// <summary>
		/// If specified, this view is to use the same panel as the view indicated by the viewIndex parameter, which is presumably the
		/// index of another view in the Tbl structure.
		/// Use of this option may inhibit Tbl merging.
		/// </summary>
		/// <param name="viewIndex"></param>
		/// <returns></returns>
		public static ICtorArg UseSamePanelAs(int viewIndex) {
			return new UseSamePanelAsArg(viewIndex);
		}
		/// <summary>
		/// The default of -1 from SamePanelAs means no shared panel.
		/// </summary>
		private class UseSamePanelAsArg : ICtorArg {
			public UseSamePanelAsArg(int viewIndex) {
				CommonPanelIndex = viewIndex;
			}
			public readonly int CommonPanelIndex;
			internal static readonly Organization OrganizationObject = new Organization();
			#region Standard members
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			internal class Organization : ICtorArgOrganization {
				#region Standard members
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Standard members
			}
			#endregion Standard members
		}
		#endregion Arg classes
	}
}
