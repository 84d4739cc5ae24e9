using System;
using System.ComponentModel;
using System.Net;
using System.Net.Cache;
using System.Threading;

using static Dalsavik.Libraries.Ask;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Support Web downloading of a file. Display download progress.
	/// </summary>
	public class DownloadWebFile : IDisposable {
		/// <summary>
		/// Call <see cref="IProgressDisplay.Update"/> on an Interface to display progress.
		/// </summary>
		private IProgressDisplay Progress;
		private readonly string destinationFile;
		private readonly Uri downloadSource;
		/// <summary>
		/// Download task thread
		/// </summary>
		private Thread downloadThread;
		/// <summary>
		/// Object to support task cancel
		/// </summary>
		private ManualResetEvent downloadComplete = new ManualResetEvent(false);
		/// <summary>
		/// Object to support task cancel
		/// </summary>
		private ManualResetEvent cancelDownload = new ManualResetEvent(false);
		/// <summary>
		/// Created when download starts, destroyed when done.
		/// </summary>
		private WebClient webFetch;
		/// <summary>
		/// Pass to the function that needs to show Progress as it runs.
		/// </summary>
		/// <param name="downloadUrl">Url to download</param>
		/// <param name="destinationFile">Downloaded file will end up here</param>
		/// <param name="ipd">Progress display</param>
		public DownloadWebFile(string downloadUrl, string destinationFile, IProgressDisplay ipd) {
			Progress = ipd;
			this.destinationFile = destinationFile;
			downloadSource = new Uri(downloadUrl);
			// Runs the HEAD check and the download on its own thread so Start can wait and ask the
			// user without blocking on the network.
			downloadThread = new Thread(
				delegate () {
					try {
						// Check the download URL to determine that it is available and return size.
						// NOTE: If this is a query to a server the request must match the server Http Method being used. 
						// Assure file size is not zero
						WebRequest request = WebRequest.Create(downloadSource);
						request.Method = GeneralKeyBuilder.I("HEAD");   // must be for HTTP servers
						request.Timeout = 30000;                        // 30 seconds
						WebResponse response = request.GetResponse();
						// A missing length reports -1, so both unknown and empty content stop the
						// download here.
						if (response.ContentLength <= 0)
							throw new GeneralException(KB.K("File download has no content"));

						webFetch = new WebClient();
						// Setup skipping cache for downloads (e.g. download Translations).
						webFetch.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
						// Event handler for completion of data received
						webFetch.DownloadFileCompleted += new AsyncCompletedEventHandler(
							delegate (object sender, AsyncCompletedEventArgs e) {
								// Keep the server's error so we can display it in task caller
								if (e.Error != null)
									DownloadStatus = e.Error;
								// Signals Start on success, failure and cancellation alike; any
								// error is kept in DownloadStatus first so Start returns it.
								// Start may already have returned and the owner disposed this object.
								try {
									downloadComplete.Set();
								}
								catch (ObjectDisposedException) {
								}
							}
						);
						// Create a thread to monitor progress on download. This thread will die when downloadComplete evaluates to true by the event handler.
						Thread progressThread = new Thread(
							delegate () {
								// This thread only attaches the progress handler and then ends;
								// the updates themselves arrive on WebClient's callbacks.
								webFetch.DownloadProgressChanged += new DownloadProgressChangedEventHandler(
									delegate (object sender, DownloadProgressChangedEventArgs e) {
										// Install values for make external display get progress
										Progress.Update(GeneralKeyBuilder.T(Strings.Format(KB.K("{0} of {1} bytes, {2}%"), e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage)));
									}
								);
							}
						);
						progressThread.Start();
						Progress.Update(KB.K("File download starting"));
						webFetch.DownloadFileAsync(downloadSource, destinationFile);
						// if cancel event happens while we wait for the download to complete then cancel it.
						if (cancelDownload.WaitOne()) {
							webFetch.CancelAsync();
							Progress.Update(KB.K("File download canceled"));
							if (DownloadCancelEvent != null)
								DownloadCancelEvent(this, new EventArgs());
						}
					}
					catch (ThreadAbortException) {
						// Normal death for task
					}
					catch (System.Exception e) {
						// Set value here to not lock up other thread on Task.Wait(). Task.Status seems to be overrated.
						GeneralException se = new GeneralException(e, KB.K("Unable to download web file"));
						// Paths are added as contexts so the error panel's details can show where
						// the download came from and went to.
						Exception.AddContext(se, new MessageExceptionContext(KB.K("Source url: {0}"), downloadSource.AbsolutePath));
						Exception.AddContext(se, new MessageExceptionContext(KB.K("Destination file: {0}"), destinationFile));
						DownloadStatus = se;
						// Signalling here keeps Start from waiting forever when the setup fails
						// before the WebClient exists.
						downloadComplete.Set();
					}
				}
			);
		}
		/// <summary>
		/// Allow cancel download operations.
		/// </summary>
		public event EventHandler DownloadCancelEvent;
		public void Cancel() {
			cancelDownload.Set();
		}
		/// <summary>
		/// Error returned from download
		/// </summary>
		private System.Exception DownloadStatus;
		/// <summary>
		/// Start the task, return error or null on success
		/// </summary>
		/// <returns>Exception object or null</returns>
		public System.Exception Start() {
			// Start the task
			downloadThread.Start();
			// Every two minutes without completion the user is asked whether to keep waiting;
			// answering No cancels and returns an error without waiting for the cancel to finish.
			while (!downloadComplete.WaitOne(new TimeSpan(0, 2, 0))) {
				if (Application.Instance.AskQuestion(KB.K("Continue waiting for download?").Translate(), KB.K("Download Web File").Translate(), Questions.YesNo) == Result.No) {
					cancelDownload.Set();
					return new GeneralException(KB.K("User canceled download"));
				}
			}
			if (DownloadStatus == null)
				Progress.Update(KB.K("File download completed"));
			// Ends the worker thread that is still blocked waiting for a cancel signal.
			downloadThread.Abort();
			return DownloadStatus;
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only the two wait handles are released here; the WebClient created during the download
		/// is not disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				cancelDownload.Dispose();
				downloadComplete.Dispose();
			}
		}
	}
}
