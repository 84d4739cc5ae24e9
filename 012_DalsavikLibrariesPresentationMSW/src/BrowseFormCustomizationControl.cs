/*
 * Builds the dialog content for customizing a browse view of a Tbl: a mock list of column check
 * boxes and a panel of drilldown buttons, followed by the button panel. The constructor creates a
 * BrowseFormCustomizationLogic bound to this control and then builds the content; SetupPanels asks
 * that logic to create the list columns and drilldown buttons. AddListColumn and AddPanelDrilldown
 * are the only places that create ListMockup and PanelContents, each on its first call. The nested
 * MockupListBox lays out a header row above a row of check boxes, with header splitter drags
 * resizing the columns.
 */
using System.Text;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Drawing;
using Position = Dalsavik.Libraries.Drawing.Position;
using static Dalsavik.Libraries.Presentation.KB;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BrowseFormCustomizationControl : CommonFormCustomizationControl, BrowseFormCustomizationLogic.IBrowseFormCustomizationUI {
		#region Use Case Inputs

		public BrowseFormCustomizationControl(UIFactory uiFactory, Tbl tbl, IDisablerProperties	enabler = null) :
			base(uiFactory, enabler) {
			// The logic object must be assigned before CreateControlContent runs, because
			// SetupPanels calls into LogicObject; it is given this control as its UI.
			base.LogicObject = BrowseFormCustomizationLogic.Create(this, tbl);
			CreateControlContent();
		}

		void SetupPanels() {
			SetupLeftColumnPanel();
			SetColumnPanelGaps(4, 4);
			SetColumnPanelMargins(4, 4);
			LogicObject.CreateListAndColumns();
			LogicObject.CreatePanelDrilldownButtons();

			// Each section is null until AddListColumn or AddPanelDrilldown first runs, so a
			// section gets no group box if neither method was called for it.
			if (ListMockup != null)
				Add(UIFactory.CreateGroupBox(KB.K("Columns"), ListMockup));
			if (PanelContents != null)
				Add(UIFactory.CreateGroupBox(KB.K("Panel"), PanelContents));

			// This is added after the group boxes, so it follows them in the child order.
			AddButtonPanelToSelf();
		}
		MockupListBox ListMockup;
		Presentation.LabelledControlPanel PanelContents;
		#endregion
		#region Logic object

		/// <summary>
		/// Returns <see cref="CommonFormLogic.LogicObject"/> cast to <see cref="BrowseFormCustomizationLogic"/>.
		/// </summary>
		/// <value>
		/// <see cref="CommonFormLogic.LogicObject"/> cast to <see cref="BrowseFormCustomizationLogic"/>.
		/// </value>
		protected BrowseFormCustomizationLogic LogicObject { get { return (BrowseFormCustomizationLogic)base.LogicObject; } }
		#endregion
		#region Form building methods

		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			throw new System.NotImplementedException();
		}
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			throw new System.NotImplementedException();
		}
		protected override void CreateCommands() {
		}

		/// <summary>
		/// Create all our controls. Not doing this in the constructor to allow us to change <see cref="CommonFormLogic.LogicObject"/> first.
		/// </summary>
		protected override void CreateControlContent() {
			// SetupButtons runs first because SetupPanels ends by adding the button panel to this
			// control.
			SetupButtons();
			SetupPanels();
		}
		#endregion
		#region BrowseForm.IBrowseFormUI Members
		/// <summary>
		/// The mockup is created on the first call. Each call adds one header column and one check
		/// box, and returns that check box.
		/// </summary>
		public IBasicInputControl AddListColumn(Key label, BTbl.ListColumnArg.Contexts contexts) {
			if (ListMockup == null)
				ListMockup = new MockupListBox(UIFactory);
			return ListMockup.AddColumn(label);
		}

		/// <summary>
		/// Adds the specified drilldown columns; referencedTbl is used for loading and saving information.
		/// </summary>
		/// <param name="labels"></param>
		/// <param name="referencedTbl"></param>
		public void AddPanelDrilldown(Set<Key> labels, Tbl referencedTbl) {
			// Both commands open the same customization form for referencedTbl. The Panel button
			// passes true and the Editor button passes false. The caption uses the plural wording
			// when there is more than one label; for example, two labels give "these variants".
			ICommand command = new CallDelegateCommand(labels.Count>1?KB.K("Select which fields and columns are visible in these variants"):KB.K("Select which fields and columns are visible in this variant"), delegate () {
				EditFormCustomizationForm.RunFormCustomizationForm(UIFactory, referencedTbl, true);
			});
			ICommand addCommand = new CallDelegateCommand(labels.Count>1?KB.K("Select which fields and columns are visible in these variants"):KB.K("Select which fields and columns are visible in this variant"), delegate () {
				EditFormCustomizationForm.RunFormCustomizationForm(UIFactory, referencedTbl, false);
			});
			// This joins the translated labels with "/": labels translating to "A" and "B" give
			// "A/B", and an empty set gives an empty string.
			var keyText = new StringBuilder();
			foreach (var k in labels) {
				if (keyText.Length > 0)
					keyText.Append("/");
				keyText.Append(k.Translate());
			}
			if (PanelContents == null)
				PanelContents = new Presentation.LabelledControlPanel(UIFactory, false, null);
			// Each drilldown gets its own row panel holding both buttons, and that panel is added
			// under the joined label.
			var panel = PanelHelper.NewCenterRowPanel(UIFactory);
			panel.Add(UIFactory.CreateButton(KB.K("Panel"), command));
			panel.Add(UIFactory.CreateButton(GeneralKeyBuilder.T("Editor"), addCommand));
			PanelContents.AddControl(GeneralKeyBuilder.T(keyText.ToString()), panel);
			PanelContents.FlushRow();
		}
		#endregion
		private class MockupListBox : PanelProxy {
			public MockupListBox(UIFactory uiFactory) :
				base(uiFactory.CreatePanel()) {
				UIFactory = uiFactory;
				// The engine has two rows: AddColumn puts each header in row 0 and each check box
				// in row 1.
				var engine = new ListEngine(Arranger);
				engine.CreateRows(0, 2, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
				Arranger.Engine = engine;
				// The header's child index is kept in HeaderIndex so ListEngine.ArrangeChildren
				// can place it across the full width.
				Header = UIFactory.CreateHeader(null);
				Header.Border = UIBorders.None;
				Add(Header);
				((ListEngine)Arranger.Engine).HeaderIndex = Arranger.Children.Count - 1;
				// Splitter drags on the header drive the column widths. Tracking passes the mouse
				// position minus the split bar position as the offset.
				Header.StartTracking += (object sender, StartTrackingEventArgs eventArgs) => ((ListEngine)Arranger.Engine).SplitterColumnArranger.StartTracking(eventArgs.ColumnIndex);
				Header.Tracking += (object sender, TrackingEventArgs eventArgs) => ((ListEngine)Arranger.Engine).SplitterColumnArranger.Tracking(eventArgs.MouseX - eventArgs.SplitbarX);
				Header.EndTracking += (object sender, EndTrackingEventArgs eventArgs) => ((ListEngine)Arranger.Engine).SplitterColumnArranger.EndTracking(eventArgs.Cancelled);
			}

			public IBasicInputControl AddColumn(Key label) {
				var ctrl = this.UIFactory.CreateCheckBoxControl(BoolTypeInfo.NonNullUniverse, null, null, null);
				ArrangingContainer arrangingContainer = Arranger;
				ListEngine listEngine = (ListEngine)arrangingContainer.Engine;
				// The new column goes at the end: with two columns present, its index is 2.
				int columnIndex = listEngine.ColumnCount;
				listEngine.CreateColumns(columnIndex, 1, ColumnHorizontalArranger);
				UIHeaderColumn header = null;
				// Children.Count is read before each add, so it equals the index the next child
				// receives; Sites maps row 0 to the header and row 1 to the check box.
				int headerSite = arrangingContainer.Children.Count;
				header = Header.AddColumn(label, false);
				arrangingContainer.Add(header);
				listEngine.Sites[0, columnIndex] = headerSite;
				int ctrlSite = arrangingContainer.Children.Count;
				Add(ctrl);
				listEngine.Sites[1, columnIndex] = ctrlSite;
				return ctrl;
			}

			private JustifyingOneDimensionalArranger ColumnHorizontalArranger {
				get {
					// Every column shares one arranger, created on first use. It centers content
					// and may always grow beyond its maximum.
					if (pColumnHorizontalArranger == null) {
						pColumnHorizontalArranger = new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(((ListEngine)Arranger.Engine).RowCountProvider, JustifyingOneDimensionalArranger.Justifications.Center));
						pColumnHorizontalArranger.GrowBeyondMaximumAllowed = JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.Always;
					}
					return pColumnHorizontalArranger;
				}
			}
			private JustifyingOneDimensionalArranger pColumnHorizontalArranger;
			new ArrangingContainer Arranger => (ArrangingContainer)base.Arranger;
			readonly UIHeader Header;
			readonly UIFactory UIFactory;
			internal class ListEngine : MatrixLayoutArranger {
				public ListEngine(ArrangingContainer arrangedContainer) :
					base(arrangedContainer, true) {
				}

				/// <summary>
				/// This is the index of our header object in the ArrangedContainer.
				/// </summary>
				public int HeaderIndex;

				public override void ArrangeChildren() {
					// The header is placed at the origin, spans the whole child-area width and
					// takes row 0's preferred height; then the base class arranges the matrix.
					ArrangedContainer.SetChildPosition(HeaderIndex, Position.Zero, Position.Zero, Position.Zero + Distance.FromHorizontal(ArrangedContainer.GetChildAreaSize()), Position.Zero + ((MatrixArrangerInformation)ArrangedContainer.Info).RowVerticalInfo[0].Preferred);
					base.ArrangeChildren();
				}
			}
		}
	}
}
