/*
 * Stores the spatial reference id and the optional 3D and measured flags, each set once in the
 * constructor and read-only afterwards. Widen and Equals accept any GeoBase value. The abstract
 * Builder reads the keyword parameters srid, is3d and ismeasured, clears them on Reset, and passes
 * them to an abstract FinishedObject overload that each subclass implements.
 */
using System;
using System.Globalization;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Base class of the spatial TypeInfo classes such as GeographyTypeInfo, which is for "Round Earth" data.
	/// It holds the spatial reference id and whether values are 3D and/or measured.
	/// </summary>
	public abstract class GeometryTypeInfo : ObjectTypeInfo {
		protected GeometryTypeInfo(bool allow_null, int srid, bool? is3D, bool? isMeasured)
			: base(allow_null) {
			pSRID = srid;
			pIs3D = is3D;
			pIsMeasured = isMeasured;
		}
		protected static GIS.GeoBase Widen(object to_convert) {
			// Null passes through as null. A GeoBase is returned as is, and any other type throws.
			if (to_convert == null) {
				return null;
			} else {
				GIS.GeoBase val = to_convert as GIS.GeoBase;
				if (val != null)
					return val;
				else
					throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to GeometryTypeInfo methods"), to_convert.GetType()));
			}
		}
		public static bool Equals(object first, object second) {
			GIS.GeoBase first_geo = Widen(first);
			GIS.GeoBase second_geo = Widen(second);
			// Two nulls are equal, and a null is never equal to a non-null value. Non-null pairs
			// use GeoBase.Equals.
			if (first_geo == null)
				return second_geo == null;
			return first_geo.Equals(second_geo);
		}
		#region Basic TypeInfo methods
		readonly private int pSRID;
		readonly private bool? pIs3D;
		readonly private bool? pIsMeasured;

		public int SRID { get { return pSRID; } }
		public bool? Is3D { get { return pIs3D; } }
		public bool? IsMeasured { get { return pIsMeasured; } }
		#endregion
		protected abstract class Builder : ObjectTypeInfo.Builder {
			protected TypeEditTextHandler Parser;
			protected Builder(GeometryTypeInfo prototype, TypeInfoBuilder context)
				: base(prototype, context) {
				// SRID text is parsed by the non-null integral type's handler in the invariant
				// culture, so the parse does not depend on the user's culture.
				Parser = (IntegralTypeInfo.NonNullUniverse).GetTypeEditTextHandler(CultureInfo.InvariantCulture);
			}
			private object srid;
			private object is3D;
			private object isMeasured;
			/// <summary>
			/// With no srid parameter the SRID is 0.
			/// </summary>
			int SRID { get { return srid == null ? 0 : Convert.ToInt32(srid); } }
			/// <summary>
			/// When a flag was never given, the cast yields null, meaning unspecified.
			/// </summary>
			bool? Is3D { get { return (bool?)is3D; } }
			bool? IsMeasured { get { return (bool?)isMeasured; } }
			public override void Reset() {
				base.Reset();
				// Clearing these fields stops a reused builder from carrying settings over from a
				// previous parse.
				srid = null;
				is3D = null;
				isMeasured = null;
			}
			public override bool ParseParameter(string param, int position) {
				string p = param.ToLower();
				string val;
				if ((val = TypeInfoBuilder.KeywordParam(p, "srid")) != null) {
					TypeInfoBuilder.SetParameter(ref srid, Parser.ParseEditText(val), "spatial reference id");
					// The range check runs after the value is stored. For example, srid=1000000 is
					// rejected with a GeneralException.
					if (SRID < 0 || SRID > 999999)
						throw new GeneralException(KB.K("Spatial Reference ID (SRID) must be a value >= 0 and <= 999999"));
				} else if (p == Translation.GeneralKeyBuilder.I("is3d")) {
					// A flag keyword can only set its flag to true. When the keyword is absent,
					// the flag stays null.
					TypeInfoBuilder.SetParameter(ref is3D, true, "is3d");
				} else if (p == Translation.GeneralKeyBuilder.I("ismeasured")) {
					TypeInfoBuilder.SetParameter(ref isMeasured, true, "ismeasured");
				} else
					return base.ParseParameter(param, position);
				return true;
			}
			protected override TypeInfo FinishedObject(bool nullable) {
				return FinishedObject(nullable, SRID, Is3D, IsMeasured);
			}
			protected abstract TypeInfo FinishedObject(bool nullable, int srid, bool? is3D, bool? isMeasured);
		}
	}
}
