using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.Arranger
{
	/// <summary>
	/// A Placeholder is an Arrangeable which keeps no children, and returns that
	/// its requested size is exactly as 'large as it is allowed' in each direction.
	/// This allows it to take responsibility for any space a containing container
	/// chooses to 'give it'.
	/// The actual size is unspecified.
	/// </summary>
	public class Placeholder : Arrangeable
	{
		/// <summary>
		/// Create a new Placeholder instance. Consumes the amount of space given by "size".
		/// </summary>
		public Placeholder(Size size)
		{
			// All of a placeholder's size comes from the additional space, added when Info is
			// read, since its calculation reports an empty size.
			FixedAdditionalSpace = size;
		}
		/// <summary>
		/// Override the Arrangeble base class to provide information.
		/// This implementation generates a result of a Placeholder requesting no size and behaving as specified for the
		/// class. Notice that it does not specify that it wants any extra horizontal&vertical space. While the class
		/// description says that the resulting object WILL fill in the rectangle that is allocated, this doesn't
		/// mean that it requests this.
		/// </summary>
		protected override ArrangerInformation CalculateArrangerInformation()
		{
			// Reporting an empty size means the ranges reported by Info equal the size given to
			// the constructor once the space is added.
			return new ArrangerInformation(Size.Empty);
		}
		/// <summary>
		/// Store the finalized bounds of the container.
		/// </summary>
		public override void SetBounds(Position left, Position top, Position right, Position bottom)
		{
			// The bounds are stored as right-left and bottom-top and are not checked against Info.
			width = right - left;
			height = bottom - top;
		}
		/// <summary>
		/// Return the width set by the last SetBounds
		/// </summary>
		public override Distance Width
		{
			get
			{
				return width;
			}
		}
		/// <summary>
		/// Return the height set by the last SetBounds
		/// </summary>
		public override Distance Height
		{
			get
			{
				return height;
			}
		}
		/// <summary>
		/// Override DebuggingIdentifier to return a string describing this element
		/// uniquely for debugging and statistics purposes. The string should be valid as a "StringID=" value in .ini files.
		/// </summary>
		public override string DebuggingIdentifier
		{
			[return: Translation.Invariant]
			get
			{
				// The same text for every placeholder, so it does not tell two placeholders apart.
				return "Placeholder";
			}
		}
		private Distance width, height;
	}
}
