using System;

namespace Dalsavik.Libraries.GIS {
	/// <summary>
	/// A point on the round earth (SQL geography); without a given SRID it uses 4326 (WGS 84), the default of GeographyTypeInfo.
	/// </summary>
	public class GeoGeography : GeoPoint {
		public const int DefaultSRID = 4326;
		public GeoGeography() {
		}
		public GeoGeography(string v) : base(DefaultSRID, v) {
		}
		public GeoGeography(int srid, double x, double y, double? z, double? m) : base(srid, x, y, z, m) {
		}
	}
	/// <summary>
	/// The well-known-binary geometry type codes this library reads and writes.
	/// </summary>
	[CLSCompliant(false)]
	public enum GeoType : uint {
		Point = 1,
		Point_Z = 1001,
		Point_M = 2001,
		Point_ZM = 3001
	}
	/// <summary>
	/// A value that can write itself as well-known binary.
	/// </summary>
	public interface IWKBSerializable {
		byte[] AsBinary();
	}
}
