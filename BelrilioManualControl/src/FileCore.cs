/*
 * Keeps the list of open measurement files and raises events so the screens can follow files being
 * opened and closed and sweeps being changed or deleted. Opening by name checks whether the file
 * is already open, then reads it, or converts it from the older format, and passes it to
 * Open(BelrilioFile), which adds it and raises FileOpenedEvent. Closing raises FileClosingEvent
 * before the file is removed and FileClosedEvent after. The Notify methods only raise events. The
 * list is never exposed, so IsOpen is the only way to query it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.TestBrowser;
using Jalrera.Settings;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// The open measurement files, and the events that tell the screens about them.
    /// </summary>
    internal class FileCore
    {
        /// <summary>
        /// Order of opening; no path is in the list twice, as both Open overloads check IsOpen
        /// first.
        /// </summary>
        private readonly List<BelrilioFile> files = new List<BelrilioFile>();

        public event EventHandler<FileEventArgs> FileOpenedEvent;
        public event EventHandler<FileEventArgs> FileClosingEvent;
        public event EventHandler<FileEventArgs> FileClosedEvent;
        public event EventHandler<SweepUpdatedEventArgs> SweepUpdatedEvent;
        public event EventHandler<SweepUpdatedEventArgs> SweepDeletedEvent;

        /// <summary>
        /// The browser node of the sweep being measured, or null.
        /// </summary>
        public NodeController MeasuringNode { get; set; }

        /// <summary>
        /// Opens a file unless it is open already; false when it can't be read.
        /// </summary>
        public bool Open(string fileName)
        {
            // A file that is already open counts as success and is not read again.
            if (IsOpen(fileName))
                return true;
            // A file that is no BELRILIO file is offered for conversion from the older format.
            BelrilioFile file = BelrilioFile.Read(fileName) ?? FileConvert.Disco3FileConverter.Convert(fileName);
            if (file == null)
                return false;
            Open(file);
            return true;
        }

        public void Open(BelrilioFile file)
        {
            // A duplicate, whether the same object or the same path, is ignored without raising
            // FileOpenedEvent.
            if (files.Contains(file) || IsOpen(file.FileName))
                return;
            files.Add(file);
            FileOpenedEvent?.Invoke(this, new FileEventArgs { File = file });
        }

        public void Close(BelrilioFile file)
        {
            FileEventArgs args = new FileEventArgs { File = file };
            // Raised while the file is still in the list, so handlers can still find it. Both
            // events get the same args object.
            FileClosingEvent?.Invoke(this, args);
            // Both events are raised even when the file was not in the list.
            files.Remove(file);
            FileClosedEvent?.Invoke(this, args);
        }

        public bool IsOpen(string fileName)
        {
            // Both sides are made absolute and compared ignoring case, so "C:\Tests\a.belrilio"
            // matches "c:\tests\A.BELRILIO", and a relative name is resolved against the current
            // directory.
            string path = System.IO.Path.GetFullPath(fileName);
            return files.Exists(f => f.FileName != null && string.Compare(System.IO.Path.GetFullPath(f.FileName), path, true) == 0);
        }

        public void OpenDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Translate.T("BELRILIO files") + " (*.belrilio)|*.belrilio";
                dialog.Multiselect = true;
                // The user's saved directory, or My Documents when none is set.
                dialog.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
                if (dialog.ShowDialog(AppCore.application.MainForm) != DialogResult.OK)
                    return;
                foreach (string fileName in dialog.FileNames)
                {
                    // A failed file gets its own error box, and the remaining selected files are
                    // still opened.
                    if (!Open(fileName))
                        MessageBox.Show(AppCore.application.MainForm, Translate.T("The file {0} could not be opened.", fileName), Translate.T("Open file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void NotifyUpdatedSweep(BelrilioFile file, Sweep sweep)
        {
            SweepUpdatedEvent?.Invoke(this, new SweepUpdatedEventArgs { File = file, Sweep = sweep });
        }

        public void NotifyDeletedSweep(BelrilioFile file, Sweep sweep)
        {
            SweepDeletedEvent?.Invoke(this, new SweepUpdatedEventArgs { File = file, Sweep = sweep });
        }

        public void NotifyUpdatedFile(BelrilioFile file)
        {
            // One SweepUpdatedEvent per sweep, in sequence order; a file with no sweeps raises
            // nothing.
            foreach (Sweep sweep in file.TestObject.Sequence.SweepList)
                NotifyUpdatedSweep(file, sweep);
        }
    }
}
