/*
 * Lays out a rectangle's child items across its width, optionally split over several pages.
 * Fixed-width children keep their size, and the rest share the leftover width in proportion to
 * their percentages. That sharing is done once over the whole width, then again for each page,
 * with each child's width pushed down through its own SetWidth. Finally the children are placed
 * left to right by cumulative width.
 */
using System.Linq;

namespace Dalsavik.Libraries.RDL2010 {
	public class AutoSizeRectangle : Rectangle {
		public AutoSizeRectangle() : base() {
		}

		public override void SetWidth(Size Width, int Pages = 1) {
			this.Width = Width;
			this.Pages = Pages;

			if (ReportItems.Count == 0)
				return;

			foreach (var item in ReportItems) {
				// A child with neither a width nor a percentage takes 100 percent, and a
				// percentage overrides any fixed width.
				if (item.Width == null && item.PercentWidth == null) { item.PercentWidth = 100; continue; }
				if (item.PercentWidth != null) { item.Width = null; }
			}

			var arry = ReportItems.ToArray();
			Size[] SizeArray = new Size[arry.Length];
			double[] FractionArray = new double[arry.Length];
			for (int i = 0; i < arry.Length; i++) {
				if (arry[i].PercentWidth != null)
					FractionArray[i] = (double)arry[i].PercentWidth;
				SizeArray[i] = arry[i].Width ?? Size.Zero;
			}

			var SumWidth = SizeArray.Aggregate((s, e) => s + e);
			var RemainingWidth = Width - SumWidth;

			// Fixed-width items may have no PercentWidth; they count as 0 here.
			var FractionSum = ReportItems.Sum(x => (double)(x.PercentWidth ?? 0));
			if (FractionSum == 0)
				return;

			for (int i = 0; i < arry.Length; i++) {
				if (arry[i].PercentWidth != null) {
					FractionArray[i] = (double)arry[i].PercentWidth;
					// Shrinking both the remainder and the percentage total gives the last item
					// exactly what is left. For example, with width 10, one fixed child of 4 and
					// two children at 50, the last two get 3 and 3.
					SizeArray[i] = (FractionArray[i] / FractionSum) * RemainingWidth;
					RemainingWidth -= SizeArray[i];
					FractionSum -= FractionArray[i];
				}
			}

			var Now = Width / Pages; 
			int Base = 0;
			for (int i = 0; i < Pages; i++) {
				SumWidth = Size.Zero;
				FractionSum = default(double);
				SumWidth = Size.Zero;
				int j;
				// A page takes items while the fixed width gathered so far stays within the page
				// width plus half the next item's computed size. The last page takes all remaining
				// items.
				for (j = Base; j < arry.Length && (i == (Pages - 1) || SumWidth <= ((Now) + SizeArray[j] * .5)); j++) {
					if (FractionArray[j] == 0) {
						SumWidth += SizeArray[j];
					} else {
						FractionSum += FractionArray[j];
					}
				}
				RemainingWidth = (Width / Pages) - SumWidth;
				if (FractionSum != 0) {
					for (int k = Base; k < j; k++) {
						if (arry[k].PercentWidth != null) {
							SizeArray[k] = (FractionArray[k] / FractionSum) * RemainingWidth;
							RemainingWidth -= SizeArray[k];
							FractionSum -= FractionArray[k];
							arry[k].Left = Size.Zero;
							arry[k].SetWidth(SizeArray[k], 1);
						}
					}
				}
				Base = j;
			}
			SumWidth = Size.Zero;
			foreach (var item in ReportItems) {
				item.Left = SumWidth;
				SumWidth += (Size)item.Width;
			}
		 }
	}
}
