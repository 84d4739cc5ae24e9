using System;
using System.Windows.Forms;
using System.Windows.Input;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[System.ComponentModel.DesignerCategory("Code")]
	internal class LinkDisplay : System.Windows.Forms.LinkLabel, IRawUIObject, UILinkDisplay {
		readonly TypeFormatter VariableTypeFormatter;

		UrlConstructor pMakeUrl;
		public UrlConstructor MakeUrl { get { return pMakeUrl; } set { pMakeUrl = value; } }
		/// <summary>
		/// When no UrlConstructor is given, the link address is simply the formatter's text for the
		/// value.
		/// </summary>
		public LinkDisplay(TypeFormatter tf, UrlConstructor makeurl = null) {
			// UserMouse makes the control handle mouse input itself rather than leaving it to the
			// native control.
			SetStyle(ControlStyles.UserMouse, true);
			this.pMakeUrl = makeurl ?? delegate(TypeFormatter fmtr, object value) { return fmtr.Format(value); };
			VariableTypeFormatter = tf;
			LinkClicked += delegate { ClickLink(); };
			pTypeInfo = tf.GetTypeInfo();
			SetValueAndStatus();
		}
		/// <summary>
		/// An empty control collection means no child controls can be added to this control.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		public void ClickLink() {
			// If a bad value was set we never use it.
			if (pValueStatus!=null)
				return;

			// Value is read only after the status check above, so its getter never throws here.
			var linkUrl = MakeUrl(VariableTypeFormatter, Value);
			try {
				// Any failure to launch the address is reported to the user through the
				// application rather than propagated from the click handler.
				System.Diagnostics.Process.Start(linkUrl);
			} catch (Exception e) {
				Dalsavik.Libraries.Application.Instance.DisplayError(e);
			}
		}

		public class LinkDisplayArranger : MSWindowsHelper {
			public VariableTextCalculator Calculator;
			public LinkDisplayArranger(LinkDisplay c)
				: base(c) {
				// Height the control adds beyond one line of font, less its border; it is used as
				// padding in both directions. For example, PreferredHeight 20, font 13 and border
				// 4 give 3.
				int extraHeight = c.PreferredHeight - c.Font.Height - (c.Size.Height - c.ClientSize.Height);
				Calculator = new VariableTextCalculator(this, c, c.VariableTypeFormatter, new System.Drawing.Size(extraHeight, extraHeight));
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				return Calculator.CalculateArrangerInformation();
			}
		}
		private Arrangeable arranger;
		public Arrangeable Arranger {
			get {
				// Created lazily on first use, so the sizing figures are read from the control's
				// state at that moment.
				if (arranger == null)
					arranger = new LinkDisplayArranger(this);
				return arranger;
			}
		}

		public void OnParentStyleChanged() {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Gets the currently defined Disablers that apply to this control.
		/// May be null if there are no disablers that apply to this control.
		/// </summary>
		public IDisablerProperties DisablerProperties { get { return null; } }

		public string StyleFacet { get { throw new NotSupportedException(); } }

		public Dalsavik.Libraries.Style.IStyle NetStyle { get { throw new NotSupportedException(); } }

		public Dalsavik.Libraries.Style.IStyle Style { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		/// <summary>
		/// Gets the Parent of this control. If the parent is not an IContainer it is returned as null.
		/// </summary>
		public IContainer Parent { get { return base.Parent as IContainer; } }

		/// <summary>
		/// Gets the implementation-specific object on which this IControl is based.
		/// Provided for access to some implementation-specific features that are NOT guaranteed to be provided through the UI.Net BCL.
		/// </summary>
		public IRawUIObject RawUIObject { get { return this; } }

		/// <summary>
		/// Gets the containing Form of this control if one exists, otherwise null.
		/// </summary>
		public UIForm ContainingForm { get { return (UIForm)this.FindForm(); } }

		public Object Value {
			get {
				if (pValueStatus != null) {
					throw pValueStatus;
				}
				return pValue;
			}
			set {
				// Note that we do NOT leave pValue = the exact value of 'value', but instead set it to what it means in the TypeInfo
				// (ie. the form in which it will be read back from us).
				this.pValue = this.TypeInfo.ClosestValueTo(value);
				// Status is computed before Text is changed and before Notify, so handlers already
				// see the new ValueStatus.
				SetValueAndStatus();

				// Null is tested on the value as given, not on the closest value, so a null input
				// always shows empty text.
				if (value == null)
					Text = "";
				else if (VariableTypeFormatter != null)
					Text = VariableTypeFormatter.Format(pValue);
				else
					Text = (string)pValue;
				if (!this.pSuppressNotification && Notify != null)
					Notify();
			}
		}

		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.IDataControl.Notify"/> for details.
		/// </summary>
		public event ControlNotification Notify;

		public System.Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return null;
			}
		}
		public System.Exception ValueStatus { get { return pValueStatus; } }
		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		private void SetValueAndStatus() {
			this.pValueStatus = TypeInfo.CheckMembership(pValue);
		}

		private TypeInfo.TypeInfo pTypeInfo;
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		private Object pValue;
		private System.Exception pValueStatus;
		private bool pSuppressNotification;

		#region UICommonText
		public System.Drawing.FontStyle FontStyle { get { return Font.Style; } set { Font = new System.Drawing.Font(Font, value); } }

		/// <summary>
		/// Gets or sets the size of the font in points as a floating-point value. This is a convenience over the System.Drawing.Font accessor.
		/// </summary>
		public Single FontSizePoints { get { return Font.SizeInPoints; } set { Font = new System.Drawing.Font(Font.FontFamily, value, Font.Style, System.Drawing.GraphicsUnit.Point, 0); } }

		/// <summary>
		/// Gets or sets the name of the font family. This is a convenience over the System.Drawing.Font accessor.
		/// </summary>
		public System.Drawing.FontFamily FontFamily { get { return Font.FontFamily; } set { Font = new System.Drawing.Font(value, Font.SizeInPoints, Font.Style, System.Drawing.GraphicsUnit.Point, 0); } }

		/// <summary>
		/// Gets or sets the foreground colour being used to draw text.
		/// </summary>
		public System.Drawing.Color ForegroundColour { get { return ForeColor; } set { ForeColor = value; } }

		/// <summary>
		/// gets or sets the background colour being used to draw text.
		/// </summary>
		public System.Drawing.Color BackgroundColour { get { return BackColor; } set { BackColor = value; } }

		// ContentAlignment values are single bits, four bits per row (top, middle, bottom) and one bit per column (left, center, right).
		private static int AlignmentBit(System.Drawing.ContentAlignment alignment) {
			// Returns the index of the single set bit. For example, MiddleCenter (0x20) gives 5,
			// which is row 1 and column 1.
			int bit = 0;
			for (int v = (int)alignment; v > 1; v >>= 1)
				bit++;
			return bit;
		}

		/// <summary>
		/// Gets or set the horizontal alignment of text in the control
		/// </summary>
		public System.Drawing.StringAlignment HorizontalAlignment {
			get { return (System.Drawing.StringAlignment)(AlignmentBit(TextAlign) % 4); }
			// Keeps the current row (bit / 4 * 4) and replaces the column. For example, from
			// MiddleLeft (bit 4) with Far (2), 1 << 6 gives MiddleRight.
			set { TextAlign = (System.Drawing.ContentAlignment)(1 << (AlignmentBit(TextAlign) / 4 * 4 + (int)value)); }
		}

		/// <summary>
		/// Gets or set the vertical alignment of text in the control
		/// </summary>
		public System.Drawing.StringAlignment VerticalAlignment {
			get { return (System.Drawing.StringAlignment)(AlignmentBit(TextAlign) / 4); }
			// Keeps the current column (bit % 4) and replaces the row. For example, from TopRight
			// (bit 2) with Far (2), 1 << 10 gives BottomRight.
			set { TextAlign = (System.Drawing.ContentAlignment)(1 << ((int)value * 4 + AlignmentBit(TextAlign) % 4)); }
		}
		#endregion

		public Translation.Key Caption { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
	}
}
