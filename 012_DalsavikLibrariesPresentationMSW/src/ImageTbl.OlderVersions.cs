// Older versions of classes that ImageTbl.cs held, kept as the project had them and left out of the build:
// 011 now builds Tbl (images through TblIdentification), CompositeView, ShowHiddenCapableSink, BTbl's list creator and ETbl.
using System;
using System.Drawing;
using System.Diagnostics;

using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

using LPresentation=Dalsavik.Libraries.Presentation;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// The TblBase attribute to supply an image for a Tbl.
	/// </summary>
	public class ImageTbl : TblBase.IAttr {
		public Image Image {
			get {
				return pImage;
			}
		}
		private Image pImage;
		public const int iconWidth = 20;
		public const int iconHeight = 16;
		public const double primaryIconScale=0.7;
		public const double secondaryIconScale=0.6;
		public ImageTbl(Image image) {
			pImage=image;
		}
		/// <summary>
		/// A single icon is composed at iconWidth by iconHeight (20 by 16) with zero for both scale
		/// arguments.
		/// </summary>
		public ImageTbl(System.Drawing.Icon icon) :this(ResourcesX.ComposeImage(icon,null,iconWidth,iconHeight,0,0)) {
		}
		/// <summary>
		/// Two icons are composed into one 20 by 16 image, using primaryIconScale 0.7 and
		/// secondaryIconScale 0.6 for the two icons.
		/// </summary>
		public ImageTbl(System.Drawing.Icon primaryIcon,System.Drawing.Icon secondaryIcon) : this(ResourcesX.ComposeImage(primaryIcon,secondaryIcon,iconWidth,iconHeight,primaryIconScale,secondaryIconScale)) {
		}
		/// <summary>
		/// This returns whatever GetAttr gives for a Tbl that has no ImageTbl attribute.
		/// </summary>
		public static ImageTbl Find(Tbl t) {
			return t.GetAttr<ImageTbl>();
		}
		public void AssignToTbl(TblBase tbl) {
		}
	}
	/// <summary>
	/// The XAF UI-specific details of a view. By embedding the UI stuff here rather than putting an attribute on the BTab (which would
	/// be exposed to the client-server layer), we avoid needing to compile UI-specific stuff across the boundary, and this type is only
	/// defined and reachable from the UI layers.
	/// </summary>
	[DebuggerDisplay("{Identification}")]
	public class CompositeView : CompositeViewBase {
		/// <summary>
		/// Add an image/icon to the list of attributes we supply. Without this, we will use the Image (if any) specified in the base Tbl.
		/// </summary>
		public static ICtorArg Image(System.Drawing.Image setting) {
			return new ImageArg(setting);
		}
		public static ICtorArg Image(System.Drawing.Icon icon) {
			return new ImageArg(ResourcesX.ComposeImage(icon,null,ImageTbl.iconWidth,ImageTbl.iconHeight,0,0));
		}
		public static ICtorArg Image(System.Drawing.Icon primaryIcon,System.Drawing.Icon secondaryIcon) {
			return new ImageArg(ResourcesX.ComposeImage(primaryIcon,secondaryIcon,ImageTbl.iconWidth,ImageTbl.iconHeight,ImageTbl.primaryIconScale,ImageTbl.secondaryIconScale));
		}
		public CompositeView(DBI_Path linkToParent,params ICtorArg[] others) : base(linkToParent,others) {}
		public CompositeView(DelayedCreateTbl editTbl,DBI_Path linkToParent,params ICtorArg[] others) : base(editTbl,linkToParent,others) {}
		private CompositeView() {}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// A clone starts from the current AccessMask as its basis, so changes applied by
			// CloneWithChanges build on the source's access and not on a default.
			return new CompositeView() { pBasisAccessMask = AccessMask };
		}
		public new CompositeView CloneWithChanges(DelayedCreateTbl editTbl,DBI_Path linkToParent,params ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget always creates a CompositeView.
			return (CompositeView)base.CloneWithChanges(editTbl,linkToParent,changes);
		}
		// This is internal because if clients could call it, it would be suboptimal since they would override the value from EditTbl
		// when we just wanted to use a tbl-specific one with no default-CompositeView-override
		internal Image RowImage(CompositeViewBase compositeViewBase) {
			// The image is single valued and looked up with defaulting. When no override is found,
			// the EditTbl's own image is used.
			ImageArg overriddenImage = compositeViewBase.GetSingleAttributeWithDefaulting<ImageArg>(ImageArg.OrganizationObject);
			return overriddenImage==null ? compositeViewBase.EditTbl.Image : overriddenImage.Setting;
		}
		internal Image RowDeletedImage(CompositeViewBase compositeViewBase) {
			return compositeViewBase.EditTbl.DeletedImage;
		}
		private class ImageArg : ICtorArg {
			public readonly Image Setting;
			/// <summary>
			/// Every ImageArg shares one organization object, which is how the collection
			/// recognises them as the same attribute.
			/// </summary>
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return ImageArg.OrganizationObject; } }
			public ImageArg(Image setting) { Setting = setting; }
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Only one image is kept per collection, so a later Image argument takes the place
				/// of an earlier one rather than adding to it.
				/// </summary>
				public bool IsSingleValued { get { return true; } }
				public Organization() {}
			}
		}
	}
	public class ShowHiddenCapableSink : Dalsavik.Libraries.DataFlow.Sink {
		private IShowHiddenCapable Control;
		public ShowHiddenCapableSink(IShowHiddenCapable ctrl){
			Control=ctrl;
		}
		public void SetValue(object val) {
			// val must be null or a boxed DateTime; any other type makes the cast throw
			// InvalidCastException.
			Control.Hidden=(DateTime?)val;
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo.Universe;
			}
		}
	}
	public class BTblMSWindows : BTbl {
		public delegate Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl CustomListCreatorDelegate(Dalsavik.Libraries.TypeInfo.TypeInfo rodIdType);
		/// <summary>
		/// Supply an arbitrary delegate that will create the List Control for a BrowseTab with this tbl as the base.
		/// </summary>
		public static ICtorArg SetCustomListCreator(CustomListCreatorDelegate listCreatorDelegate) {
			return new CustomListCreatorArg(listCreatorDelegate);
		}
		internal static CustomListCreatorDelegate CustomListCreator(BTbl collection) {
			// This is a single-valued lookup with defaulting; when no creator is set the result is
			// null, and the caller must then use its own list control.
			CustomListCreatorArg c = collection.GetSingleAttributeWithDefaulting<CustomListCreatorArg>(CustomListCreatorArg.OrganizationObject);
			return c == null ? null : c.ListCreatorDelegate;
		}
		private class CustomListCreatorArg : ICtorArg {
			public readonly CustomListCreatorDelegate ListCreatorDelegate;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return CustomListCreatorArg.OrganizationObject; } }
			public CustomListCreatorArg(CustomListCreatorDelegate listCreatorDelegate) {
				ListCreatorDelegate = listCreatorDelegate;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Only one custom list creator is kept per collection.
				/// </summary>
				public bool IsSingleValued { get { return true; } }
				public Organization() { }
			}
		}
	}
	public class ETbl : ETblBase {
		#region Additional attributes for ETbl
		public static ICtorArg SetEditorClass(Type editorType) {
			return new CustomEditorClassArg(editorType);
		}
		public static ICtorArg DefaultEditorClass() {
			return new CustomEditorClassArg(null);
		}
		public static ICtorArg Print(ReportTbl rtbl,DBI_Path pathToId) {
			return new WindowsPrintArg(rtbl,pathToId);
		}
		#endregion
		public ETbl(params ICtorArg[] eArguments)
			: base(eArguments) {
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// A clone keeps InitialAccess as its basis access, as CompositeView does with
			// AccessMask.
			return new ETbl() { pBasisAccess=InitialAccess };
		}
		public new ETbl CloneWithChanges(params ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget always creates an ETbl.
			return (ETbl)base.CloneWithChanges(changes);
		}
		public static Type EditorClass(ETblBase etbl) {
			// etbl must really be an ETbl; any other ETblBase makes the cast throw
			// InvalidCastException.
			CustomEditorClassArg c = ((ETbl)etbl).GetSingleAttributeWithDefaulting<CustomEditorClassArg>(CustomEditorClassArg.OrganizationObject);
			// When no editor class is given, EditControl is used.
			return c==null ? typeof(EditControl) : c.EditorType;
		}
		public static ReportTbl ReportTbl(ETblBase etbl) {
			// The lookup goes through the base PrintArg organization, so a WindowsPrintArg fills
			// the same single slot as any other PrintArg. When no print argument is set, both the
			// report and its id path come back null.
			WindowsPrintArg r=((ETbl)etbl).GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject);
			return r==null ? null : r.ReportTbl;
		}
		public static DBI_Path ReportIdPath(ETblBase etbl) {
			WindowsPrintArg r=((ETbl)etbl).GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject);
			return r==null ? null : r.PathToId;
		}
		public class CustomEditorClassArg : ICtorArg {
			public readonly Type EditorType;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return CustomEditorClassArg.OrganizationObject; } }
			public CustomEditorClassArg(Type editType) {
				// A null editor type trips this assertion in debug builds only; release builds
				// store it as given.
				System.Diagnostics.Debug.Assert(editType!=null);
				EditorType = editType;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
				public Organization() { }
			}
		}
		protected class WindowsPrintArg : PrintArg {
			public DBI_Path PathToId;
			public ReportTbl ReportTbl;
			public WindowsPrintArg(ReportTbl rtbl,DBI_Path pathToId) {
				ReportTbl=rtbl;
				PathToId=pathToId;
			}
		}
	}
}
