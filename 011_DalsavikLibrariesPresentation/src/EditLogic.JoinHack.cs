using System;
using System.Diagnostics;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This EditorInitValue retrieves the value of a control on a BrowseDialog within the Editor's LargeSelector for Presentation.Browser Filter clause
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Filter"/>
	[DebuggerDisplay("{DebugName}")]
	public class InSubBrowserValue : DualInitValue {
		/// <summary>
		/// Key under which the Picker was registered on the Editor's manager when the LargeSelector
		/// was declared.
		/// </summary>
		readonly object PickerIdTagInEditor;
		readonly BrowserInitValue ValueWithinPicker;

		// The constructor must be passed the key used for the Picker on the Editor's manager (provided when the LargeSelector was declared).
		// We also need the BrowserInitValue for the field within the Picker BrowseDialog
		public InSubBrowserValue(object pickerIdTagInEditor, BrowserInitValue valueWithinPicker) {
			PickerIdTagInEditor = pickerIdTagInEditor;
			ValueWithinPicker = valueWithinPicker;
		}

		/// <summary>
		/// The value comes from a field inside the Picker, so its type is that field's type, not
		/// anything on the Editor.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo { get {
				return ValueWithinPicker.TypeInfo;
			} }
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetSubBrowserNotifyingSource(PickerIdTagInEditor, ValueWithinPicker);
		}
		/// <summary>
		/// Whether the result depends on the current row is decided by BrowseLogic, not here.
		/// </summary>
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			return bl.GetSubBrowserSource(PickerIdTagInEditor, ValueWithinPicker, viewIndex, out needsContext);
		}
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return bl.GetSubBrowserNotifyingSource(PickerIdTagInEditor, ValueWithinPicker, viewIndex);
		}
	}

	/// <summary>
	/// This EditorInitValue retrieves the value of an EditBuffer path.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.LogicalBase.SetDuringLogic"/>
	[DebuggerDisplay("{DebugName}")]
	public class EditorPathValue : EditorInitValue {
		/// <summary>
		/// Record set index within the EditBuffer; the single-argument constructor uses 0.
		/// </summary>
		internal readonly int RecordSet;
		internal readonly DBI_Path Path;
		public EditorPathValue(DBI_Path path)
			: this(path, 0) {
		}
		public EditorPathValue(DBI_Path path, int recordSet) {
			Path = path;
			RecordSet = recordSet;
		}

		public TypeInfo.TypeInfo TypeInfo { get {
				return Path.ReferencedColumn.EffectiveType;
			} }
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetPathNotifyingSource(Path, RecordSet);
		}
	}

	/// <summary>
	/// This EditInitTarget sets the value of an EditBuffer path.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Creator.Path"/>
	[DebuggerDisplay("{DebugName}")]
	public class PathTarget : EditInitTarget {
		public DBI_Path PathInEditBuffer;
		public int RecordSet;
		public PathTarget(DBI_Path pathInEditBuffer)
			: this(pathInEditBuffer, 0) {
		}
		public PathTarget(DBI_Path pathInEditBuffer, int recordSet) {
			PathInEditBuffer = pathInEditBuffer;
			RecordSet = recordSet;
		}
		/// <summary>
		/// The sink writes straight into the record manager's value for this path and record set.
		/// </summary>
		public Sink GetSink(EditLogic context) {
			return context.RecordManager.GetPathValue(PathInEditBuffer, RecordSet);
		}
	}

	/// <summary>
	/// This EditInitTarget sets the value of an EditBuffer path.   
	/// </summary>
	/// <remarks>Identical to <see cref="PathTarget"/>.</remarks>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Creator.Path"/>
	[DebuggerDisplay("{DebugName}")]
	public class PathOrFilterTarget : EditInitTarget {
		public DBI_Path PathInEditBuffer;
		public int RecordSet;
		public PathOrFilterTarget(DBI_Path pathInEditBuffer)
			: this(pathInEditBuffer, 0) {
		}
		public PathOrFilterTarget(DBI_Path pathInEditBuffer, int recordSet) {
			PathInEditBuffer = pathInEditBuffer;
			RecordSet = recordSet;
		}
		public Dalsavik.Libraries.DataFlow.Sink GetSink(EditLogic context) {
			return context.RecordManager.GetPathValue(PathInEditBuffer, RecordSet);
		}
	}

	/// <summary>
	/// This EditorInitValue retrieves the value of a path in the BrowseBuffer.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class BrowserPathValue : BrowserInitValue {
		internal readonly DBI_Path Path;
		#region BrowserInitValue Members
		/// <summary>
		/// A BrowseBuffer path is read from the current row, so the source always needs the row
		/// context.
		/// </summary>
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			needsContext = true;
			// The context path is mapped to a table path for record set 0 before the display
			// source is looked up.
			return bl.GetTblPathDisplaySource(bl.MapContextPathToTblPath(Path, 0), viewIndex);
		}

		public TypeInfo.TypeInfo TypeInfo { get {
				return Path.ReferencedColumn.EffectiveType;
			} }

		/// <summary>
		/// The display source is wrapped so that listeners are notified whenever RowContentChanged
		/// fires.
		/// </summary>
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return new BrowseLogic.BrowserNotifyingSource(ref bl.RowContentChanged, bl.GetTblPathDisplaySource(bl.MapContextPathToTblPath(this.Path, 0), viewIndex));
		}
		#endregion
		public BrowserPathValue(DBI_Path path) {
			Path = path;
		}
	}

	/// <summary>
	/// This EditorInitValue retrieves the value of an expression evaluated in the BrowseBuffer.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class BrowserExpressionValue : BrowserInitValue {
		internal readonly TblServerQueryValue Expression;
		#region BrowserInitValue Members
		/// <summary>
		/// Expression is expected to be either a TblQueryExpression or a TblQueryPath. Any other
		/// subtype makes the cast below throw.
		/// </summary>
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			needsContext = true;
			// An SQL expression is evaluated against the context row. A plain path goes through
			// the same mapping as BrowserPathValue.
			var expr = Expression as TblQueryExpression;
			if (expr != null)
				return bl.GetContextSqlExpressionSource(expr.Expr);
			return bl.GetTblPathDisplaySource(bl.MapContextPathToTblPath(((TblQueryPath)Expression).Path, 0), viewIndex);
		}

		public TypeInfo.TypeInfo TypeInfo { get {
				return Expression.GetTypeInfo();
			} }

		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			var expr = Expression as TblQueryExpression;
			if (expr != null)
				return new BrowseLogic.BrowserNotifyingSource(ref bl.RowContentChanged, bl.GetContextSqlExpressionSource(expr.Expr));
			return new BrowseLogic.BrowserNotifyingSource(ref bl.RowContentChanged, bl.GetTblPathDisplaySource(bl.MapContextPathToTblPath(((TblQueryPath)Expression).Path, 0), viewIndex));
		}
		#endregion

		public BrowserExpressionValue(TblServerQueryValue Expression) {
			this.Expression = Expression;
		}
	}

	/// <summary>
	/// This BrowserInitValue/EditorInitValue retrieves the value of a path in the
	/// editor's record is a Source of a Editor/Browse initial value.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class DualPathValue : BrowserPathValue, DualInitValue {
		/// <summary>
		/// The browser side is inherited unchanged. The editor side always reads record set 0.
		/// </summary>
		public DualPathValue(DBI_Path path) : base(path) {
		}
		#region EditorInitValue Members
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetPathNotifyingSource(Path, 0);
		}
		#endregion
	}

	/// <summary>
	/// This BrowserInitValue/EditorInitValue retrieves the value of a Logic variable
	/// is a Source of a Editor/Browse initial value.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Variable.Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class VariableValue : DualInitValue {
		internal readonly DBI_Variable Variable;

		public VariableValue(DBI_Variable var) {
			Variable = var;
		}

		#region BrowserInitValue Members
		/// <summary>
		/// A Logic variable does not vary per row, so no row context is needed.
		/// </summary>
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			needsContext = false;
			return bl.GetDataVariableSource(Variable);
		}

		public TypeInfo.TypeInfo TypeInfo { get {
				return Variable.EffectiveType;
			} }

		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return new BrowseLogic.BrowserNotifyingSource(ref bl.RowContentChanged, bl.GetDataVariableSource(Variable));
		}
		#endregion
		#region EditorInitValue Members
		/// <summary>
		/// Editors get their own variable source, so change notification comes from EditLogic
		/// rather than from RowContentChanged.
		/// </summary>
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetVariableNotifyingSource(Variable);
		}
		#endregion
	}

	/// <summary>
	/// This BrowserInitValue/EditorInitValue retrieves the value of a control in the logic context
	/// is a Source of a Editor/Browse initial value.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.ControlCreation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Control(object,object,long,int,long,int)"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.ControlCreation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.SvrReport"/>
	[DebuggerDisplay("{DebugName}")]
	public class ControlValue : DualInitValue {
		internal readonly object IdTag;
		public ControlValue(object idTag) {
			IdTag = idTag;
		}
		#region BrowserInitValue Members
		/// <summary>
		/// Control values are untyped, so the universal object type is reported.
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo { get {
				return global::Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe;
			} }
		/// <summary>
		/// BrowseUI decides whether the control's value depends on the row.
		/// </summary>
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			return bl.BrowseUI.GetControlNotifyingSource(IdTag, out needsContext);
		}
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			// The needs-context flag is not wanted here and is discarded.
			bool needsContext;
			return bl.BrowseUI.GetControlNotifyingSource(IdTag, out needsContext);
		}
		#endregion
		#region EditorInitValue Members
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetControlNotifyingSource(IdTag);
		}
		#endregion
	}

	/// <summary>
	/// This BrowserInitValue/EditorInitValue retrieves the value of a control in the logic context
	/// is a Source of a Editor/Browse initial value even if the control FormCustomizationLogic.Control
	/// has not been called for the current BrowserIterationState.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.ControlCreation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Control(object,object,long,int,long,int)"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.ControlCreation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.SvrReport"/>
	[DebuggerDisplay("{DebugName}")]
	public class ControlUncheckedValue : DualInitValue {
		/// <summary>
		/// Unlike ControlValue, reads go through the unchecked control source.
		/// </summary>
		internal readonly object IdTag;
		public ControlUncheckedValue(object idTag) {
			IdTag = idTag;
		}
		#region BrowserInitValue Members
		public TypeInfo.TypeInfo TypeInfo { get {
				return global::Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe;
			} }
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			needsContext = true;
			return bl.BrowseUI.GetControlUncheckedNotifyingSource(IdTag, out needsContext);
		}
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			bool needsContext;
			return bl.BrowseUI.GetControlUncheckedNotifyingSource(IdTag, out needsContext);
		}
		#endregion
		#region EditorInitValue Members
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return ec.GetControlUncheckedNotifyingSource(IdTag);
		}
		#endregion
	}

	/// <summary>
	/// This EditInitTarget/BrowserInitTarget sets the value of a control in the logic context
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Action(Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Action,Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Setter,Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Setter)"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Action(Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Action,Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Setter,Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Setter,Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Action)"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Creator.ControlSetter"/>
	public class ControlTarget : DualInitTarget {
		internal readonly object IdTag;
		public ControlTarget(object idTag) {
			IdTag = idTag;
		}
		#region EditInitTarget Members
		/// <summary>
		/// The sink is resolved through EditLogic each time it is requested.
		/// </summary>
		public Sink GetSink(EditLogic context) {
			return context.GetControlSink(IdTag);
		}
		#endregion
	}

	/// <summary>
	/// This BrowserInitValue retrieves the value of a tagged filter on a BrowseDialog
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Filter"/>
	public class BrowserFilterValue : BrowserInitValue {
		internal readonly object FilterIdTagInBrowser;
		public BrowserFilterValue(object filterIdTagInBrowser) {
			FilterIdTagInBrowser = filterIdTagInBrowser;
		}
		#region BrowserInitValue Members
		public TypeInfo.TypeInfo TypeInfo { get {
				return Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe;
			} }
		/// <summary>
		/// Both accessors return the same tagged filter object, which serves as a notifying source
		/// and a plain source alike.
		/// </summary>
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return bl.TaggedFilters[FilterIdTagInBrowser];
		}
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			// A filter belongs to the dialog, not to a row, so no row context is needed.
			needsContext = false;
			return bl.TaggedFilters[FilterIdTagInBrowser];
		}
		#endregion
	}

	/// <summary>
	/// This EditInitTarget sets the value of a control within the logic context and has
	/// it displayed read-only along with a specific message;
	/// this EditInitTarget doesn't affect proper functioning of BrowseDialogs (as it is unusable in BrowserInitTargets)
	/// and is ignored even by the Editor when the dialog is read-only.
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Action"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Creation"/>
	/// <seealso cref="DBI_Creator.ControlReadonlySetter"/>
	[DebuggerDisplay("{DebugName}")]
	public class ControlReadonlyTarget : EditInitTarget {
		readonly object IdTag;
		/// <summary>
		/// Translation key of the message shown alongside the read-only control.
		/// </summary>
		Key ReadonlyMessage;
		public ControlReadonlyTarget(object idTag, Key readonlyMessage) {
			IdTag = idTag;
			ReadonlyMessage = readonlyMessage;
		}
		#region EditInitTarget Members
		public Sink GetSink(EditLogic context) {
			return context.GetControlReadonlySink(IdTag, ReadonlyMessage);
		}
		#endregion
	}

	/// <summary>
	/// This EditorInitValue provides a notion of the next sequence-number a control would receive, even though the actual
	/// sequence value will be deferred until the record is saved to reduce side-effects.
	/// </summary>
	/// <see cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Creation"/>
	/// <see cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Action"/>
	/// <see cref="DBI_Creator.PathSetter"/>
	/// <see cref="DBI_Creator.Path"/>
	[DebuggerDisplay("{DebugName}")]
	public class SequenceCountValue : EditorInitValue {
		private Dalsavik.Libraries.DBAccess.SequenceCountManager sequenceCountManager;
		public SequenceCountValue(Dalsavik.Libraries.DBAccess.SequenceCountManager sequenceCounter) {
			sequenceCountManager = sequenceCounter;
		}

		public TypeInfo.TypeInfo TypeInfo { get {
				return Source.StaticTypeInfo;
			} }

		/// <summary>
		/// A new Source is created on every call. Its value is read only when GetValue is called,
		/// so it reflects the reservation current at that time.
		/// </summary>
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return new Source(sequenceCountManager);
		}

		class Source : NotifyingSource {
			readonly Dalsavik.Libraries.DBAccess.SequenceCountManager sequenceCountManager;
			public Source(Dalsavik.Libraries.DBAccess.SequenceCountManager sequenceCounter) {
				sequenceCountManager = sequenceCounter;
			}

			/// <summary>
			/// Shows the formatted first reserved number. Display alone does not consume the
			/// sequence.
			/// </summary>
			public object GetValue() {
				return sequenceCountManager.GetFormattedFirstReservedSequence();
			}

			public TypeInfo.TypeInfo TypeInfo { get {
					return StaticTypeInfo;
				} }

			public static TypeInfo.TypeInfo StaticTypeInfo { get {
					return global::Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.Universe;
				} }

			#region NotifyingSource Members
			// This source never notifies its handlers of changes.
			public event Notification Notify { add { } remove { } }
			#endregion
		}
	}

	/// <summary>
	/// This is the basis for EditorCalculatedInitValue, BrowserCalculatedInitValue and DualCalculatedInitValue,
	/// whose value is calculated from a number of other InitValues.
	///</summary> 
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Noset_Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Noset_Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public abstract class CalculatedInitValueBase {
		/// <summary>
		/// Order matters: Inputs[i] supplies element i of the array passed to Calculation.
		/// </summary>
		readonly InitValue[] Inputs;
		readonly TypeInfo.TypeInfo pTypeInfo;
		public TypeInfo.TypeInfo TypeInfo { get {
				return pTypeInfo;
			} }
		/// <summary>
		/// Receives one value per input, in the same order as Inputs. With no inputs it receives an
		/// empty array.
		/// </summary>
		public delegate object CalculationDelegate(object[] inputs);
		readonly CalculationDelegate Calculation;
		// Note that we don't have a viewIndex property now, as all our (non constant) input values are accessed at the 'top' (non-pick view)
		public CalculatedInitValueBase(TypeInfo.TypeInfo resultType, CalculationDelegate calculation, params InitValue[] inputs) {
			Inputs = inputs;
			Calculation = calculation;
			pTypeInfo = resultType;
		}

		protected class CalculatedSource : NotifyingSource {
			readonly CalculatedInitValueBase Basis;
			readonly Source[] Inputs;
			/// <summary>
			/// The editor path casts every input to EditorInitValue. An input of any other kind
			/// throws InvalidCastException here.
			/// </summary>
			public CalculatedSource(CalculatedInitValueBase basis, EditLogic ec) {
				Basis = basis;
				Inputs = new NotifyingSource[Basis.Inputs.Length];
				// Filled from the last index down. Each slot is independent, so the direction has
				// no effect on the result.
				for (int i = Inputs.Length; --i >= 0; ) {
					NotifyingSource s = ((EditorInitValue)(Basis.Inputs[i])).GetNotifyingSource(ec);
					Inputs[i] = s;
					// A change in any input is forwarded as one Notify of the combined value. The
					// null check allows there to be no subscribers. These handlers are never
					// detached, so each input keeps this source reachable.
					s.Notify += delegate () {
						if (this.Notify != null)
							Notify();
					};
				}
			}
			/// <summary>
			/// The combined value needs row context as soon as any single input does. With no
			/// inputs it stays false.
			/// </summary>
			public CalculatedSource(CalculatedInitValueBase basis, BrowseLogic ec, int viewIndex, out bool needsContext) {
				Basis = basis;
				needsContext = false;
				Inputs = new Source[Basis.Inputs.Length];
				for (int i = Inputs.Length; --i >= 0; ) {
					Inputs[i] = ((BrowserInitValue)Basis.Inputs[i]).GetSourceForInit(ec, viewIndex, out var subNeedsContext);
					if (subNeedsContext)
						needsContext = true;
				}
			}
			/// <summary>
			/// Same as the editor constructor, but inputs must be BrowserInitValues and are fetched
			/// for viewIndex.
			/// </summary>
			public CalculatedSource(CalculatedInitValueBase basis, BrowseLogic ec, int viewIndex) {
				Basis = basis;
				Inputs = new Source[Basis.Inputs.Length];
				for (int i = Inputs.Length; --i >= 0; ) {
					NotifyingSource s = ((BrowserInitValue)Basis.Inputs[i]).GetNotifyingSourceForInit(ec, viewIndex);
					Inputs[i] = s;
					s.Notify += delegate () {
						if (this.Notify != null)
							Notify();
					};
				}
			}
#region NotifyingSource Members
			public event Notification Notify;
#endregion
#region Source Members
			/// <summary>
			/// Inputs are re-read and Calculation is re-run on every call. Nothing is cached.
			/// </summary>
			public object GetValue() {
				var inputValues = new object[Inputs.Length];
				for (int i = Inputs.Length; --i >= 0; )
					inputValues[i] = Inputs[i].GetValue();
				return Basis.Calculation(inputValues);
			}

			public TypeInfo.TypeInfo TypeInfo { get {
					return Basis.TypeInfo;
				} }
#endregion
		}
	}

	/// <summary>
	/// This EditorInitValue allows a number of other EditorInitValues to drive a new EditorInitValue.
	///</summary> 
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Noset_Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Noset_Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class EditorCalculatedInitValue : CalculatedInitValueBase, EditorInitValue {
		/// <summary>
		/// The typed params array is passed to the base as InitValue[], which relies on array
		/// covariance.
		/// </summary>
		public EditorCalculatedInitValue(TypeInfo.TypeInfo resultType, CalculationDelegate calculation, params EditorInitValue[] inputs)
			: base(resultType, calculation, inputs) {
		}
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return new CalculatedSource(this, ec);
		}
	}

	/// <summary>
	/// This BrowserInitValue allows a number of BrowserInitValues to drive a new BrowserInitValue.
	///</summary> 
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Noset_Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Noset_Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class BrowserCalculatedInitValue : CalculatedInitValueBase, BrowserInitValue {
		public BrowserCalculatedInitValue(TypeInfo.TypeInfo resultType, CalculationDelegate calculation, params BrowserInitValue[] inputs)
			: base(resultType, calculation, inputs) {
		}
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			return new CalculatedSource(this, bl, viewIndex, out needsContext);
		}
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return new CalculatedSource(this, bl, viewIndex);
		}
	}

	/// <summary>
	/// This BrowserInitValue/EditorInitValue allows a number of other BrowserInitValues and/or the shared context to drive a new BrowserInitValue/EditorInitValue
	/// Regardless of the two parts, the context being immutable/constant, the full value is subject to change only when the
	/// context changes (set dialog controls within a dialog - setting them outside the current dialog is fine),
	/// and any changes to the other bits will be notified by the notification in instances of this.
	///</summary> 
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Noset_Creation"/>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Controller.Noset_Creation"/>
	[DebuggerDisplay("{DebugName}")]
	public class DualCalculatedInitValue : CalculatedInitValueBase, DualInitValue {
		/// <summary>
		/// Inputs must serve both editors and browsers, so either CalculatedSource path can cast them.
		/// </summary>
		public DualCalculatedInitValue(TypeInfo.TypeInfo resultType, CalculationDelegate calculation, params DualInitValue[] inputs)
			: base(resultType, calculation, inputs) {
		}
		public NotifyingSource GetNotifyingSource(EditLogic ec) {
			return new CalculatedSource(this, ec);
		}
		public Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext) {
			return new CalculatedSource(this, bl, viewIndex, out needsContext);
		}
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex) {
			return new CalculatedSource(this, bl, viewIndex);
		}
	}
}
