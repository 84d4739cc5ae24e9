using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// Control that can be used to hold a FeedbackProvider and feedback indicator and that then presents
	/// the usual IContainable interface.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class FeedbackProviderWrapper : Panel
	{
		/// <summary>
		/// The FeedbackProvider object that (typically) encapsulates the GeometricControl and ValueControl in this FeedbackProviderWrapper.
		/// </summary>
		public FeedbackProvider/*?*/ FeedbackProvider { get { return pFeedbackProvider; } }
		/// <summary>
		/// Construct a FeedbackProviderWrapper for the given FeedbackProvider.
		/// </summary>
		/// <param name="geometricControl">Typically a Button or TextBox, the control that's outline reflects proper/error input.</param>
		/// <param name="valueControl">The Control that manages data - if this is an IBasicDataControl this is also provided in "feedbackProvider".</param>
		public FeedbackProviderWrapper(IControl geometricControl, IBasicDataControl/*?*/ valueControl)
		{
			// The panel layout is prepared before any child is added so both children land in the
			// center row.
			SetupCenterRowPanel();

			((IArrangeableProvider)geometricControl).Arranger.HorizontalInfiniteGrowth = true;
			// Without a value control no feedback provider is created and FeedbackProvider stays
			// null.
			if (valueControl != null)
				pFeedbackProvider = new FeedbackProvider(geometricControl, valueControl);
			Add((IContainable)geometricControl);
			// The placeholder reserves room beside the control for the feedback indicator, sized
			// from the provider.
			Add(new Placeholder(FeedbackProvider.Size));
		}
	}
}
