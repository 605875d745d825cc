/*
 * Base device data: an application start address and a free-form Tag; GetObjectValue stores value
 * types in Tag as boxed copies.
 */
namespace InfraStructureComponent
{
	public class IsBaseDevice
	{
		
		private int mApplicationStartAddress;
		
		private object moTag;
		public IsBaseDevice()
		{
		}

		public int ApplicationStartAddress
		{
			get
			{
				return mApplicationStartAddress;
			}
			set
			{
				mApplicationStartAddress = value;
			}
		}
		public object Tag
		{
			get
			{
				return moTag;
			}
			set
			{
				moTag = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
			}
		}

	}
}
