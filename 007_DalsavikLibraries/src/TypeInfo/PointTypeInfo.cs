using System;
using System.Drawing;
using System.Globalization;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.GIS;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// A TypeInfo that represents a point, which consists of an x, y and optional (if enabled), z and measure (m) values.
	/// </summary>
	/// <since>3.9.0.0</since>
	[Serializable]
	public class PointTypeInfo : GeometryTypeInfo, TypeEditTextHandler, TypeFormatter, FormatterProperties {

		#region Construction
		/// <summary>
		/// Default constructor. Other combinations of parameters are possible and the non-defaulted parameters
		/// are the same as for the base class.
		/// </summary>
		/// <since>3.9.0.0</since>
		public PointTypeInfo()
			: this(true, 0, false, false) {
		}

		/// <summary>
		/// Constructor. Other combinations of parameters are possible and the non-defaulted parameters
		/// are the same as for the base class.
		/// </summary>
		/// <param name="allow_null">True if the data type accepts a NULL value, false if it does not.</param>
		/// <param name="srid">The spatial reference identifier. Determines the rules under which spatial calculations will be performed
		/// on geometries of this type, or null if it is not important to specify a specific SRID (which in reality ends up
		/// getting an SRID 4326, WGS 84 Latitude and Longitude, as a default value with SRID 0 defined as unknown coordinate system)</param>
		/// <param name="is3D">If true, this geometry type is a three dimensional geometry (with a Z coordinate), false an X,Y geometry
		/// (no Z coordinate), or null if specification is not important.</param>
		/// <param name="isMeasured">If true, this geometry type is a geometry with a measurement coordinate, false without
		/// a measurement coordinate, or null if specification is not important.</param>
		/// <since>3.4.3.0</since>
		public PointTypeInfo(bool allow_null, int srid, bool? is3D, bool? isMeasured)
			: base(allow_null, srid, is3D, isMeasured) {
		}
		#endregion

		#region Functions
		override protected ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get { return pAcceptedTypes; }
		}
		static public bool AcceptedNativeType(System.Type to_test) {
			return ObjectTypeInfo.AcceptedNativeType(to_test, pAcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		/// <summary>
		/// Only GeoPoint can be requested. There is no widening, and the cast throws if to_convert
		/// is not a GeoPoint; null gives null.
		/// </summary>
		static public object AsNativeType(object to_convert, Type convert_to) {
			// Conversions cost a lot, and we're really trying to avoid them throughout the GIS code,
			// so just force the conversion to the appropriate type when retrieving a value.
			if (convert_to != typeof(GeoPoint))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by PointTypeInfo.AsNativeType"), convert_to));

			return (GeoPoint)to_convert;
		}

		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}

		/// <summary>
		/// This is value equality: two separate points with the same coordinates compare
		/// equal.
		/// </summary>
		static public bool Equals(object first, object second) {
			GeoBase first_b = Widen(first);
			GeoBase second_b = Widen(second);
			if (first_b == null)
				return (second_b == null);
			return first_b.Equals(second_b);
		}

		#endregion

		#region Construction/Properties
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		static public PointTypeInfo Universe {
			get {
				// Not done with ?? operator since this excludes us from speculative computation.
				if (pUniverse == null)
					pUniverse = new PointTypeInfo();
				return pUniverse;
			}
		}
		#endregion

		#region Formatting Functions

		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		static public string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		/// <summary>
		/// Format the point in std form (x, y, srid, …, edited) where edited shows is the point was inserted or edited.
		/// </summary>
		/// <param name="val"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		/// <since>3.9.0.0</since>
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			// For nullable types, we format null as an empty string.
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);

			// A non-null value must widen to a GeoPoint, or the cast throws.
			GeoPoint geo = (GeoPoint)Widen(val);

			return geo.ToString();
		}

		#endregion

		#region Data
		/// <summary>
		/// The TypeSpec name of the TypeInfo.  This must the most specific derived-type associated with a TypeInfo-derived that
		/// includes a new C# native appearance of the TypeInfo; classes that indirectly derive
		/// do not need to override this.
		/// The function should not depend on any member data/functional state of the object.
		/// </summary>
		/// <since>3.9.0.0</since>
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}

		/// <summary>
		/// Create a copy of this object with the nullability and geometry properties replaced by the caller's choosing.
		/// In derived classes, declare the return type to be DerivedTypeInfo.
		/// </summary>
		/// <param name="allowNull">True if the new type accepts a NULL value.</param>
		/// <param name="srid">The spatial reference identifier.</param>
		/// <param name="is3D">Whether the geometry has a Z coordinate, or null if not important.</param>
		/// <param name="isMeasured">Whether the geometry has a measurement coordinate, or null if not important.</param>
		/// <returns>The new TypeInfo object.</returns>
		/// <since>3.9.0.0</since>
		virtual protected TypeInfo GenerateCopy(bool allowNull, int srid, bool? @is3D, bool? isMeasured) {
			return new PointTypeInfo(allowNull, srid, is3D, isMeasured);
		}

		/// <summary>
		/// This function returns a TypeInfoBuilder that, when finished,
		/// return a logical combination of the given objects.
		/// </summary>
		/// <returns>A new TypeInfoBuilder.</returns>
		/// <since>3.9.0.0</since>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		/// <summary>
		/// A BuilderFromValues is similar to the regular Builder but is constructed from a sequence of enumerated values rather than arranged (in)equalities
		/// </summary>
		/// <since>3.9.0.0</since>
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			public BuilderFromValues(PointTypeInfo baseType) {
				BaseType = baseType;
			}
			public override TypeInfo FinishedObject() {
				if (NonNullIncluded) {
					// A base type that allows null is narrowed to non-null when no null value was
					// seen; otherwise the base type is returned unchanged.
					return !NullIncluded && BaseType.AllowNull ? BaseType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse) : BaseType;
				}
				return base.FinishedObject();
			}

			readonly PointTypeInfo BaseType;
		}

		/// <summary>
		/// The Builder class is used to do either the backwards compatible range builds (less/greaterEqual etc)
		/// or to create an arbitrary value expression (any combination of >=/<=/</>...as well as =, <>, ==)
		/// </summary>
		/// <since>3.4.3.0</since>
		new protected class Builder : GeometryTypeInfo.Builder {
			public Builder(PointTypeInfo prototype, TypeInfoBuilder context)
				: base(prototype, context) {
			}
			/// <summary>
			/// Create a new builder object starting from the universe of this type.
			/// </summary>
			/// <param name="context">The context governing how this builder can be finished</param>
			public Builder(TypeInfoBuilder context)
				: base(Universe, context) {
			}

			/// <summary>
			/// This uses the base builder's prototype field, so FinishedObject keeps the
			/// prototype's concrete type through GenerateCopy.
			/// </summary>
			protected PointTypeInfo Prototype => (PointTypeInfo)ep;

			protected override TypeInfo FinishedObject(bool nullable, int srid, bool? @is3D, bool? isMeasured) {
				return Prototype.GenerateCopy(nullable, srid, @is3D, isMeasured);
			}

		}

		/// <summary>
		/// Format val as a String suitable for editing it for the user
		/// </summary>
		/// <param name="val">The value to format, guaranteed not null</param>
		/// <returns>The formattted string value, "" if val is null</returns>
		/// <since>3.9.0.0</since>
		public string FormatForEdit(object val) {
			// generate text in an editable manner
			return Format(val);
		}

		/// <summary>
		/// Parse a string and return the equivalent object (in normalized form, if normalization is supported) .
		/// </summary>
		/// <param name="str">The string to parse as an object.</param>
		/// <returns>Null (always for type object), or a valid object instance.</returns>
		/// <exception cref="FormatException">if the string does not parse.</exception>
		/// <since>3.9.0.0</since>
		public object ParseEditText(string str) {
			// this is used to parse edited text, so far we have been very lenient
			return new GeoGeography(str);
		}

		/// <summary>
		/// This is built during static initialization, so it exists before any call to the static
		/// AcceptedNativeType.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] { new AcceptedNativeTypeInformation(new PointTypeInfo(), typeof(GeoPoint)) };
		private const string TypeSpecName = "point";
		private static readonly string sample_point = GeneralKeyBuilder.I("(-122.1234 45.1234)");
		private static PointTypeInfo pUniverse;
		#endregion

		#region TypeFormatter Members

		public TypeInfo GetTypeInfo() {
			return this;
		}

		/// <summary>
		/// The value is cast directly with no widening, so a value that is not a GeoPoint throws.
		/// </summary>
		public string Format(object val) {
			if (val == null)
				return "";
			var geoPoint = (GeoPoint)val;
			return geoPoint.ToString();
		}

		public StringAlignment PreferredAlignment {
			get {
				return StringAlignment.Near;
			}
		}

		private SizingInformation? pSizingInformation;
		public SizingInformation SizingInformation {
			get {
				if (!pSizingInformation.HasValue) {
					// This information is used to return good size values so the control can size itself properly.
					int maxChars = 2;
					if (Is3D.HasValue)
						if (Is3D.Value)
							++maxChars;
					if (IsMeasured.HasValue)
						if (IsMeasured.Value)
							++maxChars;
					maxChars *= 10;
					pSizingInformation = new SizingInformation(sample_point, (uint)maxChars, 1);
				}
				return pSizingInformation.Value;
			}
		}
		#endregion
	}
}
