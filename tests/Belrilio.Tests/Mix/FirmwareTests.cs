/*
 * Tests that the firmware reader opens a zip archive, reads the system revision from its index.xml
 * and verifies the S-record system file the index names. Each test writes a small archive to its
 * own temporary path, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Text;
using Ionic.Zip;
using MixFirmware;
using Xunit;

namespace Belrilio.Tests.Mix
{
    public class FirmwareTests : IDisposable
    {
        private const string Index = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Firmware version=\"1\">"
            + "<Sys><Rev>2.1.0.5</Rev><File>belrilio.txt</File></Sys><Update /></Firmware>";
        /// <summary>
        /// Each S-record ends with a checksum over that record. Changing a data byte without
        /// updating the checksum makes the record fail.
        /// </summary>
        private const string SRecords = "S00F000068656C6C6F202020202000003C\r\n"
            + "S11F00007C0802A6900100049421FFF07C6C1B787C8C23783C6000003863000026\r\n"
            + "S5030001FB\r\nS9030000FC\r\n";

        private readonly string archive = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N") + ".bin");

        public void Dispose()
        {
            // File.Delete does not throw for a file that is already gone, which is the case after
            // the damaged-archive test deletes it.
            File.Delete(archive);
        }

        private void WriteArchive(string system)
        {
            using (ZipFile zip = new ZipFile())
            {
                // The index names belrilio.txt as the system file, so the entry name below must
                // match it.
                zip.AddEntry("index.xml", Index);
                zip.AddEntry("belrilio.txt", Encoding.ASCII.GetBytes(system));
                zip.Save(archive);
            }
        }

        [Fact]
        public void CheckVersionGivesTheSystemRevisionOfTheArchive()
        {
            WriteArchive(SRecords);

            IFirmwareFile firmware = new FirmwareReader().CheckVersion(archive);

            Assert.Equal("2.1.0.5", firmware.SysRev);
        }

        [Fact]
        public void DamagedSRecordOrMissingArchiveFailsTheCheck()
        {
            // One data byte changed (A6 -> A7), the checksum left as it was
            WriteArchive(SRecords.Replace("7C0802A6", "7C0802A7"));
            IOException e = Assert.Throws<IOException>(() => new FirmwareReader().CheckVersion(archive));
            Assert.Equal("Checksum error occurred when reading system file.", e.Message);

            // ConnectionHandler tells the user when firmware.bin is not there
            File.Delete(archive);
            // A missing archive surfaces as FileNotFoundException rather than the checksum
            // IOException.
            Assert.Throws<FileNotFoundException>(() => new FirmwareReader().CheckVersion(archive));
        }
    }
}
