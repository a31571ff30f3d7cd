/*
 * Checks the report dialog's HTML and PDF output for a file written to disk and then opened
 * through AppCore, as the program opens files. The constructor builds one DFR sweep whose five
 * points describe a 1 nF capacitance with a loss factor of 0.01. It writes the file and opens it
 * in the shared browser controller. Dispose closes every open file and deletes the temporary
 * folder. The dialog's private methods and static fields are reached by reflection. The PDF test
 * repeats the dialog's own steps and reads the text back with pdftotext.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Belrilio.Math;
using Belrilio.ManualControl;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.TestBrowser;
using Belrilio300.DataTypes;
using Xunit;
using AppSettings = Belrilio.ManualControl.Settings.Settings;

namespace Belrilio.Tests.App.Reports
{
    public class PDFHTMLReportDialogTests : IDisposable
    {
        private const string Location = "North substation T1";
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Reuses the controller already stored on AppCore.testBrowser, or creates one and stores
        /// it there, so that every test in the process works on the same browser.
        /// </summary>
        private readonly BrowserController browser = AppCore.testBrowser.browserController ?? (AppCore.testBrowser.browserController = new BrowserController(new Belrilio.ManualControl.TestBrowser.Browser.TestContainer()));
        private readonly DFRSweepChild child;

        public PDFHTMLReportDialogTests()
        {
            Directory.CreateDirectory(dir);
            // A file with one DFR sweep of a 1 nF object with 1 % loss, opened as the program opens it.
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "T1.belrilio") };
            file.TestObject.Nameplate.Location = Location;
            Sweep sweep = new Sweep(MeasurementType.DFR, new MeasureSettings { Config = MeasureSettings.Configuration.UST1 }, new DFRSweepData(), new DFRSettings());
            child = (DFRSweepChild)sweep.MeasureData.Children[0];
            child.Type = MeasurementType.DFRFDSE;
            child.Text = "CHL";
            foreach (double f in new[] { 1000, 100, 10, 1, 0.1 })
            {
                // b is the susceptance 2πfC and g = 0.01·b the conductance, so the admittance is g
                // + jb and Z = 1/Y = (g − jb)/(g² + b²); at 1000 Hz b ≈ 6.283e-6 S, which gives
                // |Z| ≈ 159 kΩ with g/b = 0.01.
                double b = 2 * System.Math.PI * f * 1e-9, g = 0.01 * b;
                child.Points.Add(new DFRMeasPoint { Frequency = f, Z = new Complex(g / (g * g + b * b), -b / (g * g + b * b)) });
            }
            file.TestObject.Sequence.SweepList.Add(sweep);
            file.Write();
            // The dialog reports what the browser holds, so the file must really be open before
            // either test runs.
            Assert.True(AppCore.file.Open(file.FileName));
        }

        public void Dispose()
        {
            // Iterates a copy, so the loop is unaffected if closing a file changes browser.Files.
            foreach (FileController fc in browser.Files.ToArray())
                AppCore.file.Close(fc.File);
            Directory.Delete(dir, true);
        }

        private static object Call(object target, string name, params object[] args)
        {
            // The parameter types must equal the runtime types of args exactly, so a string picks
            // the GenerateHTML overload that takes a path and a StringBuilder picks the one that
            // takes a builder; true is boxed and matches bool; First throws when no method
            // matches.
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(x => x.Name == name && x.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(a => a.GetType())));
            return m.Invoke(target, args);
        }

        [Fact]
        public void HtmlReportNamesTheObjectAndHoldsTheSweepValues()
        {
            string capText = "", factorText = "";
            // The expected capacitance and factor texts come from the channel control's own
            // formatting, so the comparison does not depend on how numbers are formatted.
            FreqSweepChannelControl.UpdateLineFreqResults(child, ref factorText, ref capText);
            // An empty capText would be found in any text, so it must at least contain a digit.
            Assert.Contains(capText, c => char.IsDigit(c));
            string html = Path.Combine(dir, "report.html");
            using (PDFHTMLReportDialog dialog = new PDFHTMLReportDialog(browser, null))
                Call(dialog, "GenerateHTML", html, true);

            string text = File.ReadAllText(html);
            Assert.Contains("<title>BELRILIO Measurement Report</title>", text);
            Assert.Contains(Location, text);
            Assert.Contains(child.Name, text);
            Assert.Contains(capText, text);
            Assert.Contains(factorText, text);
        }

        [Fact]
        public void PdfReportReadsBackWithTheReportTitle()
        {
            byte[] pdf;
            using (PDFHTMLReportDialog dialog = new PDFHTMLReportDialog(browser, null))
            {
                // The steps of the PDF button after its file dialog.
                StringBuilder builder = new StringBuilder();
                Call(dialog, "GenerateHTML", builder, false);
                string header = Path.Combine(dir, "header.html");
                File.WriteAllText(header, (string)Call(dialog, "GenerateHeader"));
                FieldInfo[] fields = typeof(PDFHTMLReportDialog).GetFields(BindingFlags.Static | BindingFlags.NonPublic);
                // The dialog keeps the document and converter in static fields; clearing Objects
                // before and after the conversion keeps earlier pages out of this PDF and keeps
                // this page out of later conversions.
                TuesPechkin.HtmlToPdfDocument document = (TuesPechkin.HtmlToPdfDocument)fields.First(f => f.Name == "document").GetValue(null);
                TuesPechkin.IConverter converter = (TuesPechkin.IConverter)fields.First(f => f.Name == "converter").GetValue(null);
                document.Objects.Clear();
                document.GlobalSettings.PaperSize = (TuesPechkin.PechkinPaperSize)AppSettings.PaperSize;
                document.Objects.Add(new TuesPechkin.ObjectSettings { HtmlText = builder.ToString(), HeaderSettings = new TuesPechkin.HeaderSettings { HtmlUrl = header } });
                pdf = converter.Convert(document);
                document.Objects.Clear();
            }
            string file = Path.Combine(dir, "report.pdf");
            File.WriteAllBytes(file, pdf);
            // The "-" argument makes pdftotext write to standard output; the quotes keep a path
            // with spaces as one argument; Process.Start throws if pdftotext cannot be found.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading the output to its end before WaitForExit stops the child from blocking on a
            // full pipe.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Contains("BELRILIO Measurement Report", text);
            Assert.Contains(Location, text);
        }
    }
}
