/*
 * Holds the fixed details of one place to show on a map, either a GeoPoint location or a set of
 * address parts. It hands them to whichever handler is stored in the shared static VendorShow
 * delegate.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.GIS {
	public class GISMap {
		public readonly string Title;
		public readonly int? Zoom;
		public readonly GeoGeography Location;
		public readonly string Address1;
		public readonly string Address2;
		public readonly string City;
		public readonly string Territory;
		public readonly string Country;
		public readonly string PostalCode;
		public GISMap(string title, GeoGeography location, int? zoom = null, string address1=null, string address2=null, string city=null, string territory=null, string country=null, string postalcode=null) {
			Title = title;
			Location = location;
			Zoom = zoom;
			Address1 = address1;
			Address2 = address2;
			City = city;
			Territory = territory;
			Country = country;
			PostalCode = postalcode;
		}

		public delegate void VendorMap(GISMap details);
		/// <summary>
		/// Shared by every instance; if unset, invoking it in Show throws, and that exception is
		/// caught and displayed like any other.
		/// </summary>
		public static VendorMap VendorShow;

		public void Show() {
			try {
				VendorShow(this);
			} catch (Exception e) {
				Application.Instance.DisplayError(e);
			}
		}
	}
}
