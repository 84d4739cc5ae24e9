using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using FontStyle = System.Drawing.FontStyle;
using Exception = System.Exception;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Panel pairing a string edit box with a file-browse button whose values are kept in step. The
	/// IInputControl members all forward to the edit box, so callers only ever see the typed text.
	/// </summary>
	internal class DatabaseFileNameControl : Panel, IInputControl {
		public DatabaseFileNameControl(OrganizationInfo info) {
			SetupCenterRowPanel();
			pickButton = new FileOpenButton(Libraries.XAF.UI.MSWindows.Resources.Images.PickWithBrowserBitmap, info, info.Filetype, info.SourceTip, null);
			editBox = new StringEditControl(new StringTypeInfo(1, null, 0, false, true, true), 0, null, null);

			// Just after we construct both of these we'll setup what we really want to happen between them: an event.
			ControlNotifyingValue PickButtonValue = new ControlNotifyingValue(pickButton), EditBoxValue = new ControlNotifyingValue(editBox);
			// One channel per direction, each copying only when the values differ, so a copy made
			// by one side does not echo back and loop.
			CopyChannel EditBoxToPickButtonChannel = new LocalCopyIfDifferentChannel(EditBoxValue, PickButtonValue), PickButtonToEditBoxChannel = new LocalCopyIfDifferentChannel(PickButtonValue, EditBoxValue);
			PickButtonValue.Notify += PickButtonToEditBoxChannel.Transfer;
			EditBoxValue.Notify += EditBoxToPickButtonChannel.Transfer;

			// Add a 5 pixel gutter between the edit control and extra control
			new RowPanelArrangerData(this).HorizontalGutters.SetException(1, new OneDimensionalArrangerInformation(5));

			Add(editBox);
			Add(pickButton);
		}
		#region IFocusControl Members

		public bool CanSetFocus => editBox.CanSetFocus;
		public void SetFocus() {
			editBox.SetFocus();
		}
		#endregion

		#region IBasicDataControl Members
		public object Value {
			get {
				return editBox.Value;
			}
			set {
				editBox.Value = value;
			}
		}
		/// <summary>
		/// Defines the type of values we're managing, needed by information transfer agents to convert from
		/// one type to another before passing to us via our Put*() methods, or to gather data for us
		/// in the format they pass to our Get*() methods.
		/// This is applicable to output-only controls.
		/// </summary>
		public TypeInfo TypeInfo {
			get {
				return editBox.TypeInfo;
			}
		}
		/// <summary>
		/// Warnings normally present only if the control is reporting an error, and will not result in
		///	transfers.
		/// </summary>
		public Exception ValueWarning {
			get {
				return editBox.ValueWarning;
			}
		}
		/// <summary>
		/// Should already be displayed by the control itself, but may not as yet be transferred to any object(s).
		/// </summary>
		public Exception ValueStatus {
			get {
				return editBox.ValueStatus;
			}
		}
		public bool SuppressNotification {
			get {
				return editBox.SuppressNotification;
			}
			set {
				editBox.SuppressNotification = value;
			}
		}
		public event ControlNotification Notify {
			add {
				editBox.Notify += value;
			}
			remove {
				editBox.Notify -= value;
			}
		}
		#endregion

		private class LocalCopyIfDifferentChannel : CopyIfDifferentChannel {
			public LocalCopyIfDifferentChannel(ControlNotifyingValue a, ControlNotifyingValue b)
				: base(a, b) {
			}
			/// <summary>
			/// A source with no value yet (NonnullValueRequiredException) just skips the copy
			/// instead of reporting. Any other exception still goes to the base handling.
			/// </summary>
			public override void HandleTransferSourceException(Libraries.Exception ex) {
				if (ex is NonnullValueRequiredException)
					return;
				base.HandleTransferSourceException(ex);
			}
		}
		private IInputControl editBox;
		private FileOpenButton pickButton;
	}
	public class OrganizationInfo :SettableDisablerProperties {
		public Key
			Title,
			Desc,
			SourceLabel,
			SourceTip,
			Filetype;
		public string HelpContextKey;
		public Key OrganizationLabel = KB.K("Organization Name");
		public bool
			CreateDatabase,
			UpdateOrganization,
			MakeDefault,
			OpeninAdministration,
			CompactBrowsers;
		public string
			Filename = "",
			Organization = "";
		private string dBServer = "";
		public string DBName = "";
		public DatabaseEnums.ApplicationModeID Mode = DatabaseEnums.ApplicationModeID.Normal;
		private bool localFile;
		// The dialog does not show them: an edited organization keeps the credentials it was saved with.
		private Libraries.DBILibrary.AuthenticationCredentials Credentials;

		/// <summary>
		/// The key is the tip shown when browsing is not allowed.
		/// </summary>
		public OrganizationInfo():base(null, KB.K("File Browser can only be used if Database Server is on the same computer"), false) {
		}
		public string DBServer {
			get {
				return dBServer;
			}
			// Every server change recomputes whether browsing is allowed.
			set {
				dBServer = value;
				SetEnabled();
			}
		}
		/// <summary>
		/// Resets only the source details, flags and the saved credentials (the dialog does not show them). Filename, Organization,
		/// server, database name and mode are kept. SetEnabled runs again because localFile changed.
		/// </summary>
		public void Clear() {
			Credentials = null;
			SourceLabel = null;
			SourceTip = null;
			Filetype = null;
			CreateDatabase = false;
			UpdateOrganization = false;
			MakeDefault = false;
			OpeninAdministration = false;
			localFile = false;
			CompactBrowsers = false;
			SetEnabled();
		}
		public TelvaLix.Database.MB3Client.MBConnectionDefinition Connection {
			get {
				return new TelvaLix.Database.MB3Client.MBConnectionDefinition(Mode, CompactBrowsers, DBServer, DBName, Credentials);
			}
			// Null restores defaults. Null names become empty so SetEnabled never splits a null
			// server.
			set {
				if (value == null) {
					DBServer = string.Empty;
					DBName = string.Empty;
					CompactBrowsers = false;
					Mode = DatabaseEnums.ApplicationModeID.Normal;
					Credentials = null;
				} else {
					DBServer = value.DBServer ?? string.Empty;
					DBName = value.DBName ?? string.Empty;
					CompactBrowsers = value.CompactBrowsers;
					Mode = value.ApplicationMode;
					Credentials = value.DBCredentials;
				}
			}
		}
		public bool LocalFile {
			get {
				return localFile;
			}
			set {
				localFile = value;
				SetEnabled();
			}
		}
		/// <summary>
		/// Read once for the process and lower-cased to match the lower-cased server part.
		/// </summary>
		private static string computername = System.Windows.Forms.SystemInformation.ComputerName.ToLower();
		internal void SetEnabled() {
			// If we're using a local file, we are free to browse the local file system and select a file to open?
			if (localFile)
				Enabled = true;
			else {
				// Otherwise only if the server name, ignoring any instance name after a backslash,
				// is "localhost" or the current machine name.
				// This is to properly flag when someone connects to a remote SQL server using TCP
				string ServerPart = dBServer.Split('\\')[0].ToLower();
				// Example: "MYPC\SQLEXPRESS" becomes "mypc" and enables browsing on a computer
				// named MYPC. Any other form, such as an IP address, leaves browsing disabled.
				Enabled = ServerPart == KB.I("localhost") || ServerPart == computername;
			}
		}
		private ServerList databaseServerList = null;
		/// <summary>
		/// Created on first use and reused afterwards.
		/// </summary>
		internal ServerList DatabaseServerList {
			get {
				if (databaseServerList == null) {
					databaseServerList = new ServerList();
				}
				return databaseServerList;
			}
		}
	}
}
