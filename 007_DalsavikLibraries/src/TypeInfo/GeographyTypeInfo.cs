/*
 * Describes geographic values (GeoGeography) with the SRID, 3D flag and measured flag held by the
 * geometry base class. Display and edit text are delegated to a PointTypeInfo, created on first
 * use with this instance's nullability, SRID and flags. GenericFormatValue and FormatValue instead
 * use the value's own ToString. Builder finishes through the prototype's virtual GenerateCopy.
 * BuilderFromValues narrows the type to non-null only when values were seen but no null was.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	[Serializable]
	public class GeographyTypeInfo : GeometryTypeInfo, TypeEditTextHandler {
		public GeographyTypeInfo()
			: this(true, Dalsavik.Libraries.GIS.GeoGeography.DefaultSRID, false, false) {
		}
		public GeographyTypeInfo(bool allow_null, int srid, bool? is3D, bool? isMeasured)
			: base(allow_null, srid, is3D, isMeasured) {
		}

		#region ObjectTypeInfo members.
		/// <summary>
		/// The single accepted native type is GeoGeography, paired with a default-constructed
		/// instance.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation(new GeographyTypeInfo(), typeof(Dalsavik.Libraries.GIS.GeoGeography)),
		};
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		public static bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			if (convert_to == typeof(Dalsavik.Libraries.GIS.GeoGeography)) 
				return (Dalsavik.Libraries.GIS.GeoGeography)to_convert;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by GeographyTypeInfo.AsNativeType"), convert_to));
		}
		public override bool GenericEquals(object first, object second) {
			// Delegates to GeometryTypeInfo.Equals, so any two GeoBase values can be compared, and
			// two nulls are equal.
			return GeometryTypeInfo.Equals(first, second);
		}
		#endregion
		#region Basic TypeInfo methods
		// This is used by routines that automatically generate TypeInfo objects based on Epsilon and enum names.
		// It has to remain stable across releases so don't change this name.
		private const string TypeSpecName = "geography";
		/// <summary>
		/// Generate a copy of this object.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			// The copy keeps SRID, Is3D and IsMeasured and changes only the nullability.
			return this.GenerateCopy(allowNull, SRID, Is3D, IsMeasured);
		}
		/// <summary>
		/// Generate a copy of this object using creation-time fixed specifications.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected virtual TypeInfo GenerateCopy(bool allowNull, int srid, bool? is3D, bool? isMeasured) {
			return new GeographyTypeInfo(allowNull, srid, is3D, isMeasured);
		}
		private static GeographyTypeInfo pUniverse;
		public override TypeInfo GenericUniverse { get { return Universe; } }
		public static GeographyTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new GeographyTypeInfo();
				return pUniverse;
			}
		}
		#endregion
		public override string GenericFormatValue(object val) { return GenericFormatValue(val, Application.InstanceFormatCultureInfo); }
		public static string FormatValue(object val) { return FormatValue(val, Application.InstanceFormatCultureInfo); }

		public override string GenericFormatValue(object val, CultureInfo cultureInfo) { return FormatValue(val, cultureInfo); }
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// Widen accepts any GeoBase, but the cast then throws for a GeoBase that is not a
			// GeoGeography.
			return ((GIS.GeoGeography)Widen(val)).ToString();
		}

		protected override string GenericTypeSpecName { [return: Invariant]get { return TypeSpecName; } }
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		protected class Builder : GeometryTypeInfo.Builder {
			public Builder(GeographyTypeInfo prototype, TypeInfoBuilder context)
				: base(prototype, context) {
			}
			public Builder(TypeInfoBuilder context)
				: base(GeographyTypeInfo.Universe, context) {
			}
			protected GeographyTypeInfo Prototype { get { return (GeographyTypeInfo)ep; } }
			protected override TypeInfo FinishedObject(bool nullable, int srid, bool? is3D, bool? isMeasured) {
				// The parsed nullability, SRID and flags go to the prototype's virtual
				// GenerateCopy, so its override decides which class is built.
				return Prototype.GenerateCopy(nullable, srid, is3D, isMeasured);
			}
		}
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			private readonly GeographyTypeInfo BaseType;

			public BuilderFromValues(GeographyTypeInfo baseType) {
				this.BaseType = baseType;
			}

			public override TypeInfo FinishedObject() {
				if (NonNullIncluded) {
					// The type is intersected with the non-null universe only when non-null values
					// were seen, no null was seen, and the base type still allows null. Otherwise
					// the base type is returned unchanged.
					if (!NullIncluded && this.BaseType.AllowNull) {
						return this.BaseType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse);
					} else {
						return BaseType;
					}
				} else
					return base.FinishedObject();
			}
		}
		/// <summary>
		/// Built on first use from this instance's settings. Those settings are readonly, so the
		/// cached helper stays consistent with them.
		/// </summary>
		private PointTypeInfo pParsingPointTypeInfo;
		private static readonly string sample_coordinate = GeneralKeyBuilder.I("-89.123456° North -179.123456° West 3000 Meters");
		#region TypeEditTextHandler Members
		/// <summary>
		/// Format the value for editing.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public  string FormatForEdit(object val) {
			// Edit text is identical to display text, so whatever Format produces must parse back
			// through ParseEditText.
			return Format(val);
		}
		/// <summary>
		/// Parse the string assuming it was generated via a call to FormatForEdit, possibly edited to add an optional sign and/or delete exactly zero or one each of preceeding zero, space, or trailing nonzero.
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public object ParseEditText(string str) {
			// The point type parses the text, and its result is cast to GeoGeography. That cast
			// throws if the parser returns any other kind of object.
			return (GIS.GeoGeography)ParsingPointTypeInfo.ParseEditText(str);
		}

		private PointTypeInfo ParsingPointTypeInfo {
			get {
				if (pParsingPointTypeInfo == null) {
					pParsingPointTypeInfo = new PointTypeInfo(AllowNull, SRID, Is3D, IsMeasured);
				}
				return pParsingPointTypeInfo;
			}
		}

		public TypeInfo GetTypeInfo() {
			return this;
		}

		public string Format(object val) {
			if (val == null) {
				return "";
			}
			// A non-GeoGeography value throws InvalidCastException here instead of being
			// formatted.
			GIS.GeoGeography geo_geography = (GIS.GeoGeography)val;
			return ParsingPointTypeInfo.Format(geo_geography);
		}
		/// <summary>
		/// By default, left-justify geographic values in controls and reports.
		/// </summary>
		public StringAlignment PreferredAlignment { get { return StringAlignment.Near; } }

		private SizingInformation? pSizingInformation;
		public SizingInformation SizingInformation {
			get {
				if (!pSizingInformation.HasValue) {
					// The base width is 38. Each flag that is true adds 15, and a false or
					// unspecified flag adds nothing. For example, 3D true with measured
					// unspecified gives 53.
					uint length = 38;
					if (Is3D.HasValue) {
						if (Is3D.Value)
							length += 15;
					}
					if (IsMeasured.HasValue) {
						if (IsMeasured.Value)
							length += 15;
					}
					pSizingInformation = new SizingInformation(sample_coordinate, length, 1);
				}
				return pSizingInformation.Value;
			}
		}
		#endregion // TypeEditTextHandler
	}
}
