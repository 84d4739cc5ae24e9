using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base for barcode generators of a given symbology.
	/// </summary>
	public abstract class BarCodeBase : IBarCode {
		/// <summary>
		/// The order here is meant to follow the members of BarCodeSymbology, since one name exists
		/// for each symbology.
		/// </summary>
		static Key[] translatableSymbologyNames = {
			BarCodeSymbologyContext.K("None"),
			BarCodeSymbologyContext.K("Code_128"),
			BarCodeSymbologyContext.K("Code_39"),
			BarCodeSymbologyContext.K("Code_93"),
			BarCodeSymbologyContext.K("GS1_128")
		};
		/// <summary>
		/// Set to the symbology.
		/// </summary>
		public readonly BarCodeSymbology Symbology;
		/// <summary>
		/// Translation context for Symbology names.
		/// </summary>
		public static readonly ContextReference BarCodeNameContext;
		/// <summary>
		/// For Enum type. Based on EnumTypeInfo. DO NOT CHANGE.
		/// </summary>
		public static readonly EnumTypeInfo SymbologyTypeInfo;
		/// <summary>
		/// Both statics are set once in the static constructor, so they exist before any generator
		/// is constructed.
		/// </summary>
		static BarCodeBase() {
			BarCodeNameContext = ContextReference.New("Dalsavik.Libraries.Presentation.BarCodeSymbology");
			// The enum type info is built straight from BarCodeSymbology, so renaming or
			// renumbering its members changes values stored through this type.
			SymbologyTypeInfo = new EnumTypeInfo(typeof(BarCodeSymbology));
		}
		/// <summary>
		/// Constructor for all uses.
		/// </summary>
		/// <param name="symbology">What to generate.</param>
		public BarCodeBase(BarCodeSymbology symbology) {
			Symbology = symbology;
		}
		/// <summary>
		/// Returns the barcode image for the given code.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public abstract byte[] ImageFromString(string code);
	}
}
