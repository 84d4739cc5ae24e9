/*
 * Provides an input control that edits a SqlExpression by letting the user pick one of a fixed set
 * of operation templates (null, a plain value, now, day or month offsets, start of week, month or
 * year) and fill in its operands, which may themselves be nested operations. A tree of
 * GeneralValueNode objects mirrors the expression: each node offers the operations whose operand
 * types fit its result type, and ConstantValueNode leaves wrap ordinary typed input controls.
 * Expressions and the UI meet through a flat analysis list. AnalyzeExpression builds it by
 * matching an expression against the templates, GeneralValueNode.SetAnalysis and
 * GetStatusOrAnalysis read and write it, and ConvertAnalysisToExpression and FormatAnalysis turn
 * it back into an expression or display text. The list is read from its end, so each operation is
 * stored as its operand entries followed by its operand types, template and definition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;


using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries {
	namespace Presentation.MSWindows {
		using TypeInfo = global::Dalsavik.Libraries.TypeInfo.TypeInfo;

		/// <summary>
		/// Wraps a single root GeneralValueNode as an input control; Value and IsAcceptableValue
		/// share a cached analysis, so a value that was just checked is not analyzed again when it
		/// is assigned.
		/// </summary>
		public class ExpressionControl : PanelProxy, Libraries.XAF.UI.IInputControl {
			private readonly XAF.UI.UIFactory UIFactory;
			private readonly XAF.UI.IDisablerProperties ChangeEnabler;
			private readonly ValueNode Handler;
			/// <summary>
			/// Shared by every instance and grown on demand by Placeholder. It is declared before
			/// OperationDefinitions, so the static initializers run in that order and the list
			/// exists when the templates call Placeholder.
			/// </summary>
			protected static List<SqlExpression> Placeholders = new List<SqlExpression>();
			/// <summary>
			/// The L suffixes make the product use long arithmetic; the result, 3.1536e17 ticks for
			/// 365-day years, is far beyond the int range.
			/// </summary>
			private const long MostOffsetTicks = 10000 * 1000L * 3600 * 24 * 365L * 1000;  // approx 1000 years as ticks
			/// <summary>
			/// The expression instance last accepted by IsAcceptableValue; LastAnalysisResults
			/// holds its analysis, and the two are always reset together.
			/// </summary>
			private SqlExpression LastAnalyzedExpression;
			private List<object> LastAnalysisResults = new List<object>();
			/// <summary>
			/// The root node receives the full SqlExpressionTypeInfo, so the operations it offers
			/// depend on the result type and on whether null is allowed.
			/// </summary>
			public ExpressionControl(XAF.UI.UIFactory uiFactory, XAF.UI.IDisablerProperties disabler, XAF.UI.IDisablerProperties changeEnabler, SqlExpressionTypeInfo typeInfo) : base(PanelHelper.NewCenterRowPanel(uiFactory, disabler)) {
				this.TypeInfo = typeInfo;
				this.UIFactory = uiFactory;
				this.ChangeEnabler = changeEnabler;
				this.Handler = new GeneralValueNode(this, typeInfo);
				Add(this.Handler.GetUI());
			}
			public TypeInfo TypeInfo {
				get; private set;
			}
			public object Value {
				get {
					// Collects the analysis from the node tree; a non-null status from any node is
					// thrown rather than returned, so reading Value requires every operand to be
					// valid.
					List<object> analysis = new List<object>();
					var e = this.Handler.GetStatusOrAnalysis(analysis);
					if (e != null)
						throw e;
					// Reading starts at the last entry, which holds the root operation definition.
					var index = analysis.Count - 1;
					return ConvertAnalysisToExpression(analysis, ref index);
				}
				set {
					// Notifications raised by operand controls while the tree is updated are
					// suppressed. The earlier setting is restored so that an enclosing suppression
					// stays in force, and one notification follows at the end.
					var oldSuppressed = this.SuppressNotification;
					try {
						this.SuppressNotification = true;
						// Fills LastAnalysisResults, or reuses it when this same instance was just
						// checked. If the value matches no template the list is empty, index
						// becomes -1 and the root selects no operation.
						IsAcceptableValue((SqlExpression)value);
						var index = this.LastAnalysisResults.Count - 1;
						this.Handler.SetAnalysis(this.LastAnalysisResults, ref index);
					}
					finally {
						this.SuppressNotification = oldSuppressed;
					}
					DoNotify();
				}
			}
			public System.Exception ValueWarning {
				get { return null; }
			}
			public System.Exception ValueStatus {
				// Passing null only validates the tree, without building an analysis.
				get { return this.Handler.GetStatusOrAnalysis(null); }
			}
			public bool SuppressNotification {
				get;
				set;
			}
			public event XAF.UI.ControlNotification Notify;
			private void DoNotify() {
				if (!SuppressNotification) {
					// Copying the delegate first means a handler removed between the null check
					// and the call cannot cause a null invocation.
					var n = Notify;
					if (n != null)
						n();
				}
			}
			public bool CanSetFocus {
				get { throw new NotImplementedException(); }
			}
			public void SetFocus() {
				throw new NotImplementedException();
			}
			/// <summary>
			/// Only reference equality short-circuits, and never for null, so a null expression or
			/// an equal but distinct one is analyzed afresh.
			/// </summary>
			public bool IsAcceptableValue(SqlExpression e) {
				if (e != null && object.ReferenceEquals(e, this.LastAnalyzedExpression))
					return true;
				this.LastAnalysisResults.Clear();
				this.LastAnalyzedExpression = null;
				try {
					if (!AnalyzeExpression(e, (SqlExpressionTypeInfo)TypeInfo, this.LastAnalysisResults))
						return false;
					this.LastAnalyzedExpression = e;
					return true;
				}
				catch {
					this.LastAnalyzedExpression = null;
					this.LastAnalysisResults.Clear();
					return false;
				}
			}
			/// <summary>
			/// Placeholder i is an Object constant of the universe type whose value is i. The same
			/// instance is returned for a given i each time, which AnalyzeExpressionOperation
			/// relies on when it compares template nodes against Placeholders[i].
			/// </summary>
			protected static SqlExpression Placeholder(int i) {
				while (i >= Placeholders.Count)
					Placeholders.Add(SqlExpression.Object(ObjectTypeInfo.Universe, i));
				return Placeholders[i];
			}
			/// <summary>
			/// True only for a DateTime result type whose epsilon is a TimeSpan of whole days; for
			/// a one-day epsilon, 864000000000 ticks modulo TicksPerDay is 0.
			/// </summary>
			private static bool IsDateOnly(SqlExpressionTypeInfo t) {
				var dt = t.ResultType as DateTimeTypeInfo;
				if (dt != null) {
					var epsilon = dt.Epsilon;
					if (epsilon is TimeSpan)
						return ((TimeSpan)epsilon).Ticks % TimeSpan.TicksPerDay == 0;
				}
				return false;
			}
			/// <summary>
			/// True for a DateTime result type with no epsilon, a uint epsilon, or a TimeSpan
			/// epsilon that is not a whole number of days, such as one hour. A MonthSpan epsilon
			/// gives false both here and in IsDateOnly.
			/// </summary>
			private static bool IsDateTime(SqlExpressionTypeInfo t) {
				var dt = t.ResultType as DateTimeTypeInfo;
				if (dt == null)
					return false;
				if (dt.Epsilon == null || dt.Epsilon is uint)
					return true;
				var epsilon = dt.Epsilon;
				if (epsilon is TimeSpan)
					return ((TimeSpan)epsilon).Ticks % TimeSpan.TicksPerDay != 0;
				return false;
			}
			#region Operation Definitions
			/// <summary>
			/// One choice in the operation picker: the operand types it needs for a given result
			/// type (null when it does not apply), the label text around the operands, and a
			/// template expression in which Placeholder(i) stands for operand i.
			/// </summary>
			protected class OperationDefinition {
				public delegate TypeInfo[] OperandTypesEvaluator(SqlExpressionTypeInfo t);

				private readonly OperandTypesEvaluator TypeDeterminer;

				public readonly Key Name;

				/// <summary>
				/// Holds one more entry than there are operands: entry i comes before operand i and
				/// the last entry follows the last operand; null entries show no text.
				/// </summary>
				public readonly Key[] OperandSeparatorText;

				public delegate SqlExpression ExpressionTemplateProviderT(SqlExpressionTypeInfo t);

				public readonly ExpressionTemplateProviderT ExpressionTemplateProvider;

				/// <summary>
				/// When set, the first label is hidden in the operand row, because the picker
				/// already shows the operation name, except when this is the only operation
				/// offered.
				/// </summary>
				public readonly bool OmitFirstLabel;

				public OperationDefinition(Key name, OperandTypesEvaluator typeDeterminer, Key[] operandSeparatorText, ExpressionTemplateProviderT expressionTemplateProvider, bool omitFirstLabel = false) {
					this.Name = name;
					this.TypeDeterminer = typeDeterminer;
					this.OperandSeparatorText = operandSeparatorText;
					this.ExpressionTemplateProvider = expressionTemplateProvider;
					this.OmitFirstLabel = omitFirstLabel;
				}
				public OperationDefinition(Key name, OperandTypesEvaluator typeDeterminer, Key[] operandSeparatorText, SqlExpression expressionTemplate, bool omitFirstLabel = false)
					: this(name, typeDeterminer, operandSeparatorText, (t) => expressionTemplate, omitFirstLabel) {
				}


				/// <summary>
				/// Applies only when the requested type equals resultType by TypeEquals.
				/// </summary>
				public OperationDefinition(Key name, TypeInfo resultType, TypeInfo[] operandTypes, Key[] operandSeparatorText, SqlExpression expressionTemplate)
					: this(name, (t) => resultType.TypeEquals(t) ? operandTypes : null, operandSeparatorText, expressionTemplate) {

				}
				public virtual TypeInfo[] OperandTypesForResultType(SqlExpressionTypeInfo t) {
					return this.TypeDeterminer(t);
				}
			}
			/// <summary>
			/// Order matters: AnalyzeExpression takes the first definition that matches, and
			/// GeneralValueNode starts on the first applicable one, so Null comes first for
			/// nullable types and Value otherwise. Value's operand type is a plain type, so it
			/// matches only a constant. Day counts run from 1 to 365000, which is 1000 years of 365
			/// days.
			/// </summary>
			protected static OperationDefinition[] OperationDefinitions = {
				new OperationDefinition(KB.K("Null"), (t) => t.AllowNull ? new TypeInfo[0] : null, new Key[]{KB.K("no expression")}, (t) => null, omitFirstLabel: true),
				new OperationDefinition(KB.K("Value (name)"), (t) => new TypeInfo[] { t.ResultType }, new Key[]{null, null}, Placeholder(0), omitFirstLabel: true),
				new OperationDefinition(KB.K("Now (name)"), (t) => (t.ResultType is DateTimeTypeInfo) ? new TypeInfo[0]: null, new Key[]{KB.K("now")}, (t) => SqlExpression.Now(t.ResultType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse)), omitFirstLabel: true),
				new OperationDefinition(KB.K("Days before (name)"), (t) => (t.ResultType is DateTimeTypeInfo) ? new TypeInfo[] {
																																		new IntegralTypeInfo(false, 1, 365000L),
																																		new SqlExpressionTypeInfo(false, t.ResultType),
																																	}: null, new Key[]{null, KB.K("days before"), null}
																																			, Placeholder(1).Minus(Placeholder(0).Times(SqlExpression.Constant(TimeSpan.FromDays(1))))
																			),
				new OperationDefinition(KB.K("Days after (name)"), (t) => (t.ResultType is DateTimeTypeInfo) ? new TypeInfo[] {
																																		new IntegralTypeInfo(false, 1, 365000L),
																																		new SqlExpressionTypeInfo(false, t.ResultType),
																																	}: null, new Key[]{null, KB.K("days after"), null}
																																			, Placeholder(1).Plus(Placeholder(0).Times(SqlExpression.Constant(TimeSpan.FromDays(1))))
																			),
				new OperationDefinition(KB.K("Months before (name)"), (t) => (t.ResultType is DateTimeTypeInfo) ? new TypeInfo[] {
																																		new IntegralTypeInfo(false, 1, 12166L),
																																		new SqlExpressionTypeInfo(false, t.ResultType),
																																	}: null, new Key[]{null, KB.K("months before"), null}
																																			, Placeholder(1).Minus(Placeholder(0).Times(SqlExpression.Constant(new Libraries.ValueTypes.MonthSpan(1))))
																				),
				new OperationDefinition(KB.K("Months after (name)"), (t) => (t.ResultType is DateTimeTypeInfo) ? new TypeInfo[] {
																																		new IntegralTypeInfo(false, 1, 12166L),
																																		new SqlExpressionTypeInfo(false, t.ResultType),
																																	}: null, new Key[]{null, KB.K("months after"), null}
																																			, Placeholder(1).Plus(Placeholder(0).Times(SqlExpression.Constant(new Libraries.ValueTypes.MonthSpan(1))))
																				),
				new OperationDefinition(KB.K("Start of week"), t=>(t.ResultType is DateTimeTypeInfo) ? new TypeInfo[]{
																																new SqlExpressionTypeInfo(false, DateTimeTypeInfo.NonNullableOneDayEpsilon),
																																}:null,new Key[]{KB.K("the first day (Monday) of the week of"), null}
																																		, Placeholder(0).Cast(new DateTimeTypeInfo(TimeSpan.FromDays(7), null, null, true))),
				new OperationDefinition(KB.K("First of month"), t=>(t.ResultType is DateTimeTypeInfo) ? new TypeInfo[]{
																																new SqlExpressionTypeInfo(false, DateTimeTypeInfo.NonNullableOneDayEpsilon),
																																}:null,new Key[]{KB.K("the first day of the month of"), null}
																																		, Placeholder(0).Cast(new DateTimeTypeInfo(new Libraries.ValueTypes.MonthSpan(1), null, null, true))),
				new OperationDefinition(KB.K("First of year"), t=>(t.ResultType is DateTimeTypeInfo) ? new TypeInfo[]{
																																new SqlExpressionTypeInfo(false, DateTimeTypeInfo.NonNullableOneDayEpsilon),
																											}:null,new Key[]{KB.K("the first day of the year of"), null}
																											, Placeholder(0).Cast(new DateTimeTypeInfo(new Libraries.ValueTypes.MonthSpan(12), null, null, true))),
			};
			#endregion
			#region General Analysis
			/// <summary>
			/// Checks membership first, then tries each definition in array order, and the first
			/// whose template and operands match wins. Its operand types, template and definition
			/// are appended after the operand entries that AnalyzeExpressionOperation already
			/// added. Pass a null results list to test without recording.
			/// </summary>
			public static bool AnalyzeExpression(SqlExpression e, SqlExpressionTypeInfo et, List<object> results = null) {
				if (et.CheckMembership(e) != null)
					return false;
				foreach (var od in OperationDefinitions) {
					var operandTypes = od.OperandTypesForResultType(et);
					var expressionTemplate = od.ExpressionTemplateProvider(et);
					if (operandTypes != null && AnalyzeExpressionOperation(e, od, operandTypes, expressionTemplate, results)) {
						if (results != null) {
							results.Add(operandTypes);
							results.Add(expressionTemplate);
							results.Add(od);
						}
						return true;
					}
				}
				return false;
			}
			/// <summary>
			/// Every node where the template and e differ must be a placeholder whose index is
			/// below the operand count, and the matching subexpression of e becomes that operand.
			/// For Days before and e = Now - 3 * 1 day, placeholder 0 maps to the constant 3 and
			/// placeholder 1 to Now.
			/// </summary>
			private static bool AnalyzeExpressionOperation(SqlExpression e, OperationDefinition od, TypeInfo[] operandTypes, SqlExpression template, List<object> results = null) {
				var x = SqlExpression.CompareExpressions(template, e);
				foreach (var p in x)
					if (p.Key.Op != SqlExpression.OpName.Constant || !(p.Key.ResultType is ObjectTypeInfo) || !(p.Key.ConstantVal is int) || (int)p.Key.ConstantVal >= Placeholders.Count || (int)p.Key.ConstantVal >= operandTypes.Length || (p.Key != Placeholders[(int)p.Key.ConstantVal]))
						return false;
				var m = new SqlExpression[operandTypes.Length];
				foreach (var p in x)
					m[(int)p.Key.ConstantVal] = p.Value;
				// Remembers the list length so that a failed operand can undo every entry added
				// for this operation.
				int saveResultCount = results == null ? 0 : results.Count;
				// Operands are analyzed from last to first, so reading the list backwards yields
				// operand 0 first.
				for (int i = operandTypes.Length; --i >= 0; )
				{
					// An expression-typed operand must itself match some operation; a plain-typed
					// operand must be a constant whose value passes the type's membership check,
					// such as 3 within 1 to 365000.
					var et = operandTypes[i] as SqlExpressionTypeInfo;
					if (et != null) {
						if (!AnalyzeExpression(m[i], et, results)) {
							// intentionally fall down and return false;
						}
						else
							continue;
					}
					else
						if (m[i].Op == SqlExpression.OpName.Constant && operandTypes[i].CheckMembership(m[i].ConstantVal) == null) {
							if (results != null) {
								results.Add(m[i]);
							}
							continue;
					}
					if (results != null)
						results.RemoveRange(saveResultCount, results.Count - saveResultCount);
					return false;
				}
				return true;
			}
			#endregion
			#region General Analysis Presentation
			/// <summary>
			/// Rebuilds the expression by reading the list backwards from rootIndex and consuming
			/// the entries of one subtree. An operation entry is followed, reading downwards, by
			/// its template and operand types; each operand subtree is then converted and
			/// substituted for its placeholder. Returns null when the list is exhausted, as it is
			/// for an empty analysis.
			/// </summary>
			private static SqlExpression ConvertAnalysisToExpression(List<object> analysis, ref int rootIndex) {
				if (rootIndex < 0)
					return null;
				var op = analysis[rootIndex--] as OperationDefinition;
				if (op != null) {
					var t = (SqlExpression)analysis[rootIndex--];
					var o = (TypeInfo[])analysis[rootIndex--];
					var d = new Dictionary<SqlExpression, SqlExpression>();
					for (int i = 0; i < o.Length; ++i) {
						d.Add(Placeholder(i), ConvertAnalysisToExpression(analysis, ref rootIndex));
					}
					return t.SubstituteNodes(d);
				}
				else {
					// A non-operation entry is a constant leaf; rootIndex has already moved past
					// it, hence the + 1.
					return (SqlExpression)analysis[rootIndex + 1];
				}
			}
			/// <summary>
			/// Returns null when e matches no operation for et.
			/// </summary>
			public static string FormatExpression(SqlExpression e, SqlExpressionTypeInfo et) {
				var analysis = new List<object>();
				if (!AnalyzeExpression(e, et, analysis))
					return null;
				var index = analysis.Count - 1;
				var result = new StringBuilder();
				FormatAnalysis(result, analysis, ref index);
				return result.ToString();
			}
			/// <summary>
			/// Writes labels and operands in order, separated by single spaces. Days before with
			/// the operands 3 and a Now expression reads as the count, "days before" and "now",
			/// giving "3 days before now" with untranslated labels.
			/// </summary>
			private static void FormatAnalysis(StringBuilder result, List<object> analysis, ref int rootIndex) {
				var op = analysis[rootIndex--] as OperationDefinition;
				if (op != null) {
					// Skips the template entry, which formatting does not need.
					--rootIndex;
					var operandCount = ((TypeInfo[])analysis[rootIndex--]).Length;
					for (int i = 0; i < operandCount; ++i) {
						if (op.OperandSeparatorText[i] != null) {
							if (i > 0)
								result.Append(" ");
							Key k = op.OperandSeparatorText[i];
							result.Append(k.Translate());
							result.Append(" ");
						}
						FormatAnalysis(result, analysis, ref rootIndex);
					}
					if (op.OperandSeparatorText[operandCount] != null) {
						if (operandCount > 0)
							result.Append(" ");
						result.Append(op.OperandSeparatorText[operandCount].Translate());
					}
				}
				else {
					// A constant leaf is formatted with its type's formatter for the current
					// culture, or with the value's own ToString when no formatter is returned.
					var t = (SqlExpression)analysis[rootIndex + 1];
					var f = t.ResultType.GetTypeFormatter(System.Globalization.CultureInfo.CurrentCulture);
					if (f != null) {
						result.Append(f.Format(t.ConstantVal));
					}
					else
						result.Append(t.ConstantVal);
				}

			}
			/// <summary>
			/// Base of the editing tree. GetStatusOrAnalysis returns the first operand error or,
			/// given a non-null list, appends this subtree's analysis; SetAnalysis consumes this
			/// subtree's entries from rootIndex downwards.
			/// </summary>
			private abstract class ValueNode {
				protected readonly ExpressionControl Owner;
				protected readonly TypeInfo ResultType;
				public abstract XAF.UI.IContainable GetUI();
				public abstract System.Exception GetStatusOrAnalysis(List<object> result);
				public abstract void SetAnalysis(IList<object> analysis, ref int rootIndex);
				protected ValueNode(ExpressionControl owner, TypeInfo resultType) {
					this.Owner = owner;
					this.ResultType = resultType;
				}
			}
			/// <summary>
			/// Leaf for a plain operand type; its analysis is a single Constant expression wrapping
			/// the input control's value.
			/// </summary>
			private class ConstantValueNode : ValueNode {
				private readonly XAF.UI.IInputControl UI;
				public ConstantValueNode(ExpressionControl owner, TypeInfo resultType) : base(owner, resultType) {
					var tag = ((Dalsavik.Libraries.Translation.Key)null);
					this.UI = XAFControls.CreateXAFControl(Owner.UIFactory, null, ResultType, null, Owner.ChangeEnabler, ref tag, null, null);
					// Forwards edits so that the owner raises its own notification, subject to
					// SuppressNotification.
					this.UI.Notify += new Dalsavik.Libraries.XAF.UI.ControlNotification(this.Owner.DoNotify);
				}
				public override System.Exception GetStatusOrAnalysis(List<object> result) {
					if (UI.ValueStatus != null)
						return UI.ValueStatus;
					if (result != null) {
						result.Add(SqlExpression.Constant(UI.Value));
					}
					return null;
				}
				public override void SetAnalysis(IList<object> analysis, ref int rootIndex) {
					UI.Value = ((SqlExpression)analysis[rootIndex]).ConstantVal;
					rootIndex--;
				}
				public override XAF.UI.IContainable GetUI() {
					return UI;
				}
			}
			/// <summary>
			/// Offers the operations that apply to an expression type. Operand nodes and their
			/// control panels are created per operation on first selection and kept, so switching
			/// back to an operation restores the operands entered earlier.
			/// </summary>
			private class GeneralValueNode : ValueNode {
				private readonly OperationDefinition[] Operations;
				private readonly TypeInfo[][] OperandTypes;
				private readonly SqlExpression[] TemplateExpressions;
				private readonly ValueNode[][] OperandNodes;
				private readonly int MaxOperandUICount;

				private XAF.UI.IContainable RootControl;
				private XAF.UI.IListComboDataControl OperationIndexPicker;
				private int CurrentOperationIndex = -1;
				private XAF.UI.UISwapPanel OperandSwapPanel;
				/// <summary>
				/// Maps an operation index to that operation's child index in OperandSwapPanel; the
				/// two differ because panels are registered in creation order.
				/// </summary>
				private int[] OperandSwapPanelIndices;
				private readonly XAF.UI.IContainable[] OperandControlPanels;
				/// <summary>
				/// Set while the picker is changed from code, so OperationIndexPickerChanged
				/// ignores the resulting notification.
				/// </summary>
				bool InSetValue;
				public GeneralValueNode(ExpressionControl owner, SqlExpressionTypeInfo expressionType)
					: base(owner, expressionType.ResultType) {
					var realOperations = new List<OperationDefinition>();
					var realOperandTypes = new List<TypeInfo[]>();
					var realExpressions = new List<SqlExpression>();
					MaxOperandUICount = 0;
					foreach (var od in OperationDefinitions) {
						var operandTypes = od.OperandTypesForResultType(expressionType);
						if (operandTypes != null) {
							realOperations.Add(od);
							realOperandTypes.Add(operandTypes);
							realExpressions.Add(od.ExpressionTemplateProvider(expressionType));

							// Number of operands to operation plus number of non-null labels that will appear as separate UI elements in the combined operation
							var c = operandTypes.Length + od.OperandSeparatorText.Count(ost => ost != null);
							// Days before, for example, has two operands and one non-null label,
							// giving 3.
							if (c > MaxOperandUICount)
								MaxOperandUICount = c;
						}
					}
					this.Operations = realOperations.ToArray();
					this.OperandTypes = realOperandTypes.ToArray();
					this.TemplateExpressions = realExpressions.ToArray();
					this.OperandNodes = new ValueNode[Operations.Length][];
					this.OperandControlPanels = new XAF.UI.IContainable[Operations.Length];
					// Starts on the first applicable operation; when none applies,
					// CurrentOperationIndex stays -1 and GetStatusOrAnalysis reports that the
					// value is not allowed.
					if (Operations.Length > 0)
						SelectOperation(0);
				}
				/// <summary>
				/// Index -1 clears the picker and the swap panel; the swap panel is touched only
				/// once GetUI has created it.
				/// </summary>
				private void SelectOperation(int operationIndex) {
					this.CurrentOperationIndex = operationIndex;
					if (operationIndex >= 0) {
						CreateOperandNodes(operationIndex);
						if (OperandControlPanels[operationIndex] == null)
							CreateOperandControls(operationIndex);
						SetOperationIndexPickerValueNoNotify();
						if (OperandSwapPanel != null)
							OperandSwapPanel.SelectedIndex = OperandSwapPanelIndices[operationIndex];
					}
					else {
						SetOperationIndexPickerValueNoNotify();
						if (OperandSwapPanel != null)
							OperandSwapPanel.SelectedIndex = -1;
					}
				}

				/// <summary>
				/// Built once. A picker appears only when more than one operation applies, and a
				/// swap panel only when some operation has operands or labels. Panels created
				/// earlier, such as the one from the constructor's SelectOperation(0), are
				/// registered here; later ones register themselves in CreateOperandControls.
				/// </summary>
				public override XAF.UI.IContainable GetUI() {
					if (RootControl == null) {
						if (Operations.Length > 1) {
							OperationIndexPicker = Owner.UIFactory.CreateList(IntegralTypeInfo.NonNullUniverse, null, XAF.UI.UIListStyles.Line
																								| XAF.UI.UIListStyles.DisplaySingleSelect, Owner.ChangeEnabler);
							var nameCol = OperationIndexPicker.AddColumn((new StringTypeInfo(0, Operations.Max(op => op.Name.Translate().Length), 0, false, false, false)).GetTypeFormatter(Application.InstanceFormatCultureInfo), null, false);
							for (int i = 0; i < Operations.Length; ++i) {
								OperationIndexPicker.Append(i);
								nameCol.SetValue(Operations[i].Name.Translate());
							}
							this.OperationIndexPicker.Notify += new Dalsavik.Libraries.XAF.UI.ControlNotification(OperationIndexPickerChanged);
						}

						if (MaxOperandUICount > 0) {
							OperandSwapPanel = this.Owner.UIFactory.CreateSwapPanel();
							if (OperationIndexPicker != null) {
								var p = PanelHelper.NewCenterRowPanel(Owner.UIFactory, null);
								p.Add(OperationIndexPicker);
								p.Add(OperandSwapPanel);
								RootControl = p;
							}
							else
								RootControl = OperandSwapPanel;
							OperandSwapPanelIndices = new int[Operations.Length];
							for (int i = Operations.Length; --i >= 0; )
								if (OperandControlPanels[i] != null) {
									OperandSwapPanelIndices[i] = OperandSwapPanel.ChildCount;
									OperandSwapPanel.RegisterChild(OperandControlPanels[i]);
								}

						}
						else if (OperationIndexPicker != null)
							RootControl = OperationIndexPicker;
						else
							RootControl = PanelHelper.NewCenterRowPanel(Owner.UIFactory, null);
						// Re-applies the current selection so the new picker and swap panel show
						// it.
						SelectOperation(CurrentOperationIndex);
					}
					return RootControl;
				}
				private void OperationIndexPickerChanged() {
					if (!InSetValue) {
						// An invalid picker value selects no operation.
						SelectOperation(this.OperationIndexPicker.ValueStatus == null ? (int)this.OperationIndexPicker.Value : -1);
						Owner.DoNotify();
					}
				}
				private void SetOperationIndexPickerValueNoNotify() {
					if (OperationIndexPicker != null) {
						var oldInSetValue = this.InSetValue;
						try {
							this.InSetValue = true;
							if (CurrentOperationIndex < 0)
								OperationIndexPicker.Value = null;
							else
								OperationIndexPicker.Value = CurrentOperationIndex;
						}
						finally { this.InSetValue = oldInSetValue; }
					}
				}
				/// <summary>
				/// Expression-typed operands get a nested GeneralValueNode and other operands a
				/// ConstantValueNode; the array is built only once per operation.
				/// </summary>
				private void CreateOperandNodes(int operationIndex) {
					if (OperandNodes[operationIndex] == null)
						OperandNodes[operationIndex] = OperandTypes[operationIndex].Select(ot => {
							var set = ot as SqlExpressionTypeInfo;
							return set == null ? (ValueNode)new ConstantValueNode(Owner, ot) : new GeneralValueNode(Owner, set);
						}).ToArray();
				}
				private void CreateOperandControls(int operationIndex) {
					var ctl = new List<XAF.UI.IContainable>();
					var labels = Operations[operationIndex].OperandSeparatorText;
					var operandNodes = this.OperandNodes[operationIndex];
					// The first label is dropped for OmitFirstLabel operations unless this is the
					// only operation, in which case no picker is shown; so "no expression" appears
					// only when Null is the sole choice.
					if (labels[0] != null) {
						if (Operations.Length == 1 || !Operations[operationIndex].OmitFirstLabel)
							ctl.Add(Owner.UIFactory.CreateLabel(labels[0]));
					}
					for (int i = 0; i < operandNodes.Length; ++i) {
						ctl.Add(operandNodes[i].GetUI());
						if (labels[i + 1] != null)
							ctl.Add(Owner.UIFactory.CreateLabel(labels[i + 1]));
					}
					// A lone control is used as it is rather than wrapped in a row panel.
					if (ctl.Count == 1)
						OperandControlPanels[operationIndex] = ctl[0];
					else {
						var p = PanelHelper.NewCenterRowPanel(Owner.UIFactory, null);
						foreach (var i in ctl)
							p.Add(i);
						OperandControlPanels[operationIndex] = p;
					}
					if (OperandSwapPanel != null) {
						OperandSwapPanelIndices[operationIndex] = OperandSwapPanel.ChildCount;
						OperandSwapPanel.RegisterChild(OperandControlPanels[operationIndex]);
					}
				}

				/// <summary>
				/// Walks the operands from last to first, matching the order AnalyzeExpression
				/// writes them, and stops at the first error.
				/// </summary>
				public override System.Exception GetStatusOrAnalysis(List<object> result) {
					if (CurrentOperationIndex < 0)
						return new GeneralException(KB.K("Value is not allowed"));
					for (int i = OperandNodes[CurrentOperationIndex].Length; --i >= 0; ) {
						var x = OperandNodes[CurrentOperationIndex][i].GetStatusOrAnalysis(result);
						if (x != null) {
							return x;
						}
					}
					if (result != null) {
						result.Add(OperandTypes[CurrentOperationIndex]);
						result.Add(TemplateExpressions[CurrentOperationIndex]);
						result.Add(Operations[CurrentOperationIndex]);
					}
					return null;
				}
				/// <summary>
				/// Matches the definition at rootIndex against this node's operations by reference,
				/// skips its three entries, then gives each operand node its subtree in operand
				/// order. An empty list, or a definition this node does not offer, selects no
				/// operation.
				/// </summary>
				public override void SetAnalysis(IList<object> analysis, ref int rootIndex) {
					if (rootIndex >= 0) {
						for (int i = Operations.Length; --i >= 0; ) {
							if (Operations[i] == analysis[rootIndex]) {
								rootIndex -= 3;
								SelectOperation(i);
								for (int j = 0; j < OperandTypes[i].Length; ++j)
									OperandNodes[i][j].SetAnalysis(analysis, ref rootIndex);
								return;
							}
						}
					}
					SelectOperation(-1);
				}
			}
			#endregion
		}
	}
}
