namespace InfraStructureComponent
{
	/// <summary>
	/// A beacon on a transceiver port. Parameters hides the base property, as in Transceiver45.
	/// </summary>
	internal class Beacon : Transceiver
	{
		private BeaconParameters moParameters;

		public Beacon()
		{
			moParameters = new BeaconParameters();
			moParameters.MyTransceiver = this;
		}

		public new BeaconParameters Parameters
		{
			get
			{
				return moParameters;
			}
		}
	}
}
