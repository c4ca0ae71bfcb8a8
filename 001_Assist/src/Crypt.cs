using Microsoft.VisualBasic;
using System;

namespace Assist
{
        /// <summary>
        /// Reverses a shift of one character code. Errors are logged under the module name
        /// "GB_Registry".
        /// </summary>
        class Crypt
        {
            private ErrorTrappper errorTrappper = new ErrorTrappper();
            private string moduleName = "GB_Registry";

            /// <summary>
            /// Each character becomes the one whose code is one lower. For example, "Bcd" becomes
            /// "Abc", and an empty input gives "".
            /// </summary>
            public string subtractOneAscii(bool debugMode, string toDecrypt)
            {
                string decryptedString = "";
                string procedureName = "subtractOneAscii";
                String subProcedureName = "errorTest";
                String errorLine = "0";
                try
                {
                    subProcedureName = "errorTest";
                    char[] charArray = toDecrypt.ToCharArray();
                    foreach (Char c in charArray)
                    {
                        int ascii = Strings.Asc(c);
                        ascii = ascii - 1;
                        // A code of 0 would become -1, so it wraps around to 255 and the result
                        // stays in the single-byte range.
                        if(ascii == -1)
                        {
                            ascii = 255;
                        }
                        // Strings.Asc and Strings.Chr use the current ANSI code page, so
                        // characters outside it may not round-trip. An exception partway through
                        // returns only the characters decoded so far.
                        decryptedString = decryptedString + Strings.Chr(ascii);
                    }

                }
                catch (Exception ex)
                {
                    subProcedureName = "catchGen";
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
                }

                return decryptedString;
            }
        }
}
