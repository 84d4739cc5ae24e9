/*
 * Represents one point with x and y and optional z and m values, whose presence is tracked by the
 * CoordinateClass flags inherited from GeoBase. Points are built from numbers, from WKT text
 * through ParseWKT and WKTReader, or from WKB bytes through Create, which picks the matching
 * WKBPoint struct. AsText and AsBinary convert the other way. Equality compares SRID and all four
 * values.
 */
using System;
using System.Security;
using System.Security.Permissions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;


namespace Dalsavik.Libraries.GIS {
	[Invariant]
	public class GeoPoint : GeoBase {

		#region Data Model

		/// <summary>
		/// iz and im stay 0 when the flags mark z or m absent, so callers read z and m, which
		/// return null in that case.
		/// </summary>
		protected double ix, iy, iz, im;

		#endregion

		#region Geometry interface

		/// <summary>
		/// Gets the type of the geometry.
		/// </summary>
		public override string GeometryType {
			get { return "Point"; }
		}

		public override int Dimension() {
			return 0;
		}

		public override GeoBase Envelope {
			get {
				throw new NotSupportedException();
			}
		}

		public override bool IsSimple {
			get {
				return true;
			}
		}

		public override GeoBase Boundary {
			get {
				return new GeoPoint();
			}
		}

		#endregion

		#region Point Interface

		public double x {
			get { return ix; }
		}

		public double y {
			get { return iy; }
		}

		public double? z {
			get { return Is3D ? new double?(iz) : null; }
		}

		public double? m {
			get { return IsMeasured ? new double?(im) : null; }
		}

		#endregion

		#region Constructors

		public GeoPoint() : base(CoordinateClass.Empty) { }

		/// <summary>
		/// Only sets the SRID: coordinates keep the enum default Normal, so this is a non-empty
		/// point at 0,0.
		/// </summary>
		public GeoPoint(int srid) : base(srid) { }

		internal GeoPoint(CoordinateClass cc) : base(cc) { }

		public GeoPoint(double x, double y) : this(0, x, y, null, null) { }

		/// <summary>
		/// The flags follow which optional values are given: z=1.5 with m=null gives Is3D, both
		/// given gives Is3DMeasured, neither gives Normal.
		/// </summary>
		public GeoPoint(int srid, double x, double y, double? z, double? m)
			: base(srid, (z != null && m != null) ? (CoordinateClass.Is3DMeasured) : (z != null) ? (CoordinateClass.Is3D) : ((m != null) ? (CoordinateClass.IsMeasured) : (CoordinateClass.Normal))) {
			ix = x;
			iy = y;
			if (z != null) {
				iz = (double)z;
			}
			if (m != null) {
				im = (double)m;
			}
		}

		public GeoPoint(int srid, string v) : base(srid) {
			ParseWKT(v);
		}
		#endregion

		#region Equality

