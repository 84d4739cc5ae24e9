using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// A GroupBox is a visible rectangle around a set of controls with optional "groupbox name". The group may be disabled and thus allow/deny
	/// overall editing of the internal controls. GroupBox layout is managed in the same fashion as most other controls, via the Arrangement classes.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class GroupBox : System.Windows.Forms.GroupBox, IControl, IStyledObject, IContainable, ISingleContainer
	{
		/// <summary>
		/// Create a GroupBox with an optional caption traslation key and initial liner.
		/// </summary>
		public GroupBox(Key caption, IContainable initialLiner)
			: this(caption, null, initialLiner)
		{
		}

		/// <summary>
		/// Create a GroupBox with an optional caption translation string, a disablability indicator and an initial liner.
		/// </summary>
		public GroupBox(Key caption, IDisablerProperties commandProperties, IContainable initialLiner)
		{
			// A null caption leaves Text at its default, so a group box may be shown without a
			// name.
			if (caption != null)
				Text = caption.Translate();
			// The liner is added before any enabling is applied; the singleton collection keeps it
			// the only child.
			Controls.Add((System.Windows.Forms.Control)initialLiner); // put it in
			pDisablerProperties = commandProperties;
			// With disabler properties the box follows their Enabled value at once and on every
			// later change; without them it stays enabled.
			if (commandProperties != null)
			{
				commandProperties.EnabledChanged += DisablerProperties_EnabledChanged;
				// Called once here so the initial Enabled state matches the properties rather than
				// waiting for the first change event.
				DisablerProperties_EnabledChanged();
			}
			else
				Enabled = true;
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
		/// Return the contained control.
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
		/// Returns the IDisablerProperties that determine whether the group box is enabled.
		/// </summary>
		public IDisablerProperties DisablerProperties { get { return pDisablerProperties; } }
		private void DisablerProperties_EnabledChanged()
		{
			Enabled = DisablerProperties.Enabled;
		}
		private void OnNetStyleChanged()
		{
			// The liner is told first so children re-resolve against the new parent style even
			// when this box has no net style.
			if (Liner != null && Liner is IControl)
				((IControl)Liner).OnParentStyleChanged();

			IStyle netStyle = NetStyle;
			// With no net style the font and background are left as they are.
			if (netStyle == null)
				return;
			// The label font comes from the facet plus ".Label", for example
			// "GroupBox.Control.Label".
			Control.HonourControlStyleFont(this, netStyle, StyleFacet + GeneralKeyBuilder.I(".Label"));
			BackColor = (System.Drawing.Color)netStyle.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")];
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
		public virtual string/*!*/ StyleFacet { [return: Invariant] get { return "GroupBox.Control"; } }
	}
}
