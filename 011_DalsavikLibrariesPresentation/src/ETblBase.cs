using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// This class defines the information stored on a table.
	/// It is used in constructing a TblBase using a CtorPatternMixin via a TblDrivenEditGenerator.
	/// This class provides all the default constructor arguments, and defines the default EditGenerator to be a TblDrivenEditGenerator
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class ETblBase : CtorArgCollection, TblBase.IAttr {
		#region ICtorArgs we support

		/// <summary>
		/// This constructor argument allows the mapping to or from new to concurrent editing for views or destination tables.
		/// (In other words, it enables the use of the OG_NewAtCommit argument to Set/PrepareForNewRecordsEdit/Update to imply
		/// the use of the OG_LinkNewCompanions argument, thus using the new database server functionality to do the UPDATE in
		/// a single step even if there are multiple updates for the same record set.</summary>
		public static ICtorArg UseNewConcurrency(bool useNew) {
			return new UseNewConcurrencyArg(useNew);
		}

		private class UseNewConcurrencyArg : ICtorArg {
			public readonly bool UseNewConcurrency;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public UseNewConcurrencyArg(bool useNew) {
				UseNewConcurrency = useNew;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				/// <summary>
				/// Single-valued, so only one UseNewConcurrency setting is kept per collection.
				/// </summary>
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion
			}
			internal static readonly UseNewConcurrencyArg.Organization OrganizationObject = new UseNewConcurrencyArg.Organization();
		}

		/// <summary>
		/// Use this ICtorArg to declare a specific mode for any of the record sets used in the table DataView
		/// </summary>
		/// <param name="path">The path which uniquely identifies a record-type target table or the improper-join path to a multi-record-type target table</param>
		/// <param name="recordSet">Compares equal to the SortID value of the RecordSetLike used and whose attributes specify the DBI selection to modify with the value of type</param>
		/// <param name="type">The RowEditType to apply for the specified targets.</param>
		/// <returns>An ICtorArg</returns>
		public static ICtorArg RowEditType(DBI_Path path, int recordSet, RecordManager.RowInfo.RowEditTypes type) {
			return new RowEditTypeArg(path, recordSet, type);
		}

		private class RowEditTypeArg : ICtorArg {
			public readonly DBI_Path Path;
			public readonly int RecordSet;
			public readonly RecordManager.RowInfo.RowEditTypes Type;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public RowEditTypeArg(DBI_Path path, int recordSet, RecordManager.RowInfo.RowEditTypes type) {
				this.Path = path;
				this.RecordSet = recordSet;
				this.Type = type;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				/// <summary>
				/// Multi-valued, so each RowEditType arg adds another path and record set entry
				/// instead of replacing earlier ones.
				/// </summary>
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion
			}
			internal static readonly RowEditTypeArg.Organization OrganizationObject = new RowEditTypeArg.Organization();
		}

		/// <summary>
		/// Use this ICtorArg to cause any cloned or new edit controls to permit New/Duplicate/etc mode only once (ie. after they
		/// go to Display mode, they will no longer be permitted to permit switching back to New mode again).
		/// </summary>
		/// <param name="onlyOnce">Determines whether locking is active or not</param>
		/// <returns>An ICtorArg</returns>
		public static ICtorArg NewOnlyOnce(bool onlyOnce) {
			return new NewOnlyOnceArg(onlyOnce);
		}

		private class NewOnlyOnceArg : ICtorArg {
			public bool OnlyOnce;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public NewOnlyOnceArg(bool onlyOnce) {
				this.OnlyOnce = onlyOnce;
			}
			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				public bool IsSingleValued {
					get {
						return true;
					}
				}

				#endregion
			}
			internal static readonly NewOnlyOnceArg.Organization OrganizationObject = new NewOnlyOnceArg.Organization();
		}

		/// <summary>
		/// Use this ICtorArg to control the EdtMode(s) accessible on the edit control clone (Display/Modify/New, ...). Pass it an array to specify multiple modes in a single ICtorArg.
		/// </summary>
		/// <param name="accessible">If true, use given modes for the new control. If false, cancel any specifications of enabling modes and enable only the given modes.</param>
		/// <param name="editModes">A list of modes to change.</param>
		/// <returns>An IETblOrCompositeViewCtorArg</returns>
		public static IETblOrCompositeViewCtorArg EditorAccess(bool accessible, params EdtMode[] editModes) {
			return new EditorAccessArg(accessible, editModes);
		}

		internal class EditorAccessArg : IETblOrCompositeViewCtorArg {
			public bool Accessible;
			public EdtMode[] EditModes;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public EditorAccessArg(bool accessible, params EdtMode[] editModes) {
				this.Accessible = accessible;
				// A call with no modes gives an empty array, and the arg then changes nothing.
				this.EditModes = editModes;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				/// <summary>
				/// Multi-valued, so several EditorAccess args combine, each overriding the modes it
				/// lists.
				/// </summary>
				public bool IsSingleValued {
					get {
						return false;
					}
				}

				#endregion
			}
			internal static readonly EditorAccessArg.Organization OrganizationObject = new EditorAccessArg.Organization();
		}

		/// <summary>
		/// Use this ICtorArg to control the default EdtMode access on the edit control clone (Display/Modify/New, ...). Pass true to grant default access for all edit modes and then use EditorAccess mixins to remove access, or pass false to deny default access for all edit modes and then use EditorAccess mixins to grant access.
		/// </summary>
		/// <param name="accessible">If true, use default access for all modes for the new control. If false, cancel any specifications of accessible modes and deny access for all modes.</param>
		/// <returns>An IETblOrCompositeViewCtorArg</returns>
		public static IETblOrCompositeViewCtorArg EditorDefaultAccess(bool accessible) {
			return new EditorDefaultAccessArg(accessible);
		}

		internal class EditorDefaultAccessArg : IETblOrCompositeViewCtorArg {
			public bool Accessible;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public EditorDefaultAccessArg(bool accessible)             {
				this.Accessible = accessible;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				/// <summary>
				/// Single-valued: one default per collection, which decides whether InitialAccess
				/// is rebuilt from scratch.
				/// </summary>
				public bool IsSingleValued {
					get {
						return true;
					}
				}

				#endregion
			}
			internal static readonly EditorDefaultAccessArg.Organization OrganizationObject = new EditorDefaultAccessArg.Organization();
		}

		/// <summary>
		/// Use this mixin on ETblCommon or ETbl or ETblMenuCommand to cause a visible command to bring up the print window for the Table being edited (Print or PrintSelection).
		/// </summary>
		protected class PrintArg : ICtorArg {
			#region ICtorArg Members

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}

			#endregion

			public static readonly ICtorArgOrganization OrganizationObject = new PrintArg.Organization();

			#region Nested type: Organization

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				public bool IsSingleValued {
					get {
						return true;
					}
				}

				#endregion
			}

			#endregion
		}
		/// <summary>
		/// Use this ICtorArg to specify whether the editor must override the CreateCustomDataSet abstract method and return a new object containing whatever custom things the Editor needs. In that case, the Editor is responsible for initializing and updating its custom parts of the DataSet.
		/// </summary>
		/// <param name="useCustom"></param>
		/// <returns></returns>
		public static ICtorArg CreateCustomDataSet(bool useCustom) {
			return new CreateCustomDataSetArg(useCustom);
		}

		private class CreateCustomDataSetArg : ICtorArg {
			public readonly bool UseCustom;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public CreateCustomDataSetArg(bool useCustom) {
				this.UseCustom = useCustom;
			}
			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				public bool IsSingleValued {
					get {
						return true;
					}
				}

				#endregion
			}
			internal static readonly CreateCustomDataSetArg.Organization OrganizationObject = new CreateCustomDataSetArg.Organization();
		}

		public delegate EditLogic.ICommandSetEntry CustomCommandCreatorDelegate(EditLogic editorLogic);
		/// <summary>
		/// This ICtorArg specifies a custom command to appear with the standard commands.
		/// </summary>
		/// <param name="creatorDelegate">Delegate to generate a command entry. The recipient of the command entry must handle executing the command.</param>
		/// <returns>An ICtorArg</returns>
		public static ICtorArg CustomCommand(CustomCommandCreatorDelegate creatorDelegate) {
			return new CustomCommandArg(creatorDelegate);
		}

		internal class CustomCommandArg : ICtorArg {
			public readonly CustomCommandCreatorDelegate CreateCommand;
			#region ICtorArg Members

			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			#endregion
			public CustomCommandArg(CustomCommandCreatorDelegate creatorDelegate) {
				this.CreateCommand = creatorDelegate;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				/// <summary>
				/// Multi-valued, so every CustomCommand arg adds another command.
				/// </summary>
				public bool IsSingleValued {
					get {
						return false;
					}
				}
				#endregion
			}
			internal static readonly CustomCommandArg.Organization OrganizationObject = new CustomCommandArg.Organization();
		}

		/// <summary>
		/// This ICtorArg specifies whether multiple copies of an edit control are permitted on this table.
		/// Multiple permitted edit controls may increase initial load times (because it includes the processing for
		/// all table definition attributes for each edit control), so if multiple edit controls of the same type
		/// will not be used simultaneously (ie. they are only created on command and deleted later), it is safer and
		/// faster to disable mutliple copies at table design time rather than turn them off at runtime via the
		/// CouldCloneSelf public property on EditLogic.
		/// </summary>
		/// <param name="allow"></param>
		/// <returns></returns>
		public static ICtorArg SetAllowMultiRecordEditing(bool allow) {
			return new AllowMultiRecordEditingArg(allow);
		}

		internal class AllowMultiRecordEditingArg : ICtorArg {
			public readonly bool Allow;
			public ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public AllowMultiRecordEditingArg(bool allow) {
				this.Allow = allow;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion
			}
			internal static readonly AllowMultiRecordEditingArg.Organization OrganizationObject = new AllowMultiRecordEditingArg.Organization();
		}

		public interface ICtorArg : CtorArgCollection.ICtorArg { }

		/// <summary>
		/// This ICtorArg specifies the EditLogic class used to customize the edit controls for this table.
		/// </summary>
		/// <param name="editorLogicType">The EditLogic type to instantiate</param>
		/// <returns>An ICtorArg</returns>
		public static ETblBase.ICtorArg LogicClass(System.Type editorLogicType) {
			return new ETblBase.CustomLogicClassArg(editorLogicType);
		}
		/// <summary>
		/// This ICtorArg specifies that the default EditLogic class is used for the edit controls of this table.
		/// </summary>
		/// <returns>An ICtorArg</returns>
		public static ETblBase.ICtorArg DefaultLogicClass() {
			// Null type records an explicit choice of the default logic, distinct from having no
			// LogicClass arg at all.
			return new ETblBase.CustomLogicClassArg(null);
		}
		public class CustomLogicClassArg : ETblBase.ICtorArg {
			public readonly System.Type EditLogicType;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public CustomLogicClassArg(System.Type editLogicType) {
				this.EditLogicType = editLogicType;
			}

			internal class Organization : ICtorArgOrganization {
				#region ICtorArgOrganization Members

				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion
			}
			internal static readonly CustomLogicClassArg.Organization OrganizationObject = new CustomLogicClassArg.Organization();
		}

		public enum MultiSelectNewModeBehaviours {
			/// <summary>
			/// Prohibit adding new values when viewing multiple records
			/// </summary>
			Single,
			/// <summary>
			/// Always add new values to all selected records (even if only one is selected)
			/// </summary>
			Multi,
			/// <summary>
			/// If more than one record is selected when <see cref="EdtMode.Multi_New"/> is requested, apply the <see cref="EdtMode.New"/> operation separately to each selected record.
			/// </summary>
			Automatic
		}
		/// <summary>
		/// If <see cref="AllowMultiRecordEditing"/> is <see langword="true"/>, this setting controls the behaviour of the <see cref="ETblBase"/>/<see cref="ETbl"/> <see cref="EdtMode.New"/> mode.
		/// <see cref="MultiSelectNewModeBehaviours.Automatic"/> is normally the correct value.
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		public static ETblBase.ICtorArg SetMultiSelectNewModeBehaviour(ETblBase.MultiSelectNewModeBehaviours setting) {
			return new ETblBase.MultiSelectNewModeBehaviourArg(setting);
		}

		/// <summary>
		/// Also an ECol arg, so the same setting can be placed on columns as well as tables.
		/// </summary>
		internal class MultiSelectNewModeBehaviourArg : ETblBase.ICtorArg, ECol.ICtorArg {
			public readonly ETblBase.MultiSelectNewModeBehaviours Setting;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public MultiSelectNewModeBehaviourArg(ETblBase.MultiSelectNewModeBehaviours setting) {
				this.Setting = setting;
			}

			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued {
					get {
						return true;
					}
				}
			}
			internal static readonly MultiSelectNewModeBehaviourArg.Organization OrganizationObject = new MultiSelectNewModeBehaviourArg.Organization();
		}
		#endregion
		protected bool[] pBasisAccess = null;
		private bool[] pInitialAccess = null;
		public ETblBase(params ICtorArg[] eArguments) {
			// Each arg is sorted by its Organization: single-valued kinds keep one value,
			// multi-valued kinds accumulate a list.
			ProcessICtorArgs<ICtorArg>(eArguments);
		}

		#region Override points

		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone target inherits this collection's resolved access array as its basis, so
			// InitialAccess is forced here, which also clears the access args from this
			// collection.
			return new ETblBase() { pBasisAccess = this.InitialAccess };
		}
		public new ETblBase CloneWithChanges(params ICtorArg[] changes) {
			// The base clone creates its target through MakeNewCloneTarget, so the cast always
			// holds for this class.
			return (ETblBase)base.CloneWithChanges(changes);
		}

		public void AssignToTbl(TblBase tbl) {
			// Both this and MarkRowEditTypes read the same multi-valued list; a null result means
			// no RowEditType args anywhere, which is not an error.
			var mma = this.GetMultiAttributeWithDefaulting<RowEditTypeArg>(RowEditTypeArg.OrganizationObject);
			if (mma != null)
				foreach (var arg in mma)
					tbl.ReferencedRecordSet(arg.RecordSet, arg.Path.Table);

		}

		protected override CtorArgCollection DefaultCollection {
			get {
				// Attributes missing from this collection are looked up in the application's
				// default ETbl; this cast throws if the application instance does not implement
				// GroupedInterface.
				return ((GroupedInterface<IApplicationInterfaceGroup>)Application.Instance).GetInterface<ITblDrivenApplication>().DefaultETbl;
			}
		}
		#endregion

		#region Property readers

		public bool NeedCustomDataSet {
			get {
				CreateCustomDataSetArg cn = GetSingleAttributeWithDefaulting<CreateCustomDataSetArg>(CreateCustomDataSetArg.OrganizationObject);
				// A missing arg means no custom DataSet.
				return cn != null && cn.UseCustom;
			}
		}
		public bool AllowedInitialMode(EdtMode editMode) {
			// Reflects access args only; NewOnlyOnce does not restrict the initial mode, only
			// ReachableAccessModes.
			return InitialAccess[(int)editMode];
		}

		/// <summary>
		/// This would normally be used only by composite views
		/// </summary>
		/// <returns></returns>
		public bool[] ReachableAccessModes() {
			bool[] accessModes = InitialAccess;

			// NewOnlyOnce is consulted only when New is initially accessible; otherwise the cached
			// array is returned unchanged and must not be modified by the caller.
			if (accessModes[(int)EdtMode.New]) {
				NewOnlyOnceArg nmo = GetSingleAttributeWithDefaulting<NewOnlyOnceArg>(NewOnlyOnceArg.OrganizationObject);
				// NewOnlyOnce limits the accessibility
				if (nmo != null && nmo.OnlyOnce) {
					// Cloned before the change so the cached InitialAccess array, which may also
					// be shared with clones, keeps New enabled for the initial mode check.
					accessModes = (bool[])accessModes.Clone();
					// Always false here, since this branch is only entered when OnlyOnce is true.
					accessModes[(int)EdtMode.New] = !nmo.OnlyOnce;
				}
			}

			return accessModes;
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected bool[] InitialAccess {
			get {
				if (pInitialAccess == null) {
					var basisAccess = GetMultiAttributeWithDefaulting<EditorAccessArg>(EditorAccessArg.OrganizationObject);
					var defaultAccess = GetSingleAttributeWithDefaulting<EditorDefaultAccessArg>(EditorDefaultAccessArg.OrganizationObject);
					// A fresh array is built when there is no basis inherited from a clone source,
					// or when an EditorDefaultAccess arg is present, since an explicit default
					// overrides whatever the source computed.
					if (pBasisAccess == null || defaultAccess != null) {
						// Nine slots, one per EdtMode value; casting any mode outside 0..8 to an
						// index throws IndexOutOfRangeException here and in AllowedInitialMode.
						pInitialAccess = new bool[9];
						// Default accessibility of modes
						for (int i = 9; --i >= 0; )
							pInitialAccess[i] = (false == (defaultAccess != null && defaultAccess.Accessible == false));
					} else if (basisAccess == null)
						pInitialAccess = pBasisAccess;
					else
						pInitialAccess = (bool[])pBasisAccess.Clone();
					if (basisAccess != null)  {
						// Specified modes accessibility
						foreach (EditorAccessArg arg in basisAccess) {
							foreach (EdtMode mode in arg.EditModes)
								pInitialAccess[(int)mode] = arg.Accessible;
						}
					}
					// The computed array now holds everything the access args contributed;
					// dropping the basis and both args keeps a later clone from applying them a
					// second time on top of the inherited array.
					pBasisAccess = null;
					ClearAttribute(EditorAccessArg.OrganizationObject);
					ClearAttribute(EditorDefaultAccessArg.OrganizationObject);
				}
				return pInitialAccess;
			}
		}

		public void MarkRowEditTypes(RecordManager rm) {
			var mma = this.GetMultiAttributeWithDefaulting<RowEditTypeArg>(RowEditTypeArg.OrganizationObject);
			if (mma == null)
				return;
			// Each arg is passed on in list order, so duplicates for the same path and record set
			// reach the RecordManager in that order.
			foreach (var arg in mma)
				rm.SpecifyRowEditType(arg.Path, arg.RecordSet, arg.Type);
		}

		/// <summary>
		/// Should we use the new database facility to control concurrency? (Everywhere a Update would pass OG_NewAtCommit
		/// to mean "this is an update refreshing the database which depends on the previously determined record keys". Presumably
		/// in the new style it would pass OG_LinkNewCompanions instead).
		/// </summary>
		public bool IsUseNewConcurrency {
			get {
				UseNewConcurrencyArg uncArg = GetSingleAttributeWithDefaulting<UseNewConcurrencyArg>(UseNewConcurrencyArg.OrganizationObject);
				// A missing arg means the existing concurrency behaviour.
				return uncArg != null && uncArg.UseNewConcurrency;
			}
		}
		/// <summary>
		/// This property is used internally to contain the .Net Type for the LogicClass that will be used
		/// to do our edit control customization. If the attribute was supplied to us, it is the type passed
		/// to the LogicClass mixin, otherwise it is EditLogic because that is what we instantiate when no
		/// LogicClass mixin is given to us.
		/// </summary>
		public System.Type EditorLogicClassType {
			get {
				var ca = EditorLogicClassArg;
				// A missing arg falls back to EditLogic, but an arg given null through
				// DefaultLogicClass returns null here, so callers must handle a null type.
				return ca == null ? typeof(EditLogic) : ca.EditLogicType;
			}
		}
		/// <summary>
		/// This property returns the "raw" attribute set by the construction mixin. "Missing" is distinct from a LogicClass mixin
		/// given null or <see cref="EditLogic"/>.
		/// </summary>
		public CustomLogicClassArg EditorLogicClassArg {
			get {
				return GetSingleAttributeWithDefaulting<CustomLogicClassArg>(CustomLogicClassArg.OrganizationObject);
			}
		}
		/// <summary>
		/// Does the ETbl class support Print or PrintSelection?
		/// </summary>
		public bool CanPrint {
			get {
				// Presence of a PrintArg alone enables printing; it carries no value.
				return GetSingleAttributeWithDefaulting<PrintArg>(PrintArg.OrganizationObject) != null;
			}
		}
		/// <summary>
		/// Return all the custom commands.
		/// </summary>
		internal List<CustomCommandArg> CustomCommands {
			get {
				return GetMultiAttributeWithDefaulting<CustomCommandArg>(CustomCommandArg.OrganizationObject);
			}
		}
		/// <summary>
		/// Does the editor class support CouldCloneSelf Override?
		/// </summary>
		internal bool AllowMultiRecordEditing {
			get {
				AllowMultiRecordEditingArg mrArg = GetSingleAttributeWithDefaulting<AllowMultiRecordEditingArg>(AllowMultiRecordEditingArg.OrganizationObject);
				// Multi-record editing is on unless an arg explicitly disallows it, the opposite
				// default to the other boolean settings here.
				return mrArg == null || mrArg.Allow;
			}
		}
		internal static MultiSelectNewModeBehaviours? MultiSelectNewModeBehaviour(CtorArgCollection collection) {
			var gc = collection.GetSingleAttributeWithDefaulting<MultiSelectNewModeBehaviourArg>(MultiSelectNewModeBehaviourArg.OrganizationObject);
			// Null means no arg was found even after defaulting, letting callers tell "unset"
			// apart from an explicit Single.
			return gc == null ? null : new MultiSelectNewModeBehaviours?(gc.Setting);
		}
		#endregion
		public static ETblBase Find(TblBase t) {
			// Returns whatever ETblBase attribute the TblBase carries.
			return t.GetAttr<ETblBase>();
		}
	}
}
