/*
 * Wraps one UIPanel and forwards each property, event subscription, child operation and layout
 * call to it, so that a subclass can stand in for that panel. The constructor links the target
 * back to this proxy through the target's Proxy property, and the proxy reports itself as its own
 * Proxy. Layout presets go through PanelHelper with the target, not the proxy, and Dispose hands
 * disposal on to the target when the target is disposable.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Security.Permissions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI
{
	/// <summary>
	/// PanelProxy objects implement the UIPanel interface by forwarding every operation to a target panel.
	/// </summary>
	public class PanelProxy : IControl, ITopLevelControl, Dalsavik.Libraries.Style.IStyledObject, Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider, IContainable, IMultiContainer, IContainer, System.IDisposable, UIPanel, UIBackgroundColour, UIBorder
	{

		/// <summary>
		/// Protected, so only a subclass can create a proxy. Wrapping another PanelProxy fails,
		/// because that proxy's Proxy setter throws.
		/// </summary>
		protected PanelProxy(UIPanel target)
		{
			ProxyTarget = target;
			// Make the target refer back to this proxy.
			ProxyTarget.Proxy = this;
		}
		/// <summary>
		/// The single wrapped panel, fixed at construction. Every member of this class reads or
		/// writes through it.
		/// </summary>
		readonly UIPanel ProxyTarget;
		public IContainer Parent
		{
			get
			{
				return ProxyTarget.Parent;
			}
		}
		public IRawUIObject RawUIObject
		{
			get
			{
				return ProxyTarget.RawUIObject;
			}
		}
		public Arrangeable Arranger
		{
			get
			{
				return ProxyTarget.Arranger;
			}
		}
		public void OnParentStyleChanged()
		{
			ProxyTarget.OnParentStyleChanged();
		}
		public IDisablerProperties DisablerProperties
		{
			get
			{
				return ProxyTarget.DisablerProperties;
			}
		}
		public string StyleFacet
		{
			get
			{
				return ProxyTarget.StyleFacet;
			}
		}
		public Dalsavik.Libraries.Style.IStyle NetStyle
		{
			get
			{
				return ProxyTarget.NetStyle;
			}
		}
		/// <summary>
		/// Setting the style writes it on the target, so the proxy and the target always report the
		/// same style.
		/// </summary>
		public Dalsavik.Libraries.Style.IStyle Style
		{
			get
			{
				return ProxyTarget.Style;
			}
			set
			{
				ProxyTarget.Style = value;
			}
		}

		#region IDisposable Members
		/// <summary>
		/// Runs the virtual Dispose(true) so that subclasses can add their own cleanup, then
		/// suppresses finalization.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);

			// Suppress finalization.
			GC.SuppressFinalize(this);
		}

		// Dispose modality is in case this is ever used in a manner that involved release of unmanaged resources. For now
		// we never attempt to release unmanged resources so we don't use a Finalizer,
		protected virtual void Dispose(bool disposing)
		{
			// Dispose of the target panel.
			IDisposable target = this.ProxyTarget as IDisposable;
			// Disposal passes on to the target only when it implements IDisposable. A target that
			// is not disposable is left as it is.
			if (target != null)
				target.Dispose();
		}
		#endregion
		// Redirect the panel management functions to the target panel.
		public void SetRowPanelGaps(uint intergap, uint endgaps)
		{
			// The layout helpers receive the target itself, so gaps and margins are set on the
			// wrapped panel rather than on the proxy.
			PanelHelper.SetRowPanelGaps(ProxyTarget, intergap, endgaps);
		}
		public void SetRowPanelMargins(uint startmargin, uint endmargin)
		{
			PanelHelper.SetRowPanelMargins(ProxyTarget, startmargin, endmargin);
		}
		public void SetColumnPanelGaps(uint intergap, uint endgaps)
		{
			PanelHelper.SetColumnPanelGaps(ProxyTarget, intergap, endgaps);
		}
		public void SetColumnPanelMargins(uint startmargin, uint endmargin)
		{
			PanelHelper.SetColumnPanelMargins(ProxyTarget, startmargin, endmargin);
		}

		/// <summary>
		/// Each Setup method applies a PanelHelper layout preset to the target.
		/// </summary>
		public void SetupLeftColumnPanel()
		{
			PanelHelper.SetupLeftColumnPanel(ProxyTarget);
		}

		public void SetupCenterRowPanel()
		{
			PanelHelper.SetupCenterRowPanel(ProxyTarget);
		}

		public void SetupMatrixPanel()
		{
			PanelHelper.SetupMatrixPanel(ProxyTarget);
		}

		public void SetupCenterOverlayPanel()
		{
			PanelHelper.SetupCenterOverlayPanel(ProxyTarget);
		}

		public void SetupCenterColumnPanel()
		{
			PanelHelper.SetupCenterColumnPanel(ProxyTarget);
		}

		public void SetupRightColumnPanel()
		{
			PanelHelper.SetupRightColumnPanel(ProxyTarget);
		}

		public void SetupTopRowPanel()
		{
			PanelHelper.SetupTopRowPanel(ProxyTarget);
		}

		public void SetupTopLeftOverlayPanel()
		{
			PanelHelper.SetupTopLeftOverlayPanel(ProxyTarget);
		}

		public void SetupBottomRowPanel()
		{
			PanelHelper.SetupBottomRowPanel(ProxyTarget);
		}
		public void RegisterKeystrokeHandler(UIKeys keystroke, ICommand handler)
		{
			    ProxyTarget.RegisterKeystrokeHandler(keystroke, handler);
		}
		/// <summary>
		/// Subscriptions go straight to the target's event. A handler added through the proxy can
		/// therefore be removed through either the proxy or the target, and it runs whenever the
		/// target raises the event.
		/// </summary>
		public event ControlNotification CreatedChanged
		{
			add
			{
				ProxyTarget.CreatedChanged += value;
			}
			remove
			{
				ProxyTarget.CreatedChanged -= value;
			}
		}
		public event ControlNotification VisibleChanged
		{
			add
			{
				ProxyTarget.VisibleChanged += value;
			}
			remove
			{
				ProxyTarget.VisibleChanged -= value;
			}
		}
		public Color BackgroundColour
		{
			get
			{
				return ProxyTarget.BackgroundColour;
			}
			set
			{
				ProxyTarget.BackgroundColour = value;
			}
		}
		public UIBorders Border
		{
			get
			{
				return ProxyTarget.Border;
			}
			set
			{
				ProxyTarget.Border = value;
			}
		}
		public UIForm ContainingForm
		{
			get
			{
				return ProxyTarget.ContainingForm;
			}
		}
		public bool Visible
		{
			get
			{
				return ProxyTarget.Visible;
			}
		}
		public bool Created
		{
			get
			{
				return ProxyTarget.Created;
			}
		}
		public void VisitChildren<T>(VisitDelegate<T> visitor)
	where T : class
		{
			ProxyTarget.VisitChildren<T>(visitor);
		}
		/// <summary>
		/// Children are added to and removed from the target. The proxy keeps no child list of its
		/// own.
		/// </summary>
		public void Add(IContainable child)
		{
			ProxyTarget.Add(child);
		}
		public void Add(Arrangeable child)
		{
			ProxyTarget.Add(child);
		}
		public void Remove(IContainable child)
		{
			ProxyTarget.Remove(child);
		}
		public void Remove(Arrangeable child)
		{
			ProxyTarget.Remove(child);
		}
		public void Clear()
		{
			ProxyTarget.Clear();
		}
		/// <summary>
		/// The proxy is its own Proxy. Assigning a new one throws, so the link set in the
		/// constructor cannot be changed.
		/// </summary>
		public PanelProxy Proxy
		{
			get
			{
				return this;
			}
			set
			{
				throw new NotImplementedProgramErrorException();
			}
		}
	}
}
