/*
 * Manages a tree view whose nodes show text. Each node's text is stored in one list column, or in
 * a dropped column and a closed column when useSeparateClosedValue is set.
 */
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI
{
	public class TextTreeViewManager : TreeViewManager
	{
		#region Internal
		public new class Node : TreeViewManager.Node
		{
			private string pText;
			private string pClosedText;

			public string Text
			{
				get { return pText; }
				set
				{
					// Setting Text also resets the closed text to the same value, so ClosedText
					// must be set afterwards to make the two differ.
					pText = value;
					pClosedText = value;
					// Column values are written only when Update() returns true.
					if (Update())
						DoDataTransfer();
				}
			}

			public string ClosedText
			{
				get { return pClosedText; }
				set
				{
					pClosedText = value;
					if (Update())
						DoDataTransfer();
				}
			}

			protected override void OnTransferNode()
			{
				base.OnTransferNode();
				// Store the text values in their columns
				DoDataTransfer();
			}

			private void DoDataTransfer()
			{
				// When the node's manager is not a TextTreeViewManager, nothing is stored.
				TextTreeViewManager m = Manager as TextTreeViewManager;
				if (m != null)
				{
					m.TextColumn.SetValue(pText);
					// ClosedTextColumn exists only when the manager was built with
					// useSeparateClosedValue.
					if (m.ClosedTextColumn != null)
						m.ClosedTextColumn.SetValue(pClosedText);
				}
			}
		}
		#endregion

		readonly IListColumn TextColumn;
		readonly IListColumn ClosedTextColumn;

		public TextTreeViewManager(UIFactory uiFactory, ITreeStructuredListComboControl list, bool useSeparateClosedValue = false)
			: base(uiFactory, list)
		{
			if (useSeparateClosedValue)
			{
				TextColumn = ManagedControl.AddDroppedColumn(StringTypeInfo.Universe.GetTypeFormatter(Application.InstanceFormatCultureInfo), null, false);
				ClosedTextColumn = ManagedControl.AddClosedColumn(StringTypeInfo.Universe.GetTypeFormatter(Application.InstanceFormatCultureInfo));
			}
			else
			{
				TextColumn = ManagedControl.AddColumn(StringTypeInfo.Universe.GetTypeFormatter(Application.InstanceFormatCultureInfo), null, false);
			}
		}
	}
}
