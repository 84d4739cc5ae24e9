/*
 * A WinForms picture box that holds a blob value for the XAF UI, either as an Image or as a byte
 * array, and shows it. Setting Value decodes bytes into the displayed Image and stores any failure
 * as a status exception instead of throwing. It also sizes the arranger's image space from the
 * image and display DPI, then raises Notify unless suppressed. Reading ValueStatus, and so also
 * Value and ValueWarning, re-encodes an Image value into a byte array. VisibilityWatchdog
 * re-assigns the Image when the box becomes hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    [DesignerCategory("Code")]
    public class PictureBox : global::System.Windows.Forms.PictureBox, IRawUIObject, UIImageDisplay {
        /// <summary>
        /// Each watchdog is kept alive only by the event delegates it attaches to its picture box
        /// and that box's ancestors.
        /// </summary>
        public class VisibilityWatchdog {
            private VisibilityWatchdog(global::System.Windows.Forms.PictureBox pb) {
                PictureBox = pb;
                WasVisible = pb.Visible;
                RegisterHandlers(pb);
            }
            private global::System.Windows.Forms.PictureBox PictureBox;
            private bool WasVisible;

            /// <summary>
            /// Recurses through c and all of its descendants, giving every WinForms PictureBox
            /// found its own watchdog; this class qualifies because it derives from that type.
            /// </summary>
            public static void RegisterWithChildren(global::System.Windows.Forms.Control c) {
                if (c is global::System.Windows.Forms.PictureBox pb)
                    new VisibilityWatchdog(pb);
                foreach (global::System.Windows.Forms.Control cc in c.Controls)
                    RegisterWithChildren(cc);
            }

            /// <summary>
            /// Hooks the control and each ancestor up to the top-level control, whose Parent is
            /// null. Visible reads false when any ancestor is hidden, so a change anywhere in the
            /// chain must be seen.
            /// </summary>
            private void RegisterHandlers(global::System.Windows.Forms.Control c) {
                while (c != null) {
                    // Avoid putting in duplicate handlers
                    c.VisibleChanged -= CheckVisibilityChange;
                    c.VisibleChanged += CheckVisibilityChange;
                    c.ParentChanged -= CheckParentChange;
                    c.ParentChanged += CheckParentChange;
                    c = c.Parent;
                }
            }

            /// <summary>
            /// A reparented control may sit under a new chain, so that chain is hooked from the new
            /// parent upward. A null parent hooks nothing. Former ancestors keep their handlers,
            /// which only read this watchdog's own box.
            /// </summary>
            private void CheckParentChange(object sender, EventArgs ea) {
                RegisterHandlers(((global::System.Windows.Forms.Control)sender).Parent);
            }

            /// <summary>
            /// Acts only on a visible-to-hidden transition, re-running the Image setter with the
            /// same image. WasVisible is refreshed on every event so the next transition is judged
            /// correctly.
            /// </summary>
            private void CheckVisibilityChange(object sender, EventArgs ea) {
                if (WasVisible && !PictureBox.Visible)
                    PictureBox.Image = PictureBox.Image;
                WasVisible = PictureBox.Visible;
            }
        }

        public PictureBox()
            : base() {
            ImagePosition = UIImagePosition.Center;
            VisibilityWatchdog.RegisterWithChildren(this);
        }

        /// <summary>
        /// Created on first use. If an image is already shown, the space is seeded from its pixel
        /// size without the DPI scaling that the Value setter applies.
        /// </summary>
        public Arrangeable Arranger {
            get {
                if (arranger == null) {
                    arranger = new ImageArranger(this);
                    arranger.ImageSpace = Image == null ? Size.Empty : Image.Size;
                }
                return arranger;
            }
        }
        private ImageArranger arranger;

        public new IContainer Parent {
            get {
                return base.Parent as IContainer;
            }
        }

        public IRawUIObject RawUIObject {
            get {
                return this;
            }
        }

        public UIForm ContainingForm {
            get {
                return (UIForm)FindForm();
            }
        }

        /// <summary>
        /// ValueStatus is read first. For an Image value that read replaces pValue with encoded
        /// bytes, so the getter returns a byte array, or throws the stored error.
        /// </summary>
        public object Value {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return pValue;
            }
            // Everything is reset before decoding, so a failed decode leaves no image, a null
            // value and the exception in pValueStatus. A value that is neither Image nor byte[]
            // fails the cast and is stored the same way. Null just clears. Notify fires in every
            // case, failure included.
            set {
                pValueStatus = null;
                Image = null;   // ALWAYS clear existing image up-front to save memory (ImageArranger.ImageSpace setter will hold the size)
                pValue = null;
                if (arranger != null)
                    arranger.ImageSpace = Size.Empty;
                if (value != null) {
                    try {
                        if (value is Image image)
                            Image = image;
                        else
                            Image = Image.FromStream(new MemoryStream((byte[])value));
                        pValue = value;
                        if (arranger != null) {
                            // Display dots per inch
                            using (Graphics g = Control.CreateGraphicsForMetrics(this)) {
                                float xImgScale = Image.HorizontalResolution, yImgScale = Image.VerticalResolution;
                                float xDispScale = g.DpiX, yDispScale = g.DpiY;
                                if (xImgScale < xDispScale)
                                    xImgScale = xDispScale;
                                if (yImgScale < yDispScale)
                                    yImgScale = yDispScale;
                                // The image DPI is raised to at least the display DPI, so images
                                // are shrunk but never enlarged. For example, 1200 px at 300 dpi
                                // on a 96 dpi display gives 1200*96/300 = 384, while a 72 dpi
                                // image gives ratio 1 and keeps 1200.
                                arranger.ImageSpace = new Size((int)Math.Round(Image.Width * xDispScale / xImgScale), (int)Math.Round(Image.Height * yDispScale / yImgScale));
                            }
                        }
                    } catch (System.Exception x) {
                        pValueStatus = x;
                    }
                }
                if (!pSuppressNotification)
                    Notify?.Invoke();
            }
        }
        public bool SuppressNotification {
            get {
                return pSuppressNotification;
            }
            set {
                pSuppressNotification = value;
            }
        }

        public TypeInfo.TypeInfo TypeInfo {
            get {
                return BlobTypeInfo.Universe;
            }
        }

        public System.Exception ValueWarning {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return null;
            }
        }

        /// <summary>
        /// In-memory bitmaps have no file format, so they are saved as PNG; others keep their raw
        /// format. Afterwards pValue is a byte array, so later reads skip the encoding. An encoding
        /// failure becomes the status.
        /// </summary>
        public System.Exception ValueStatus {
            get {
                if (pValue is Image && pValueStatus == null) {
                    // If we're retrieving a value we need to provide a new byte-array because the user may manipulate it in using some other names
                    try {
                        var memoryStream = new MemoryStream();
                        var format = Image.RawFormat.Guid == global::System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid ? global::System.Drawing.Imaging.ImageFormat.Png : Image.RawFormat;
                        Image.Save(memoryStream, format);
                        pValue = memoryStream.ToArray();
                    } catch (System.Exception x) {
                        pValueStatus = x;
                    }
                }
                return pValueStatus;
            }
        }
        /// <summary>
        /// Holds null, the Image passed in, or a byte array.
        /// </summary>
        private object pValue;
        private bool pSuppressNotification;
        private System.Exception pValueStatus;

        public event ControlNotification Notify;

        public IDisablerProperties DisablerProperties {
            get {
                return null;
            }
        }

        /// <summary>
        /// The style must supply a Color under "PictureBox.Control.Background", or the cast throws.
        /// </summary>
        private void OnNetStyleChanged() {
            Style.IStyle cs = NetStyle;
            if (cs == null)
                return;
            BackColor = (Color)cs.Properties[StyleFacet + ".Background"];
        }

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            ResolveNetStyle();
        }

        public void OnParentStyleChanged() {
            ResolveNetStyle();
        }

        public Style.IStyle NetStyle {
            get {
                return netStyle;
            }
        }

        public Style.IStyle Style {
            get {
                return localStyle;
            }
            set {
                localStyle = value;
                ResolveNetStyle();
            }
        }

        private Style.IStyle localStyle;

        /// <summary>
        /// The comparison is by reference, so OnNetStyleChanged runs only when a different style
        /// object resolves.
        /// </summary>
        private void ResolveNetStyle() {
            Style.IStyle old = netStyle;
            netStyle = Control.CalculateNetStyle(this);
            if (netStyle != old)
                OnNetStyleChanged();
        }

        private Style.IStyle netStyle;

        public string StyleFacet {
            [return: Invariant]
            get {
                return "PictureBox.Control";
            }
        }

        /// <summary>
        /// A plain enum cast, so the numeric values of UIImagePosition must match those of
        /// PictureBoxSizeMode.
        /// </summary>
        public UIImagePosition ImagePosition {
            get {
                return (UIImagePosition)SizeMode;
            }
            set {
                SizeMode = (PictureBoxSizeMode)value;
            }
        }

        event EventHandler UIClick.Click {
            add {
                Click += value;
            }
            remove {
                Click -= value;
            }
        }
    };
}
