/*
 * Builds a panel that shows an exception's message beside an error or information icon, with
 * Details, Help and OK buttons above a detail area that starts empty. The constructor takes a help
 * link from the exception, or else from the first inner exception that yields one, and enables
 * Help only when a link exists and the application offers a help interface. Details toggles a
 * group box of the nested messages on and off. OK releases the contexts of the whole exception
 * chain and closes the containing form.
 */
using System;
using System.Drawing;
using System.Text;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class DisplayErrorControl : PanelProxy {
		private readonly UIFactory UIFactory;
		/// <summary>
		/// The main error Exception.
		/// </summary>
		private readonly System.Exception ExceptionToDisplay;
		/// <summary>
		/// Buttons that  are always available
		/// </summary>
		private readonly ButtonRowPanel Buttons;
		/// <summary>
		/// Panel to add the optional "details" to when they are requested from the user.
		/// </summary>
		private readonly UIPanel DetailPanel;
		/// <summary>
		/// Displays details associated with this error
		/// </summary>
		private readonly IDataControl DetailDisplay;
		/// <summary>
		/// if the exception has a help link, this holds it.
		/// </summary>
		private readonly string HelpLink;
		public DisplayErrorControl(UIFactory uiFactory, System.Exception e, bool IsInformationDisplay = false)
			: base(uiFactory.CreatePanel()) {
			UIFactory = uiFactory;
			SetupCenterOverlayPanel();
			ExceptionToDisplay = e;
			// Check for a HelpLink in the hierarchy
			if (ExceptionToDisplay is IExceptionHelpLink)
				HelpLink = ((IExceptionHelpLink)e).GetHelpLink();
			// The loop stops as soon as HelpLink is set, so the outermost link wins. For example,
			// if the outer exception has no link and its inner exceptions A and B both have one,
			// A's link is used.
			for (System.Exception i = ExceptionToDisplay.InnerException; i != null && HelpLink == null; i = i.InnerException)
				if (i is IExceptionHelpLink)
					HelpLink = ((IExceptionHelpLink)i).GetHelpLink();
			// Create Panel of Messages and User response buttons
			StringTypeInfo type = new StringTypeInfo(0, int.MaxValue, 20, false, false, false);
			// This display is built once here but only placed on screen when Details is clicked.
			DetailDisplay = UIFactory.CreateTextDisplay(type.GetTypeFormatter(Application.InstanceFormatCultureInfo), null);
			IDataControl errorControl = UIFactory.CreateTextDisplay((new StringTypeInfo(0, int.MaxValue, 15, false, true, true)).GetTypeFormatter(Application.InstanceFormatCultureInfo), null);
			errorControl.Value = e.Message;
			Buttons = new ButtonRowPanel(UIFactory, 10U);
			// Details is enabled only when the inner-message text is non-empty. That text is built
			// here just to test its length and is rebuilt on each click.
			Buttons.Add(UIFactory.CreateButton(
				KB.K("Details"),
				new CallDelegateCommand(
					KB.K("Provide all the details for this error"),
					KB.K("There are no further details for this error"),
					Details_Click,
					GetDetails().Length > 0
				))
			);
			// Help needs both a link and a help interface, so Help_Click can rely on GetInterface
			// finding one.
			Buttons.Add(
				UIFactory.CreateButton(
					KB.K("Help"),
					new CallDelegateCommand(
						KB.K("See help for this error"),
						KB.K("There is no help for this error"),
						Help_Click,
						HelpLink != null && Application.Instance.QueryInterface<Application.IHelp>() != null
					)
				)
			);
			var okButton = UIFactory.CreateButton(
				KB.K("OK"),
				new CallDelegateCommand(
					KB.K("Acknowledge the error message"),
					null,
					Ok_Click,
					true
				)
			);
			Buttons.Add(okButton);
			// Exposes the OK button so the hosting code can treat it as the default control.
			ActiveControl = okButton;
			// Put together all the error information - the error message panel, the response button panel, and the details panel which is initially hidden.
			UIPanel subLayoutPanel = PanelHelper.NewCenterColumnPanel(UIFactory);
			PanelHelper.SetColumnPanelGaps(subLayoutPanel, 3, 3);
			PanelHelper.ColumnPanelArrangerData messageDataPanelData = new PanelHelper.ColumnPanelArrangerData(subLayoutPanel);
			messageDataPanelData.HorizontalJustification.SetException(-1, JustifyingOneDimensionalArranger.Justifications.JustifyToEnd);
			UIPanel errorMessagePanel = PanelHelper.NewTopRowPanel(UIFactory);
			PanelHelper.SetRowPanelGaps(errorMessagePanel, 0, 0);
			var image = UIFactory.CreateImageDisplay();
			image.Value = IsInformationDisplay ? InformationImage : ErrorImage;
			errorMessagePanel.Add(image);
			errorMessagePanel.Add(errorControl);
			subLayoutPanel.Add(errorMessagePanel);
			subLayoutPanel.Add(Buttons);
			UIPanel errorDataPanel = PanelHelper.NewCenterColumnPanel(UIFactory);
			errorDataPanel.Add(subLayoutPanel);
			DetailPanel = PanelHelper.NewCenterColumnPanel(UIFactory);
			PanelHelper.SetColumnPanelGaps(DetailPanel, 5, 5);
			errorDataPanel.Add(DetailPanel);
			Add(errorDataPanel);
		}
		/// <summary>
		/// Each read converts the resource into a new bitmap.
		/// </summary>
		private static Image ErrorImage { get { return Resources.Images.DisplayError.ToBitmap(); } }
		private static Image InformationImage { get { return Resources.Images.DisplayInformation.ToBitmap(); } }
		public UIButton ActiveControl { get; private set; }

		private void Ok_Click(object sender, EventArgs args) {
			CleanupContexts(ExceptionToDisplay);
			ContainingForm.CloseForm(UIDialogResult.OK);
		}
		/// <summary>
		/// Recursing before DoneWithContexts releases the innermost exception's contexts first and
		/// the outer exception's last. A null exception ends the recursion.
		/// </summary>
		private static void CleanupContexts(System.Exception e) {
			if (e == null)
				return;
			CleanupContexts(e.InnerException);
			Exception.DoneWithContexts(e);
		}
		private bool detailsDisplayed;
		/// <summary>
		/// The first click fills and adds the group box, the second clears the panel, and a third
		/// builds a fresh group box from newly built text.
		/// </summary>
		private void Details_Click(object sender, EventArgs args) {
			if (!detailsDisplayed) {
				DetailDisplay.Value = GetDetails().ToString();
				DetailPanel.Add(UIFactory.CreateGroupBox(KB.K("Details"), DetailDisplay));
				detailsDisplayed = true;
			}
			else {
				DetailPanel.Clear();
				detailsDisplayed = false;
			}
		}
		private StringBuilder GetDetails() {
			StringBuilder sb = new StringBuilder();
			// Starts at level 0, so the outer exception's message is included with its inner
			// messages.
			Exception.AddInnerMessages(sb, ExceptionToDisplay, 0);
			return sb;
		}
		private void Help_Click(object sender, EventArgs args) {
			Application.Instance.GetInterface<Application.IHelp>().ShowTopic(HelpLink);
		}
	}
}
