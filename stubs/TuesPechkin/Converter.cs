// Stand-in for TuesPechkin's converter: instead of loading the wkhtmltox library into the
// process, it writes each page object's HTML to a temporary file and runs Debian's wkhtmltopdf
// program with the document's settings, then returns the PDF bytes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace TuesPechkin
{
    public interface IConverter
    {
        byte[] Convert(HtmlToPdfDocument document);
    }

    /// <summary>Folder for the converter's work files.</summary>
    public class TempFolderDeployment
    {
        public string Path { get { return System.IO.Path.GetTempPath(); } }
    }

    /// <summary>Runs wkhtmltopdf on one document.</summary>
    public class PdfToolset
    {
        private readonly TempFolderDeployment deployment;

        public PdfToolset(TempFolderDeployment deployment) { this.deployment = deployment; }

        public byte[] Convert(HtmlToPdfDocument document)
        {
            var files = new List<string>();
            var args = new StringBuilder("-q");
            GlobalSettings g = document.GlobalSettings;
            if (g.ProduceOutline) args.Append(" --outline");
            if (g.PaperSize != null) Add(args, "--page-size", g.PaperSize.Name);
            Add(args, "--margin-top", Margin(g.Margins.Top, g.Margins.Unit));
            Add(args, "--margin-bottom", Margin(g.Margins.Bottom, g.Margins.Unit));
            Add(args, "--margin-left", Margin(g.Margins.Left, g.Margins.Unit));
            Add(args, "--margin-right", Margin(g.Margins.Right, g.Margins.Unit));
            Add(args, "--title", g.DocumentTitle);
            try
            {
                foreach (ObjectSettings o in document.Objects)
                {
                    string page = System.IO.Path.Combine(deployment.Path, Guid.NewGuid() + ".html");
                    File.WriteAllText(page, o.HtmlText ?? "", Encoding.UTF8);
                    files.Add(page);
                    args.Append(" page");
                    Add(args, null, page);
                    if (o.HeaderSettings != null)
                    {
                        Add(args, "--header-html", o.HeaderSettings.HtmlUrl);
                        Add(args, "--header-right", o.HeaderSettings.RightText);
                        if (o.HeaderSettings.ContentSpacing.HasValue)
                            Add(args, "--header-spacing", o.HeaderSettings.ContentSpacing.Value.ToString(CultureInfo.InvariantCulture));
                    }
                    if (o.FooterSettings != null)
                    {
                        Add(args, "--footer-left", o.FooterSettings.LeftText);
                        Add(args, "--footer-right", o.FooterSettings.RightText);
                    }
                }
                string pdf = System.IO.Path.Combine(deployment.Path, Guid.NewGuid() + ".pdf");
                files.Add(pdf);
                Add(args, null, pdf);

                var info = new ProcessStartInfo("wkhtmltopdf", args.ToString())
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(info))
                {
                    string errors = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (!File.Exists(pdf))
                        throw new InvalidOperationException("wkhtmltopdf failed: " + errors);
                }
                return File.ReadAllBytes(pdf);
            }
            finally
            {
                foreach (string f in files)
                    File.Delete(f);
            }
        }

        private static string Margin(double? value, Unit unit)
        {
            if (!value.HasValue) return null;
            string suffix = unit == Unit.Inches ? "in" : unit == Unit.Centimeters ? "cm" : "mm";
            return value.Value.ToString(CultureInfo.InvariantCulture) + suffix;
        }

        private static void Add(StringBuilder args, string option, string value)
        {
            if (value == null) return;
            if (option != null) args.Append(' ').Append(option);
            args.Append(" \"").Append(value.Replace("\"", "\\\"")).Append('"');
        }
    }

    /// <summary>Lets one conversion run at a time.</summary>
    public class ThreadSafeConverter : IConverter
    {
        private static readonly object sync = new object();
        private readonly PdfToolset toolset;

        public ThreadSafeConverter(PdfToolset toolset) { this.toolset = toolset; }

        public byte[] Convert(HtmlToPdfDocument document)
        {
            // A static lock here makes calls from all instances wait their turn on the caller's
            // own threads; TuesPechkin's ThreadSafeConverter instead hands every conversion to one
            // dedicated worker thread.
            lock (sync)
                return toolset.Convert(document);
        }
    }
}
