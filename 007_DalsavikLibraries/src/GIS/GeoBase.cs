// The GEO prefixed classes are copies of the SqlGeometry dynamically loaded components (those that we call)
// with the same API signatures, so that if one wants to use additional features, one needs only to switch from
// GeoPoint to SqlGeometry and comment the SqlGeometry constructor using GeoPoint.ToString(). Permissions and
// security attributes need to be commented out as well for this point to hold.
using System;
using System.Security;
using System.Security.Permissions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;


namespace Dalsavik.Libraries.GIS {
	/// <summary>
	/// The coordinate class and SRID are fixed at construction, except that WKT parsing may reset
	/// the class.
	/// </summary>
	public abstract class GeoBase {

		#region Constructors

		protected GeoBase(int srid) {
			SRID = srid;
		}

		protected GeoBase(CoordinateClass d) : this(0, d) { }

		protected GeoBase(int srid, CoordinateClass d) : this(srid) {
			coordinates = d;
		}

		#endregion

		#region Data Elements

		protected CoordinateClass coordinates;

		internal CoordinateClass Coordinates {
			get { return coordinates; }
		}

		public bool IsEmpty {
			// Empty is its own flag, so IsEmpty, Is3D and IsMeasured are tested independently of
			// each other.
			get { return (Coordinates&CoordinateClass.Empty)==CoordinateClass.Empty; }
		}

		public bool Is3D {
			get { return (Coordinates&CoordinateClass.Is3D)==CoordinateClass.Is3D; }
		}

		public bool IsMeasured {
			get { return (Coordinates&CoordinateClass.IsMeasured)==CoordinateClass.IsMeasured; }
		}

		public string DimensionAnnotation {
			[return: Invariant]
			get {
				// Both flags together must be tested first, since a ZM class also matches each
				// single-flag test below.
				if ((Coordinates&CoordinateClass.Is3DMeasured)==CoordinateClass.Is3DMeasured) {
					return "zm";
				}
				if ((Coordinates&CoordinateClass.IsMeasured)==CoordinateClass.IsMeasured) {
					return "m";
				}
				if ((Coordinates&CoordinateClass.Is3D)==CoordinateClass.Is3D) {
					return "z";
				}
				// A plain 2D point carries no annotation, so null is returned rather than an empty
				// string.
				return null;
			}
		}

		#endregion

		#region SQL Compatibility

		public readonly int SRID;

		#endregion

		#region Geometry Interface

		/// <summary>
		/// Gets the type of the geometry.
		/// </summary>
		public abstract string GeometryType {
			get;
		}

		public abstract string AsText();
		public abstract byte[] AsBinary();

		public abstract int Dimension();

		public abstract bool IsSimple {
			get;
		}

		public abstract GeoBase Envelope {
			get;
		}

		public abstract GeoBase Boundary {
			get;
		}

		#endregion

		#region Comparison

		public abstract override bool Equals(object obj);
		public abstract override int GetHashCode();

		#endregion

		[Flags]
		public enum CoordinateClass {
			Normal = 0x00,
			Empty = 0x01,
			Is3D = 0x02,
			IsMeasured = 0x04,
			/// <summary>
			/// Is3DMeasured is the sum of the two single flags, equal to their bitwise union
			/// because they share no bits.
			/// </summary>
			Is3DMeasured = Is3D + IsMeasured
		}
	}
}
