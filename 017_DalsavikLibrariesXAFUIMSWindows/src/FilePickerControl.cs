/*
 * Edits a string that holds a file path. A pick button opens the open-file dialog, and an optional
 * action passes the current path to Process.Start. The pick delegate reads and writes through the
 * IInputControl it is handed. OpenDocumentCommand listens to the control's Notify, so its enabled
 * state follows whether the value is valid.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    internal class FilePickerControl : StringEditControlWithPickButton {
        public FilePickerControl(StringTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties cp, bool useURLSyntax = false, bool includeOpenDocumentCommand = true)
            : base(tinfo, 0, dp, cp, KB.K("Pick file using File Open dialog"), new ControlWithPickButton(delegate (IInputControl control) {
                TypedValueWrapper<string, IInputControl> sw = new TypedValueWrapper<string, IInputControl>(control);
                using (OpenFileDialog fd = new OpenFileDialog()) {
                    // Only a value without error status seeds the dialog's starting file name. A
                    // bad entry is never handed to the dialog.
                    if (control.ValueStatus == null) {
                        fd.FileName = sw.Value;
                    }
                    if (fd.ShowDialog() == DialogResult.OK) {
                        control.Value = (useURLSyntax ? GeneralKeyBuilder.I("file://") + fd.FileName : fd.FileName);
                    }
                }
            })) {
            // Add the open documents command if asked for
            if (includeOpenDocumentCommand) {
                AddPickAction(KB.K("Open document"), null, new OpenDocumentCommand(this));
            }
        }

        public class OpenDocumentCommand : ICommand {
            private readonly TypedValueWrapper<string, FilePickerControl> Source;
            public OpenDocumentCommand(FilePickerControl source) {
                Source = new TypedValueWrapper<string, FilePickerControl>(source);
                Source.Target.Notify += new ControlNotification(delegate () {
                    // Need to update what our state is since the contained string value has changed. The choose-file dialog
                    // will be enabled all the time, but this depends on valid contents and being data complete
                    EnabledChanged?.Invoke();
                });
            }
            public void Execute() {
                Process.Start(Source.Value);
            }
            public bool RunElevated {
                get { return false; }
            }
            public Key Tip {
                get {
                    // When the value is in error, the tip shows that error's full message instead
                    // of the usual description.
                    if (Source.Target.ValueStatus != null)
                        return GeneralKeyBuilder.T(Dalsavik.Libraries.Exception.FullMessage(Source.Target.ValueStatus, false));
                    return KB.K("Open the document using the system's default file association");
                }
            }
            public bool Enabled {
                get {
                    return Source.Target.ValueStatus == null;
                }
            }
            public event IEnabledChangedEvent EnabledChanged;
        }

    }
}
