using System;
using System.Collections.Generic;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// An edit column is specified by the CtorArg construction pattern. The object represents a set of CtorArgs. We inherit from this class the ability to
	/// Process a list of arguments into a set of "cached" values and to handle arguments intended for this object's own use by special processing (the overridden ProcessICtorArg).
	/// </summary>
	public class ECol : CtorArgCollection, TblLayoutNode.ICtorArg {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}

		//These organizations hold data about collected and single-valued arguments.  We only apply these to our own arguments.
		internal static readonly Organization OrganizationObject = new Organization();
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			/// <summary>
			/// Only a single ECol argument is kept per collection.
			/// </summary>
			public bool IsSingleValued { get { return true; } }
		}

		#region Construction

		// Public construction interface (CtorArgs) that define a specific column handling Readonly behaviour.
		public static readonly ICtorArg ReadonlyInUpdateAccess = new AccessArg(TblLeafNode.Access.Readable, EdtMode.Edit, EdtMode.UnDelete);
		/// <summary>
		/// Edit and UnDelete modes become readable. Every other mode keeps the default access.
		/// </summary>
		public static readonly ECol ReadonlyInUpdate = new ECol(ReadonlyInUpdateAccess);
		// Public construction interface (CtorArgs) that define a specific column handling Omission behaviour.
		public static readonly ICtorArg OmitInUpdateAccess = new AccessArg(TblLeafNode.Access.Omit, EdtMode.Edit, EdtMode.UnDelete);
		/// <summary>
		/// The column is omitted in Edit and UnDelete modes. Every other mode keeps the default
		/// access.
		/// </summary>
		public static readonly ECol OmitInUpdate = new ECol(OmitInUpdateAccess);
		public static readonly ICtorArg AllReadonlyAccess = new AccessArg(TblLeafNode.Access.Readable);
		public static readonly ECol AllReadonly = new ECol(AllReadonlyAccess);
		public static readonly ICtorArg AllWriteableAccess = new AccessArg(TblLeafNode.Access.Writeable);
		public static readonly ECol AllWriteable = new ECol(AllWriteableAccess);
		/// <summary>
		/// This access arg names no edit modes, so applying it changes nothing. Normal below is
		/// built without it and so receives the default access layout.
		/// </summary>
		public static readonly ICtorArg NormalAccess = new AccessArg(TblLeafNode.Access.Readable, new EdtMode[0]);
		public static readonly ECol Normal = new ECol();
		/// <summary>
		/// The column is omitted in New and Clone modes.
		/// </summary>
		public static readonly ICtorArg DisabledInNewAccess = new AccessArg(TblLeafNode.Access.Omit, EdtMode.New, EdtMode.Clone);
		public static readonly ICtorArg HiddenAccess = new AccessArg(TblLeafNode.Access.Omit);
		/// <summary>
		/// The column is omitted in every edit mode.
		/// </summary>
		public static readonly ECol Hidden = new ECol(HiddenAccess);

		/// <summary>
		/// Constructs an instance of this class with a bastardized form of the CtorArg construction pattern.
		/// Invoked through the static member to provide semantic context.
		/// </summary>
		/// <param name="eArguments">Use the static members of this, TblRow or TblTable (declared by Presentation.Properties) to specify arguments.</param>
		public ECol(params ICtorArg[] eArguments) {
			ProcessICtorArgs(eArguments);
		}

		/// <summary>
		/// This class defines a constructor that is intended to be used by this class' ProcessICtorArg implementation.
		/// Create a new arg, this new one inherits our pBasicAccess settings as if they were the value of our pAccess field.
		/// CloneWithChanges will then use appropriate methods to handle all the rest of the transfer semantics from an actual clone.
		/// </summary>
		/// <returns>A fresh clone onto which attributes can be applied to modify the basis.</returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone starts from this instance's finished Access array as its basis. Reading
			// Access here finalizes this instance's own access first.
			return new ECol() {
				pBasisAccess = Access,
			}
			;
		}
		/// <summary>
		/// Make a new one which starts from the state of this and applies the changes in <paramref name="changes"/>.
		/// </summary>
		/// <param name="changes"></param>
		/// <returns>The new instance</returns>
		public ECol CloneWithChanges(params ICtorArg[] changes) {
			// The cast relies on MakeNewCloneTarget producing an ECol.
			return (ECol)CloneWithChanges<ICtorArg>(changes);
		}
		#endregion

		#region Properties, query methods, and field caching.
		//
		// This section defines property getters, query methods and cached values for various uses.
		//
		// The pBasis* versions are used to assemble the final version of the attribute stored in the plain field without those 
		// attributes affecting the basis record.
		// The basis version is computed as the clone is created, then attributes are applied to the basis to build the final version.
		// The getters finalize the given attribute when first used based by actually reading the captured attributes as necessary.
		//
		TblLeafNode.Access[] pBasisAccess;
		private TblLeafNode.Access[] pAccess;
		public TblLeafNode.Access[] Access {
			get {
				if(pAccess == null) {
					// Only one AccessArg is kept, since its organization is single-valued.
					AccessArg ccd = GetSingleAttributeWithDefaulting<AccessArg>(AccessArg.OrganizationObject);
					if(pBasisAccess == null) {
						// The DEFAULT if no BasisAccess was Cloned:
						// the first five edit modes are writeable, the remaining ones readable.
						pAccess = new TblLeafNode.Access[(int)EdtMode.Max];
						int i = (int)EdtMode.Max;
						while((i -= 1) > (int)EdtMode.MaxWriteableMode)
							pAccess[i] = TblLeafNode.Access.Readable;
						for(; i >= 0; i -= 1)
							pAccess[i] = TblLeafNode.Access.Writeable;
					} else if(ccd == null)
						// A BasisAccess was Cloned and no AccessArg was used.
						pAccess = pBasisAccess;
					else
						// Both a BasisAccess was Cloned and an AccessArg was used.
						// application of an AccessArg while pBasisAccess is a reference protects pAccess from being the same object as pBasisAccess 
						pAccess = (TblLeafNode.Access[])pBasisAccess.Clone();
					// Apply the AccessArg if there is one.
					if(ccd != null)
						foreach(EdtMode m in ccd.AssociatedEditModes)
							pAccess[(int)m] = ccd.AccessChoice;
					// There is no further attributes to apply once used to generate pAccess, protect our several get-methods from multiple execution.
					pBasisAccess = null;
					ClearAttribute(AccessArg.OrganizationObject);
				}
				return pAccess;
			}
		}

		private class AccessArg : ICtorArg {
			// All edit modes, used when an AccessArg is given no explicit edit modes.
			private static readonly EdtMode[] AllEdtModes;
			/// <summary>
			/// This builds the list of modes 0 through 8 that a mode-less AccessArg applies to. It
			/// must match the nine-slot size used by the Access getter.
			/// </summary>
			static AccessArg() {
				AllEdtModes = new EdtMode[(int)EdtMode.Max];
				for(int i = (int)EdtMode.Max; (i -= 1) >= 0;)
					AllEdtModes[i] = (EdtMode)i;
			}
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
			public readonly TblLeafNode.Access AccessChoice;
			public readonly EdtMode[] AssociatedEditModes;
			public AccessArg(TblLeafNode.Access accessChoice)
				: this(accessChoice, AllEdtModes) {
			}
			public AccessArg(TblLeafNode.Access accessChoice, params EdtMode[] editModes) {
				AccessChoice = accessChoice;
				AssociatedEditModes = editModes;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
		}
		#endregion

		#region Operations
		public enum BindingTypes {
			Bidirectional,
			Default,
			Readonly,
			OriginalValue,
		}
		public BindingTypes GetBindingType(BindingTypes defaultBindingType) {
			BindingTypeArg ccd = GetSingleAttributeWithDefaulting<BindingTypeArg>(BindingTypeArg.OrganizationObject);
			// A Default argument counts the same as no argument, so the caller's default is
			// returned. ForceDefaultTransfer can therefore override an inherited forced binding
			// type.
			if(ccd == null || ccd.BindingType == BindingTypes.Default)
				return defaultBindingType;
			return ccd.BindingType;
		}
		public static ICtorArg ForceBidirectionalTransfer() {
			return new BindingTypeArg(BindingTypes.Bidirectional);
		}
		public static ICtorArg ForceUnidirectionalTransfer() {
			return new BindingTypeArg(BindingTypes.Readonly);
		}
		public static ICtorArg ForceOriginalValueTransfer() {
			return new BindingTypeArg(BindingTypes.OriginalValue);
		}
		public static ICtorArg ForceDefaultTransfer() {
			return new BindingTypeArg(BindingTypes.Default);
		}
		private class BindingTypeArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
			public readonly BindingTypes BindingType;
			public BindingTypeArg(BindingTypes bindingType) {
				BindingType = bindingType;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
		}

		public enum ValidationTypes {
			WarningsFatal,
			ErrorsFatal,
			NoValidation,
			NoWrapper,
			Default
		}

		public ValidationTypes GetValidationType(ValidationTypes defaultValidationType) {
			ValidationTypeArg ccd = GetSingleAttributeWithDefaulting<ValidationTypeArg>(ValidationTypeArg.OrganizationObject);
			// A Default argument counts the same as no argument, so the caller's default
			// validation type applies.
			if (ccd == null || ccd.ValidationType == ValidationTypes.Default)
				return defaultValidationType;
			return ccd.ValidationType;
		}
		public static ICtorArg ForceWarningsFatal() {
			return new ValidationTypeArg(ValidationTypes.WarningsFatal);
		}
		public static ICtorArg ForceErrorsFatal() {
			return new ValidationTypeArg(ValidationTypes.ErrorsFatal);
		}
		public static ICtorArg ForceNoValidation() {
			return new ValidationTypeArg(ValidationTypes.NoValidation);
		}
		public static ICtorArg ForceDefaultValidtion() {
			return new ValidationTypeArg(ValidationTypes.Default);
		}
		private class ValidationTypeArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
			public readonly ValidationTypes ValidationType;
			public ValidationTypeArg(ValidationTypes validationType) {
				ValidationType = validationType;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
		}

		/// <summary>
		/// Adjust a types nullability by the generator's dictate.
		/// </summary>
		/// <param name="collection">The collection.</param>
		/// <param name="basicType">The basic type.</param>
		/// <returns></returns>
		public static TypeInfo.TypeInfo AdjustTypeNullability(CtorArgCollection collection, TypeInfo.TypeInfo basicType) {
			AdjustTypeNullabilityArg ccd = collection.GetSingleAttributeWithDefaulting<AdjustTypeNullabilityArg>(AdjustTypeNullabilityArg.OrganizationObject);
			// When the argument is absent, or its AllowNull has no value, the type is returned
			// unchanged.
			if (ccd == null || !ccd.AllowNull.HasValue)
				return basicType;
			// True widens the type so that it admits null. False narrows it to its non-null part.
			if (ccd.AllowNull.Value)
				return basicType.UnionCompatible(NullTypeInfo.Universe);
			else
				return basicType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse);
		}
		/// <summary>
		/// This makes the field require a value by removing null from its type.
		/// </summary>
		public static ICtorArg ForceValue() {
			return new AdjustTypeNullabilityArg(false);
		}
		/// <summary>
		/// This makes the field optional by adding null to its type.
		/// </summary>
		public static ICtorArg OptionalValue() {
			return new AdjustTypeNullabilityArg(true);
		}
		private class AdjustTypeNullabilityArg : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public readonly bool? AllowNull;
			public AdjustTypeNullabilityArg(bool? allowNull) {
				AllowNull = allowNull;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
		}

		#region Additional and Restricted Change Notification

		/// <summary>
		/// Delegate for returning disabler contexts for use in <see cref="AddChangeEnablerT" />T.
		/// </summary>
		/// <typeparam name="EditLogicT">The concrete type of the edit logic being layed out.</typeparam>
		/// <param name="editor">The edit logic being layed out.</param>
		/// <returns>The disabler context controlling changability.</returns>
		public delegate IDisablerProperties AddChangeEnablerDelegate<EditLogicT>(EditLogicT editor) where EditLogicT : EditLogic;
		/// <summary>
		/// Return the instance of <see cref="ICtorArg" /> corresponding to providing the given <paramref name="handler" /> with the edit logic instance at layout time.
		/// </summary>
		/// <param name="handler">The handler to return the change enabler context.</param>
		/// <returns>The actual argument for this control.</returns>
		/// <remarks>This essentially expands to L * E across the layout module.</remarks>
		public static ICtorArg AddChangeEnabler(AddChangeEnablerDelegate<EditLogic> handler) {
			return new AddChangeEnablerArg<EditLogic>(handler);
		}
		/// <summary>
		/// Return the instance of <see cref="ICtorArg" /> corresponding to providing the given <paramref name="handler" /> with the edit logic instance at layout time.
		/// </summary>
		/// <typeparam name="EditLogicT">The concrete type of the edit logic being layed out.</typeparam>
		/// <param name="handler">The handler to return the change enabler context.</param>
		/// <returns>The actual argument for this control.</returns>
		/// <remarks>By parameterizing the edit logic type, we allow simple direct access to the instance in question and therefore <b>linear</b> expansion (L + E).</remarks>
		public static ICtorArg AddChangeEnablerT<EditLogicT>(AddChangeEnablerDelegate<EditLogicT> handler) where EditLogicT : EditLogic {
			return new AddChangeEnablerArg<EditLogicT>(handler);
		}

		/// <summary>
		/// Create the recipe for an individual change enabler argument.
		/// </summary>
		internal abstract class AddChangeEnablerArgGeneric : ICtorArg {
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// This organization is multi-valued, so every AddChangeEnabler argument is kept.
				/// The resulting enablers are then combined by MultiDisablerIfAllEnabled.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			internal abstract void AddChangeEnabler(EditLogic editLogic, MultiDisablerIfAllEnabled changeEnabler);
		}
		/// <summary>
		/// Create the recipe for an individual change enabler argument that casts the edit logic to a given type.
		/// </summary>
		/// <typeparam name="EditLogicT">The concrete type of the edit logic to cast to in order to provide to the handler.</typeparam>
		private class AddChangeEnablerArg<EditLogicT> : AddChangeEnablerArgGeneric where EditLogicT : EditLogic {
			public AddChangeEnablerDelegate<EditLogicT> ChangeEnablerProvider;
			public AddChangeEnablerArg(AddChangeEnablerDelegate<EditLogicT> changeEnablerProvider) {
				ChangeEnablerProvider = changeEnablerProvider;
			}
			internal override void AddChangeEnabler(EditLogic editLogic, MultiDisablerIfAllEnabled changeEnabler) {
				// When the edit logic being laid out is not an EditLogicT, this recipe adds
				// nothing. It does not throw, so a mistyped handler has no effect.
				if (editLogic is EditLogicT logicT)
					changeEnabler.Add(ChangeEnablerProvider(logicT));
			}
		}
		/// <summary>
		/// Append the given disabler context to the set.
		/// </summary>
		/// <param name="ec"></param>
		/// <param name="changeEnabler"></param>
		internal void AddChangeEnablers(EditLogic ec, MultiDisablerIfAllEnabled changeEnabler) {
			List<AddChangeEnablerArgGeneric> parms = GetMultiAttributeWithDefaulting<AddChangeEnablerArgGeneric>(AddChangeEnablerArgGeneric.OrganizationObject);
			// A null result means no change enabler arguments were given, so nothing is added.
			if (parms == null)
				return;
			for (int i = 0; i < parms.Count; ++i)
				parms[i].AddChangeEnabler(ec, changeEnabler);
		}

		/// <summary>
		/// Indicate that the field should be limited per the given path.
		/// </summary>
		/// <param name="path">The path constraint.</param>
		/// <param name="recordSet">The record set constraint.</param>
		/// <returns>The CtorArg corresponding to this X-PATH.</returns>
		/// <remarks>Each call adds a new instance of the restriction.</remarks>
		public static ICtorArg RestrictPerGivenPath(DBILibrary.DBI_Path path, int recordSet) {
			return new RestrictPerGivenPathArg(path, recordSet);
		}
		/// <summary>
		/// Store the <paramref name="path" /> and <paramref name="recordSet" /> in the control container, then at the time of building the layout, locate the referenced control and bind it to this.
		/// </summary>
		internal class RestrictPerGivenPathArg : ICtorArg {
			/// <summary>
			/// Create a new recipe.
			/// </summary>
			/// <param name="path">The path to the container control.</param>
			/// <param name="recordSet">The unique tag given to that control. (Default is <c>0</c>)</param>
			public RestrictPerGivenPathArg(DBILibrary.DBI_Path path, int recordSet) {
				Path = path;
				RecordSet = recordSet;
			}
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization => OrganizationObject;
			internal static readonly Organization OrganizationObject = new Organization();

			/// <summary>
			/// Object containing the path to the containing control.
			/// </summary>
			public readonly DBILibrary.DBI_Path Path;

			/// <summary>
			/// Unique tag for the containing control.
			/// </summary>
			public readonly int RecordSet;
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// This organization is multi-valued, so each RestrictPerGivenPath call adds
				/// another restriction instead of replacing the earlier one.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
		}

		/// <summary>
		/// Notify the edit logic's data-changed handler when the user changes the control.
		/// </summary>
		/// <returns>The CtorArg setting the notification.</returns>
		public static ICtorArg SetUserChangeNotify() {
			// User edits are routed to the edit logic's DataChangedHandler.
			return Fmt.SetNotifyT<EditLogic>(logic => new ControlNotification(logic.DataChangedHandler));
		}
		/// <summary>
		/// Specify the multi-select behaviour in New mode.
		/// </summary>
		/// <param name="setting">The behaviour to use.</param>
		/// <returns>The CtorArg specifying the behaviour.</returns>
		public static ICtorArg SetMultiSelectNewModeBehaviour(ETbl.MultiSelectNewModeBehaviours setting) {
			return new ETbl.MultiSelectNewModeBehaviourArg(setting);
		}
		#endregion
		#endregion

		#region Composite Column Generators
		/// <summary>
		/// This gathers every path restriction given to the column, in the order they were
		/// collected.
		/// </summary>
		internal List<RestrictPerGivenPathArg> RestrictPerGivenPaths => GetMultiAttributeWithDefaulting<RestrictPerGivenPathArg>(RestrictPerGivenPathArg.OrganizationObject);
		#endregion
		/// <summary>
		/// Construct a control which is good at editing font specifications.
		/// </summary>
		/// <param name="fixedFont">Specify true to obtain a fixed-font editor.</param>
		/// <returns>The argument specifying a font editor.</returns>
		public static ECol Font(bool fixedFont) {
			// The label output is never assigned, so this editor supplies no label of its own. The
			// font picker gets only the writeable disabler, and the enabled disabler is not passed
			// to it.
			return new ECol(Fmt.SetCreatorT<CommonLogic>((CommonLogic logicObject, TblLeafNode table, TypeInfo.TypeInfo typeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => {
				// We don't use the standard Label management mechanism (as in Text editors etc.) We therefore ignore the output parameter.
				return logicObject.CommonUI.UIFactory.CreateFontPicker(table.ReferencedType, KB.K("Select font"), writeableDisabler,fixedFont);
			}));
		}
	}
}
