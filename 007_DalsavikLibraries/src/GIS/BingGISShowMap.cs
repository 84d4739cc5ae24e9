using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.GIS {
	/// <summary>
	/// Class to provide access to the Bing GIS Show Map Facility
	/// </summary>
	public static class BingGISShowMap {
		static private string BingFormatGIS = GeneralKeyBuilder.I("http://bing.com/maps/default.aspx?v=2&cp={1}~{2}&where={0}&lvl={4}");
		static private string BingFormatAddress = GeneralKeyBuilder.I("http://bing.com/maps/default.aspx?v=2&where={0}&lvl={1}");
		static private int DefaultZoom = 18;

		// Convert special characters to the form used in URLs...
		// 1. Upper-case hex form only, please.
		// 2. NO Reserved url codes.
		// 3. All Space replacements are a simple space.
		// 4. Everything else should use the standard URL encoding.
		static private string Escape(string raw) {
			if (raw == null) {  /* a missing value becomes an empty string */
				return "";
			}
			string s = Uri.EscapeDataString(raw);
			// Unlike the Google escape, parentheses are left as EscapeDataString returns them.
			foreach (char c in GeneralKeyBuilder.I(";:,&")) { /** add the characters that Bing does not like here */
				s = s.Replace(c.ToString(), Strings.IFormat("%{0:x2}", (int)c));
			}
			return s;
		}

		// Format this GIS into a URL
		public static string Format(GISMap f) {
			string location;
			if (f.Location != null) {
				// y fills the first cp slot and x the second, giving "cp=y~x"; slot 3 (z) is
				// passed but not used.
				return Strings.IFormat(System.Globalization.CultureInfo.InvariantCulture, BingFormatGIS, Escape(f.Title), f.Location.y, f.Location.x, f.Location.z, f.Zoom??DefaultZoom);
			} else {
				location = Strings.IFormat("{0},{1},{2},{3},{4},{5}", Escape(f.Address1), Escape(f.Address2), Escape(f.City), Escape(f.Territory), Escape(f.Country), Escape(f.PostalCode));
				// The address pattern takes the location and the zoom level only.
				return Strings.IFormat(BingFormatAddress, location, f.Zoom??DefaultZoom);
			}
		}

		public static void Show(GISMap f) {
			string location = Format(f);
			HelpUsingFolderOfHtml.Start(location);
		}
	}
}
