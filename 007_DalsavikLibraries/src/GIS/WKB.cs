/*
 * Each struct here serializes one kind of point with z, m or both through WKBWriter, in the order
 * x, y, then z and/or m. Its static AsGeoPoint reads the same fields back through WKBReader into a
 * GeoPoint. GeoPoint.AsBinary and GeoPoint.Create choose the struct from the point's flags.
 */
using System;

namespace Dalsavik.Libraries.GIS {
	// The WKB*? structures are so small we really want to get them allocated as binary to avoid garbage collection stress
	public struct WKBPointZ : IWKBSerializable {
		public byte byteOrder;
		[CLSCompliant(false)]
		public uint wkbType;
		public PointZ point;

		public WKBPointZ(PointZ p) {
			byteOrder = WKBWriter.ByteOrder;
			wkbType = 1001u;
			point = p;
		}
		public byte[] AsBinary() {
			using (WKBWriter writer = new WKBWriter(GeoType.Point_Z)) {
				writer.ToBinary(point.x);
				writer.ToBinary(point.y);
				writer.ToBinary(point.z);
				return writer.Result;
			}
		}
		public static GeoPoint AsGeoPoint(int srid, byte[] wkb) {
			using (WKBReader reader = new WKBReader(GeoType.Point_Z, wkb)) {
				double? x = reader.GetNumber();
				double? y = reader.GetNumber();
				// Missing x or y gives an empty point rather than an exception.
				if ((x == null) || (y == null)) {
					return new GeoPoint();
				}
				// A missing z is passed as null, so the GeoPoint constructor classes the result as
				// Normal, not Is3D.
				double? z = reader.GetNumber();
				return new GeoPoint(srid, (double)x, (double)y, z, null);
			}
		}
	}
	public struct WKBPointM : IWKBSerializable {
		public byte byteOrder;
		[CLSCompliant(false)]
		public uint wkbType;
		public PointM point;

		public WKBPointM(PointM p) {
			byteOrder = WKBWriter.ByteOrder;
			wkbType = 2001u;
			point = p;
		}

		public byte[] AsBinary() {
			using (WKBWriter writer = new WKBWriter(GeoType.Point_M)) {
				writer.ToBinary(point.x);
				writer.ToBinary(point.y);
				writer.ToBinary(point.m);
				return writer.Result;
			}
		}
		public static GeoPoint AsGeoPoint(int srid, byte[] wkb) {
			using (WKBReader reader = new WKBReader(GeoType.Point_M, wkb)) {
				double? x = reader.GetNumber();
				double? y = reader.GetNumber();
				if ((x == null) || (y == null)) {
					return new GeoPoint();
				}
				// A missing m likewise makes the result Normal rather than IsMeasured.
				double? m = reader.GetNumber();
				return new GeoPoint(srid, (double)x, (double)y, null, m);
			}
		}
	}
	public struct WKBPointZM : IWKBSerializable {
		public byte byteOrder;
		[CLSCompliant(false)]
		public uint wkbType;
		public PointZM point;

		public WKBPointZM(PointZM p) {
			byteOrder = WKBWriter.ByteOrder;
			wkbType = 3001u;
			point = p;
		}
		public byte[] AsBinary() {
			using (WKBWriter writer = new WKBWriter(GeoType.Point_ZM)) {
				writer.ToBinary(point.x);
				writer.ToBinary(point.y);
				writer.ToBinary(point.z);
				writer.ToBinary(point.m);
				return writer.Result;
			}
		}
		public static GeoPoint AsGeoPoint(int srid, byte[] wkb) {
			using (WKBReader reader = new WKBReader(GeoType.Point_ZM, wkb)) {
				double? x = reader.GetNumber();
				double? y = reader.GetNumber();
				if ((x == null) || (y == null)) {
					return new GeoPoint();
				}
				// z and m may each be missing on their own: z=3 with no m yields an Is3D point,
				// and neither yields Normal.
				double? z = reader.GetNumber();
				double? m = reader.GetNumber();
				return new GeoPoint(srid, (double)x, (double)y, z, m);
			}
		}
	}

}
