using System;
using System.Text;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.TelvaLix {

	/// <summary>
	/// A ScannerHandler intercepts window messages to input scanned text.
	/// </summary>
	public class ScannerHandler : IDisposable, IMessageFilter {
		const int WM_KEYDOWN = 0x0100;
		const int WM_CHAR = 0x0102;
		readonly int InitiationKey;
		readonly int MinLength;
		readonly int MaxLength;
		/// <summary>
		/// The longest time allowed between successive scanned characters; each character received restarts the time-out.
		/// </summary>
		const int IntercharacterTimeoutMilliseconds = 50;

		public ScannerHandler(int minLength, int maxLength, Keys initiationKey) {
			InputTimeoutTimer.Interval = IntercharacterTimeoutMilliseconds;
			// The timer fires only after 50 ms pass with no new character, which marks the end of
			// a scan. Too few characters produce an error instead of delivery. For example,
			// MinLength 4 with 3 characters reports "at least 4 ... only 3".
			InputTimeoutTimer.Tick += delegate {
				StopKeystrokeInput();
				if (TextCollector.Length < MinLength) {
					Libraries.Application.Instance.DisplayError(new GeneralException(KB.K("Insufficient data was scanned; at least {1} characters are required but only {0} were found."), TextCollector.Length, MinLength));
				} else {
					HandleScannedText(TextCollector.ToString());
				}
			};
			MinLength = minLength;
			MaxLength = maxLength;
			InitiationKey = (int)initiationKey;
			// The filter stays registered until Dispose removes it.
			System.Windows.Forms.Application.AddMessageFilter(this);
		}

		public void StartKeystrokeInput(IntPtr targetHandle) {
			TextCollector.Clear();
			// With a time-out as low as our 50 milliseconds, there should be a single handle for all the keystrokes, since our receiving window would be disabled if it switched to another window mid-scan.
			TargetHandle = targetHandle;
			InputTimeoutTimer.Enabled = true;
		}

		private void StopKeystrokeInput() {
			InputTimeoutTimer.Enabled = false;
		}

		private readonly Timer InputTimeoutTimer = new Timer();
		private IntPtr TargetHandle = IntPtr.Zero;
		private readonly StringBuilder TextCollector = new StringBuilder();

		/// <summary>
		/// Filter one message to/from the Application. This is done early to allow the scanner to bypass normal tracking.
		/// </summary>
		/// <param name="m">The message to process.</param>
		/// <returns>true if the message should not be processed further.</returns>
		public bool PreFilterMessage(ref Message m) {
			// we need to determine whether or not to initiate the keystroke collection process and to decide whether to stop it.
			if (InputTimeoutTimer.Enabled) {
				// While collecting, every WM_CHAR is consumed, including the one that ends input
				// with an error. Other messages pass through.
				switch (m.Msg) {
				case WM_CHAR: {
						if (m.HWnd != TargetHandle) {
							// Scanner inputh broken up by some messages going somewhere else (clipboard update perhaps).
							StopKeystrokeInput();
							// Stopping the timer here means the collected text is never delivered.
							// The next StartKeystrokeInput clears it.
							Libraries.Application.Instance.DisplayError(new GeneralException(KB.K("Scanned data was not all sent to same control")));
						} else if (TextCollector.Length > MaxLength) {
							// This text is so long there is probably something very wrong, like the wrong character being scanned.
							StopKeystrokeInput();
							// Length is checked before appending, so the buffer can hold MaxLength
							// + 1 characters. The character after that ends input.
							Libraries.Application.Instance.DisplayError(new GeneralException(KB.K("Too much data (more than {0} characters) was scanned"), MaxLength));
						} else {
							// Lparam is repeat count, scan code, various flags. Wparam is the character.
							TextCollector.Append((char)(int)m.WParam);
							// We want a time-out of 50 milliseconds since the last one.
							InputTimeoutTimer.Stop();
							InputTimeoutTimer.Start();
						}
					}
					// Character input messages are not necessary.
					return true;
				}
			} else {
				switch (m.Msg) {
				case WM_KEYDOWN: {
						// The initiation key starts a scan only when no modifier is held.
						// Otherwise it passes through as a normal key.
						if ((int)m.WParam == InitiationKey) {
							// The first character is the Initiation key.
							if (Control.ModifierKeys == Keys.None) {
								// The window receiving the key-down becomes the only accepted
								// target for the scanned characters.
								StartKeystrokeInput(m.HWnd);
								// We eat the initiating delimiter.
								return true;
							}
						}
						break;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Handle a string of characters recognized from input other than the keyboard, typically indicating a scan of a barcode, dataMatrix or similar.
		/// </summary>
		/// <param name="scannedText">The message to process.</param>
		public void HandleScannedText([Invariant]string scannedText) {
			// Find a scanner-text control using the visible focus.
			for (Control c = Control.FromHandle(WinUser.GetFocus()); c != null; c = c.Parent) {
				// Walks outward from the focused control, so the nearest enclosing handler
				// receives the text.
				if (c is Libraries.Presentation.ITagDataReceiptHandler txtbox) {
					txtbox.HandleTagData(scannedText);
					return;
				}
			}
			// For now, do a fall-back to the current main form, even if not equal to the Control.FromHandle(Control.ActiveForm)
			if (Libraries.Application.Instance is Libraries.Presentation.ITagDataReceiptHandler handler)
				handler.HandleTagData(scannedText);
			else
				Libraries.Application.Instance.DisplayError(new GeneralException(KB.K("The current form cannot handle scanned text")));
		}

		public void Dispose() {
			System.Windows.Forms.Application.RemoveMessageFilter(this);
		}
	}
}
