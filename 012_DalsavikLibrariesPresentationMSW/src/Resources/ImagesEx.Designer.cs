using System.Drawing;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.Presentation.MSWindows.Resources {
	public class ImagesEx {
		private static System.Drawing.Size IconSize = new System.Drawing.Size(16, 16);
		private static System.Drawing.Size ListImageSize = new System.Drawing.Size(12, 12);
		private static Bitmap pDeleteBitmap;
		private static Bitmap pRefreshBitmap;
		private static Bitmap pEditFilterBitmap;
		private static Bitmap pGlobalBitmap;
		private static Bitmap pPersonalBitmap;
		private static Bitmap pSaveAs;
		private static Bitmap pMoveDown;
		public static System.Drawing.Bitmap DeleteBitmap {
			get {
				if (pDeleteBitmap == null)
					pDeleteBitmap = ImageHelper.ExtractBitmap(Images.pDeleteBitmap, new System.Drawing.Point(40, 18), IconSize);
				return pDeleteBitmap;
			}
		}
		public static System.Drawing.Bitmap RefreshBitmap {
			get {
				if (pRefreshBitmap == null)
					pRefreshBitmap = ImageHelper.ExtractBitmap(Images.pRefreshBitmap, new System.Drawing.Point(33, 6), IconSize);
				return pRefreshBitmap;
			}
		}
		public static System.Drawing.Bitmap EditFilterBitmap {
			get {
				if (pEditFilterBitmap == null)
					pEditFilterBitmap = ImageHelper.ExtractBitmap(Images.pEditFilterBitmap, new System.Drawing.Point(6, 4), IconSize);
				return pEditFilterBitmap;
			}
		}
		public static System.Drawing.Bitmap GlobalBitmap {
			get {
				if (pGlobalBitmap == null)
					pGlobalBitmap = ImageHelper.ExtractBitmap(Images.pGlobalBitmap, new System.Drawing.Point(159, 22), ListImageSize);
				return pGlobalBitmap;
			}
		}
		public static System.Drawing.Bitmap PersonalBitmap {
			get {
				if (pPersonalBitmap == null)
					pPersonalBitmap = ImageHelper.ExtractBitmap(Images.pPersonalBitmap, new System.Drawing.Point(105, 19), ListImageSize);
				return pPersonalBitmap;
			}
		}
		public static System.Drawing.Bitmap SaveAs {
			get {
				if (pSaveAs == null)
					pSaveAs = Images.SaveAsBitmap2;
				return pSaveAs;
			}
		}
		public static System.Drawing.Bitmap MoveDown {
			get {
				if (pMoveDown == null) {
					pMoveDown = (Bitmap)Images.MoveUp.Clone();
					pMoveDown.RotateFlip(RotateFlipType.Rotate180FlipX);
				}
				return pMoveDown;
			}
		}
	}
}
