namespace InfraStructureCmdRsp
{
	/// <summary>
	/// What a transceiver answered: the base station's exception code (255 when no frame came
	/// back) and the data bytes.
	/// </summary>
	public class TRXResponse
	{
		public byte Exception { get; set; }
		public byte[] DataBytes { get; set; }
	}
}
