/*
 * Transceiver variant whose Parameters hides the base property and returns Trx45Parameters bound
 * to this instance.
 */
namespace InfraStructureComponent
{
	internal class Transceiver45 : Transceiver
	{
		private Trx45Parameters moParameters;

		public Transceiver45()
		{
			moParameters = new Trx45Parameters();
			moParameters.MyTransceiver = this;
		}
		

		public Trx45Parameters Parameters
		{
			get
			{
				return moParameters;
			}
		}
	}
}
