using System;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.MSWindows;
using System.Text;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This is the MS-Windows and Keyboard-Emulating Barcode Scanner-specific class for installing your scanner handler.
	/// (Scanners talking other protocols could use other Initiate and Scan Data Handlers.)
	/// </summary>
	internal class ScannerHandler : IDisposable, IMessageFilter {
		/// <summary>
		/// Virtual-key code compared against the raw WParam of WM_KEYDOWN, so it is stored as an
		/// int rather than Keys.
		/// </summary>
		private readonly int InitiationKey;
		private readonly Timer InputTimeoutTimer = new Timer();
		/// <summary>
		/// A pause longer than this between characters ends the scan; keyboard-emulating scanners
		/// type far faster than a person, so 50 ms separates them.
		/// </summary>
		private const int IntercharacterTimeoutMilliseconds = 50;
		private System.IntPtr TargetHandle = System.IntPtr.Zero;
		private readonly System.Text.StringBuilder TextCollector = new System.Text.StringBuilder();
		private readonly int MinLength;
		private readonly int MaxLength;

		/// <summary>
		/// Registers itself as an application-wide message filter at once, so the handler must be
		/// disposed to stop intercepting keystrokes.
		/// </summary>
		public ScannerHandler(int minLength, int maxLength, Keys initiationKey) {
			InputTimeoutTimer.Interval = IntercharacterTimeoutMilliseconds;
			// Fires only after the line has been quiet for one interval; the scan is then complete
			// and is checked against MinLength.
			InputTimeoutTimer.Tick += (source, ea) => {
				StopKeystrokeInput();
				if (TextCollector.Length < MinLength) {
					Application.Instance.DisplayError(new GeneralException(KB.K("Insufficient data was scanned; at least {1} characters are required but only {0} were found."), TextCollector.Length, MinLength));
				} else {
					HandleScannedText(TextCollector.ToString());
				}
			};
			MinLength = minLength;
			MaxLength = maxLength;
			InitiationKey = (int)initiationKey;
			System.Windows.Forms.Application.AddMessageFilter(this);
		}

		private void StartKeystrokeInput(System.IntPtr targetHandle) {
			TextCollector.Clear();
			// Every later WM_CHAR must come to this same window, otherwise the scan is rejected.
			TargetHandle = targetHandle;
			InputTimeoutTimer.Enabled = true;
		}

		private void StopKeystrokeInput() {
			InputTimeoutTimer.Enabled = false;
		}

		/// <summary>
		/// Implementation of the IMessageFilter interface.
		/// </summary>
		public bool PreFilterMessage(ref Message m) {
			// While collecting, every WM_CHAR is swallowed; other messages, including WM_KEYDOWN,
			// pass through untouched.
			if (InputTimeoutTimer.Enabled) {
				switch (m.Msg) {
				case WinUser.WM.WM_CHAR:
					if (m.HWnd != TargetHandle) {
						StopKeystrokeInput();
						Application.Instance.DisplayError(new GeneralException(KB.K("Scanned data was not all sent to same control")));
					} else if (TextCollector.Length >= MaxLength) {
						StopKeystrokeInput();
						Application.Instance.DisplayError(new GeneralException(KB.K("Too much data (more than {0} characters) was scanned"), this.MaxLength));
					} else {
						TextCollector.Append((char)(int)m.WParam);
						// Stop then Start restarts the interval, so the timeout counts from the
						// latest character, not from the first.
						InputTimeoutTimer.Stop();
						InputTimeoutTimer.Start();
					}
					return true;	// Don't let the translated message leak through
				}
			} else if (m.Msg == WinUser.WM.WM_KEYDOWN && (int)m.WParam == this.InitiationKey && Control.ModifierKeys == Keys.None) {
				StartKeystrokeInput(m.HWnd);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Delivery order: the focused control, then its parents outward, then the application
		/// itself; the first ITagDataReceiptHandler found gets the text.
		/// </summary>
		private void HandleScannedText([Invariant]string scannedText) {
			// Find the control that is the "owner" of the keystrokes
			for (System.Windows.Forms.Control? actual = System.Windows.Forms.Control.FromHandle(WinUser.GetFocus()); actual != null; actual = actual.Parent) {
				if (actual is ITagDataReceiptHandler p) {
					p.HandleTagData(scannedText);
					return;
				}
			}
			// If nothing claims the keystrokes, last chance to send it to some special handler.
			if (Application.Instance is ITagDataReceiptHandler a) {
				a.HandleTagData(scannedText);
				return;
			}
			Application.Instance.DisplayError(new GeneralException(KB.K("The current form cannot handle scanned text")));
		}

		public void Dispose() {
			InputTimeoutTimer.Dispose();
			System.Windows.Forms.Application.RemoveMessageFilter(this);
		}
	}
}
