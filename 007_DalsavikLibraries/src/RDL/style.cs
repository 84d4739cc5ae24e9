/*
 * Models a report style and its three border groups as objects that write themselves into an
 * XmlElement. Style holds mostly Expression values plus nullable enums, and it creates the three
 * border objects and the background image lazily on first get, so merely reading one allocates an
 * empty instance. AddProperties passes each field to Helpers.AddProperty, always as Optional, in a
 * fixed order. HasContent in Style latches true once any field is set or any sub-object reports
 * IsUsed, while Border instead marks hasContent inside each of its setters.
 */
using System;
using System.Xml;
using T = Dalsavik.Libraries.Translation.GeneralKeyBuilder;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

namespace Dalsavik.Libraries.RDL
{
    /// <summary>
    /// Every setting is optional; an unset one stays null and is handed to Helpers.AddProperty as
    /// null.
    /// </summary>
    public class Style : RdlBase
    {
        public Style()
        {
        }

        /// <summary>
        /// Creating on read lets callers write style.BorderColor.Left = x without a null check; the
        /// setter may store null, and the next get then makes a fresh empty one.
        /// </summary>
        public BorderColor BorderColor {
            get {
                if (pBorderColor == null) {
                    pBorderColor = new BorderColor();
                }
                return pBorderColor;
            }
            set {
                pBorderColor = value;
            }
        }

        /// <summary>
        /// Lazily created on read, in the same way as BorderColor.
        /// </summary>
        public BorderStyle BorderStyle {
            get {
                if (pBorderStyle == null) {
                    pBorderStyle = new BorderStyle();
                }
                return pBorderStyle;
            }
            set {
                pBorderStyle = value;
            }
        }

        /// <summary>
        /// Lazily created on read, in the same way as BorderColor.
        /// </summary>
        public BorderWidth BorderWidth {
            get {
                if (pBorderWidth == null) {
                    pBorderWidth = new BorderWidth();
                }
                return pBorderWidth;
            }
            set {
                pBorderWidth = value;
            }
        }

        public Expression BackgroundColor {
            get {
                return pBackgroundColor;
            }
            set {
                pBackgroundColor = value;
            }
        }

        /// <summary>
        /// Held as an Expression rather than the BackgroundGradientType enum, so any expression can
        /// be given; it is written under the name BackgroundGradientType, with a lower-case g
        /// unlike this property.
        /// </summary>
        public Expression BackGroundGradientType {
            get {
                return pBackGroundGradientType;
            }
            set {
                pBackGroundGradientType = value;
            }
        }
        /// <summary>
        /// Written under the element name BackgroundGradientEndColor, which is spelled differently
        /// from this property.
        /// </summary>
        public Expression BackGroundGradientEndColor {
            get {
                return pBackGroundGradientEndColor;
            }
            set {
                pBackGroundGradientEndColor = value;
            }
        }
        public Expression FontStyle {
            get {
                return pFontStyle;
            }
            set {
                pFontStyle = value;
            }
        }

        public Expression FontFamily {
            get {
                return pFontFamily;
            }
            set {
                pFontFamily = value;
            }
        }

        /// <summary>
        /// Nullable so that null means unset; AddProperties turns a set value into text, so w700
        /// becomes 700 while Bold stays Bold.
        /// </summary>
        public FontWeighting? FontWeight {
            get {
                return pFontWeight;
            }
            set {
                pFontWeight = value;
            }
        }

        public Expression FontSize {
            get {
                return pFontSize;
            }
            set {
                pFontSize = value;
            }
        }

        public Expression Format {
            get {
                return pFormat;
            }
            set {
                pFormat = value;
            }
        }

        public Expression TextDecoration {
            get {
                return pTextDecoration;
            }
            set {
                pTextDecoration = value;
            }
        }

        /// <summary>
        /// Null means unset; a set value goes to Helpers.AddProperty as the nullable enum itself,
        /// unlike FontWeight, which is turned into a string first.
        /// </summary>
        public TextAlignment? TextAlign {
            get {
                return pTextAlign;
            }
            set {
                pTextAlign = value;
            }
        }

        /// <summary>
        /// Null means unset, and a set value goes to AddProperty as the enum itself.
        /// </summary>
        public VerticalAlignment? VerticalAlign {
            get {
                return pVerticalAlign;
            }
            set {
                pVerticalAlign = value;
            }
        }

