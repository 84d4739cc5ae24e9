using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    /// <summary>
    /// Base class of the picker control which combines a value control with an action button on the right
    /// </summary>
    internal class ImageEditWithPickButton : Panel, IInputControl {
        /// <summary>
        /// Constructor to be called my child classes
        /// </summary>
        /// <param name="typeInfo">
        /// TypeInfo describing the value we are handling
        /// </param>
        public ImageEditWithPickButton(BlobTypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp)
            : base(dp) {
            // The children are added in order, picture wrapper then button, and the gutter
            // exception at index 1 relies on that order.
            PanelHelper.SetupCenterRowPanel(this);
            btnPick = new DropDownButton(true);
            ImageEdit = new PictureBox();
            // The pictureBox does its own resizing
            ImageEdit.Arranger.HorizontalAllowShrink = true;
            ImageEdit.Arranger.VerticalAllowShrink = true;
            // Easiest way to make a context menu for a whole panel is to make a TextChangePicker panel containing the TextEdit as its child.
            EditWrapper = new ContextMenuPanel(this);
            EditWrapper.Add(ImageEdit);
            ImageEdit.Notify += ImageEdit_Notify;
            ImageEdit.Arranger.HorizontalInfiniteGrowth = true;
            Add(EditWrapper);
            // Lastly emplace the picker button, which should appear after the picture.
            Add(btnPick);

            // There is a gutter between the PictureBox and the download button, since the PictureBox stores its own gutter internally.
            var lap = new PanelHelper.RowPanelArrangerData(this);
            // A 5-unit gap is placed only before the button, because the picture box keeps its own
            // gutter.
            lap.HorizontalGutters.SetException(1, new OneDimensionalArrangerInformation(5));

            AddPickAction(KB.K("Choose Image file"), Resources.Images.PickWithBrowserBitmap, delegate (IInputControl control) {
                using (OpenFileDialog fileBrowser = new OpenFileDialog()) {
                    if (fileBrowser.ShowDialog() == DialogResult.OK) {
                        try {
                            using (var fileStream = new FileStream(fileBrowser.FileName, FileMode.Open, FileAccess.Read)) {
                                // The whole file is read into memory. A single Read call is
                                // expected to fill the buffer, and the length check is not
                                // repeated.
                                byte[] b = new byte[fileStream.Length];
                                fileStream.Read(b, 0, b.Length);
                                ImageEdit.Value = b;
                            }
                        } catch (OutOfMemoryException x) {
                            throw new GeneralException(x, KB.K("Image file '{0}' has unsupported image format or access to file is not allowed."), fileBrowser.FileName);
                        } catch (FileNotFoundException x) {
                            throw new GeneralException(x, KB.K("Image file '{0}' cannot be found."), fileBrowser.FileName);
                        } catch (System.Exception x) {
                            // Other exceptions keep their type and gain the file name as context
                            // before being thrown again.
                            Exception.AddContext(x, new MessageExceptionContext(KB.K("Image file '{0}'"), fileBrowser.FileName));
                            throw;
                        }
                    }
                }
            });

            AddPickAction(KB.K("Remove Image"), null, delegate (IInputControl control) {
                ((ImageEditWithPickButton)control).ImageEdit.Value = null;
            });

            AddPickAction(KB.K("Copy image"), null, delegate (IInputControl control) {
                ImageClipboardControl x = new ImageClipboardControl();
                // Reading Value throws if the current image is invalid, so nothing is copied in
                // that case.
                x.Value = ((ImageEditWithPickButton)control).ImageEdit.Value;
            });

            AddPickAction(KB.K("Paste image"), null, delegate (IInputControl control) {
                ImageClipboardControl x = new ImageClipboardControl();
                ((ImageEditWithPickButton)control).ImageEdit.Value = x.Value;
            });
        }

        /// <summary>
        /// Add an "action" to the list of stuff the button can do.
        /// </summary>
        /// <param name="caption">
        /// Menu caption we are to associate with the action.
        /// </param>
        /// <param name="commandIcon">
        /// Icon we are to use to decorate the button menu item we create.
        /// </param>
        /// <param name="action">
        /// Action to perform on behalf of the caption when selected.
        /// </param>
        protected void AddPickAction(Key caption, Image commandIcon, ControlWithPickButton action) {
            // The delegate receives this control; the casts in the actions depend on that.
            AddPickAction(caption, commandIcon, new CallDelegateCommand(() => action(this)));
        }

        /// <summary>
        /// Add an "action" to the list of stuff the button can do.
        /// </summary>
        /// <param name="caption">
        /// Menu caption we are to associate with the action.
        /// </param>
        /// <param name="commandIcon">
        /// Icon we are to use to decorate the button menu item we create.
        /// </param>
        /// <param name="actionCommand">
        /// Command to execute when the user selects the caption.
        /// </param>
        protected void AddPickAction(Key caption, Image commandIcon, ICommand actionCommand) {
            btnPick.AddCommand(caption, actionCommand, commandIcon);
            // Keep a copy for our context menu
            contextMenuCaptions.Add(caption);
            contextMenuCommands.Add(actionCommand);
        }

        class ContextMenuPanel : Panel, IContextMenuContributor {
            ImageEditWithPickButton Owner;

            public ContextMenuPanel(ImageEditWithPickButton owner) {
                Owner = owner;
                PanelHelper.SetupCenterOverlayPanel(this);
            }

            public void ContributeMenuItems(IMenuItemContainer menuitems) {
                for (int i = 0; i < Owner.contextMenuCommands.Count; ++i)
                    menuitems.Add(new CommandMenuItem(Owner.contextMenuCaptions[i], Owner.contextMenuCommands[i], Shortcut.None, null));
            }

            public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
                ContributeMenuItems(menuitems);
            }
        }
        private readonly List<Key> contextMenuCaptions = new List<Key>();
        private readonly List<ICommand> contextMenuCommands = new List<ICommand>();

        public event ControlNotification Notify;

        public void SetFocus() {
            btnPick.SetFocus();
        }

        public bool CanSetFocus {
            get {
                return btnPick.CanSetFocus;
            }
        }

        public bool SuppressNotification {
            get {
                return suppressNotification;
            }
            set {
                suppressNotification = value;
                // Both this control and the picture box share the flag, so a suppressed change is
                // not forwarded by either one.
                ImageEdit.SuppressNotification = value;
            }
        }
        private bool suppressNotification;
        private void ImageEdit_Notify() {
            if (!suppressNotification)
                Notify?.Invoke();
        }

        public TypeInfo.TypeInfo TypeInfo {
            get {
                return ImageEdit.TypeInfo;
            }
        }

        public object Value {
            get {
                return ImageEdit.Value;
            }
            set {
                ImageEdit.Value = value;
            }
        }

        public System.Exception ValueWarning {
            get {
                return ImageEdit.ValueWarning;
            }
        }

        public System.Exception ValueStatus {
            get {
                return ImageEdit.ValueStatus;
            }
        }
        protected readonly PictureBox ImageEdit;
        private DropDownButton btnPick;
        private ContextMenuPanel EditWrapper;
    }
    internal class OpenImageCommand : ICommand, IDisablerProperties {
        private readonly TypedValueWrapper<String, FilePickerControl> Source;

        public OpenImageCommand(FilePickerControl source) {
            Source = new TypedValueWrapper<string, FilePickerControl>(source);
            // Every change to the file picker raises EnabledChanged so that UI bound to the
            // command checks it again.
            Source.Target.Notify += () => { EnabledChanged?.Invoke(); };
        }

        public void Execute() {
            // Opens the path with the shell's default program. Enabled only guards against an
            // invalid value; it does not check that the file exists.
            Process.Start(Source.Value);
        }

        public bool RunElevated {
            get { return false; }
        }

        public Translation.Key Tip {
            get {
                if (Source.Target.ValueStatus != null)
                    return Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(Dalsavik.Libraries.Exception.FullMessage(Source.Target.ValueStatus, false));
                return KB.K("Open the document using the system's default file association");
            }
        }

        public bool Enabled {
            get { return Source.Target.ValueStatus == null; }
        }

        public event IEnabledChangedEvent EnabledChanged;
    }
}
