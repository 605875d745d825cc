/*
 * Represents one transceiver reached through its own TRXCommands channel. Its address byte packs a
 * 5-bit port into bits 0-4 and a 2-bit cable index into bits 5-6. SendCommand stamps that address
 * onto a command and sends it on the port. Parameters is created in the constructor and bound back
 * to this instance.
 */
using InfraStructureUtility;
namespace InfraStructureComponent
{
	public class Transceiver : IsSubDevice
	{
		private InfraStructureCmdRsp.TRXCommands moCommands;
		private TrxParameters moParameters;
		private byte mbAddress;
		private bool mblnHasAddress;
		public Transceiver()
		{
			moParameters = new TrxParameters();
			moParameters.MyTransceiver = this;
			mblnHasAddress = false;
		}

		public byte Address
		{
			get
			{
				return mbAddress;
			}
			set
			{
				mbAddress = value;
				mblnHasAddress = true;
			}
		}

		public byte Port
		{
			get
			{
                // Example: Address 0x45 gives Port 5 and CableIndex 2.
                return (byte)(Address & 0x1F);
			}
			set
			{
				byte bTrx = Address;
                bTrx = (byte)(bTrx & 0xE0);
                // The value is ORed in unmasked, so only 0-31 leaves bits 5-7 intact; writing
                // through Address also marks the address as assigned.
                bTrx = (byte)(bTrx | value);
                Address = bTrx;
			}
		}
		public byte CableIndex
		{
			get
			{
                return (byte)((Address & 0x60) >> 5);
			}
			set
			{
				byte bTrx = Address;
                bTrx = (byte)(bTrx & 0x9F);
                bTrx = (byte)(bTrx | (byte)(value << 5));
                Address = bTrx;
			}
		}
		public InfraStructureCmdRsp.TRXCommands Commmands
		{
			get
			{
				return moCommands;
			}
			set
			{
				moCommands = value;
			}
		}
 
		public virtual TrxParameters Parameters
		{
			get
			{
				return moParameters;
			}
		}

		public InfraStructureCmdRsp.TRXResponse SendCommand(InfraStructureCmdRsp.TRXCommand cmd)
		{
            InfraStructureCmdRsp.TRXResponse Response = new InfraStructureCmdRsp.TRXResponse();
			// This changes the caller's command object.
			cmd.Address = Address;
			CommPackets.BSResponseFrame BsResponse = moCommands.SendCommand(cmd, Port);
			Response.Exception = BsResponse.Exception;
			Response.DataBytes = BsResponse.DataBytes;
			return Response;
		}
	}
}
