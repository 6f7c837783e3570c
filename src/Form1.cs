/*
 * Windows form that starts relay-board discovery, lists each board found in a grid row, and
 * toggles a relay when its cell is clicked. Discovery and replies arrive on background threads, so
 * rows and cell values are written through Invoke on the UI thread. A board's index in devices is
 * its row index, and that shared position links a row, a click and a status reply to one board.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EthernetControl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Discovery session of the last button press; null until the first press.
        /// </summary>
        private RemoteRelay rr;
        /// <summary>
        /// Index i here is row i of DeviceTable; the grid's user cannot add, delete or sort rows,
        /// so the two stay aligned.
        /// </summary>
        private List<RemoteRelayDevice> devices = new List<RemoteRelayDevice>(); 
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A second press first ends the previous discovery and closes the boards it found, as
            // closing the form does, so each board is listed once.
            if (rr != null)
            {
                Form1_FormClosing(sender, null);
                devices.Clear();
                DeviceTable.Rows.Clear();
            }
            rr = new RemoteRelay();
            rr.NewDeviceFound += new NewDeviceFoundEventHandler(rr_NewDeviceFound);
            rr.FindDevices();
        }

        /// <summary>
        /// Runs on the discovery listener thread, and must read rr.NewDevice now, before the next
        /// reply replaces it. updateRows blocks in Invoke until the row exists, so rows keep the
        /// order of devices. Subscribing before GetStatus lets the reply fill the relay,
        /// temperature and humidity cells.
        /// </summary>
        private void rr_NewDeviceFound(object sender, EventArgs e)
        {
            devices.Add(rr.NewDevice);
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(DeviceTable);
            row.Cells[0].Value = rr.NewDevice.IpAddress;
            row.Cells[1].Value = rr.NewDevice.ClientIP;
            row.Cells[2].Value = rr.NewDevice.MacAddress;
            row.Cells[3].Value = rr.NewDevice.Application;
            updateRows(row);
            rr.NewDevice.Connect();
            rr.NewDevice.DataReceived += new DataReceivedEventHandler(NewDevice_DataReceived);
            rr.NewDevice.GetStatus();
        }

        /// <summary>
        /// Raised on the device's listener thread; the cells are written on the UI thread. The row
        /// is found by the device's position in devices.
        /// </summary>
        private void NewDevice_DataReceived(object sender, EventArgs e)
        {
            if (DeviceTable.InvokeRequired)
            {
                DeviceTable.Invoke(new DataReceivedEventHandler(NewDevice_DataReceived), sender, e);
                return;
            }
            RemoteRelayDevice rrd = (RemoteRelayDevice)sender;
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[4].Value = rrd.Relay1 ? "Açık" : "Kapalı";
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[5].Value = rrd.Relay2 ? "Açık" : "Kapalı";
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[6].Value = rrd.Relay3 ? "Açık" : "Kapalı";
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[7].Value = rrd.Relay4 ? "Açık" : "Kapalı";
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[8].Value = rrd.Temperature;
            DeviceTable.Rows[devices.IndexOf(rrd)].Cells[9].Value = rrd.Humidity;
        }

        delegate void updateRowsDelegate(DataGridViewRow row);

        /// <summary>
        /// From a background thread it re-enters itself on the UI thread through the blocking
        /// Invoke.
        /// </summary>
        private void updateRows(DataGridViewRow row)
        {
            if (this.DeviceTable.InvokeRequired)
            {
                DeviceTable.Invoke(new updateRowsDelegate(updateRows), row);
            }
            else
            {
                DeviceTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Columns 4 to 7 are the relays; for example, a click in row 0, column 5 toggles Relay2 of
        /// devices[0]. A click on any other column of a device row only asks for status, and header
        /// clicks give RowIndex -1 and are ignored.
        /// </summary>
        private void DeviceTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.RowIndex < devices.Count )
            {
                switch (e.ColumnIndex)
                {
                    case 4:
                        devices[e.RowIndex].ToggleRelay(Relay.Relay1); 
                        break;
                    case 5:
                        devices[e.RowIndex].ToggleRelay(Relay.Relay2);
                        break;
                    case 6:
                        devices[e.RowIndex].ToggleRelay(Relay.Relay3);
                        break;
                    case 7:
                        devices[e.RowIndex].ToggleRelay(Relay.Relay4);
                        break;
                }
                devices[e.RowIndex].GetStatus();
            }
        }

        /// <summary>
        /// Also called from button1_Click with null args, which it does not read.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rr != null)
                rr.Close();
            foreach (RemoteRelayDevice rdvc in devices)
            {
                rdvc.Close();
            }
        }
    }
}
