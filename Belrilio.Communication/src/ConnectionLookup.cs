/*
 * Discovers instruments over two transports at once and keeps one shared list of them, keyed by
 * serial number. StartLookup starts three worker threads. One sends a UDP multicast probe through
 * each local IPv4 interface and reports the replies as Ethernet sightings. One opens each serial
 * connection in turn and asks for its identity and serial. The third drops links not seen within
 * Timeout and removes units with no link left. All three share mFoundUnits under its monitor, and
 * Added, Changed and Removed are raised on the owner control's thread when the owner is a Control,
 * otherwise on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Windows.Forms;

namespace Belrilio.Communication
{
    
    public class ConnectionLookup
    {
        /// <summary>
        /// Each worker clears its own flag when it starts and sets it when it exits; StopLookup
        /// polls all three.
        /// </summary>
        private bool mUSBAborted = false;
        private bool mETHAborted = false;
        private bool mHouseKeepingAborted = false;
        /// <summary>
        /// Shared stop request, read by all three workers, by the Report methods' lock polling and
        /// by OwnerThread's wait.
        /// </summary>
        private bool mAbort = false;
        /// <summary>
        /// Target for event delivery: no events are raised while this is null, and a Control owner
        /// gets them marshalled to its thread.
        /// </summary>
        private object mOwner = null;

        internal delegate void InternalUnitChanged(FoundUnit unit);

        /// <summary>
        /// One physical unit, seen over Ethernet (Address), USB (Port) or both. ethalive and
        /// usbalive hold the masked tick count of the last sighting on each link, and a link counts
        /// as present while its Address or Port is non-null.
        /// </summary>
        public class FoundUnit
        {
            private System.Net.IPAddress address = null;
            private string port = null;

            public int ethalive = 0;
            public int usbalive = 0;
            public string info = null;
            public string unit = null;
            public string serial = null;

            public string fwVersion = null;
            public string fpgaVersion = null;

            /// <summary>
            /// Compares by string form, so two distinct IPAddress objects for the same address are
            /// equal; two nulls are equal, and a single null is not.
            /// </summary>
            private bool IsSameIP( System.Net.IPAddress a1, System.Net.IPAddress a2)
            {
                if (a1 == null && a2 == null)
                    return true;
                if (a1 == null && a2 != null)
                    return false;
                if( a1 != null && a2 == null )
                    return false;
                return a1.ToString() == a2.ToString();
            }

            public IPAddress Address
            {
                get
                {
                    return address;
                }
                set
                {
                    SetAddress(value);
                }
            }

            public string Port
            {
                get
                {
                    return port;
                }
                set
                {
                    SetPort(value);
                }
            }

            /// <summary>
            /// The internal changed event fires only when the address really differs and a handler
            /// is attached; otherwise the value is just stored. Re-reporting the same address only
            /// refreshes ethalive in the caller.
            /// </summary>
            public void SetAddress( IPAddress address)
            {
                if (!IsSameIP(this.address, address) && changed != null)
                {
                    this.address = address;
                    changed(this);
                }
                else
                {
                    this.address = address;
                }
            }

            /// <summary>
            /// Same rule as SetAddress, with string value comparison, so setting null over a port
            /// name fires changed.
            /// </summary>
            public void SetPort(string port)
            {
                if (this.port != port && changed != null)
                {
                    this.port = port;
                    changed(this);
                }
                else
                {
                    this.port = port;

                }
            }

            /// <summary>
            /// Subscribed with OnUnitChanged when the unit enters the list; it is raised on
            /// whatever thread sets the property.
            /// </summary>
            internal event InternalUnitChanged changed = null;
        }

        /// <summary>
        /// Per-interface discovery state: a UDP socket tied to one local address's multicast
        /// interface, the group endpoint it sends to, and the thread that receives replies until
        /// terminate is set.
        /// </summary>
        private class EthernetObject
        {
            public Socket socket = null;
            public IPAddress address = null;
            public IPEndPoint endpoint = null;
            public Thread thread = null;
            public bool terminate = false;
        }



        private int mMulticastPort = 12;
        private IPAddress mMulticastIP = IPAddress.Parse("239.255.0.1");
        private List<FoundUnit> mFoundUnits = new List<FoundUnit>();
        /// <summary>
        /// Milliseconds without a sighting before a link is dropped; compared against masked tick
        /// differences in HouseKeeping.
        /// </summary>
        private int mTimeout = 5000;

        public event UnitAdded Added = null;
        public event UnitChanged Changed = null;
        public event UnitRemoved Removed = null;

        /// <summary>
        /// Returns every non-loopback IPv4 unicast address on interfaces that support multicast. An
        /// interface with several such addresses contributes each of them, and the result is empty
        /// when none qualifies.
        /// </summary>
        public static IPAddress[] GetAllAddresses( IPAddress mcastAddress)
        {
            List<IPAddress> addresses = new List<IPAddress>();

            NetworkInterface[] ifaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach( NetworkInterface iface in ifaces )
            {
                if (!iface.SupportsMulticast)
                    continue;

                UnicastIPAddressInformationCollection addrInfo = iface.GetIPProperties().UnicastAddresses;
                foreach (IPAddressInformation info in addrInfo)
                {
                    if (IPAddress.IsLoopback(info.Address))
                        continue;
                    if (info.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)        // No support för IP6
                        continue;
                    addresses.Add(info.Address);
                }
            }
            return addresses.ToArray();
        }

        /// <summary>
        /// Snapshot copy taken under the list lock, so callers can enumerate it while the workers
        /// keep adding and removing units.
        /// </summary>
        public FoundUnit[] FoundUnits
        {
            get
            {
                lock (mFoundUnits)
                {
                    return mFoundUnits.ToArray();
                }
            }
        }

        /// <summary>
        /// multicastIP must parse as an IP address or the constructor throws; mMulticastPort is
        /// always assigned here, replacing its initial value.
        /// </summary>
        public ConnectionLookup( object owner, string multicastIP = "239.255.0.1", int multicastPort = 51966 )
        {
            mOwner = owner;
            mMulticastIP = IPAddress.Parse(multicastIP);
            mMulticastPort = multicastPort;
        }

        /// <summary>
        /// The flags are preset to true so StopLookup sees each worker as stopped until that worker
        /// clears its own flag. The threads are foreground threads, so they keep the process alive
        /// until StopLookup is called.
        /// </summary>
        public void StartLookup()
        {
            mAbort = false;
            mUSBAborted = true;
            mETHAborted = true;
            mHouseKeepingAborted = true;

            Thread tUSB = new Thread(new ThreadStart(USBDetector));
            tUSB.Start();

            Thread tETH = new Thread(new ThreadStart(ETHDetector));
            tETH.Start();

            Thread tHouse = new Thread(new ThreadStart(HouseKeeping));
            tHouse.Start();
        }

        /// <summary>
        /// Blocks, polling every 10 ms, until each worker has left its loop. The Ethernet worker
        /// can take about a second because it sleeps between probe rounds, and the USB worker
        /// finishes its current pass over connections first.
        /// </summary>
        public void StopLookup()
        {
            mAbort = true;

            while (!mUSBAborted || !mETHAborted || !mHouseKeepingAborted)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Polls with TryEnter every 10 ms instead of blocking, and gives up silently once a stop
        /// is requested. The payload is a semicolon-separated list of key=value tokens; only
        /// serialno and idn are read, and only the text between the first and second '=' of each is
        /// kept.
        /// </summary>
        void ReportETHUnit(IPAddress address, string info)
        {
            while( !mAbort)
            {
                if (Monitor.TryEnter(mFoundUnits))
                {
                    // A reply without a non-empty serialno keeps "N/A", so all such replies match
                    // one and the same list entry.
                    string serial = "N/A";
                    string desc = string.Empty;
                    string[] tokens = info.Split(';');
                    foreach (string token in tokens)
                    {
                        if (token.StartsWith("serialno="))
                        {
                            string s = token.Split('=')[1];
                            if (s.Length > 0)
                                serial = s;
                        }
                        else if (token.StartsWith("idn="))
                        {
                            desc = token.Split('=')[1];
                        }
                    }

                    foreach (FoundUnit unit in mFoundUnits)
                    {
                        if (serial == unit.serial)
                        {
                            // The lock is released before Address is set because that setter can
                            // raise Changed, which may wait on the owner's thread.
                            Monitor.Exit(mFoundUnits);
                            unit.Address = address;
                            // Masking with Int32.MaxValue keeps the stamp non-negative;
                            // HouseKeeping compares it with the masked current tick count.
                            unit.ethalive = Environment.TickCount & Int32.MaxValue;
                            return;
                        }
                    }

                    FoundUnit unit2 = new FoundUnit();
                    unit2.Address = address;
                    unit2.serial = serial;
                    unit2.info = desc;
                    unit2.ethalive = Environment.TickCount & Int32.MaxValue;
                    unit2.changed += new InternalUnitChanged(OnUnitChanged);
                    mFoundUnits.Add(unit2);
                    Monitor.Exit(mFoundUnits);

                    // The unit stays in the list even when it is filtered out; the filter only
                    // suppresses Added here and Changed in OnUnitChanged.
                    Connection.IdnInfo idn = Connection.ParseIdn(desc); 

                    if (mInstrFilter.Count > 0 && mInstrFilter.Exists(p => p.Trim() == idn.os) == false)
                    {
                        break;
                    }

                    ExecuteUnitAdded(unit2);
                    break;
                }
                Thread.Sleep(10);
            }   
        }

        /// <summary>
        /// Same locking and matching scheme as ReportETHUnit, but USBDetector passes the serial and
        /// identity in already separated, and a match refreshes Port and usbalive.
        /// </summary>
        void ReportUSBUnit(string port, string serial, string info)
        {
            while( !mAbort)
            {
                if (Monitor.TryEnter(mFoundUnits))
                {
                    foreach (FoundUnit unit in mFoundUnits)
                    {
                        if (serial == unit.serial)
                        {
                            Monitor.Exit(mFoundUnits);
                            unit.Port = port;
                            unit.usbalive = Environment.TickCount & Int32.MaxValue;
                            return;
                        }
                    }

                    FoundUnit unit2 = new FoundUnit();
                    unit2.Port = port;
                    unit2.info = info;
                    unit2.serial = serial;
                    unit2.usbalive = Environment.TickCount & Int32.MaxValue;
                    unit2.changed += new InternalUnitChanged(OnUnitChanged);
                    mFoundUnits.Add(unit2);
                    Monitor.Exit(mFoundUnits);

                    Connection.IdnInfo idn = Connection.ParseIdn(info); 

                    if (mInstrFilter.Count > 0 && mInstrFilter.Exists(p => p.Trim() == idn.os) == false)
                    {
                        break;
                    }

                    ExecuteUnitAdded(unit2);
                    break;
                }
                Thread.Sleep(10);
            }   
        }

        /// <summary>
        /// Receives every FoundUnit link change, including those HouseKeeping makes when a link
        /// times out. It forwards the change as Changed unless the unit's parsed identity fails a
        /// non-empty InstrumentFilter.
        /// </summary>
        void OnUnitChanged(FoundUnit unit)
        {
            string debug = "Changed: IP=" + (unit.Address == null ? "null" : unit.Address.ToString()) + " USB=" + (unit.Port == null ? "null" : unit.Port);

            Connection.IdnInfo idn = Connection.ParseIdn(unit.info);

            if (mInstrFilter.Count > 0 && mInstrFilter.Exists(p => p.Trim() == idn.os) == false)
            {
                return;
            }

            ExecuteUnitChanged(unit);
        }

        /// <summary>
        /// Receives replies on one interface's socket until terminate is set. A failed receive,
        /// including the one caused when ETHDetector closes the socket, just loops back to the
        /// terminate check. Each reply, at most 1000 bytes, is decoded as ASCII and reported with
        /// the sender's address rather than the group's.
        /// </summary>
        void EthernetHandler(object o)
        {
            EthernetObject obj = o as EthernetObject;

            while( !obj.terminate)
            {
                byte[] buffer = new byte[1000];
                EndPoint ep = obj.endpoint;

                int nbytes = 0;
                try
                {
                    nbytes = obj.socket.ReceiveFrom(buffer, ref ep);
                }
                catch
                {
                    continue;
                }

                if( nbytes > 0 )
                {
                    string message = Encoding.ASCII.GetString(buffer, 0, nbytes);
                    ReportETHUnit(((IPEndPoint)ep).Address, message);
                }
            }
        }

        /// <summary>
        /// Once a second, refreshes the set of local interfaces and sends one discovery probe
        /// through each socket. A socket is created once per local address string and kept until
        /// the lookup stops; an address whose socket setup throws is skipped and tried again on the
        /// next round.
        /// </summary>
        private void ETHDetector()
        {
            mETHAborted = false;

            List<EthernetObject> objectList = new List<EthernetObject>();

            while( !mAbort )
            {
                IPAddress[] addresses = GetAllAddresses(mMulticastIP);
                foreach( IPAddress addr in addresses)
                {
                    EthernetObject obj = null;
                    foreach( EthernetObject eobj in objectList)
                    {
                        if( eobj.address.ToString() == addr.ToString() )
                        {
                            obj = eobj;
                            break;
                        }
                    }

                    if( obj == null )
                    {
                        try
                        {
                            obj = new EthernetObject();
                            obj.address = addr;
                            obj.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                            // Sends this socket's multicast traffic out through the interface that
                            // owns addr, so each network gets its own probe.
                            obj.socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, addr.GetAddressBytes());
                            
                            obj.endpoint = new IPEndPoint(mMulticastIP, mMulticastPort);
                            obj.thread = new Thread(new ParameterizedThreadStart(EthernetHandler));
                            obj.thread.Start(obj);

                            objectList.Add(obj);
                        }
                        catch
                        {
                        }
                    }
                }

                // Replies to this probe arrive in EthernetHandler and are parsed by ReportETHUnit.
                byte[] buffer = Encoding.ASCII.GetBytes("delta");
                foreach( EthernetObject obj in objectList)
                {
                    try
                    {
                        obj.socket.SendTo(buffer, buffer.Length, SocketFlags.None, obj.endpoint);
                    }
                    catch
                    {
                    }
                }
                                          
                
                Thread.Sleep(1000);
            }

            // Setting terminate before Close lets each handler exit once its blocked receive fails
            // on the closed socket.
            foreach( EthernetObject obj in objectList )
            {
                obj.terminate = true;
                obj.socket.Close();
            }
            mETHAborted = true;
        }

        /// <summary>
        /// Polls every connection the Communication layer reports, one at a time. Each is opened,
        /// asked for its identity with a 500 ms timeout and then for its serial, and closed again.
        /// A 200 ms pause follows every address and 100 ms every pass. The stop flag is checked
        /// only between passes, though ReportUSBUnit returns at once after a stop.
        /// </summary>
        private void USBDetector()
        {
            mUSBAborted = false;

            while( !mAbort )
            {
                string[] mediaAddresses = Communication.QueryConnections();

                foreach (string mediaAddress in mediaAddresses)
                {
                    Connection conn = Communication.OpenConnection(mediaAddress, false);
                    if (conn == null)
                        continue;

                    string[] info = null;
                    try
                    {
                        // A CommandFailedException means the device answered but rejected the
                        // query. A second query then decides whether it still counts as a unit,
                        // and if that succeeds, a fixed identity string is used as its idn reply.
                        info = conn.SendQuestion("#idn?", 500);
                    }
                    catch (CommandFailedException)
                    {
                        try
                        {
                            conn.SendQuestion("#cio.5vind?", 500);
                            info = new string[] { "belrilio3,1.0-110" };
                        }
                        catch 
                        {
                        
                        }
                    }
                    catch
                    {
                        
                    }
                    if (info == null)
                    {
                        conn.Close();
                        Thread.Sleep(200);
                        continue;
                    }

                    // Only the first response line is used as the identity.
                    string idnString = info[0];


                    // Without a serial answer the unit is reported as "N/A" and shares that key
                    // with any other unit that lacks one.
                    string serial = "N/A";
                    info = null;
                    try
                    {
                        info = conn.SendQuestion("#sys.getserial?", 500);

                    }
                    catch
                    {
                    
                    }

                    if (info != null && info.Length > 0)
                    {
                         serial = info[0];
                    }

                
                    ReportUSBUnit(conn.MediaAddress, serial, idnString);

                    conn.Close();
                    Thread.Sleep(200);
                }
                Thread.Sleep(100);
            }
            mUSBAborted = true;
        }

        /// <summary>
        /// Every 500 ms, drops links whose last sighting is older than Timeout and removes units
        /// left with neither link. Example with Timeout 5000: ethalive 10000 and a masked tick
        /// count of 15001 give 5001 &gt; 5000, so Address is set to null and Changed fires. If Port
        /// is already null, the unit is then removed and Removed fires after the lock is released.
        /// </summary>
        private void HouseKeeping()
        {
            mHouseKeepingAborted = false;
            while (!mAbort)
            {
                List<FoundUnit> removelist = new List<FoundUnit>();
                while (true)
                {
                    if (Monitor.TryEnter(mFoundUnits))
                    {
                        try
                        {
                            for (int i = 0; i < mFoundUnits.Count; ++i)
                            {
                                FoundUnit unit = mFoundUnits[i];

                                if (unit.Address != null && ((Environment.TickCount & Int32.MaxValue) - unit.ethalive) > mTimeout)
                                {
                                    // The lock is released around each setter because the setter
                                    // raises Changed, which can wait on the owner's thread. The
                                    // finally re-enters the lock even if a handler throws, so the
                                    // outer finally's Exit stays balanced.
                                    Monitor.Exit(mFoundUnits);
                                    try { unit.Address = null; }
                                    finally { Monitor.Enter(mFoundUnits); }
                                }

                                if (unit.Port != null && ((Environment.TickCount & Int32.MaxValue) - unit.usbalive) > mTimeout)
                                {
                                    Monitor.Exit(mFoundUnits);
                                    try { unit.Port = null; }
                                    finally { Monitor.Enter(mFoundUnits); }
                                }

                                if (unit.Port == null && unit.Address == null)
                                {
                                    removelist.Add(unit);
                                    mFoundUnits.RemoveAt(i);
                                    // Restarts the scan at index 0 after ++i, since RemoveAt
                                    // shifted the later entries and the list may have changed
                                    // while the lock was released.
                                    i = -1;
                                }
                            }
                        }
                        finally
                        {
                            Monitor.Exit(mFoundUnits);
                        }

                        // Removed events are raised outside the lock, one per removed unit, and
                        // handler exceptions are ignored.
                        if( Removed != null && removelist.Count > 0 )
                        {
                            foreach( FoundUnit unit in removelist )
                            {
                                try
                                {
                                    ExecuteUnitRemoved(unit);
                                }
                                catch
                                {
                                }
                            }
                        }
                        break;
                    }
                    Thread.Sleep(10);
                }

                Thread.Sleep(500);
            }

            mHouseKeepingAborted = true;
        }

        /// <summary>
        /// Live list, not a copy: the caller's entries are trimmed and matched against the os field
        /// of each unit's parsed identity. An empty list lets every unit through.
        /// </summary>
        public List<string> InstrumentFilter
        {
            get
            {
                return mInstrFilter;
            }
        }

        private List<string> mInstrFilter = new List<string>();

        public static void UIThread(System.Windows.Forms.Control control, System.Windows.Forms.MethodInvoker code)
        {
            Belrilio.Controls.FormExtensions.UIThread(control, code);
        }

        /// <summary>
        /// Runs code on the owner's thread. The worker waits for it only while the lookup runs,
        /// since StopLookup may be waiting on that same thread. Handler exceptions are swallowed.
        /// </summary>
        private void OwnerThread(System.Windows.Forms.Control control, System.Windows.Forms.MethodInvoker code)
        {
            if (!control.InvokeRequired)
            {
                code();
                return;
            }
            // BeginInvoke lets the wait below give up when mAbort is set; a queued call that runs
            // after that skips the handler.
            IAsyncResult done = control.BeginInvoke(new MethodInvoker(delegate
            {
                try { if (!mAbort) code(); } catch { }
            }));
            while (!mAbort && !done.AsyncWaitHandle.WaitOne(10))
            {
            }
        }


        /// <summary>
        /// Raises Added only when both a handler and an owner are set. A Control owner gets the
        /// call on its own thread through OwnerThread; any other owner gets it on the calling
        /// worker thread. Exceptions from either path are discarded.
        /// </summary>
        private void ExecuteUnitAdded(FoundUnit unit)
        {
            if( Added != null && mOwner != null)
            {
                try
                {
                    if (mOwner is System.Windows.Forms.Control)
                    {
                        OwnerThread(mOwner as System.Windows.Forms.Control, new MethodInvoker(delegate
                        {

                            Added(unit);

                        }));
                    }
                    else
                    {
                        Added(unit);
                    }
                }
                catch
                {
                }


            }
        }

        /// <summary>
        /// Same delivery rules as ExecuteUnitAdded, for Changed.
        /// </summary>
        private void ExecuteUnitChanged(FoundUnit unit)
        {
            if (Changed != null && mOwner != null)
            {
                try
                {

                    if (mOwner is System.Windows.Forms.Control)
                    {
                        OwnerThread(mOwner as System.Windows.Forms.Control, new MethodInvoker(delegate
                        {

                            Changed(unit);

                        }));
                    }
                    else
                    {
                        Changed(unit);
                    }
                }
                catch
                {
                }

            }

        }

        
        /// <summary>
        /// Same delivery rules as ExecuteUnitAdded, for Removed.
        /// </summary>
        private void ExecuteUnitRemoved(FoundUnit unit)
        {
            if (Removed != null && mOwner != null)
            {
                try
                {

                    if (mOwner is System.Windows.Forms.Control)
                    {
                        OwnerThread(mOwner as System.Windows.Forms.Control, new MethodInvoker(delegate
                        {

                            Removed(unit);

                        }));
                    }
                    else
                    {
                        Removed(unit);
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// HouseKeeping reads this on each scan, so a new value applies from its next 500 ms round.
        /// Values shorter than the one-second probe interval can drop Ethernet links between probe
        /// rounds.
        /// </summary>
        public int Timeout
        {
            get
            {
                return mTimeout;
            }
            set
            {
                mTimeout = value;
            }
        }
    
    }
}
