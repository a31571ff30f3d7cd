/*
 * Checks MeasureSettings in three ways: an XmlSerializer round trip of a two-part setting,
 * conversions between its enums and their text forms, and the parsing, editing and merging of
 * frequency-list strings. Each fact builds its own values, so the only shared state is the thread
 * culture that the constructor sets.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.DataTypes
{
    public class MeasureSettingsTests
    {
        public MeasureSettingsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void MeasureSettingsSurviveXml()
        {
            // The initial impedance part from CreateInitMeasureZPart comes first, then a PDC part
            // with every optional field set to a non-default value, so any field lost in
            // serialization shows up as a mismatch.
            var ms = new MeasureSettings
            {
                Config = MeasureSettings.Configuration.GSTg12,
                Source = MeasureSettings.VoltageSource.Internal200vpeak,
                FrequencyLine = 60,
                Suppress109 = true,
                TestLeads = new TestLead { Name = "Standard 18 m", Rlu = 0.4 },
                Measurements = new[]
                {
                    MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, 200),
                    new MeasureSettings.MeasurePart
                    {
                        Method = MeasureSettings.MeasureMethod.PDC, Amplitude = 200, StopTime = 600,
                        CapFeedback = 0.01, SwitchFrequency = 0.4, Repeat = 2, Standalone = true, FrequencyList = "1000 0.1:g=11"
                    }
                }
            };
            var ser = new XmlSerializer(typeof(MeasureSettings));
            var sw = new StringWriter();
            ser.Serialize(sw, ms);
            var back = (MeasureSettings)ser.Deserialize(new StringReader(sw.ToString()));

            Assert.Equal(MeasureSettings.Configuration.GSTg12, back.Config);
            Assert.Equal(2, back.Channels);
            // The source was set as Internal200vpeak and is expected back as v200.
            Assert.Equal(MeasureSettings.VoltageSource.v200, back.Source);
            Assert.Equal(60, back.FrequencyLine);
            Assert.True(back.Suppress109);
            Assert.Equal("Standard 18 m", back.TestLeads.Name);
            // InitMeasurement holds because the first part came from CreateInitMeasureZPart;
            // MeasureTail is expected to be the last part, the PDC one.
            Assert.True(back.InitMeasurement);
            MeasureSettings.MeasurePart tail = back.MeasureTail;
            Assert.Equal(MeasureSettings.MeasureMethod.PDC, tail.Method);
            // Object arrays compare boxed values, so the types must match as well: Repeat as the
            // int 2, and Amplitude and StopTime as the doubles 200.0 and 600.0.
            Assert.Equal(new object[] { 200.0, 600.0, 0.01, 0.4, 2, true, "1000 0.1:g=11" },
                new object[] { tail.Amplitude, tail.StopTime, tail.CapFeedback, tail.SwitchFrequency, tail.Repeat, tail.Standalone, tail.FrequencyList });
            // Index 1 is the PDC part's place in the array, so its frequency text comes back
            // unchanged, special suffix included.
            Assert.Equal("1000 0.1:g=11", back.GetFrequenciesFromIndex(1));
        }

        [Fact]
        public void NamesRoundTripThroughTheirStringForms()
        {
            // Every enum value must survive ConfigToString followed by StringToConfig, so a
            // Configuration member without a text form is caught here.
            foreach (MeasureSettings.Configuration c in Enum.GetValues(typeof(MeasureSettings.Configuration)))
                Assert.Equal(c, MeasureSettings.StringToConfig(MeasureSettings.ConfigToString(c)));
            foreach (MeasureSettings.MeasureMethod m in Enum.GetValues(typeof(MeasureSettings.MeasureMethod)))
                Assert.Equal(m, MeasureSettings.StringToMethod(MeasureSettings.MethodToString(m)));
            // The long text forms map to the short enum names: External to external,
            // Internal10vpeak to v10.
            Assert.Equal(MeasureSettings.VoltageSource.external, MeasureSettings.StringToSource("External"));
            Assert.Equal(MeasureSettings.VoltageSource.v10, MeasureSettings.StringToSource("Internal10vpeak"));

            // Unknown text from the instrument or a definition file falls back instead of throwing.
            Assert.Equal(MeasureSettings.MeasureMethod.No, MeasureSettings.StringToMethod("4711"));
            Assert.Equal(MeasureSettings.Configuration.Uninitialized, MeasureSettings.StringToConfig("XYZ"));
            Assert.Equal(MeasureSettings.VoltageSource.NoSource, MeasureSettings.StringToSource(""));

            // GST uses one channel; UST12 on channel 2 prints with a "Ch2" suffix.
            Assert.Equal(1, MeasureSettings.GetChannels(MeasureSettings.Configuration.GST));
            Assert.Equal("UST12 Ch2", MeasureSettings.ConfigToNiceString(MeasureSettings.Configuration.UST12, 2));
            // The parts' names of one configuration are one value, shown by its first name.
            Assert.Equal("GSTg1", MeasureSettings.ConfigToNiceString(MeasureSettings.StringToConfig("GST_G1"), 1));
        }

        [Fact]
        public void FrequencyListsParseMergeAndCarrySpecials()
        {
            // Splits on spaces into '1000', '0.1+0.01' (both tones kept in Frequencies),
            // '0.005:g=11' (the text after ':' kept as Special) and 'NaN' (a NaN Frequency); the
            // trailing space adds no fifth entry.
            MeasureSettings.FrequencySetting[] fs = MeasureSettings.ConvertFreqList("1000 0.1+0.01 0.005:g=11 NaN ");
            Assert.Equal(4, fs.Length);
            Assert.Equal(new[] { 0.1, 0.01 }, fs[1].Frequencies);
            Assert.Equal("g=11", fs[2].Special);
            Assert.True(double.IsNaN(fs[3].Frequency));
            // A null list gives null, not an empty array.
            Assert.Null(MeasureSettings.ConvertFreqList(null));

            // Adding the same key twice keeps only the last value, so 900 is replaced by 60 and
            // the entry prints as "1000:s=60".
            fs[0].AddSpecial("s", "900");
            fs[0].AddSpecial("s", "60");
            Assert.Equal("1000:s=60", fs[0].ToString());
            // ForgetSpecial removes only the named key and leaves g=11, so the printed form
            // matches the parsed text again.
            fs[2].AddSpecial("s", "60");
            fs[2].ForgetSpecial("s");
            Assert.Equal("0.005:g=11", fs[2].ToString());

            // The merge keeps each frequency once, dropping the second 50, and lists them in
            // falling order: 1000, 54, 50, 47.
            Assert.Equal("1000 54 50 47", MeasureSettings.MergeFreqList("1000 50", "54 47 50"));
            // Single tones with no special are not multi-tone; a '+' entry or the ':g=11' entry
            // makes ContainsMultiTone true.
            Assert.False(MeasureSettings.ContainsMultiTone("1000 100 10"));
            Assert.True(MeasureSettings.ContainsMultiTone("1000 0.1+0.01"));
            Assert.True(MeasureSettings.ContainsMultiTone("1 0.005:g=11"));
        }
    }
}
