/*
 * Exception that carries a return code from the base station or a TRX and turns base-station codes
 * into readable text. The source and the code are fixed in the constructor. ReturnCodeExplanation
 * matches the code against Return_Exception values.
 */
using System;

namespace InfraStructureCmdRsp
{
	class InfraStructureCommandException : System.ApplicationException
	{
		/// <summary>
		/// Tells which side produced the return code; only BASESTATION codes get an explanation.
		/// </summary>
		public enum EXCEPTION_SOURCE
		{
			BASESTATION,
			TRX
		}

		private EXCEPTION_SOURCE mSource;
		/// <summary>
		/// Raw return code byte as reported by the device.
		/// </summary>
		private byte mbReturnCode;


		public byte InfraStructureReturnCode {
			get { return mbReturnCode; }
		}

		public string ReturnCodeExplanation {
			get {
				// This default text is returned for TRX-sourced exceptions and for any
				// base-station code not listed below.
				string sExplain = "!No explanation available!";

				if (mSource == EXCEPTION_SOURCE.BASESTATION) {
					switch (mbReturnCode) {
						// Each case casts a Return_Exception member to int so it can be compared
						// with the byte code.
						case (int) Return_Exception.RETURN_OK:
							sExplain = "No exception";
							break;

						case (int) Return_Exception.RETURN_BSBADCMD:
							sExplain = "Undefined command ID";
							break;

						case (int) Return_Exception.RETURN_BSBADPAR:
							sExplain = "Illegal get or set parameter ID";
							break;

						case (int) Return_Exception.RETURN_BSBADLEN:
							sExplain = "Too few or too many data bytes supplied with command";
							break;

						// BSBUFFOVF concerns data sent with the command, while BSBUFFRXOVF below
						// concerns data received back from a TRX.
						case (int) Return_Exception.RETURN_BSBUFFOVF:
							sExplain = "An internal buffer could not hold all data bytes supplied with the command";
							break;

						case (int) Return_Exception.RETURN_BSBADMODE:
							sExplain = "Command may not be sent as a broadcast message to all TRXes";
							break;

						case (int) Return_Exception.RETURN_BSBADADDR:
							sExplain = "An illegal TRX address was specified";
							break;

						case (int) Return_Exception.RETURN_NORESP:
							sExplain = "No command response was received from TRX";
							break;

						case (int) Return_Exception.RETURN_BADRESP:
							sExplain = "Command response from TRX was corrupt";
							break;

						case (int) Return_Exception.RETURN_ADDRCOLTA:
							sExplain = "Mismatch between command transmitted and response received from TRX";
							break;

						case (int) Return_Exception.RETURN_BSBADPARLEN:
							sExplain = "Command parameter is out of range";
							break;

						case (int) Return_Exception.RETURN_BSINVBITS:
							sExplain = "IR Frame not containing a multiple of 8 bits";
							break;

						case (int) Return_Exception.RETURN_I2CNOTAVAIL:
							sExplain = "I2C bus temporarily used by internal TRXD process when temperature sensor is read";
							break;

						case (int) Return_Exception.RETURN_I2C_ALTERAPROGFAIL:
							sExplain = "Downloading of new Altera image failed";
							break;

						case (int) Return_Exception.RETURN_I2C_ILLEGALSTATE:
							sExplain = "E2PROM is in internal write state or I2C bus temporarily used by an internal TRXD process";
							break;

						case (int) Return_Exception.RETURN_I2C_COMMERR:
							sExplain = "Fatal I2C bus communication error";
							break;

						case (int) Return_Exception.RETURN_DATASTORE_MEMERR:
							sExplain = "Data couldnt be written to memory";
							break;

						case (int) Return_Exception.RETURN_STATE_CONTINUOUS_SEND:
							sExplain = "Command couldnt be performed while frames are sent continously";
							break;

						case (int) Return_Exception.RETURN_BSBUFFRXOVF:
							sExplain = "An internal buffer couldnt hold all data bytes received with a response from a TRX";
							break;

						case (int) Return_Exception.RETURN_BS_MAXTRXNROVF:
							sExplain = "The limit for maximum number of TRXes was exceeded";
							break;

						case (int) Return_Exception.RETURN_BS_RIMERROR:
							sExplain = "A RIM exception error was detected while RIM bytes was processed";
							break;

						// The text for RETURN_BADPARAM refers only to setting transmit power while
						// IR frames are being sent.
						case (int) Return_Exception.RETURN_BADPARAM:
							sExplain = "The transmit power can not be set during transmission of IR frames";
							break;

						case (int) Return_Exception.RETURN_RXMASK_TOO_BIG:
							sExplain = "Receive mask is too large (larger than specified with RXMASKLIM parameter)";
							break;
					}
				}
				// An unknown code returns the default text; no case throws.
				return sExplain;
			}
		}

		/// <summary>
		/// The message goes to ApplicationException. Source and code have no setters, so they
		/// cannot change after construction.
		/// </summary>
		public InfraStructureCommandException(string message, EXCEPTION_SOURCE source, byte returnCode) : base( message)
		{
			mSource = source;
			mbReturnCode = returnCode;
		}
	}
}
