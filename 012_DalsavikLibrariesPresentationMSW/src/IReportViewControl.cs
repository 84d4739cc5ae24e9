/*
 * Declares what a disposable report view must provide: activation and deactivation, its hosted
 * control with caption, icon and image, a help context, extra form buttons, and state that can be
 * read and set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	public interface IReportViewControl
		: IDisposable {
		void Activate();
		void Deactivate();
		IControl Control { get; }
		Key CaptionText { get; }
		Icon Icon { get; }
		Image Image { get; }
		string GetHelpContext();
		void AddFormButton(UIButton b);
		/// <summary>
		/// Takes the same ReportViewControlState type that GetState returns.
		/// </summary>
		void SetState(ReportViewControlState state);
		ReportViewControlState GetState();
		UIFactory UIFactory { get; }
	}
}
