using System;
using System.IO;
using Belrilio300.DataTypes;

namespace Belrilio.Tests.DataTypes
{
    /// <summary>
    /// The catalogue files the program ships (BelrilioManualControl/data), loaded and the
    /// known types registered, as MainForm does at start.
    /// </summary>
    static class DataFiles
    {
        public static string Dir
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "BelrilioManualControl")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "BelrilioManualControl", "data");
            }
        }

        public static string Path2(string name)
        {
            return Path.Combine(Dir, name);
        }

        public static void Start()
        {
            Coolants.LoadCoolants(Path2("Coolants.xml"));
            Coolant1s.LoadCoolant1s(Path2("Coolant1s.xml"));
            MaterialRouter.LoadMaterials(Path2("Materials.xml"));
            Geometrics.LoadGeometrics(Path2("Geometrics.xml"));
            if (KnownTypes.Types.Count > 0)
                return;
            // The types this suite's files hold, with SweepChildren as MainForm lists it.
            KnownTypes.Types.Add(typeof(SweepChildren));
            KnownTypes.Types.Add(typeof(MatchSettings));
            KnownTypes.Types.Add(typeof(Belrilio.Math.Complex));
            KnownTypes.Types.Add(typeof(TwoWindingTransformer));
        }
    }
}
