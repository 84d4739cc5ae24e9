using System.Diagnostics;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation
{
	/// <summary>
	/// A "lazy evaluating" Tbl used as part of a Dataview. This Tbl is maintained by a delegate which yields a <see cref="Tbl"/> when needed to generate part of an actual view.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The creation of GUI representing a Tbl can be memory intensive. However, often we want to define (and share) <see cref="Tbl"/> for re-use.
	/// Since Tbl nodes can unfold into an arbitrarily complex tree, we allow parts of the tree to be suspended.
	/// </para>
	/// <para>
	/// The suspension is done with a properly constructed object deriving from Tbl.
	/// That object:
	///		is initialized with a delegate to ensure the required Tbl will be constructed on demand as needed. That
	///		creation method typically remains unchanged from one construction of the owning Tbl to the next.
	/// and it is also initialized with an already constructed Tbl.
	/// This allows some operations (e.g. examining Info) to be performed without requiring the suspended Tbl to be constructed itself.
	/// (Operations which require the real Tbl, for example describing the suspended Tbl itself, will result in its creation just in time for access
	/// to saves the re-creation of the Tbl tree as a whole if actual GUI components are constructed each time.)
	/// </para>
	/// </remarks>
	public class DelayedCreateTbl : DelayedConstruction<Tbl>
	{
		public DelayedCreateTbl(DelayedConstruction<Tbl>.Delegate creator)
			: base(creator)
		{
		}

		public DelayedCreateTbl(Tbl alreadyCreated)
			: base(alreadyCreated)
		{
		}

		/// <summary>
		/// The real <see cref="Tbl"/>, constructing it if needed
		/// </summary>
		public Tbl Tbl
		{
			get
			{
				// Reading Value runs the creator on first access if the Tbl was not supplied
				// already built.
				return Value;
			}
		}
		#region Debugging

		/// <summary>
		/// Conditional methods and every call to them are removed from non-DEBUG builds.
		/// </summary>
		[Conditional("DEBUG")]
		void Link()
		{
		}
		/// <summary>
		/// Visit all Tbl trees which were constructed, without causing any more construction.
		/// </summary>
		/// <param name="node"></param>
		internal delegate void Visitor(Tbl node);

		[Conditional("DEBUG")]
		internal static void ForceAllTblCreation()
		{
		}

		[Conditional("DEBUG")]
		internal static void VisitAllTbls(Visitor visitor)
		{
		}
		#endregion
	}
}
