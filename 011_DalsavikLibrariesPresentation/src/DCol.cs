using System;

using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// A DCol is collection of DCol.ICtorArg objects. DisplayAspects are represented as a collection as well, because
	/// they can be modified by DCol objects.
	/// </summary>
	public partial class DCol : CtorArgCollection, TblLayoutNode.ICtorArg {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}

		/// <summary>
		/// Href="XAF/Presentation/Table/DisplayAspects/DCol/Attributes/Organization"/>
		/// </summary>
		new public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			// Every DCol shares one organization object.
			get {
				return OrganizationObject;
			}
		}
		#region Non-Isolatable Tables Aspect Attribute - Normal
		internal static readonly Organization OrganizationObject = new();
		#endregion

		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			/// <summary>
			/// True means a collection holds at most one attribute of this organization.
			/// </summary>
			public bool IsSingleValued {
				get {
					return true;
				}
			}
		}

		#region Standard Tables Aspect Attribute - Normal
		/// <summary>
		/// Column Presentation Aspects Attribute Normal (Strings, Binary)
		/// <para>Href="..\..\..\XAF\Presentation\Table\DisplayAspects\DCol\Attributes\Normal"/></para>
		/// </summary>
		public static readonly DCol Normal = new();
		#endregion

		#region Standard Tables Aspect Attribute - Image
		/// <summary>
		/// Column Presentation Aspects Attribute Image (Strings, Binary)
		/// <para>Href="..\..\..\XAF\Presentation\Table\DisplayAspects\DCol\Attributes\Image"/></para>
		/// </summary>
		public static readonly DCol Image = new(
			Fmt.SetUsage(DBI_Value.UsageType.Image)
			);
		#endregion

		#region Standard Tables Aspect Attribute - Html
		/// <summary>
		/// Column Presentation Aspects Attribute Html (Strings, Binary)
		/// <para>Href="..\..\..\XAF\Presentation\Table\DisplayAspects\DCol\Attributes\Html"/></para>
		/// </summary>
		public static readonly DCol Html = new(
			Fmt.SetUsage(DBI_Value.UsageType.Html)
			);
		#endregion

		/// <summary>
		/// Create a new DCol with the given attributes
		/// </summary>
		public DCol(params ICtorArg[] args) {
			ProcessICtorArgs(args);
		}
		override protected CtorArgCollection MakeNewCloneTarget() {
			// Clones start empty, and the base class then applies the copied and changed
			// arguments.
			return new DCol();
		}
		/// <summary>
		/// DCol.CloneWithChanges(args_to_add_or_remove) creates and returns a new DCol object whose CtorArg collection is the
		/// set obtained after the changes are applied to 'this' attribute set.
		/// </summary>
		public new DCol CloneWithChanges(params DCol.ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget always creates a DCol.
			return (DCol)base.CloneWithChanges(changes);
		}

		#region Options - Layout Control Attribute
		/// <summary>
		/// Wraps Layouts flags as a constructor attribute. Being single-valued, a newer LayoutsArg
		/// replaces an older one rather than accumulating.
		/// </summary>
		private sealed class LayoutsArg : ICtorArg {
			new public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
				get {
					return OrganizationObject;
				}
			}
			public LayoutsArg(Layouts options) : base() {
				Options = options;
			}
			public readonly Layouts Options;
			internal sealed class Organization : CtorArgCollection.ICtorArgOrganization {
				#region Organization Methods
				public bool IsSingleValued {
					get {
						return true;
					}
				}
				#endregion Organization Methods
			}
			internal static readonly Organization OrganizationObject = new();
		}
		public static ICtorArg LayoutOptions(Layouts o) {
			return new LayoutsArg(o);
		}
		/// <summary>
		/// Href="XAF/Presentation/Table/DisplayAspects/DCol/Attributes/Font"/>
		/// </summary>
		public static DCol Font() {
			return new DCol(
				Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => {
					// Only the writeable disabler is passed on. The other factory parameters are
					// ignored.
					return logicObject.CommonUI.UIFactory.CreateFontDisplay(writeableDisabler);
				}));
		}
		/// <summary>
		/// Public access to the layout options
		/// </summary>
		public Layouts Layout {
			get {
				LayoutsArg l=GetSingleAttributeWithDefaulting<LayoutsArg>(LayoutsArg.OrganizationObject);
				// With no LayoutsArg present, the result is DefaultVisibility, which is 0 and
				// means no flags are set.
				return l==null?Layouts.DefaultVisibility:l.Options;
			}
		}

		/// <summary>
		/// Specifies characteristics of how the runtime layout engine will place columns in the layout.
		/// </summary>
		[Flags]
		public enum Layouts {
			/// <summary>
			/// Normal layout location (browsette for table, form for columns)
			/// </summary>
			DefaultVisibility = 0x00,
			/// <summary>
			/// For table columns, display in browsettes but not forms.
			/// </summary>
			VisibleInBrowsetteArea = 0x01,
			/// <summary>
			/// For table columns, display in forms but not browsettes. This layout has no effect for layout of record fields.
			/// Also, <see cref="VisibleInBrowsetteArea"/> dominates this setting; if both are set, it is as if neither was set.
			/// To suppress a column in both areas, see <see cref="DLines.UIHidden"/>.
			/// </summary>
			VisibleInNonBrowsetteArea = 0x02,
			/// <summary>
			/// Mask defining the entire scope of Layout values.
			/// </summary>
			VisibilityMask = VisibleInBrowsetteArea | VisibleInNonBrowsetteArea
		}
		#endregion
	}
}
