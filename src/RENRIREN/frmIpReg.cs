/*
 * Shows and edits the IP settings of base stations. Two IpReg listeners do the network work, one
 * on port 67 and one on port 2032, and both are bound to the IPv4 address and MAC of the network
 * interface selected in frmMain's menu. Each received packet reaches PacketReceived, is marshalled
 * onto the UI thread and is merged by MAC address into mBsIpConfigs, the BindingList behind the
 * grid. Each entry keeps the station's reported values (Bs...) beside the user's edited values
 * (User...) and a Status. An edit marks an entry UNCOMMITED; Save turns it COMMITED; the station's
 * next packet is then answered with the User values, and the entry returns to NORMAL.
 * FormatTableRow runs after each of these changes and sets the Save button, countdown timer and
 * progress bar from the Status of all entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public partial class frmIpReg : Form
    {
        /// <summary>
        /// Ports 67 and 68 (68 is passed as the second IpReg argument for this listener) are the
        /// standard DHCP server and client ports, and the packets are handled as DHCPpacket.
        /// PacketReceived, btnIpRegApply_Click and FormatTableRow compare an entry's Port with this
        /// constant to pick the listener that answers, to choose between countdown and discover,
        /// and to lock the DNS cell.
        /// </summary>
        public const int cIpRegOldPort = 67; // IP registration port on base station (old versions)
        /// <summary>
        /// Any entry whose Port is not cIpRegOldPort is answered through the listener on this port.
        /// </summary>
        public const int cIpRegNewPort = 2032; // IP registration port on base station (new verions)
        /// <summary>
        /// One IPv4 address of an adapter that is up and not loopback, with the adapter's MAC, its
        /// description and the menu item it owns in frmMain. An adapter with several IPv4 addresses
        /// yields several NicItems that share one MAC.
        /// </summary>
        private class NicItem
        {
            public System.Net.IPAddress IPAddress { get; set; }
            public global::System.Net.NetworkInformation.PhysicalAddress MACAddress { get; set; }
            public string Description { get; set; }
            public ToolStripMenuItem MenuItem { get; set; }

            public NicItem(IPAddress ip, global::System.Net.NetworkInformation.PhysicalAddress mac, string desc, ToolStripMenuItem menu)
            {
                IPAddress = ip;
                MACAddress = mac;
                Description = desc;
                MenuItem = menu;
            }
        }

        /// <summary>
        /// Column indexes of dgvIpReg. They follow the order in which the designer adds the
        /// columns, not the numbers in the column field names: DataGridViewTextBoxColumn5 is
        /// SUBMASK at index 3. Reordering the designer's column list therefore breaks every lookup
        /// by COL.
        /// </summary>
        public enum COL : int
        {
            APPLIED = 0x0,
            HOSTNAME = 0x1,
            IPADDR = 0x2,
            SUBMASK = 0x3,
            GATEWAY = 0x4,
            DNS = 0x5,
            MACADDR = 0x6,
            INTERVAL = 0x7,
            PRICER_STATIC = 0x8,
            LASTCOMM = 0x9
        }

        public delegate void IpAddressSelectionChangedEventHandler(string _ip);
        /// <summary>
        /// Raised with the text of the IP address cell whenever the current cell moves into the IP
        /// column.
        /// </summary>
        public event IpAddressSelectionChangedEventHandler IpAddressSelectionChanged;
        /// <summary>
        /// Listener for cIpRegOldPort. It stays null when no network interface was found, and
        /// RestartIpRegThread sets it to null between stopping and restarting.
        /// </summary>
        private IpReg mIpRegOld;
        private IpReg mIpRegNew;
        /// <summary>
        /// Guards mBsIpConfigs and row formatting. Packet handling is marshalled through Invoke, so
        /// the lock is taken on the UI thread; being a Monitor, it can be re-entered by the thread
        /// that holds it.
        /// </summary>
        private object mTableLock;
        // Create an empty list.
        private BindingList<BsIpConfiguration> mBsIpConfigs;
        /// <summary>
        /// Rebuilt by GetLocalIpAndMac in the same order as the items added to frmMain's menu.
        /// mSelectedNicItemIndex indexes into it.
        /// </summary>
        private List<NicItem> mNicItems;
        private int mSelectedNicItemIndex;
        /// <summary>
        /// Row under the last right-click on an UNCOMMITED row, read later by
        /// ContextMenuUndo_ItemClicked.
        /// </summary>
        private int mSelectedRowIndex;
        /// <summary>
        /// Ticks counted after the countdown bar is full; reaching 10 starts the warning.
        /// </summary>
        private int mSecondsOverdue;

        public System.Net.IPAddress IpAddress
        {
            get
            {
                // Null when no IPv4 network interface was found.
                return mNicItems.Count == 0 ? null : mNicItems[mSelectedNicItemIndex].IPAddress;
            }
        }

        /// <summary>
        /// Stops both listeners without detaching their handlers. The null-conditional calls skip a
        /// listener that was never created, as when no interface was found.
        /// </summary>
        public void Cancel()
        {
            mIpRegOld?.Cancel();
            mIpRegNew?.Cancel();
        }

        /// <summary>
        /// Linear search for an entry whose reported (Bs) IP address and hostname both equal the
        /// arguments exactly, case included. The first match's MAC is returned, and "n/a" when
        /// nothing matches. The User address is not consulted, so an entry is not found under a
        /// pending new address.
        /// </summary>
        public string GetMacAddress( string _ipaddr,  string _hostname)
        {
             IEnumerator<BsIpConfiguration> enumerator;
            BsIpConfiguration s;

            // Find MAC address in table
            enumerator = mBsIpConfigs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                s = enumerator.Current;
                if (string.Compare(s.BsIpaddr, _ipaddr, false) == 0)
                {
                    if (string.Compare(s.BsHostname, _hostname, false) == 0)
                    {
                        return s.BsMacaddr;
                    }
                }
            }
            return "n/a";
        }

        /// <summary>
        /// The lock object and the list are created before InitializeComponent. GetLocalIpAndMac
        /// runs before binding because the listener start reads mNicItems and
        /// mSelectedNicItemIndex. Any exception during setup is shown in a critical message box,
        /// and the form keeps whatever was set up before the failure.
        /// </summary>
        public frmIpReg()
        {
            Shown += new System.EventHandler(frmIpReg_Shown);
            mTableLock = new object();
            mBsIpConfigs = new System.ComponentModel.BindingList<BsIpConfiguration>();
            InitializeComponent();
            // Add any initialization after the InitializeComponent() call.
            try
            {
                // Find local network interface
                GetLocalIpAndMac();

                // Bind grid view 
                dgvIpReg.AutoGenerateColumns = false;
                // AutoGenerateColumns is off, so only the designer's columns appear, and each
                // DataPropertyName must match a BsIpConfiguration property name exactly. Editable
                // columns bind to User values; the read-only ones bind to Bs values or derived
                // text, so an edit never overwrites what a station reported.
                dgvIpReg.Columns[( int)COL.APPLIED].DataPropertyName = "Image";
                dgvIpReg.Columns[( int)COL.HOSTNAME].DataPropertyName = "BsHostname";
                dgvIpReg.Columns[( int)COL.IPADDR].DataPropertyName = "UserIpaddr";
                dgvIpReg.Columns[( int)COL.SUBMASK].DataPropertyName = "UserSubnetmask";
                dgvIpReg.Columns[( int)COL.GATEWAY].DataPropertyName = "UserGateway";
                dgvIpReg.Columns[( int)COL.DNS].DataPropertyName = "UserDNS";
                dgvIpReg.Columns[( int)COL.MACADDR].DataPropertyName = "BsMacaddr";
                dgvIpReg.Columns[( int)COL.INTERVAL].DataPropertyName = "UserInterval";
                dgvIpReg.Columns[( int)COL.PRICER_STATIC].DataPropertyName = "UserStatic";
                dgvIpReg.Columns[( int)COL.LASTCOMM].DataPropertyName = "LastCommTimeAsString";
                // From here the grid shows one row per list entry, in list order. FormatTableRow
                // and the cell handlers rely on this, using the grid row index as the list index.
                dgvIpReg.DataSource = mBsIpConfigs;

                IpRegTimer.Enabled = false;
                ProgBarIpReg.Visible = false;
                labIpRegTimeLeft.Visible = false;

                // With no IPv4 interface, the grid gives way to the "No active network interfaces
                // found!" label, and both IpReg fields stay null.
                if (mNicItems.Count == 0)
                {
                    dgvIpReg.Visible = false;
                    labNetwork.Visible = true;
                }
                else
                {
                    dgvIpReg.Visible = true;
                    labNetwork.Visible = false;

                    // Start thread listening for base stations
                    mIpRegOld = new IpReg(cIpRegOldPort, 68, mNicItems[mSelectedNicItemIndex].IPAddress, mNicItems[mSelectedNicItemIndex].MACAddress);
                    Common.AppendStatus("IP reg " + Conversions.ToString( cIpRegOldPort) + " thread started using NIC: " + mNicItems[mSelectedNicItemIndex].Description, false);
                    // Both listeners feed the same PacketReceived and ExceptionOccured handlers.
                    // The port passed with each call tells their entries apart.
                    mIpRegOld.DhcpPacketReceived += new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegOld.ExceptionOccured += new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);

                    // Start thread listening for base stations
                    mIpRegNew = new IpReg(cIpRegNewPort, cIpRegNewPort, mNicItems[mSelectedNicItemIndex].IPAddress, mNicItems[mSelectedNicItemIndex].MACAddress);
                    Common.AppendStatus("IP reg " + Conversions.ToString( cIpRegNewPort) + " thread started using NIC: " + mNicItems[mSelectedNicItemIndex].Description, false);
                    mIpRegNew.DhcpPacketReceived += new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegNew.ExceptionOccured += new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, null);
            }
        }

        /// <summary>
        /// Runs once a second (designer Interval 1000). btnIpRegApply_Click sets the bar's Maximum
        /// in seconds, so with Maximum 190 and Value 40 the label reads 150 s. Once the bar is full
        /// and ten more ticks have passed, each tick swaps the panel between Control and orange, so
        /// the warning blinks until FormatTableRow stops the timer.
        /// </summary>
        private void IpRegTimer_Tick(object sender, EventArgs e)
        {
            // While the countdown runs, mSecondsOverdue is held at 0. After it ends, it counts
            // seconds past zero.
            if (ProgBarIpReg.Value < ProgBarIpReg.Maximum)
            {
                tlpIpReg.BackColor = SystemColors.Control;
                mSecondsOverdue = 0;
                ProgBarIpReg.Value += 1;
                labIpRegTimeLeft.Text = "Time left before settings are saved in base station: " + Conversions.ToString(ProgBarIpReg.Maximum - ProgBarIpReg.Value) + " s";
            }
            else
            {
                mSecondsOverdue += 1;

                // If settings have not been saved (to BS ASIC flash) within 10 s - warn user
                if (mSecondsOverdue >= 10)
                {
                    labIpRegTimeLeft.Text = "Warning! Settings have not been saved in base station.";
                    if (tlpIpReg.BackColor == SystemColors.Control)
                    {
                        tlpIpReg.BackColor = Color.Orange;
                    }
                    else
                    {
                        tlpIpReg.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Formats every row under the lock once the form is shown.
        /// </summary>
        private void frmIpReg_Shown(object sender, EventArgs e)
        {
            lock (mTableLock)
            {
                for (int i = 0; i <= mBsIpConfigs.Count - 1; i++)
                {
                    FormatTableRow(i);
                }
            }
        }

        /// <summary>
        /// CurrentCell can be null, for instance when no cell is current, and the empty catch drops
        /// any exception raised here.
        /// </summary>
        private void dgvIpReg_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvIpReg.CurrentCell.ColumnIndex == (int)COL.IPADDR)
                {
                    // Inform form frmMain about the selected IP address
                    IpAddressSelectionChanged?.Invoke(Conversions.ToString(dgvIpReg.CurrentCell.Value));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks the finished edit of one cell, updates the matching entry, then reformats the
        /// row, which also recomputes whether Save is enabled. For the address columns,
        /// IPAddress.Parse only validates and normalises the text. Whether the entry turns
        /// UNCOMMITED depends on its User value differing from its Bs value. A value that fails to
        /// parse is replaced by the Bs value, and Status stays as it was.
        /// </summary>
        private void dgvIpReg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            lock (mTableLock)
            {
                int row = e.RowIndex;
                BsIpConfiguration s = mBsIpConfigs[row];
                var cellValue = dgvIpReg[e.ColumnIndex, row].Value;
                switch (e.ColumnIndex)
                {
                    case (int)COL.IPADDR:
                        {
                            try
                            {
                                string ip = IPAddress.Parse(Conversions.ToString(cellValue)).ToString();
                                if (string.Compare(s.UserIpaddr, s.BsIpaddr, false) == 0)
                                {
                                    // Cell value not changed
                                }
                                else
                                {
                                    s.UserIpaddr = ip;
                                    s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                                }
                            }
                            catch (Exception ex)
                            {
                                s.UserIpaddr = s.BsIpaddr;
                            }
                            break;
                        }

                    // Same rule as the IP column, applied to the subnet mask.
                    case (int)COL.SUBMASK:
                        {
                            try
                            {
                                string submask = IPAddress.Parse(Conversions.ToString(cellValue)).ToString();
                                if (string.Compare(s.UserSubnetmask, s.BsSubnetmask, false) == 0)
                                {
                                    // Cell value not changed
                                }
                                else
                                {
                                    s.UserSubnetmask = submask;
                                    s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                                }
                            }
                            catch (Exception ex)
                            {
                                s.UserSubnetmask = s.BsSubnetmask;
                            }
                            break;
                        }

                    // Same rule again, for the gateway.
                    case (int)COL.GATEWAY:
                        {
                            try
                            {
                                string gw = IPAddress.Parse(Conversions.ToString(cellValue)).ToString();
                                if (string.Compare(s.UserGateway, s.BsGateway, false) == 0)
                                {
                                    // Cell value not changed
                                }
                                else
                                {
                                    s.UserGateway = gw;
                                    s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                                }
                            }
                            catch (Exception ex)
                            {
                                s.UserGateway = s.BsGateway;
                            }
                            break;
                        }
                    // FormatTableRow keeps DNS cells read-only on cIpRegOldPort rows, so only rows
                    // on the other port reach this branch through editing.
                    case (int)COL.DNS:
                        {

                            try
                            {
                                string dns = IPAddress.Parse(Conversions.ToString(cellValue)).ToString();
                                if (string.Compare(s.UserDns, s.BsDns, false) == 0)
                                {
                                    // Cell value not changed
                                }
                                else
                                {
                                    s.UserDns = dns;
                                    s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                                }
                            }
                            catch (Exception ex)
                            {
                                s.UserDns = s.BsDns;
                            }
                            break;
                        }

                    // The MAC column is read-only in the designer, so there is nothing to check.
                    case (int)COL.MACADDR:
                        {
                            break;
                        }

                    // Values outside INTERVAL_MIN to INTERVAL_MAX (bounds held by
                    // BsIpConfiguration) fall back to the station's reported interval. An in-range
                    // value is not assigned here; the entry's current UserInterval is compared
                    // with BsInterval, and a difference marks the entry UNCOMMITED.
                    case (int)COL.INTERVAL:
                        {
                            int interval = Conversions.ToInteger(cellValue);
                            if (Versioned.IsNumeric(interval))
                            {
                                if (interval < BsIpConfiguration.INTERVAL_MIN | interval > BsIpConfiguration.INTERVAL_MAX)
                                {
                                    s.UserInterval = s.BsInterval;
                                }
                                else
                                {
                                    if (s.UserInterval == s.BsInterval)
                                    {
                                        // Cell value not changed
                                    }
                                    else
                                    {
                                        s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                                    }
                                }
                            }
                            else
                            {
                                s.UserInterval = s.BsInterval;
                            }
                            break;
                        }

                    // Through FormatTableRow, this box decides whether the row's four address
                    // cells are editable. Clearing it makes them read-only again, while any
                    // pending address edits are kept.
                    case (int)COL.PRICER_STATIC:
                        {
                            s.UserStatic = Conversions.ToBoolean(cellValue);
                            if (s.UserStatic == s.BsStatic)
                            {
                                // Cell value not changed
                            }
                            else
                            {
                                s.Status = BsIpConfiguration.eStatus.UNCOMMITED;
                            }
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
                // Reformatting after every edit keeps the read-only state in step with UserStatic
                // and recomputes the Save button over all entries.
                FormatTableRow(row);
            }
        }

        /// <summary>
        /// e.RowIndex is -1 for the column header, which is skipped.
        /// </summary>
        private void dgvIpReg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Make cell selected (for HEX and STATIC column)
                dgvIpReg.CurrentCell = dgvIpReg.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Right button allows to open context menu (if row is UNCOMMITED)
                if (e.Button == MouseButtons.Right && mBsIpConfigs[e.RowIndex].Status == BsIpConfiguration.eStatus.UNCOMMITED)
                {
                    // ContextMenuStrip.Show returns at once. The row is recorded for the click
                    // that the menu reports later through ContextMenuUndo_ItemClicked.
                    ContextMenuUndo.Show(Cursor.Position);
                    mSelectedRowIndex = e.RowIndex;
                }
            }
        }

        /// <summary>
        /// A checkbox click only makes the cell dirty. Moving the selection to the same row's
        /// APPLIED cell is the step this code uses to finish that edit, so CellEndEdit handles the
        /// new Static value straight away. FormatTableRow gives the APPLIED cell the window colour
        /// when selected, so the move is not visible.
        /// </summary>
        private void dgvIpReg_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            lock (mTableLock)
            {
                // This event is fired when a checkBox is clicked, causing an endEdit event La DataGridView1_CellEndEdit.
                if (dgvIpReg.CurrentCell.ColumnIndex == (int)COL.PRICER_STATIC)
                {
                    if (dgvIpReg.IsCurrentCellDirty)
                    {
                        // This fires the cell value changed handler below
                        dgvIpReg[(int)COL.APPLIED, dgvIpReg.CurrentCell.RowIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The menu's only item is "Undo changes", so any item click lands here. Every User value
        /// of the recorded row goes back to the station's reported value, and the row becomes
        /// NORMAL; FormatTableRow then disables Save if no other row is UNCOMMITED.
        /// </summary>
        private void ContextMenuUndo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            lock (mTableLock)
            {
                mBsIpConfigs[mSelectedRowIndex].Status = BsIpConfiguration.eStatus.NORMAL;
                mBsIpConfigs[mSelectedRowIndex].UserIpaddr = mBsIpConfigs[mSelectedRowIndex].BsIpaddr;
                mBsIpConfigs[mSelectedRowIndex].UserGateway = mBsIpConfigs[mSelectedRowIndex].BsGateway;
                mBsIpConfigs[mSelectedRowIndex].UserDns = mBsIpConfigs[mSelectedRowIndex].BsDns;
                mBsIpConfigs[mSelectedRowIndex].UserSubnetmask = mBsIpConfigs[mSelectedRowIndex].BsSubnetmask;
                mBsIpConfigs[mSelectedRowIndex].UserInterval = mBsIpConfigs[mSelectedRowIndex].BsInterval;
                mBsIpConfigs[mSelectedRowIndex].UserStatic = mBsIpConfigs[mSelectedRowIndex].BsStatic;
                dgvIpReg.Refresh();
                FormatTableRow(mSelectedRowIndex);
            }
        }

        // Inspects all received packets
        private void PacketReceived( int _port,  DHCPpacket _packet)
        {
            // Control.Invoke runs the merge on the UI thread and blocks the caller until it
            // finishes, so the list and grid are changed only on the UI thread.
            this.Invoke(new Action(() => {
        lock (mTableLock)
        {
            BsIpConfiguration s = null;

            // Find out if BS IP address exists in table
            bool foundInTable = false;
            // Entries are matched by MAC alone, compared case-sensitively as strings. A station
            // heard on both ports therefore shares one entry whose Port comes from the latest
            // packet.
            for (int index = 0; index <= mBsIpConfigs.Count - 1; index++)
            {
                if (string.Compare(mBsIpConfigs[index].BsMacaddr, _packet.MacAddress, false) == 0)
                {
                    s = mBsIpConfigs[index];
                    foundInTable = true;
                    break;
                }
            }

            // A new entry starts NORMAL, so the default branch below copies the reported values
            // into its User values.
            if (!foundInTable)
            {
                // New BS detected - save in local table
                s = new BsIpConfiguration();
                s.Status = BsIpConfiguration.eStatus.NORMAL;
            }

            // Update settings
            s.Port = _port;
            // Reported values always overwrite the Bs fields, even for an UNCOMMITED entry, whose
            // User fields keep the pending edits.
            s.BsHostname = _packet.Hostname;
            s.BsIpaddr = _packet.IpAddress;
            s.BsSubnetmask = _packet.SubnetMask;
            s.BsGateway = _packet.Gateway;
            s.BsDns = _packet.Dns;
            s.BsMacaddr = _packet.MacAddress;
            s.BsInterval = _packet.PricerInterval;
            s.BsStatic = _packet.PricerStatic;
            s.LastComm = _packet.LastComm;

            // Find out if base station IP configuration should be modified
            switch (s.Status)
            {
                case BsIpConfiguration.eStatus.UNCOMMITED:
                    {
                        // Dont't send response
                        break;
                    }

                // The first packet after Save is answered by the listener on the entry's port. The
                // User values are then copied over the Bs fields just set from this packet, so the
                // row shows the sent settings until the station's next packet reports its own.
                case BsIpConfiguration.eStatus.COMMITED:
                    {
                        // Renew IP address
                        if (s.Port == cIpRegOldPort)
                        {
                            mIpRegOld.SendResponsePacket(_packet, s);
                        }
                        else
                        {
                            mIpRegNew.SendResponsePacket(_packet, s);
                        }

                        // Broadcast successful
                        s.Status = BsIpConfiguration.eStatus.NORMAL;

                        // Use new values as BS values
                        s.BsIpaddr = s.UserIpaddr;
                        s.BsSubnetmask = s.UserSubnetmask;
                        s.BsDns = s.UserDns;
                        s.BsGateway = s.UserGateway;
                        s.BsInterval = s.UserInterval;
                        s.BsStatic = s.UserStatic;
                        break;
                    }

                // NORMAL, including a new entry: the table follows the station, so the User values
                // are reset to the reported ones.
                default:
                    {
                        s.Status = BsIpConfiguration.eStatus.NORMAL;
                        s.UserIpaddr = s.BsIpaddr;
                        s.UserGateway = s.BsGateway;
                        s.UserDns = s.BsDns;
                        s.UserSubnetmask = s.BsSubnetmask;
                        s.UserInterval = s.BsInterval;
                        s.UserStatic = s.BsStatic;
                        break;
                    }
            }

            // FormatTableRow is called after Add, once the bound grid has the new last row.
            if (!foundInTable)
            {
                mBsIpConfigs.Add(s);
                FormatTableRow(mBsIpConfigs.Count - 1);
            }
            else
            {
                for (int index = 0; index <= mBsIpConfigs.Count - 1; index++)
                {
                    if (string.Compare(mBsIpConfigs[index].BsMacaddr, _packet.MacAddress, false) == 0)
                    {
                        FormatTableRow(index);
                    }
                }
            }
        }
            }));
        }

        // Notifies exceptions
        private void ExceptionOccured( int _port,  Exception _exception)
        {
            // Writes the listener's failure to the status log on the UI thread, flagged with true
            // like the other error messages. The listener is restarted only by the Clear button or
            // by choosing an interface.
            this.Invoke(new Action(() => {
                Common.AppendStatus("IP reg thread " + _port + " stopped with exception: " + _exception.Message, true);
            }));
        }

        /// <summary>
        /// Moves every UNCOMMITED entry to COMMITED, so the station's next packet is answered in
        /// PacketReceived. For each such entry on cIpRegNewPort, SendDiscoverPacket is called once.
        /// For the other entries, the wait until the station's next contact is estimated, and the
        /// longest wait becomes the countdown.
        /// </summary>
        private void btnIpRegApply_Click(object sender, EventArgs e)
        {
            int backOffTimer = 0;

            // Broadcast new settings on all ports
            DateTime now = DateTime.Now;
            foreach (BsIpConfiguration entry in mBsIpConfigs)
            {
                if (entry.Status == BsIpConfiguration.eStatus.UNCOMMITED)
                {
                    if (entry.Port == cIpRegNewPort)
                    {
                        mIpRegNew.SendDiscoverPacket();
                    }
                    else
                    {
                        // Update back off timer
                        var timespan = now.Subtract(entry.LastComm);
                        // Seconds left of the station's interval (in minutes), counted from its
                        // last contact. Example: BsInterval 5 and LastComm 120 s ago give 300 -
                        // 120 = 180, plus the 10 s margin, 190. BsInterval 2 and LastComm 200 s
                        // ago give -70, which does not raise backOffTimer.
                        int remainingTime = (int)System.Math.Round(entry.BsInterval * 60 - timespan.TotalSeconds);
                        remainingTime = remainingTime + 10; // Add some margin to ensure that settings are stored in non-volatile ASIC memory.
                        if (remainingTime > backOffTimer)
                        {
                            backOffTimer = remainingTime;
                        }
                    }
                    entry.Status = BsIpConfiguration.eStatus.COMMITED;
                }
            }
            dgvIpReg.Refresh();

            // Start time informing user when settings has been saved to non-volatile mem
            if (backOffTimer <= 0)
            {
                // No old-port entry was committed, or all of them are already past their interval,
                // so no countdown is shown.
                IpRegTimer.Enabled = false;
                ProgBarIpReg.Visible = false;
                labIpRegTimeLeft.Visible = false;
            }
            else
            {
                ProgBarIpReg.Maximum = backOffTimer;
                ProgBarIpReg.Value = 0;
                IpRegTimer.Enabled = true;
                ProgBarIpReg.Visible = true;
                labIpRegTimeLeft.Text = "Time left before settings are saved in base station: " + Conversions.ToString(backOffTimer) + " s";
                labIpRegTimeLeft.Visible = true;
            }
            // Save stays disabled until an edit makes FormatTableRow find an UNCOMMITED entry
            // again.
            btnIpRegApply.Enabled = false;
        }

        /// <summary>
        /// Handler of the button labelled Clear. Restarting each listener also removes its rows, so
        /// the table refills only from new packets. Any exception goes to the status log rather
        /// than a message box.
        /// </summary>
        private void btnIpRegRestart_Click(object sender, EventArgs e)
        {
            try
            {
                Common.AppendStatusDelimiter();
                RestartIpRegThread(cIpRegOldPort);
                RestartIpRegThread(cIpRegNewPort);
            }
            catch (Exception ex)
            {
                Common.AppendStatus("IP reg threads stopped with exception: " + ex.Message, true);
            }
        }

        // Helper function restarting IP registry thread (also changes NIC)
        private void RestartIpRegThread( int port)
        {
            // Stop threads
            if (port == cIpRegOldPort)
            {
                if (mIpRegOld != null)
                {
                    // Handlers are removed with new delegate instances. Delegates for the same
                    // method on the same object compare equal, so this detaches the ones added at
                    // start.
                    mIpRegOld.DhcpPacketReceived -= new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegOld.ExceptionOccured -= new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);
                    mIpRegOld.Cancel();
                    mIpRegOld = null;
                }
            }
            else
            {
                if (mIpRegNew != null)
                {
                    mIpRegNew.DhcpPacketReceived -= new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegNew.ExceptionOccured -= new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);
                    mIpRegNew.Cancel();
                    mIpRegNew = null;
                }
            }

            // Remove related entries from grid 
            lock (mTableLock)
            {
                // Backwards since removing rows change indexes
                for (int index = mBsIpConfigs.Count - 1; index >= 0; index -= 1)
                {
                    if (mBsIpConfigs[index].Port == port)
                    {
                        mBsIpConfigs.RemoveAt(index);
                    }
                }
            }

            // Start threads
            try
            {
                if (port == cIpRegOldPort)
                {
                    // The new listener uses the currently selected interface, which is how
                    // choosing another interface takes effect.
                    mIpRegOld = new IpReg(cIpRegOldPort, 68, mNicItems[mSelectedNicItemIndex].IPAddress, mNicItems[mSelectedNicItemIndex].MACAddress);
                    mIpRegOld.DhcpPacketReceived += new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegOld.ExceptionOccured += new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);
                }
                else
                {
                    mIpRegNew = new IpReg(cIpRegNewPort, cIpRegNewPort, mNicItems[mSelectedNicItemIndex].IPAddress, mNicItems[mSelectedNicItemIndex].MACAddress);
                    mIpRegNew.DhcpPacketReceived += new IpReg.DhcpPacketReceivedEventHandler(PacketReceived);
                    mIpRegNew.ExceptionOccured += new IpReg.ExceptionOccuredEventHandler(ExceptionOccured);
                }
            }
            catch (Exception ex)
            {
                // If a listener cannot be created, the form closes after the message.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, null);
                Close();
            }
            Common.AppendStatus("IP reg " + Conversions.ToString( port) + " thread restarted using NIC: " + mNicItems[mSelectedNicItemIndex].Description, false);
        }

        /// <summary>
        /// Rebuilds mNicItems and frmMain's network menu from the adapters that are up and not
        /// loopback, with one entry and one menu item per IPv4 address. Index 0 is the default; any
        /// later entry whose adapter MAC equals the saved NIC setting becomes the selection, and
        /// the last such entry wins. Example: the saved MAC belongs to the adapter holding entries
        /// 1 and 2, so index 2 is selected; with no match, the index stays 0.
        /// </summary>
        private void GetLocalIpAndMac()
        {
            var properties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            My.MyProject.Forms.frmMain.ActiveNetworkInterfaceToolStripMenuItem1.DropDownItems.Clear();
            mSelectedNicItemIndex = 0;
            mNicItems = new List<NicItem>();
            foreach (var current in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (current.OperationalStatus == OperationalStatus.Up)
                {
                    if (current.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        // Loop IP addresses associated with NIC
                        for (int j = 0; j <= current.GetIPProperties().UnicastAddresses.Count - 1; j++)
                        {
                            var ip = current.GetIPProperties().UnicastAddresses[j].Address;
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ToolStripMenuItem currentNetaddr = new ToolStripMenuItem();
                                // The item's Name holds the adapter MAC as text, which
                                // HandleNIC_Click saves as the NIC setting.
                                currentNetaddr.Name = current.GetPhysicalAddress().ToString();
                                currentNetaddr.Text = ip.ToString() + " - " + current.Description;

                                // Add in local list
                                mNicItems.Add(new NicItem(ip, current.GetPhysicalAddress(), current.Description, currentNetaddr));

                                // Remember index if this item has been selected previously in context menu
                                if (mNicItems.Count == 1)
                                {
                                    mSelectedNicItemIndex = 0;
                                }
                                else
                                {
                                    if (string.Compare(My.MySettingsProperty.Settings.NIC, current.GetPhysicalAddress().ToString(), false) == 0)
                                    {
                                        mSelectedNicItemIndex = mNicItems.Count - 1;
                                    }
                                }

                                // Add in menu
                                My.MyProject.Forms.frmMain.ActiveNetworkInterfaceToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { currentNetaddr });
                                currentNetaddr.Click += new System.EventHandler(HandleNIC_Click);
                            }
                        }
                    }
                }
            }
            // The menu header shows whether any interface was found. If one was, the selected
            // entry is checked.
            if (mNicItems.Count == 0)
            {
                My.MyProject.Forms.frmMain.ActiveNetworkInterfaceToolStripMenuItem1.Text = "No active network interfaces found";
            }
            else
            {
                My.MyProject.Forms.frmMain.ActiveNetworkInterfaceToolStripMenuItem1.Text = "Active network interface";
                mNicItems[mSelectedNicItemIndex].MenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Saves the chosen adapter's MAC as the NIC setting and restarts both listeners on the
        /// chosen address, which also clears their rows. The setting holds only the MAC, so at the
        /// next start GetLocalIpAndMac picks the last IPv4 address of that adapter, which can
        /// differ from the one clicked.
        /// </summary>
        private void HandleNIC_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= mNicItems.Count - 1; i++)
            {
                mNicItems[i].MenuItem.Checked = false;
                // The clicked item itself is matched, not its Name (the MAC address), so of several
                // IPv4 addresses on one adapter only the chosen one is checked and selected.
                if (mNicItems[i].MenuItem == sender)
                {
                    mNicItems[i].MenuItem.Checked = true;
                    My.MySettingsProperty.Settings.NIC = mNicItems[i].MenuItem.Name;
                    My.MySettingsProperty.Settings.Save();
                    mSelectedNicItemIndex = i;
                }
            }
            RestartIpRegThread(cIpRegOldPort);
            RestartIpRegThread(cIpRegNewPort);
        }

        // Format table cell (reflecting what cells are editable)
        private void FormatTableRow( int row)
        {
             // Sets one row's read-only state and colours from its entry, then scans all entries
             // to set Save and the countdown. Edits, undo, packets and Shown all go through it.
             // The indexer dgvIpReg[column, row] takes the column first.
             IEnumerator<BsIpConfiguration> enumerator;
            // The four address cells are editable only while UserStatic is true, that is, while
            // the Static box is checked.
            var editable = mBsIpConfigs[row].UserStatic;
            dgvIpReg[(int)COL.IPADDR, row].ReadOnly = !editable;
            dgvIpReg[(int)COL.SUBMASK, row].ReadOnly = !editable;
            dgvIpReg[(int)COL.GATEWAY, row].ReadOnly = !editable;
            dgvIpReg[(int)COL.DNS, row].ReadOnly = !editable;

            // Port 67 uploader does not support DNS server settings
            if (mBsIpConfigs[row].Port == cIpRegOldPort)
            {
                dgvIpReg[(int)COL.DNS, row].ReadOnly = true;
            }

            // Gives the APPLIED cell the window colour when selected, hiding the selection that
            // dgvIpReg_CurrentCellDirtyStateChanged moves there.
            dgvIpReg[(int)COL.APPLIED, row].Style.SelectionBackColor = SystemColors.Window;
            // Cells that are read-only, either through their column (hostname, MAC, last comm.) or
            // through the rules above, are drawn dark grey; Interval and Static keep the normal
            // text colour.
            for (int col = (int)COL.HOSTNAME; col <= (int)COL.LASTCOMM; col += 1)
            {
                if (dgvIpReg[col, row].ReadOnly)
                {
                    dgvIpReg[col, row].Style.ForeColor = SystemColors.ControlDarkDark;
                }
                else
                {
                    dgvIpReg[col, row].Style.ForeColor = SystemColors.ControlText;
                }
            }

            // Change hostname to italic for new UI (yellow cells) mainly in order to differentiate between head and tail end entries
            // The font is made once per cell; every announcement formats the row again.
            if (mBsIpConfigs[row].Port == cIpRegNewPort && dgvIpReg[(int)COL.HOSTNAME, row].Style.Font == null)
            {
                dgvIpReg[(int)COL.HOSTNAME, row].Style.Font = new Font(dgvIpReg[(int)COL.HOSTNAME, row].InheritedStyle.Font, FontStyle.Italic);
            }

            // Update data grid
            dgvIpReg.Refresh();

            // Find out if there are any uncommited/commited entries
            bool uncommited = false;
            bool commited = false;
            // The scan covers every entry, not just this row, so one call refreshes the state of
            // the whole form.
            enumerator = mBsIpConfigs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                BsIpConfiguration entry = enumerator.Current;
                if (entry.Status == BsIpConfiguration.eStatus.UNCOMMITED)
                {
                    uncommited = true;
                }
                if (entry.Status == BsIpConfiguration.eStatus.COMMITED)
                {
                    commited = true;
                }
            }

            // Save is enabled while any entry is UNCOMMITED, and the countdown runs and shows
            // while any entry is COMMITED. When PacketReceived answers the last COMMITED entry,
            // this stops the timer and hides the bar.
            btnIpRegApply.Enabled = uncommited;
            IpRegTimer.Enabled = commited;
            ProgBarIpReg.Visible = commited;
            labIpRegTimeLeft.Visible = commited;
        }
    }
}
