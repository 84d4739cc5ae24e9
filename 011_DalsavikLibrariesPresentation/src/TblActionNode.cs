using System;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// An action in a Tbl's init list (an <see cref="Init"/> or a <see cref="Check"/>), active per EdtMode as its
	/// default activity and any <see cref="SelectiveActivity"/> arguments say.
	/// </summary>
	public abstract class TblActionNode {
		public enum Activity {
			Disabled,
			OnLoad,
			Continuous,
			Never = Disabled,
			None = Disabled,
			Always = Continuous
		}
		/// <summary>
		/// A constructor argument of an action node.
		/// </summary>
		public interface IArg {
		}
		private class SelectiveActivityArg : IArg {
			public readonly Activity Activity;
			public readonly EdtMode[] Modes;
			public SelectiveActivityArg(Activity activity, EdtMode[] modes) {
				Activity = activity;
				Modes = modes;
			}
		}
		/// <summary>
		/// An argument giving the activity in the given modes instead of the default one.
		/// </summary>
		public static IArg SelectiveActivity(Activity activity, params EdtMode[] modes) {
			return new SelectiveActivityArg(activity, modes);
		}
		/// <summary>
		/// With no default activity the action is Continuous in every mode no argument names.
		/// </summary>
		protected TblActionNode(params IArg[] args) : this(Activity.Continuous, args) {
		}
		protected TblActionNode(Activity defaultActivity, params IArg[] args) {
			pDefaultActivity = defaultActivity;
			Args = args;
		}
		private readonly Activity pDefaultActivity;
		protected readonly IArg[] Args;
		/// <summary>
		/// The first SelectiveActivity argument naming the mode decides; otherwise the default activity.
		/// </summary>
		public Activity GetActivity(EdtMode mode) {
			foreach (IArg a in Args)
				if (a is SelectiveActivityArg s && Array.IndexOf(s.Modes, mode) >= 0)
					return s.Activity;
			return pDefaultActivity;
		}
	}
	/// <summary>
	/// The target of an Init on a browser.
	/// </summary>
	public interface BrowserInitTarget {
	}
	/// <summary>
	/// A target usable by both editors and browsers.
	/// </summary>
	public interface DualInitTarget : EditInitTarget, BrowserInitTarget {
	}
	/// <summary>
	/// A value usable by both editors and browsers.
	/// </summary>
	public interface DualInitValue : EditorInitValue, BrowserInitValue {
	}
	/// <summary>
	/// A constructor argument accepted by both ETbl and CompositeView.
	/// </summary>
	public interface IETblOrCompositeViewCtorArg : CompositeView.ICtorArg {
	}
	/// <summary>
	/// A constructor argument accepted by both BTbl and CompositeView.
	/// </summary>
	public interface IBTblOrCompositeViewCtorArg : BTbl.ICtorArg, CompositeView.ICtorArg {
	}
	public delegate void UserChangeNotification();

	/// <summary>
	/// A Tbl attribute that adds attributes to the layout nodes (and browser list columns) it accepts.
	/// </summary>
	public abstract class AddTblLayoutNodeAttributesTbl : Tbl.IAttr {
		protected AddTblLayoutNodeAttributesTbl(params TblLayoutNode.ICtorArg[] attributes) {
			Attributes = attributes;
		}
		public virtual TblLayoutNode.ICtorArg[] Attributes { get; }
		public abstract bool ShouldAdd(TblLayoutNode n);
		public abstract bool ShouldAdd(BTbl.ListColumnArg c);
		/// <summary>
		/// Called once by the owning Tbl before the attribute is first used.
		/// </summary>
		public virtual void Initialize(Tbl tbl) {
		}
		public virtual void AssignToTbl(Tbl tbl) {
		}
	}
	/// <summary>
	/// Names the table rights group that governs the Tbl, instead of the one named after its schema's main table.
	/// </summary>
	public class UseNamedTableSchemaPermissionTbl : Tbl.IAttr {
		public readonly string NamedTableSchemaPermission;
		public UseNamedTableSchemaPermissionTbl(string namedTableSchemaPermission) {
			NamedTableSchemaPermission = namedTableSchemaPermission;
		}
		public void AssignToTbl(Tbl tbl) {
		}
	}
	/// <summary>
	/// Makes the given table operations also require the view-cost right.
	/// </summary>
	public class ViewCostPermissionImpliesTablePermissionsTbl : Tbl.IAttr {
		public readonly Right ViewCostRight;
		public readonly TableOperationRightsGroup.TableOperation[] Ops;
		public ViewCostPermissionImpliesTablePermissionsTbl(Right viewCostRight, params TableOperationRightsGroup.TableOperation[] ops) {
			ViewCostRight = viewCostRight;
			Ops = ops;
		}
		public void AssignToTbl(Tbl tbl) {
		}
	}
	/// <summary>
	/// Makes logic objects for the Tbl use their own session, made from the one they are given.
	/// </summary>
	public class CustomSessionTbl : Tbl.IAttr {
		private readonly SessionConnectionProvider ConnectionProvider;
		private readonly XAFClientProvider ClientProvider;
		public CustomSessionTbl(SessionConnectionProvider connectionProvider) {
			ConnectionProvider = connectionProvider;
		}
		public CustomSessionTbl(XAFClientProvider clientProvider) {
			ClientProvider = clientProvider;
		}
		public static CustomSessionTbl Find(Tbl t) {
			return t.GetAttr<CustomSessionTbl>();
		}
		/// <summary>
		/// Returns the session to use for newSchema; callerHasCustody tells whether the caller must dispose of it.
		/// </summary>
		public XAFClient CreateCustomSession(XAFClient existingDB, DBI_Database newSchema, out bool callerHasCustody) {
			if (ClientProvider != null)
				return ClientProvider(existingDB, newSchema, out callerHasCustody);
			callerHasCustody = true;
			return new XAFClient(new DBClient.Connection(ConnectionProvider(existingDB, newSchema), newSchema));
		}
		public void AssignToTbl(Tbl tbl) {
		}
	}
	/// <summary>
	/// Marks a Tbl whose records form a tree through ParentLinkPath.
	/// </summary>
	public class TreeStructuredTbl : Tbl.IAttr {
		public readonly DBI_Path ParentLinkPath;
		public readonly uint PreferredDepth;
		public readonly uint MaximumDepth;
		public readonly bool InitiallyExpanded;
		public TreeStructuredTbl(DBI_Path parentLinkPath, uint depth, bool initiallyExpanded)
			: this(parentLinkPath, depth, depth, initiallyExpanded) {
		}
		public TreeStructuredTbl(DBI_Path parentLinkPath, uint preferredDepth, uint maximumDepth, bool initiallyExpanded) {
			ParentLinkPath = parentLinkPath;
			PreferredDepth = preferredDepth;
			MaximumDepth = maximumDepth;
			InitiallyExpanded = initiallyExpanded;
		}
		public static TreeStructuredTbl Find(Tbl t) {
			return t.GetAttr<TreeStructuredTbl>();
		}
		public void AssignToTbl(Tbl tbl) {
		}
	}
	/// <summary>
	/// A tree-structured Tbl whose filtering keeps the ancestors of the records that pass: the tree view table pairs each
	/// record (FilterLinkColumn) with itself and its ancestors (DisplayLinkColumn).
	/// </summary>
	public class FilteredTreeStructuredTbl : TreeStructuredTbl {
		public readonly DBI_Table TreeView;
		public readonly DBI_Column FilterLinkColumn;
		public readonly DBI_Column DisplayLinkColumn;
		public readonly bool TreatAllRecordsAsPrimary;
		public FilteredTreeStructuredTbl(DBI_Path parentLinkPath, DBI_Table treeView, uint preferredDepth, uint maximumDepth, bool initiallyExpanded)
			: this(parentLinkPath, treeView, treeView.Columns["FilterID"], treeView.Columns["DisplayID"], preferredDepth, maximumDepth, initiallyExpanded, false) {
		}
		public FilteredTreeStructuredTbl(DBI_Path parentLinkPath, DBI_Table treeView, DBI_Column filterLinkColumn, DBI_Column displayLinkColumn, uint preferredDepth, uint maximumDepth, bool initiallyExpanded, bool treatAllRecordsAsPrimary)
			: base(parentLinkPath, preferredDepth, maximumDepth, initiallyExpanded) {
			TreeView = treeView;
			FilterLinkColumn = filterLinkColumn;
			DisplayLinkColumn = displayLinkColumn;
			TreatAllRecordsAsPrimary = treatAllRecordsAsPrimary;
		}
		public static new FilteredTreeStructuredTbl Find(Tbl t) {
			return t.GetAttr<FilteredTreeStructuredTbl>();
		}
	}
}
