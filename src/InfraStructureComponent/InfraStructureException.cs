/*
 * Application exception that carries a single byte return code, readable through ReturnCode.
 */
using System;
namespace InfraStructureComponent
{
	internal class InfraStructureException : System.ApplicationException
	{
		private byte mbReturnCode;

		public InfraStructureException(byte returnCode)
		{
			mbReturnCode = returnCode;
		}

		public byte ReturnCode
		{
			get
			{
				return mbReturnCode;
			}
		}
	}
}
