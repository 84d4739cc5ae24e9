using System;
using System.Collections.Generic;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Encapsulate all the aspects of an Editor on a Tbl that need to be different for each use, even for a given Tbl.
	/// </summary>
	public partial class ETbl : CtorArgCollection, Tbl.IAttr {
		/// <summary>
		/// Access array supplied by the clone source; consumed and nulled the first time
		/// InitialAccess is evaluated.
		/// </summary>
		protected bool[] pBasisAccess;
		/// <summary>
		/// Lazily built by InitialAccess, one entry per EdtMode indexed by the mode's integer
		/// value.
		/// </summary>
		private bool[] pInitialAccess;

		#region Constructors (static functions returning arguments to constructors of children of ETblTbl)
		public static ICtorArg UseNewConcurrency(bool useNew) {
			return new UseNewConcurrencyArg(useNew);
		}

		private sealed class UseNewConcurrencyArg : ICtorArg {
			public UseNewConcurrencyArg(bool useNew) {
				UseNewConcurrency = useNew;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
			public readonly bool UseNewConcurrency;
		}

		public static ICtorArg AllowConcurrencyErrorOverride(bool useNew) {
			return new AllowConcurrencyErrorOverrideArg(useNew);
		}

		private sealed class AllowConcurrencyErrorOverrideArg : ICtorArg {
			public AllowConcurrencyErrorOverrideArg(bool allow) {
				AllowConcurrencyErrorOverride = allow;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
			public readonly bool AllowConcurrencyErrorOverride;
		}

		/// <summary>
		/// Specify a row edit-type override for the identified row
		/// </summary>
		/// <param name="path"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static ICtorArg RowEditType(DBI_Path path, int recordSet, RecordManager.RowInfo.RowEditTypes type) {
			return new RowEditTypeArg(path, recordSet, type);
		}
		private class RowEditTypeArg : ICtorArg, ISchemaDependentCtorArg {
			public RowEditTypeArg(DBI_Path path, int recordSet, RecordManager.RowInfo.RowEditTypes type) {
				Path = path;
				RecordSet = recordSet;
				Type = type;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			/// <summary>
			/// Multi-valued, so every RowEditType given is kept rather than only the last one.
			/// </summary>
			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return false;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
			public readonly DBI_Path Path;
			public readonly int RecordSet;
			public readonly RecordManager.RowInfo.RowEditTypes Type;
			/// <summary>
			/// Produces the same override keyed to the default-schema path, which ForDefaultTbl
			/// uses when copying.
			/// </summary>
			public ICtorArg ForDefaultSchema {
				get {
					return new RowEditTypeArg(Path.DefaultPath, RecordSet, Type);
				}
			}
		}

		/// <summary>
		/// Specify whether the editor (on this Tbl) should disallow the editor's higher level
		/// EdtMode.New. This restriction may be specified on ETbls for Views to place on
		/// the editors on the part that is the "owning Tbl" of the view.
		/// </summary>		
		/// <param name="onlyOnce"></param>
		/// <returns></returns>
		public static ICtorArg NewOnlyOnce(bool onlyOnce) {
			return new NewOnlyOnceArg(onlyOnce);
		}
		private class NewOnlyOnceArg : ICtorArg {
			public bool OnlyOnce;

			public NewOnlyOnceArg(bool onlyOnce) {
				OnlyOnce = onlyOnce;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
		}

		/// <summary>
		/// Specify whether the editor (on this Tbl) should allow the given EdtModes on it.
		/// All modes that appear first are allowed and all EdtModes that appear later are not.
		/// Modes that are unspecified are indeterminate (or not allowed, depending on the application)
		/// </summary>
		/// <param name="accessible"></param>
		/// <param name="editModes"></param>
		/// <returns></returns>
		public static IETblOrCompositeViewCtorArg EditorAccess(bool accessible, params EdtMode[] editModes) {
			return new EditorAccessArg(accessible, editModes);
		}
		internal class EditorAccessArg : IETblOrCompositeViewCtorArg {
			public bool Accessible;
			public EdtMode[] EditModes;

			public EditorAccessArg(bool accessible, params EdtMode[] editModes) {
				Accessible = accessible;
				EditModes = editModes;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			/// <summary>
			/// Multi-valued, so the EditorAccess arguments are all applied in the order they were
			/// given.
			/// </summary>
			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return false;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
		}

		public static IETblOrCompositeViewCtorArg EditorDefaultAccess(bool accessible) {
			return new EditorDefaultAccessArg(accessible);
		}

		internal class EditorDefaultAccessArg : IETblOrCompositeViewCtorArg {
			public EditorDefaultAccessArg(bool accessible) {
				Accessible = accessible;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			internal static readonly Organization OrganizationObject = new Organization();
			public bool Accessible;
		}

		public static ICtorArg CreateCustomDataSet(bool useCustom) {
			return new CreateCustomDataSetArg(useCustom);
		}
		private class CreateCustomDataSetArg : ICtorArg {
			public CreateCustomDataSetArg(bool useCustom) {
				UseCustom = useCustom;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
			public readonly bool UseCustom;
		}

		public static ICtorArg LogicClass(Type editorLogicType) {
			return new CustomLogicClassArg(editorLogicType);
		}
		public static ICtorArg DefaultLogicClass() {
			return new CustomLogicClassArg(null);
		}
		public sealed class CustomLogicClassArg : ICtorArg {
			public readonly Type EditLogicType;
			public CustomLogicClassArg(Type editLogicType) {
				EditLogicType = editLogicType;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
		}
		public delegate EditLogic.ICommandSetEntry CustomCommandCreatorDelegate(EditLogic editorLogic);
		public static ICtorArg CustomCommand(CustomCommandCreatorDelegate creatorDelegate) {
			return new CustomCommandArg(creatorDelegate);
		}
		internal sealed class CustomCommandArg : ICtorArg {
			public readonly CustomCommandCreatorDelegate CreateCommand;

			public CustomCommandArg(CustomCommandCreatorDelegate creatorDelegate) {
				CreateCommand = creatorDelegate;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return false;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
		}
		public static ICtorArg SetAllowMultiRecordEditing(bool allow) {
			return new AllowMultiRecordEditingArg(allow);
		}
		internal sealed class AllowMultiRecordEditingArg : ICtorArg {
			public readonly bool Allow;
			public AllowMultiRecordEditingArg(bool allow) {
				Allow = allow;
			}

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();
		}
		public enum MultiSelectNewModeBehaviours {
			/// <summary>
			/// Specify that multiple selection is allowed in the master (ECol) editor on the record but that the multiple selectable editors are to behave
			/// as though they only selected a single record when the master editor is in New mode (the template record, off the import grid).
			/// </summary>
			Single,
			/// <summary>
			/// Specify that multiple selection is allowed in the master (ECol) editor on the record and that the multiple selectable editors are also in a multiple selectable
			/// mode when the master editor is in New mode (the template record, off the import grid).
			/// </summary>
			Multi,
			/// <summary>
			/// Specify that multiple selection is allowed in the master (ECol) editor on the record but that the multiple selectable editors behave in a manner appropriate to
			/// the way the application is normally used, with application defaults applying. This will generally mean that a data import process will always import using the
			/// multiple row selecting mode of the editors and only the user interface will bother to distinguish between "always import as multi" and "always import as single"
			/// when the master editor is in New mode (the template record, off the import grid).
			/// </summary>
			Automatic
		};
		internal sealed class MultiSelectNewModeBehaviourArg : ICtorArg, ECol.ICtorArg {
			public readonly MultiSelectNewModeBehaviours Setting;
			public MultiSelectNewModeBehaviourArg(MultiSelectNewModeBehaviours setting) {
				Setting = setting;
			}

			#region CtorArgCollection.ICtorArg Members

			public ICtorArgOrganization CtorArgOrganization {
				get { return OrganizationObject; }
			}
			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();

			#endregion
		}
		public static ICtorArg SetMultiSelectNewModeBehaviour(MultiSelectNewModeBehaviours setting) {
			return new MultiSelectNewModeBehaviourArg(setting);
		}
		public class CloseHandlerClassArg : ICtorArg {
			public enum CloseHandlerDecision {
				/// <summary>
				/// The integer values carry meaning to callers: negative means keep open, zero
				/// means close, positive leaves the choice to the caller.
				/// </summary>
				DoNotClose = -1,
				Close = 0,
				YouDecide = 1
			}
			public readonly CloseHandlerDelegate CloseHandler;
			public CloseHandlerClassArg(CloseHandlerDelegate closeHandler) {
				CloseHandler = closeHandler;
			}

			#region CtorArgCollection.ICtorArg Members

			public ICtorArgOrganization CtorArgOrganization {
				get { return OrganizationObject; }
			}
			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}

			// We have to make the organization fields internal because their values are
			// embedded in the callers of the static constructs.
			internal static readonly Organization OrganizationObject = new Organization();

			#endregion
			/// <summary>
			/// The delegate type of any closeHandler passed to SetCloseHandler
			/// </summary>
			/// <param name="logic"></param>
			/// <returns>One of: Close (if all clean), DoNotClose (some unclean/semi-clean remain) and "YouDecide" (no unclean but some semi-clean that a dialog can be used on)</returns>
			public delegate CloseHandlerDecision CloseHandlerDelegate(EditLogic logic);
		}
		public static ICtorArg SetCloseHandler(CloseHandlerClassArg.CloseHandlerDelegate handler) {
			return new CloseHandlerClassArg(handler);
		}
		#endregion
		public static CloseHandlerClassArg.CloseHandlerDelegate CloseHandler(ETbl etbl) {
			// Null when no close handler has been set, either here or in the default collection.
			return etbl.GetSingleAttributeWithDefaulting<CloseHandlerClassArg>(CloseHandlerClassArg.OrganizationObject)?.CloseHandler;
		}

		protected class PrintArg : ICtorArg {
			public static readonly ICtorArgOrganization OrganizationObject = new Organization();
			public PrintArg() {
			}
			public ICtorArgOrganization CtorArgOrganization {
				get { return OrganizationObject; }
			}
			internal sealed class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
		}
		/// <summary>
		/// Print arguments share PrintArg's organization, so only one print setting is held, and
		/// the lookups here assume it is a WindowsPrintArg.
		/// </summary>
		protected class WindowsPrintArg : PrintArg {
			public Tbl ReportTbl;
			public DBI_Path PathToId;
			public WindowsPrintArg(Tbl rtbl, DBI_Path pathToId) {
				ReportTbl = rtbl;
				PathToId = pathToId;
			}
		}
		public static ICtorArg Print(Tbl rtbl, DBI_Path pathToId) {
			return new WindowsPrintArg(rtbl, pathToId);
		}
		public static Tbl ReportTbl(ETbl etbl) {
			return etbl.GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject)?.ReportTbl;
		}
		public static DBI_Path ReportIdPath(ETbl etbl) {
			return etbl.GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject)?.PathToId;
		}
		public interface ISchemaDependentCtorArg : ICtorArg {
			ICtorArg ForDefaultSchema {
				get;
			}
		}
		#region Constructors
		/// <summary>
		/// Constructor for the ETbl and subclasses. Recommend that you make constructors of subclasses that have reasonable default constructs
		/// use params instead of overloading on all combinations. Any subclass constructors should begin with some more specific arguments needed for proper
		/// setup, and then accept the remaining arguments as params.
		/// Add any data fields to the subclass that are initialized in subclass constructors.
		/// </summary>
		public ETbl(params ICtorArg[] eArguments) {
			ProcessICtorArgs(eArguments);
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// Passes the evaluated access array so the clone keeps it even though the access
			// arguments have been cleared from this collection.
			return new ETbl() { pBasisAccess = InitialAccess };
		}
		public ETbl CloneWithChanges(params ICtorArg[] changes) {
			return (ETbl)base.CloneWithChanges(changes);
		}
		#endregion
		#region Interface IAttr
		/// <summary>
		/// Method to be invoked when the object is attached to a Tbl, after all the creation arguments have been processed.
		/// </summary>
		/// <param name="tbl">The new Tbl that has been created or copied and is now known.</param>
		public void AssignToTbl(Tbl tbl) {
			// Registers each record set that an override refers to, so the Tbl knows about it
			// before any rows are marked.
			List<RowEditTypeArg> overrides = GetMultiAttributeWithDefaulting<RowEditTypeArg>(RowEditTypeArg.OrganizationObject);
			if (overrides != null) {
				foreach (RowEditTypeArg ret in overrides) {
					tbl.ReferencedRecordSet(ret.RecordSet, ret.Path.Table);
				}
			}
		}
		#endregion
		/// <summary>
		/// Return a copy of this ETbl that can be used with the application's default schema.
		/// </summary>
		/// <returns></returns>
		public ETbl ForDefaultTbl() {
			List<CtorArgCollection.ICtorArg> newArgs = new List<CtorArgCollection.ICtorArg>();
			foreach (CtorArgCollection.ICtorArg ca in AllAttributes) {
				// Schema-dependent arguments are rebuilt against the default path; all others are
				// reused as they are.
				newArgs.Add(
					ca is ISchemaDependentCtorArg sdca ? sdca.ForDefaultSchema : ca
				);
			}
			// Appended last so it overrides any earlier access setting: the default-schema copy
			// never allows Delete or UnDelete.
			newArgs.Add(EditorAccess(false, EdtMode.Delete, EdtMode.UnDelete));
			// Using the clone target carries the current access array into the copy as its basis.
			ETbl copyETbl = (ETbl)MakeNewCloneTarget();
			copyETbl.ProcessICtorArgs(newArgs.ToArray());
			return copyETbl;
		}
		#region CtorArgCollection Members
		protected override CtorArgCollection DefaultCollection {
			get {
				// Settings not given here fall back to the application-wide default ETbl.
				return Application.Instance.GetInterface<ITblDrivenApplication>().DefaultETbl;
			}
		}
		#endregion

		public bool NeedCustomDataSet {
			get {
				CreateCustomDataSetArg ccdsa = GetSingleAttributeWithDefaulting<CreateCustomDataSetArg>(CreateCustomDataSetArg.OrganizationObject);
				return ccdsa != null && ccdsa.UseCustom;
			}
		}

		#region Editor Access
		public bool AllowedInitialMode(EdtMode editMode) {
			return InitialAccess[(int)editMode];
		}
		#endregion

		public bool[] ReachableAccessModes() {
			// May be the shared cached array, so it is cloned before any change is made.
			bool[] reachable = InitialAccess;
			if (reachable[(int)EdtMode.New]) {
				NewOnlyOnceArg nooa = GetSingleAttributeWithDefaulting<NewOnlyOnceArg>(NewOnlyOnceArg.OrganizationObject);
				if (nooa != null && nooa.OnlyOnce) {
					reachable = (bool[])reachable.Clone();
					// Reached only when OnlyOnce is true, so New always ends up false here.
					reachable[(int)EdtMode.New] = !nooa.OnlyOnce;
				}
			}
			return reachable;
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected bool[] InitialAccess {
			get {
				if (pInitialAccess == null) {
					List<EditorAccessArg> lst = GetMultiAttributeWithDefaulting<EditorAccessArg>(EditorAccessArg.OrganizationObject);
					EditorDefaultAccessArg defAA = GetSingleAttributeWithDefaulting<EditorDefaultAccessArg>(EditorDefaultAccessArg.OrganizationObject);
					// A default-access argument, or no basis array, starts every mode from the
					// same value; true when no default is given at all.
					if (pBasisAccess == null || defAA != null) {
						// Sized by EdtMode.Max, so every cast of an EdtMode used as an
						// index must stay below that count.
						pInitialAccess = new bool[(int)EdtMode.Max];
						for (int i = pInitialAccess.Length; --i >= 0;)
							pInitialAccess[i] = defAA == null || defAA.Accessible;
					} else if (lst == null)
						pInitialAccess = pBasisAccess; // Nicely shared
					else
						pInitialAccess = (bool[])pBasisAccess.Clone(); // Need to modify it
					// Arguments apply in order, so a later mode entry wins: EditorAccess(true,
					// Edit) followed by EditorAccess(false, Edit) leaves Edit disallowed.
					if (lst != null) {
						foreach (EditorAccessArg eaa in lst)
							foreach (EdtMode eaaOne in eaa.EditModes)
								pInitialAccess[(int)eaaOne] = eaa.Accessible;
					}
					// We have to remove the ETblOrCompositeArgs that involve access specifiers since those should not
					// get copied into any AssignToTbl chained Editor (i.e. EditorAccessArgs are specific to
					// a single and particular editor rather than a multi-level view product) .
					// Note that you can remove them any time after pInitialAccess becomes nonnull since we are lazy evaluating
					// this property.
					pBasisAccess = null;
					// Clearing is safe only because pInitialAccess is already non-null and this
					// block never runs again for this instance.
					ClearAttribute(EditorAccessArg.OrganizationObject);
					ClearAttribute(EditorDefaultAccessArg.OrganizationObject);
				}
				return pInitialAccess;
			}
		}
		public bool IsUseNewConcurrency {
			get {
				UseNewConcurrencyArg uca = GetSingleAttributeWithDefaulting<UseNewConcurrencyArg>(UseNewConcurrencyArg.OrganizationObject);
				return uca != null && uca.UseNewConcurrency;
			}
		}

		public bool CanAllowConcurrencyErrorOverride {
			get {
				AllowConcurrencyErrorOverrideArg uca = GetSingleAttributeWithDefaulting<AllowConcurrencyErrorOverrideArg>(AllowConcurrencyErrorOverrideArg.OrganizationObject);
				// Overriding is allowed unless an argument explicitly says otherwise, including
				// when no argument exists at all.
				return uca == null || uca.AllowConcurrencyErrorOverride;
			}
		}

		public void MarkRowEditTypes(RecordManager rm) {
			List<RowEditTypeArg> overrides = GetMultiAttributeWithDefaulting<RowEditTypeArg>(RowEditTypeArg.OrganizationObject);
			// Having no overrides is a normal case and changes nothing.
			if (overrides == null)
				return;
			foreach (RowEditTypeArg ret in overrides)
				rm.SpecifyRowEditType(ret.Path, ret.RecordSet, ret.Type);
		}

		public Type EditorLogicClassType {
			get {
				CustomLogicClassArg logicClass = EditorLogicClassArg;
				// When no logic class is given, or DefaultLogicClass supplied null, the base
				// EditLogic type is used.
				return logicClass?.EditLogicType ?? typeof(EditLogic);
			}
		}

		public CustomLogicClassArg EditorLogicClassArg {
			get {
				// Always returns whatever was the last one given (rather than a combination)
				return GetSingleAttributeWithDefaulting<CustomLogicClassArg>(CustomLogicClassArg.OrganizationObject);
			}
		}

		public bool CanPrint {
			get {
				// Any print argument makes printing available, whatever its fields hold.
				return GetSingleAttributeWithDefaulting<PrintArg>(PrintArg.OrganizationObject) != null;
			}
		}

		internal List<CustomCommandArg> CustomCommands {
			get {
				return GetMultiAttributeWithDefaulting<CustomCommandArg>(CustomCommandArg.OrganizationObject);
			}
		}

		internal bool AllowMultiRecordEditing {
			get {
				AllowMultiRecordEditingArg specified = GetSingleAttributeWithDefaulting<AllowMultiRecordEditingArg>(AllowMultiRecordEditingArg.OrganizationObject);
				// Multi-record editing is allowed unless an argument explicitly disables it.
				return specified == null || specified.Allow;
			}
		}

		internal static MultiSelectNewModeBehaviours? MultiSelectNewModeBehaviour(CtorArgCollection collection) {
			return collection.GetSingleAttributeWithDefaulting<MultiSelectNewModeBehaviourArg>(MultiSelectNewModeBehaviourArg.OrganizationObject)?.Setting;
		}

		public static ETbl Find(Tbl t) {
			return t.GetAttr<ETbl>();
		}

		#region GUIControl Visibility
		internal Tbl.Visibilities Visibility {
			get {
				List<HideNode> l = GetMultiAttributeOrEmptyListWithDefaulting<HideNode>(HideNode.OrganizationObject);
				Tbl.Visibilities visibility = Tbl.Visibilities.Visible;
				foreach (Tbl.IHidingAttr hideNode in l) {
					Tbl.Visibilities v = hideNode.GeneralVisibility;
					// Keeps the largest visibility value found, stopping early at Hidden, which
					// assumes Hidden is the largest.
					if (v > visibility) {
						visibility = v;
						if (visibility == Tbl.Visibilities.Hidden)
							break;
					}
				}
				return visibility;
			}
		}
		internal Translation.Key TipWhenNotVisible {
			get {
				List<HideNode> l = GetMultiAttributeOrEmptyListWithDefaulting<HideNode>(HideNode.OrganizationObject);
				Tbl.Visibilities visibility = Tbl.Visibilities.Visible;
				Translation.Key tWNV = null;
				foreach (Tbl.IHidingAttr hideNode in l) {
					Tbl.Visibilities v = hideNode.GeneralVisibility;
					// The tip is the one belonging to the node that set the highest visibility; it
					// stays null while everything is Visible.
					if (v > visibility) {
						visibility = v;
						tWNV = hideNode.TipWhenNotVisible;
						if (visibility == Tbl.Visibilities.Hidden)
							break;
					}
				}
				return tWNV;
			}
		}
		#endregion GUIControl Visibility
	}
}
