using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EthernetControl.Properties;
using RelayBoards;
using Xunit;

namespace EthernetControl.Tests
{
    /// <summary>
    /// Drives Form1 as Program does, against two stand-in boards on loopback.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        readonly Board board1 = new Board(IPAddress.Parse("127.0.0.3"), "Kart 1", 24, 45);
        readonly Board board2 = new Board(IPAddress.Parse("127.0.0.4"), "Kart 2", 31, 60);
        readonly Lan lan;
        readonly Form1 form = new Form1();
        readonly DataGridView table;

        public Form1Tests()
        {
            // Points the form's discovery at the address the Lan below binds, instead of a real
            // broadcast.
            Settings.Default["BroadcastAddress"] = "127.0.0.2";
            // Relay 1 of the second board starts on, so its row must show "Açık" in cell 4 while
            // the first board's row shows all "Kapalı".
            board2.Relays[0] = true;
            lan = new Lan(IPAddress.Parse("127.0.0.2"), board1, board2);
            form.Show();
            table = (DataGridView)form.Controls["DeviceTable"];
        }

        public void Dispose()
        {
            form.Close();
            lan.Stop();
        }

        static void WaitFor(Func<bool> done)
        {
            // Fails after 10 seconds. DoEvents runs the form's queued messages on this thread,
            // which is also the form's thread.
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Presses "Baglan" and waits until both rows show their board's status.
        /// </summary>
        void Connect(Action whileDiscovering)
        {
            ((Button)form.Controls["button1"]).PerformClick();
            whileDiscovering();
            // Cell 9 holds humidity. It is set for a row only once that board has answered the 58
            // 34 status request.
            WaitFor(() => table.Rows.Count == 2 && table.Rows[1].Cells[9].Value != null && table.Rows[0].Cells[9].Value != null);
        }

        static object[] Row(DataGridViewRow row)
        {
            object[] values = new object[row.Cells.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = row.Cells[i].Value;
            return values;
        }

        [Fact]
        public void BaglanShowsEachBoardWithItsStatusAndSkipsShortReplies()
        {
            Thread ui = Thread.CurrentThread;
            bool offUiThread = false;
            // Records any cell change made on a thread other than the test's own.
            table.CellValueChanged += (sender, e) => offUiThread |= Thread.CurrentThread != ui;
            Connect(() =>
            {
                // 18 bytes is shorter than any board reply, which is 20 bytes plus the name. The
                // form must ignore it and still show two rows.
                using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.5"), 0)))
                    udp.Send(new byte[18], 18, new IPEndPoint(IPAddress.Loopback, 55555));
            });
            // Gives a late-handled short reply time to appear as a third row.
            Thread.Sleep(200);
            Application.DoEvents();

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "127.0.0.3", "127.0.0.1", "02-00-7F-00-00-03", "Kart 1", "Kapalı", "Kapalı", "Kapalı", "Kapalı", 24, 45 }, Row(table.Rows[0]));
            Assert.Equal(new object[] { "127.0.0.4", "127.0.0.1", "02-00-7F-00-00-04", "Kart 2", "Açık", "Kapalı", "Kapalı", "Kapalı", 31, 60 }, Row(table.Rows[1]));
            Assert.False(offUiThread, "status cells written off the UI thread");
        }

        [Fact]
        public void ClickOnRelayCellSwitchesThatBoardsRelay()
        {
            Connect(() => { });
            object[] row1 = Row(table.Rows[0]);

            // OnCellClick is protected, so reflection calls it. Cell 6 is relay 3, and row 1 is
            // the second board.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(table, new object[] { new DataGridViewCellEventArgs(6, 1) });
            WaitFor(() => "Açık".Equals(table.Rows[1].Cells[6].Value));

            Assert.True(board2.Relays[2]);
            Assert.False(board1.Relays[2]);
            Assert.Equal(row1, Row(table.Rows[0]));
        }

        [Fact]
        public void ClosingTheFormClosesEachBoardsConnection()
        {
            Connect(() => { });
            // Each board holds one TCP connection from the form. Serve lowers the count when the
            // client closes.
            Assert.Equal(1, board1.Clients);
            Assert.Equal(1, board2.Clients);

            form.Close();

            WaitFor(() => board1.Clients == 0 && board2.Clients == 0);
        }
    }
}
