/*
 * Finds relay boards on the network: it broadcasts a UDP probe from port 55555 to the configured
 * broadcast address on port 55555, then a background thread parses each reply into a
 * RemoteRelayDevice and raises NewDeviceFound. The newest board is handed over through NewDevice,
 * which handlers must read during the event. Listening ends when the timer fires or Close runs,
 * both of which close the socket so the blocked Receive throws.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace EthernetControl
{
    public delegate void NewDeviceFoundEventHandler(object sender,EventArgs e);
    public class RemoteRelay
    {
        private UdpClient udpResponse;
        private IPEndPoint recvEp;
        public event NewDeviceFoundEventHandler NewDeviceFound;
        private Thread threadListen;
        private System.Windows.Forms.Timer tmr;
        private RemoteRelayDevice newDevice;
        public RemoteRelayDevice NewDevice
        {
            get { return newDevice; }
            private set { newDevice = value; }
        }
        
        
        public RemoteRelay()
        {
            
        }

        public RemoteRelayDevice[] FindDevices()
        {
            int localPort = 55555;
            int remotePort = 55555;
            Byte[] sendBytes = new byte[] { 0xFF , 0x04 , 0x02 , 0xFB };
            udpResponse = new UdpClient(localPort, AddressFamily.InterNetwork);
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastAddress), remotePort);
            // Sent unconnected, so this client, bound to local port 55555, also receives the
            // replies, even those that come back at once.
            udpResponse.Send(sendBytes, sendBytes.Length, ep);
            recvEp = new IPEndPoint(IPAddress.Any, 0);
            // A Windows Forms timer ticks on the thread that runs the message loop; its first
            // tick, after 60000 ms, ends discovery.
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += new EventHandler(tmr_Tick);
            tmr.Enabled = true;
            tmr.Interval = 60000;
            startMinute = DateTime.Now.Minute;
            tmr.Start();
            threadListen = new Thread(ListenThread);
            threadListen.Start();
            return new RemoteRelayDevice[1];
        }
        private void ListenThread()
        {
            while (true)
            {
                byte[] recvBytes;
                // Receive throws once the timer or Close closes the socket; that ends the thread
                // quietly.
                try
                {
                    recvBytes = udpResponse.Receive(ref recvEp);
                }
                catch
                {
                    break;
                }
                // Replies shorter than 19 bytes cannot hold the name that starts at offset 19, so
                // they are skipped.
                if (recvBytes == null || recvBytes.Length < 19)
                    continue;
                // The sender's address becomes IpAddress, while the address carried inside the
                // reply becomes ClientIP.
                NewDevice = new RemoteRelayDevice(recvEp.Address.ToString(), GetMacAddress(recvBytes), GetIPAddress(recvBytes), GetApplicationName(recvBytes));
                OnNewDeviceFound(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Takes bytes from offset 19 up to the first zero byte, or to the end if there is none,
        /// one char per byte. For a 25-byte reply with a zero at offset 23, the name is bytes 19 to
        /// 22.
        /// </summary>
        private string GetApplicationName(byte[] recvBytes)
        {
            int nullPos = Array.IndexOf(recvBytes, (byte)0x00, 19);
            if (nullPos < 0)
                nullPos = recvBytes.Length;
            char[] tmpChar = new char[nullPos - 19];
            for (int i = 0; i < nullPos - 19; i++)
            {
                tmpChar[i] = (char)recvBytes[i + 19];
            }
            return new String(tmpChar);
        }
        /// <summary>
        /// Bytes 5 to 8 of the reply, as a dotted IPv4 address.
        /// </summary>
        private string GetIPAddress(byte[] recvBytes)
        {
            byte[] ip = new byte[4];
            Array.Copy(recvBytes, 5, ip, 0, 4);
            return new IPAddress(ip).ToString();
        }
        /// <summary>
        /// Bytes 9 to 14, formatted by BitConverter as six hex pairs joined by dashes.
        /// </summary>
        private string GetMacAddress(byte[] recvBytes)
        {
            byte[] mac = new byte[6];
            Array.Copy(recvBytes, 9, mac, 0, 6);
            return BitConverter.ToString(mac);
        }
        /// <summary>
        /// Needs FindDevices to have run, since the timer, socket and thread are created there.
        /// </summary>
        public void Close()
        {
            tmr.Stop();
            udpResponse.Close();
            threadListen.Abort();
        }

        

        private int startMinute;
        /// <summary>
        /// Same shutdown as Close, run when the one-minute interval elapses.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            tmr.Stop();
            udpResponse.Close();
            threadListen.Abort();
            
        }

        #region Event Invoker
        /// <summary>
        /// Raised on the listener thread, so handlers run there.
        /// </summary>
        protected virtual void OnNewDeviceFound(EventArgs e)
        {
            if (NewDeviceFound != null)
                NewDeviceFound(this, e);
        }

        #endregion
    }
}
