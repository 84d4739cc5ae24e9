using System;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This is a helper class for calculating arranger information of a control who's size is dependent
	/// on the font which has been set for it. This class is expected to be a helper class for the dataentry
	/// and display/report control for String and Integer.
	/// </summary>
	/// <remarks>
	/// We use the font that is set on the control.
	/// </remarks>
	public class VariableTextCalculator {
		/// <summary>
		/// Create the Helper.
		/// </summary>
		/// <param name="owner">The owner of the calculator. The owner will be invalidated when font changes.</param>
		/// <param name="c">The control from which the font will be retrieved.</param>
		/// <param name="tf">TypeFormatter with max size.</param>
		/// <param name="extraSpace">Additional space for the control.</param>
		public VariableTextCalculator(Arrangeable owner, System.Windows.Forms.Control c, TypeFormatter tf, Size extraSpace) {
			ExtraSpace = extraSpace;
			Formatter = tf;
			Control = c;
			Owner = owner;
			// Defaults apply when the formatter's preferred width or height is zero; the Min and
			// MaxPreferred values then bound the minimum and recommended sizes.
			DefaultWidthInCharacters = 72;
			DefaultLineCount = 30;
			MaxPreferredWidthInCharacters = 72;
			MaxPreferredLineCount = 30;
			MinWidthInCharacters = 5;
			MinMultilineLineCount = 3;
			// Every size below is derived from Control.Font, so a font change must force the owner
			// to recalculate.
			c.FontChanged += delegate { Owner.InvalidateArrangerInformation(); };
		}

		/// <summary>
		/// if we are changing the font and calling this method in the same processor cycle, we 
		/// need to get the updated font on the graphic from the control otherwise the control
		/// width will be calculated as if it is assigned to default font. (control will be cut off based on the width.)
		/// </summary>
		/// <returns>Graphics</returns>
		private Graphics CreateGraphics() {
			return Dalsavik.Libraries.XAF.UI.MSWindows.Control.CreateGraphicsForMetrics(Control);
		}
		private SizeF MeasureString([Invariant]string toMeasure, Font font) {
			using (var g = CreateGraphics())
				return g.MeasureString(toMeasure, font);
		}
		public uint DefaultWidthInCharacters;
		public uint DefaultLineCount;
		public uint MaxPreferredWidthInCharacters;
		public uint MaxPreferredLineCount;
		public uint MinWidthInCharacters;
		public uint MinMultilineLineCount;
		/// <summary>
		/// Calculate the ArrangerInformation from the TypeFormatter passed at construction with
		/// any changes the user has made to the Width and Height set on the helper, and using
		/// the Font which the Control has assigned at it's current state.
		/// </summary>
		public ArrangerInformation CalculateArrangerInformation() {
			// if Width is not specified on the typeformatter use default width
			uint userDefinedWidth = Formatter.SizingInformation.PreferredWidth.Value;
			// Zero means no width was specified.
			if (userDefinedWidth == 0)
				userDefinedWidth = DefaultWidthInCharacters;

			// determine the linecount in the case that is bigger than 1 line (regular TextBox)
			uint linecount = Formatter.SizingInformation.PreferredHeight.Value;
			if (linecount == 0)
				linecount = DefaultLineCount;

			// determine the width by using the font and the amount of characters
			var sizes = DrawingHelper.GetFontMeasurement(Formatter.SizingInformation, Control.Font, MeasureString);
			uint prefWidth = userDefinedWidth, prefHeight = linecount;
			Size prefSize = ExtraSpace;
			// The largest size uses the widest character and the full requested counts, with no
			// cap.
			AddTextSize(sizes.MaximumCharacterSize, prefWidth, prefHeight, ref prefSize);
			// Minimum size is the smallest amount of width in regular chars plus 1 line
			prefWidth = userDefinedWidth;
			prefHeight = linecount;
			Size minSize = ExtraSpace;
			// The minimum keeps smaller requests but caps larger ones; with the defaults a 40 by 1
			// request becomes 5 characters by 1 line.
			if (prefWidth > MinWidthInCharacters)
				prefWidth = MinWidthInCharacters;
			if (prefHeight > MinMultilineLineCount)
				prefHeight = MinMultilineLineCount;
			AddTextSize(sizes.AverageCharacterSize, prefWidth, prefHeight, ref minSize);
			// Calculate our preferred size based on a reasonable value.
			prefWidth = userDefinedWidth;
			prefHeight = linecount;
			Size prefRecSize = ExtraSpace;
			// With the defaults a 100 by 50 request is capped to 72 characters by 30 lines.
			if (prefWidth > MaxPreferredWidthInCharacters)
				prefWidth = MaxPreferredWidthInCharacters;
			if (prefHeight > MaxPreferredLineCount)
				prefHeight = MaxPreferredLineCount;
			AddTextSize(sizes.AverageCharacterSize, prefWidth, prefHeight, ref prefRecSize);
			ArrangerInformation result = new ArrangerInformation(minSize, prefRecSize, prefSize);
			// Baseline is the rounded-up average character height plus half the extra vertical
			// space, e.g. 13.2 and 6 give 14 + 3 = 17.
			result.BaselineHeight = new Distance((uint)Math.Ceiling(sizes.AverageCharacterSize.Height) + (uint)ExtraSpace.Height / 2);
			return result;
		}
		/// <summary>
		/// Helper method of CalculateArrangerInformation for calculating size and adding it to a result
		/// </summary>
		/// <param name="basicFontSize">The calculated size of the text in the currently set font.</param>
		/// <param name="widthChars">The preferred width int characters.</param>
		/// <param name="heightLines">the preferred height in # of lines.</param>
		/// <param name="result">The Size struct where the calculated size should be added to.</param>
		/// <remarks>We use the basic size of a character as a single character is used to determine width.<br></br>
		/// No similar calculation is required for height because it's a direct amount of rows which is
		/// multiplied by the line height.</remarks>
		private void AddTextSize(SizeF basicFontSize, uint widthChars, uint heightLines, ref Size result) {
			// Clamp before multiplying when the product would reach int.MaxValue; with an 8-pixel
			// character any count of 268,435,456 or more clamps. Widths of 1 or less skip this
			// check.
			if (basicFontSize.Width > 1f && widthChars >= Math.Ceiling(int.MaxValue / basicFontSize.Width))
				result.Width = int.MaxValue;
			else
				try {
					// checked also traps overflow of the sum with the space already in result and
					// of the float-to-int conversion, both of which clamp to int.MaxValue.
					result.Width = checked(result.Width + (int)Math.Ceiling(basicFontSize.Width * widthChars));
				} catch {
					result.Width = int.MaxValue;
				}
			if (basicFontSize.Height > 1f && heightLines >= Math.Ceiling(int.MaxValue / basicFontSize.Height))
				result.Height = int.MaxValue;
			else
				try {
					result.Height = checked(result.Height + (int)Math.Ceiling(basicFontSize.Height * heightLines));
				} catch {
					result.Height = int.MaxValue;
				}
		}
		/// <summary>
		/// The Control for who are doing the calculations.
		/// </summary>
		private System.Windows.Forms.Control Control;
		/// <summary>
		/// The owner who is using the helper. The Arrangeable which is using the calculator to
		/// determine its size is set as the Owner.
		/// </summary>
		public Arrangeable Owner;
		/// <summary>
		/// Set the additional space around the control if this is needed.
		/// </summary>
		public Size ExtraSpace;
		public TypeFormatter Formatter;
	}
}
