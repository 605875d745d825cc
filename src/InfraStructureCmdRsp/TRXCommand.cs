/*
 * Abstract base for TRX commands. Each subclass supplies its command code and builds its own TRX
 * request frame. The base holds the shared broadcast flag and the target address.
 */
using CommPackets;


namespace InfraStructureCmdRsp
{
	public abstract class TRXCommand
	{
		public delegate void ResponseReturnedEventHandler(BSResponse o);

		#region members
		private bool mblnBroadCast;
		private byte mbAddress;
		ResponseReturnedEventHandler ResponseReturnedEvent;
		#endregion

		#region abstract
		public abstract TRX_COMMANDS Command { get; }
		public abstract TRXRequestFrame AsTRXRequestFrame{ get;}
		#endregion

		#region event declarations
		public event ResponseReturnedEventHandler ResponseReturned {
			add {
				// Handlers are combined on and removed from the private delegate field by hand.
				ResponseReturnedEvent = (ResponseReturnedEventHandler)System.Delegate.Combine(ResponseReturnedEvent, value);
			}
			remove {
				ResponseReturnedEvent = (ResponseReturnedEventHandler)System.Delegate.Remove(ResponseReturnedEvent, value);
			}
		}
		#endregion

		#region properties
		public bool Broadcast {
			get { return mblnBroadCast; }
			set { mblnBroadCast = value; }
		}
		
		/// <summary>
		/// The base-station wrappers read this value; TRXCommands sets it to 255 when broadcasting.
		/// </summary>
		public byte Address {
			get { return mbAddress; }
			set { mbAddress = value; }
		}
		#endregion

		protected TRXCommand()
		{
		}
	}
}
