using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.GIS {
	/// <summary>
	/// Class to provide access to the Google GIS Show Map Facility
	/// </summary>
	public static class GoogleGISShowMap {
		static private string GoogleFormatGIS = GeneralKeyBuilder.I("http://maps.google.com/maps?q={1},{2}{0}&t=m");
		static private string GoogleFormatAddress = GeneralKeyBuilder.I("http://maps.google.com/maps?q={0}&t=m");
		static private int DefaultZoom = 18;

		// Convert special characters to the form used in URLs...
		// 1. Upper-case hex form only, please.
		// 2. NO Reserved url codes.
		// 3. All Space replacements are a simple space.
		// 4. Everything else should use the standard URL encoding.
		static private string Escape(string raw) {
			// Each address part still keeps its comma slot, so a missing part leaves an empty
			// field.
			if (raw == null) {  /* a missing value becomes an empty string */
				return "";
			}
			// EscapeDataString leaves some characters that the URL still needs changed, so those
			// are replaced afterwards.
			string s = Uri.EscapeDataString(raw);
			foreach (char c in GeneralKeyBuilder.I("()")) {
				// Parentheses are replaced with spaces so they cannot clash with the brackets
				// placed around the title.
				s = s.Replace(c, ' ');
			}
			foreach (char c in GeneralKeyBuilder.I(";:,&")) { /** add the characters that Google does not like here */
				// The "x2" format gives lower-case hex, so ',' becomes "%2c".
				s = s.Replace(c.ToString(), Strings.IFormat("%{0:x2}", (int)c));
			}
			return s;
		}

		// Format this GIS into a URL
		public static string Format(GISMap f) {
			string location;
			if (f.Location == null) {
				location = Strings.IFormat("{0},{1},{2},{3},{4},{5}", Escape(f.Address1), Escape(f.Address2), Escape(f.City), Escape(f.Territory), Escape(f.Country), Escape(f.PostalCode));
				location = Strings.IFormat(GoogleFormatAddress, location, f.Zoom??DefaultZoom);
			} else {
				string title = f.Title;
				if (!string.IsNullOrEmpty(title)) {
					title = Strings.IFormat("({0})", Escape(title));
				}
				// Latitude comes before longitude, so y is placed before x; z and zoom are passed
				// but the pattern uses only the title, y and x.
				location = Strings.IFormat(System.Globalization.CultureInfo.InvariantCulture, GoogleFormatGIS, title, f.Location.y, f.Location.x, f.Location.z, f.Zoom??DefaultZoom);
			}
			return location;
		}

		public static void Show(GISMap f) {
			string location = Format(f);
			HelpUsingFolderOfHtml.Start(location);
		}
	}
}
