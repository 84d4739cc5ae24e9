using System;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
    /// <summary>
    /// This class supports IListComboControl with a special context-menu contributor that understands a Point argument to the ContributeMenuItems method.
    /// </summary>
    public interface IContextMenuContributor
    {
        /// <summary>
        /// Called before a popup menu is to be displayed. The contributor can manipulate the collection of menu items as required.
        /// </summary>
        /// <param name="point">The point around/in which the popup menu will be displayed.</param>
        /// <param name="menuitems">The collection of menu items to contribute to.</param>
        void ContributeMenuItems(Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems);

        /// <summary>
        /// Called before a popup menu is to be displayed. The contributor can manipulate the collection of menu items as required.
        /// </summary>
        /// <param name="menuitems">The collection of menu items to contribute to.</param>
        void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems);
    }

	/// <summary>
	/// Interface for basic properties of a data manipulating list (<see cref="ListBox"/> / <see cref="ComboBox"/>) control.
	/// </summary>
    public interface IListComboControl:
        IFilledControl, Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider
	{
	    #region select column captions / add columns

		/// <summary>
		/// Add a column to the list.
		/// </summary>
        /// <param name="tf">the column display format</param>
        /// <param name="caption">The caption to use (TI.Format.DefaultHeading if null).</param>
        /// <param name="sortable">true if the list should support sorting on this column (default for this and lesser overloads).</param>
        /// <returns></returns>
		IListColumn AddColumn(TypeFormatter tf, Dalsavik.Libraries.Translation.Key/*or null*/ caption,bool sortable);


		/// <summary>
		/// Add a column to the list.
		/// </summary>
        /// <param name="tf"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
		IListColumn AddColumn(TypeFormatter tf,Dalsavik.Libraries.Translation.Key/*or null*/ caption);


		/// <summary>
		/// Add a default width column to the list.
		/// </summary>
        /// <param name="tf"></param>
        /// <returns></returns>
		IListColumn AddColumn(TypeFormatter tf);

        #endregion

        #region assign image list / font list / per-row display format

        /// <summary>
        /// Set the list of images to display in all cells.
        /// </summary>
        ImageList ImageList { set; }

        /// <summary>
        /// Set the list of fonts to use for each cell.
        /// </summary>
        Font[] FontList { set; }

        /// <summary>
        /// Set the index of the FontInfo in the FontList for each row.
        /// </summary>
        int RowFontIndex { set; }

        /// <summary>
        /// Set the color to use to display the text of each row.
        /// </summary>
        Color RowForeColor { set; }

        /// <summary>
        /// Set the color to use as the background of each row.
        /// </summary>
        Color RowBackColor { set; }

		/// <summary>
        /// Provides the enabled state of each row.
		/// </summary>
        IDisablerProperties RowEnabler { set; }

		/// <summary>
		/// Delegate that determines the content of merged context menu.
		/// </summary>
        IContextMenuContributor RowContextMenuContributor { set; }

		/// <summary>
		/// Specify the image used in the first column for a row.
		/// </summary>
		/// <remarks>An image is never shown in other listbox columns.</remarks>
        int RowImageIndex { set; }
	    #endregion
    }

    /// <summary>
    /// Public interface that describes a list/combo data control that displays its rows as an indented tree structure.
    /// </summary>
    public interface ITreeStructuredListComboControl : IListComboDataControl
	{
        /// <summary>
        /// Called after the given node has its ExpandedChanged event (from being opened/shown).
        /// </summary>
        event TreeShowChangeHandler TreeShowOpen;
        /// <summary>
        /// Called after the given node has its ExpandedChanged event (from being closed/collapsed/hidden).
        /// </summary>
        event TreeShowChangeHandler TreeShowClose;
        /// <summary>
        /// True if the fake roots at the top level are to be omitted from the indentation algorithms.
        /// Caller should assign False to this address if there are in fact several top-level nodes
        /// (that do NOT intend to share a common parent).
        /// </summary>
        bool TidyFirstLevelNodes { set; }
        /// <summary>
        /// Specify the indent increment for the tree (negative values can be used).
        /// </summary>
        int RowExtraDepth { set; }
        /// <summary>
        /// Assigning a 'one' value to an entry in the "bit array" causes the tree to draw a
        /// non-interactive panel in the background.
        /// </summary>
        System.Collections.BitArray RowBars { set; }
        /// <summary>
        /// Specify the image to display in the "open" area to the left of the icon of this row.
        /// </summary>
        TreeChildVisibility RowGlyph { set; }
        /// <summary>
        /// Specify the depth of a node before it will be closed (hid) by default.
        /// </summary>
        uint PreferredDepth { set; }

        /// <summary>
        /// The maximum depth of nodes (relative to Roots)
        /// unless the user expands a bigger depth.
        /// </summary>
        uint MaximumDepth { set; }

        /// <summary>
        /// The minimum depth of nodes (relative to Roots)
        /// that have children that should be shown (closed
        /// if necessary). This determins the depth of nodes that are the parents of nodes
        /// treated the same as RowGlyph = ParentsHaveChildren.
        /// </summary>
        uint MinimumDepth { set; }
	}

    /// <summary>
    /// Define the signature for events that describe nodes being opened/shown and closed/hidden in the outline (i.e. not
    /// requiring row data transfers).
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="ea"></param>
    public delegate void TreeShowChangeHandler(object sender, TreeShowChangeEventArgs ea);

}
