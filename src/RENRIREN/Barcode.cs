using System;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace RENRIREN
{
    /// <summary>
    /// A 17-character label code. Characters 3-7 and 8-12 are the numeric ID (see
    /// GenericDisplayPacket.CreateId) and characters 13-16 the PL type, e.g. 1536. The
    /// constructor throws if the code does not have that form.
    /// </summary>
    public class Barcode
    {
        private string mCode;

        public Barcode(string code)
        {
            if (code == null || code.Length != 17 || !Regex.IsMatch(code, "^..[0-9]{14}"))
            {
                throw new Exception("Invalid barcode! " + Constants.vbCrLf + "A barcode must be 17 characters with digits in positions 3 to 16.");
            }
            mCode = code;
        }

        /// <summary>The code as given.</summary>
        public string Code
        {
            get { return mCode; }
        }

        /// <summary>Characters 13-16 of the code.</summary>
        public string PLType
        {
            get { return Strings.Mid(mCode, 13, 4); }
        }
    }
}
