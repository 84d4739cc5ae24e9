/*
 * Packs alignment, scroll bars, image sizing and border style into one flags value, each read by
 * masking its own bit field.
 */
namespace Dalsavik.Libraries.XAF.UI {
	public interface UIBehavior {
		UIBehaviors Behavior {
			get;
			set;
		}
	}
	[System.Flags]
	public enum UIBehaviors {
		AlignmentMask = 0xF,
		TopLeft = 0,
		TopCenter = 1,
		TopRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		BottomLeft = 6,
		BottomCenter = 7,
		BottomRight = 8,
		ScrollBarMask = 0x30,
		VerticalScrollBars = 0x10,
		HorizontalScrollBars = 0x20,
		BothScrollBars = 0x30,
		/// <summary>
		/// Image and border modes are codes, not single bits: ImageCenter 0xC0 also holds the
		/// ImageStretch bit, so compare after masking.
		/// </summary>
		ImageMask = 0x1C0,
		ImageNormal = 0,
		ImageStretch = 0x40,
		ImageAutoSize = 0x80,
		ImageCenter = 0xC0,
		ImageZoom = 0x100,
		BorderStyleMask = 0x1E00,
		BorderNone = 0,
		BorderDotted = 0x200,
		BorderDashed = 0x400,
		BorderSolid = 0x600,
		BorderDouble = 0x800,
		BorderGroove = 0xA00,
		BorderRidge = 0xC00,
		BorderInset = 0xE00,
		BorderOutset = 0x1000,
	}
}
