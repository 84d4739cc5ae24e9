/*
 * Builds a search condition from rows of "field, relation, values" and turns those rows into one
 * SqlExpression and back again. Each UIHandler describes one kind of relation: when it applies to
 * a SearchValue, how its parameters are typed, edited and validated, and how its expression is
 * built from a template with placeholders and recognised again. Each SearchTerm row offers the
 * handlers that fit the chosen field and the control's Context. It edits the parameters through
 * MultiInputControl instances and reports its validity upward. The outer control joins the valid
 * rows into a right-nested And chain ending in true, and it reads such a chain back by giving each
 * part to a row's SetExpr. A blank last row is always present; choosing a field on it appends
 * another row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Extensions;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using static Dalsavik.Libraries.XAF.UI.PanelHelper;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	/// <summary>
	/// Presents a user interface for creating a search expression
	/// </summary>
	/// <remarks>The values on the related data model for each type must be SearchValue objects, distinguishable from each other
	/// using object equality.</remarks>
	public partial class SearchExpressionControl : PanelProxy, IDataControl, UISavedSetting {
		/// <summary>
		/// A Flags enumeration indicating which expression forms can be handled by this control depending upon the side of the connection the user is editing. The control will
		/// present any condition type supported for both sides of the connection or for the particular side the user is editing (if a control has different requirements from a
		/// server-side evaluation than from a client-side evaluation)
		/// </summary>
		[Flags]
		public enum Context {
			/// <summary>
			/// A handler is offered only when its ValidContexts contains every bit of the control's
			/// ExpressionContext. A control built for Server | Client therefore sees only handlers
			/// valid in both contexts, while the default Client context also admits handlers marked
			/// Server | Client.
			/// </summary>
			Server = 0x1,
			Client = 0x2,
		}
		/// <summary>
		/// The callback type for preparing the control for an expression of a particular form. Need not be used by most implementors but can be useful to provide a user interface for creating
		/// an expression in a form not describable using the other callbacks.
		/// </summary>
		public class UIHandler {
			/// <summary>
			/// An aggregate of the variabilities associated with inputting a single parameter controlled by an instance of UIHandler taken together
			/// </summary>
			public struct ParameterInfoNode {
				/// <summary>
				/// Each parameter is described by these callbacks. Type and Fmt are worked out from
				/// the chosen SearchValue, and the ones from builder to extractor let a parameter
				/// value travel into an expression and back out of it.
				/// </summary>
				public delegate TypeInfo ParameterTypeFromSource(SearchValue searchValue);
				public delegate Fmt ParameterFmtFromSource(SearchValue searchValue);
				public delegate void ValueSuggestor(int index, object suggestedValue);
				public delegate System.Exception ParameterValidator(ValueSuggestor vs, object parameterValue);
				public delegate SqlExpression ParameterExprBuilder(object parameterValue);
				public delegate bool ParameterExprRecognizer(SqlExpression expr);
				public delegate object ParameterValueExtractor(SqlExpression expressionParameterValue);
				public delegate object ParameterFormatter(object p, SearchValue searchValue);
				public delegate bool PoolingTokenTester(object poolingToken);
				/// <summary>
				/// The pooling token returned here is stored with the control, so MultiInputControl
				/// can reuse it later for another handler whose TestPoolingToken accepts the same
				/// token.
				/// </summary>
				public delegate IInputControl ControlMaker(TypeInfo tinfo, Fmt fmt, UIFactory uiFactory, XAFClient DB, out object poolingToken);
				public readonly ParameterTypeFromSource ParameterTypeInfo;
				public readonly ParameterFmtFromSource ParameterFmt;
				public readonly ParameterExprBuilder ExprBuilder;
				public readonly ParameterExprRecognizer ExprRecognizer;
				public readonly ParameterValueExtractor ParameterExtractor;
				public readonly ParameterValidator Validator;
				public readonly ParameterFormatter Formatter;
				public readonly ControlMaker MakeControl;
				public readonly PoolingTokenTester TestPoolingToken;
				/// <summary>
				/// Every callback left null gets a default. The validator accepts anything, and the
				/// value goes into the expression as a plain constant and is read back from any
				/// constant. It is formatted through the Fmt's enum text or the type's formatter,
				/// and edited in a standard XAF control pooled under StandardPoolingToken.
				/// </summary>
				public ParameterInfoNode(ParameterTypeFromSource parameterTypeInfoCalculator, ParameterFmtFromSource parameterFmtCalculator, ParameterValidator validator = null, ParameterExprBuilder exprBuilder = null, ParameterExprRecognizer exprRecognizer = null, ParameterValueExtractor parameterExtractor = null, ParameterFormatter formatter = null, PoolingTokenTester poolingTester = null, ControlMaker controlMaker = null) {
					this.ParameterTypeInfo = parameterTypeInfoCalculator;
					this.ParameterFmt = parameterFmtCalculator;
					this.Validator = validator ?? delegate {
						return null;
					};
					// The default builder, recogniser and extractor form a round trip. The value
					// becomes SqlExpression.Constant(value), only a Constant node is accepted on
					// the way back, and its ConstantVal is returned.
					this.ExprBuilder = exprBuilder ?? delegate (object parameterValue) {
						return SqlExpression.Constant(parameterValue);
					};
					this.ExprRecognizer = exprRecognizer ?? delegate (SqlExpression expr) {
						return expr.Op == SqlExpression.OpName.Constant;
					};
					this.ParameterExtractor = parameterExtractor ?? delegate (SqlExpression expressionParameterValue) {
						return expressionParameterValue.ConstantVal;
					};
					// The type and Fmt are worked out again from the SearchValue at each call, so
					// one node can format values of differing field types.
					this.Formatter = formatter ?? delegate (object p, SearchValue searchValue) {
						return GetFormattedParameter(p, parameterTypeInfoCalculator(searchValue), Fmt.GetEnumText(parameterFmtCalculator(searchValue)));
					};
					// By default a pooled control is reused only when it was made by a default
					// MakeControl, which is what hands out StandardPoolingToken.
					this.TestPoolingToken = poolingTester ?? delegate (object poolingToken) {
						return poolingToken == StandardPoolingToken;
					};
					// A parameter of SqlExpressionTypeInfo type gets an ExpressionControl. Any
					// other type gets an XAF control built from the type and a copy of the Fmt
					// with checks turned on.
					this.MakeControl = controlMaker ?? delegate (TypeInfo tinfo, Fmt fmt, UIFactory uiFactory, XAFClient DB, out object poolingToken) {
						poolingToken = StandardPoolingToken;
						Key errorKey = null;
						SqlExpressionTypeInfo exprtinfo = tinfo as SqlExpressionTypeInfo;
						if (exprtinfo != null)
							return new ExpressionControl(uiFactory, null, null, exprtinfo);
						// When fmt is null the null-conditional passes null on instead of a cloned
						// Fmt.
						return XAFControls.CreateXAFControl(uiFactory, DB, tinfo, null, null, ref errorKey, fmt?.CloneWithChanges(Fmt.SetUseChecks(true)), null);
					};
				}
				/// <summary>
				/// Convenience form for a parameter with one fixed type. Its Fmt is built from that
				/// type with no extra settings, whatever the SearchValue.
				/// </summary>
				public ParameterInfoNode(TypeInfo typeInfo, ParameterValidator validator = null, ParameterExprBuilder exprBuilder = null, ParameterExprRecognizer exprRecognizer = null, ParameterValueExtractor parameterExtractor = null, ParameterFormatter formatter = null, PoolingTokenTester poolingTester = null, ControlMaker controlMaker = null)
					: this(
						searchValue => typeInfo,
						searchValue => new Fmt(typeInfo, null),
						validator, exprBuilder, exprRecognizer, parameterExtractor, formatter, poolingTester, controlMaker) {
				}
				/// <summary>
				/// Formats one parameter for a description, recursing into set elements. For a set
				/// {1, 2} whose enum labels are "Low" and "High", the result is "Low, High" in the
				/// set's enumeration order. A null parameter, or an empty set (the Aggregate seed
				/// is null), yields null.
				/// </summary>
				static object GetFormattedParameter(object p, TypeInfo tinfo, EnumValueTextRepresentations enumValues) {
					if (p == null)
						return null;
					SetTypeInfo stinfo = tinfo as SetTypeInfo;
					if (stinfo != null) {
						// Aggregate starts from null so that the first element is written alone
						// and each later one is added after ", ".
						return ((Set<object>)p).Select(ip => GetFormattedParameter(ip, stinfo.ElementType, enumValues)).Aggregate((string)null, (prev, curr) => prev == null ? Strings.IFormat("{0}", curr) : Strings.IFormat("{0}, {1}", prev, curr));
					}
					if (enumValues != null) {
						// The enum values are searched from the end, comparing with the type's
						// GenericEquals, and the label of the first match found is translated.
						for (int i = enumValues.Values.Length; --i >= 0; ) {
							if (tinfo.GenericEquals(p, enumValues.Values[i]))
								return enumValues.Labels[i].Translate();
						}
					}
					// A value with no enum label is handed to the type's formatter when the type
					// has one; otherwise the raw object is returned.
					TypeFormatter tf = tinfo as TypeFormatter;
					if (tf != null)
						return tf.Format(p);
					return p;
				}
				/// <summary>
				/// A single shared object, compared by reference in the default TestPoolingToken.
				/// </summary>
				static readonly object StandardPoolingToken = KB.I("Standard Pooling Token");
			}
			/// <summary>
			/// Decides whether a handler is offered for a field at all. It is used both to fill the
			/// relation list and to accept a SearchValue found by SetExpr.
			/// </summary>
			public delegate bool AppropriateSearchValueChecker(SearchValue searchValue);
			/// <summary>
			/// Checks all parameters together, for example that a lower limit does not exceed an
			/// upper one. A null result means valid.
			/// </summary>
			public delegate Exception OverallValidator(TypeInfo sourceType, object[] parameterValues);
			/// <summary>
			/// Same as the next constructor, with the handler valid in both Server and Client
			/// contexts.
			/// </summary>
			public UIHandler(AppropriateSearchValueChecker searchValueChecker, Key testName, Key descriptionFormat, OverallValidator validator, SqlExpression exprTemplate, params ParameterInfoNode[] parameterInfo)
				: this(searchValueChecker, testName, descriptionFormat, validator, exprTemplate, Context.Server | Context.Client, parameterInfo) {
			}
			/// <summary>
			/// Template form. ExprTemplate is an expression built from SourcePlaceholder and
			/// ValuePlaceholders. Building, reading back and describing all go through the Default*
			/// methods below, which substitute and match against that template.
			/// </summary>
			public UIHandler(AppropriateSearchValueChecker searchValueChecker, Key testName, Key descriptionFormat, OverallValidator validator, SqlExpression exprTemplate, Context validContexts, params ParameterInfoNode[] parameterInfo) {
				this.ParameterInfo = parameterInfo;
				// NumParameters comes from the parameter nodes. No more than two may be given,
				// because DefaultBuildExpression and SearchTerm index ValuePlaceholders, which has
				// two entries.
				this.NumParameters = parameterInfo.Length;
				this.TestName = testName;
				this.DescriptionFormat = descriptionFormat;
				this.ExprTemplate = exprTemplate;
				this.SearchValueChecker = searchValueChecker;
				this.ValidContexts = validContexts;
				// With no overall validator every parameter combination is accepted.
				this.ValidateOverall = validator ?? ((TypeInfo sourceType, object[] parameterValues) => {
					return null;
				});
				this.BuildExpression = DefaultBuildExpression;
				this.ExtractFromExpression = DefaultExtractFromExpression;
				this.SearchPredicateDescription = DefaultSearchPredicateDescription;
			}
			public delegate SqlExpression ExpressionBuilder(SearchValue source, object[] parameters);
			/// <summary>
			/// Contract: return true and fill source with the expression standing for the field,
			/// and defaultParameters with one value per parameter, when exprTerm has this handler's
			/// shape. Return false otherwise.
			/// </summary>
			public delegate bool ExpressionExtractor(SqlExpression exprTerm, ref SqlExpression source, ref object[] defaultParameters);
			public delegate string SearchPredicateFormatter(object[] parameters, SearchValue searchValue);
			/// <summary>
			/// Delegate form, for relations that a single template cannot describe. ExprTemplate
			/// stays null here, so the Default* methods must not be used with this form.
			/// </summary>
			public UIHandler(
				AppropriateSearchValueChecker searchValueChecker,
				Key testName,
				Key descriptionFormat,
				OverallValidator validator,
				ExpressionBuilder expressionBuilder,
				ExpressionExtractor expressionExtractor,
				SearchPredicateFormatter serachPredicateFormatter,
				params ParameterInfoNode[] parameterInfo)
				: this(
					searchValueChecker,
					testName,
					descriptionFormat,
					validator,
					expressionBuilder,
					expressionExtractor,
					serachPredicateFormatter,
					Context.Server | Context.Client,
					parameterInfo) {
			}
			public UIHandler(
				AppropriateSearchValueChecker searchValueChecker,
				Key testName,
				Key descriptionFormat,
				OverallValidator validator,
				ExpressionBuilder expressionBuilder,
				ExpressionExtractor expressionExtractor,
				SearchPredicateFormatter serachPredicateFormatter,
				Context validContexts,
				params ParameterInfoNode[] parameterInfo) {
				this.ParameterInfo = parameterInfo;
				this.NumParameters = parameterInfo.Length;
				this.TestName = testName;
				this.DescriptionFormat = descriptionFormat;
				this.SearchValueChecker = searchValueChecker;
				this.ValidContexts = validContexts;
				this.ValidateOverall = validator ?? ((TypeInfo sourceType, object[] parameterValues) => {
					return null;
				});
				this.BuildExpression = expressionBuilder;
				this.ExtractFromExpression = expressionExtractor;
				this.SearchPredicateDescription = serachPredicateFormatter;
			}
			/// <summary>
			/// Marker nodes that a template uses in place of the field and its parameter values.
			/// They are matched by reference in dictionaries and comparisons, so handlers must use
			/// these very instances.
			/// </summary>
			public static readonly SqlExpression SourcePlaceholder = SqlExpression.Object(ObjectTypeInfo.Universe, "SourcePlaceholder");
			public static readonly SqlExpression[] ValuePlaceholders = {
				SqlExpression.Object(ObjectTypeInfo.Universe, "ValuePlaceholder1"),
				SqlExpression.Object(ObjectTypeInfo.Universe, "ValuePlaceholder2")
			};
			public readonly ParameterInfoNode[] ParameterInfo;
			/// <summary>
			/// Copied from the parameter array length and used as the loop bound everywhere, so the
			/// two must stay in step.
			/// </summary>
			public readonly int NumParameters;
			public readonly AppropriateSearchValueChecker SearchValueChecker;
			public readonly Key TestName;
			readonly Key DescriptionFormat;
			public readonly Context ValidContexts;
			readonly SqlExpression ExprTemplate;
			public readonly OverallValidator ValidateOverall;
			public readonly ExpressionBuilder BuildExpression;
			public readonly ExpressionExtractor ExtractFromExpression;
			public readonly SearchPredicateFormatter SearchPredicateDescription;
			/// <summary>
			/// Fills the template. The field becomes a CustomLeafNode holding the SearchValue, and
			/// each value placeholder becomes that parameter's ExprBuilder result. For a range,
			/// "source &gt;= V1 and source &lt; V2" becomes "field &gt;= constant(from) and field
			/// &lt; constant(to + one day)" once the second node's builder is applied.
			/// </summary>
			private SqlExpression DefaultBuildExpression(SearchValue source, object[] parameters) {
				Dictionary<SqlExpression, SqlExpression> dict = new Dictionary<SqlExpression, SqlExpression>() { { SourcePlaceholder, SqlExpression.CustomLeafNode(source) } };
				// Only the first NumParameters placeholders are added, so unused placeholders in a
				// template would stay unreplaced.
				for (int i = NumParameters; --i >= 0; ) {
					dict.Add(ValuePlaceholders[i], ParameterInfo[i].ExprBuilder(parameters[i]));
				}
				return ExprTemplate.SubstituteNodes(dict);
			}
			/// <summary>
			/// Reverses DefaultBuildExpression. The template is compared with the term, and each
			/// pair yielded is taken as a template node (Key) and the part of the term found at
			/// that place (Value). Any failure returns false, leaving defaultParameters untouched.
			/// </summary>
			bool DefaultExtractFromExpression(SqlExpression exprTerm, ref SqlExpression source, ref object[] defaultParameters) {
				// source is cleared first, so that the first SourcePlaceholder pair sets it and
				// any later pair must agree with it.
				source = null;
				SqlExpression[] tempDefault = new SqlExpression[NumParameters];
				// found and foundCount track which value placeholders have been seen, so that the
				// final check can demand that every parameter appeared.
				var cmpres = SqlExpression.CompareExpressions(ExprTemplate, exprTerm);
				BitArray found = new BitArray(NumParameters);
				int foundCount = 0;
				for (int i = cmpres.Count; --i >= 0; ) {
					var curr = cmpres[i];
					// The field may appear more than once in a template, as in a range. All its
					// occurrences must be the same expression, compared with !=.
					if (curr.Key == SourcePlaceholder) {
						if (source == null)
							source = cmpres[i].Value;
						else if (source != cmpres[i].Value)
							return false;
					} else {
						// The matching placeholder is searched for among the first NumParameters
						// only. Its part of the term must pass that parameter's ExprRecognizer,
						// and a second occurrence that meets a different expression makes the
						// match fail.
						int j = NumParameters;
						while (--j >= 0) {
							if (curr.Key == ValuePlaceholders[j]) {
								if (!ParameterInfo[j].ExprRecognizer(cmpres[i].Value))
									return false;
								if (!found[j]) {
									found[j] = true;
									tempDefault[j] = cmpres[i].Value;
									foundCount++;
									break;
								} else if (tempDefault[j] != cmpres[i].Value)
									return false;
							}
						}
						// j below zero means the pair's key was no known placeholder, so the term
						// differs from the template elsewhere and does not match.
						if (j < 0)
							return false;
					}
				}
				// A match must have found the field and all NumParameters parameters. A term that
				// only matches part of the template is rejected here.
				if (source == null || foundCount != NumParameters)
					return false;
				// Each matched expression is turned back into an editor value by its
				// ParameterExtractor, for example subtracting the day that the builder added.
				defaultParameters = new object[NumParameters];
				for (int i = NumParameters; --i >= 0; ) {
					defaultParameters[i] = ParameterInfo[i].ParameterExtractor(tempDefault[i]);
				}
				return true;
			}
			/// <summary>
			/// Fills DescriptionFormat with the formatted parameters, so parameter i lands at {i},
			/// for example "is in the range from {0} to {1}".
			/// </summary>
			public string DefaultSearchPredicateDescription(object[] parameters, SearchValue searchValue) {
				return Strings.Format(DescriptionFormat, parameters.Select<object, object>((p, i) => ParameterInfo[i].Formatter(p, searchValue)).ToArray());
			}
		}
		private partial class SearchTerm : PanelProxy, UISavedSetting {
			/// <summary>
			/// The drop button shown next to this row. RemoveTerm removes and disposes it with the
			/// row.
			/// </summary>
			public IContainable AssociatedControl;
			private readonly SearchExpressionControl Outer;
			private IListComboDataControl FieldPickerControl;
			/// <summary>
			/// Current selection as seen by the last change events. These are null while the picker
			/// or relation list holds no valid value, and most members below read them.
			/// </summary>
			private UIHandler CurrentSelectedUIHandler;
			private Node CurrentSelectedNode;
			private SearchValue CurrentSelectedValue;
			public IListComboDataControl RelationControl;
			public IListColumn RelationDescriptionColumn;
			/// <summary>
			/// One control of each kind per value placeholder, at the same index. Parameter i is
			/// shown in ParameterControls[i] and read through ContextualWrappers[i], which wraps
			/// ContextFreeWrappers[i].
			/// </summary>
			public MultiInputControl[] ParameterControls;
			public ContextualStatusDataControlWrapper[] ContextFreeWrappers;
			public ContextualStatusDataControlWrapper[] ContextualWrappers;
			public UISwapPanel[] ParameterPanels;
			private Node NothingNode;
			private Key NothingKey;
			/// <summary>
			/// Handler used for the "No condition" entry. It takes no parameters and builds the
			/// constant true, so such a row adds only "true And" to the chain.
			/// </summary>
			static readonly UIHandler NothingHandler = new UIHandler(sv => true, KB.T(""), KB.T(""), null, SqlExpression.Constant(true));
			private readonly KeyTreeViewManager<Node> NodeManager;
			/// <summary>
			/// Maps each search value to its tree node, so that SetExpr can select the node for a
			/// SearchValue found in an expression.
			/// </summary>
			private readonly Dictionary<SearchValue, Node> NodeIndex;
			/// <summary>
			/// Starts disabled, so the blank last row cannot be dropped. The picker handler enables
			/// it once a real field is chosen on the last row.
			/// </summary>
			public readonly SettableDisablerProperties DropTermDisabler;
			private struct SearchCacheEntry {
				public Node Node;
				public TypeInfo TypeInfo;
				public UIHandler RelationHandler;
				public object[] Parameters;
				public int generation;
			};
			static SearchCacheEntry[] SearchCache = new SearchCacheEntry[20];
			static int generation = 0;
			static int FindCacheEntries(Node keyNode, TypeInfo keyType, bool forceCreate) {
				int candidatei = -1;
				int minimal = 0;
				for (int i = 0; i < SearchCache.Length; i++) {
					if (SearchCache[i].generation < SearchCache[minimal].generation)
						minimal = i;
					if (SearchCache[i].generation != 0
						&& SearchCache[i].Node == keyNode
						&& SearchCache[i].TypeInfo.SubtypeOf(keyType)
						&& keyType.SubtypeOf(SearchCache[i].TypeInfo)) {
						if (candidatei == -1 || SearchCache[candidatei].generation > SearchCache[i].generation)
							candidatei = i;
					}
				}
				if (candidatei == -1 && forceCreate) {
					SearchCache[minimal].Node = keyNode;
					SearchCache[minimal].TypeInfo = keyType;
					return minimal;
				}
				return candidatei;
			}
			/// <summary>
			/// One row: the field picker (a combo whose drop-down is the tree of search value keys), the
			/// relation choice, and one input control per parameter. The row starts on the nothing node;
			/// picking a field on the last (blank) row appends a new blank row.
			/// </summary>
			public SearchTerm(SearchExpressionControl outer)
				: base(outer.UIFactory.CreatePanel()) {
				// The order matters: the picker, the relation list and the parameter controls are
				// created and added to the row panel before the change handlers are attached. The
				// picker is set to the nothing node last, which runs those handlers once.
				SetupCenterRowPanel();
				Outer = outer;
				DropTermDisabler = new SettableDisablerProperties(null, KB.K("There is no condition to drop"), false);
				NodeIndex = new Dictionary<SearchValue, Node>();
				FieldPickerControl = Outer.UIFactory.CreateList(ObjectTypeInfo.NonNullUniverse, null, UIListStyles.Showing | UIListStyles.DisplaySingleSelect);
				NodeManager = new KeyTreeViewManager<Node>(Outer.UIFactory, (ITreeStructuredListComboControl)FieldPickerControl, true);
				NothingNode = new Node(KB.K("No condition"), KB.K("No condition")) { SearchValue = SearchValue.NothingNode };
				NodeManager.RootNode.Add(NothingNode);
				// A field gets a tree node only if at least one handler valid in this control's
				// context accepts it, so fields with no usable relation never appear.
				foreach (SearchValue sv in Outer.SearchValueProvider.AllSearchableValues)
					if (Outer.UIHandlers.Any(h => (Outer.ExpressionContext & h.ValidContexts) == Outer.ExpressionContext && h.SearchValueChecker(sv)))
						NodeManager.MakeNode(sv.Key, (text, fullText) => new Node(text, fullText)).SearchValue = sv;
				// After the tree is built and cleaned, NodeIndex is filled from the nodes that
				// remain.
				NodeManager.CleanRows();
				IndexNodes(NodeManager.RootNode);
				RelationControl = Outer.UIFactory.CreateList(ObjectTypeInfo.NonNullUniverse, null, UIListStyles.Showing | UIListStyles.DisplaySingleSelect);
				RelationDescriptionColumn = RelationControl.AddColumn(StringTypeInfo.Universe.GetTypeFormatter(Application.InstanceFormatCultureInfo));
				// The row always has two parameter slots, one per value placeholder. A handler
				// with fewer parameters leaves the extra slots showing no type.
				int n = UIHandler.ValuePlaceholders.Length;
				ParameterControls = new MultiInputControl[n];
				ContextFreeWrappers = new ContextualStatusDataControlWrapper[n];
				ContextualWrappers = new ContextualStatusDataControlWrapper[n];
				Add(FieldPickerControl);
				Add(RelationControl);
				for (int i = 0; i < n; i++) {
					int pi = i;
					ParameterControls[i] = new MultiInputControl(Outer.UIFactory, Outer.DB);
					ContextFreeWrappers[i] = new ContextualStatusDataControlWrapper(ParameterControls[i]);
					// Two layers of status. The inner wrapper carries the parameter's own
					// validator result, and the outer one carries the handler's overall result
					// from ValidateOverall.
					ContextualWrappers[i] = new ContextualStatusDataControlWrapper(ContextFreeWrappers[i]);
					// Each parameter is first checked on its own by its handler's validator.
					ContextFreeWrappers[i].UnderlyingControlEarlyNotify += delegate {
						// The per-parameter validator runs only for a slot the current handler
						// uses, and only when the control itself holds a usable value. The
						// validator receives SuggestParameterValue so it can fill another slot, as
						// the range handlers do.
						ContextFreeWrappers[pi].SetContextualValueStatus(CurrentSelectedUIHandler == null || pi >= CurrentSelectedUIHandler.NumParameters || ParameterControls[pi].ValueStatus != null
							? null : CurrentSelectedUIHandler.ParameterInfo[pi].Validator(SuggestParameterValue, ParameterControls[pi].Value));
					};
					// Any change to a parameter re-runs the whole-row check, which also raises
					// this row's Notify.
					ContextFreeWrappers[i].Notify += ValidateOverall;
					Add(ParameterControls[i]);
				}
				// Choosing a field rebuilds the relation list. A picker with no valid value gives
				// no relations, and the nothing node gives only NothingHandler.
				FieldPickerControl.Notify += delegate {
					Node node = FieldPickerControl.ValueStatus == null ? (Node)FieldPickerControl.Value : null;
					// Ignoring a re-selection of the same node keeps the relation list and the
					// parameter values from being reset.
					if (node == CurrentSelectedNode)
						return;
					CurrentSelectedNode = node;
					CurrentSelectedValue = node?.SearchValue;
					RelationControl.Clear();
					UIHandler[] relations = node == NothingNode ? new[] { NothingHandler } : node == null ? new UIHandler[0]
						: Outer.UIHandlers.Where(h => (Outer.ExpressionContext & h.ValidContexts) == Outer.ExpressionContext && h.SearchValueChecker(CurrentSelectedValue)).ToArray();
					foreach (UIHandler h in relations) {
						RelationControl.Append(h);
						RelationDescriptionColumn.SetValue(h.TestName.Translate());
					}
					// Selecting the first relation (or null when there is none) fires the relation
					// handler, which sets up the parameter controls.
					RelationControl.Value = relations.FirstOrDefault();
					// Only the last row grows the list. The first time a real field is picked
					// there, its drop command is enabled and a new blank row is appended.
					if (node != null && node != NothingNode && !DropTermDisabler.Enabled && Outer.Terms[Outer.Terms.Count - 1] == this) {
						DropTermDisabler.Enabled = true;
						Outer.AddTerm();
					}
					ValidateOverall();
				};
				// A new relation makes each parameter slot it uses switch to the right control
				// type. MultiInputControl copies the old value over when the new control accepts
				// it.
				RelationControl.Notify += delegate {
					CurrentSelectedUIHandler = RelationControl.ValueStatus == null ? (UIHandler)RelationControl.Value : null;
					for (int i = 0; i < n; i++)
						if (CurrentSelectedUIHandler != null && i < CurrentSelectedUIHandler.NumParameters)
							ParameterControls[i].SelectType(CurrentSelectedValue, CurrentSelectedUIHandler.ParameterInfo[i]);
						else
							ParameterControls[i].SelectNoType();
					ValidateOverall();
				};
				// Starting on the nothing node fires the picker handler, because
				// CurrentSelectedNode is still null. The row thus begins valid, with
				// NothingHandler selected.
				FieldPickerControl.Value = NothingNode;
			}
			/// <summary>
			/// Throws with the row's disabled tip while the row is invalid. Otherwise it returns
			/// one value per parameter of the current handler, read through the outer wrappers.
			/// </summary>
			public object[] Parameters {
				get {
					if (pDisabledTip != null)
						throw new GeneralException(pDisabledTip);
					object[] p = new object[CurrentSelectedUIHandler.NumParameters];
					for (int i = CurrentSelectedUIHandler.NumParameters; --i >= 0; ) {
						p[i] = ContextualWrappers[i].Value;
					}
					return p;
				}
			}
			/// <summary>
			/// Builds this row's condition. Through Parameters it throws for an invalid row, which
			/// is why TermsChanged reads it only for enabled rows.
			/// </summary>
			public SqlExpression Expr {
				get {
					return CurrentSelectedUIHandler.BuildExpression(CurrentSelectedValue, Parameters);
				}
			}
			/// <summary>
			/// Loads a single condition into this row. It returns false when no handler in context,
			/// nor any mapped form, can read it; the row is then left as it was.
			/// </summary>
			public bool SetExpr(SqlExpression value) {
				SqlExpression source = null;
				object[] defParams = null;
				// Handlers are tried from the last to the first, so handlers appended after the
				// defaults get the first chance to claim an expression.
				for (int i = Outer.UIHandlers.Length; --i >= 0; ) {
					if (((Outer.ExpressionContext & Outer.UIHandlers[i].ValidContexts) == Outer.ExpressionContext) && Outer.UIHandlers[i].ExtractFromExpression(value, ref source, ref defParams)) {
						// A match counts only if the field part is a CustomLeafNode holding a
						// SearchValue that the same handler accepts. Otherwise the next handler is
						// tried.
						SearchValue sVal = source.Op == SqlExpression.OpName.CustomLeafNode ? source.CustomLeafValue as SearchValue : null;
						if (sVal != null && Outer.UIHandlers[i].SearchValueChecker(sVal)) {
							// The SearchValue must be in NodeIndex, and the indexer has no
							// fallback for a value missing from the tree.
							Node keyNode = NodeIndex[sVal];
							// Setting the picker fires its handler, which fills the relation list
							// and may append a new last row. The relation is set after that, and
							// the parameters last, once the controls have their types.
							FieldPickerControl.Value = keyNode;
							RelationControl.Value = Outer.UIHandlers[i];
							LoadParameterControls(defParams);
							return true; // We are done
						}
					}
				}
				//@ Special case mapping of legacy 'Date Before' to 'On or Before'
				// Map v < (t + const 1 day) to v <= (t)
				foreach (var m in LegacyMapping.LegacyMappings) {
					// Each mapping's old template is matched the same way as in
					// DefaultExtractFromExpression. Every parameter part must pass its eligibility
					// check, and a second occurrence must be the same expression.
					var cmpres = SqlExpression.CompareExpressions(m.OldTemplate, value);
					bool[] found = new bool[m.ParameterEligibilityCheckers.Length];
					SqlExpression[] tempSrc = new SqlExpression[m.ParameterEligibilityCheckers.Length];
					SqlExpression tempSource = null;
					bool valid = true;
					foreach (var curr in cmpres) {
						if (curr.Key == UIHandler.SourcePlaceholder)
							tempSource = curr.Value;
						else {
							int j = m.ParameterEligibilityCheckers.Length;
							while (--j >= 0) {
								if (curr.Key == UIHandler.ValuePlaceholders[j])
									break;
							}
							// j below zero means a template node that is not a placeholder, so
							// this mapping does not fit the expression.
							if (j < 0 || !m.ParameterEligibilityCheckers[j](curr.Value))
								valid = false;
							else if (!found[j]) {
								found[j] = true;
								tempSrc[j] = curr.Value;
							} else if (tempSrc[j] != curr.Value)
								valid = false;
							if (!valid)
								break;
						}
					}
					// On a fit, the template's new form is built with each parameter passed
					// through its mapper, and the result is loaded by a recursive SetExpr. Its
					// outcome is returned as it stands, without trying further mappings.
					if (valid) {
						Dictionary<SqlExpression, SqlExpression> dict = new Dictionary<SqlExpression, SqlExpression>();
						dict.Add(UIHandler.SourcePlaceholder, tempSource);
						for (int j = m.ParameterEligibilityCheckers.Length; --j >= 0; ) {
							dict.Add(UIHandler.ValuePlaceholders[j], m.ParameterMappers[j](tempSrc[j]));
						}
						return SetExpr(m.NewTemplate.SubstituteNodes(dict));
					}
				}
				return false;
			}
			/// <summary>
			/// Rewrites one expression shape into a shape a handler can read. The parameter
			/// checkers and mappers at index i belong to ValuePlaceholders[i].
			/// </summary>
			private class LegacyMapping {
				public delegate bool ParameterEligibilityChecker(SqlExpression oldParam);
				public delegate SqlExpression ParameterMapper(SqlExpression old);
				public readonly SqlExpression OldTemplate;
				public readonly SqlExpression NewTemplate;
				public readonly ParameterEligibilityChecker[] ParameterEligibilityCheckers;
				public readonly ParameterMapper[] ParameterMappers;

				public LegacyMapping(SqlExpression oldTemplate, SqlExpression newTemplate, ParameterEligibilityChecker[] parameterEligibilityCheckers, ParameterMapper[] parameterMappers) {
					OldTemplate = oldTemplate;
					NewTemplate = newTemplate;
					ParameterEligibilityCheckers = parameterEligibilityCheckers;
					ParameterMappers = parameterMappers;
				}

				/// <summary>
				/// The only entry turns "v &lt; (D + one day)", where D is a DateTime constant,
				/// into "v &lt; constant(D + one day)". The "Is on or before" handler then reads
				/// that back as D, because its extractor subtracts the day.
				/// </summary>
				public static readonly LegacyMapping[] LegacyMappings = {
					new LegacyMapping(
						UIHandler.SourcePlaceholder.Lt(UIHandler.ValuePlaceholders[0].Plus(SqlExpression.Constant(Dalsavik.Libraries.Extensions.TimeSpan.OneDay))),
						UIHandler.SourcePlaceholder.Lt(UIHandler.ValuePlaceholders[0]),
						new ParameterEligibilityChecker[] { expr =>  expr.Op == SqlExpression.OpName.Constant && expr.ConstantVal is DateTime},
						new ParameterMapper[] { expr => SqlExpression.Constant((DateTime)expr.ConstantVal + Dalsavik.Libraries.Extensions.TimeSpan.OneDay)}
						),
				};
			}
			/// <summary>
			/// Key of the chosen field. The cast requires the picker to hold a Node.
			/// </summary>
			public Key SearchExpressionTestField {
				get {
					return ((Node)FieldPickerControl.Value).SearchValue.Key;
				}
			}
			/// <summary>
			/// Description of the relation and parameters only. It throws like Parameters when the
			/// row is invalid.
			/// </summary>
			public string SearchPredicateDescription {
				get {
					return CurrentSelectedUIHandler.SearchPredicateDescription(Parameters, CurrentSelectedValue);
				}
			}

			public event ControlNotification Notify;
			/// <summary>
			/// Passed to parameter validators as their ValueSuggestor. The index names the
			/// parameter slot that should receive the suggestion.
			/// </summary>
			public void SuggestParameterValue(int index, object suggestedValue) {
				ParameterControls[index].SuggestValue(suggestedValue);
			}
			/// <summary>
			/// Tree node of the field picker. Nodes without a SearchValue are grouping levels: they
			/// cannot be selected and are dropped as insignificant.
			/// </summary>
			public class Node : KeyTreeViewManager<Node>.Node, IDisablerProperties {
				public SearchValue SearchValue;
				public Node(Key text, Key fullText)
					: base(text, fullText) {
					Expanded = false;
				}
				#region IDisablerProperties Members

				/// <summary>
				/// The tip explains why a grouping node is disabled. Nodes carrying a value have no
				/// tip.
				/// </summary>
				public Key Tip {
					get {
						if (SearchValue != null)
							return null;
						return KB.K("There is no value associated with this entry");
					}
				}

				public bool Enabled {
					get {
						return SearchValue != null;
					}
				}

				/// <summary>
				/// The enabled state depends only on SearchValue, so no change event is ever raised
				/// and the accessors ignore subscribers.
				/// </summary>
				public event IEnabledChangedEvent EnabledChanged {
					add {
					}
					remove {
					}
				}

				#endregion

				public override bool IsSignificant {
					get {
						return SearchValue != null;
					}
				}
				/// <summary>
				/// Only the node holding SearchValue.NothingNode returns null here. All other
				/// nodes, including grouping nodes, keep the base sort text.
				/// </summary>
				public override string SortText {
					get {
						if (SearchValue == null || SearchValue != Presentation.SearchValue.NothingNode)
							return base.SortText;
						return null;
					}
				}
			}
			/// <summary>
			/// Walks the whole tree from the end of each level down. It records every node with a
			/// SearchValue except the nothing node, so SetExpr can never select "No condition"
			/// through the index.
			/// </summary>
			private void IndexNodes(TreeViewManager.Node node) {
				for (int i = node.Count; --i >= 0; ) {
					Node curr = (Node)node[i];
					if (curr.SearchValue != null && curr != NothingNode)
						NodeIndex[curr.SearchValue] = curr;
					if (curr.Count > 0)
						IndexNodes(curr);
				}
			}
			/// <summary>
			/// The first row's empty entry reads "No condition" and later rows read "No additional
			/// condition". The early return covers a row whose nothing node is not set.
			/// </summary>
			public void TermIndexChanged(int index) {
				if (NothingNode == null)
					return;
				NothingKey = index == 0 ? KB.K("No condition") : KB.K("No additional condition");
				NothingNode.FullText = NothingKey;
				NothingNode.DroppedText = NothingKey;
			}
			/// <summary>
			/// Needs CurrentSelectedUIHandler to be set already, and at least NumParameters values.
			/// SetExpr meets this by setting the relation just before.
			/// </summary>
			private void LoadParameterControls(object[] parameters) {
				for (int i = CurrentSelectedUIHandler.NumParameters; --i >= 0; ) {
					ContextualWrappers[i].Value = parameters[i];
				}
			}
			/// <summary>
			/// Decides the row's disabled tip in a fixed order: the field, then the relation, then
			/// each parameter's own status, then the overall validator. The first failure found
			/// sets the tip, and a null tip means the row is valid.
			/// </summary>
			private void ValidateOverall() {
				if (FieldPickerControl.ValueStatus != null)
					pDisabledTip = KB.K("A field must be selected");
				else if (RelationControl.ValueStatus != null)
					pDisabledTip = KB.K("A valid condition must be selected");
				else {
					int i;
					object[] parameters = new object[CurrentSelectedUIHandler.NumParameters];
					// Parameters are checked from the last to the first. A break leaves i at the
					// failing index, and only a full pass leaves i at -1.
					for (i = CurrentSelectedUIHandler.NumParameters; --i >= 0;) {
						if (ContextFreeWrappers[i].ValueStatus != null)
							break;
						parameters[i] = ContextFreeWrappers[i].Value;
					}
					// All parameters are valid on their own, so the handler's overall check runs.
					// Its result is shown on every parameter's outer wrapper, and a null result
					// clears earlier marks.
					if (i < 0) {
						Exception status = CurrentSelectedUIHandler.ValidateOverall(CurrentSelectedValue.TypeInfo, parameters);
						for (i = CurrentSelectedUIHandler.NumParameters; --i >= 0; )
							ContextualWrappers[i].SetContextualValueStatus(status);
						pDisabledTip = status == null ? null : KB.K("The parameters for the condition are not valid");
					} else
						pDisabledTip = KB.K("A parameter for the condition is not valid");
				}
				// The row's listeners are told after every check, whether or not the result
				// changed. The outer control subscribes TermsChanged to Notify.
				if (EnabledChanged != null)
					EnabledChanged();
				if (Notify != null)
					Notify();
			}
			Key pDisabledTip;
			public Key Tip { get { return pDisabledTip; } }
			public event IEnabledChangedEvent EnabledChanged;
			public bool Enabled {
				get {
					return pDisabledTip == null;
				}
			}
			/// <summary>
			/// Marks the row as showing a saved setting by changing the picker's foreground colour.
			/// </summary>
			public void IndicateSavedSetting() {
				((UIForegroundColour)FieldPickerControl).ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
			}
			/// <summary>
			/// Shows one input control at a time in a swap panel. A control is created for each
			/// distinct type, Fmt and pooling token, and kept for reuse, so switching relations
			/// does not rebuild editors.
			/// </summary>
			public class MultiInputControl : PanelProxy, IInputControl {
				private readonly XAFClient DB;
				private readonly UISwapPanel Swapper;
				private readonly UIFactory UIFactory;
				private struct Entry {
					public readonly TypeInfo TypeInfo;
					public readonly Fmt Fmt;
					public readonly object PoolingToken;
					public readonly IInputControl Control;
					public Entry(TypeInfo typeInfo, Fmt fmt, object poolingToken, IInputControl control) {
						this.TypeInfo = typeInfo;
						this.Fmt = fmt;
						this.PoolingToken = poolingToken;
						this.Control = control;
					}
				}
				/// <summary>
				/// Entries grow only and are never removed, so every control made stays registered
				/// with the swapper for the life of this object.
				/// </summary>
				private readonly List<Entry> Entries = new List<Entry>();
				public MultiInputControl(UIFactory uiFactory, XAFClient db)
					: base(uiFactory.CreatePanel()) {
					SetupCenterOverlayPanel();
					UIFactory = uiFactory;
					DB = db;
					Swapper = UIFactory.CreateSwapPanel();
					Add(Swapper);
				}
				/// <summary>
				/// Hides all controls. After this the value reads as NoValueException.
				/// </summary>
				public void SelectNoType() {
					Swapper.SelectedChild = null;
					if (!SuppressNotification && Notify != null)
						Notify();
				}
				/// <summary>
				/// Selects or creates the control for this parameter node. A stored entry is reused
				/// when its Fmt is the same (compared with ==), its type is TypeEquals-equal and
				/// the node's TestPoolingToken accepts its token.
				/// </summary>
				public void SelectType(SearchValue sv, UIHandler.ParameterInfoNode pi) {
					TypeInfo tinfo = pi.ParameterTypeInfo(sv);
					Fmt fmt = pi.ParameterFmt(sv);
					IInputControl controlToSelect = null;
					for (int i = Entries.Count; --i >= 0; ) {
						if (fmt == Entries[i].Fmt && Entries[i].TypeInfo.TypeEquals(tinfo) && pi.TestPoolingToken(Entries[i].PoolingToken)) {
							controlToSelect = Entries[i].Control;
							break;
						}
					}
					// A new control forwards its changes only while it is the selected child and
					// notifications are not suppressed, so hidden pooled controls stay silent.
					if (controlToSelect == null) {
						object poolingtoken;
						controlToSelect = pi.MakeControl(tinfo, fmt, UIFactory, DB, out poolingtoken);
						Entries.Add(new Entry(tinfo, fmt, poolingtoken, controlToSelect));
						controlToSelect.Notify += delegate {
							if (Swapper.SelectedChild == controlToSelect && !SuppressNotification) {
								if (Notify != null)
									Notify();
							}
						};
						Swapper.RegisterChild(controlToSelect);
					}
					//@ Attempt to copy the value from one control to the other
					if (Swapper.SelectedChild != null && SelectedInputControl.ValueStatus == null) {
						// A value the new control rejects, whether through a non-null ValueStatus
						// or an exception, is replaced by null, so an old value of another type
						// does not carry over.
						try {
							controlToSelect.Value = SelectedInputControl.Value;
							if (controlToSelect.ValueStatus != null)
								controlToSelect.Value = null;
						} catch {
							controlToSelect.Value = null;
						}
					}
					Swapper.SelectedChild = controlToSelect;
					if (!SuppressNotification && Notify != null)
						Notify();
				}
				/// <summary>
				/// One shared exception stands for "nothing selected". It is returned by
				/// ValueStatus and thrown by the Value getter.
				/// </summary>
				static readonly Exception NoValueException = new GeneralException(KB.K("Control does not have a value"));
				IInputControl SelectedInputControl { get { return (IInputControl)Swapper.SelectedChild; } }
				/// <summary>
				/// A control that supports suggestions always gets the suggestion. Its value is
				/// overwritten only while its current value is invalid: entering a start date fills
				/// an empty end date but leaves one already entered. The cast requires a selected
				/// child.
				/// </summary>
				public void SuggestValue(object suggestedValue) {
					IControlWithValueSuggestion cws = Swapper.SelectedChild as IControlWithValueSuggestion;
					if (cws != null)
						cws.ValueSuggestion = suggestedValue;
					IBasicDataControl dc = (IBasicDataControl)Swapper.SelectedChild;
					if (dc.ValueStatus != null)
						dc.Value = suggestedValue;
				}
				public void SetFocus() {
					if (Swapper.SelectedChild != null)
						SelectedInputControl.SetFocus();
				}
				public bool CanSetFocus {
					get { return Swapper.SelectedChild != null && SelectedInputControl.CanSetFocus; }
				}

				/// <summary>
				/// Reading with no selected control throws. Writing then changes nothing and only
				/// notifies.
				/// </summary>
				public object Value {
					get {
						if (Swapper.SelectedChild == null)
							throw NoValueException;
						return SelectedInputControl.Value;
					} set {
						if (Swapper.SelectedChild == null) {
							if (!SuppressNotification && Notify != null)
								Notify();
						} else
							SelectedInputControl.Value = value;
					}
				}
				/// <summary>
				/// With no selected control the type is NullTypeInfo.NonNullUniverse.
				/// </summary>
				public TypeInfo TypeInfo {
					get {
						if (Swapper.SelectedChild == null)
							return NullTypeInfo.NonNullUniverse;
						return SelectedInputControl.TypeInfo;
					}
				}

				/// <summary>
				/// When the value is invalid its status exception is thrown instead of a warning
				/// being returned.
				/// </summary>
				public System.Exception ValueWarning {
					get {
						if (ValueStatus != null)
							throw ValueStatus;
						if (Swapper.SelectedChild != null)
							return SelectedInputControl.ValueWarning;
						return null;
					}
				}

				public System.Exception ValueStatus {
					get {
						if (Swapper.SelectedChild == null)
							return NoValueException;
						return SelectedInputControl.ValueStatus;
					}
				}
				public event ControlNotification Notify;

				public bool SuppressNotification { get; set; }
			}
		}
		/// <summary>
		/// The default handlers, followed by any extra handlers the application supplies, fixed at
		/// construction.
		/// </summary>
		private readonly UIHandler[] UIHandlers;

		public object Value {
			get {
				// An invalid search throws its status instead of returning a value. pValue is the
				// chain last built by TermsChanged.
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			// Parses a right-nested chain of And terms that ends in the constant true, which is
			// the shape TermsChanged produces. Any term no row can read is skipped and the next
			// row is reused. Rows left over, apart from the final empty row, are removed. If the
			// chain ends in anything other than true and is not an And, that last part is read
			// as one more term.
			set {
				try {
					// InSetValue makes TermsChanged return at once while rows are loaded and
					// added, so a single rebuild happens at the end.
					InSetValue = true;
					int i = 0;
					if (value != null) {
						SqlExpression ex = (SqlExpression)value;
						for (; ; ) {
							if (ex.Op == SqlExpression.OpName.And) {
								if (Terms[i].SetExpr(ex.Left))
									i++;
								ex = ex.Right;
							} else if (ex.IsConstant(true))
								break;
							else {
								if (Terms[i].SetExpr(ex))
									i++;
								break;
							}
						}
					}
					// Rows after the last one used, up to but not including the final row, are
					// removed. RemoveTerm shortens Terms, so Terms[i] steps on to the next row
					// each time.
					while (i < Terms.Count - 1) {
						RemoveTerm(Terms[i]);
					}
				} finally {
					InSetValue = false;
				}
				// Runs after the flag is cleared, so the rebuilt value and one Notify reflect the
				// rows as loaded.
				TermsChanged();
			}
		}
		/// <summary>
		/// The value is always an SqlExpression, but the declared type is the general object
		/// universe.
		/// </summary>
		public TypeInfo TypeInfo {
			get { return ObjectTypeInfo.Universe; }
		}
		/// <summary>
		/// Like the parameter controls, an invalid search throws its status rather than returning a
		/// warning.
		/// </summary>
		public System.Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}
		public System.Exception ValueStatus {
			get { return pValueStatus; }
		}
		bool pSuppressNotification;
		/// <summary>
		/// Checked by TermsChanged before it raises Notify.
		/// </summary>
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set {
				pSuppressNotification = value;
			}
		}
		#region Methods for management of UI elements
		readonly XAFClient DB;
		readonly UIFactory UIFactory;
		readonly XAF.UI.PanelHelper.MatrixPanelArrangerData ArrangerData;
		readonly SearchValueProvider SearchValueProvider;
		readonly SearchExpressionControl.Context ExpressionContext;
		/// <summary>
		/// Row order here is the order of the And chain and of the arranger rows. The last entry is
		/// always the blank row.
		/// </summary>
		readonly List<SearchTerm> Terms = new List<SearchTerm>();
		/// <summary>
		/// Only the last row is relabelled, from its index. The chain is then rebuilt.
		/// </summary>
		void TermCountChanged() {
			Terms[Terms.Count - 1].TermIndexChanged(Terms.Count - 1);
			TermsChanged();
		}
		bool InSetValue;
		/// <summary>
		/// Rebuilds the value from all rows but the blank last one, from the end forward. Rows A, B
		/// and a blank give B.And(true) first and then A.And(B.And(true)). An invalid row is left
		/// out of the chain and sets a single shared error status.
		/// </summary>
		void TermsChanged() {
			if (InSetValue)
				return;
			pValue = SqlExpression.Constant(true);
			pValueStatus = null;
			for (int i = Terms.Count - 1; --i >= 0; ) {
				if (Terms[i].Enabled)
					pValue = Terms[i].Expr.And(pValue);
				else if (pValueStatus == null)
					pValueStatus = new GeneralException(KB.K("One or more of the conditions is invalid"));
				// Can't stop (or can we), but we can give a warning
			}
			if (!SuppressNotification && Notify != null)
				Notify();
		}
		private void AddTerm() {
			SearchTerm newContainer = new SearchTerm(this);
			// The new row's panel and button will be the next two children of the arranger, at
			// these indexes, and its arranger row will be appended after the existing ones.
			int newChildIndex = ArrangerData.Arranger.Children.Count;
			int newRowIndex = ArrangerData.Engine.RowCount;
			Terms.Add(newContainer);
			Add(newContainer);
			ArrangerData.Engine.CreateRows(newRowIndex, 1, new JustifyingOneDimensionalArranger(
				new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.ColumnCountProvider, default(JustifyingOneDimensionalArranger.Justifications), 0)
				));
			// IMPORTANT: We don't have to create any columns, we ask it to create a new row as the first element
			// of the row, so it creates a new column automatically (whose size for all other rows will have been computed already)
			// We DO however still have to set the contents of all the columns for that row (a bit redundant since the ColMajor arranger 
			// will override the min sizes, but in other arranger algorithms generalization will come back to haunt us).
			ArrangerData.Engine.Sites[newRowIndex, 0] = newChildIndex;
			newContainer.Notify += TermsChanged;
			// The drop command is available only while the row's DropTermDisabler is enabled.
			MultiCommandIfAllEnabled dropTerm = new MultiCommandIfAllEnabled(
				new CallDelegateCommand(KB.K("Drop this condition"), delegate () {
					RemoveTerm(newContainer);
				}),
				newContainer.DropTermDisabler
				);
			UIButton button = UIFactory.CreateButton(
				ImagesEx.DeleteBitmap,
				KB.K("Drop"), dropTerm
				);
			newContainer.AssociatedControl = button;
			Add(button);
			// Column 1 of the new arranger row holds the drop button, which was added right after
			// the row panel.
			ArrangerData.Engine.Sites[newRowIndex, 1] = newChildIndex + 1;
			TermCountChanged();
		}
		/// <summary>
		/// Undoes AddTerm. The handler is detached first, so the row's disposal cannot trigger a
		/// rebuild of the chain.
		/// </summary>
		private void RemoveTerm(SearchTerm removedContainer) {
			removedContainer.Notify -= TermsChanged;
			int newRowIndex = Terms.IndexOf(removedContainer);
			IContainable button = removedContainer.AssociatedControl;
			// The arranger row is removed at the row's index in Terms, which matches its arranger
			// row because rows are added in step.
			ArrangerData.Engine.RemoveRows(newRowIndex, 1);
			Remove(removedContainer);
			Remove(button);
			Terms.Remove(removedContainer);
			removedContainer.Dispose();
			IDisposable id = button as IDisposable;
			if (id != null)
				id.Dispose();
			TermCountChanged();
		}
		#endregion
		private SqlExpression pValue;
		private System.Exception pValueStatus;
		#region Event forwarding
		public event ControlNotification Notify;
		/// <summary>
		/// The context defaults to Client, so handlers that allow only Server are hidden unless
		/// stated otherwise.
		/// </summary>
		public SearchExpressionControl(UIFactory uiFactory, XAFClient db, SearchValueProvider searchValueProvider, SearchExpressionControl.Context expressionContext = Context.Client)
			: base(uiFactory.CreatePanel()) {
			DB = db;

			// The default handler array is shared when there are no extra handlers. Otherwise a
			// new array holds the defaults followed by the extras.
			UIHandler[] customUIHandlers = Application.Instance.GetInterface<IFormsPresentationApplication>().AdditionalSearchUIHandlers;
			if (customUIHandlers == null || customUIHandlers.Length == 0)
				UIHandlers = DefaultUIHandlers;
			else {
				UIHandlers = new UIHandler[DefaultUIHandlers.Length + customUIHandlers.Length];
				Array.Copy(DefaultUIHandlers, UIHandlers, DefaultUIHandlers.Length);
				Array.Copy(customUIHandlers, 0, UIHandlers, DefaultUIHandlers.Length, customUIHandlers.Length);
			}
			UIFactory = uiFactory;
			SearchValueProvider = searchValueProvider;
			ExpressionContext = expressionContext;
			base.SetupMatrixPanel();

			ArrangerData = new XAF.UI.PanelHelper.MatrixPanelArrangerData(this);
			// Two columns, one for the row panel and one for its drop button, each centred. Rows
			// are created one by one in AddTerm.
			ArrangerData.Engine.CreateColumns(0, 2, new Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(ArrangerData.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.Center, 0)));
			ArrangerData.RowGapProvider.DefaultValue = new OneDimensionalArrangerInformation(4);
			ArrangerData.ColumnGapProvider.DefaultValue = new OneDimensionalArrangerInformation(4);
			ArrangerData.Arranger.HorizontalInfiniteGrowth = true;
			// Creates the first blank row. The chain stays "true" until a field is chosen.
			AddTerm();
		}

		/// <summary>
		/// Groups neighbouring rows that have the same field key (compared by reference). For rows
		/// keyed A, A, B and then a row with another key, the text is "A predicate p1 and predicate
		/// p2 and term B predicate p3". A group is added to the result only when the next row's key
		/// differs.
		/// </summary>
		public string SearchExpressionCompactDescription
		{
			get
			{
				string termsText = string.Empty;
				string curTermText = string.Empty;
				Key prevKey = null;
				for (int i = 0; i < Terms.Count; i++) {
					Key termKey = Terms[i].SearchExpressionTestField;
					// The group built so far is added whenever the key changes from one row to the
					// next. The first group is taken alone, and later groups are joined with "and
					// term".
					if (prevKey != null && termKey != prevKey) {
						if (string.IsNullOrEmpty(termsText))
							termsText = curTermText;
						else
							termsText = Strings.Format(KB.K("{0} and term {1}"), termsText, curTermText);
					}
					if (termKey != null) {
						if (termKey == prevKey)
							curTermText = Strings.Format(KB.K("{0} and predicate {1}"), curTermText, Terms[i].SearchPredicateDescription);
						else
							curTermText = Strings.Format(KB.K("{0} predicate {1}"), termKey.Translate(), Terms[i].SearchPredicateDescription);
					}
					prevKey = termKey;
				}
				return termsText;
			}
		}
		/// <summary>
		/// One line per row, leaving out the blank last row. From the second line on each starts
		/// with "and term".
		/// </summary>
		public string SearchExpressionLongDescription
		{
			get
			{
				StringBuilder result = new StringBuilder();
				for (int i = 0; i < Terms.Count - 1; i++) {
					if (i > 0) {
						result.AppendLine();
						result.Append(KB.K("and term").Translate());
						result.Append(" ");
					}
					result.Append(Strings.Format(KB.K("{0} predicate {1}"), Terms[i].SearchExpressionTestField.Translate(), Terms[i].SearchPredicateDescription));
				}
				return result.ToString();
			}
		}

		#endregion

		#region UISavedSetting Members

		/// <summary>
		/// Each call adds another handler and fires Notify at once, so every row's picker is
		/// coloured now and again on every later change, including rows added later.
		/// </summary>
		public void IndicateSavedSetting() {
			this.Notify += delegate {
				foreach (SearchTerm term in Terms) {
					term.IndicateSavedSetting();
				}
			};
			this.Notify();
		}

		#endregion

		#region Callee serialization
		/// <summary>
		/// Writes a stable name for each known client-side callable, so that CalleeFromStream can
		/// map it back to the same static instance. Any other callable throws.
		/// </summary>
		internal static void CalleeToStream(BinaryWriter writer, SqlExpression.ICallable callable) {
			if (callable == MatchStringExact) {
				writer.Write(KB.I("MatchStringExact"));
				return;
			}
			if (callable == MatchStringStart) {
				writer.Write(KB.I("MatchStringStart"));
				return;
			}
			if (callable == MatchStringEnd) {
				writer.Write(KB.I("MatchStringEnd"));
				return;
			}
			if (callable == MatchStringAnywhere) {
				writer.Write(KB.I("MatchStringAnywhere"));
				return;
			}
			if (callable == MatchStringPattern) {
				writer.Write(KB.I("MatchStringPattern"));
				return;
			}
			if (callable == TranslateKey) {
				writer.Write(KB.I("TranslateKey"));
				return;
			}
			throw new NotImplementedException(KB.I("Unable to serialize callee in SearchTerm"));
		}
		/// <summary>
		/// The inverse of CalleeToStream. An unknown name throws instead of returning null.
		/// </summary>
		internal static SqlExpression.ICallable CalleeFromStream(BinaryReader reader) {
			switch (reader.ReadString()) {
			case "MatchStringExact":
				return MatchStringExact;
			case "MatchStringStart":
				return MatchStringStart;
			case "MatchStringEnd":
				return MatchStringEnd;
			case "MatchStringAnywhere":
				return MatchStringAnywhere;
			case "MatchStringPattern":
				return MatchStringPattern;
			case "TranslateKey":
				return TranslateKey;
			default:
				throw new NotImplementedException(KB.I("Unable to deserialize callee in SearchTerm"));
			}
		}
		#endregion

		#region LIKE pattern escaping
		/// <summary>
		/// Puts each LIKE special character in brackets so it is matched literally: "a_b%" becomes
		/// "a[_]b[%]".
		/// </summary>
		private static string EscapeLiteralTextForLike(object literalString) {
			return EscapeRegex.Replace((string)literalString, KB.I("[${patchar}]"));
		}
		/// <summary>
		/// True when the text contains [, % or _ only in the bracketed forms that
		/// EscapeLiteralTextForLike produces. Only such text can be unescaped without loss.
		/// </summary>
		private static bool TestEscapedLiteralTextForLike(object literalString) {
			return ValidEscapedRegex.Match((string)literalString).Success;
		}
		/// <summary>
		/// Removes the brackets that EscapeLiteralTextForLike added: "a[_]b" becomes "a_b".
		/// </summary>
		private static string UnEscapeLiteralTextForLike(object literalString) {
			return UnescapeRegex.Replace((string)literalString, KB.I("${patchar}"));
		}
		#endregion

		/// <summary>
		/// True when the field's Fmt carries enum text and every listed value is a member of the
		/// field's type. An enum list with no values therefore also counts.
		/// </summary>
		private static bool SuppliesEnumValues(SearchValue searchValue) {
			if (searchValue.ParameterFmt == null)
				return false;
			EnumValueTextRepresentations enumValues = Fmt.GetEnumText(searchValue.ParameterFmt);
			if (enumValues == null)
				return false;
			foreach (object v in enumValues.Values) {
				if (searchValue.TypeInfo.CheckMembership(v) != null)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Combines two Fmts for one type. It returns the original when they are the same object,
		/// and null when any compared setting differs. Otherwise it returns the original, taking
		/// the new monospace setting when one is given: a null monospace on either side does not
		/// block the merge.
		/// </summary>
		public static Fmt MergeFmt(Fmt originalFmt, Fmt newFmt, TypeInfo type) {
			if (originalFmt == newFmt)
				return originalFmt;
			if (Fmt.GetEnumText(originalFmt) != Fmt.GetEnumText(newFmt))
				return null;
			if (Fmt.GetPickFrom(originalFmt) != Fmt.GetPickFrom(newFmt))
				return null;
			if (Fmt.GetPickFromDisabler(originalFmt) != Fmt.GetPickFromDisabler(newFmt))
				return null;
			if (Fmt.GetEditTextHandler(originalFmt, type) != Fmt.GetEditTextHandler(newFmt, type))
				return null;
			if (Fmt.GetUsage(originalFmt) != Fmt.GetUsage(newFmt))
				return null;
			if (Fmt.GetLineCount(originalFmt) != Fmt.GetLineCount(newFmt))
				return null;
			// A custom session now comes with the pick-from Tbl, which is compared above.
			bool? oldMonospace = Fmt.GetMonospace(originalFmt);
			bool? newMonospace = Fmt.GetMonospace(newFmt);
			if (oldMonospace.HasValue && newMonospace.HasValue && oldMonospace.Value != newMonospace.Value)
				return null;
			if (newMonospace.HasValue)
				return originalFmt.CloneWithChanges(Fmt.SetMonospace(newMonospace));
			return originalFmt;
		}

		#region Client-side match functions
		/// <summary>
		/// Client-side calls get the parameter as args[0] and the field value as args[1], in the
		/// order the handler templates list them. A null field never matches. Here the trimmed
		/// parameter is compared with the field ignoring case.
		/// </summary>
		private static readonly SqlExpression.CLRCallable MatchStringExact = new SqlExpression.CLRCallable((object[] args) => {
			return args[1] != null && string.Compare((string)args[1], ((string)args[0]).Trim(), true) == 0;
		}, BoolTypeInfo.NonNullUniverse);
		/// <summary>
		/// Start, end and contains tests lower-case both strings before comparing, and unlike the
		/// exact match they do not trim the parameter.
		/// </summary>
		private static readonly SqlExpression.CLRCallable MatchStringStart = new SqlExpression.CLRCallable((object[] args) => {
			return args[1] != null && ((string)args[1]).ToLower().StartsWith(((string)args[0]).ToLower());
		}, BoolTypeInfo.NonNullUniverse);
		private static readonly SqlExpression.CLRCallable MatchStringEnd = new SqlExpression.CLRCallable((object[] args) => {
			return args[1] != null && ((string)args[1]).ToLower().EndsWith(((string)args[0]).ToLower());
		}, BoolTypeInfo.NonNullUniverse);
		private static readonly SqlExpression.CLRCallable MatchStringAnywhere = new SqlExpression.CLRCallable((object[] args) => {
			return args[1] != null && ((string)args[1]).ToLower().Contains(((string)args[0]).ToLower());
		}, BoolTypeInfo.NonNullUniverse);
		/// <summary>
		/// args[0] is the Regex object that the handler's builder puts into the expression, not the
		/// pattern text.
		/// </summary>
		private static readonly SqlExpression.CLRCallable MatchStringPattern = new SqlExpression.CLRCallable((object[] args) => {
			return args[1] != null && ((Regex)args[0]).IsMatch((string)args[1]);
		}, BoolTypeInfo.NonNullUniverse);
		/// <summary>
		/// Lets a translation-key field be compared as text. A null key gives null, which equals no
		/// search string.
		/// </summary>
		private static readonly SqlExpression.CLRCallable TranslateKey = new SqlExpression.CLRCallable((object[] args) => {
			if (args[0] != null)
				return ((Key)args[0]).Translate();
			return null;
		}, new StringTypeInfo(1, 128, 0, false, false, false));
		#endregion

		/// <summary>
		/// Separates relative-date controls from standard ones in the pooling so neither is reused
		/// for the other.
		/// </summary>
		private static readonly object RelativeDatePoolingToken = KB.I("Relative Date Pooling Token");

		#region Default condition handlers
		/// <summary>
		/// Handlers come in groups by field type. The string and translation-key relations exist in
		/// a Client form that uses the CLR callables and, for strings, a Server form that uses LIKE
		/// or plain comparisons, so each context sees one handler per name. Date, ordered, boolean,
		/// null and set handlers carry no context argument, so they are valid in both.
		/// </summary>
		private static readonly UIHandler[] DefaultUIHandlers = new UIHandler[] {
			// Null tests
			new UIHandler(sv => sv.TypeInfo.AllowNull && !sv.TypeInfo.SubtypeOf(NullTypeInfo.Universe),
				KB.K("¯Is null"), KB.K("is null"), null,
				UIHandler.SourcePlaceholder.IsNull()),
			new UIHandler(sv => sv.TypeInfo.AllowNull && !sv.TypeInfo.SubtypeOf(NullTypeInfo.Universe),
				KB.K("¯Is not null"), KB.K("is not null"), null,
				UIHandler.SourcePlaceholder.IsNotNull()),
			// String tests
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Contains"), KB.K("contains '{0}'"), null,
				SqlExpression.Call(MatchStringAnywhere, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// Every string relation rejects an empty or null search string here, which
						// keeps the row invalid until text is typed.
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Contains"), KB.K("contains '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// The server form stores the text as a LIKE pattern: "50%" becomes
						// "%50[%]%". Reading back requires a string constant with a leading and
						// trailing % and properly escaped contents, so a hand-written pattern with
						// bare wildcards is not claimed by this handler.
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant("%" + EscapeLiteralTextForLike(parameterValue) + "%"),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).StartsWith("%") && ((string)paramExpr.ConstantVal).EndsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1, ((string)paramExpr.ConstantVal).Length - 2)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1, ((string)paramExpr.ConstantVal).Length - 2)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not contain"), KB.K("does not contain '{0}'"), null,
				SqlExpression.Call(MatchStringAnywhere, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }).Not(),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not contain"), KB.K("does not contain '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]).Not(),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant("%" + EscapeLiteralTextForLike(parameterValue) + "%"),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).StartsWith("%") && ((string)paramExpr.ConstantVal).EndsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1, ((string)paramExpr.ConstantVal).Length - 2)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1, ((string)paramExpr.ConstantVal).Length - 2)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Equals"), KB.K("equals '{0}'"), null,
				SqlExpression.Call(MatchStringExact, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Equals"), KB.K("equals '{0}'"), null,
				UIHandler.SourcePlaceholder.Eq(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not equal"), KB.K("does not equal '{0}'"), null,
				SqlExpression.Call(MatchStringExact, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }).Not(),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not equal"), KB.K("does not equal '{0}'"), null,
				UIHandler.SourcePlaceholder.NEq(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Starts with"), KB.K("starts with '{0}'"), null,
				SqlExpression.Call(MatchStringStart, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Starts with"), KB.K("starts with '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// Starts with keeps only a trailing %, so the recogniser strips one
						// character from the end. Ends with mirrors this with a leading %.
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant(EscapeLiteralTextForLike(parameterValue) + "%"),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).EndsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(0, ((string)paramExpr.ConstantVal).Length - 1)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(0, ((string)paramExpr.ConstantVal).Length - 1)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Ends with"), KB.K("ends with '{0}'"), null,
				SqlExpression.Call(MatchStringEnd, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Ends with"), KB.K("ends with '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant("%" + EscapeLiteralTextForLike(parameterValue)),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).StartsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not start with"), KB.K("does not start with '{0}'"), null,
				SqlExpression.Call(MatchStringStart, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }).Not(),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not start with"), KB.K("does not start with '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]).Not(),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant(EscapeLiteralTextForLike(parameterValue) + "%"),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).EndsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(0, ((string)paramExpr.ConstantVal).Length - 1)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(0, ((string)paramExpr.ConstantVal).Length - 1)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not end with"), KB.K("does not end with '{0}'"), null,
				SqlExpression.Call(MatchStringEnd, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }).Not(),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not end with"), KB.K("does not end with '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]).Not(),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					},
					parameterValue => SqlExpression.Constant("%" + EscapeLiteralTextForLike(parameterValue)),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ConstantVal is string && paramExpr.ResultType is StringTypeInfo
						&& ((string)paramExpr.ConstantVal).StartsWith("%")
						&& TestEscapedLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1)),
					paramExpr => UnEscapeLiteralTextForLike(((string)paramExpr.ConstantVal).Substring(1)))),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Matches pattern"), KB.K("matches '{0}'"), null,
				SqlExpression.Call(MatchStringPattern, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// The client pattern is checked by compiling it with the same options the
						// builder uses, so an invalid regular expression shows its
						// ArgumentException on the parameter.
						if (string.IsNullOrEmpty((string)parameterValue))
							return new GeneralException(KB.K("A search pattern is required"));
						try {
							new Regex((string)parameterValue, RegexOptions.IgnoreCase | RegexOptions.Singleline);
						} catch (ArgumentException e) {
							return e;
						}
						return null;
					},
					parameterValue => SqlExpression.Object(ObjectTypeInfo.NonNullUniverse, new Regex((string)parameterValue, RegexOptions.IgnoreCase | RegexOptions.Singleline)),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ResultType is ObjectTypeInfo && paramExpr.ConstantVal is Regex,
					paramExpr => ((Regex)paramExpr.ConstantVal).ToString())),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Matches pattern"), KB.K("matches '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// The server pattern uses the default constant builder, so the text goes
						// into LIKE as typed and its % and _ act as wildcards.
						if (string.IsNullOrEmpty((string)parameterValue))
							return new GeneralException(KB.K("A search pattern is required"));
						return null;
					})),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not match pattern"), KB.K("does not match '{0}'"), null,
				SqlExpression.Call(MatchStringPattern, new SqlExpression[] { UIHandler.ValuePlaceholders[0], UIHandler.SourcePlaceholder }).Not(),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (string.IsNullOrEmpty((string)parameterValue))
							return new GeneralException(KB.K("A search pattern is required"));
						try {
							new Regex((string)parameterValue, RegexOptions.IgnoreCase | RegexOptions.Singleline);
						} catch (ArgumentException e) {
							return e;
						}
						return null;
					},
					parameterValue => SqlExpression.Object(ObjectTypeInfo.NonNullUniverse, new Regex((string)parameterValue, RegexOptions.IgnoreCase | RegexOptions.Singleline)),
					paramExpr => paramExpr.Op == SqlExpression.OpName.Constant && paramExpr.ResultType is ObjectTypeInfo && paramExpr.ConstantVal is Regex,
					paramExpr => ((Regex)paramExpr.ConstantVal).ToString())),
			new UIHandler(sv => sv.TypeInfo is StringTypeInfo,
				KB.K("Does not match pattern"), KB.K("does not match '{0}'"), null,
				UIHandler.SourcePlaceholder.Like(UIHandler.ValuePlaceholders[0]).Not(),
				Context.Server,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (string.IsNullOrEmpty((string)parameterValue))
							return new GeneralException(KB.K("A search pattern is required"));
						return null;
					})),
			// Date tests
			new UIHandler(sv => sv.TypeInfo is DateTimeTypeInfo,
				KB.K("Is in the range"), KB.K("is in the range from {0} to {1}"),
				(TypeInfo sourceType, object[] operands) => {
					// The upper date is stored as typed, so equal limits are allowed. The
					// expression itself adds a day to the upper bound: from D1 to D2 builds "field
					// >= D1 and field < D2 + one day", which covers the whole of D2.
					if (!((DateTime)operands[0] > (DateTime)operands[1]))
						return null;
					return new GeneralException(KB.K("Upper limit is less than lower limit"));
				},
				UIHandler.SourcePlaceholder.GEq(UIHandler.ValuePlaceholders[0]).And(UIHandler.SourcePlaceholder.Lt(UIHandler.ValuePlaceholders[1])),
				new UIHandler.ParameterInfoNode(DateTimeTypeInfo.NonNullableOneDayEpsilon,
					(vs, value) => {
						// Entering the start date suggests it for the end date, which fills the
						// end only while it is still invalid; entering the end date does the same
						// for the start.
						vs(1, value);
						return null;
					}),
				new UIHandler.ParameterInfoNode(DateTimeTypeInfo.NonNullableOneDayEpsilon,
					(vs, value) => {
						vs(0, value);
						return null;
					},
					exprBuilder: parameterValue => SqlExpression.Constant((DateTime)parameterValue + Dalsavik.Libraries.Extensions.TimeSpan.OneDay),
					parameterExtractor: expressionParameterValue => (DateTime)expressionParameterValue.ConstantVal - Dalsavik.Libraries.Extensions.TimeSpan.OneDay)),
			new UIHandler(sv => sv.TypeInfo is DateTimeTypeInfo,
				KB.K("Is on or after"), KB.K("is on or after {0}"), null,
				UIHandler.SourcePlaceholder.GEq(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(DateTimeTypeInfo.NonNullableOneDayEpsilon)),
			new UIHandler(sv => sv.TypeInfo is DateTimeTypeInfo,
				KB.K("Is on or before"), KB.K("is on or before {0}"), null,
				UIHandler.SourcePlaceholder.Lt(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(DateTimeTypeInfo.NonNullableOneDayEpsilon,
					exprBuilder: parameterValue => SqlExpression.Constant((DateTime)parameterValue + Dalsavik.Libraries.Extensions.TimeSpan.OneDay),
					parameterExtractor: expressionParameterValue => (DateTime)expressionParameterValue.ConstantVal - Dalsavik.Libraries.Extensions.TimeSpan.OneDay)),
			new UIHandler(sv => sv.TypeInfo is DateTimeTypeInfo,
				KB.K("Relative to current date"), null, null,
				(SearchValue source, object[] parameters) => ((SqlExpression)parameters[0]).SubstituteNodes(new Dictionary<SqlExpression, SqlExpression>() { { UIHandler.SourcePlaceholder, SqlExpression.CustomLeafNode(source) } }),
				(SqlExpression exprTerm, ref SqlExpression source, ref object[] defaultParameters) => {
					// The relative-date handler stores the whole condition as its single
					// parameter. Reading it back finds the field in the expression and replaces it
					// with SourcePlaceholder, using structural equality, so that the parameter can
					// be edited and built again for any field.
					if (RelativeDateControl.AnalyzeExpression(exprTerm, out source) == null)
						return false;
					defaultParameters = new SqlExpression[] {
						exprTerm.SubstituteNodes(new Dictionary<SqlExpression, SqlExpression>(SqlExpression.EqualityComparer.Instance) { { source, UIHandler.SourcePlaceholder } })
					};
					return true;
				},
				(object[] parameters, SearchValue searchValue) => RelativeDateControl.FormatExpression((SqlExpression)parameters[0], UIHandler.SourcePlaceholder),
				new UIHandler.ParameterInfoNode(BoolTypeInfo.NonNullUniverse,
					null,
					parameterValue => (SqlExpression)parameterValue,
					paramExpr => RelativeDateControl.AnalyzeExpression(paramExpr, UIHandler.SourcePlaceholder) != null,
					paramExpr => paramExpr,
					(parameterValue, searchValue) => RelativeDateControl.FormatExpression((SqlExpression)parameterValue, UIHandler.SourcePlaceholder),
					poolingToken => poolingToken == RelativeDatePoolingToken,
					(TypeInfo tinfo, Fmt fmt, UIFactory uiFactory, XAFClient DB, out object poolingToken) => {
						// Every relative-date parameter gets a RelativeDateControl tied to
						// SourcePlaceholder, pooled under its own token.
						poolingToken = RelativeDatePoolingToken;
						return new RelativeDateControl(uiFactory, null, null, UIHandler.SourcePlaceholder);
					})),
			// Translation key tests
			new UIHandler(sv => sv.TypeInfo is TranslationKeyTypeInfo,
				KB.K("Equals"), KB.K("equals '{0}'"), null,
				SqlExpression.Call(TranslateKey, new SqlExpression[] { UIHandler.SourcePlaceholder }).Eq(UIHandler.ValuePlaceholders[0]),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						// Translation-key fields are compared through TranslateKey on the client
						// only, so they have no Server form.
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			new UIHandler(sv => sv.TypeInfo is TranslationKeyTypeInfo,
				KB.K("Does not equal"), KB.K("does not equal '{0}'"), null,
				SqlExpression.Call(TranslateKey, new SqlExpression[] { UIHandler.SourcePlaceholder }).NEq(UIHandler.ValuePlaceholders[0]),
				Context.Client,
				new UIHandler.ParameterInfoNode(new StringTypeInfo(1, 128, 0, false, false, false),
					(vs, parameterValue) => {
						if (!string.IsNullOrEmpty((string)parameterValue))
							return null;
						return new GeneralException(KB.K("A search string is required"));
					})),
			// Ordered value tests
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo),
				KB.K("Is equal to"), KB.K("= '{0}'"), null,
				UIHandler.SourcePlaceholder.Eq(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo) && !SuppliesEnumValues(sv),
				KB.K("Is greater or equal to"), KB.K(">= '{0}'"), null,
				UIHandler.SourcePlaceholder.GEq(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo) && !SuppliesEnumValues(sv),
				KB.K("Is greater than"), KB.K("> '{0}'"), null,
				UIHandler.SourcePlaceholder.Gt(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo),
				KB.K("Is not equal to"), KB.K("<> '{0}'"), null,
				UIHandler.SourcePlaceholder.NEq(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo) && !SuppliesEnumValues(sv),
				KB.K("Is less than"), KB.K("< '{0}'"), null,
				UIHandler.SourcePlaceholder.Lt(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo) && !SuppliesEnumValues(sv),
				KB.K("Is less than or equal to"), KB.K("<= '{0}'"), null,
				UIHandler.SourcePlaceholder.LEq(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(sv => sv.TypeInfo is OrderedTypeInfo && !(sv.TypeInfo is DateTimeTypeInfo) && !SuppliesEnumValues(sv),
				KB.K("Is between"), KB.K("between '{0}' and '{1}'"),
				(TypeInfo sourceType, object[] operands) => {
					// Unlike the date range, both limits are inclusive, LEq on the upper one.
					// Equal limits pass because only a lower limit greater than the upper one is
					// rejected, as the type's GenericGreaterThan decides.
					if (!sourceType.GenericGreaterThan(operands[0], operands[1]))
						return null;
					return new GeneralException(KB.K("Upper limit is less than lower limit"));
				},
				UIHandler.SourcePlaceholder.GEq(UIHandler.ValuePlaceholders[0]).And(UIHandler.SourcePlaceholder.LEq(UIHandler.ValuePlaceholders[1])),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt,
					(vs, value) => {
						// Each limit suggests itself to the other, as in the date range.
						vs(1, value);
						return null;
					}),
				new UIHandler.ParameterInfoNode(
					searchValue => searchValue.TypeInfo.IntersectCompatible(ObjectTypeInfo.NonNullUniverse),
					searchValue => searchValue.ParameterFmt,
					(vs, value) => {
						vs(0, value);
						return null;
					})),
			// Boolean tests
			new UIHandler(sv => sv.TypeInfo is BoolTypeInfo && !SuppliesEnumValues(sv),
				KB.K("¯Is true"), KB.K("is true"), null,
				UIHandler.SourcePlaceholder),
			new UIHandler(sv => sv.TypeInfo is BoolTypeInfo && !SuppliesEnumValues(sv),
				KB.K("¯Is false"), KB.K("is false"), null,
				UIHandler.SourcePlaceholder.Not()),
			// Set membership tests
			new UIHandler(sv => Fmt.GetPickFrom(sv.ParameterFmt) != null,
				KB.K("Is one of"), KB.K("is specific record(s)"), null,
				UIHandler.SourcePlaceholder.In(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => new SetTypeInfo(false, searchValue.TypeInfo, 1, null),
					searchValue => searchValue.ParameterFmt)),
			new UIHandler(SuppliesEnumValues,
				KB.K("Is one of"), KB.K("is one of {0}"), null,
				UIHandler.SourcePlaceholder.In(UIHandler.ValuePlaceholders[0]),
				new UIHandler.ParameterInfoNode(
					searchValue => new SetTypeInfo(false, searchValue.TypeInfo, 1, null),
					searchValue => searchValue.ParameterFmt)),
		};
		#endregion

		/// <summary>
		/// Finds a single [, % or _ and names it patchar, so the replacement can wrap it in
		/// brackets.
		/// </summary>
		private static readonly Regex EscapeRegex = new Regex(KB.I("(?<patchar>[[%_])"));
		/// <summary>
		/// Accepts text made only of ordinary characters and bracketed special characters, as
		/// produced by EscapeRegex.
		/// </summary>
		private static readonly Regex ValidEscapedRegex = new Regex(KB.I("^([^[%_]|\\[[[%_]\\])*$"));
		/// <summary>
		/// Finds a bracketed special character and keeps just the character inside.
		/// </summary>
		private static readonly Regex UnescapeRegex = new Regex(KB.I("\\[(?<patchar>[[%_])\\]"));
	}
}
