/*
 * Reads and builds DHCP packets that can carry three extra options: an interval, a static/dynamic
 * mode and an eight-byte key. The raw-packet constructor runs Parse, which copies the fixed
 * header, finds the magic cookie and passes the remaining bytes to ParseOptions. ParseOptions
 * walks the code-length-data entries, fills the string and Pricer properties, and sets
 * PricerKeyValid only when the key option matches PricerKey. The reply constructor starts an op-2
 * packet holding only the message-type option. Callers then set xid, yiaddr, siaddr, chaddr and
 * options through the indexer, and read Raw to get the 548-byte wire form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using InfraStructureUtility;

namespace RENRIREN
{
    public class DHCPpacket
    {
        /// <summary>
        /// Values of the DHCP message-type option (code 53). A parsed value outside these four is
        /// still cast and kept.
        /// </summary>
        public enum MESSTYPE : int
        {
            DISCOVER = 1,
            OFFER = 2,
            ACK = 5,
            INFORM = 8
        }

        /// <summary>
        /// Option codes this class interprets. ParseOptions reads 252 to 254 as interval, mode and
        /// key, and 255 ends the option list.
        /// </summary>
        public enum OPT : int
        {
            SUBNET_MASK = 1,
            DEFAULT_GATEWAY = 3,
            DNS_SERVER = 6,
            HOST_NAME = 12,
            LEASE_TIME = 51,
            DHCP_MESSAGE_TYPE = 53,
            DHCP_SERVER = 54,
            PRICER_INTERVAL = 252,
            PRICER_MODE = 253,
            PRICER_KEY = 254,
            END_OPTION = 255
        }

        /// <summary>
        /// Four-byte marker that precedes the options. Parse searches for it, and the indexer
        /// writes it at the start of every rebuilt option buffer.
        /// </summary>
        private byte[] MagicCookie;

        /// <summary>
        /// Shared by all instances; ParseOptions checks the data of option 254 against it byte by
        /// byte.
        /// </summary>
        public static byte[] PricerKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        #region --- struct DHCPpacket_struct ---

        /// <summary>
        /// Field-by-field copy of the DHCP header. When filled by Parse or the setters, the arrays
        /// have the wire widths: xid 4, secs 2, flags 2, each address 4 and chaddr 16. The
        /// exception is sname and file from Parse, which hold only the bytes up to and including
        /// their first zero.
        /// </summary>
        private struct DHCPpacket_struct
        {
            public byte op;

            public byte htype;

            public byte hlen;

            public byte hops;

            public byte[] xid;

            public byte[] secs;

            public byte[] flags;

            public byte[] ciaddr;

            public byte[] yiaddr;

            public byte[] siaddr;

            public byte[] giaddr;

            public byte[] chaddr;

            public byte[] sname;

            public byte[] file;

            public byte[] options;
        }

        #endregion

        private DHCPpacket.DHCPpacket_struct mPacket;

        private DHCPpacket.MESSTYPE mMessType;

        /// <summary>
        /// Options by code, filled by ParseOptions or the indexer. The indexer re-encodes this
        /// dictionary into mPacket.options.
        /// </summary>
        private Dictionary<byte, byte[]> mOptions;

        /// <summary>
        /// Stays false until ParseOptions finishes with a matching key; any exception in Parse
        /// resets it to false.
        /// </summary>
        private bool mPricerValid;
        private bool mPricerStatic;
        private int mPricerInterval;
        private string mIpAddressToString;
        private string mMacAddressToString;
        private string mHostnameToString;
        private string mSubnetMaskToString;
        private string mGatewayToString;
        private string mDnsToString;
        private DateTime mTime;


        /// <summary>
        /// Stamps the receive time before parsing. Parse catches its own exceptions, so a malformed
        /// packet still yields an object, with PricerKeyValid false.
        /// </summary>
        public DHCPpacket(byte[] raw_packet)
        {
            MagicCookie = new byte[] { 0x63, 0x82, 0x53, 0x63 };
            mTime = DateTime.Now;

            mPricerValid = false;
            mPacket.options = null;
            this.mOptions = new Dictionary<byte, byte[]>();

            this.Parse(raw_packet);
        }

        /// <summary>
        /// Starts a reply (op 2, hardware type 1 with 6-byte addresses) with zeroed secs, flags,
        /// ciaddr, giaddr, sname and file. xid, yiaddr, siaddr, chaddr and the encoded options are
        /// left null. Raw reads every one of them, so all must be set before Raw is used, the
        /// options through the indexer.
        /// </summary>
        public DHCPpacket(DHCPpacket.MESSTYPE answerType)
        {
            MagicCookie = new byte[] { 0x63, 0x82, 0x53, 0x63 };
            this.mPacket = default(DHCPpacket.DHCPpacket_struct);
            this.mPacket.op = 2;
            this.mPacket.htype = 1;
            this.mPacket.hlen = 6;
            this.mPacket.hops = 0;
            this.mPacket.xid = null;
            this.mPacket.secs = new byte[2];
            this.mPacket.flags = new byte[2];
            this.mPacket.ciaddr = new byte[4];
            this.mPacket.yiaddr = null;
            this.mPacket.siaddr = null;
            this.mPacket.giaddr = new byte[4];
            this.mPacket.chaddr = null;
            this.mPacket.sname = new byte[64];
            this.mPacket.file = new byte[128];
            this.mPacket.options = null;
            this.mOptions = new Dictionary<byte, byte[]>();

            // Only the dictionary gets the message type here. It reaches mPacket.options the first
            // time the indexer setter runs.
            this.mOptions.Add((byte)OPT.DHCP_MESSAGE_TYPE, new byte[] { (byte)answerType });
        }

        public byte[] xid
        {
            get
            {
                return this.mPacket.xid;
            }
            set
            {
                this.mPacket.xid = value;
            }
        }

        public byte[] ciaddr
        {
            get
            {
                return this.mPacket.ciaddr;
            }
            set
            {
                this.mPacket.ciaddr = value;
            }
        }

        public byte[] yiaddr
        {
            get
            {
                return this.mPacket.yiaddr;
            }
            set
            {
                this.mPacket.yiaddr = value;
            }
        }

        public byte[] siaddr
        {
            get
            {
                return this.mPacket.siaddr;
            }
            set
            {
                this.mPacket.siaddr = value;
            }
        }

        public byte[] chaddr
        {
            get
            {
                return this.mPacket.chaddr;
            }
            set
            {
                // Keeps 16-byte values as they are and pads shorter ones with zeros to 16, so a
                // 6-byte MAC becomes those 6 bytes plus 10 zeros. A longer value leaves chaddr
                // unchanged.
                if (value.Length == 16)
                {
                    this.mPacket.chaddr = value;
                }
                else
                {
                    if (value.Length < 16)
                    {
                        List<byte> list = new List<byte>();
                        int last = value.Length - 1;
                        int i;
                        for (i = 0; i <= last; i++)
                        {
                            list.Add(value[i]);
                        }
                        while (i < 16)
                        {
                            list.Add(0);
                            i++;
                        }
                        this.mPacket.chaddr = list.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets one option by code; the getter returns null for an absent code. IndexerName
        /// exposes the indexer as optionItem to other .NET languages.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("optionItem")]
        public byte[] this[byte key]
        {
            get
            {
                byte[] result;
                if (this.mOptions.ContainsKey(key))
                {
                    result = this.mOptions[key];
                }
                else
                {
                    result = null;
                }
                return result;
            }
            // Replaces any existing entry for the code, then rebuilds the whole 312-byte option
            // buffer from the dictionary, so the buffer always holds every option set so far.
            set
            {
                if (this.mOptions.ContainsKey(key))
                {
                    this.mOptions.Remove(key);
                }
                this.mOptions.Add(key, value);

                mPacket.options = null;

                this.mPacket.options = new byte[312];
                int last = MagicCookie.Length - 1;
                int i;
                for (i = 0; i <= last; i++)
                {
                    mPacket.options[i] = this.MagicCookie[i];
                }
                
                // Each entry is written as code, length byte, then data, in dictionary order. With
                // only message type 5, bytes 4 to 6 become 53, 1, 5, byte 7 becomes END_OPTION,
                // and the later bytes stay zero. The cookie, all entries and the end byte must fit
                // in 312 bytes, or a write past index 311 throws.
                foreach (KeyValuePair<byte, byte[]> current in this.mOptions)
                {
                    this.mPacket.options[i] = current.Key;
                    this.mPacket.options[i + 1] = (byte)current.Value.Length;
                    i += 2;
                    int lastValueIndex = current.Value.Length - 1;
                    for (int j = 0; j <= lastValueIndex; j++)
                    {
                        this.mPacket.options[i + j] = current.Value[j];
                    }
                    i += current.Value.Length;
                }
                this.mPacket.options[i] = (byte)OPT.END_OPTION;
            }
        }

        /// <summary>
        /// Lays out the 28-byte fixed header, then chaddr, sname, file and options back to back,
        /// and zero-fills whatever is left. For a reply built here, 28 + 16 + 64 + 128 + 312 = 548
        /// fills the buffer exactly. Only the first four bytes of xid and of each address field are
        /// copied.
        /// </summary>
        public byte[] Raw
        {
            get
            {
                byte[] raw = new byte[548];
                raw[0] = this.mPacket.op;
                raw[1] = this.mPacket.htype;
                raw[2] = this.mPacket.hlen;
                raw[3] = this.mPacket.hops;
                raw[4] = this.mPacket.xid[0];
                raw[5] = this.mPacket.xid[1];
                raw[6] = this.mPacket.xid[2];
                raw[7] = this.mPacket.xid[3];
                raw[8] = this.mPacket.secs[0];
                raw[9] = this.mPacket.secs[1];
                raw[10] = this.mPacket.flags[0];
                raw[11] = this.mPacket.flags[1];
                raw[12] = this.mPacket.ciaddr[0];
                raw[13] = this.mPacket.ciaddr[1];
                raw[14] = this.mPacket.ciaddr[2];
                raw[15] = this.mPacket.ciaddr[3];
                raw[16] = this.mPacket.yiaddr[0];
                raw[17] = this.mPacket.yiaddr[1];
                raw[18] = this.mPacket.yiaddr[2];
                raw[19] = this.mPacket.yiaddr[3];
                raw[20] = this.mPacket.siaddr[0];
                raw[21] = this.mPacket.siaddr[1];
                raw[22] = this.mPacket.siaddr[2];
                raw[23] = this.mPacket.siaddr[3];
                raw[24] = this.mPacket.giaddr[0];
                raw[25] = this.mPacket.giaddr[1];
                raw[26] = this.mPacket.giaddr[2];
                raw[27] = this.mPacket.giaddr[3];
                int offset = 28;
                int last = this.mPacket.chaddr.Length - 1;
                int i;
                for (i = 0; i <= last; i++)
                {
                    raw[offset + i] = this.mPacket.chaddr[i];
                }
                offset += i;
                last = this.mPacket.sname.Length - 1;
                for (i = 0; i <= last; i++)
                {
                    raw[offset + i] = this.mPacket.sname[i];
                }
                offset += i;
                last = this.mPacket.file.Length - 1;
                for (i = 0; i <= last; i++)
                {
                    raw[offset + i] = this.mPacket.file[i];
                }
                offset += i;
                last = this.mPacket.options.Length - 1;
                for (i = 0; i <= last; i++)
                {
                    raw[offset + i] = this.mPacket.options[i];
                }
                offset += i;
                last = raw.Length - 1;
                for (i = offset; i <= last; i++)
                {
                    raw[i] = 0;
                }
                return raw;
            }
        }

        public bool PricerKeyValid
        {
            get
            {
                return this.mPricerValid;
            }
        }

        public DHCPpacket.MESSTYPE MessageType
        {
            get
            {
                return this.mMessType;
            }
        }

        public string IpAddress
        {
            get
            {
                return this.mIpAddressToString;
            }
        }

        public string MacAddress
        {
            get
            {
                return this.mMacAddressToString;
            }
        }

        public string Hostname
        {
            get
            {
                return this.mHostnameToString;
            }
        }

        public string SubnetMask
        {
            get
            {
                return this.mSubnetMaskToString;
            }
        }

        public string Gateway
        {
            get
            {
                return this.mGatewayToString;
            }
        }

        public string Dns
        {
            get
            {
                return this.mDnsToString;
            }
        }

        public int PricerInterval
        {
            get
            {
                return this.mPricerInterval;
            }
        }

        public bool PricerStatic
        {
            get
            {
                return this.mPricerStatic;
            }
        }

        public DateTime LastComm
        {
            get
            {
                return this.mTime;
            }
        }

        #region --- private function ---

        /// <summary>
        /// Reads only requests (op 1); any other op leaves every field unparsed. Out-of-range reads
        /// on a short packet, and the checks in ParseOptions, all throw into the catch. The catch
        /// marks the key invalid but keeps whatever was filled before the failure.
        /// </summary>
        private void Parse(byte[] packet)
        {
            try
            {
                this.mPacket.op = packet[0];
                if (this.mPacket.op != 1)
                {
                    this.mPricerValid = false;
                }
                else
                {
                    this.mPacket.htype = packet[1];
                    this.mPacket.hlen = packet[2];
                    this.mPacket.hops = packet[3];
                    this.mPacket.xid = new byte[]
					{
						packet[4],
						packet[5],
						packet[6],
						packet[7]
					};
                    this.mPacket.secs = new byte[]
					{
						packet[8],
						packet[9]
					};
                    this.mPacket.flags = new byte[]
					{
						packet[10],
						packet[11]
					};
                    this.mPacket.ciaddr = new byte[]
					{
						packet[12],
						packet[13],
						packet[14],
						packet[15]
					};
                    this.mPacket.yiaddr = new byte[]
					{
						packet[16],
						packet[17],
						packet[18],
						packet[19]
					};
                    this.mPacket.siaddr = new byte[]
					{
						packet[20],
						packet[21],
						packet[22],
						packet[23]
					};
                    this.mPacket.giaddr = new byte[]
					{
						packet[24],
						packet[25],
						packet[26],
						packet[27]
					};
                    this.mPacket.chaddr = new byte[]
					{
						packet[28],
						packet[29],
						packet[30],
						packet[31],
						packet[32],
						packet[33],
						packet[34],
						packet[35],
						packet[36],
						packet[37],
						packet[38],
						packet[39],
						packet[40],
						packet[41],
						packet[42],
						packet[43]
					};
                    // IpAddress comes from ciaddr in dotted decimal. MacAddress uses the first six
                    // chaddr bytes, each formatted by Utility.ToBHex and joined by colons.
                    this.mIpAddressToString = this.mPacket.ciaddr[0].ToString() + "." + this.mPacket.ciaddr[1].ToString() + "." + this.mPacket.ciaddr[2].ToString() + "." + this.mPacket.ciaddr[3].ToString();
                    this.mMacAddressToString = Utility.ToBHex(this.mPacket.chaddr[0]) + ":" + Utility.ToBHex(this.mPacket.chaddr[1]) + ":" + Utility.ToBHex(this.mPacket.chaddr[2]) + ":" + Utility.ToBHex(this.mPacket.chaddr[3]) + ":" + Utility.ToBHex(this.mPacket.chaddr[4]) + ":" + Utility.ToBHex(this.mPacket.chaddr[5]);
                    // sname is copied from offset 44 up to and including its first zero byte,
                    // growing the array one byte per step. file is then copied from the next byte
                    // up to and including its own zero byte. A field with no zero byte runs on
                    // until a read past the packet's end throws.
                    int i = 44;
                    int fieldStart = 44;
                    while (packet[i] != 0)
                    {
                        Array.Resize<byte>(ref this.mPacket.sname, i - fieldStart + 1);
                        this.mPacket.sname[this.mPacket.sname.Length - 1] = packet[i];
                        i++;
                    }
                    Array.Resize<byte>(ref this.mPacket.sname, i - fieldStart + 1);
                    this.mPacket.sname[this.mPacket.sname.Length - 1] = packet[i];
                    i++;
                    fieldStart = i;
                    while (packet[i] != 0)
                    {
                        Array.Resize<byte>(ref this.mPacket.file, i - fieldStart + 1);
                        this.mPacket.file[this.mPacket.file.Length - 1] = packet[i];
                        i++;
                    }
                    Array.Resize<byte>(ref this.mPacket.file, i - fieldStart + 1);
                    this.mPacket.file[this.mPacket.file.Length - 1] = packet[i];
                    i++;
                    // Scans forward for the four cookie bytes, and on a match the options start
                    // just after them. If no match is found, i still points past the file
                    // terminator, so the options are taken from there.
                    int j = i;
                    while (j <= packet.Length - 4)
                    {
                        if ( packet[j] == this.MagicCookie[0])
                        {
                            if ( packet[j + 1] == this.MagicCookie[1])
                            {
                                if ( packet[j + 2] == this.MagicCookie[2])
                                {
                                    if ( packet[j + 3] == this.MagicCookie[3])
                                    {
                                        i = j + 4;
                                        break;
                                    }
                                }
                            }
                        }
                        j++;
                    }
                    // Copies every remaining byte, trailing padding included, into
                    // mPacket.options. ParseOptions stops at END_OPTION and ignores what follows.
                    j = i;
                    while (j <= packet.Length - 1)
                    {
                        Array.Resize<byte>(ref this.mPacket.options, j - i + 1);
                        this.mPacket.options[j - i] = packet[j];
                        j++;
                    }
                    this.mPricerValid = this.ParseOptions();
                }
            }
            catch (Exception ex)
            {
                this.mPricerValid = false;
            }
        }

        /// <summary>
        /// Walks the options as code, length, data triples and, at END_OPTION, returns whether the
        /// key option matched. Reaching the buffer end without END_OPTION returns the same flag. A
        /// bad option is reported by throwing, which Parse catches.
        /// </summary>
        private bool ParseOptions()
        {
            bool keyValid = false;
            int last = this.mPacket.options.Length - 1;
            for (int i = 0; i <= last; i++)
            {
                byte code = this.mPacket.options[i];
                if (code == (byte)OPT.END_OPTION)
                {
                    return keyValid;
                }
                // Steps past the code and length, copies length bytes, then steps back one so the
                // loop's i++ lands on the next code. For 53, 1, 5, 255: the code is at 0, the
                // length at 1 and the data at 2; i ends at 2, so the next code read is 255 at
                // index 3.
                i++;
                byte length = this.mPacket.options[i];
                i++;
                byte[] data = new byte[length];
                int lastDataIndex = length - 1;
                for (int j = 0; j <= lastDataIndex; j++)
                {
                    data[j] = this.mPacket.options[i];
                    i++;
                }
                i--;
                // Dictionary.Add throws on a repeated code, so a packet carrying the same option
                // twice fails as a whole.
                this.mOptions.Add(code, data);
                // Codes up to 6 other than 1, 3 and 6 are only stored, as is any code above 6
                // other than 12, 53 and 252 to 254.
                if (code <= 6)
                {
                    if (code != (byte)OPT.SUBNET_MASK)
                    {
                        if (code != (byte)OPT.DEFAULT_GATEWAY)
                        {
                            if (code == (byte)OPT.DNS_SERVER)
                            {
                                // Accepts only a single four-byte DNS address, written in dotted
                                // decimal like the gateway and mask.
                                if (length != 4)
                                {
                                    throw new Exception("Invalid DNS lenght");
                                }
                                this.mDnsToString = "";
                                int k = 0;
                                do
                                {
                                    this.mDnsToString += (data[k]).ToString();
                                    if (k < 3)
                                    {
                                        this.mDnsToString += ".";
                                    }
                                    k++;
                                }
                                while (k <= 3);
                            }
                        }
                        else
                        {
                            if (length != 4)
                            {
                                throw new Exception("Invalid gateway lenght");
                            }

                            this.mGatewayToString = "";
                            int k = 0;
                            do
                            {
                                this.mGatewayToString += data[k].ToString();
                                if (k < 3)
                                {
                                    this.mGatewayToString += ".";
                                }
                                k++;
                            }
                            while (k <= 3);
                        }
                    }
                    else
                    {
                        if (length != 4)
                        {
                            throw new Exception("Invalid subnet mask lenght");
                        }
                        this.mSubnetMaskToString = "";
                        int k = 0;
                        do
                        {
                            this.mSubnetMaskToString += data[k].ToString();
                            if (k < 3)
                            {
                                this.mSubnetMaskToString += ".";
                            }
                            k++;
                        }
                        while (k <= 3);
                    }
                }
                else if (code != (byte)OPT.HOST_NAME)
                {
                    if (code == (byte)OPT.DHCP_MESSAGE_TYPE)
                    {
                        if (length != 1)
                        {
                            throw new Exception("Invalid message type lenght");
                        }
                        // Cast without a range check, so a type such as 3 is kept even though
                        // MESSTYPE names no such value.
                        this.mMessType = (DHCPpacket.MESSTYPE)data[0];
                    }
                    else
                    {
                        // The offset from 252 selects interval (0), mode (1) or key (2); other
                        // codes match no case and are only stored.
                        switch (code - 252)
                        {
                            case 0:
                                if (length != 2)
                                {
                                    throw new Exception("Invalid Pricer interval lenght");
                                }
                                // Two-byte interval, low byte first: 0x2C, 0x01 gives 44 + 1 * 256
                                // = 300.
                                this.mPricerInterval = data[0] + data[1] * 256;
                                break;

                            case 1:
                                {
                                    if (length != 1)
                                    {
                                        throw new Exception("Invalid Pricer mode lenght");
                                    }

                                    // Only 0, which clears PricerStatic, and 1, which sets it, are
                                    // accepted; any other byte fails the packet.
                                    if (data[0] == 0)
                                    {
                                        this.mPricerStatic = false;

                                    }
                                    else if (data[0] == 1)
                                    {
                                        this.mPricerStatic = true;

                                    }
                                    else
                                    {
                                        throw new Exception("Invalid Pricer mode");
                                    }

                                    break;
                                }
                            case 2:
                                {
                                    if (length != 8)
                                    {
                                        throw new Exception("Invalid Pricer key lenght");
                                    }
                                    // Any mismatch throws, so keyValid becomes true only on an
                                    // exact match. Without option 254, the packet is never valid.
                                    int l = DHCPpacket.PricerKey.Length - 1;
                                    for (int m = 0; m <= l; m++)
                                    {
                                        if (data[m] != DHCPpacket.PricerKey[m])
                                        {
                                            throw new Exception("Invalid Pricer key");
                                        }
                                    }
                                    keyValid = true;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // The host name needs at least one byte; each byte becomes one character
                    // through Strings.Chr.
                    if (length < 1)
                    {
                        throw new Exception("Invalid host name lenght");
                    }
                    this.mHostnameToString = "";
                    int lastNameIndex = length - 1;
                    for (int k = 0; k <= lastNameIndex; k++)
                    {
                        this.mHostnameToString += Conversions.ToString(Strings.Chr(data[k]));
                    }
                }
            }
            return keyValid;
        }

        #endregion
    }
}