        public Expression Color {
            get {
                return pColor;
            }
            set {
                pColor = value;
            }
        }

        public Expression PaddingLeft {
            get {
                return pPaddingLeft;
            }
            set {
                pPaddingLeft = value;
            }
        }

        public Expression PaddingRight {
            get {
                return pPaddingRight;
            }
            set {
                pPaddingRight = value;
            }
        }

        public Expression PaddingBottom {
            get {
                return pPaddingBottom;
            }
            set {
                pPaddingBottom = value;
            }
        }

        public Expression PaddingTop {
            get {
                return pPaddingTop;
            }
            set {
                pPaddingTop = value;
            }
        }

        public Expression LineHeight {
            get {
                return pLineHeight;
            }
            set {
                pLineHeight = value;
            }
        }

        /// <summary>
        /// HasContent asks IsUsed about this object rather than testing it for null, because any
        /// read of this property already creates one.
        /// </summary>
        public BackgroundImage BackgroundImage {
            get {
                if (pBackgroundImage == null) {
                    pBackgroundImage = new BackgroundImage();
                }
                return pBackgroundImage;
            }
            set {
                pBackgroundImage = value;
            }
        }

        /// <summary>
        /// Works on the backing fields, not the properties, so writing never triggers the lazy
        /// creation of border or image objects. Nested objects go through AddProperty overloads
        /// that take no element name, while scalar values are passed with an explicit name.
        /// </summary>
        protected override void AddProperties(XmlElement node)
        {
            Helpers.AddProperty(Cardinality.Optional, node, pBorderColor);
            Helpers.AddProperty(Cardinality.Optional, node, pBorderStyle);
            Helpers.AddProperty(Cardinality.Optional, node, pBorderWidth);
            Helpers.AddProperty(Cardinality.Optional, node, "BackgroundColor", pBackgroundColor);
            Helpers.AddProperty(Cardinality.Optional, node, "BackgroundGradientType", pBackGroundGradientType);
            Helpers.AddProperty(Cardinality.Optional, node, "BackgroundGradientEndColor", pBackGroundGradientEndColor);
            Helpers.AddProperty(Cardinality.Optional, node, pBackgroundImage);
            Helpers.AddProperty(Cardinality.Optional, node, "FontStyle", pFontStyle);
            Helpers.AddProperty(Cardinality.Optional, node, "FontFamily", pFontFamily);
            Helpers.AddProperty(Cardinality.Optional, node, "FontSize", pFontSize);
            // The enum name is taken as text and a leading w is dropped. For example, w400 gives
            // 400, while Lighter, Normal, Bold and Bolder pass through unchanged. The ordinal
            // comparison keeps the culture from affecting the prefix test.
            if (pFontWeight != null) {
                string font = pFontWeight.ToString();
                if (font.StartsWith("w", StringComparison.Ordinal)) {
                    font = font.Substring(1);
                }
                Helpers.AddProperty(Cardinality.Optional, node, "FontWeight", font);
            }
            Helpers.AddProperty(Cardinality.Optional, node, "Format", pFormat);
            Helpers.AddProperty(Cardinality.Optional, node, "TextDecoration", pTextDecoration);
            Helpers.AddProperty(Cardinality.Optional, node, "TextAlign", pTextAlign);
            Helpers.AddProperty(Cardinality.Optional, node, "VerticalAlign", pVerticalAlign);
            Helpers.AddProperty(Cardinality.Optional, node, "Color", pColor);
            // Padding is written Left, Right, Top, Bottom, which differs from the order the fields
            // are declared in.
            Helpers.AddProperty(Cardinality.Optional, node, "PaddingLeft", pPaddingLeft);
            Helpers.AddProperty(Cardinality.Optional, node, "PaddingRight", pPaddingRight);
            Helpers.AddProperty(Cardinality.Optional, node, "PaddingTop", pPaddingTop);
            Helpers.AddProperty(Cardinality.Optional, node, "PaddingBottom", pPaddingBottom);
            Helpers.AddProperty(Cardinality.Optional, node, "LineHeight", pLineHeight);
        }

