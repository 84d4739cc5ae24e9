using System.Drawing;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Helps you implement choice controls for this environment
	/// </summary>
	internal class ChoiceControlCreationImplementor : ChoiceControlCreationImplementorBase {
		/// <param name="t">The value our display is to represent</param>
		/// <param name="CaptionTipValueTuples">The intetleaved (String caption, Object displayValue) pairs used to make ValueToCaptionAndTip</param>
		public ChoiceControlCreationImplementor(TypeInfo.TypeInfo t, params object[] CaptionTipValueTuples)
			: base(t, CaptionTipValueTuples) {
		}
		/// <param name="t">The value our display is to represent</param>
		/// <param name="Captions">The caption/displayValue pairs used to make ValueToCaptionAndTip</param>
		public ChoiceControlCreationImplementor(TypeInfo.TypeInfo t, params Key[] Captions)
			: base(t, Captions) {
		}
		/// <param name="t">The value our display is to represent</param>
		public ChoiceControlCreationImplementor(TypeInfo.TypeInfo t)
			: base(t) {
		}

		public ArrangerInformation CalculateArrangerInformation(System.Windows.Forms.Control ctrl) {
			Size textSizeMax = Size.Empty;

			using (var graphic = Control.CreateGraphicsForMetrics(ctrl)) {
				// Width and height are maxima taken separately, so they may come from different
				// captions; with no choices the size stays empty.
				foreach (var d in ValueToCaptionAndTip.Values) {
					// Mnemonic markers are removed so a '&' adds no width.
					SizeF szText = graphic.MeasureString(Helper.RemoveMnemonics(d.Item1.Translate()), ctrl.Font);
					int cyHeight = (int)System.Math.Ceiling(szText.Height);
					int cxWidth = (int)System.Math.Ceiling(szText.Width);

					if (cyHeight > textSizeMax.Height)
						textSizeMax.Height = cyHeight;
					if (cxWidth > textSizeMax.Width)
						textSizeMax.Width = cxWidth;
				}
			}

			var font = ctrl.Font;
			var result = new ArrangerInformation(textSizeMax);
			// Same baseline formula as FixedTextArranger: ascent plus descent scaled to the font's
			// line height, independent of the captions measured.
			result.BaselineHeight = new Distance((uint)((font.FontFamily.GetCellAscent(font.Style) + font.FontFamily.GetCellDescent(font.Style)) * font.GetHeight() / font.FontFamily.GetEmHeight(font.Style)));
			return result;
		}
	}
}
