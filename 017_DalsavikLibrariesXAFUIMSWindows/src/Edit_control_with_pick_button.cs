/*
 * A row panel pairing a text editor with a drop-down pick button. Value, type info, warnings,
 * status and font properties pass straight through to the editor, while focus goes to the button.
 * Each pick action is added to the button and also recorded in two parallel lists. A wrapper panel
 * around the editor reads those lists to offer the same actions in a context menu. Editor
 * notifications are re-raised as Notify unless suppressed. A string subclass limits the editor's
 * line counts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class TextEditWithPickButton : Panel, UIInputControl, IInputControl, UISavedSetting {
		public event ControlNotification? Notify;
		protected internal readonly TextEdit TextEdit;
		private readonly DropDownButton btnPick;
		private bool suppressNotification;
		private readonly ContextMenuPanel EditWrapper;

		/// <summary>
		/// Parallel to contextMenuCommands, so index i in both lists describes one pick action.
		/// </summary>
		private readonly System.Collections.Generic.List<Key?> contextMenuCaptions = [];
		private readonly System.Collections.Generic.List<ICommand?> contextMenuCommands = [];
		public TextEditWithPickButton(TypeInfo.TypeInfo typeInfo, IDisablerProperties? dp, IDisablerProperties? cp, Key? caption, ControlWithPickButton? action) : base(dp) {
			PanelHelper.SetupCenterRowPanel(this);
			this.btnPick = new DropDownButton(true);
			// The editor parses and formats its text with the application's format culture.
			this.TextEdit = new TextEdit(typeInfo.GetTypeEditTextHandler(Application.InstanceFormatCultureInfo), null, cp);
			this.EditWrapper = new ContextMenuPanel(this);
			this.EditWrapper.Add(this.TextEdit);
			this.TextEdit.Notify += this.TextEdit_Notify;
			this.TextEdit.Arranger.HorizontalInfiniteGrowth = true;
			this.Add(this.EditWrapper);
			this.Add(this.btnPick);
			// Replaces the row's default horizontal gutter at index 1 with an arranger value of 5.
			new PanelHelper.RowPanelArrangerData(this).HorizontalGutters.SetException(1, new OneDimensionalArrangerInformation(5));
			this.AddPickAction(caption, Resources.Images.PickWithBrowserBitmap, action);
		}
		/// <summary>
		/// The delegate passes this control to the action. Action is only dereferenced when the
		/// command runs, so a null action fails on invocation, not here.
		/// </summary>
		protected void AddPickAction(Key? caption, Image commandIcon, ControlWithPickButton? action) => this.AddPickAction(caption, commandIcon, new CallDelegateCommand(delegate () {
			action!.Invoke(this);
		})
		);
		/// <summary>
		/// Both lists always grow together, which lets ContributeMenuItems pair them by index.
		/// </summary>
		protected internal void AddPickAction(Key? caption, Image commandIcon, ICommand? actionCommand) {
			this.btnPick.AddCommand(caption, actionCommand, commandIcon);
			this.contextMenuCaptions.Add(caption);
			this.contextMenuCommands.Add(actionCommand);
		}

		private partial class ContextMenuPanel : Panel, IContextMenuContributor {
			private TextEditWithPickButton Owner;
			public ContextMenuPanel(TextEditWithPickButton owner) {
				this.Owner = owner;
				PanelHelper.SetupCenterOverlayPanel(this);
			}
			/// <summary>
			/// Adds one CommandMenuItem per recorded pick action, in the order the actions were
			/// added. The point overload ignores its point and delegates here.
			/// </summary>
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				for (var i = 0; i < this.Owner.contextMenuCommands.Count; i++) {
					menuitems.Add(new CommandMenuItem(this.Owner.contextMenuCaptions[i], this.Owner.contextMenuCommands[i]));
				}
			}
			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				this.ContributeMenuItems(menuitems);
			}
		}

		public void SetFocus() {
			btnPick.SetFocus();
		}

		public bool CanSetFocus { get { return btnPick.CanSetFocus; } }

		/// <summary>
		/// The flag is also pushed down to the editor, so both layers stay silent together.
		/// </summary>
		public bool SuppressNotification { get { return suppressNotification; } set { suppressNotification = value; TextEdit.SuppressNotification = value; } }

		/// <summary>
		/// Forwards editor changes as this control's own Notify.
		/// </summary>
		private void TextEdit_Notify() {
			if (!suppressNotification)
				Notify?.Invoke();
		}

		public TypeInfo.TypeInfo TypeInfo { get { return TextEdit.TypeInfo; } }

		public object Value { get { return TextEdit.Value; } set { TextEdit.Value = value; } }

		public System.Exception ValueWarning { get { return TextEdit.ValueWarning; } }

		public System.Exception ValueStatus { get { return TextEdit.ValueStatus; } }

		public Key? Caption { get; set; }

		public float FontSizePoints { get { return TextEdit.FontSizePoints; } set { TextEdit.FontSizePoints = value; } }
		public FontStyle FontStyle { get { return TextEdit.FontStyle; } set { TextEdit.FontStyle = value; } }
		public FontFamily FontFamily { get { return TextEdit.FontFamily; } set { TextEdit.FontFamily = value; } }
		public Color ForegroundColour { get { return TextEdit.ForegroundColour; } set { TextEdit.ForegroundColour = value; } }
		public StringAlignment HorizontalAlignment { get { return TextEdit.HorizontalAlignment; } set { TextEdit.HorizontalAlignment = value; } }

		public void IndicateSavedSetting() {
			this.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
		}
	}

	internal partial class StringEditControlWithPickButton : TextEditWithPickButton {
		public StringEditControlWithPickButton(StringTypeInfo info, uint maxLines, IDisablerProperties? dp, IDisablerProperties? cp, Key? caption, ControlWithPickButton? action) : base(info, dp, cp, caption, (control) => action!.Invoke(control)) {
			// The cast assumes the editor's arranger is a LayoutTextBaseArranger.
			var x = ((LayoutTextBase.LayoutTextBaseArranger)TextEdit.Arranger).Calculator;
			x.DefaultLineCount = maxLines;
			x.MaxPreferredLineCount = maxLines;
			// Keeps the minimum no larger than maxLines. For example, a minimum of 3 with maxLines
			// 1 is lowered to 1.
			if (x.MinMultilineLineCount > maxLines) {
				x.MinMultilineLineCount = maxLines;
			}
		}
	}
}
