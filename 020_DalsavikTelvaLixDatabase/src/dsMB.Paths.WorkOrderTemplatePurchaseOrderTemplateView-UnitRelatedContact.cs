/*
 * Builds typed navigation paths over the columns of five database tables and views, so that
 * callers can chain from a row to its fields and through link columns to the rows they reference.
 * Each table has a row-path type whose F accessor hands out one path object per column; these are
 * created on first read and cached in fields of the row path, so every F read on the same row path
 * returns the same instance. For four of the tables, a link-path type wraps a linking column,
 * reaches the referenced row's accessors through its own F, and builds the typed row path in
 * NewPathToRow. A LinkTo type builds its row paths up front in its constructor, by passing a
 * referencing path through the named columns. Nothing has to be called first: any path is built
 * the first time it is read.
 */
using System;
using System.Data;
using Dalsavik.Libraries;
using System.ComponentModel;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;

/**
 * <summary>The DataSet that reflects the TelvaLix database.</summary>
 */
namespace Dalsavik.TelvaLix.Database {
	[
	System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = ""),
	System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = ""),
	System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = ""),
	Dalsavik.Libraries.Translation.Invariant,
	Serializable,
	System.ComponentModel.DesignerCategory("code"),
	System.ComponentModel.ToolboxItem(true)
	]
	public partial class dsMB : XAFDataSet {
		[
		System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = ""),
		System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = ""),
		Dalsavik.Libraries.Translation.Invariant,
		]
			public partial class PathClass {
			#region Path classes for Table WorkOrderTemplatePurchaseOrderTemplateView

			/// <summary>
			/// Path to a row of the work order template to purchase order template view, typed so
			/// that F exposes exactly the columns of that view as field or link paths.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateViewRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Creates the accessor on the first read and keeps it, so every later F read on
				/// this row path returns the same FAccessor and so reaches the same cached column
				/// paths.
				/// </summary>
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this);return _F; } }
				/// <summary>
				/// Stays null until F is first read.
				/// </summary>
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow.FAccessor _F;
				/// <summary>
				/// Takes both the table schema and a column array, which is the form the matching
				/// link type's NewPathToRow calls; the base class receives both unchanged.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateViewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}

				/// <summary>
				/// Path rooted at a table, with no columns passed on.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateViewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				/// <summary>
				/// Wraps an existing untyped row path in this typed class, so its rows can be
				/// reached through F.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateViewRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				/// <summary>
				/// Holds no column paths of its own. Each property writes its result into the
				/// fields of the row path it was built for, so the cache belongs to the row path
				/// and not to the accessor.
				/// </summary>
				[
				System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
				Invariant]
				public class FAccessor {
					/// <summary>
					/// The row path whose fields hold the cache. It is readonly, so one accessor
					/// always serves one row path.
					/// </summary>
					readonly dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow basePath) {_BasePath=basePath;}
					/// <summary>
					/// The first read builds a PathToField from the base row path and the schema's
					/// Id column and stores it in _BasePath._Id; later reads skip the null test and
					/// return that stored object, so two reads of F.Id give the same reference.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id==null)_BasePath._Id=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.Id
);return _BasePath._Id; } }
					/// <summary>
					/// TableEnum is a plain field path; unlike the link properties, it offers no
					/// further navigation into another table.
					/// </summary>
					public dsMB.PathClass.PathToField TableEnum { get { if (_BasePath._TableEnum==null)_BasePath._TableEnum=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.TableEnum
);return _BasePath._TableEnum; } }
					/// <summary>
					/// Returns a link path rather than a field path, so a caller can keep going, as
					/// in F.LinkedWorkOrderTemplateID.F, into the referenced work order template's
					/// columns.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateLink LinkedWorkOrderTemplateID { get { if (_BasePath._LinkedWorkOrderTemplateID==null)_BasePath._LinkedWorkOrderTemplateID=new dsMB.PathClass.PathToWorkOrderTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedWorkOrderTemplateID
);return _BasePath._LinkedWorkOrderTemplateID; } }
					/// <summary>
					/// Same link type as PurchaseOrderTemplateID below but bound to a different
					/// schema column, with its own cache field, so the two properties never return
					/// the same object.
					/// </summary>
					public dsMB.PathClass.PathToPurchaseOrderTemplateLink LinkedPurchaseOrderTemplateID { get { if (_BasePath._LinkedPurchaseOrderTemplateID==null)_BasePath._LinkedPurchaseOrderTemplateID=new dsMB.PathClass.PathToPurchaseOrderTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedPurchaseOrderTemplateID
);return _BasePath._LinkedPurchaseOrderTemplateID; } }
					/// <summary>
					/// Shares its link type with LinkedWorkOrderTemplateID but uses the
					/// WorkOrderTemplateID column and the _WorkOrderTemplateID cache, so the two
					/// paths stay apart.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplateLink WorkOrderTemplateID { get { if (_BasePath._WorkOrderTemplateID==null)_BasePath._WorkOrderTemplateID=new dsMB.PathClass.PathToWorkOrderTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplateID
);return _BasePath._WorkOrderTemplateID; } }
					public dsMB.PathClass.PathToPurchaseOrderTemplateLink PurchaseOrderTemplateID { get { if (_BasePath._PurchaseOrderTemplateID==null)_BasePath._PurchaseOrderTemplateID=new dsMB.PathClass.PathToPurchaseOrderTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.PurchaseOrderTemplateID
);return _BasePath._PurchaseOrderTemplateID; } }
					/// <summary>
					/// Links to the row that pairs a work order template with a purchase order
					/// template, typed for that table's own path classes.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateLink WorkOrderTemplatePurchaseOrderTemplateID { get { if (_BasePath._WorkOrderTemplatePurchaseOrderTemplateID==null)_BasePath._WorkOrderTemplatePurchaseOrderTemplateID=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.WorkOrderTemplatePurchaseOrderTemplateID
);return _BasePath._WorkOrderTemplatePurchaseOrderTemplateID; } }
					/// <summary>
					/// Links through the POLineTemplateID column to the purchase order line
					/// template table.
					/// </summary>
					public dsMB.PathClass.PathToPOLineTemplateLink POLineTemplateID { get { if (_BasePath._POLineTemplateID==null)_BasePath._POLineTemplateID=new dsMB.PathClass.PathToPOLineTemplateLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.POLineTemplateID
);return _BasePath._POLineTemplateID; } }
				}
				/// <summary>
				/// One cache field per column, each null until its F property is first read.
				/// Because the fields sit here, a second FAccessor built on this same row path
				/// would find and return the objects the first one created.
				/// </summary>
				dsMB.PathClass.PathToField _Id;
				dsMB.PathClass.PathToField _TableEnum;
				dsMB.PathClass.PathToWorkOrderTemplateLink _LinkedWorkOrderTemplateID;
				dsMB.PathClass.PathToPurchaseOrderTemplateLink _LinkedPurchaseOrderTemplateID;
				dsMB.PathClass.PathToWorkOrderTemplateLink _WorkOrderTemplateID;
				dsMB.PathClass.PathToPurchaseOrderTemplateLink _PurchaseOrderTemplateID;
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateLink _WorkOrderTemplatePurchaseOrderTemplateID;
				dsMB.PathClass.PathToPOLineTemplateLink _POLineTemplateID;
			}
			/// <summary>
			/// Path that follows a column holding a reference to a row of the view, exposing the
			/// referenced row's columns through F and a LAccessor through L.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToWorkOrderTemplatePurchaseOrderTemplateViewLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Forwards to the referenced row path's accessor, so link.F.Id and
				/// link.PathToReferencedRow.F.Id yield the same cached object.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Casts the base class's referenced row to the typed row path. The cast throws
				/// InvalidCastException whenever the base supplies any other DBI_PathToRow type;
				/// the override below builds objects of the expected type.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow PathToReferencedRow { get { return (dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow)base.PathToReferencedRow; } }
				/// <summary>
				/// rootPath is the row path that owns the linking column, and c is that column; the
				/// FAccessor properties of other row types call this with their _BasePath and a
				/// schema column.
				/// </summary>
				internal PathToWorkOrderTemplatePurchaseOrderTemplateViewLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Supplies the typed row path for a table schema and column array by using the
				/// two-argument constructor of the row type.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow(rootTableSchema, columns);
				}
				/// <summary>
				/// Builds the LAccessor on first read around this link path and returns the same
				/// one after that.
				/// </summary>
				public dsMB.PathClass.LAccessor L { get {if (_L==null) _L=new dsMB.PathClass.LAccessor(this); return _L; } }
				dsMB.PathClass.LAccessor _L;
			}
			/// <summary>
			/// Unlike the lazy path types, this builds its row path eagerly in the constructor,
			/// once per instance.
			/// </summary>
			public class LinkToWorkOrderTemplatePurchaseOrderTemplateView {
				/// <summary>
				/// Readonly, so it is set only in the constructor and cannot be replaced.
				/// </summary>
				public readonly dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow Id;
				public LinkToWorkOrderTemplatePurchaseOrderTemplateView(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Passes the referencing path through the view's Id column and wraps the
					// result as a typed row path.
					Id=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplatePurchaseOrderTemplateView.F.Id));
				}
			}

			#endregion
			#region Path classes for Table WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview

			/// <summary>
			/// Row path for the tree view that lists purchase order templates linked to a work
			/// order template. It has the same lazy, row-owned caching as the view row path above.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Lazily built and then reused; the column caches it fills live in the fields at
				/// the end of this class.
				/// </summary>
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this);return _F; } }
				dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow.FAccessor _F;
				internal PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}

				internal PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[
				System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
				Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow basePath) {_BasePath=basePath;}
					/// <summary>
					/// Built on first read from this row path and the tree view's Id column, then
					/// returned from _BasePath._Id.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id==null)_BasePath._Id=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.Id
);return _BasePath._Id; } }
					/// <summary>
					/// FilterID and DisplayID both return the view's link type but are bound to
					/// different schema columns and caches, so F.FilterID.F.Id and F.DisplayID.F.Id
					/// are two separate paths into the view.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink FilterID { get { if (_BasePath._FilterID==null)_BasePath._FilterID=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.FilterID
);return _BasePath._FilterID; } }
					/// <summary>
					/// Cached in _DisplayID, which is separate from _FilterID even though both hold
					/// the same type.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink DisplayID { get { if (_BasePath._DisplayID==null)_BasePath._DisplayID=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink(_BasePath
,dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.DisplayID
);return _BasePath._DisplayID; } }
					/// <summary>
					/// IsPrimary is a plain field path with no link behind it.
					/// </summary>
					public dsMB.PathClass.PathToField IsPrimary { get { if (_BasePath._IsPrimary==null)_BasePath._IsPrimary=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.IsPrimary
);return _BasePath._IsPrimary; } }
				}
				/// <summary>
				/// Column caches for this row path, each filled by the first read of its F
				/// property.
				/// </summary>
				dsMB.PathClass.PathToField _Id;
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink _FilterID;
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink _DisplayID;
				dsMB.PathClass.PathToField _IsPrimary;
			}
			/// <summary>
			/// Link path whose referenced row is a tree view row; F and PathToReferencedRow forward
			/// to that typed row path.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				public dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// The cast needs the base class's referenced row to be the tree view row type that
				/// NewPathToRow below creates.
				/// </summary>
				public dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow PathToReferencedRow { get { return (dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow)base.PathToReferencedRow; } }
				internal PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Gives the base class a typed tree view row path for the given table schema and
				/// columns.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(rootTableSchema, columns);
				}
				/// <summary>
				/// Built once per link path on first read.
				/// </summary>
				public dsMB.PathClass.LAccessor L { get {if (_L==null) _L=new dsMB.PathClass.LAccessor(this); return _L; } }
				dsMB.PathClass.LAccessor _L;
			}
			/// <summary>
			/// Builds one row path eagerly by passing the referencing path through the tree view's
			/// Id column.
			/// </summary>
			public class LinkToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview {
				public readonly dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow Id;
				public LinkToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id=new dsMB.PathClass.PathToWorkOrderTemplateLinkedPurchaseOrderTemplatesTreeviewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.WorkOrderTemplateLinkedPurchaseOrderTemplatesTreeview.F.Id));
				}
			}

			#endregion
			#region Path classes for Table PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview

			/// <summary>
			/// Row path for the mirror tree view, the one that lists work order templates linked to
			/// a purchase order template. Its fields are taken from its own schema entry, but its
			/// links point at the same view as the tree view above.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Lazily built accessor whose properties fill the cache fields of this row path.
				/// </summary>
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this);return _F; } }
				dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow.FAccessor _F;
				internal PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}

				internal PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[
				System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
				Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow basePath) {_BasePath=basePath;}
					/// <summary>
					/// Built from this tree view's own Id column, so it is distinct from the Id of
					/// the other tree view even though both are PathToField.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id==null)_BasePath._Id=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.Id
);return _BasePath._Id; } }
					/// <summary>
					/// Like the other tree view, FilterID and DisplayID both lead into the view,
					/// each through its own column and cache field.
					/// </summary>
					public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink FilterID { get { if (_BasePath._FilterID==null)_BasePath._FilterID=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink(_BasePath
,dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.FilterID
);return _BasePath._FilterID; } }
					public dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink DisplayID { get { if (_BasePath._DisplayID==null)_BasePath._DisplayID=new dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink(_BasePath
,dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.DisplayID
);return _BasePath._DisplayID; } }
					/// <summary>
					/// Plain field path for IsPrimary, cached on first read.
					/// </summary>
					public dsMB.PathClass.PathToField IsPrimary { get { if (_BasePath._IsPrimary==null)_BasePath._IsPrimary=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.IsPrimary
);return _BasePath._IsPrimary; } }
				}
				dsMB.PathClass.PathToField _Id;
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink _FilterID;
				dsMB.PathClass.PathToWorkOrderTemplatePurchaseOrderTemplateViewLink _DisplayID;
				dsMB.PathClass.PathToField _IsPrimary;
			}
			/// <summary>
			/// Link path to a row of this tree view, with the same forwarding F and lazy L as the
			/// other link types.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				public dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow PathToReferencedRow { get { return (dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow)base.PathToReferencedRow; } }
				internal PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Creates the typed row path that the PathToReferencedRow cast needs.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(rootTableSchema, columns);
				}
				public dsMB.PathClass.LAccessor L { get {if (_L==null) _L=new dsMB.PathClass.LAccessor(this); return _L; } }
				dsMB.PathClass.LAccessor _L;
			}
			/// <summary>
			/// Eagerly builds a row path through this tree view's Id column.
			/// </summary>
			public class LinkToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview {
				public readonly dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow Id;
				public LinkToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					Id=new dsMB.PathClass.PathToPurchaseOrderTemplateLinkedWorkOrderTemplatesTreeviewRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.PurchaseOrderTemplateLinkedWorkOrderTemplatesTreeview.F.Id));
				}
			}

			#endregion
			#region Path classes for Table ContactReport

			/// <summary>
			/// Row path for the contact report table, exposing its Id, its contact link and its
			/// relationship field.
			/// </summary>
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToContactReportRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Lazily created, then reused for every later F read on this row path.
				/// </summary>
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this);return _F; } }
				dsMB.PathClass.PathToContactReportRow.FAccessor _F;
				internal PathToContactReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}

				internal PathToContactReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToContactReportRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[
				System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
				Invariant]
				public class FAccessor {
					readonly dsMB.PathClass.PathToContactReportRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToContactReportRow basePath) {_BasePath=basePath;}
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id==null)_BasePath._Id=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.ContactReport.F.Id
);return _BasePath._Id; } }
					/// <summary>
					/// Returns a link path, so callers can keep chaining into the referenced
					/// contact's columns; cached in _ContactID.
					/// </summary>
					public dsMB.PathClass.PathToContactLink ContactID { get { if (_BasePath._ContactID==null)_BasePath._ContactID=new dsMB.PathClass.PathToContactLink(_BasePath
,dsMB.Schema.T.ContactReport.F.ContactID
);return _BasePath._ContactID; } }
					/// <summary>
					/// Plain field path for the ContactRelationship column.
					/// </summary>
					public dsMB.PathClass.PathToField ContactRelationship { get { if (_BasePath._ContactRelationship==null)_BasePath._ContactRelationship=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.ContactReport.F.ContactRelationship
);return _BasePath._ContactRelationship; } }
				}
				/// <summary>
				/// Each cache stays null until its F property is first read.
				/// </summary>
				dsMB.PathClass.PathToField _Id;
				dsMB.PathClass.PathToContactLink _ContactID;
				dsMB.PathClass.PathToField _ContactRelationship;
			}
			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public class PathToContactReportLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// Forwards to the referenced contact report row's accessor, so both routes share
				/// one set of cached column paths.
				/// </summary>
				public dsMB.PathClass.PathToContactReportRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public dsMB.PathClass.PathToContactReportRow PathToReferencedRow { get { return (dsMB.PathClass.PathToContactReportRow)base.PathToReferencedRow; } }
				internal PathToContactReportLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Supplies the contact report row type that the PathToReferencedRow cast needs.
				/// </summary>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new dsMB.PathClass.PathToContactReportRow(rootTableSchema, columns);
				}
				public dsMB.PathClass.LAccessor L { get {if (_L==null) _L=new dsMB.PathClass.LAccessor(this); return _L; } }
				dsMB.PathClass.LAccessor _L;
			}
			/// <summary>
			/// Exposes two row paths, one through the Id column and one through ContactID. Both are
			/// built in the constructor, so creating an instance makes two PathThroughLinkage
			/// calls.
			/// </summary>
			public class LinkToContactReport {
				public readonly dsMB.PathClass.PathToContactReportRow Id;
				public readonly dsMB.PathClass.PathToContactReportRow ContactID;
				public LinkToContactReport(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Row path reached through the referencing path via the contact report's Id
					// column.
					Id=new dsMB.PathClass.PathToContactReportRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ContactReport.F.Id));
					// A second, independent row path, reached through the ContactID column instead
					// of Id.
					ContactID=new dsMB.PathClass.PathToContactReportRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ContactReport.F.ContactID));
				}
			}

			#endregion
			#region Path classes for Table UnitRelatedContact

			[
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
			Invariant]
			public partial class PathToUnitRelatedContactRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Lazily created accessor for the unit related contact row; its properties cache
				/// their paths in the fields below.
				/// </summary>
				public FAccessor F { get {if (_F==null) _F=new FAccessor(this);return _F; } }
				dsMB.PathClass.PathToUnitRelatedContactRow.FAccessor _F;
				internal PathToUnitRelatedContactRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}

				internal PathToUnitRelatedContactRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToUnitRelatedContactRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[
				System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = ""),
				Invariant]
				public partial class FAccessor {
					readonly dsMB.PathClass.PathToUnitRelatedContactRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToUnitRelatedContactRow basePath) {_BasePath=basePath;}
					/// <summary>
					/// First read builds a PathToField for this table's Id column; later reads
					/// return the stored object.
					/// </summary>
					public dsMB.PathClass.PathToField Id { get { if (_BasePath._Id==null)_BasePath._Id=new dsMB.PathClass.PathToField(_BasePath
,dsMB.Schema.T.UnitRelatedContact.F.Id
);return _BasePath._Id; } }
					/// <summary>
					/// Link path through RelationshipID into the relationship table, cached in
					/// _RelationshipID.
					/// </summary>
					public dsMB.PathClass.PathToRelationshipLink RelationshipID { get { if (_BasePath._RelationshipID==null)_BasePath._RelationshipID=new dsMB.PathClass.PathToRelationshipLink(_BasePath
,dsMB.Schema.T.UnitRelatedContact.F.RelationshipID
);return _BasePath._RelationshipID; } }
					/// <summary>
					/// Link path through UnitLocationID, typed as a location link, so callers can
					/// chain into the location's columns.
					/// </summary>
					public dsMB.PathClass.PathToLocationLink UnitLocationID { get { if (_BasePath._UnitLocationID==null)_BasePath._UnitLocationID=new dsMB.PathClass.PathToLocationLink(_BasePath
,dsMB.Schema.T.UnitRelatedContact.F.UnitLocationID
);return _BasePath._UnitLocationID; } }
				}
				/// <summary>
				/// Per-column caches on this row path, each null until first filled.
				/// </summary>
				dsMB.PathClass.PathToField _Id;
				dsMB.PathClass.PathToRelationshipLink _RelationshipID;
				dsMB.PathClass.PathToLocationLink _UnitLocationID;
				dsMB.PathClass.PathToContactLink _ContactID;
			}

			#endregion
			}
		}
}
#pragma warning restore 1591