		public static bool operator ==(GeoPoint a, GeoPoint b) {
			if (object.ReferenceEquals(a, b)) {
				return true;
			}
			// Casting to object bypasses this operator, which would otherwise call itself.
			if (((object)a == null) || ((object)b == null)) {
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator !=(GeoPoint a, GeoPoint b) {
			return !(a == b);
		}

		/// <summary>
		/// z and m are nullable, so a 2D point never equals a 3D point with the same x and y;
		/// doubles compare exactly.
		/// </summary>
		public override bool Equals(object obj) {
			GeoPoint other = obj as GeoPoint;
			return
				(other != null) &&
				(SRID == other.SRID) &&
				(x == other.x) &&
				(y == other.y) &&
				(z == other.z) &&
				(m == other.m);
		}
		public override int GetHashCode() {
			// x=1.5 gives 1500000, dropping digits past six decimals; absent z or m contribute 0
			// through iz and im.
			int xhash = (int)(x * 1e6);
			int yhash = (int)(y * 1e6);
			int hash = xhash ^ yhash;
			hash ^= (int)(double)iz;
			hash ^= (int)(double)im;
			return hash;
		}
		#endregion

		#region Serialization

		public override byte[] AsBinary() {
			if (Is3D && IsMeasured) {
				return new WKBPointZM(new PointZM(x, y, (double)z, (double)m)).AsBinary();
			} else if (Is3D) {
				return new WKBPointZ(new PointZ(x, y, (double)z)).AsBinary();
			} else if (IsMeasured) {
				return new WKBPointM(new PointM(x, y, (double)m)).AsBinary();
			} else {
				return new WKBPoint(new Point(x, y)).AsBinary();
			}
		}
		/// <summary>
		/// Reads the flags from the bytes, then hands off to the struct matching them, testing the
		/// combined flag first so a ZM point is not taken as M-only or Z-only. A class that is only
		/// Empty matches no branch and yields an empty point.
		/// </summary>
		private static GeoPoint Create(int srid, byte[] wkb) {
			// first figure out the coordinate class.
			CoordinateClass c = (new WKBReader(wkb)).DetermineCoordinateClass();
			// now instantiate the correct class with or without parameters
			if ((c & CoordinateClass.Is3DMeasured) == CoordinateClass.Is3DMeasured) {
				return WKBPointZM.AsGeoPoint(srid, wkb);
			} else if ((c & CoordinateClass.IsMeasured) == CoordinateClass.IsMeasured) {
				return WKBPointM.AsGeoPoint(srid, wkb);
			} else if ((c & CoordinateClass.Is3D) == CoordinateClass.Is3D) {
				return WKBPointZ.AsGeoPoint(srid, wkb);
			} else if (c == CoordinateClass.Normal) {
				return WKBPoint.AsGeoPoint(srid, wkb);
			}
			return new GeoPoint();
		}

		/// <summary>
		/// Writes x y, then z, then m, each only when its flag is set; an empty point writes Empty
		/// instead of a parenthesised list.
		/// </summary>
		public override string AsText() {
			using (WKTWriter writer = new WKTWriter(this)) {
				if (!IsEmpty) {
					writer.OpenParen();
					writer.ToText(x);
					writer.Space();
					writer.ToText(y);
					if (Is3D) {
						writer.Space();
						writer.ToText((double)z);
					}
					if (IsMeasured) {
						writer.Space();
						writer.ToText((double)m);
					}
					writer.CloseParen();
				} else {
					writer.Space();
					writer.ToText("Empty");
				}
				return writer.Result;
			}
		}

		public static GeoPoint FromWKT(string v) {
			return new GeoPoint(0, v);
		}

		public static GeoPoint FromWKT(int srid, string v) {
			return new GeoPoint(srid, v);
		}

		public static GeoPoint FromWKB(byte[] wkb) {
			return Create(0, wkb);
		}

		public static GeoPoint FromWKB(int srid, byte[] wkb) {
			return Create(srid, wkb);
		}

		/// <summary>
		/// Converts a WKT representation to a Point.
		/// </summary>
		/// <param name="v"></param>
		protected void ParseWKT(string v) {
			WKTReader reader = new WKTReader(this, v);

			// descide how much of the feature text we need
			coordinates = reader.DetermineCoordinateClass();
			// An empty point stops here with x and y left at 0.
			if (IsEmpty) {
				return;
			}
			reader.SkipWhiteSpace();
			reader.OpenParen();

			// read the x/y coordinates
			double? xval = reader.GetNumber(true);
			double? yval = reader.GetNumber(true);
			if ((xval == null) || (yval == null)) {
				throw new FormatException("expecting an 'x y' pair value");
			}
			ix = (double)xval;
			iy = (double)yval;
			// Two optional values are read before the flags decide their meaning: for ZM
			// coordinates 1 2 3 4, z=3 and m=4; for M-only coordinates 1 2 5, val4 is null and 5
			// becomes m below.
			double? val3 = reader.GetNumber(true);
			double? val4 = reader.GetNumber(false);
			if (IsMeasured && (val3 == null) && (val4 == null)) {
				throw new FormatException("expecting a 'm' and a 'z' value");
			}

			// read just the z value (could be a m value)
			if (Is3D) {
				if (val3 == null) {
					throw new FormatException("expecting a 'z' value");
				}
				iz = (double)val3;
			}
			// read the m value (could be a z value if it hadn't yet been read)
			if (IsMeasured) {
				// Without z, the third number is the m value.
				if ((val4 == null) && !Is3D) {
					val4 = val3;
				}
				if (val4 == null) {
					throw new FormatException("expecting a 'm' value");
				}
				im = (double)val4;
			}

			reader.CloseParen();
		}

		public override string ToString() {
			return AsText();
		}
		#endregion
	}
}
