using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using Ionic.Zip;
using System.Runtime.InteropServices;


namespace MixFirmware
{
    [Guid("42CE4BB6-CE04-415A-8CBF-8D2DB3BA18BB")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
	public class FirmwareFile : IFirmwareFile
	{
		//---------------------------------------------------------------------
		// Constants
		//---------------------------------------------------------------------
		private const string FpgaFile = "system.exo"; // const for backwards compatibility
		private const string SysFile = "belrilio.txt"; // const for backwards compatibility
		private const string IndexFile = "index.xml";
		private const string AmxFile = "amx.hex";
		private const string CrbFile = "crb.hex";
		private const int Version = 1;


		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		// File locations
		internal string FpgaPath { get; set; }
		internal string SysPath { get; set; }
		internal string AmxPath { get; set; }
		internal string CrbPath { get; set; }

		// Firmware versions
		public string FpgaRev { get; set; }
		public string SysRev { get; set; }

		// Files already existing in zip
		internal bool FpgaAlreadyExists { get; set; }
		internal bool SysAlreadyExists { get; set; }
		internal bool AmxAlreadyExists { get; set; }
		internal bool CrbAlreadyExists { get; set; }

		// Write Streams
		internal MemoryStream SysStream { get; set; }
		internal MemoryStream FpgaStream { get; set; }
		internal MemoryStream AmxStream { get; set; }
		internal MemoryStream CrbStream { get; set; }

		// Update flag	
		internal bool CoreUpdate { get; private set; }

		// Calibration data files
		internal List<FirmwareFileCaldata> CalData { get; set; }


		//---------------------------------------------------------------------
		// Constructor
		//---------------------------------------------------------------------
		// Private to force Reader class to use internally
		internal FirmwareFile()
		{
			CalData = new List<FirmwareFileCaldata>();

			FpgaAlreadyExists = false;
			SysAlreadyExists = false;
			AmxAlreadyExists = false;
			CrbAlreadyExists = false;
		}


		//---------------------------------------------------------------------
		// Save Function (not available to COM)
		//---------------------------------------------------------------------
		internal void Save(string fileName) 
		{
			// Create index.xml
			MemoryStream indexStream = CreateIndexXml();

			// Generate new zip file
			CreateZip(fileName, indexStream);
		}


		//---------------------------------------------------------------------
		// Help functions
		//---------------------------------------------------------------------
		private MemoryStream CreateIndexXml()
		{
			// Turns false only when no image and no cal data entry is present; that case throws
			// instead of writing an empty index.
			bool addedSomething = false;

			// Create new XML document for holding the index file information
			XmlDocument doc = new XmlDocument();

			// Add <?xml version="1.0" encoding="utf-8"?> to document
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", null, null);
			doc.AppendChild(dec);

			// Add <Firmware version="x"> to document, will be root
			XmlElement firmware = doc.CreateElement("Firmware");
			firmware.SetAttribute("version", Version.ToString(CultureInfo.InvariantCulture));
			doc.AppendChild(firmware);


			// --------------------------------------------------- //
			// Add Fpga revision and file information if applicable
			// --------------------------------------------------- //
			if (!String.IsNullOrEmpty(FpgaPath))
			{
				// Example schema:
				// <Fpga>
				//   <Rev>1A2B3C4D</Rev>
				//   <File>system.exo</File>
				// </Fpga>
				XmlElement fpga = doc.CreateElement("Fpga");

				// Add the revision if the user passed it in, otherwise leave it out
				if (this.FpgaRev != null)
				{
					XmlElement rev = doc.CreateElement("Rev");
					rev.InnerXml = this.FpgaRev;
					fpga.AppendChild(rev);
				}

				XmlElement file = doc.CreateElement("File");
				file.InnerXml = FpgaFile;
				fpga.AppendChild(file);
				
				firmware.AppendChild(fpga);

                // CoreUpdate is set while the index is being built, so it only holds after Save
                // has run.
                CoreUpdate = true;
				addedSomething = true;
			}


			// --------------------------------------------------- //
			// Add System revision and file information if applicable
			// --------------------------------------------------- //
			if (!String.IsNullOrEmpty(SysPath))
			{
				// Example schema:
				// <Sys>
				//   <Rev>1.0.0.0</Rev>
				//   <File>belrilio.txt</File>
				// </Sys>
				XmlElement sys = doc.CreateElement("Sys");

				// Add the revision if the user passed it in, otherwise leave it out
				if (this.SysRev != null)
				{
					XmlElement rev = doc.CreateElement("Rev");
					rev.InnerXml = this.SysRev;
					sys.AppendChild(rev);
				}

				XmlElement file = doc.CreateElement("File");
				file.InnerXml = SysFile;
				sys.AppendChild(file);

				firmware.AppendChild(sys);

                CoreUpdate = true;
				addedSomething = true;
			}




			// --------------------------------------------------- //
			// Add AMX HEX
			// --------------------------------------------------- //
			if (!String.IsNullOrEmpty(AmxPath))
			{
				// Example schema:
				// <AMX>
				//   <File>amx.hex</File>
				// </AMX>
				XmlElement amx = doc.CreateElement("AMX");
				XmlElement file = doc.CreateElement("File");
				file.InnerXml = AmxFile;
				amx.AppendChild(file);

				firmware.AppendChild(amx);

				addedSomething = true;
			}


			// --------------------------------------------------- //
			// Add CRB HEX
			// --------------------------------------------------- //
			if (!String.IsNullOrEmpty(CrbPath))
			{
				// Example schema:
				// <CRB>
				//   <File>crb.hex</File>
				// </CRB>
				XmlElement crb = doc.CreateElement("CRB");
				XmlElement file = doc.CreateElement("File");
				file.InnerXml = CrbFile;
				crb.AppendChild(file);

				firmware.AppendChild(crb);

				addedSomething = true;
			}



			// --------------------------------------------------- //
			// Add Caldata
			// --------------------------------------------------- //
			int i = 0;
			// The Update element is always added, even when it is empty, so the reader finds the
			// same layout every time.
			XmlElement cald = doc.CreateElement("Update");
			foreach (FirmwareFileCaldata caldata in CalData)
			{
				// Entries without a stream are skipped and take no number; i counts only written
				// entries, so names run 0.xml, 1.xml and so on without gaps.
				if (caldata.CalStream != null)
				{
					XmlElement calDataNode = doc.CreateElement("CalData");

					// If min or max are null, don't add the range to the Xml
					XmlElement serial = doc.CreateElement("Serial");
					if (caldata.SerialMin != null)
						serial.SetAttribute("min", caldata.SerialMin.ToString());
					if (caldata.SerialMax != null)
						serial.SetAttribute("max", caldata.SerialMax.ToString());
					calDataNode.AppendChild(serial);

					string mode = caldata.Overwrite ? "Replace" : "Merge";
					XmlElement file = doc.CreateElement(mode);
					String caldataFile = i + ".xml";
					file.InnerXml = caldataFile;
					// CreateZip uses NewFileName as the entry name, so this method has to run
					// before CreateZip.
					caldata.NewFileName = caldataFile;
					calDataNode.AppendChild(file);

					if (caldata.Belrilio206)
					{
						XmlElement belrilio206 = doc.CreateElement("Belrilio206");
						calDataNode.AppendChild(belrilio206);
					}

					if (caldata.Belrilio300)
					{
						XmlElement belrilio300 = doc.CreateElement("Belrilio300");
						calDataNode.AppendChild(belrilio300);
					}

					cald.AppendChild(calDataNode);

					i++;
					addedSomething = true;
				}
			}
			firmware.AppendChild(cald);


			if (!addedSomething) { throw new IOException("Index file is empty."); }


			// Generate the XML document and write it into our memory stream
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.NewLineHandling = NewLineHandling.Replace;
            settings.Encoding = new System.Text.UTF8Encoding(false);
			MemoryStream stream = new MemoryStream();
			// The StreamWriter's encoding decides the bytes, and with UTF8 it emits a byte-order
			// mark even though the settings ask for none.
			XmlWriter xmlTextWriter = XmlWriter.Create(new StreamWriter(stream, System.Text.Encoding.UTF8), settings);
			doc.Save(xmlTextWriter);
			// Closing flushes everything into the MemoryStream; the stream is rewound before it
			// is returned.
			xmlTextWriter.Close();
			stream.Position = 0;

			// Return the Xml stream to be used in the zip
			return stream;
		}



		/// <summary>
		/// Every stream is added by reference, and DotNetZip reads them only when Save runs, so
		/// they must stay open until then.
		/// </summary>
		private void CreateZip(String fileName, MemoryStream indexStream)
		{
			// Delete the old file if it exists
			if (File.Exists(fileName))
				File.Delete(fileName);

			// Create a new zip file for the user
			ZipFile zip = new ZipFile(fileName);


			// Add index.xml
			UpdateZipFile(zip, indexStream, null, IndexFile, true);


			// Add System (.txt)
			UpdateZipFile(zip, SysStream, SysPath, SysFile, SysAlreadyExists);

			// Add FPGA (.exo)
			UpdateZipFile(zip, FpgaStream, FpgaPath, FpgaFile, FpgaAlreadyExists);

			// Add AMX (.hex)
			UpdateZipFile(zip, AmxStream, AmxPath, AmxFile, AmxAlreadyExists);

			// Add CRB (crb.hex)
			UpdateZipFile(zip, CrbStream, CrbPath, CrbFile, CrbAlreadyExists);
			
			// Add Caldata (.xml)
			foreach (FirmwareFileCaldata cd in CalData)
				UpdateZipFile(zip, cd.CalStream, cd.FilePath, cd.NewFileName, cd.FileAlreadyExists);


			// Save the new zip file to the user specified file
			zip.Save();
			zip.Dispose();
		}



		/// <summary>
		/// When useStream is false the entry comes from a file on disk, and a missing file is
		/// skipped silently; when it is true the in-memory stream read from an earlier archive is
		/// used.
		/// </summary>
		private void UpdateZipFile(ZipFile zip, Stream stream, String path, String name, bool useStream)
		{
			// Add the file path versus the stream (if being used,
			// the path will be null)
			if (!useStream)
			{
				if (!File.Exists(path))
					return;
				stream = new FileStream(path, FileMode.Open, FileAccess.Read);
			}

			// If there's no stream to add, we're done
			// (This shouldn't ever happen)
			if (stream == null) { return; }

			// Add the file to the zip
			zip.AddEntry(name, stream);
		}




		//---------------------------------------------------------------------
		// LoadZip
		//---------------------------------------------------------------------
		internal static FirmwareFile LoadZip(string fileName)
		{
			// If the file is not able to be picked up, we'll be locked out
			// until the user restarts the program
			using (FileStream fstream = File.OpenRead(fileName)) { fstream.Close(); }

			// LoadZip is the only way to get an instance outside the assembly, so every reader
			// sees a FirmwareFile that has already been validated.
			FirmwareFile ff = new FirmwareFile();
			ZipFile zip = ZipFile.Read(fileName);

			// Extract the index file to do version checking
			MemoryStream indexStream= new MemoryStream();
			// A missing index.xml makes the indexer return null, so this throws and the archive is
			// rejected.
			zip[IndexFile].Extract(indexStream);
			indexStream.Position = 0;

			// System Firmware
			try
			{
				// A missing entry makes zip[...] null and Extract throws NullReferenceException,
				// which the catch treats as "no system image"; a bad checksum throws IOException
				// and aborts the whole load.
				ff.SysStream = new MemoryStream();
				zip[SysFile].Extract(ff.SysStream);
				ff.SysStream.Position = 0;
 
				if (!SRecordFile.IsValid(ff.SysStream))
					throw new IOException("Checksum error occurred when reading system file.");

                ff.CoreUpdate = true;
			}
			catch (NullReferenceException)
			{
				ff.SysStream = null;
			}

			// FPGA Firmware
			try
			{
				// Extract the FPGA file and verify the checksums
				ff.FpgaStream = new MemoryStream();
				zip[FpgaFile].Extract(ff.FpgaStream);
				ff.FpgaStream.Position = 0;
				if (!SRecordFile.IsValid(ff.FpgaStream))
					throw new IOException("Checksum error occurred when reading FPGA file.");

                ff.CoreUpdate = true;
			}
			catch (NullReferenceException)
			{
				ff.FpgaStream = null;
			}


			// AMX Firmware
			try
			{
				// The AMX and CRB images never set CoreUpdate, so only the system and gate-array
				// images mark a core update.
				ff.AmxStream = new MemoryStream();
				zip[AmxFile].Extract(ff.AmxStream);
				ff.AmxStream.Position = 0;
				if (!SRecordFile.IsValid(ff.AmxStream))
				{
					ff.AmxStream = null;
					throw new IOException("Checksum error occurred when reading AMX file.");
				}
			}
			catch (NullReferenceException)
			{
				ff.AmxStream = null;
			}


			// CRB Firmware
			try
			{
				ff.CrbStream = new MemoryStream();
				zip[CrbFile].Extract(ff.CrbStream);
				ff.CrbStream.Position = 0;
				if (!SRecordFile.IsValid(ff.CrbStream))
				{
					ff.CrbStream = null;
					throw new IOException("Checksum error occurred when reading CRB file.");
				}
			}
			catch (NullReferenceException)
			{
				ff.CrbStream = null;
			}

			// Read the index file with the info gathered
			ff.ReadIndexXml(indexStream, zip);

			// Close the zip file
			zip.Dispose();

			// Return the created firmware file object
			return ff;
		}

		private void ReadIndexXml(MemoryStream stream, ZipFile zip)
		{
			// Open the XML document
			XPathDocument doc = new XPathDocument(stream);
			XPathNavigator nav = doc.CreateNavigator();		


			// Check version
			try
			{
				// Archives with a version newer than Version are refused, and older or equal ones
				// are accepted; a missing attribute or a non-numeric value also ends up as
				// "Invalid version."
				int version = Int32.Parse(nav.SelectSingleNode(@"/Firmware/@version").Value, CultureInfo.InvariantCulture);
				if (version > Version)
					throw new IOException("Invalid version.");
			}
			catch (System.Exception)
			{
				throw new IOException("Invalid version."); // We want to catch both NullExceptions and parse exceptions.
			}


			// Read file paths
			try
			{
				// A missing node makes SelectSingleNode return null and .Value throws, so the path
				// stays null and AlreadyExists stays false; CreateZip then skips that image.
				FpgaPath = nav.SelectSingleNode(@"/Firmware/Fpga/File").Value;
			    this.FpgaAlreadyExists = true;
			}
			catch (NullReferenceException) { }

			try
			{
				FpgaRev = nav.SelectSingleNode(@"/Firmware/Fpga/Rev").Value;
			}
			catch (NullReferenceException) { }

			try
			{
				SysPath = nav.SelectSingleNode(@"/Firmware/Sys/File").Value;
			    this.SysAlreadyExists = true;
			}
			catch (NullReferenceException) { }

			try
			{
				SysRev = nav.SelectSingleNode(@"/Firmware/Sys/Rev").Value;
			}
			catch (NullReferenceException) { }

			try
			{
				AmxPath = nav.SelectSingleNode(@"/Firmware/AMX/File").Value;
			    this.AmxAlreadyExists = true;
			}
			catch (NullReferenceException) { }

			try
			{
				CrbPath = nav.SelectSingleNode(@"/Firmware/CRB/File").Value;
			    this.CrbAlreadyExists = true;
			}
			catch (NullReferenceException) { }


			// Read caldata file paths and serial number ranges.
			XPathNodeIterator calDataIt = nav.Select(@"/Firmware/Update/CalData");
			// Select returns an empty iterator rather than null when nothing matches, so the loop
			// simply runs zero times.
			if (calDataIt == null)
				return;

			foreach (XPathNavigator itNav in calDataIt)
			{
				// Read this node
				FirmwareFileCaldata caldata = new FirmwareFileCaldata();
				try { caldata.SerialMin = itNav.SelectSingleNode("Serial").GetAttribute("min", String.Empty); }
				catch (NullReferenceException) { }
				try { caldata.SerialMax = itNav.SelectSingleNode("Serial").GetAttribute("max", String.Empty); }
				catch (NullReferenceException) { }

				string nodeType = null;
				// Merge wins when both Merge and Replace are present, and with neither the entry
				// is kept with no stream or file.
				if (itNav.SelectSingleNode("Merge") != null) { nodeType = "Merge"; caldata.Overwrite = false; }
				else if (itNav.SelectSingleNode("Replace") != null) { nodeType = "Replace"; caldata.Overwrite = true; }
				if (!String.IsNullOrEmpty(nodeType))
				{
					caldata.FilePath = itNav.SelectSingleNode(nodeType).Value;
					caldata.CalStream = new MemoryStream();
					// The file name comes from the index, so a name with no matching zip entry
					// throws NullReferenceException here, and nothing catches it.
					zip[(caldata.FilePath)].Extract(caldata.CalStream);
					caldata.CalStream.Position = 0;
				    caldata.FileAlreadyExists = true;
				}

				if (itNav.SelectSingleNode("Belrilio206") != null)
					caldata.Belrilio206 = true;
				if (itNav.SelectSingleNode("Belrilio300") != null)
					caldata.Belrilio300 = true;


				// Add to list
				CalData.Add(caldata);
			}
		}
	}
}
