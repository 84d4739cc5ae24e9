using System;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// To be used directly to define new tabular interface pages.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{Identification}")]
	public class Tbl : TblBase {
		/// <param name="schema">The table being displayed or edited.</param>
		/// <param name="identification">A unique identifier for this Tbl.</param>
		/// <param name="columns">The definition of the columns and possibly heading texts.</param>
		/// <param name="attributes">The attributes, some of which may be referencing invisible columns of the base table that have no selectors in the layout.</param>
		/// <param name="initList">The list of standard actions to be added to the receiver.</param>
		public Tbl(DBI_Table schema, [Translation.Context("Dalsavik.Libraries.Presentation.TableObjects", Translatable = false)] string identification, TblBase.IAttr[] attributes, TblLayoutNodeArray columns, params TblActionNode[] initList)
			: base(schema, identification, attributes, columns, initList) {
		}
		public Tbl(DBI_Table schema, [Translation.Context("Dalsavik.Libraries.Presentation.TableObjects", Translatable = false)] string identification, TblBase.IAttr[] attributes, TblLayoutNodeArray columns, List<TblActionNode> initList)
			: base(schema, identification, attributes, columns, initList) {
		}

		/// <summary>
		/// Returns the normal image to display for the Tbl
		/// </summary>
		internal System.Drawing.Image Image {
			get {
				// The image is looked up once and cached; if no image is found the lookup repeats
				// on each call.
				if (pImage == null) {
					var imageList = ImageTbl.Find(this);
					pImage = (imageList == null ? null : imageList.Image);
				}
				return pImage;
			}
		}
		System.Drawing.Image pImage;
		/// <summary>
		/// Returns an image to display to indicate that the Tbl has been deleted
		/// </summary>
		internal System.Drawing.Image DeletedImage {
			get {
				// There is no deleted image when the Tbl has no normal image.
				if (pDeletedImage == null && Image != null) {
					pDeletedImage = MakeDeletedImage(Image);
				}
				return pDeletedImage;
			}
		}
		System.Drawing.Image pDeletedImage;
		/// <summary>
		/// Return a variation of the given plain image that will indicate a "deleted" state.
		/// </summary>
		protected static System.Drawing.Image MakeDeletedImage(System.Drawing.Image plainImage) {
			// make a copy of image
			System.Drawing.Image ret = new System.Drawing.Bitmap(plainImage);
			using (System.Drawing.Graphics iplayGraphics = System.Drawing.Graphics.FromImage(ret)) {
				// The maximum pixel coordinates are used, e.g. a 16x16 image gives 15, so the X
				// reaches the far edges.
				int plainHeight = plainImage.Height - 1;
				int plainWidth = plainImage.Width - 1;
				// draw an X in the foreground
				System.Drawing.Point[] points = new System.Drawing.Point[] {
					new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 1), new System.Drawing.Point(plainWidth/2-1, plainHeight/2),
					new System.Drawing.Point(0, plainHeight-1), new System.Drawing.Point(0, plainHeight), new System.Drawing.Point(1, plainHeight),
					new System.Drawing.Point(plainWidth/2, plainHeight/2+1), new System.Drawing.Point(plainWidth-1, plainHeight), new System.Drawing.Point(plainWidth, plainHeight),
					new System.Drawing.Point(plainWidth, plainHeight-1), new System.Drawing.Point(plainWidth/2+1, plainHeight/2), new System.Drawing.Point(plainWidth, 1),
					new System.Drawing.Point(plainWidth, 0), new System.Drawing.Point(plainWidth-1, 0), new System.Drawing.Point(plainWidth/2, plainHeight/2-1),
					new System.Drawing.Point(1, 0) };
				// The sixteen points trace the outline of two diagonals that are about two pixels
				// wide, so a single fill draws the whole X.
				iplayGraphics.FillPolygon(new System.Drawing.SolidBrush(System.Drawing.Color.Red), points);
			}
			return ret;
		}
		/// <summary>
		/// This is the parameter list that an editor constructor must have to be found by
		/// reflection.
		/// </summary>
		internal static readonly System.Type[] editorCtorSigTypes = new System.Type[] { typeof(XAFClient), typeof(TblBase), typeof(EdtMode), typeof(object[][]), typeof(bool[]), typeof(List<TblActionNode>[]) };
	}
}
