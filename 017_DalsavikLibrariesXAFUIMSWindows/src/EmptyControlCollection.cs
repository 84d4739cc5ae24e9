/*
 * A control collection that refuses children: Add and AddRange both throw a GeneralException with
 * the same KB.K message, so no control can be added through either call.
 */
using Dalsavik.Libraries.Translation;	// For KB.K

namespace Dalsavik.Libraries.XAF.UI.MSWindows
	{
	using System.Windows.Forms;			// base types and enumerations.

	internal class EmptyControlCollection : Control.ControlCollection
		{
		public EmptyControlCollection(System.Windows.Forms.Control theControl)
			: base(theControl)
			{
			}
		public override void Add(System.Windows.Forms.Control child)
			{
			throw new Dalsavik.Libraries.GeneralException(KB.K("EmptyControlCollection cannot have children."));
			}
		/// <summary>
		/// Overridden as well as Add, so a batch add throws at once with the same message.
		/// </summary>
		public override void AddRange(System.Windows.Forms.Control[] children)
			{
			throw new Dalsavik.Libraries.GeneralException(KB.K("EmptyControlCollection cannot have children."));
			}
		}
	}
