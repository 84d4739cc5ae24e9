using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// A TabPage is one of the tabs inside a TabControl
	/// </summary>
	[DesignerCategory("Code")]
	public partial class TabPage : System.Windows.Forms.TabPage, IControl, IStyledObject, IContainable, ISingleContainer
	{
		/// <summary>
		/// Matches an ampersand followed by any character except another ampersand and keeps only
		/// that character, so "&amp;File" becomes "File" while "&amp;&amp;" is not matched.
		/// </summary>
		private static readonly Regex removeAmpersands = new Regex(GeneralKeyBuilder.I(@"[&](?<c>[^&])"));

		/// <summary>
		/// Initialize a TabPage with the given caption text that will be provided as a mnemonic keystroke if mnemonics are in use. No disablability is
		/// associated with this TabPage and there is no initial child.
		/// </summary>
		public TabPage(Key caption)
			: this(caption, null, null)
		{
		}
		/// <summary>
		/// Initialize a TabPage with the given caption text that will be provided as a mnemonic keystroke if mnemonics are in use and an initial child.
		/// No disablability is
		/// associated with this TabPage.
		/// </summary>
		public TabPage(Key caption, IContainable initialLiner)
			: this(caption, null, initialLiner)
		{
		}
		/// <summary>
		/// Initialize a TabPage with the given caption text that will be provided as a mnemonic keystroke if mnemonics are in use, a
		/// disablability indicator and no initial child.
		/// </summary>
		public TabPage(Key caption, IDisablerProperties commandProperties)
			: this(caption, commandProperties, null)
		{
		}
		/// <summary>
		/// Initialize a TabPage with the given caption text that will be provided as a mnemonic keystroke if mnemonics are in use, a
		/// disablability indicator and an initial child.
		/// </summary>
		public TabPage(Key caption, IDisablerProperties commandProperties, IContainable initialLiner)
		{
			// Caption must not be null here, unlike the group box; mnemonic markers are stripped
			// from the translated text.
			Text = removeAmpersands.Replace(caption.Translate(), GeneralKeyBuilder.I("${c}"), -1);
			// A null liner leaves the page empty, and Liner then returns null.
			if (initialLiner != null)
				Controls.Add((System.Windows.Forms.Control)initialLiner);
			// Unlike the group box, Enabled is not set here; enabling is handled by the parent tab
			// control when the properties change.
			SetDisablerProperties(commandProperties);
		}
		/// <summary>
		/// Setup a collection that only allows a single member.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance()
		{
			// Replacing the collection means every child added later goes through the
			// single-member rule.
			return new SingletonControlCollection(this);
		}

		/// <summary>
		/// The one and only child control.
		/// </summary>
		public IContainable Liner { get { return (IContainable)(Controls.Count > 0 ? Controls[0] : null); } }
		/// <summary>
		/// Exposes the parent container in cases where the parent is a container, otherwise null.
		/// </summary>
		public IContainer Parent { get { return base.Parent as IContainer; } }
		/// <summary>
		/// Visit the liner of the container if it is the kind of control being searched for.
		/// <seealso cref="VisitDelegate{T}"/>
		/// </summary>
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class
		{
			// The liner itself is offered to the visitor before the search descends into it, so
			// visits run parent first.
			T child = Liner as T;
			if (child != null)
				visitor(child);
			IContainer childContainer = Liner as IContainer;
			if (childContainer != null)
				childContainer.VisitChildren(visitor);
		}

		/// <summary>
		/// Return the Arrangeable strategy for this control by constructing it if necessary
		/// </summary>
		public Arrangeable Arranger
		{
			get
			{
				if (arranger == null)
				{
					// Built lazily on first access, so every caller shares one arranger per
					// control.
					arranger = ContainerArrangerCreate.TopLeftOverlay(this);
					arranger.HorizontalInfiniteGrowth = true;
					arranger.VerticalInfiniteGrowth = true;
				}
				return arranger;
			}
		}
		/// <summary>
		/// Allows the IDisablerProperties object that indicates whether the control is to be enabled or not to be supplied after
		/// construction. Please only use this from the common constructor.
		/// </summary>
		protected void SetDisablerProperties(IDisablerProperties commandProperties)
		{
			// The handler is only attached, never removed, so calling this twice subscribes twice.
			pDisablerProperties = commandProperties;
			if (commandProperties != null)
				commandProperties.EnabledChanged += DisablerProperties_EnabledChanged;
		}
		/// <summary>
		/// Returns the IDisablerProperties that determine whether the TabPage is enabled.
		/// </summary>
		public IDisablerProperties/*?*/ DisablerProperties { get { return pDisablerProperties; } }
		private void DisablerProperties_EnabledChanged()
		{
			// This uses the container-typed Parent, so nothing happens unless the tab control is
			// also a container; a page not yet placed in one ignores the change.
			TabControl tabParent = Parent as TabControl;
			if (tabParent != null)
				tabParent.UpdateTabEnabling(this);
		}
		private void OnNetStyleChanged()
		{
			// The liner is told first so children re-resolve against the new parent style even
			// when this page has no net style.
			if (Liner != null && Liner is IControl)
				((IControl)Liner).OnParentStyleChanged();

			IStyle netStyle = NetStyle;
			if (netStyle == null)
				return;

			// The background key is fixed rather than built from StyleFacet.
			BackColor = (System.Drawing.Color)netStyle.Properties["Control.Background"];
		}
		/// <summary>
		/// Called to remember the current parent (a "Container") and cause recalculation of the net style.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			// A new parent can change the inherited style, so the net style is recomputed after
			// the base handling.
			ResolveNetStyle();
		}

		/// <summary>
		/// Called when the style of the parent changes so the net style is recalculated.
		/// </summary>
		public void OnParentStyleChanged()
		{
			ResolveNetStyle();
		}

		/// <summary>
		/// The style resulting from the local style combined with the parent's style.
		/// </summary>
		public IStyle NetStyle { get { return netStyle; } }

		/// <summary>
		/// The local style of this object.
		/// </summary>
		public IStyle Style { get { return localStyle; } set { localStyle = value; ResolveNetStyle(); } }

		void ResolveNetStyle()
		{
			IStyle old = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// Change handling runs only when the resolved style object differs, which keeps
			// repeated parent notifications from restyling the control.
			if (netStyle != old)
				OnNetStyleChanged();
		}

		/// <summary>
		/// The style non-inheritable facet path associated with/by/to this object
		/// </summary>
		public virtual string/*!*/ StyleFacet { [return: Invariant] get { return "Tabpage.Control"; } }
	}
}
