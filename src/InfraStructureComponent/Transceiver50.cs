/*
 * Transceiver variant whose Parameters property returns Trx50Parameters in place of the hidden
 * base one. It also adds a chunked memory reader. ReadMemory splits a request into reads of at
 * most 64 bytes, sends them one by one through this transceiver's SendCommand, and copies each
 * reply into one result buffer.
 */
namespace InfraStructureComponent
{
	internal class Transceiver50 : Transceiver
	{
		private Trx50Parameters moParameters;
		private const int cMAX_PAYLOAD = 64;																					
		public Transceiver50()
		{
			moParameters = new Trx50Parameters();
			moParameters.MyTransceiver = this;
		}
		

		public Trx50Parameters Parameters
		{
			get
			{
				return moParameters;
			}
		}

        public enum eTRX50MemType : int
        {
            RAM,
            FLASH,
            EEPROM,
        }//enum eTRXMemType

        public byte[] ReadMemory(eTRX50MemType source, int address, int length)
		{
			int nofBytesRead = length;
			int nofBytesToRead = cMAX_PAYLOAD;
			int islAddress = address;
			int Index = 0;
			byte[] Buffer= new byte[length];
			InfraStructureCmdRsp.TRXReadMem ReadMemCmd = new InfraStructureCmdRsp.TRXReadMem();
			
			// EEPROM reads use the TRX_MEM_FWUPGRADE type; RAM and FLASH both map to
			// TRX_MEM_RAM24.
			if(source == eTRX50MemType.EEPROM)
			{
				ReadMemCmd.MemType = InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
			}//if(source == MEM_EEPROM)
			else
			{
				ReadMemCmd.MemType = InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_RAM24;
			}//else
			
			ReadMemCmd.Address = Address;
			ReadMemCmd.Broadcast = false;
			// Example: length 150 sends reads of 64, 64 and 22 bytes at address, address+64 and
			// address+128; length 0 sends nothing and returns an empty array.
			while(nofBytesRead > 0)
			{
				// ' if bytes request is more than MAXPAYLOAD.
				if(nofBytesRead < cMAX_PAYLOAD)
				{
					nofBytesToRead = nofBytesRead;
				}//if(nofBytesRead < cMAX_PAYLOAD)
				ReadMemCmd.StartAddress = islAddress;
				ReadMemCmd.NofBytesToRead = (byte)nofBytesToRead;
				InfraStructureCmdRsp.TRXResponse Response = this.SendCommand(ReadMemCmd);
				// Any nonzero exception code or wrong reply length aborts the whole read; no
				// partial buffer is returned.
				if(Response.Exception != 0)
				{
					throw new System.Exception("TRX50 ReadMemory failed. TRX read mem got exception: " + InfraStructureUtility.Utility.ToBHex(Response.Exception));
				}
				if(Response.DataBytes.Length != nofBytesToRead)
				{
					throw new System.Exception("TRX50 ReadMemory failed. TRX read mem invalid response lenght. Lenght: " + System.Convert.ToString(Response.DataBytes.Length));
				}
				// ' Filter data
				System.Buffer.BlockCopy(Response.DataBytes, 0, Buffer, Index, nofBytesToRead);
				// ' Handle indexes...
				Index += nofBytesToRead;
				islAddress += nofBytesToRead;
				nofBytesRead -= nofBytesToRead;
			}
			return Buffer;
		}
	}
}
