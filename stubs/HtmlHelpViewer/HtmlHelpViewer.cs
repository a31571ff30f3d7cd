// Stand-in for the compiled-help viewer control (not served on NuGet): it shows which help file
// is open and opens it in the desktop's viewer on request; a .chm file itself is not rendered.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HtmlHelpViewer
{
    public class HtmlHelpViewer : UserControl
    {
        private readonly LinkLabel linkFile = new LinkLabel();
        private string fileName;

        public HtmlHelpViewer()
        {
            linkFile.Dock = DockStyle.Top;
            linkFile.Height = 40;
            linkFile.TextAlign = ContentAlignment.MiddleCenter;
            linkFile.Text = "No help file";
            linkFile.LinkClicked += (s, e) =>
            {
                if (fileName != null)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false });
            };
            Controls.Add(linkFile);
        }

        public void OpenFile(string file)
        {
            fileName = file;
            linkFile.Text = Path.GetFileName(file);
        }
    }
}
