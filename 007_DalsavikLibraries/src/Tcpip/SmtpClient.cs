using System;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;

using Dalsavik.Libraries;

namespace Dalsavik.Libraries.Tcpip
{
	/// <summary>
	/// The .NET Framework implementation of SmtpClient uses whatever value AppDomain.FriendlyName "returns" as the default
	/// value of the EHLO ESMTP greeting. This value is the "executable name (without the path)" - reference http://msdn.microsoft.com/en-us/library/system.appdomain.friendlyname.aspx.
	/// 
	/// If AppDomain.FriendlyName "returns" an empty string an exception is thrown with the message "An empty string is not a valid client domain name."
	/// 
	/// This overriden SmtpClient class queries the current computer for it's fully qualified domain name and substitutes its
	/// value for the default internal value that the .NET Framework otherwise uses.
	/// </summary>
	public class SmtpClient : System.Net.Mail.SmtpClient
	{
		enum COMPUTER_NAME_FORMAT
		{
			ComputerNameNetBIOS,
			ComputerNameDnsHostname,
			ComputerNameDnsDomain,
			ComputerNameDnsFullyQualified,
			ComputerNamePhysicalNetBIOS,
			ComputerNamePhysicalDnsHostname,
			ComputerNamePhysicalDnsDomain,
			ComputerNamePhysicalDnsFullyQualified,
			ComputerNameMax
		}

		/// <summary>
		/// Declares the Win32 call that returns the computer name in the requested format.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, ExactSpelling = false, SetLastError = true)]
		static extern bool GetComputerNameEx(COMPUTER_NAME_FORMAT NameType, StringBuilder lpBuffer, ref uint lpnSize);

		public SmtpClient(string host, int port) : base(host, port) { Initialize(); }
		public SmtpClient(string host) : base(host) { Initialize(); }
		public SmtpClient() : base() { Initialize(); }

		/// <summary>
		/// Reads and writes the base class's private client-name field by reflection; with no such
		/// field, get returns null and set does nothing.
		/// </summary>
		public string LocalHostName
		{
			get
			{
				if (null == localHostName)
					return null;

				return (string)localHostName.GetValue(this);
			}

			set
			{
				// Rejects null or empty names, because the base class refuses an empty client
				// domain name.
				if (string.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");

				if (null != localHostName)
					localHostName.SetValue(this, value);
			}
		}

		/// <summary>
		/// Tries "clientDomain" first and falls back to "localHostName", so both field names are
		/// handled.
		/// </summary>
		static FieldInfo GetLocalHostNameField()
		{
			// .NET Framework 4.0 changed "localHostName" to "clientDomain":
			FieldInfo fieldInfo = typeof(System.Net.Mail.SmtpClient).
				GetField("clientDomain", BindingFlags.Instance | BindingFlags.NonPublic);

			if (null == fieldInfo)
				fieldInfo = typeof(System.Net.Mail.SmtpClient).
					GetField("localHostName", BindingFlags.Instance | BindingFlags.NonPublic);

			return fieldInfo;
		}

		static readonly FieldInfo localHostName = GetLocalHostNameField();

		void Initialize()
		{
			// Get FQDN
			StringBuilder FQDN = new StringBuilder(260);
			// Passes the buffer capacity in characters; if the call fails, the default name stays
			// in place.
			uint FQDN_Length = (uint)FQDN.Capacity;
			bool result = GetComputerNameEx(COMPUTER_NAME_FORMAT.ComputerNameDnsFullyQualified, FQDN, ref FQDN_Length);

			if (result)
			{
				LocalHostName = FQDN.ToString();
			}
		}
	}
}
