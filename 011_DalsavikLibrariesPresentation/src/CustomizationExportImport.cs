/*
 * Saves a set of hidden-feature names to an XML file and reads it back. Export wraps the set in a
 * CustomizationImportExport record that also holds a format version and the exporting
 * application's product identifier, then writes it with DataContractSerializer. Import reads that
 * same record type and returns its set. Both methods rethrow any error as a GeneralException
 * naming the file, and they close the writer or reader in finally.
 */
using System.Runtime.Serialization;
using System.Xml;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	[System.Serializable]
	public class VisabilityCustomizations : Set<string> {
		public VisabilityCustomizations() : base() { }
		/// <summary>
		/// Deserialization constructor that passes the stored data to Set&lt;string&gt; so the base
		/// class restores the contents.
		/// </summary>
		protected VisabilityCustomizations(SerializationInfo info, StreamingContext ctx) : base(info, ctx) { }
	}

	[DataContract(Name = "Customizations", Namespace = "http://vendor.example/Dalsavik.Libraries.Presentation.Customizations")]
	[KnownType(typeof(Set<string>))]
	public class CustomizationImportExport {
		/// <summary>
		/// The Order values fix the XML element sequence as Version, ApplicationVersion, then
		/// HiddenFeatures.
		/// </summary>
		[DataMember(Order = 0)]
		public readonly string Version;
		[DataMember(Order = 1)]
		public readonly string ApplicationVersion;
		[DataMember(Order = 2)]
		public readonly VisabilityCustomizations HiddenFeatures;
		public CustomizationImportExport(VisabilityCustomizations v) {
			Version = GeneralKeyBuilder.I("1.0");
			ApplicationVersion = Application.Instance.GetInterface< Application.IIdentification >().ProductDisplayIdentifier;
			HiddenFeatures = v;
		}
	}

	public class Customization {
		/// <summary>
		/// This function exports customization settings so they could be imported into copy of the application
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="customizations"></param>
		public static void ExportCustomizationFile(string filename, VisabilityCustomizations customizations) {
			// CloseOutput lets closing the writer also close the file stream it opened.
			var settings = new XmlWriterSettings { Encoding = System.Text.Encoding.Unicode, OmitXmlDeclaration = false, CloseOutput = true, Indent = true, ConformanceLevel = ConformanceLevel.Document };
			XmlWriter w = null;
			try {
				w = XmlWriter.Create(filename, settings);
				var ser = new DataContractSerializer(typeof(CustomizationImportExport));
				ser.WriteObject(w, new CustomizationImportExport(customizations));
			} catch (System.Exception ex) {
				throw new GeneralException(ex, KB.K("Unable to export customizations to {0}"), filename);
			} finally {
				// Close flushes the buffered XML and releases the file. It also runs when
				// serialization fails part way.
				if (w != null)
					w.Close();
			}
		}
		/// <summary>
		/// Import a file containing customization settings
		/// </summary>
		/// <param name="filename"></param>
		/// <returns>A set of customizations</returns>
		public static VisabilityCustomizations ImportCustomizationFile(string filename) {
			var settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Document };
			XmlReader r = null;
			try {
				r = XmlReader.Create(filename, settings);
				var deser = new DataContractSerializer(typeof(CustomizationImportExport));
				var ie = (CustomizationImportExport)deser.ReadObject(r);
				// The two version fields are read but not checked, so only the set reaches the
				// caller.
				return ie.HiddenFeatures;
			} catch (System.Exception ex) {
				throw new GeneralException(ex, KB.K("Unable to import customizations from {0}"), filename);
			} finally {
				if (r != null)
					r.Close();
			}
		}
	}
}
