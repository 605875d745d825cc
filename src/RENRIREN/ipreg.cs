using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Threading;
using InfraStructureUtility;
namespace RENRIREN
{
    public class IpReg
    {

        //Events----------
        public delegate void DhcpPacketReceivedEventHandler(Int32 _port, DHCPpacket _packet);
        

        public event DhcpPacketReceivedEventHandler DhcpPacketReceived;
      
        public delegate void ExceptionOccuredEventHandler(Int32 _port, Exception _exeption);
        

        public event ExceptionOccuredEventHandler ExceptionOccured;
       

        //Attributes------------

        private BackgroundWorker _mWorker;

        /// <summary>
        /// Setting this property moves the DoWork handler from the old worker to the new one.
        /// </summary>
        private BackgroundWorker mWorker
        {

            get { return _mWorker; }
            // Synchronized serialises swaps of the worker so DoWork is never attached twice or
            // left attached to a worker being replaced.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(mWorker_DoWork);
                if (_mWorker != null)
                {
                    _mWorker.DoWork -= doWorkHandler;
                }
                _mWorker = value;
                if (_mWorker != null)
                {
                    _mWorker.DoWork += doWorkHandler;
                }
            }
        }

        private IPEndPoint _Client;
        private IPEndPoint _Broadcast;
        private UdpClient _UDPClient;
        private UdpClient _UDPServer;
        private IPAddress mIPAddress;
        private PhysicalAddress mMACAddress;
        private Int32 mPort;      



        public bool Busy
        {
            get
            {
                // False once Cancel has run, since the worker is then null.
                return this.mWorker?.IsBusy ?? false;
            }
        }


        public IpReg(Int32 recievePort, Int32 transmitPort, IPAddress _ipAddress, PhysicalAddress _macAddress)
        {
            try
            {
                //Set local fields
                this.mPort = recievePort;
                this.mIPAddress = _ipAddress;
                this.mMACAddress = _macAddress;
                //Setup client connection and listen
                this._Client = new IPEndPoint(this.mIPAddress, recievePort);
                this._UDPClient = new UdpClient();
                // ReuseAddress lets other instances bind the same port, which a listener and a
                // sender on one port need.
                this._UDPClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                this._UDPClient.Client.Bind(this._Client);

                this._Broadcast = new IPEndPoint(IPAddress.Parse("255.255.255.255"), transmitPort);
                //Create and run background worker to listen for incomming packets.
                this.mWorker = new BackgroundWorker();

                this.mWorker.WorkerReportsProgress = true;
                this.mWorker.WorkerSupportsCancellation = true;

                this.mWorker.RunWorkerAsync();

            }
            catch (Exception ex)
            {
                // The socket may already be bound; nothing could close it later.
                this._UDPClient?.Close();
                throw ex;
            }
        }




        private void mWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                // When both directions share one port, a discovery request is broadcast at once so
                // base stations answer straight away. It goes from here, not from the constructor:
                // the owner subscribes to DhcpPacketReceived only after the constructor returns, and
                // SendDiscoverPacket first waits 100 ms, so the answers are not dropped.
                if (this.mPort == this._Broadcast.Port)
                {
                    this.SendDiscoverPacket();
                }

