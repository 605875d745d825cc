/*
 * Holds one device's network settings twice: the values last reported by the device (the Bs...
 * properties) and the values typed by the user (the User... properties). It also keeps a display
 * status, the icon for that status and the time of the last communication. ConfigValid checks the
 * user values and shows a message box naming the first bad field. ConfigChanged reports whether
 * any of six user values differs from its reported counterpart. Image gets a value only when
 * Status is set through its property, so Status must be assigned before the icon is shown.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public class BsIpConfiguration
    {
        /// <summary>
        /// Display state of the entry; each named value maps to one icon in the Status setter.
        /// </summary>
        public enum eStatus
        {
            NORMAL = 0,
            UNCOMMITED,
            COMMITED
        }

        /// <summary>
        /// Bounds for the reporting interval. ConfigValid enforces the range, both ends
        /// inclusive.
        /// </summary>
        public const int INTERVAL_MIN = 0;
        public const int INTERVAL_MAX = 255;

        /// <summary>
        /// Backing field for Status. The constructor writes it directly instead of through the
        /// property, so mImage stays null until Status is assigned.
        /// </summary>
        private eStatus mStatus;
        /// <summary>
        /// Icon chosen by the Status setter and exposed read-only through Image.
        /// </summary>
        private Bitmap mImage;
        private DateTime mLastComm;

        public BsIpConfiguration()
        {
            mStatus = BsIpConfiguration.eStatus.NORMAL;
        }

        #region --- prop ---

        public eStatus Status
        {
            get
            {
                return mStatus;
            }
            // Stores the new state and swaps the icon to match. The default branch keeps the
            // previous icon for any value outside the three named states.
            set
            {
                mStatus = value;

                switch (mStatus)
                {
                    case eStatus.NORMAL:
                        mImage = RENRIREN.My.Resources.Resources.applied_normal;
                        break;

                    case eStatus.UNCOMMITED:
                        mImage = RENRIREN.My.Resources.Resources.applied_modified;
                        break;

                    case eStatus.COMMITED:
                        mImage = RENRIREN.My.Resources.Resources.svn_conflicted;
                        break;

                    default:
                        break;
                }
            }
        }

        public DateTime LastComm
        {
            get
            {
                return mLastComm;
            }
            set
            {
                mLastComm = value;
            }
        }

        public Bitmap Image
        {
            get
            {
                return mImage;
            }
        }

        /// <summary>
        /// Builds the date part of LastComm as year-month-day, padding the year to four digits and
        /// the month and day to two, so the resulting strings sort correctly as text.
        /// </summary>
        public string LastCommDateAsString
        {
            get
            {
                return string.Concat(new string[]{
                    mLastComm.Year.ToString("0000"), "-",
                    mLastComm.Month.ToString("00"), "-",
                    mLastComm.Day.ToString("00")});
            }
        }

        public string LastCommTimeAsString
        {
            get
            {
                // The long time string follows the current culture. Milliseconds are padded to
                // three digits, so 5 ms gives the suffix ".005".
                return mLastComm.ToLongTimeString() + "." + mLastComm.Millisecond.ToString("000");
            }
        }

        #endregion
        #region --- BS config properties ---

        /// <summary>
        /// Port is neither checked by ConfigValid nor compared by ConfigChanged.
        /// </summary>
        private int _Port;
        public int Port
        {
            get
            {
                return this._Port;
            }
            set
            {
                this._Port = value;
            }
        }

        /// <summary>
        /// BsHostname and BsMacaddr have no User counterpart, so neither is checked or compared.
        /// </summary>
        private string _BsHostname;
        public string BsHostname
        {
            get
            {
                return this._BsHostname;
            }
            set
            {
                this._BsHostname = value;
            }
        }

        private string _BsIpaddr;
        public string BsIpaddr
        {
            get
            {
                return this._BsIpaddr;
            }
            set
            {
                this._BsIpaddr = value;
            }
        }

        private string _BsGateway;
        public string BsGateway
        {
            get
            {
                return this._BsGateway;
            }
            set
            {
                this._BsGateway = value;
            }
        }

        private string _BsSubnetmask;
        public string BsSubnetmask
        {
            get
            {
                return this._BsSubnetmask;
            }
            set
            {
                this._BsSubnetmask = value;
            }
        }

        private string _BsMacaddr;
        public string BsMacaddr
        {
            get
            {
                return this._BsMacaddr;
            }
            set
            {
                this._BsMacaddr = value;
            }
        }

        /// <summary>
        /// Pairs with UserInterval; ConfigChanged compares the two as integers.
        /// </summary>
        private int _BsInterval;
        public int BsInterval
        {
            get
            {
                return this._BsInterval;
            }
            set
            {
                this._BsInterval = value;
            }
        }

        private bool _BsStatic;
        public bool BsStatic
        {
            get
            {
                return this._BsStatic;
            }
            set
            {
                this._BsStatic = value;
            }
        }

        private string _BsDns;
        public string BsDns
        {
            get
            {
                return this._BsDns;
            }
            set
            {
                this._BsDns = value;
            }
        }

        #endregion
        #region --- User input properties ---

        /// <summary>
        /// Values entered by the user. ConfigValid checks them, and ConfigChanged compares them
        /// with the matching Bs... values.
        /// </summary>
        private string _UserIpaddr;
        public string UserIpaddr
        {
            get
            {
                return this._UserIpaddr;
            }
            set
            {
                this._UserIpaddr = value;
            }
        }

        private string _UserGateway;
        public string UserGateway
        {
            get
            {
                return this._UserGateway;
            }
            set
            {
                this._UserGateway = value;
            }
        }

        private string _UserSubnetmask;
        public string UserSubnetmask
        {
            get
            {
                return this._UserSubnetmask;
            }
            set
            {
                this._UserSubnetmask = value;
            }
        }

        private int _UserInterval;
        public int UserInterval
        {
            get
            {
                return this._UserInterval;
            }
            set
            {
                this._UserInterval = value;
            }
        }

        private bool _UserStatic;
        public bool UserStatic
        {
            get
            {
                return this._UserStatic;
            }
            set
            {
                this._UserStatic = value;
            }
        }

        private string _UserDns;
        public string UserDns
        {
            get
            {
                return this._UserDns;
            }
            set
            {
                this._UserDns = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns false at the first failing check after showing a message box, so only one error
        /// is reported per call. The interval must lie within INTERVAL_MIN..INTERVAL_MAX inclusive:
        /// 255 passes and 256 fails.
        /// </summary>
        public static bool ConfigValid(BsIpConfiguration config)
        {
            if (Information.IsNumeric(config.UserInterval))
            {
                if (config.UserInterval < BsIpConfiguration.INTERVAL_MIN | config.UserInterval > BsIpConfiguration.INTERVAL_MAX)
                {
                    Interaction.MsgBox("Invalid interval.");
                    return false;
                }
            }
            else
            {
                Interaction.MsgBox("Invalid interval.");
                return false;
            }

            // Addresses are checked only when static addressing is chosen, and UserDns is not
            // checked in either case. IPAddress.Parse throws on null or unparsable text, and each
            // catch turns that into the message for its field.
            if (config.UserStatic)
            {
                try
                {
                    System.Net.IPAddress.Parse(config.UserIpaddr);
                }
                catch (System.Exception ex)
                {
                    Interaction.MsgBox("Invalid IP address.");
                    return false;
                }

                try
                {
                    System.Net.IPAddress.Parse(config.UserGateway);
                }
                catch (System.Exception ex)
                {
                    Interaction.MsgBox("Invalid gateway.");
                    return false;
                }

                try
                {
                    System.Net.IPAddress.Parse(config.UserSubnetmask);
                }
                catch (System.Exception ex)
                {
                    Interaction.MsgBox("Invalid subnet mask.");
                    return false;
                }
                
            }

            return true;
        }

        /// <summary>
        /// Compares six user/reported pairs in turn and returns true at the first difference. The
        /// string comparisons are binary, so values that differ only in letter case count as
        /// changed. Hostname, MAC address and port are not compared.
        /// </summary>
        public static bool ConfigChanged(BsIpConfiguration config)
        {
            if (Operators.CompareString(config.UserIpaddr, config.BsIpaddr, false) != 0)
                return true;
            if (Operators.CompareString(config.UserSubnetmask, config.BsSubnetmask, false) != 0)
                return true;
            if (Operators.CompareString(config.UserGateway, config.BsGateway, false) != 0)
                return true;
            if (config.UserInterval != config.BsInterval)
                return true;
            if (config.UserStatic != config.BsStatic)
                return true;
            if (Operators.CompareString(config.UserDns, config.BsDns, false) != 0)
                return true;

            return false;
        }
    }
}
