using System;
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;
using MSW=Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows
{
	/// <summary>
	/// A ReportPickerSpecific object provides a set of checkboxes in a vertical panel for the given filter to select
	/// one or more of the possible values.
	/// It is intended for filters based on domains with modest numbers of values (the maximum being dependent on
	/// the screen resolution and how much of it is intended to be dedicated to the filter display). 
	/// </summary>
	public class ReportPickerSpecific : ReportPicker
	{
		static readonly Key blankValue=KB.K("Blank value");
		MSW.CheckBox nullControl;
		MSW.CheckedListBox listControl;
		MSW.Panel linerControl;
		/// <summary>
		/// Initialize a picker for the specified field filter
		/// </summary>
		/// <param name="rff"></param>
		public ReportPickerSpecific(ReportBase.BaseFieldFilterPopupContentsY rff) :
			base(rff)
		{
			//instantiate the controls needed for the picker
			destinationPath=new DBI_Path(reportFieldFilter.DisplayColumn);
			linerControl = MSW.Panel.NewLeftColumnPanel();
			TypeFormatter b=((TypeTextConversionProvider)reportFieldFilter.DisplayDataSource.TypeInfo).GetTypeFormatter(Application.UserCultureInfo);
			// The set type admits null alongside the positioner's id type.
			listControl=new MSW.CheckedListBox(new SetTypeInfo(false, reportFieldFilter.Positioner.IdType.UnionCompatible(NullTypeInfo.Universe)), null, null, false, true);
			listControl.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			// New rows arrive ticked.
			listControl.NewItemMembershipState = true;
			listControl.Notify+=new FilledControl.NotificationHandler(controlNotification);
			IListColumn c = listControl.AddColumn(b);
			linerControl.Add(listControl);
			// The blank option exists only for columns that allow nulls. Elsewhere nullControl
			// stays null, and every use of it checks for that.
			if(reportFieldFilter.DisplayColumn.EffectiveType.AllowNull) {
				// Create and add a check box for NULLs
				nullControl=new MSW.CheckBox(BoolTypeInfo.NonNullUniverse, null, null, blankValue);
				// The box starts unticked.
				nullControl.Value=false;
				nullControl.Notify+=new FilledControl.NotificationHandler(controlNotification);
				linerControl.Add(nullControl);
			}
			//transition from main filter panel to checkbox panel
			ControlFiller myFiller=new ControlFiller(listControl,reportFieldFilter.Positioner);
			myFiller.AddField(new ColumnSink(c), reportFieldFilter.DisplayDataSource);
			myFiller.Enabled = true;
			listControl.PreferredLineCount=30;
		}
		/// <summary>
		/// Get the control for this picker.
		/// </summary>
		/// <returns></returns>
		public override IContainable GetControl() {
			return linerControl;
		}
		/// <summary>
		/// Composes the filter based on the settings of the picker
		/// </summary>
		/// <returns></returns>
		public override SqlExpression GetFilter() {
			// All that needs to be done is get a set of selected checkboxes and loop through the set
			// and OR together a bunch of SqlExpressions.
			Set<object> iv=(Set<object>)listControl.TypeInfo.GenericAsNativeType(listControl.Value, typeof(Set<object>));
			bool flipped=false;
			// if more than half the box is checked, faster to specify the unselected items
			if(listControl.ListSize>2 && iv.Count>listControl.ListSize/2) {
				iv=(Set<object>)listControl.TypeInfo.GenericAsNativeType(listControl.GetInvertedListValue(), typeof(Set<object>));
				flipped=true;
			}
			SqlExpression result=null;
			bool addNotNulls=true;
			foreach(object o in iv) {
				result=SqlExpression.Or(new SqlExpression(destinationPath).Eq(SqlExpression.Constant(o)), result);
			}
			// The null test is ORed in when the blank box is ticked and the set is not flipped, or
			// when it is unticked and flipped. The later NOT then turns it into an exclusion of
			// nulls.
			if(nullControl!=null && (bool)nullControl.Value!=flipped) {
				// If we're including nulls (or excluding them while flipped) add an Or to allow nulls through
				result=SqlExpression.Or(new SqlExpression(destinationPath).IsNull(), result);
				// Since nulls were added to the set, they have been handled already, no need to re-add later.
				addNotNulls=false;
			}
			// A null result stands for "no condition", so ticking nothing filters nothing rather
			// than everything.
			if(result==null) {
				// Nothing checked, select everything
				return null;
			}
			// Unchecked means select everything else in the list but other stuff.
			if(flipped) {
				result=result.Not();
				// If nulls were not added before flipping, they must be let through explicitly
				if(addNotNulls)
					result=new SqlExpression(destinationPath).IsNull().Or(result);
			} else if(addNotNulls) {
				// Include nulls only if a check box exists for nulls and it has been checked.
				result=new SqlExpression(destinationPath).IsNotNull().And(result);
			}
			return result;
		}
		/// <summary>
		/// Given an expression, parse it to manually set the picker to equivalent values. Only need to parse exprs that can
		/// be generated and parsed back (ie. can't have scoping ors). Set the controls directly, do not attempt to set the filter,
		/// as this calls this function, leading to infinite recursion.
		/// </summary>
		/// <param name="expr"></param>
		public override void SetFilter(SqlExpression expr) {
			// Like in GetFilter, we need to check if the filter was flipped.
			bool flipped=false;
			bool nullChecked=false;
			// The cases below undo, in reverse order, the wrappers that GetFilter can add around
			// the chain of equality tests.
			switch(expr.Op) {
			case SqlExpression.OpName.AndOp:
				// if an ANDOP is encountered, it's because of an IS NOT NULL statement, which doesn't matter for this control
				if(expr.Left.Op!=SqlExpression.OpName.IsNotNullOp)
					return;
				expr=expr.Right;
				break;
			case SqlExpression.OpName.OrOp:
				// If an orOp is encountered near the top, it's inverting the rest of the expression. The syntax is
				// OR(IS NULL, NOT(...))
				if(expr.Left.Op==SqlExpression.OpName.IsNullOp && expr.Right.Op==SqlExpression.OpName.NotOp) {
					flipped=true;
					expr=expr.Right.Left;
				}
				break;
			case SqlExpression.OpName.NotOp:
				// This is another type of inversion, without the null test.
				expr=expr.Left;
				flipped=true;
				break;
			}
			Set<object> set=new Set<object>();
			if(expr.Op==SqlExpression.OpName.IsNullOp) {
				// null has been checked
				nullChecked=true;
			} else {
				// The null test sits on the left because GetFilter ORs it in after the value
				// tests.
				if(expr.Op==SqlExpression.OpName.OrOp && expr.Left.Op==SqlExpression.OpName.IsNullOp) {
					// null has been checked AND something else
					nullChecked=true;
					expr=expr.Right;
				}
				// In the following equality tests, (ie. everything but is null) the expression is like OR(EQ(equalto),OR(EQ(equalto),EQ(equalto)))
				while(expr.Op==SqlExpression.OpName.OrOp && expr.Left.Op==SqlExpression.OpName.EqOp) {
					set.Add(expr.Left.Right.ConstantVal);
					expr=expr.Right;
				}
				// The last link is a lone EQ whose constant is on its right.
				set.Add(expr.Right.ConstantVal);
			}
			if(flipped) {
				// In the flipped form the null term describes the unticked state, so the blank box
				// takes the opposite value.
				nullChecked=!nullChecked;
				listControl.SetInvertedListValue(set);
			} else
				listControl.Value=set;
			if(nullControl!=null)
				nullControl.Value=nullChecked;
		}
		/// <summary>
		/// Return a string describing the contents of the various listboxes. To get the items, the sets of currently
		/// selected values will need to be converted to a general set of objects, to be able to have their ToString() methods
		/// called, then they need to be alphabetized.
		/// </summary>
		public override string FilterDisplayValue {
			get {
				Set<object> iv=(Set<object>)listControl.TypeInfo.GenericAsNativeType(listControl.Value, typeof(Set<object>));
				List<string> list=new List<string>();
				foreach(object o in iv) {
					list.Add(o.ToString());
				}
				// Values are sorted before the blank label is added, so "Blank value" always comes
				// last.
				list.Sort();
				if(nullControl!=null && (bool)nullControl.Value)
					list.Add(blankValue.Translate());
				return string.Join(GeneralKeyBuilder.I(", "),list.ToArray());
			}
		}
		DBI_Path destinationPath;
		/// <summary>
		/// Clear the references to the controls.
		/// </summary>
		public override void Dispose() {
			// Disposing the panel also releases the list and blank box it holds, and nulling it
			// makes a second Dispose do nothing.
			if(linerControl!=null) {
				linerControl.Dispose();
				linerControl=null;
			}
		}
	}
}
