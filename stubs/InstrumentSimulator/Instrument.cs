// Stand-in for the measuring instrument (a device that is not here): serves its text protocol
// on TCP port 23 (one CRLF-ended command at a time, reply lines then "#ACK" or "#NAK <info>",
// multi-line blocks ended by a line ending in '%') and answers the lookup probe "delta" on UDP
// port 51966 with its serial number and identity. It holds the frequency list, one measurement
// run, the offline tag and data, and the flash files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace InstrumentSimulator
{
    public class Instrument : IDisposable
    {
        public const int TcpPort = 23, LookupPort = 51966, FlashSize = 65536;
        public const string Serial = "SIM001", Idn = "belrilio3,2-1-sim";

        readonly double c, r;
        readonly TcpListener listener;
        readonly UdpClient lookup;
        readonly List<Socket> clients = new List<Socket>();
        readonly object sync = new object();
        readonly Dictionary<string, string[]> flash = new Dictionary<string, string[]>();
        List<double> freqList = new List<double>();
        Run run;
        string tag = "";
        string[] data = new string[0];

        /// <summary>Listens on address; c (F) and r (ohm) make the RC test object.</summary>
        public Instrument(IPAddress address, double c, double r)
        {
            this.c = c;
            this.r = r;
            listener = new TcpListener(address, TcpPort);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            lookup = new UdpClient(new IPEndPoint(address, LookupPort));
            Background(Accept);
            Background(Lookup);
        }

        static void Background(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            lookup.Close();
            lock (clients)
                foreach (Socket s in clients)
                    s.Close();
        }

        void Lookup()
        {
            byte[] answer = Encoding.ASCII.GetBytes("serialno=" + Serial + ";idn=" + Idn);
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    if (Encoding.ASCII.GetString(lookup.Receive(ref from)) == "delta")
                        lookup.Send(answer, answer.Length, from);
                }
            }
            catch (Exception) { }   // closed
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    Socket s = listener.AcceptSocket();
                    lock (clients)
                        clients.Add(s);
                    Background(() => Serve(s));
                }
            }
            catch (Exception) { }   // closed
        }

        /// <summary>Reads lines (ended by CR or LF) and answers each command or block once.</summary>
        void Serve(Socket s)
        {
            byte[] buffer = new byte[4096];
            StringBuilder line = new StringBuilder();
            List<string> block = null;
            try
            {
                int n;
                while ((n = s.Receive(buffer)) > 0)
                    foreach (char ch in Encoding.ASCII.GetString(buffer, 0, n))
                    {
                        if (ch != '\r' && ch != '\n')
                        {
                            line.Append(ch);
                            continue;
                        }
                        string text = line.ToString().Trim();
                        line.Clear();
                        if (text.Length == 0)
                            continue;
                        if (block == null && text.StartsWith("#") && (text.EndsWith("=") || text.StartsWith("#cio.fwrite=")))
                            block = new List<string>();
                        if (block != null)
                        {
                            block.Add(text);
                            if (!text.EndsWith("%"))
                                continue;
                            text = string.Join("\n", block);
                            block = null;
                        }
                        string reply;
                        try
                        {
                            lock (sync)
                                reply = Execute(text);
                        }
                        catch (FormatException e)
                        {
                            reply = Nak(2, "BadParameter", e.Message);
                        }
                        s.Send(Encoding.ASCII.GetBytes(reply));
                    }
            }
            catch (Exception) { }   // closed
            lock (clients)
                clients.Remove(s);
            s.Close();
        }

        static string Ack(IEnumerable<string> lines)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string l in lines)
                sb.Append(l).Append("\r\n");
            return sb.Append("#ACK\r\n").ToString();
        }

        static string Ack(params string[] lines) { return Ack((IEnumerable<string>)lines); }

        static string Nak(int number, string name, string info)
        {
            return string.Format("#NAK {0} {1} \"{2}\"\r\n", number, name, info);
        }

        /// <summary>The lines of a block after its command line, without the closing '%'.</summary>
        static string[] Body(string[] lines)
        {
            return lines.Skip(1).Select(l => l.TrimEnd('%')).Where(l => l.Length > 0).ToArray();
        }

        string Execute(string command)
        {
            string[] lines = command.Split('\n');
            int eq = lines[0].IndexOf('=');
            string name = eq < 0 ? lines[0] : lines[0].Substring(0, eq + 1);
            string value = eq < 0 ? "" : lines[0].Substring(eq + 1).TrimEnd('?');
            bool running = run != null && run.Running;
            switch (name)
            {
                case "#idn?": return Ack(Idn);
                case "#sys.getserial?": return Ack(Serial);
                case "#buf200.1w?": return Ack("1");
                case "#em2.1w?": return Ack("1");
                case "#dsp.osctraceb64e?": return running ? Ack(run.ScopeTrace()) : Ack();
                case "#fds.freqlist=":
                    // An entry is "f" or a multi-tone group "f1+f2", each maybe with ":key=value" specials.
                    freqList = Body(lines).SelectMany(l => l.Split(':')[0].Split('+'))
                        .Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToList();
                    return Ack();
                case "#fds.measure=":
                    if (running)
                        return Nak(13, "Busy", "a measurement is running");
                    run = new Run(value, freqList, c, r);
                    freqList = new List<double>();
                    return Ack("measurement: " + run.Id);
                case "#fds.status":
                    return run == null ? Ack("measurement: 0 stopped") : Ack(run.Status());
                case "#fds.info":
                    return Ack(run == null ? "measurement: 0 stopped" : run.State);
                case "#fds.stop":
                    if (run != null)
                        run.Stop();
                    return Ack();
                case "#fds.reset":
                    tag = "";
                    data = new string[0];
                    return Ack();
                case "#fds.tag": return running && tag.Length > 0 ? Ack(tag) : Ack();
                case "#fds.settag=":
                    tag = value;
                    return Ack();
                case "#fds.setdata=":
                    data = Body(lines);
                    return Ack();
                case "#fds.data": return Ack(data);
                case "#cio.fsize=": return Ack(FlashSize.ToString());
                case "#cio.fdsize=": return Ack(Flash(value).Length.ToString());
                case "#cio.fread=": return flash.ContainsKey(value) ? Ack(flash[value]) : Ack();
                case "#cio.fmd5=":
                    using (MD5 md5 = MD5.Create())
                        return Ack(string.Concat(md5.ComputeHash(Flash(value)).Select(b => b.ToString("x2"))));
                case "#cio.fwrite=":
                    flash[value] = Body(lines);
                    return Ack();
            }
            // Settings such as "#cio.outputs=1" are taken; a question the instrument does not
            // know, or text that is no command, is refused.
            if (!command.StartsWith("#") || command.Contains("?"))
                return Nak(1, "UnknownCommand", lines[0]);
            return Ack();
        }

        byte[] Flash(string index)
        {
            // An empty file is written as "====", which holds no bytes.
            string text = flash.ContainsKey(index) ? string.Concat(flash[index]) : "";
            return text.Trim('=').Length == 0 ? new byte[0] : Convert.FromBase64String(text);
        }
    }
}
