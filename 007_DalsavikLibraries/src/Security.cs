/*
 * Holds certificate identity strings (subject, serial number, issuer) as static read-only fields,
 * each set once through GeneralKeyBuilder.I by its initializer.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries
{
	public static class Security
	{
		#region Dalsavik Certificate Information

		public readonly static string DalsavikCertificateSubject = GeneralKeyBuilder.I("CN=Dalsavik Ltd., OU=Digital ID Class 3 - Microsoft Software Validation v2, O=Dalsavik Ltd., L=Sampletown, S=Sample Province, C=CA");
		public readonly static string DalsavikCertificateSerialNumber = GeneralKeyBuilder.I("");
		/// <summary>
		/// The escaped inner quotes keep the organization value, which contains a comma, as one
		/// quoted name component.
		/// </summary>
		public readonly static string DalsavikCertificateIssuer = GeneralKeyBuilder.I("CN=VeriSign Class 3 Code Signing 2004 CA, OU=Terms of use at https://www.verisign.com/rpa (c)04, OU=VeriSign Trust Network, O=\"VeriSign, Inc.\", C=US");

		#endregion

	}
}
