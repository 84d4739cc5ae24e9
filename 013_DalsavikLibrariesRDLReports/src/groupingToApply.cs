using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Libraries.RDLReports
{
    /// <summary>
    ///Group object which contains extra variable to represent additonal group to set for the tablix and contains the field label in addition to the group by clause
    ///priority = AllPossibleGroups.IndexOf, this will sort the groups in decending order to be used in recordelementgrouping = priority
    ///rdl.subtable where for tablix row hiding
    ///bool strikeOutSet = true, if set strikeout to record.recordelementgroup
    ///rdl.boolexpression strikeOutOn = strike out condition for a group
    ///bool hideGroupBody = true/false will hide/show group body for this group in the tablix
    ///Label = label for this group
    ///sort = sorting to be applied for this group default is desc 
    /// DocumentMapLabel is gui.displayvalue of it self.
    /// if groupexpression = null then DocumentMapLabel = (none)
    /// </summary>
    public class groupingToApply : Group
    {
        /// <summary>
        /// Constructor initializes group expressions, title, label, and otherwise behaves like a Group
        /// </summary>
        /// <param name="title"></param>
        /// <param name="label"></param>
        /// <param name="groupby"></param>
        /// <param name="showHeader"></param>
        /// <param name="showFooter"></param>
        public groupingToApply(StringExpr title, Expression label, Expression groupby, bool showHeader = true, bool? showFooter = null)
            : base(title, null, groupby)
        {
            // Overrides whatever element name the base Group sets, so this group is written out as
            // a plain Group element.
            XmlIdentifier = "Group";
            Label = label;
            ShowHeader = showHeader;
            // A null footer flag follows the header flag, so one argument switches both header and
            // footer on or off.
            ShowFooter = showFooter ?? showHeader;
            // The document map shows the label only where the group value is present; a null group
            // value shows "(none)" instead.
            DocumentMapLabel = groupby.IsNotNull.Query(label, KB.K("(none)"));
        }
        /// <summary>
        /// Priority is set by call to RecordElementGrouping. This is because the order that the header and the footer is displayed will be determined by the priority.
        /// Allows user to select if they would like to display the header or the footer. 
        /// </summary>
        public int priority;
        /// <summary>
        /// Where clause for the tablix to hide the tablixRow
        /// </summary>
        public SubTable where;
        /// <summary>
        /// Interim variable until better strikeout BoolExpression is set
        /// </summary>
        public bool strikeOutSet = true;
        /// <summary>
        /// Interim variable until better strikeout BoolExpression is set
        /// </summary>
        public bool StrikeOutSet
        {
            // True whenever a strike-out condition is assigned, even after strikeOutSet has been
            // cleared.
            get { return strikeOutSet || strikeOutOn != null; }
        }
        /// <summary>
        /// If set by calling record.recordelementgroupings with a BoolExpression it will evaluate based on the value returned.
        /// </summary>
        public BoolExpr strikeOutOn;
        /// <summary>
        /// If set by calling record.recordelementgroupings boolean expression, true = hide the groupby row
        /// </summary>
        public BoolExpr hideGroupBody;
        /// <summary>
        /// The label will get written when displaying the group by rows.
        /// </summary>
        public Expression Label;
        /// <summary>
        /// Groupby expression setter and getter, singleton expression list
        /// </summary>
        public Expression Groupby
        {
            get
            {
                // Reads only the first group expression; any further expressions in the list are
                // ignored here.
                return HasExpressions ? GroupExpressions[0] : null;
            }
            set
            {
                // Replaces the whole expression list, so any earlier group expressions are dropped
                // and exactly one remains.
                GroupExpressions = new List<Expression> { value };
            }
        }
        /// <summary>
        /// Boolean to determin wether or not we want the to display the header of this group, determined by user when selecting what groups they would like returned from the callto RecordElementGrouping
        /// </summary>
        public bool ShowHeader { get; set; }
        /// <summary>
        /// Boolean to determin wether or not we want the to display the footer of this group, determined by user when selecting what groups they would like returned from the callto RecordElementGrouping
        /// </summary>
        public bool ShowFooter { get; set; }
        /// <summary>
        /// sorting exception say to Desc or Descending of the group. If null returned when popping lists, will grab this value and see if a sort has been already determined by RecordElementGroupings call.
        /// </summary>
        public SortExpression sort;
    }
}
