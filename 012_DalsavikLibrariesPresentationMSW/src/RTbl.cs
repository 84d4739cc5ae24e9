using System;
using System.Reflection;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// The presentation-layer extension of Tbl. Currently only supports setting up the report control factory ctor arg.
	/// </summary>
	public class RTbl : RTblBase {
		/// <summary>
		/// Setup an RTbl instance including the specified ReportControlClass and optional extension objects.
		/// </summary>
		/// <param name="reportClass">The RDLReport class to construct for this Tbl.</param>
		/// <param name="reportControlClass">The class to build when making this report. It has to derived from IReportViewControl, but the compiler can't check that.</param>
		/// <param name="others">Zero or more instances of objects implementing <see cref="Tbl.ICtorArg"/> to extend the behaviour of this Table.</param>
		public RTbl(Type reportClass, Type reportControlClass, params RTblBase.ICtorArg[] others)
			: base(others) {
			pReportControlClass = reportControlClass;
			BuildReportObject = (RDL2010.Report report, ReportViewLogic viewLogic) => {
				try {
					// The report class needs a public constructor taking exactly (Report,
					// ReportViewLogic); otherwise GetConstructor returns null and Invoke fails.
					return (RDLReport)reportClass.GetConstructor(RDLReportClassCtorSigTypes).Invoke(new object[] { report, viewLogic });
				}
				catch (TargetInvocationException ex) {
					// Unwrapping the reflection wrapper lets callers see the exception the
					// constructor actually threw.
					throw ex.InnerException!;
				}
			};
		}

		/// <summary>
		/// Setup an RTbl instance including the specified ReportControlClass and optional extension objects.
		/// </summary>
		/// <param name="buildReportObject">The Presentation-layer mechanism for creating the RDLReport instance for this Tbl</param>
		/// <param name="reportControlClass">The class to build when making this report. It has to derive from IReportViewControl, but the compiler can't check that.</param>
		/// <param name="others">Zero or more instances of objects implementing <see cref="Tbl.ICtorArg"/> to extend the behaviour of this Table.</param>
		public RTbl(BuildReportObjectDelegate buildReportObject, Type reportControlClass, params RTblBase.ICtorArg[] others)
			: base(others) {
			pReportControlClass = reportControlClass;
			BuildReportObject = buildReportObject;
		}

		/// <summary>
		/// Setup an RTbl instance including optional extension objects with NewReportViewControl as the report control class.
		/// </summary>
		/// <param name="others">Zero or more instances of objects implementing <see cref="Tbl.ICtorArg"/> to extend the behaviour of this Table.</param>
		protected RTbl(params RTblBase.ICtorArg[] others)
			: base(others) {
			// With no builder delegate, callers of BuildReportObject must handle null.
			BuildReportObject = null;
			pReportControlClass = typeof(NewReportViewControl);
		}

		protected override Type DefaultLogicType => typeof(ReportViewLogic);

		//This base version of Clone constructs an object of EXACTLY the same type as ourselves (exact type is a key for this table).
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone keeps the builder and control class but passes no extension args.
			return new RTbl(BuildReportObject, pReportControlClass);
		}

		/// <summary>
		/// A static accessor to return the ReportViewControlFactory (if any) that should be used for the given Tbl instance.
		/// </summary>
		public static new RTbl? Find(Tbl tbl) {
			// Returns null when the table has no RTbl attribute.
			return tbl.GetAttr<RTbl>();
		}

		/// <summary>
		/// The class to instantiate when building the IReportViewControl instance.
		/// </summary>
		public Type ReportControlClass {
			get {
				return pReportControlClass;
			}
		}

		/// <summary>
		/// The ReportViewerControlFactory to use for the given Tbl
		/// </summary>
		Type pReportControlClass;

		public readonly BuildReportObjectDelegate? BuildReportObject;

		public delegate RDLReport BuildReportObjectDelegate(Report report, ReportViewLogic viewLogic);

		/// <summary>
		/// Implement the Tbl extension that indicates the report requires a selectable
		/// Barcode Symbology parameter.
		/// </summary>
		public class IncludeBarCodeSymbologyControlArg : ICtorArg {
			internal static readonly IncludeBarCodeSymbologyControlArg.Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				/// <summary>
				/// Single valued, so at most one barcode flag applies per table.
				/// </summary>
				public bool IsSingleValued => true;
			};

			public IncludeBarCodeSymbologyControlArg()
				: base() {
			}

			public ICtorArgOrganization CtorArgOrganization => OrganizationObject;
		}

		/// <summary>
		/// Return an extension object that can be passed as an 'other' to the Tbl constructor to indicate the report needs the Barcode Symbology parameter control
		/// </summary>
		/// <returns></returns>
		public static ICtorArg IncludeBarCodeSymbologyControl() {
			return new IncludeBarCodeSymbologyControlArg();
		}

		/// <summary>
		/// A static accessor to return whether the report needs the barcode symbology parameter.
		/// </summary>
		public bool NeedBarcodeSymbologyOption => GetSingleAttributeWithDefaulting<IncludeBarCodeSymbologyControlArg?>(IncludeBarCodeSymbologyControlArg.OrganizationObject) != null;

		private static readonly System.Type[] RDLReportClassCtorSigTypes = { typeof(RDL2010.Report), typeof(ReportViewLogic) };
	}

	public class NewRTbl : RTbl {
		public NewRTbl(params RTblBase.ICtorArg[] others)
			: base(others) {
		}

		/// <summary>
		/// Swaps only the default logic type; the control class stays NewReportViewControl from the
		/// protected constructor.
		/// </summary>
		protected override Type DefaultLogicType => typeof(NewReportViewLogic);

		protected override CtorArgCollection MakeNewCloneTarget() {
			return new NewRTbl();
		}
	}
}
