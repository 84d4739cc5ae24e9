/*
 * Keeps a batch's parameter specifications in a dictionary keyed by name, and creates normal
 * parameters bound to this batch, either under a given name or under a generated one.
 */
using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBILibrary {
	public class CommandBatchSpecification : CommandSequenceSpecificationBase {
		public NormalParameterSpecification CreateNormalParameter([Invariant] string paramName, TypeInfo.TypeInfo typeInfo) {
			return new NormalParameterSpecification(this, typeInfo, paramName);
		}
		public NormalParameterSpecification CreateNormalParameter(TypeInfo.TypeInfo typeInfo) {
			// The generated name comes from the dictionary's current count: with three entries
			// present, the new parameter is named _P3.
			return CreateNormalParameter(Strings.IFormat("_P{0}", ParameterCount), typeInfo);
		}
		public int ParameterCount { get { return Parameters.Count; } }
		public readonly Dictionary<string, ParameterSpecification> Parameters = new Dictionary<string, ParameterSpecification>();
	}
}
