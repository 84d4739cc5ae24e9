namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This class arranges its contents independent of any other sizing considerations. The purpose is to allow true dependency-free arranging of the content.
	/// </summary>
	public class IndependentDimensionArranger : IContainerArrangerEngine {
		protected ArrangingContainer ArrangedContainer;
		public IndependentDimensionArranger(ArrangingContainer arrangedContainer)
			: this(arrangedContainer, null, null) {
		}
		public IndependentDimensionArranger(ArrangingContainer arrangedContainer, IOneDimensionalArrangerEngine horizontal, IOneDimensionalArrangerEngine vertical) {
			Horizontal = horizontal;
			Vertical = vertical;
			ArrangedContainer = arrangedContainer;
		}
		private IOneDimensionalArrangerEngine pHorizontal;
		/// <summary>
		/// The IOneDimensionalArrangerEngine used to manage the horizontal aspect of the layout. May be null.
		/// If non-null, any InfoChanged events from the engine cause our own InfoChanged event to fire.
		/// </summary>
		public IOneDimensionalArrangerEngine Horizontal {
			get {
				return pHorizontal;
			}
			set {
				// The old engine is detached before replacing it, so a discarded engine no longer
				// raises our InfoChanged.
				if (pHorizontal != null)
					pHorizontal.InfoChanged -= OnInfoChanged;
				pHorizontal = value;
				if (pHorizontal != null)
					pHorizontal.InfoChanged += OnInfoChanged;
				// Raised even when the new value is null or the same engine, since swapping
				// engines changes the sizing answer.
				OnInfoChanged();
			}
		}
		private IOneDimensionalArrangerEngine pVertical;
		/// <summary>
		/// The IOneDimensionalArrangerEngine used to manage the vertical aspect of the layout. May be null.
		/// If non-null, any InfoChanged events from the engine cause our own InfoChanged event to fire.
		/// </summary>
		public IOneDimensionalArrangerEngine Vertical {
			get {
				return pVertical;
			}
			set {
				// Same detach-then-attach order as Horizontal, so exactly one handler is wired to
				// the current engine.
				if (pVertical != null)
					pVertical.InfoChanged -= OnInfoChanged;
				pVertical = value;
				if (pVertical != null)
					pVertical.InfoChanged += OnInfoChanged; 
				OnInfoChanged();
			}
		}

		/// <summary>
		/// Provided so that our clients can register to be informed of changes to the sizing information for our engine.
		/// Our clients will typically be IArrangable's. (this is just a pass-through to the Horizontal and Vertical InfoChanged events
		/// but has to be repackaged in this way to meet the interface requirements and to allow us to fire changes independent of those
		/// engines if necessary).
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;
		/// <summary>
		/// Copying the handler to a local is not done here; the null check and the call read the
		/// field separately.
		/// </summary>
		private void OnInfoChanged() {
			if (InfoChanged != null)
				InfoChanged();
		}
		public ArrangerInformation CalculateArrangerInformation() {
			// Both lists are filled in child order so that index k in each refers to the same
			// child.
			int n = ArrangedContainer.Children.Count;
			OneDimensionalArrangerInformation[] HList = new OneDimensionalArrangerInformation[n];
			OneDimensionalArrangerInformation[] VList = new OneDimensionalArrangerInformation[n];

			// Collect up all the sizing information from the children
			while (--n >= 0) {
				ArrangerInformation i = ArrangedContainer.Children[n].Info;
				HList[n] = i.Horizontal;
				VList[n] = i.Vertical;
			}
			// Each axis engine receives its own list first and the other axis as the second list,
			// so the vertical call swaps the argument order.
			return new ArrangerInformation(Horizontal.CalculateArrangerInformation(HList, VList), Vertical.CalculateArrangerInformation(VList, HList));
		}
		public void ArrangeChildren() {
			// Use Horizontal and Vertical to sizes to give children the right amount of room
			System.Drawing.Size nRoomIs = ArrangedContainer.GetChildAreaSize();
			int n = ArrangedContainer.Children.Count;
			OneDimensionalArrangerInformation[] HList = new OneDimensionalArrangerInformation[n];
			OneDimensionalArrangerInformation[] VList = new OneDimensionalArrangerInformation[n];

			// Collect up all the sizing information from the children
			while (--n >= 0) {
				ArrangerInformation i = ArrangedContainer.Children[n].Info;
				HList[n] = i.Horizontal;
				VList[n] = i.Vertical;
			}
			// Each engine returns two positions per child, start then end, so child k occupies
			// entries 2k and 2k+1 of each array.
			Position[] NewXen = Horizontal.CalculateChildArrangement(Distance.FromHorizontal(nRoomIs), HList);
			Position[] NewYen = Vertical.CalculateChildArrangement(Distance.FromVertical(nRoomIs), VList);
			// Set each child's bounding rectangle
			n = ArrangedContainer.Children.Count * 2 - 2;
			for (; n >= 0; n -= 2)
				ArrangedContainer.SetChildPosition(n / 2, NewXen[n], NewYen[n], NewXen[n + 1], NewYen[n + 1]);
		}
	}
}
