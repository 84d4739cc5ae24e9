using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base class of CommonLogic implementations (implementing the common methods) which doesn't
	/// force a dependency on the ICommonUI
	/// </summary>
	public abstract class CommonLogicBase : IDisposable {
		public enum TraversalVisibility {
			Omit = 0,
			Hide,
			Normal
		}
		public delegate TraversalVisibility VisibilityTester(TblLayoutNode node, TraversalVisibility visibility);
		private const int UseAllFormattedValuesForCalculationLimit = 20; // Should be same as CalculationTransform.DomainCalculationMaximumDomainValue.

		protected CommonLogicBase(
			ICommonUIBase commonUI,
			XAFClient db,
			bool takeDBCustody,
			Tbl tInfo,
			Settings.Container settingsContainer,
			bool callEditorsModally = true) {
			IsDisposed = false;
			CommonUI = commonUI;
			TInfo = tInfo;
			CallEditorsModally = callEditorsModally;
			SettingsContainer = settingsContainer;
			// When the table declares a custom session, the passed connection is kept as
			// OriginalDB and DB becomes the custom session; CreateCustomSession decides through
			// its out argument whether that session is closed on dispose, while custody of the
			// passed connection follows takeDBCustody.
			CustomSessionTbl sd = CustomSessionTbl.Find(TInfo);
			if (sd != null) {
				OriginalDB = db;
				CloseOriginalDBOnDispose = takeDBCustody;
				DB = sd.CreateCustomSession(
						db,
						TInfo.Schema == null ? null : TInfo.Schema.Database,
						out CloseDBOnDispose
					);
			} else {
				// Without a custom session the passed connection is used directly, so only one
				// close flag can be set and the original-connection flag stays false to avoid
				// closing it twice.
				DB = db;
				CloseDBOnDispose = takeDBCustody;
				CloseOriginalDBOnDispose = false;
			}
			// Column formatter properties are computed lazily through this builder; each call runs
			// a distinct query against DB, so DB must be assigned before this line.
			DynamicSizeInformation = new DynamicSizeInformation(new DynamicSizeInformation.Builder((DBI_Column c) => GetFormatterPropertiesForColumn(c)));
		}
		/// <summary>
		/// Indicator showing if this object has been disposed.
		/// </summary>
		protected bool IsDisposed {
			get;
			private set;
		}

		public void Dispose() {
			// Set before the virtual Dispose so overrides can already see the object as disposed.
			IsDisposed = true;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public Dalsavik.Libraries.DBILibrary.DBI_Path MapContextPathToTblPath(Dalsavik.Libraries.DBILibrary.DBI_Path path, int recordSet = 0) {
			return MapContextPathToTblPath(CurrentLayoutTraversalContext, path, recordSet);
		}
		public Dalsavik.Libraries.DBILibrary.DBI_Path MapContextPathToTblPath(NestableContext context, Dalsavik.Libraries.DBILibrary.DBI_Path path, int recordSet = 0) {
			// Walks outward from the given context to the nearest one that can map paths; with no
			// such context only record set 0 maps, unchanged, and any other record set yields
			// null.
			context = NestableContext.GetNextImplementor(context, typeof(ITblLayoutTraversalContext));
			if (context == null) {
				return recordSet == 0 ? path : null;
			} else
				return ((ITblLayoutTraversalContext)context).MapContextPathToTblPath(path, recordSet);
		}

		public Tbl.TblIdentification ContextTblIdentification() {
			return ContextTblIdentification(CurrentLayoutTraversalContext);
		}
		public Tbl.TblIdentification ContextTblIdentification(NestableContext context) {
			// With no mapping context on the stack the identification of this logic's own table is
			// used.
			context = NestableContext.GetNextImplementor(context, typeof(ITblLayoutTraversalContext));
			if (context == null) {
				return TInfo.Identification;
			} else
				return ((ITblLayoutTraversalContext)context).ContextTblIdentification;
		}

		/// <summary>
		/// Free managed and unmanaged resources.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> to indicate being called by an explicit Dispose call, rather than as part of the destructor</param>
		protected virtual void Dispose(bool disposing) {
			// Both connections may be closed when a custom session was created over a connection
			// whose custody was passed in; the custom session is closed first, before the
			// connection it was built on.
			if (CloseDBOnDispose)
				DB.CloseDatabase();
			if (CloseOriginalDBOnDispose)
				OriginalDB.CloseDatabase();
			// Owned objects are disposed after the connections are closed; the list is then
			// cleared so a second Dispose call does not dispose them again.
			foreach (IDisposable o in this.ObjectsToDispose) {
				o.Dispose();
			}
			this.ObjectsToDispose.Clear();
		}
		protected List<IDisposable> ObjectsToDispose = new List<IDisposable>();

		#region Node Structures to describe the layout of browsers and editors
		/// <summary>
		/// Classes used to represent a node in a profile description of the commands that are available for use in a browser.
		/// </summary>
		public class CommandNode {
			/// <summary>
			/// One menu entry: either a nested submenu (Subnodes set, no commands) or a command
			/// with optional parameters.
			/// </summary>
			public class Entry {
				public readonly Key Caption;
				public readonly Image CaptionImage;
				public readonly Key MenuCaption;
				public readonly ICommand ContextualCommand;
				public readonly ICommand ContextFreeCommand;
				public readonly TblUnboundControlNode[] Parameters;
				public readonly CommandNode Subnodes;
				public delegate void UICreatedHandler(object UIObject);
				public readonly UICreatedHandler CreatedHandler;

				public Entry(Image captionImage, Key caption, Key menuCaption, CommandNode subnodes) {
					// Either caption may be null; each falls back to the other, so supplying one
					// is enough for both button and menu text.
					Caption = (caption == null) ? menuCaption : caption;
					CaptionImage = captionImage;
					MenuCaption = (menuCaption == null) ? caption : menuCaption;
					Subnodes = subnodes;
				}
				public Entry(Image captionImage, Key caption, Key menuCaption, ICommand contextualCmd, ICommand contextFreeCmd, UICreatedHandler createdHandler, params TblUnboundControlNode[] parameters) {
					Caption = (caption == null) ? menuCaption : caption;
					CaptionImage = captionImage;
					MenuCaption = (menuCaption == null) ? caption : menuCaption;
					// A non-null contextual command is always wrapped in MultiCommandIfAnyEnabled
					// so alternatives can be added later; an existing wrapper is not wrapped
					// again.
					ContextualCommand = contextualCmd == null || contextualCmd is MultiCommandIfAnyEnabled ? contextualCmd : new MultiCommandIfAnyEnabled(contextualCmd);
					ContextFreeCommand = contextFreeCmd;
					CreatedHandler = createdHandler;
					Parameters = parameters;
				}

				/// <summary>
				/// Valid only on command entries that were given a contextual command; a submenu
				/// entry or a null command makes the cast or call fail.
				/// </summary>
				public void AddContextualCommandAlternative(ICommand contextualCommand) {
					((MultiCommandIfAnyEnabled)ContextualCommand).Add(contextualCommand);
				}
			}
			public CommandNode() {
				Nodes = new List<Entry>();
			}
			/// <summary>
			/// Returns the new child node so callers can keep adding commands beneath it.
			/// </summary>
			public CommandNode CreateNestedNode(Key caption, Key menuCaption) {
				Entry n = new Entry(null, caption, menuCaption, new CommandNode());
				Nodes.Add(n);
				return n.Subnodes;
			}
			public void AddCommand(Key caption, Key menuCaption, ICommand contextualCmd, ICommand contextFreeCmd, Entry.UICreatedHandler createdHandler = null, params TblUnboundControlNode[] parameters) {
				Entry n = new Entry(null, caption, menuCaption, contextualCmd, contextFreeCmd, createdHandler, parameters);
				Nodes.Add(n);
			}

			public void AddCommand(Image captionImage, Key menuCaption, ICommand contextualCmd, ICommand contextFreeCmd, Entry.UICreatedHandler createdHandler = null, params TblUnboundControlNode[] parameters) {
				Entry n = new Entry(captionImage, null, menuCaption, contextualCmd, contextFreeCmd, createdHandler, parameters);
				Nodes.Add(n);
			}

			public List<Entry> Nodes;
		}
		public readonly CommandNode Commands = new CommandNode();

		protected NestableContext CurrentLayoutTraversalContext;

		/// <summary>
		/// Abstract base class which represents the UI-independent derived info for one
		/// TblLayoutNode entry in a profile for one row in a browser.
		/// Note that the BrowserLogic for the current row may be different from the logic object of
		/// the browser, so clearly distinguish the row and browser properties/methods here.
		/// </summary>
		public abstract class TblLayoutNodeInfoBase {
			/// <summary>
			/// Constructor gets a copy of the pertinent (static) information from the definingLayoutNode.
			/// </summary>
			/// <param name="definingLayoutNode"></param>
			public TblLayoutNodeInfoBase(TblLayoutNode definingLayoutNode) {
				tblLayoutNode = definingLayoutNode;
			}
			public TblLayoutNodeInfoBase(ContainerNodeContent rowContents) {
				tblLayoutNode = rowContents.Node;
				RowContents = rowContents;
			}

			public virtual bool HasUI {
				get {
					// A container row has UI when any of its contents does, even without a control
					// of its own.
					return BareControl != null || RowContents != null && RowContents.HasUI;
				}
			}
			public ContainerNodeContent RowContents {
				get;
				private set;
			}
			/// <summary>
			/// Reference to the inner dynamic information, when this is not a container.
			/// </summary>
			public virtual IControl BareControl {
				get;
				set;
			}
			/// <summary>
			/// Return and possibly lazily create a IContainable wrapper for the control. May be null for containers.
			/// </summary>
			/// <returns></returns>
			public virtual IContainable WrappedControl(UIFactory uiFactory) {
				return BareControl;
			}
			/// <summary>
			/// A copy of the definingLayoutNode from the constructor. Holds the true (static) values as specified by the class.
			/// </summary>
			public readonly TblLayoutNode tblLayoutNode;
			/// <summary>
			/// Copy of the originally-declared label from the tblLayoutNode, possibly uniquified after we detect
			/// repetitions in the node label names. That is,
			/// for most applications, Label==LabelTextSource.Key
			/// for those applications that might have 2 checked columns corresponding to 2 different fields of
			/// the any-type column with the same name, one of the labels will be uniquified by adding an (n)
			/// to make them unique.
			/// </summary>
			public Key UniqueLabel;
			// If this is one of multiple columns in a row, Label is ignored, but if this is the only column
			// Label is a Key holding the text to be displayed; if null, text will be taken from the
			// Node itself (and the editor is expected to label itself appropriately).
			public Key Label;
			/// <summary>
			/// If this is one of multiple columns in a row (where Label is ignored), these may optionally display without
			/// a label (they're probably CheckBoxControls that don't need the label for context).
			/// </summary>
			public bool InLine;
		}
		/// <summary>
		/// Abstract base class which represents the dynamic information about one TblLayoutNode entry in the
		/// profile for one row in a browser.
		/// </summary>
		public abstract class TblLayoutNodeInfo : TblLayoutNodeInfoBase {
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
			}
			/// <summary>
			/// Browsers are populated with information about all the editors in the profile.
			/// The browser logic object, if any, associated with the control is preserved here, taken from the
			/// IBrowseUI control assigned to BareControl.
			/// </summary>
			public BrowseLogic BrowserLogic;
			/// <summary>
			/// Whether the control's value depends on the browser's context record, and the view it belongs to.
			/// </summary>
			public bool NeedsContext;
			public int ViewIndex;

			public TblLayoutNodeInfo(ContainerNodeContent rowContents) : base(rowContents) {
			}
			/// <summary>
			/// Reference to the UI control whose values match the static information in the declaration of
			/// this tblLayoutNode of the Tbl (e.g. the static lookup table values).
			/// </summary>
			public IBasicDataControl UncheckedControl;
			private NotifyingValue pUncheckedControlNotifyingValue;
			public NotifyingSource UncheckedControlNotifyingSource {
				get {
					// When checked and unchecked are the same control they share one notifying
					// value, whichever property is read first creates it.
					if (pUncheckedControlNotifyingValue == null && UncheckedControl != null) {
						if (CheckedControl == UncheckedControl && pCheckedControlNotifyingValue != null)
							pUncheckedControlNotifyingValue = pCheckedControlNotifyingValue;
						else
							pUncheckedControlNotifyingValue = new ControlNotifyingValue(UncheckedControl);
					}
					return pUncheckedControlNotifyingValue;
				}
			}

			/// <summary>
			/// the control whose values have been checked to match the types of the Tbl column
			/// and any other declared constraints of the Tbl column
			/// </summary>
			public IBasicDataControl CheckedControl;
			private NotifyingValue pCheckedControlNotifyingValue;
			public NotifyingValue CheckedControlNotifyingValue {
				get {
					// Mirrors the sharing rule of UncheckedControlNotifyingSource so one control
					// never gets two notifying values.
					if (pCheckedControlNotifyingValue == null && CheckedControl != null) {
						if (CheckedControl == UncheckedControl && pUncheckedControlNotifyingValue != null)
							pCheckedControlNotifyingValue = pUncheckedControlNotifyingValue;
						else
							pCheckedControlNotifyingValue = new ControlNotifyingValue(CheckedControl);
					}
					return pCheckedControlNotifyingValue;
				}
			}
			/// <summary>
			/// If this tblLayoutNode is a leaf node, the optional Source and Sink where the logic can attach to
			/// send to or receive from the checked control.
			/// </summary>
			public Source BoundSource;
			/// <summary>
			/// If this tblLayoutNode is a leaf node, the optional Source and Sink where the logic can attach to
			/// send to or receive from the checked control.
			/// </summary>
			public Sink BoundSink;

			public abstract ECol.ValidationTypes ValidationType {
				get;
			}
			public UIFeedbackProvider FeedbackProvider {
				get;
				private set;
			}
			public override IControl BareControl {
				get {
					return base.BareControl;
				}
				set {
					base.BareControl = value;
					// Assigning a control also fills the checked and unchecked controls if they
					// are still unset, so set those first when they must differ from the bare
					// control.
					BrowserLogic = (BrowseLogic)((value as IBrowseUI)?.LogicObject);
					if (UncheckedControl == null)
						UncheckedControl = value as IBasicDataControl;
					if (CheckedControl == null)
						CheckedControl = value as IBasicDataControl;
				}
			}
			public override IContainable WrappedControl(UIFactory uiFactory) {
				// Wrapped once and cached; later calls return the same wrapper even with another
				// factory.
				if (pWrappedControl == null && BareControl != null) {
					if (ValidationType == ECol.ValidationTypes.NoWrapper)
						pWrappedControl = BareControl;
					else {
						// NoValidation still wraps for feedback but passes no control to validate;
						// the wrapper must be a UIFeedbackProviderWrapper for the cast below.
						pWrappedControl = uiFactory.WrapFeedbackProvider(BareControl, ValidationType == ECol.ValidationTypes.NoValidation ? null : CheckedControl); ;
						FeedbackProvider = ((UIFeedbackProviderWrapper)pWrappedControl).FeedbackProvider;
					}
				}
				return pWrappedControl;
			}
			private IContainable pWrappedControl;
		}

		public class TblLayoutNodeInfoCollectionClass : IEnumerable<TblLayoutNodeInfoBase> {
			readonly List<TblLayoutNodeInfoBase> Nodes;
			readonly Dictionary<object, TblLayoutNodeInfoBase> IdIndex;
			/// <summary>
			/// Ids are compared by reference; a layout node not found as an id falls back to a scan
			/// of the nodes for the same object.
			/// </summary>
			public TblLayoutNodeInfoBase FindById(object id) {
				TblLayoutNodeInfoBase o;
				if (IdIndex.TryGetValue(id, out o))
					return o;
				else if (id is TblLayoutNode)
					return FindByLeafNode((TblLayoutNode)id);
				else
					return null;
			}
			public TblLayoutNodeInfoBase FindByLeafNode(TblLayoutNode layoutNode) {
				foreach (TblLayoutNodeInfoBase i in this) {
					if (object.ReferenceEquals(i.tblLayoutNode, layoutNode))
						return i;
				}
				return null;
			}
			public void Add(TblLayoutNodeInfoBase node, CtorArgCollection collection) {
				Nodes.Add(node);
				if (collection != null) {
					List<object> ids = Fmt.GetIds(collection);
					if (ids != null) {
						int index = ids.Count;
						// Dictionary.Add throws on a duplicate id, so an id can be registered for
						// only one node.
						while (--index >= 0)
							IdIndex.Add(ids[index], node);
					}
				}
			}
			public int Count {
				get {
					return Nodes.Count;
				}
			}
			public TblLayoutNodeInfoBase this[int index] {
				get {
					return Nodes[index];
				}
			}
			public IEnumerator<TblLayoutNodeInfoBase> GetEnumerator() {
				return Nodes.GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator() {
				return Nodes.GetEnumerator();
			}
			public TblLayoutNodeInfoCollectionClass() {
				Nodes = new List<TblLayoutNodeInfoBase>();
				IdIndex = new Dictionary<object, TblLayoutNodeInfoBase>(ObjectByReferenceEqualityComparer<object>.Instance);
			}
		}
		public readonly TblLayoutNodeInfoCollectionClass TblLeafNodeInfoCollection = new TblLayoutNodeInfoCollectionClass();
		public interface ITblLayoutTraversalContext {
			Dalsavik.Libraries.DBILibrary.DBI_Path MapContextPathToTblPath(Dalsavik.Libraries.DBILibrary.DBI_Path path, int recordSet);
			Tbl.TblIdentification ContextTblIdentification { get; }
		}
		public delegate TblLayoutNodeInfoBase ControlCreator(TblLeafNode leafNode, TraversalVisibility nodeVisibility, Key labelContext);

		public class ContainerNodeContent : List<TblLayoutNodeInfoBase> {
			public ContainerNodeContent(TblContainerNode containerNode) {
				this.Node = containerNode;
				TblMultiColumnNode mc = containerNode as TblMultiColumnNode;
				// ColumnCount -1 marks a container that is not multi-column; only such containers
				// can be merged.
				if (mc == null)
					ColumnCount = -1;
				else {
					ColumnCount = mc.ColumnCount;
					ColumnHeaders = mc.ColumnHeaders;
					ColumnHasUI = new BitArray(ColumnCount);
				}
				HasUI = false;
			}
			public readonly TblContainerNode Node;
			public readonly int ColumnCount;
			public readonly Key[] ColumnHeaders;
			private BitArray ColumnHasUI;
			public bool HasUI {
				get;
				private set;
			}
			public int NonEmptyColumnCount {
				get;
				private set;
			}
			public int[] NonEmptyColumnIndices {
				get;
				private set;
			}
			public Key[] NonEmptyColumnHeaders {
				get;
				private set;
			}
			/// <summary>
			/// For multi-column containers every added info must be non-null and have RowContents
			/// with at least ColumnCount entries, since each column index is read.
			/// </summary>
			public new void Add(TblLayoutNodeInfoBase info) {
				if (info != null && info.HasUI)
					HasUI = true;
				base.Add(info);

				if (ColumnCount >= 0) {
					int c = ColumnCount;
					while (--c >= 0) {
						if (info.RowContents[c] != null && info.RowContents[c].HasUI)
							ColumnHasUI[c] = true;
					}
				}
			}
			public void Merge(ContainerNodeContent other) {
				AddRange(other);
				if (other.HasUI)
					HasUI = true;
			}
			/// <summary>
			/// Must be called after all adds; it builds the non-empty column lists, e.g. 4 columns
			/// with UI in 0 and 2 give indices {0,2} and count 2.
			/// </summary>
			public void Complete() {
				if (ColumnCount >= 0) {
					int nonEmptyCount = 0;
					int i = ColumnCount;
					while (--i >= 0) {
						if (ColumnHasUI[i])
							++nonEmptyCount;
					}
					NonEmptyColumnCount = nonEmptyCount;
					NonEmptyColumnIndices = new int[nonEmptyCount];
					NonEmptyColumnHeaders = new Key[nonEmptyCount];
					i = ColumnCount;
					// Filled from the back so indices stay in ascending order.
					while (--i >= 0) {
						if (ColumnHasUI[i]) {
							--nonEmptyCount;
							NonEmptyColumnIndices[nonEmptyCount] = i;
							NonEmptyColumnHeaders[nonEmptyCount] = ColumnHeaders[i];
						}
					}
				}
			}
			public bool IsMergeableWith(ContainerNodeContent other) {
				return ColumnCount < 0 && other.ColumnCount < 0;
			}
		}
		/// <summary>
		/// This method walks the layout profile declaration, calling visibilityTester to let you specify
		/// something like just the browser columns, or just those that should be shown when showing AddAdjustableInformation,
		/// calling createAndBindControl to create the bound control (e.g. the checked control, which this routine will also
		/// store in the TblLayoutNodeInfo it returns), creating the appropriate containers and storing the UI components in
		/// containerNode for mapping back to the structure description.
		///
		/// Containers for horizontal arrangement are trivial, but containers for vertical arrangement (e.g. TblGroupNode)
		/// should present in their UI etc the appearance of:
		///     <header>
		///     <each subcontainer in order>
		///     <footer>
		/// where header and footer are whatever structure includes what is necessary to lay out the whole thing,
		/// including the headers,  the gaps and rows or tables for the individual subcontainers, and the footer, which
		/// is usually some blank space.
		/// </summary>
		public ContainerNodeContent TraverseLayoutNodesCreatingControls(TblContainerNode containerNode, TblLayoutNodeArray nodes, VisibilityTester testVisibility, ControlCreator createAndBindControl, TraversalVisibility visibility, Key labelContext = null) {
			ContainerNodeContent result = new ContainerNodeContent(containerNode);
			// The loop index is advanced inside the tab and section branches to consume a run of
			// adjacent sibling nodes of that kind.
			for (int i = 0; i < nodes.Count; ++i) {
				TblLayoutNode node = nodes.ColumnArray[i];
				TraversalVisibility nodeVisibility = testVisibility(node, visibility);
				if (nodeVisibility == TraversalVisibility.Omit)
					continue;
				TblLeafNode leafNode = node as TblLeafNode;
				if (leafNode != null) {
					result.Add(createAndBindControl(leafNode, nodeVisibility, labelContext));
				} else {
					TblContainerNode subContainerNode = (TblContainerNode)node;
					TblTabNode tabNode = node as TblTabNode;
					if (tabNode != null) {
						List<ContainerNodeContent> tabContents = new List<ContainerNodeContent>();
						// Consecutive tab nodes form one tab set; tabs with no UI are dropped.
						do {
							TraversalVisibility tabVisibility = testVisibility(tabNode, nodeVisibility);
							if (tabVisibility != TraversalVisibility.Omit ) {
								ContainerNodeContent tabChildNodes = TraverseLayoutNodesCreatingControls(tabNode, tabNode.Columns, testVisibility, createAndBindControl, tabVisibility, tabNode.Label);
								if (tabChildNodes.HasUI)
									tabContents.Add(tabChildNodes);
							}
							if (++i >= nodes.Count)
								break;
							tabNode = nodes.ColumnArray[i] as TblTabNode;
						} while (tabNode != null);
						// Steps back so the outer ++i lands on the first node after the run.
						--i;
						if (tabContents.Count != 0) {
							// A lone tab becomes a group box, or is merged flat into this
							// container when the tab allows it and both are non-multi-column.
							if (tabContents.Count == 1) {
								if (((TblTabNode)tabContents[0].Node).MergeIfOnlySingleTab && result.IsMergeableWith(tabContents[0]))
									result.Merge(tabContents[0]);
								else
									result.Add(CommonUI.CreateGroupBox(tabContents[0], labelContext));
							} else
								result.Add(CommonUI.CreateTabControl(tabContents, labelContext));
						}
					} else if (subContainerNode is TblSectionNode sectionNode) {
						List<ContainerNodeContent> sectionContents = new List<ContainerNodeContent>();
						// Consecutive section nodes are grouped into one splitter group, in the
						// same way as tabs.
						do {
							TraversalVisibility sectionVisibility = testVisibility(sectionNode, nodeVisibility);
							if (sectionVisibility != TraversalVisibility.Omit) {
								ContainerNodeContent sectionChildNodes = TraverseLayoutNodesCreatingControls(sectionNode, sectionNode.Columns, testVisibility, createAndBindControl, sectionVisibility, labelContext);
								if (sectionChildNodes.HasUI)
									sectionContents.Add(sectionChildNodes);
							}
							if (++i >= nodes.Count)
								break;
							sectionNode = nodes.ColumnArray[i] as TblSectionNode;
						} while (sectionNode != null);
						--i;
						if (sectionContents.Count != 0) {
							// A single section is merged only when both containers are
							// non-multi-column; otherwise it still gets a splitter group.
							if (sectionContents.Count == 1 && result.IsMergeableWith(sectionContents[0]))
								result.Merge(sectionContents[0]);
							else
								result.Add(CommonUI.CreateSplitterGroup(sectionContents));
						}
					} else
						if (subContainerNode.HasColumns) {
							ContainerNodeContent subRowContents = TraverseLayoutNodesCreatingControls(subContainerNode, subContainerNode.Columns, testVisibility, createAndBindControl, nodeVisibility, subContainerNode.Label);
							if (subRowContents.HasUI)
								result.Add(subContainerNode.CreateContainerUI(CommonUI, subRowContents, labelContext));
						}
				}
			}
			// Completes this container after all children are added so its non-empty column data
			// is final.
			result.Complete();
			return result;
		}
		/// <summary>
		/// This routine creates a string to use for the visibility identification when rendering the layout determined by
		/// the passed layout node.
		/// </summary>
		/// <param name="n"></param>
		/// <param name="tinfo"></param>
		/// <returns></returns>
		public string LeafNodeVisibilityIdentification(TblLayoutNode n, Tbl tinfo = null) {
			StringBuilder sb = new StringBuilder();
			// The table's visibility identification followed by the node's name relative to the
			// table; tinfo defaults to this logic's table.
			sb.Append((tinfo ?? TInfo).Identification.VisibilityIdentification);
			n.AddTblRelativeNodeName(sb);
			return sb.ToString();
		}

		/// <summary>
		/// Return a label which must override either the label from the Tbl layout profile or the native label from the column.
		/// </summary>
		/// <returns>A label which must override the label from the Tbl layout profile or the native label from the column or <c>null</c> to not override.</returns>
		public virtual Key GetLabelForColumn(DBI_Column column, object rowId) {
			return null;
		}

		private FormatterProperties GetFormatterPropertiesForColumn(DBI_Column c) {
			var f = c.EffectiveType.GetTypeFormatter(Application.InstanceFormatCultureInfo);
			uint maxWidth = 0;
			ToDSType toServerValueConverter;
			FromDSType fromDbValueConverter;
			// Each distinct stored value is converted and formatted to find the widest display
			// text.
			DB.Session.Server.DataColumnConverters(c.EffectiveType, out fromDbValueConverter, out toServerValueConverter);
			SelectSpecification select = new SelectSpecification(c.Table, new SqlExpression[] { new SqlExpression(new DBI_Path(c)) }, null, null);
			select.SetDistinct(true);
			System.Data.DataSet values = DB.Session.ExecuteCommandReturningTable(select, null);
			List<string> allValues = null;
			// The full list of formatted values is kept only for 1 to 20 distinct values; with
			// none or more, only the maximum width is returned.
			if (values.Tables[0].Rows.Count > 0 && values.Tables[0].Rows.Count <= UseAllFormattedValuesForCalculationLimit)
				allValues = new List<string>();
			foreach (System.Data.DataRow r in values.Tables[0].Rows) {
				object val = c.EffectiveType.GenericAsNativeType(fromDbValueConverter(r[0]),c.EffectiveType.GenericMinimalNativeType());
				string formattedvalue = f.Format(val);
				// A null formatted value counts as width 0.
				maxWidth = System.Math.Max(maxWidth, (uint)(formattedvalue == null ? 0 : formattedvalue.Length));
				if (allValues != null)
					allValues.Add(formattedvalue);
			}

			return new DynamicFormatterProperties(f, maxWidth, allValues);
		}
		public virtual void AddBrowsetteCommandDisablers(BrowseLogic browser) {
		}
		public virtual ICommand AddImportedCommandDisablers(ICommand baseCommand) {
			return baseCommand;
		}
		public IApplicationDataImportExport AppDataImportExport {
			get {
				return Application.Instance.QueryInterface<IApplicationDataImportExport>();
			}
		}
		#endregion
		/// <summary>
		/// If this is non-null, it should be bound to the object's command execution and cancellation
		/// status.
		/// </summary>
		public ICommand RefreshCommand;
		protected readonly DynamicSizeInformation DynamicSizeInformation;

		public readonly ICommonUIBase CommonUI;
		public readonly Tbl TInfo;
		public readonly XAFClient DB;
		public readonly Settings.Container SettingsContainer;
		//True if the caller passed ownership of DB to us
		private readonly bool CloseDBOnDispose;
		private readonly XAFClient OriginalDB;
		private readonly bool CloseOriginalDBOnDispose;
		public readonly bool CallEditorsModally = true;

		public abstract class NestableContext {
			protected readonly CommonLogic Owner;
			protected readonly NestableContext OuterContext;
			public NestableContext(CommonLogic owner) {
				Owner = owner;
				// Captures the current context at construction, so a context must be created while
				// its outer context is current and popped in reverse order.
				OuterContext = Owner.CurrentLayoutTraversalContext;
			}
			public static NestableContext GetNextImplementor(NestableContext result, Type t) {
				for (; result != null && !t.IsInstanceOfType(result); result = result.OuterContext)
					;
				return result;
			}
			public void PushContext() {
				Owner.CurrentLayoutTraversalContext = this;
			}
			public void PopContext() {
				Owner.CurrentLayoutTraversalContext = OuterContext;
			}
		}
	}
	#region SearchValue[Provider] definitions - shared by multiple searchable list templates
	public class SearchValue : SqlExpression.ITypedCustomLeafValue {
		private readonly Dalsavik.Libraries.TypeInfo.TypeInfo pTypeInfo;
		/// <summary>
		/// Shared placeholder value with no key; ToString on it fails as Key is null.
		/// </summary>
		public static readonly SearchValue NothingNode = new SearchValue(null, null, NullTypeInfo.NonNullUniverse);
		public readonly Fmt ParameterFmt;
		public readonly Key Key;
		//Indicates the contexts in which this search value is applicable.
		public readonly uint Contexts;
		public const uint SortingContext = 0x1, GroupingContext = 0x2;	// Contexts bits: the value may be sorted / grouped by

		/// <summary>
		/// Contexts is a bit mask; the default with all bits set applies the value in every
		/// context.
		/// </summary>
		public SearchValue(Key key, Fmt parameterFmt, Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, uint contexts = 0xFFFFFFFF) {
			this.Key = key;
			ParameterFmt = parameterFmt;
			pTypeInfo = typeInfo;
			Contexts = contexts;
		}

		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get { return pTypeInfo; }
		}

		public override string ToString() {
			return Strings.IFormat("SV {0}", Key.IdentifyingName);
		}
	}
	public class SearchValueWithData<DataT> : SearchValue {
		public readonly DataT Data;
		public SearchValueWithData(Key key, DataT data, Fmt parameterFmt, Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, uint contexts = 0xFFFFFFFF) : base(key, parameterFmt, typeInfo, contexts) {
			this.Data = data;
		}
	}

	public class SearchValueProvider {
		private readonly Dictionary<Key, SearchValue> ByKey = new Dictionary<Key, SearchValue>();
		private readonly Dictionary<string, SearchValue> ByKeyIdentifyingName = new Dictionary<string, SearchValue>();
		public SearchValueProvider() {
		}
		public SearchValueProvider(IEnumerable<SearchValue> values) {
			foreach (SearchValue val in values) {
				AddSearchValue(val);
			}
		}
		/// <summary>
		/// A later value with an equal key or identifying name replaces the earlier one in that
		/// index.
		/// </summary>
		public void AddSearchValue(SearchValue val) {
			ByKey[val.Key] = val;
			ByKeyIdentifyingName[val.Key.IdentifyingName] = val;
		}
		public SearchValue this[Key key] {
			get {
				SearchValue val;
				// Both indexers return null for an unknown key.
				ByKey.TryGetValue(key, out val);
				return val;
			}
		}
		public SearchValue this[string keyIdentifyingName] {
			get {
				SearchValue val;
				ByKeyIdentifyingName.TryGetValue(keyIdentifyingName, out val);
				return val;
			}
		}
		public IEnumerable<SearchValue> AllSearchableValues {
			get { return ByKey.Values; }
		}
		public int Count {
			get {
				return ByKey.Count;
			}
		}
	}
	#endregion
}
