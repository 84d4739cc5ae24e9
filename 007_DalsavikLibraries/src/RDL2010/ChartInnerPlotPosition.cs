/*
 * Describes where a chart element sits through four float expressions, Top, Left, Height and
 * Width, and writes them as children of the node it is given; ChartInnerPlotPosition is written by
 * the same code.
 */
using System.Xml;
using System.Diagnostics;
namespace Dalsavik.Libraries.RDL2010 {
	public class ChartElementPostion : RdlBase
	{
		private Expression pTop;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression Top {
            get => pTop;
            set => pTop = value;
        }

		private Expression pLeft;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression Left {
            get => pLeft;
            set => pLeft = value;
        }

		private Expression pHeight;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression Height {
            get => pHeight;
            set => pHeight = value;
        }

		private Expression pWidth;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression Width {
            get => pWidth;
            set => pWidth = value;
        }

		/// <summary>
		/// Writes the children in the order Top, Left, Height, Width; each is optional, so any mix
		/// of the four may be left null.
		/// </summary>
		protected override void AddProperties(XmlElement node)
		{
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Top", pTop);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Left", pLeft);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Height", pHeight);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Width", pWidth);
		}
	}
	/// <summary>
	/// Adds no members, so all of its properties and its writing logic come from
	/// ChartElementPostion.
	/// </summary>
	public class ChartInnerPlotPosition : ChartElementPostion
	{
	}
}
