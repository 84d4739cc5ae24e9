using Dalsavik.Libraries.Sql;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.Database.Service.MSSql {
	/// <summary>
	/// A function defined in the layout (a field with parameters and a result calculation) as a callee of the SQL parse trees.
	/// </summary>
	public class FunctionAdaptor : CalleeInfo {
		public readonly Field Callee;
		public FunctionAdaptor(Field callee) {
			Callee = callee;
		}
		public override void Validate(OperationScalarNode node) {
			int nargs = node.Args.Length + node.TableArgs.Length;
			if (nargs != (Callee.Parameters == null ? 0 : Callee.Parameters.Count))
				throw new GeneralException(KB.K("Function '{0}' called with {1} arguments"), Name, nargs);
		}
		public override TypeInfo.TypeInfo GetResultType(OperationScalarNode node) {
			return Callee.EffectiveType;
		}
		public override string Name {
			get {
				return Callee.Name;
			}
		}
	}
}
