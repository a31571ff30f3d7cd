using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;

namespace MixHardware
{
    class Base64
    {
        /// <summary>
        /// Returns null when the input is not valid Base64, and never throws.
        /// </summary>
        public static string Decode(StringBuilder data)
        {
            string data_ascii = null;
            byte[] data_bytes = null;
            try
            {
                data_bytes = Convert.FromBase64String(data.ToString());
                data_ascii = Encoding.UTF8.GetString(data_bytes);
            }
            catch (Exception)
            { }

            return data_ascii;
        }

        /// <summary>
        /// Output is wrapped with line breaks every 76 characters. Returns null on failure.
        /// </summary>
        public static string Encode(string data)
        {
            try
            {
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(data),
                    Base64FormattingOptions.InsertLineBreaks);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    class ChecksumException : Exception
    {
        /// <summary>
        /// Text is passed through Translate, so the message follows the user interface language.
        /// </summary>
        public override string Message
        {
            get { return Translate.T("MD5 checksum error."); }
        }
    }

    public class FlashData
    {
        #region Update plugin data

        /// <summary>
        /// A dictionary where the key is the memory address
        /// and the value is the data represented as a hexadecimal string.
        /// </summary>
        public Dictionary<int, string> Memory { get; set; }

        #endregion

        #region BELRILIO data

        /// <summary>
        /// Null if the instrument is not an BELRILIO or if the instrument did not respond
        /// </summary>
        public bool? IsBelrilio206 { get; set; }

        /// <summary>
        /// Null if the instrument is not an BELRILIO
        /// </summary>
        public IPAddress IpAddress { get; set; }

        /// <summary>
        /// Null if the instrument is not an BELRILIO
        /// </summary>
        public IPAddress IpNetmask { get; set; }

        /// <summary>
        /// Null if the instrument is not an BELRILIO
        /// </summary>
        public IPAddress IpGateway { get; set; }

        /// <summary>
        /// Null if the instrument is not an BELRILIO
        /// </summary>
        public PhysicalAddress MacAddress { get; set; }

        /// <summary>
        /// Null if the instrument is not an BELRILIO 206
        /// </summary>
        public StringBuilder EeData { get; set; }

        #endregion

        public FlashData()
        {
            Memory = new Dictionary<int, string>();
        }

        /// <summary>
        /// Memory is checked entry by entry for the keys in this instance, then the network fields
        /// and EeData.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for null and type.
            if (obj == null)
                return false;
            FlashData fd = obj as FlashData;
            if (fd == null)
                return false;

            // Equals for the plain dictionary doesn't work as expected
            if (fd.Memory.Count != Memory.Count)
                return false;
            foreach (KeyValuePair<int, string> kvp in Memory)
            {
                if (!fd.Memory.ContainsKey(kvp.Key))
                    return false;
                if (fd.Memory[kvp.Key] != Memory[kvp.Key])
                    return false;
            }

            // Nullable Equals treats two nulls as equal, so instruments that did not respond both
            // compare equal.
            if (IsBelrilio206.Equals(fd.IsBelrilio206) &&
                object.Equals(IpAddress, fd.IpAddress) &&
                object.Equals(IpNetmask, fd.IpNetmask) &&
                object.Equals(IpGateway, fd.IpGateway) &&
                object.Equals(MacAddress, fd.MacAddress))
            {
                // Both EeData null counts as equal. Otherwise this instance's EeData must be set
                // and equal to the other's.
                if ((EeData == null && fd.EeData == null) ||
                    (EeData != null && EeData.Equals(fd.EeData)))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// The hash is per instance, so two equal FlashData objects can still give different
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class BelrilioIncompatibleException : Exception
    {
        public Version RequiredVersion { get; private set; }
        public BelrilioPlatform Instr { get; private set; }

        public override string Message
        {
            get
            {
                // GetVersion may throw while the message is built, for example when the instrument
                // is unreachable. The message then says "unknown" instead.
                try
                {
                    return string.Format(Properties.Resources.FeatureRevisionError, RequiredVersion, Instr.GetVersion());
                }
                catch (Exception)
                {
                    return string.Format(Properties.Resources.FeatureRevisionError, RequiredVersion, "unknown");
                }
            }
        }

        public BelrilioIncompatibleException(Version required, BelrilioPlatform instr)
        {
            this.RequiredVersion = required;
            this.Instr = instr;
        }

        /// <summary>
        /// Throws when the instrument reports no version or one older than required. Example: 2.1
        /// required, 2.0.5 reported, throws.
        /// </summary>
        public static void Test(Version required, BelrilioPlatform instr)
        {
            Version version;
            string device, port, serial;
            instr.GetVersion(out version, out device, out serial, out port);
            if (version == null)
                throw new BelrilioIncompatibleException(required, instr);
            if (version < required)
                throw new BelrilioIncompatibleException(required, instr);
        }
    }

    public class BelrilioNakException : Exception
    {
        public string Request { get; private set; }
        public string Error { get; private set; }

        public override string Message
        {
            get
            {
                return Translate.T("An error occurred when sending a command to the instrument.");
            }
        }

        public BelrilioNakException(string request, string error)
        {
            this.Request = request;
            this.Error = error;
        }

        /// <summary>
        /// TryThrow gets the first chance to raise a more specific exception. BelrilioNakException is
        /// only the fallback.
        /// </summary>
        internal static void Throw(string request, string error)
        {
            InstrExcException.TryThrow(request, error);
            throw new BelrilioNakException(request, error);
        }
    }
}
