using System;
using System.Collections.Generic;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Describes a menu item for use as an element in Shell.InitialMenu
	/// </summary>
	public class MenuDef {
		public readonly Guid Id;
		public readonly Key name;
		public readonly MenuDef[] subMenu;
		public readonly FeatureGroup FeatureGroup;

		/// <summary>
		/// Describes a menu item for use as an element in Shell.InitialMenu. A derived class specifies what object that implements
		/// the ICommand interface should be used to implement the menu item's "action". This default class creates a item with only sub items.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stritched together within Explorer Shell). Also useful to help debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="sub">The items to insert below this item.</param>
		public MenuDef([Invariant]string id, Key nKey, params MenuDef[] sub) : this(id, nKey, null, sub) {
		}

		/// <summary>
		/// Describes a menu item for use as an element in Shell.InitialMenu. A derived class specifies what object that implements
		/// the ICommand interface should be used to implement the menu item's "action". This default class creates a item with only sub items.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stritched together within Explorer Shell). Also useful to help debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="featureGroup">An (optional) conditional visibility FeatureGroup that allows the menu item (and any submenus) to be disabled/hidden based on a value or expression</param>
		/// <param name="sub">The items to insert below this item.</param>
		public MenuDef([Invariant]string id, Key nKey, FeatureGroup featureGroup, params MenuDef[] sub) {
			// Throws if the id string is not a valid Guid.
			Id = Guid.Parse(id);
			name = nKey;
			FeatureGroup = featureGroup;
			subMenu = sub;
		}

		/// <summary>
		/// Sorts the initial menu definition
		/// </summary>
		/// <returns></returns>
		public MenuDef Sort()
		{
			// Sorts the sub-items in place; this item's own position is unchanged. Returns this so
			// the call can be chained.
			this.Sort(subMenu);
			return this;
		}

		/// <summary>
		/// Recursively sorts the initial menu definitions
		/// </summary>
		/// <param name="subMenu"></param>
		private void Sort(MenuDef[] subMenu)
		{
			// Null lists are left alone.
			if (subMenu == null)
			{
				return;
			}

			// Case-insensitive comparison of the translated names, so the order depends on the
			// current translation.
			Array.Sort(subMenu, new SortByTranslatedName());
			for (int i = 0; i < subMenu.Length; i++)
			{
				// Each level is sorted separately; items never move between levels.
				Sort(subMenu[i].subMenu);
			}
		}

		/// <summary>
		/// MenuDef name comparer comparing by name.
		/// </summary>
		private class SortByTranslatedName : IComparer<MenuDef>
		{
			public int Compare(MenuDef x, MenuDef y)
			{
				// Translates both names on every comparison.
				return String.Compare(x.name.Translate(), y.name.Translate(), true);
			}

		}
		/// <summary>
		/// Tell whether this item/subitem iis visible in this application
		/// </summary>
		/// <returns></returns>
		public virtual bool ItemVisible => FeatureGroup == null || FeatureGroup.Enabled;
	}

	/// <summary>
	/// A derivation of MenuDef that allows specification of a different Command object to be associated with an initial menu item.
	/// </summary>
	public class CommandMenuDef : MenuDef {
		public readonly ICommand menuCommand;

		/// <summary>
		/// Specifies an derivation of MenuDef that provides a user-specified implementation of the ICommand interface for the leaf menu item action.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stitched together within Explorer Shell). Also useful for debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="command"> Which user object specifies what to do when the menu item is selected.</param>
		/// <param name="sub">The sub items below this item.</param>
		public CommandMenuDef([Invariant]string id, Key nKey, ICommand command, params MenuDef[] sub)
			: this(id, nKey, command, null, sub) {
		}

		/// <summary>
		/// Specifies an derivation of MenuDef that provides a user-specified implementation of the ICommand interface for the leaf menu item action.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stitched together within Explorer Shell). Also useful for debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="command"> Which user object specifies what to do when the menu item is selected.</param>
		/// <param name="featureGroup">An (optional) conditional visibility FeatureGroup that allows the menu item (and any submenus) to be disabled/hidden based on a value or expression</param>
		/// <param name="sub">The sub items below this item.</param>
		public CommandMenuDef([Invariant]string id, Key nKey, ICommand command, FeatureGroup featureGroup, params MenuDef[] sub)
			: base(id, nKey, featureGroup, sub) {
			// Held as given; this class does not run the command.
			menuCommand = command;
		}
	}

	/// <summary>
	/// A derivation of MenuDef that allows specification of what Tbl is to be opened to configure a Browse control.
	/// </summary>
	public class BrowseMenuDef : MenuDef {
		public readonly DelayedCreateTbl TblCreator;

		/// <summary>
		/// Specifies a menu item that, when executed, opens a Browse window.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stitched together within Explorer Shell). Also useful for debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="tbl">Which Tbl is to be queried.</param>
		/// <param name="sub">The sub items below this item.</param>
		public BrowseMenuDef([Invariant]string id, Key nKey, DelayedCreateTbl tbl, params MenuDef[] sub)
			: this(id, nKey, tbl, null, sub) {
		}

		/// <summary>
		/// Specifies a menu item that, when executed, opens a Browse window.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stitched together within Explorer Shell). Also useful for debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="tbl">Which Tbl is to be queried.</param>
		/// <param name="featureGroup">An (optional) conditional visibility FeatureGroup that allows the menu item (and any submenus) to be disabled/hidden based on a value or expression</param>
		/// <param name="sub">The sub items below this item.</param>
		public BrowseMenuDef([Invariant]string id, Key nKey, DelayedCreateTbl tbl, FeatureGroup featureGroup, params MenuDef[] sub)
			: base(id, nKey, featureGroup, sub) {
			// The Tbl is created lazily through the creator. ItemVisible forces that creation.
			TblCreator = tbl;
		}

		/// <summary>
		/// Tell whether this item/subitem iis visible in this application
		/// </summary>
		/// <returns></returns>
		public override bool ItemVisible => base.ItemVisible && TblCreator.Tbl.Visibility != Tbl.Visibilities.Hidden;
	}

	/// <summary>
	/// A derivation of MenuDef that allows specification of what Tbl is to be invoked when the report menu item is selected..
	/// </summary>
	public class ReportMenuDef : MenuDef {
		public readonly Tbl Tbl;
		public readonly Key UserTip;

		/// <summary>
		/// Specifies a menu item that, when executed, opens a Report window.
		/// </summary>
		/// <param name="id">must be unique across the set of all Shells/Applications (including Applications with modes that get stitched together within Explorer Shell). Also useful for debugging.</param>
		/// <param name="nKey">What to display to users.</param>
		/// <param name="tbl">Which Tbl is to be queried.</param>
		/// <param name="userTip">(Optional) Name of context-sensitive help topic associated with the form opened.</param>
		/// <param name="featureGroup">An (optional) conditional visibility FeatureGroup that allows the menu item (and any submenus) to be disabled/hidden based on a value or expression</param>
		/// <param name="sub">The sub items below this item.</param>
		public ReportMenuDef([Invariant]string id, Key nKey, Tbl tbl, Key userTip, FeatureGroup featureGroup, params MenuDef[] sub)
			: base(id, nKey, featureGroup, sub) {
			// Set up the window title to distinguish reports from browse if the app didn't supply its own tip
			UserTip = userTip ?? tbl.Identification.Compose("{0} Report Tip", (string)null);
			Tbl = tbl;
		}

		/// <summary>
		/// Tell whether this item/subitem iis visible in this application
		/// </summary>
		/// <returns></returns>
		public override bool ItemVisible => base.ItemVisible && Tbl.Visibility != Tbl.Visibilities.Hidden;
	}
}
