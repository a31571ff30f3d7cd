using System;
using System.Text;
using System.IO;
using System.ComponentModel;

namespace MixHardware
{
    // This class represents a MicroController Unit
    public abstract class Mcu
    {
        public Mcu(BelrilioPlatform instr, string name)
        {
            Instr = instr;
            Name = name;
        }

        protected BelrilioPlatform Instr { get; private set; }

        protected string Name { get; private set; }

        public string Update(string fileName, BackgroundWorker updater)
        {
            using (Stream stream = new FileStream(fileName, FileMode.Open))
            {
                return Update(stream, updater);
            }
        }
#if true
        public string Update(Stream stream, BackgroundWorker updater)
        {
            if (stream == null)
            {
                return null;
            }

            updater.ReportProgress(1000);

            StringBuilder dataSb = new StringBuilder();
            StringBuilder checksumSb = new StringBuilder();
            stream.Position = 0;

            using (StreamReader reader = new StreamReader(stream))
            {
                while (reader.Peek() >= 0)
                {
                    String line = reader.ReadLine();
                    dataSb.AppendLine(line);
                    checksumSb.Append(line);
                }
                string md5 = Md5.GetMD5(checksumSb.ToString());
                
                StringBuilder cmdStringBuilder = new StringBuilder();
                cmdStringBuilder.Append("#" + Name + ".fwupgrade");
                cmdStringBuilder.Append("\r" + md5);
                cmdStringBuilder.Append("\r" + dataSb);
                cmdStringBuilder.Append("%");

                string updateReply;
                
                Instr.SendRequest(cmdStringBuilder.ToString(), out updateReply, 30 * 1000);

                string makeBootable;
                Instr.SendRequest("#" + Name + ".ping", out makeBootable);
                int  n = makeBootable.IndexOf("-");
                makeBootable = makeBootable.Substring(0, n);
                return makeBootable;
            }
        }
#endif
        public bool Ping()
        {
            try
            {
                string ping;
                Instr.SendRequest("#" + Name + ".ping?", out ping);
                return true;
            }
            catch (BelrilioNakException) { }
            return false;
        }

        public string GetVersion()
        {
            try
            {
                string ping;
                Instr.SendRequest("#" + Name + ".ping?", out ping);
                return ping;
            }
            catch (BelrilioNakException) { }
            return "N/A";
        }
    }

    /// Exception which is raised if opertti is not
    /// receiving data it's programmed to send (or data can't
    /// be parsed)
    class McuNoReplyException : McuPingException
    {
        public McuNoReplyException(string request, string error) : base(request,error) { }
    }
}
