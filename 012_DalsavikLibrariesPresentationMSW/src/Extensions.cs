using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class TypedTextEdit <DT, TT> :TextEdit where TT :Dalsavik.Libraries.TypeInfo.TypeInfo {
		public TypedTextEdit (TT info, IDisablerProperties dp, IDisablerProperties cp)
			: base(info.GetTypeEditTextHandler(Dalsavik.Libraries.Application.UserCultureInfo), dp, cp) {
		}
		public TypedTextEdit(TypeEditTextHandler handler, IDisablerProperties dp, IDisablerProperties cp)
			: base(handler, dp, cp) {
		}
		public DT Value {
			get {
				// The stored value is converted to DT by the type info on every read.
				return (DT) base.TypeInfo.GenericAsNativeType(base.Value, typeof(DT));
			}
			set {
				base.Value = value;
			}
		}
		public bool ValueIsNull {
			get {
				return base.Value == null;
			}
			set {
				// Assigning false is a no-op; it never restores a value.
				if (value)
					base.Value = null;
			}
		}
	}
	public class BoolCheckboxControl : CheckBox {
		public BoolCheckboxControl(BoolTypeInfo typeInfo, IDisablerProperties enabler, IDisablerProperties changeEnabler, Dalsavik.Libraries.Translation.Key caption):base(typeInfo, enabler, changeEnabler, caption) {
		}
		public bool Value {
			get {
				return (bool) base.Value;
			}
			set {
				base.Value = value;
			}
		}
		public bool ValueIsNull {
			get {
				return base.Value==null;
			}
			set {
				if (value)
					base.Value=null;
			}
		}
	}

	public abstract class GenericSchemaBasedReportViewControl : ReportViewControl {
		public GenericSchemaBasedReportViewControl(XAFClient db, Tbl tbl)
			: base(db, tbl) {
		}
		protected override void genericSetup(Dalsavik.Libraries.RDLReports.RDLReport report) {
			// Columns and options are set before BasicRDLLayout so the layout is built from them;
			// the base setup runs last, on the laid-out report.
			BuildColumns(report);
			report.BasicRDLLayout();

			base.genericSetup(report);
		}

		private void BuildColumns(Dalsavik.Libraries.RDLReports.RDLReport report) {
			Dalsavik.Libraries.RDLReports.GenericSchemaBasedReport matrixreport = report as Dalsavik.Libraries.RDLReports.GenericSchemaBasedReport;
			matrixreport.Options(Options.AsColumn == true, Options.Summary, Options.CountRecords);
			// Entries that are not TblReportGenericDetail become null under the cast and are
			// dropped, so only those details become report fields.
			matrixreport.ReportFields(pReportInfo.InitList.Select(t => t as TblReportGenericDetail).Where(t => !object.ReferenceEquals(t,null)));

		}

		protected override TblReportOption Options {
			get {
				// Without stored options, a default set is built on each read.
				return base.Options != null ? base.Options : new TblReportOption(false,false,false,true,true);
			}
		}

	}
}
