// Stand-in for the maker's Word-template report engine (ReportGenerator.dll), which drives
// MS Word. There is no Word here: Ininitialize() and HaveWord() say false, so the callers run
// their own "no Word" paths; the parameters and pictures handed to it are only kept.
using System.Collections.Generic;

namespace ReportGenerator
{
    public class Generator
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();
        private readonly Dictionary<string, PicturePainter> pictures = new Dictionary<string, PicturePainter>();

        public bool Ininitialize() { return false; }

        public void Uninitialize() { ClearLists(); }

        public void SetDebugMode(bool debug) { }

        public void ClearLists()
        {
            parameters.Clear();
            pictures.Clear();
        }

        public void AddParameter(string key, string value) { parameters[key] = value; }

        public void AddPicture(string key, int width, PicturePainter painter) { pictures[key] = painter; }

        public bool HaveWord() { return false; }

        public void DesignReport(string docPath) { }

        public void GenerateReport(string docPath) { }

        public void DesignNewReport(string docPath) { }
    }
}
