/*
 * One relay board reached over TCP port 2000 at its discovered address. Connect opens the
 * connection and starts a listener thread; ToggleRelay and GetStatus write two-byte commands to
 * the stream. The listener parses the replies into the relay, temperature and humidity properties,
 * then raises DataReceived with this device as sender, so handlers read the properties from it.
 * Close closes the stream and socket, which also ends the listener.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace EthernetControl
{
    public delegate void DataReceivedEventHandler(object sender, EventArgs e);
    public class RemoteRelayDevice
    {
        private string ipAddress;
        public string IpAddress
        {
            get { return ipAddress; }
            private set { ipAddress = value; }
        }
        private string macAddress;
        public string MacAddress
        {
            get { return macAddress; }
            private set { macAddress = value; }
        }
        private string clientIP;
        public string ClientIP
        {
            get { return clientIP; }
            private set { clientIP = value; }
        }
        private string application;
        public string Application
        {
            get { return application; }
            private set { application = value; }
        }

        private bool connected;
        public bool Connected
        {
            get { return connected; }
            private set { connected = value; }
        }

        private bool relay1;
        public bool Relay1
        {
            get { return relay1; }
            private set { relay1 = value; }
        }

        private bool relay2;
        public bool Relay2
        {
            get { return relay2; }
            private set { relay2 = value; }
        }

        private bool relay3;
        public bool Relay3
        {
            get { return relay3; }
            private set { relay3 = value; }
        }

        private bool relay4;
        public bool Relay4
        {
            get { return relay4; }
            private set { relay4 = value; }
        }

        private int temperature;
        public int Temperature
        {
            get { return temperature; }
            private set { temperature = value; }
        }

        private int humidity;
        public int Humidity
        {
            get { return humidity; }
            private set { humidity = value; }
        }

        /// <summary>
        /// Copy of the bytes from the latest Read, sized to what was read.
        /// </summary>
        private byte[] receivedData;
        public byte[] ReceivedData
        {
            get { return receivedData; }
            private set { receivedData = value; }
        }

        NetworkStream stream;
        TcpClient client;
        /// <summary>
        /// Ten bytes, and Connect sets the socket's receive buffer to the same size, so each Read
        /// returns at most ten bytes.
        /// </summary>
        byte[] receiveBuffer;
        int receivedDataLength;
        Thread threadListen;
        public event DataReceivedEventHandler DataReceived;

        public RemoteRelayDevice()
        {
        }

        /// <summary>
        /// Stores the discovery data; no connection is made until Connect.
        /// </summary>
        public RemoteRelayDevice(string ip , string mac , string clientIp , string app)
        {
            IpAddress = ip;
            MacAddress = mac;
            ClientIP = clientIp;
            Application = app;
            receiveBuffer = new byte[10];
        }

        /// <summary>
        /// On failure it shows the exception message in a message box and returns false; the stream
        /// stays unset, so later ToggleRelay and GetStatus calls return false through their catch.
        /// </summary>
        public bool Connect()
        {
            try
            {
                client = new TcpClient(IpAddress, 2000);
                client.ReceiveBufferSize = receiveBuffer.Length;
                stream = client.GetStream();
                threadListen = new Thread(ListenThread);
                threadListen.Start();
                Connected = client.Connected;
                return Connected;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        bool Send(byte[] data)
        {
            stream.Write(data, 0, data.Length);
            return false;
        }

        /// <summary>
        /// Writes 0x58 and then a byte that picks the relay, 0x30 for Relay1 up to 0x33 for Relay4.
        /// True only means the write succeeded; the new state shows after a status reply.
        /// </summary>
        public bool ToggleRelay(Relay p)
        {
            byte[] data = new byte[2];
            data[0] = 0x58;
            try
            {
                switch (p)
                {
                    case Relay.Relay1:
                        data[1] = 0x30;
                        break;
                    case Relay.Relay2:
                        data[1] = 0x31;
                        break;
                    case Relay.Relay3:
                        data[1] = 0x32;
                        break;
                    case Relay.Relay4:
                        data[1] = 0x33;
                        break;
                }
                stream.Write(data, 0, data.Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes 0x58, 0x34; ListenThread handles whatever reply comes back.
        /// </summary>
        public bool GetStatus()
        {
            byte[] data = new byte[2];
            data[0] = 0x58;
            try
            {
                data[1] = 0x34;
                stream.Write(data, 0, data.Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false if any step throws, for example when Connect never opened the stream; the
        /// later steps are then skipped and Connected keeps its value.
        /// </summary>
        public bool Close()
        {
            try
            {
                stream.Close();
                client.Close();
                threadListen.Abort();
                Connected = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loops until Read returns 0 when the board closes the connection, or throws when Close
        /// closes it under the read; either ends the thread quietly and sets Connected to false.
        /// Each Read is handled as one message.
        /// </summary>
        void ListenThread()
        {
            while (true)
            {
                try
                {
                    receivedDataLength = stream.Read(receiveBuffer, 0, Math.Min(client.ReceiveBufferSize, receiveBuffer.Length));
                }
                catch
                {
                    break;
                }
                if (receivedDataLength <= 0)
                    break;
                receivedData = new byte[receivedDataLength];
                Array.Copy(receiveBuffer, 0, receivedData, 0, receivedDataLength);
                // Only a reply of at least four bytes that starts with 0x58 updates the
                // properties; any other data is still copied to ReceivedData and raises
                // DataReceived.
                if (receivedDataLength >= 4 && receivedData[0] == 0x58)
                {
                    // Both are taken as whole unsigned byte values, 0 to 255.
                    Temperature = receivedData[1];
                    Humidity = receivedData[2];
                    
                    // Byte 3 holds the relay bits: 0x40 Relay1, 0x80 Relay2, 0x10 Relay3, 0x20
                    // Relay4. For example, 0xC0 turns Relay1 and Relay2 on and Relay3 and Relay4
                    // off.
                    this.Relay1 = (receivedData[3] & 0x40) == 0x40;
                    this.Relay2 = (receivedData[3] & 0x80) == 0x80;
                    this.Relay3 = (receivedData[3] & 0x10) == 0x10;
                    this.Relay4 = (receivedData[3] & 0x20) == 0x20;
                }
                OnDataReceived(EventArgs.Empty);
            }
            Connected = false;
        }

        /// <summary>
        /// Copying the delegate first keeps an unsubscribe between check and call from leaving it
        /// null; handlers run on the listener thread.
        /// </summary>
        protected virtual void OnDataReceived(EventArgs e)
        {
            DataReceivedEventHandler handler = DataReceived;
            if (handler != null)
                handler(this, e);
        }
    }
}