                while (true)
                {
                    //Receive an incomming packet
                    Byte[] receiveBytes = this._UDPClient.Receive(ref this._Client);
                    //Create DHCP packet from the received bytes.
                    DHCPpacket thepacket = new DHCPpacket(receiveBytes);

                    // Checked before raising the event so a packet that arrives while cancelling
                    // is not passed on.
                    if (this.mWorker.CancellationPending)
                    {
                        break;
                    }

                    //Raise packet received event
                    if (thepacket.PricerKeyValid)
                    {
                        if (DhcpPacketReceived != null)
                        {
                            DhcpPacketReceived(this.mPort, thepacket);
                        }
                    }

                    if (this.mWorker.CancellationPending)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancel closing the socket under a blocked Receive is a normal stop, not an error.
                if (ExceptionOccured != null && !((BackgroundWorker)sender).CancellationPending)
                {
                    ExceptionOccured(this.mPort, ex);
                }

                // Any receive or parse error stops the listener for good; a new IpReg is needed to
                // listen again.
                this.Cancel();
            }
        }



        /// <summary>
        /// Safe to call more than once; after the first call the worker is null and nothing more is
        /// done. Synchronized, because closing the socket makes the listener thread call it too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Cancel()
        {
            if (this.mWorker != null)
            {
                // Cancellation is flagged before the socket is closed, so the listener sees it when
                // Receive throws.
                this.mWorker.CancelAsync();
                this._UDPClient.Close();
                this.mWorker.Dispose();
                this.mWorker = null;

            }
        }




        public void SendResponsePacket(DHCPpacket packet, BsIpConfiguration config)
        {
            DHCPpacket.MESSTYPE responseType = new DHCPpacket.MESSTYPE();
            if (packet.MessageType == DHCPpacket.MESSTYPE.INFORM)
            {
                responseType = DHCPpacket.MESSTYPE.ACK;
            }
            else if (packet.MessageType == DHCPpacket.MESSTYPE.DISCOVER)
            {
                responseType = DHCPpacket.MESSTYPE.OFFER;
            }
            else
            {
                // Only INFORM and DISCOVER requests get a reply; any other type throws to the
                // caller.
                throw new Exception("Unknown DHCP message type!");
            }

            DHCPpacket response = new DHCPpacket(responseType);
            response.xid = packet.xid;
            response.ciaddr = new byte[4] { 0, 0, 0, 0 };
            response.siaddr = this.mIPAddress.GetAddressBytes();
            response.chaddr = packet.chaddr;

            response[(byte)DHCPpacket.OPT.DHCP_SERVER] = this.mIPAddress.GetAddressBytes();
            // The checked cast throws OverflowException for an interval below 0 or above 65535
            // instead of silently truncating it.
            Byte[] temp = Utility.U16AsByteArray(checked((ushort)config.UserInterval));
            // The two interval bytes are swapped, so the reply carries the high byte first; this
            // presumes U16AsByteArray returns the low byte first. A UserInterval of 300 becomes
            // 0x01, 0x2C.
            response[(byte)DHCPpacket.OPT.PRICER_INTERVAL] = new byte[] { temp[1], temp[0] };
            response[(byte)DHCPpacket.OPT.PRICER_KEY] = DHCPpacket.PricerKey;

            if (config.UserStatic)
            {
                response.yiaddr = IPAddress.Parse(config.UserIpaddr).GetAddressBytes();
                response[(byte)DHCPpacket.OPT.PRICER_MODE] = new byte[] { 1 };
                temp = IPAddress.Parse(config.UserSubnetmask).GetAddressBytes();
                response[(byte)DHCPpacket.OPT.SUBNET_MASK] = temp;
                temp = IPAddress.Parse(config.UserGateway).GetAddressBytes();
                response[(byte)DHCPpacket.OPT.DEFAULT_GATEWAY] = temp;
                // DNS is optional; without it the reply has no option 6.
                if (config.UserDns != null)
                {
                    temp = IPAddress.Parse(config.UserDns).GetAddressBytes();
                    response[(byte)DHCPpacket.OPT.DNS_SERVER] = temp;
                }

                // Lease time option with fixed bytes, sent only for a static setup.
                response[(byte)DHCPpacket.OPT.LEASE_TIME] = new byte[] { 30, 19, 56, 0 };

            }
            else
            {
                // Automatic setup offers an all-zero address and marks option 253 as not static.
                response.yiaddr = new Byte[4];
                response[(byte)DHCPpacket.OPT.PRICER_MODE] = new byte[] { 0 };
            }


            // Short pause before each broadcast, repeated in SendDiscoverPacket.
            System.Threading.Thread.Sleep(100);
            this._UDPClient.Send(response.Raw, response.Raw.Length, this._Broadcast);
        }


        public void SendDiscoverPacket()
        {
            DHCPpacket discover = new DHCPpacket(DHCPpacket.MESSTYPE.DISCOVER);
            discover.xid = new Byte[4] { 26, 120, 203, 24 };
            discover.yiaddr = new Byte[4];
            discover.siaddr = this.mIPAddress.GetAddressBytes();
            discover.chaddr = this.mMACAddress.GetAddressBytes();
            discover[(byte)DHCPpacket.OPT.DHCP_SERVER] = this.mIPAddress.GetAddressBytes();
            discover[(byte)DHCPpacket.OPT.PRICER_INTERVAL] = new byte[] { 0, 120 };
            discover[(byte)DHCPpacket.OPT.PRICER_KEY] = DHCPpacket.PricerKey;
            discover[(byte)DHCPpacket.OPT.PRICER_MODE] = new byte[] { 0 };

            System.Threading.Thread.Sleep(100);
            this._UDPClient.Send(discover.Raw, discover.Raw.Length, this._Broadcast);

        }









    }



}
