// Stand-in for EasyModbus.ModbusClient (EasyModbus library): a Modbus TCP client that reads
// input registers (function 4) and holding registers (function 3).
using System;
using System.IO;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private readonly string ipAddress;
        private readonly int port;
        private TcpClient client;
        private NetworkStream stream;
        private ushort transactionId;

        public ModbusClient(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        public byte UnitIdentifier { get; set; } = 1;

        public void Connect()
        {
            client = new TcpClient(ipAddress, port);
            client.ReceiveTimeout = client.SendTimeout = 1000;
            stream = client.GetStream();
        }

        public void Disconnect()
        {
            if (client != null)
                client.Close();
            client = null;
            stream = null;
        }

        public int[] ReadInputRegisters(int startingAddress, int quantity)
        {
            return ReadRegisters(4, startingAddress, quantity);
        }

        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            return ReadRegisters(3, startingAddress, quantity);
        }

        private int[] ReadRegisters(byte function, int startingAddress, int quantity)
        {
            if (stream == null)
                throw new InvalidOperationException("Not connected to the Modbus server");
            transactionId++;
            byte[] request =
            {
                (byte)(transactionId >> 8), (byte)transactionId, 0, 0, 0, 6, UnitIdentifier,
                function, (byte)(startingAddress >> 8), (byte)startingAddress, (byte)(quantity >> 8), (byte)quantity
            };
            stream.Write(request, 0, request.Length);

            byte[] header = ReadExactly(7);
            int length = (header[4] << 8) | header[5];
            byte[] pdu = ReadExactly(length - 1);
            // A Modbus exception reply raises IOException here, with the codes in its message;
            // EasyModbus raises its own types from EasyModbus.Exceptions for these replies, such
            // as StartingAddressInvalidException.
            if ((pdu[0] & 0x80) != 0)
                throw new IOException(string.Format("Modbus exception {0} for function {1}", pdu[1], function));
            int[] registers = new int[quantity];
            for (int i = 0; i < quantity; i++)
                registers[i] = (short)((pdu[2 + 2 * i] << 8) | pdu[3 + 2 * i]);
            return registers;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("Modbus server closed the connection");
                read += n;
            }
            return buffer;
        }
    }
}