        /// <summary>
        /// Or-ing into hasContent makes the result sticky: once it is true it stays true, even if
        /// every field is later set back to null. Border and image objects count only through
        /// IsUsed, and the check stops at the first hit.
        /// </summary>
        internal override bool HasContent {
            get {
                hasContent = hasContent ||
		    IsUsed(pBorderColor) ||
		    IsUsed(pBorderStyle) ||
		    IsUsed(pBorderWidth) ||
		    pBackgroundColor != null ||
		    pFontStyle != null ||
		    pFontSize != null ||
		    pFontFamily != null ||
		    pFontWeight != null ||
		    pFormat != null ||
		    pTextDecoration != null ||
		    pTextAlign != null ||
		    pVerticalAlign != null ||
		    pColor != null ||
		    pPaddingLeft != null ||
		    pPaddingRight != null ||
		    pPaddingTop != null ||
		    pPaddingBottom != null ||
		    pLineHeight != null ||
		    IsUsed(pBackgroundImage) ||
		    pBackGroundGradientType != null ||
		    pBackGroundGradientEndColor != null;
                return hasContent;
            }
        }

        #region state
        /// <summary>
        /// Border and image fields stay null until their property getter runs or a value is
        /// assigned.
        /// </summary>
        private BorderColor pBorderColor;
        private BorderStyle pBorderStyle;
        private BorderWidth pBorderWidth;
        private Expression pBackgroundColor;
        private Expression pBackGroundGradientType;
        private Expression pBackGroundGradientEndColor;
        private Expression pFontStyle;
        private Expression pFontFamily;
        /// <summary>
        /// The nullable enum fields use null for unset, just as the Expression fields do.
        /// </summary>
        private FontWeighting? pFontWeight = null;
        private Expression pFontSize;
        private Expression pFormat;
        private Expression pTextDecoration;
        private TextAlignment? pTextAlign = null;
        private VerticalAlignment? pVerticalAlign = null;
        private Expression pColor;
        private Expression pPaddingLeft;
        private Expression pPaddingRight;
        private Expression pPaddingBottom;
        private Expression pPaddingTop;
        private Expression pLineHeight;
        private BackgroundImage pBackgroundImage;
        #endregion
    }

    /// <summary>
    /// Shared base for the three border groups, with five Expression slots: Default plus one for
    /// each side. Each setter marks hasContent true even when given null, so assigning null still
    /// counts as content.
    /// </summary>
    public class Border : RdlBase
    {
        /// <summary>
        /// Writes Default, Left, Right, Top and Bottom in that order, each optional and named.
        /// </summary>
        protected override void AddProperties(XmlElement node)
        {
            Helpers.AddProperty(Cardinality.Optional, node, "Default", pDefault);
            Helpers.AddProperty(Cardinality.Optional, node, "Left", pLeft);
            Helpers.AddProperty(Cardinality.Optional, node, "Right", pRight);
            Helpers.AddProperty(Cardinality.Optional, node, "Top", pTop);
            Helpers.AddProperty(Cardinality.Optional, node, "Bottom", pBottom);
        }

        public Expression Default {
            get {
                return pDefault;
            }
            set {
                // Setting a value, even null, turns hasContent on for good, and nothing in this
                // class resets it.
                hasContent = true;
                pDefault = value;
            }
        }

        public Expression Left {
            get {
                return pLeft;
            }
            set {
                hasContent = true;
                pLeft = value;
            }
        }

        public Expression Right {
            get {
                return pRight;
            }
            set {
                hasContent = true;
                pRight = value;
            }
        }

        public Expression Top {
            get {
                return pTop;
            }
            set {
                hasContent = true;
                pTop = value;
            }
        }

        public Expression Bottom {
            get {
                return pBottom;
            }
            set {
                hasContent = true;
                pBottom = value;
            }
        }

        #region state
        private Expression pDefault;
        private Expression pLeft;
        private Expression pRight;
        private Expression pTop;
        private Expression pBottom;
        #endregion
    }

    /// <summary>
    /// BorderColor, BorderStyle and BorderWidth add nothing to Border; they differ from it only in
    /// type.
    /// </summary>
    public class BorderColor : Border
    {
        public BorderColor()
        {
        }
    }

    public class BorderStyle : Border
    {
        public BorderStyle()
        {
        }
    }

    public class BorderWidth : Border
    {
        public BorderWidth()
        {
        }
    }
}
