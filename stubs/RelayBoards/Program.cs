// Stand-in for the Ethernet relay boards, which are a device: not their firmware, only the UDP
// discovery and TCP relay protocol as EthernetControl (RemoteRelay, RemoteRelayDevice) uses it,
// served on loopback addresses.
// Usage: RelayBoards DISCOVERY-ADDRESS BOARD-ADDRESS NAME TEMPERATURE HUMIDITY [BOARD-ADDRESS NAME ...]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RelayBoards
{
    /// <summary>
    /// One board: answers discovery from its own address, port 55555, and serves the two-byte
    /// relay commands on port 2000.
    /// </summary>
    public class Board
    {
        // Status bits of relays 1-4.
        static readonly byte[] RelayBits = { 0x40, 0x80, 0x10, 0x20 };
        public readonly IPAddress Address;
        public readonly string Name;
        public readonly byte Temperature;
        public readonly byte Humidity;
        public readonly bool[] Relays = new bool[4];
        /// <summary>Connections open now.</summary>
        public int Clients;
        UdpClient udp;
        TcpListener listener;

        public Board(IPAddress address, string name, byte temperature, byte humidity)
        {
            Address = address;
            Name = name;
            Temperature = temperature;
            Humidity = humidity;
        }

        public void Start()
        {
            udp = Bind(new IPEndPoint(Address, 55555));
            listener = new TcpListener(Address, 2000);
            listener.Start();
            new Thread(AcceptClients) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            udp.Close();
            listener.Stop();
        }

        /// <summary>
        /// Reply laid out as RemoteRelay reads it: the requester's address as client IP in bytes
        /// 5-8, a MAC made of the board's own address in bytes 9-14, the name from byte 19 ending
        /// in a zero byte.
        /// </summary>
        public void Answer(IPEndPoint requester)
        {
            byte[] name = Encoding.ASCII.GetBytes(Name);
            byte[] address = Address.GetAddressBytes();
            byte[] reply = new byte[20 + name.Length];
            reply[0] = 0xFF;
            reply[1] = (byte)reply.Length;
            reply[2] = 0x02;
            Array.Copy(requester.Address.GetAddressBytes(), 0, reply, 5, 4);
            reply[9] = 0x02;
            Array.Copy(address, 0, reply, 11, 4);
            Array.Copy(name, 0, reply, 19, name.Length);
            udp.Send(reply, reply.Length, requester);
        }

        void AcceptClients()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stopped.
            }
        }

        /// <summary>
        /// 58 30..33 toggles relay 1-4; 58 34 is answered with 58, temperature, humidity and the
        /// relay bits. Ends when the client closes the connection.
        /// </summary>
        void Serve(TcpClient client)
        {
            Interlocked.Increment(ref Clients);
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    int command;
                    while ((command = stream.ReadByte()) >= 0)
                    {
                        if (command != 0x58)
                            continue;
                        command = stream.ReadByte();
                        if (command >= 0x30 && command <= 0x33)
                            lock (Relays)
                                Relays[command - 0x30] = !Relays[command - 0x30];
                        else if (command == 0x34)
                            stream.Write(Status(), 0, 4);
                    }
                }
                catch (IOException)
                {
                    // The client reset the connection.
                }
            }
            Interlocked.Decrement(ref Clients);
        }

        byte[] Status()
        {
            byte bits = 0;
            lock (Relays)
                for (int i = 0; i < Relays.Length; i++)
                    if (Relays[i])
                        bits |= RelayBits[i];
            return new byte[] { 0x58, Temperature, Humidity, bits };
        }

        /// <summary>
        /// ReuseAddress lets the program bind 0.0.0.0:55555 on the same machine.
        /// </summary>
        internal static UdpClient Bind(IPEndPoint local)
        {
            UdpClient udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(local);
            return udp;
        }
    }

    /// <summary>
    /// The stand-in LAN: its discovery address, port 55555, hands each FF 04 02 FB request to
    /// every board, as a broadcast reaches every board on a LAN.
    /// </summary>
    public class Lan
    {
        readonly UdpClient udp;
        readonly Board[] boards;

        public Lan(IPAddress discovery, params Board[] boards)
        {
            this.boards = boards;
            foreach (Board board in boards)
                board.Start();
            udp = Board.Bind(new IPEndPoint(discovery, 55555));
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            udp.Close();
            foreach (Board board in boards)
                board.Stop();
        }

        void Listen()
        {
            try
            {
                while (true)
                {
                    IPEndPoint requester = null;
                    byte[] request = udp.Receive(ref requester);
                    if (request.Length != 4 || request[0] != 0xFF || request[1] != 0x04 || request[2] != 0x02 || request[3] != 0xFB)
                        continue;
                    foreach (Board board in boards)
                        board.Answer(requester);
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // Stopped.
            }
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            Board[] boards = new Board[(args.Length - 1) / 4];
            for (int i = 0; i < boards.Length; i++)
                boards[i] = new Board(IPAddress.Parse(args[4 * i + 1]), args[4 * i + 2], byte.Parse(args[4 * i + 3]), byte.Parse(args[4 * i + 4]));
            new Lan(IPAddress.Parse(args[0]), boards);
            Console.WriteLine("{0} relay boards answer discovery on {1}", boards.Length, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
