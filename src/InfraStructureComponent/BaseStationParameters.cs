using System;
using System.Linq;
using System.Net;
using InfraStructureCmdRsp;
using InfraStructureUtility;

namespace InfraStructureComponent
{
	/// <summary>
	/// Reads and writes base-station parameters through BaseStation.Commands; every property is a
	/// round trip to the station. Reading OperState also reads the station's type and generation
	/// into BaseStation.Type and Generation.
	/// </summary>
	public class BaseStationParameters
	{
		public BaseStation BaseStation { get; set; }

		/// <summary>
		/// A queue timeout comes through as it is; a non-zero exception code throws
		/// InfraStructureException.
		/// </summary>
		private byte[] GetParameter(BS_PARAMIDENUM id)
		{
			byte[] data = new byte[0];
			int exception = this.BaseStation.Commands.GetParameter(id, ref data);
			if (exception != 0)
			{
				throw new InfraStructureException((byte)exception);
			}
			return data;
		}

		private void SetParameter(BS_PARAMIDENUM id, byte[] data)
		{
			CommPackets.BSResponseFrame response = this.BaseStation.Commands.SetParameter(id, data);
			if (response != null && response.Exception != 0)
			{
				throw new InfraStructureException(response.Exception);
			}
		}

		/// <summary>Text goes out NUL-terminated, so even an empty text sends one byte.</summary>
		private void SetText(BS_PARAMIDENUM id, string value)
		{
			this.SetParameter(id, Utility.StringToByteArray(value + "\0"));
		}

		public OPERSTATE_ENUM OperState
		{
			get
			{
				OPERSTATE_ENUM state = (OPERSTATE_ENUM)this.GetParameter(BS_PARAMIDENUM.TD_PAROPERSTATE)[0];
				byte[] type = this.GetParameter(BS_PARAMIDENUM.TD_PARBSTYPE);
				this.BaseStation.Type = (eBSTYPE)(sbyte)type[0];
				this.BaseStation.Generation = (eBSGENERATION)type[1];
				return state;
			}
		}

		public string HwID
		{
			get
			{
				return Utility.ByteArrayToString(this.GetParameter(BS_PARAMIDENUM.TD_PARHWID), true);
			}
		}

		public string SwID
		{
			get
			{
				return Utility.ByteArrayToString(this.GetParameter(BS_PARAMIDENUM.TD_PARSWID), true);
			}
		}

		public string Hostname
		{
			get
			{
				return Utility.ByteArrayToString(this.GetParameter(BS_PARAMIDENUM.TD_PARHOSTNAME), true);
			}
			set
			{
				this.SetText(BS_PARAMIDENUM.TD_PARHOSTNAME, value);
			}
		}

		/// <summary>"host:port", or "" when none is set.</summary>
		public string ServerAddress
		{
			get
			{
				return Utility.ByteArrayToString(this.GetParameter(BS_PARAMIDENUM.TD_PARSERVERADDRESS), true);
			}
			set
			{
				this.SetText(BS_PARAMIDENUM.TD_PARSERVERADDRESS, value);
			}
		}

		/// <summary>
		/// 15 bytes: dynamic flag (1/0), broadcast interval (high byte first), IP address, mask,
		/// gateway.
		/// </summary>
		public IpSettingsBS IpSettings
		{
			get
			{
				byte[] data = this.GetParameter(BS_PARAMIDENUM.TD_PARIPSETTINGS);
				return new IpSettingsBS
				{
					Dynamic = data[0] != 0,
					BroadcastInterval = (ushort)((data[1] << 8) | data[2]),
					IpAddress = new IPAddress(data.Skip(3).Take(4).ToArray()),
					Mask = new IPAddress(data.Skip(7).Take(4).ToArray()),
					Gateway = new IPAddress(data.Skip(11).Take(4).ToArray())
				};
			}
			set
			{
				byte[] data = new byte[] { (byte)(value.Dynamic ? 1 : 0), (byte)(value.BroadcastInterval >> 8), (byte)value.BroadcastInterval }
					.Concat((value.IpAddress ?? IPAddress.Any).GetAddressBytes())
					.Concat((value.Mask ?? IPAddress.Any).GetAddressBytes())
					.Concat((value.Gateway ?? IPAddress.Any).GetAddressBytes()).ToArray();
				this.SetParameter(BS_PARAMIDENUM.TD_PARIPSETTINGS, data);
			}
		}

		/// <summary>The SSID and the passphrase, each NUL-terminated.</summary>
		public ApSettingsBS ApSettings
		{
			get
			{
				string[] texts = Utility.ByteArrayToString(this.GetParameter(BS_PARAMIDENUM.TD_PARAPSETTINGS), false).Split('\0');
				return new ApSettingsBS
				{
					Ssid = texts[0],
					Passphrase = texts.Length > 1 ? texts[1] : ""
				};
			}
			set
			{
				this.SetText(BS_PARAMIDENUM.TD_PARAPSETTINGS, value.Ssid + "\0" + value.Passphrase);
			}
		}

		public PpmProtValueBS PpmProt
		{
			set
			{
				this.SetParameter(BS_PARAMIDENUM.TD_PARPPMPROT, value.AsByteBuffer);
			}
		}

		public PpmProtValueBSE32 PpmProtBsE32
		{
			set
			{
				this.SetParameter(BS_PARAMIDENUM.TD_PARPPMPROTBSE32, value.AsByteBuffer);
			}
		}

		/// <summary>Any value resets the base station's TRXD processor.</summary>
		public byte TrxdReset
		{
			set
			{
				this.SetParameter(BS_PARAMIDENUM.TD_PARTRXDRESET, new byte[] { value });
			}
		}

		/// <summary>
		/// A new value on every call, so callers can change it freely.
		/// </summary>
		public static PpmProtValueBS DefaultD1Protocol
		{
			get
			{
				return new PpmProtValueBS { protId = 0, downLink = 5, upLink = 3, downPeriod00 = 0x3f, downPeriod01 = 0xb2, downPeriod10 = 0x65, downPeriod11 = 0x8b, downNofPulses = 0x18, plPar = new PlParValueBS { tx2Ack = 0x4d, ackTime = 0x62, maxSep = 0x1d, tx2RimWin = 0x33, tx2tx = 0x5b, ndTime = 0x71, scTx2Tx = 8 } };
			}
		}

		/// <summary>
		/// The D1 record for PP4 and the same timing under protocol id 1 for PP16.
		/// </summary>
		public static PpmProtValueBSE32 DefaultPP16Protocol
		{
			get
			{
				PpmProtValueBS pp16 = DefaultD1Protocol;
				pp16.protId = 1;
				return new PpmProtValueBSE32 { pp4 = DefaultD1Protocol, pp16 = pp16 };
			}
		}
	}
}
