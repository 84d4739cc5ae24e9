namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    using System.Collections.Generic;
    using Dalsavik.Libraries.MSWindows;
    using Dalsavik.Libraries.TypeInfo;
    using Dalsavik.Libraries.XAF.UI.Arranger;

    /// <summary>
    /// The <c>StatusBar</c> implements the <see cref="Dalsavik.Libraries.XAF.UI.UIStatusBar"/> component for the GUI framework.
    /// </summary>
    internal partial class StatusBar : Panel, UIStatusBar {
		#region DATA ELEMENT DEFINITIONS
		/// <summary>
		/// The Help-Icon
		/// </summary>
		static readonly System.Drawing.Icon HelpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dalsavik.Libraries.XAF.UI.MSWindows.HelpIcon.ico"), 8, 8);
		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Lays the bar out as one bottom row panel whose horizontal gutters are 5 between
		/// components and 0 at both outer edges.
		/// </summary>
		public StatusBar() { //### Component XAFUIMSW2 ### StatusBar
            // The status bar consists of a single row panel with appropriately chosen components and gutters
            PanelHelper.SetupBottomRowPanel(this);               // Let everyone else know where we are
			// Set after the row-panel setup, since the border belongs to the control and the setup
			// supplies the geometry first.
			Border = UIBorders.TopBorder;　// Border is a feature of the control and therefore needs to be set after the XAPP geometry information.
			PanelHelper.RowPanelArrangerData panelRowPanelData = new PanelHelper.RowPanelArrangerData(this);
            // Spaces between components and between panel and edge
            // Also have no extra space around any component - each component carefully tailored will make its own decision as to 
            // how much space should go around it when it says how much it could use.
            panelRowPanelData.HorizontalGutters.DefaultValue = new OneDimensionalArrangerInformation(5);
// ### Components Spacing Adjustments ##### XAFUIMSW6 - StatusBar
            panelRowPanelData.HorizontalGutters.SetException(0, new OneDimensionalArrangerInformation(0));
            // Index 0 and -1 take the gutters at the two ends, so the first and last components
            // sit flush with the panel edge.
            panelRowPanelData.HorizontalGutters.SetException(-1, new OneDimensionalArrangerInformation(0));
		}
// ####### BUG WORKAROUND ######### XAFUIMSW5 StatusBar
        private class StatusBarChoiceDisplay : ChoiceDisplay, UIStatusBarChoiceDisplay {
            /// <summary>
            /// Clicking steps the value through the transitions registered with SetTransition; a
            /// double-click goes through the same step as a second click.
            /// </summary>
            public StatusBarChoiceDisplay(TypeInfo t, params object[] CaptionTipValueTuples)
                : base(t, CaptionTipValueTuples) {
                // Double-clicking a field hunts for a regular mouse click to happen - undesirable since that changes
                // the field we have "changed." We avoid that by capturering a DoubleClick event handler as well.
                // We allow our resources etc. to give us information about where to go from the current state
                // when clicked: We will simply cycle through them based on what we're doing.
                MouseDoubleClick += (sender, e) => OnClick(e);
            }
            /// <summary>
            /// A from equal to to removes that entry, so the value stops changing on click. A null
            /// from is kept apart in NullTransition because the dictionary cannot hold a null key.
            /// </summary>
            public void SetTransition(object from, object to) {
                if (Transitions == null)
                    Transitions = new Dictionary<object, object>(TypeInfo);
                if (TypeInfo.GenericEquals(from, to)) {
                    if (from == null)
                        NullTransition = null;
                    else
                        Transitions.Remove(from);
                }
                else if (from == null)
                    NullTransition = to;
                else
                    Transitions[from] = to;
            }
            #region PRIVATE DATA ITEMS
            private Dictionary<object, object> Transitions;
            private object NullTransition;
            #endregion
            #region EVENT HANDLERS
            /// <summary>
            /// Leaves the value unchanged when no transitions exist, when the current value has no
            /// entry, or when a null value has no non-null successor.
            /// </summary>
            protected void OnClick(System.Windows.Forms.MouseEventArgs e) {
                if (Transitions == null)
                    return;
                object newValue;
                if (this.Value == null) {
                    newValue = NullTransition;
                    if (newValue == null)
                        return;
                }
                else {
                    if (!Transitions.TryGetValue(Value, out newValue))
                        return;
                }
                Value = newValue;
            }
            #endregion

        }
        /// <summary>
        /// The string type takes lengths from 0 to uint.MaxValue, so any status text fits; the null
        /// passed with it means no disabler properties.
        /// </summary>
        public IDataControl CreateStringDisplay() { //### Component XAFUIMSW2 ### GetStatusTextDisplay
            Dalsavik.Libraries.TypeInfo.StringTypeInfo stringType = new StringTypeInfo(0,uint.MaxValue,0,true,false, false);
            TextDisplay rslt = new TextDisplay(stringType.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), null);
            rslt.BackColor = System.Drawing.SystemColors.Control;
			return rslt;
		}
		/// <summary>
		/// The captions go to ChoiceDisplay as caption, tip and value tuples.
		/// </summary>
		public UIStatusBarChoiceDisplay CreateChoiceDisplay(TypeInfo t, params object[] captions) { //### Component XAFUIMSW12 - StatusBarChoiceDisplay ###
			return new StatusBarChoiceDisplay(t, captions);
		}

		public IContainable CreateHelpButton() { //### Component XAFUIMSW1 - StatusBarHelpButton ###
			return new HelpButton();
		}
        #endregion

        #region UIPANEL MEMBERS - implemented by Control
        bool UIPanel.Visible {
            get {
                return Visible;
            }
        }
        bool UIPanel.Created {
            get {
                return Created;
            }
        }
        #endregion

		/// <summary>
		/// The icon and the translated "Help" text both open the context help of the form holding
		/// this button.
		/// </summary>
		private class HelpButton : Panel { // ### Component XAFUIMSW1 - StatusBarHelpButton ###
			public HelpButton() {
				string HelpText = KB.K("Help").Translate();
				// The maximum length equals the translated text's length, so the display is sized
				// to exactly that caption.
				StringTypeInfo helpTypeInfo = new StringTypeInfo(0, HelpText.Length, 0, true, false, false);
				TextDisplay helpTextDisplay = new TextDisplay(helpTypeInfo.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), new SettableDisablerProperties(KB.K("Provide (F1) help on current form")));
				PanelHelper.SetupRightColumnPanel(this);
				helpTextDisplay.BackColor = System.Drawing.SystemColors.Control;
				helpTextDisplay.Value = HelpText;
				helpTextDisplay.MouseClick += delegate (object sender, System.Windows.Forms.MouseEventArgs e) {
					OnClick(e);
				};
				UIPanel rowPanel = new Panel();
				PanelHelper.SetupCenterRowPanel(rowPanel);
				// Lets the icon-and-text row take all the vertical space of the right column
				// panel.
				rowPanel.Arranger.VerticalInfiniteGrowth = true;
				PictureBox icon = new PictureBox();
				icon.Value = HelpIcon.ToBitmap();
				icon.MouseClick += delegate (object sender, System.Windows.Forms.MouseEventArgs e) {
					OnClick(e);
				};
				rowPanel.Add(icon);
				rowPanel.Add(helpTextDisplay);
				Add(rowPanel);
			}
			protected void OnClick(System.Windows.Forms.MouseEventArgs e) {
				// The cast gives null when the top-level form is not this toolkit's Form, or when
				// the button is on no form.
				Form f = FindForm() as Form;
				f.ContextHelpCommand.Execute();
			}
		}
	}
}
