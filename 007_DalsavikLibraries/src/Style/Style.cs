using System;
using System.Globalization;

namespace Dalsavik.Libraries.Style {
	#region Enum
		/// <summary>
		/// UnitSymbols - determines how unit symbols are placed with respect to the numeric value in formatted text.
		/// </summary>
		[Flags]
		public enum UnitSymbolLocation {
			/// <summary>
			/// Before (0x01), BeforeBlank (0x02) and After (0x03) are counted values rather than
			/// separate bits. After equals Before | BeforeBlank, so a flag test such as
			/// HasFlag(Before) is also true for After.
			/// </summary>
			None = 0x00,
			Before = 0x01, 
			BeforeBlank = 0x02,
			After = 0x03,
			/// <summary>
			/// BlankAfter (0x04) and WithinSign (0x08) occupy their own bits and can be combined
			/// with the counted values, for example After | WithinSign = 0x0B.
			/// </summary>
			BlankAfter = 0x04,
			WithinSign = 0x08,
		}
	/// <summary>
	/// Decorations of the text representation of nommerical values.
	/// </summary>
	public enum PresentationDecoration {
			/// <summary>
			/// Encode negative values using some combination of parentheses in addition to a potential negative sign,
			/// positive values have no decoration. Overrides all other choices, including signTreatment.
			/// </summary>
			Parentheses = 0,
			/// <summary>
			/// Add a currency symbol (or maybe some other text if decorationUnit string is non-null) to the front of the decorationUnit string.
			/// The implementation determines whether a blank is added after text preceding the unit string and before the value.
			/// </summary>
			Before,
			/// <summary>
			/// Add a currency symbol (or maybe some other text if decorationUnit string is non-null) to the front of the decorationUnit string plus a blank.
			/// </summary>
			BeforeBlank,
			/// <summary>
			/// Add a currency symbol (or maybe some other text if decorationUnit string is non-null) to the end of the decorationUnit string.
			/// The implementation determines whether a blank is added after text preceding the unit string and before the value.
			/// </summary>
			After,
			/// <summary>
			/// Add a currency symbol (or maybe some other text if decorationUnit string is non-null) to the end of the decorationUnit string plus a blank.
			/// </summary>
			BlankAfter,
			/// <summary>
			/// Don't add units AND treat NumberFormatInfo strings as empty strings.
			/// This combination is rarely useful.
			/// </summary>
			None
		}
	/// <summary>
	/// Notation used for the text representation of floating point values.
	/// </summary>
	public enum FloatingPointFormat {
			/// <summary>
			/// Exponential is set to 0, so an unset FloatingPointFormat field reads as Exponential,
			/// not General.
			/// </summary>
			Exponential = 0,
			Fixed,
			General
		}
		#endregion
		#region Interfaces

		/// <summary>
		/// A style that cays something about any part of a specific object presumed to be stylable.
		/// </summary>
	public interface IStyledObject {
		/// <summary>
		/// The setter lets a caller replace the object's style wholesale.
		/// </summary>
		IStyle Style {
			get;
			set;
		}
		}

		/// <summary>
		/// A style defines collections of properties and facets with one semantic distinction - all elements are normalized, that is they can never be either
		/// null or unspecified - they will have a fully specified value derived from applicable ancestors.
		/// </summary>
		public interface IStyle : IFacet, IFormatProvider {
			/// <summary>
			/// Name is the key that FindNamedDerivedStyle searches by, so renaming a style changes
			/// how it is found.
			/// </summary>
			string Name {
				get;
				set;
			}
			/// <summary>
			/// When a style is created in a tree or is derived, the name property allows it to be found.
			/// </summary>
			IStyle FindNamedDerivedStyle([Translation.Invariant]string name);
			/// <summary>
			/// The new modifier hides IFacet.GetStyle and narrows its return type to IStyle; a call
			/// through an IFacet reference still returns an IFacet.
			/// </summary>
			new IStyle GetStyle([Translation.Invariant]string styleref, bool forceDerivation);
		}

		/// <summary>
		/// Properties are names for information, such as controls and values, that are intrinsic to the derived object but not available from (a model of) the
		/// original object. A style property has <c>null</c> value if either no ancestor style specified a value or the ancestor specified a <c>null</c>.
		/// </summary>
	public interface IPropertiesCollection {
		/// <summary>
		/// A null result means either that no ancestor style gave a value or that one gave null;
		/// the two cases cannot be told apart.
		/// </summary>
		object this[ [Translation.Invariant]string childName] {get;}
		}

		/// <summary>
		/// A collection of facets that can be found by name.
		/// </summary>
	public interface IFacetsCollection {
		/// <summary>
		/// The value <c>null</c> is never returned for a style facet - if no styles exist with that facet name, a degenerate style is returned with the proper
		/// type for the operations that will occur on the facet.
		/// </summary>
		IFacet this[ [Translation.Invariant]string childName] {get;}
		}

		/// <summary>
		/// A facet is a name for information pertaining to the derived object. For example, the control to the graphical appearance of a picture is a facet because
		/// it pertains to the picture in addition to the original object image being derived from.
		/// </summary>
	public interface IFacet {
		/// <summary>
		/// A list of properties known by the facet implementation for use on this Icon.
		/// </summary>
		IPropertiesCollection		Properties {get;}
		/// <summary>
		/// A list of facets contained by this facet for use on this icon.
		/// </summary>
		IFacetsCollection			Facets {get;}

		/// <summary>
		/// Pick the right style - looks like Style but will returnthe styled provider if this is a style object of that sort.
		/// </summary>
		IFacet GetStyle([Translation.Invariant]string styleref, bool forceDerivation);
		}

		#endregion
}
