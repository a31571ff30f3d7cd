// Stand-in for TuesPechkin's document model (HTML to PDF through wkhtmltopdf): the document,
// its global settings (paper, margins, title, outline) and its page objects (HTML text with
// header and footer). Only the members the callers set.
using System.Collections.Generic;
using System.Drawing.Printing;

namespace TuesPechkin
{
    public class HtmlToPdfDocument
    {
        private readonly GlobalSettings globalSettings = new GlobalSettings();
        private readonly List<ObjectSettings> objects = new List<ObjectSettings>();

        public GlobalSettings GlobalSettings { get { return globalSettings; } }
        public List<ObjectSettings> Objects { get { return objects; } }
    }

    public class GlobalSettings
    {
        private readonly MarginSettings margins = new MarginSettings();

        public bool ProduceOutline { get; set; }
        public PechkinPaperSize PaperSize { get; set; }
        public MarginSettings Margins { get { return margins; } }
        public string DocumentTitle { get; set; }
    }

    public enum Unit { Inches, Millimeters, Centimeters }

    public class MarginSettings
    {
        public double? Top { get; set; }
        public double? Bottom { get; set; }
        public double? Left { get; set; }
        public double? Right { get; set; }
        public Unit Unit { get; set; }

        /// <summary>Sets the four margins at once.</summary>
        public double All
        {
            set { Top = Bottom = Left = Right = value; }
        }
    }

    /// <summary>Paper size by its name (A4, Letter, ...), as wkhtmltopdf's --page-size takes it.</summary>
    public class PechkinPaperSize
    {
        public PechkinPaperSize(string name) { Name = name; }

        public string Name { get; private set; }

        public static implicit operator PechkinPaperSize(PaperKind kind)
        {
            return new PechkinPaperSize(kind.ToString());
        }
    }

    public class ObjectSettings
    {
        public string HtmlText { get; set; }
        public HeaderSettings HeaderSettings { get; set; }
        public FooterSettings FooterSettings { get; set; }
    }

    public class HeaderSettings
    {
        public string HtmlUrl { get; set; }
        public string RightText { get; set; }
        public double? ContentSpacing { get; set; }
    }

    public class FooterSettings
    {
        public string LeftText { get; set; }
        public string RightText { get; set; }
    }
}
