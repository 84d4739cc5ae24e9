/*
 * Fluent extension methods that set style, visibility, bookmark, tooltip, actions, data element
 * and height on report items, returning the same item for chaining. Most skip a null argument and
 * leave the item unchanged, so optional values can be passed straight through. Style setters write
 * through the item's Style property.
 */
namespace Dalsavik.Libraries.RDL2010 {
	/* These are the helper functions for RDL 2010 */
	public static class ReportItemHelper {
		public static T SetStyle<T>(this T r, Style s) where T : IRdlStyle {
			if (s != null)
				r.Style = s;
			return r;
		}
		public static T SetVisibility<T>(this T r, Visibility s) where T:IRdlVisibility {
			if (s != null)
				r.Visibility = s;
			return r;
		}
		/// <summary>
		/// Changes Hidden on the item's current Visibility rather than replacing the Visibility
		/// object.
		/// </summary>
		public static T SetHidden<T>(this T r,BoolExpr s) where T : IRdlVisibility {
			if (s != null)
				r.Visibility.Hidden = s;
			return r;
		}
		public static T SetBookMark<T>(this T r,Expression e) where T:IReportItemBookMark {
			if (e != null)
				r.BookMark = e;
			return r;
		}		
		public static T SetToolTip<T>(this T r, Expression e) where T : IReportItemActions {
			if (e != null)
				r.ToolTip = e;
			return r;
		}
		/// <summary>
		/// There is no null check, so the alignment is always applied.
		/// </summary>
		public static T SetAlignment<T>(this T r, TextAlignment a) where T : IRdlStyle{
			r.Style.TextAlign = a;
			return r;
		}
		public static T SetFontWeight<T>(this T r, FontWeighting? f) where T:IRdlStyle {
			if (f != null)
				r.Style.FontWeight = f.Value;
			return r;
		}
		public static T SetFontStyle<T>(this T r, FontStyles? f) where T : IRdlStyle {
			if (f != null)
				r.Style.FontStyle = f.Value;
			return r;
		}
		public static T SetFontWeight<T>(this T r, TypedExpr<FontWeighting> f) where T : IRdlStyle {
			if (f != null)
				r.Style.FontWeight = f;
			return r;
		}
		public static T SetFontFamily<T>(this T r,StringExpr f) where T:IRdlStyle {
			if (f != null)
				r.Style.FontFamily = f;
			return r;
		}
		public static T SetFontPointSize<T>(this T r,SizeExpr fc) where T : IRdlStyle {
			if (fc != null)
				r.Style.FontSize = fc;
			return r;
		}

		public static T SetFontPointSize<T>(this T r, double points) where T : IRdlStyle {
			// The number is taken as a size in points.
			r.Style.FontSize = new Size(points, Size.Units.Points);
			return r;
		}

		public static T SetHyperLink<T>(this T r, Expression hyperlink) where T : IReportItemActions {
			// Adds a new action alongside any existing ones rather than replacing them.
			if (hyperlink != null)
				r.AddAction(new Action {
					HyperLink = hyperlink
				});
			return r;
		}
		public static T AddAction<T>(this T r, params Action[] a) where T : IReportItemActions {
				// The cast selects the IEnumerable overload below. An Action[] argument would
				// otherwise match this params overload itself.
				r.AddAction((System.Collections.Generic.IEnumerable<Action>)a);
			return r;
		}
		public static T AddAction<T>(this T r, System.Collections.Generic.IEnumerable<Action>  a) where T : IReportItemActions {
			// Creates ActionInfo and its list on demand, then appends, so earlier actions are
			// kept.
			if (r.ActionInfo == null)
				r.ActionInfo = new ActionInfo();
			if (r.ActionInfo.Actions == null)
				r.ActionInfo.Actions = new System.Collections.Generic.List<Action>();
			r.ActionInfo.Actions.AddRange(a);
			return r;
		}
		public static T StrikeOutCondition<T>(this T r, TypedExpr<TextDecoration> e) where T : IRdlStyle {
			if (e != null)
				r.Style.TextDecoration = e;
			return r;
		}
		public static T SetFormat<T>(this T r, StringExpr e) where T : IRdlStyle {
			if (e != null)
				r.Style.Format = e;
			return r;
		}
		public static T SetStrikeOut<T>(this T r, BoolExpr e) where T : IRdlStyle {
			if (e != null)
				r.Style.TextDecoration = e.Query(TextDecoration.LineThrough, r.Style.TextDecoration ?? TextDecoration.Default);
			return r;
		}
		public static T SetUnderline<T>(this T r, BoolExpr e =null) where T : IRdlStyle {
			// With no condition, underline is set outright, replacing any other decoration such as
			// strike-out.
			if (e!=null)
				r.Style.TextDecoration = e.Query(TextDecoration.Underline, r.Style.TextDecoration ?? TextDecoration.Default);
			else
				r.Style.TextDecoration=TextDecoration.Underline;
			return r;
		}
		public static T SetDataElement<T>(this T r, Expression name, DataElementOutput? e = default(DataElementOutput?)) where T : IReportDataElement {
			if (name != null)
				r.DataElementName = name;
			// Name and output are applied independently, and either may be null.
			if (e!=null)
				r.DataElementOutput = e;
			return r;
		}
		public static T SetHeight<T>(this T r, Size? height) where T : IRdlHeight {
			// A null height leaves the current height in place.
			if (height != null)
				r.Height = height;
			return r;
		}
	}
}
