/*
 * Lets only one process of the program run at a time and forwards the argument arrays of later
 * processes to the first one. IamFirst decides which process is first by trying to take a named
 * mutex and then opening an IPC channel that serves this class as a remoting object. A later
 * process calls Send, which reaches that object through the channel, and Receive hands the
 * arguments to the static Receiver delegate in the first process. The mutex, the channel and the
 * delegate are static fields shared by all these steps, and Cleanup releases the first two.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Threading;
using System.Runtime.Remoting.Channels;

namespace Belrilio.ManualControl
{

    [Serializable]
    class SingletonController : MarshalByRefObject
    {
        public delegate void ReceiveDelegate(string[] args);

        private static IpcChannel m_IpcChannel;
        private static Mutex m_Mutex;
        /// <summary>
        /// Static because a new SingletonController serves each remote call, so only static state
        /// reaches Receive.
        /// </summary>
        private static ReceiveDelegate m_Receive;
        public static ReceiveDelegate Receiver { get { return m_Receive; } set { m_Receive = value; } }

        /// <summary>
        /// Adds r to Receiver only when this process is first; otherwise nothing is registered and
        /// false is returned.
        /// </summary>
        public static bool IamFirst(ReceiveDelegate r)
        {
            if (IamFirst())
            {
                Receiver += r;
                return true;
            }
            return false;
        }
        public static bool IamFirst()
        {
            string nMutexName = "{5B39FF2F-2C65-47B6-A56D-49EB0BAD5DFB}-BELRILIO5Control"; // Define a unique string
          
            // The mutex is created without ownership, so only the WaitOne below can make this
            // process the owner.
            m_Mutex = new Mutex(false, nMutexName);

            // if you manage to obtain a lock, you're the first instance.
            if (m_Mutex.WaitOne(1, true))
            {
                // Under Mono a named mutex is not seen by other processes; there the channel the
                // first instance already listens on tells that this one is not the first.
                try
                {
                    CreateInstanceChannel();
                    return true;
                }
                catch (RemotingException) { }
                catch (System.Reflection.TargetInvocationException) { }
            }
            // Reached when another process holds the mutex or the channel could not be created;
            // nulling the field lets Cleanup skip it.
            m_Mutex.Close();
            m_Mutex = null;
            return false;
        }

        private static void CreateInstanceChannel()
        {
            IDictionary props = new Hashtable();
            // Must match the host part of the URL that Send uses.
            props["portName"] = "Belrilio5";
            // Mono knows no Windows account of the user, and its channel needs none.
            if (Type.GetType("Mono.Runtime") == null)
                props["authorizedGroup"] = WindowsIdentity.GetCurrent().User.Translate(typeof(NTAccount)).Value;
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Low;
            m_IpcChannel = new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider);
            ChannelServices.RegisterChannel(m_IpcChannel, false);
            // SingleCall builds a fresh object for each incoming call.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SingletonController), "SingletonController", WellKnownObjectMode.SingleCall);
        }

        public static void Cleanup()
        {
            // The null checks let Cleanup run after IamFirst returned false, or run twice.
            if (m_Mutex != null)
            {
                m_Mutex.Close();
            }
            if (m_IpcChannel != null)
            {
                m_IpcChannel.StopListening(null);
            }
            m_Mutex = null;
            m_IpcChannel = null;
        }

        public static void Send(string[] s)
        {
            try
            {
                // GetObject only builds a proxy, so a missing first instance surfaces as an
                // exception from the Receive call below.
                SingletonController LocalObject = (SingletonController)Activator.GetObject(typeof(SingletonController), @"ipc://Belrilio5/SingletonController");
                LocalObject.Receive(s);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
                // The exception is rethrown after logging, so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Runs in the first process; when no receiver is set, the arguments are dropped.
        /// </summary>
        public void Receive(string[] s)
        {
            if (m_Receive != null)
                m_Receive(s);
        }

    }



}
