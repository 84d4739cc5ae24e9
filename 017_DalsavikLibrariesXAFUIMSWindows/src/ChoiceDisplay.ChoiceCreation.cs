/*
 * Adds one selectable choice by passing its caption key, tip key, value and disabler unchanged to
 * ValueDefinitions; the nested arranger class is only declared here.
 */
using System;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.UI.MSWindows;

	internal partial class ChoiceDisplay {

		#region IChoiceCreation Members

		/// <summary>
		/// Nothing is checked here, so null arguments and duplicate values are handled however
		/// ValueDefinitions handles them.
		/// </summary>
		public void AddChoice(Key caption, Key tip, object choiceValue, IDisablerProperties choiceDisabler) {
			ValueDefinitions.AddChoice(caption, tip, choiceValue, choiceDisabler);
		}

		#endregion
		#region IArrangeableProvider Members

		public partial class ChoiceDisplayArranger {
		}

		#endregion
		#region DataControl implementation

		#endregion
	}
}
