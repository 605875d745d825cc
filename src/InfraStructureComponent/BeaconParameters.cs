/*
 * Reads and writes one transceiver's parameters by id through that transceiver's Commmands, using
 * GetParam and SetParam. MyTransceiver must be set before any property is used. Single-byte reads
 * and the hardware and software ID reads try GetParam up to two times, pausing 10 ms after a
 * failed try. If both tries fail, they return 0 or null. Writes are sent once, with no retry or
 * result check. The TypeStr indexer derives a variant name from the hardware ID text.
 */
namespace InfraStructureComponent
{ 
	internal class BeaconParameters
	{
		private Transceiver mTransceiver;
		/// <summary>
		/// Total attempts per read rather than extra retries, so 2 means at most two GetParam
		/// calls.
		/// </summary>
		private const int cMaxRetries = 2;
		private const int cRetryDelay = 10;

		public BeaconParameters()
		{
		}

		internal Transceiver MyTransceiver
		{
			get
			{
				return mTransceiver;
			}
			set
			{
				mTransceiver = value;
			}
		}

		/// <summary>
		/// Wraps the value in a one-byte payload before sending it.
		/// </summary>
		protected void SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID id, byte value)
		{
			byte[] data = new byte[1];
            data[0] = value;
            MyTransceiver.Commmands.SetParam(id, data);
		}

		/// <summary>
		/// A null reply counts as a failure; after two failures the method returns 0, which a
		/// caller cannot tell apart from a real zero. Only the first byte of a reply is used.
		/// </summary>
		protected byte GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID id)
		{
			byte[] data = null;
			int i;

            for (i = 0; i < cMaxRetries; i++)
            {
                data = null;
                MyTransceiver.Commmands.GetParam(id, ref data);
                if (data != null)
                {
                    return data[0];
                }
                else
                {
                    System.Threading.Thread.Sleep(cRetryDelay); 
                }

            }
            return 0;
		}

		public string HwID
		{
			get
			{
				byte[] data = null;
				int i;

                for (i = 0; i < cMaxRetries; i++)
                {
                    data = null;
                    MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWID, ref data);
                    if (data != null)
                    {
                        return InfraStructureUtility.Utility.ByteArrayToString(data, true);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(cRetryDelay);
                    }

                }
                // A null here means both attempts returned no data.
                return null;			
			}
			set
			{
				// The payload is always 32 bytes: one byte per character, then zeros. For example,
				// a 4-character value fills bytes 0-3 and leaves 4-31 zero. Values must be at most
				// 32 characters, or the write loop indexes past the buffer.
				byte[] data = new byte[32]; //ID can be 32 bytes

                int length = Microsoft.VisualBasic.Strings.Len(value);
                int i = 1;
                while (i <= length)
                {
                    // Strings.Mid and the loop counter are 1-based, hence data[i - 1]; the checked
                    // cast throws if a character code does not fit in a byte.
                    data[i - 1] = checked((byte)Microsoft.VisualBasic.Strings.Asc(Microsoft.VisualBasic.Strings.Mid(value, i, 1)));
                    i++;
                }//for i = 1 To Value.Length
                if (Microsoft.VisualBasic.Strings.Len(value) < 32)
                {
                    int i2 = Microsoft.VisualBasic.Strings.Len(value) + 1;
                    while (i2 <= 32)
                    {
                        data[i2 - 1] = 0;
                        i2++;
                    }

                }
                MyTransceiver.Commmands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWID, data);
			}
		}//public string HwID

		public string SwID
		{
			get
			{
				byte[] data = null;
                int i;

                for (i = 0; i < cMaxRetries; i++)
                {
                    data = null;
                    MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SWID, ref data);
                    if (data != null)
                    {
                        return InfraStructureUtility.Utility.ByteArrayToString(data, true);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(cRetryDelay);
                    }

                }
                return null;	
			}
			set
			{
				// Unlike HwID, the software ID is sent at whatever length StringToByteArray
				// produces, with no padding.
				byte[] data = InfraStructureUtility.Utility.StringToByteArray(value);
				MyTransceiver.Commmands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SWID, data);
			}
		}

		public byte HwStatus
		{
			get
			{
				return GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWSTATUS);
			}
			set
			{
				SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWSTATUS, value);
			}//Set
		}

		public byte Status
		{
			get
			{
				return GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STATUS);
			}
			set
			{
				SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STATUS, value);
			}//Set
		}

		public byte Type
		{
			get
			{
				return GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_TYPE);
			}
			set
			{
                SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_TYPE, value);
			}//Set
		}
        
        //' My way of getting the TypeStr for TRXC. No support from API for this info....
        //' HardwareID can be used to figure it out.
        [System.Runtime.CompilerServices.IndexerName("TypeStr")]
        public string this[string hwid = null]
        {

            get
            {
                string retVal = null;

                // An explicit hwid skips the device query; a null or empty one reads HwID, which
                // may itself return null.
                if (string.IsNullOrEmpty(hwid))
                {
                    hwid = HwID;
                }
                if (hwid != null && hwid.Length >= 17)
                {
                    // Mid is 1-based, so this takes characters 13-16 (zero-based 12-15). Example:
                    // a 20-character ID with "5084" there yields "BB4".
                    string sSubStr = Microsoft.VisualBasic.Strings.Mid(hwid, 13, 4);
                    if (sSubStr == "5081")
                    {
                        retVal = "BB1";
                    }
                    else if (sSubStr == "5084")
                    {
                        retVal = "BB4";
                    }
                    else
                    {
                        retVal = "Unknown";
                    }
                }
                else
                { //no hwid or hwid len is < 17 -> can't determine variant from ID
                    byte type = Type;
                    // A missing ID or one shorter than 17 characters always produces this text.
                    retVal = "Unknown BB";
                }
                return retVal;
            }
        }
	}
}
