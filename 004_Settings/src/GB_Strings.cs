/*
 * Small string helpers that return or drop the first or last character. Each catches its own
 * exceptions, so a null or too-short input gives an empty string and a report to errorTrappper
 * instead of a throw.
 */
using System;

namespace Settings
{
    class GB_Strings
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Strings";
        private InternalConfig internalConfig = new InternalConfig();

        /// <summary>
        /// Returns the last character, so abc gives c. An empty input makes Substring(-1, 1) throw,
        /// and the result is then empty.
        /// </summary>
        public string rightMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "rightMostChar";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                int numCount = stringToProcess.Length;
                returnValue = stringToProcess.Substring((numCount - 1), 1);
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }


        /// <summary>
        /// Returns all but the last character, so abc gives ab. For an empty input the length of -1
        /// throws, and the result is empty.
        /// </summary>
        public string minusRightMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "minusRightMostChar";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                int numCount = stringToProcess.Length;
                returnValue = stringToProcess.Substring(0, (numCount - 1));
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the first character, so abc gives a. An empty input throws inside the method and
        /// yields an empty string.
        /// </summary>
        public string leftMostChar(bool debugMode, string stringToProcess, string calledBy, string extraInfo)
        {
            string returnValue = "";

            string procedureName = "leftMostChar";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                returnValue = stringToProcess.Substring(0, 1);
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }


        /// <summary>
        /// Returns everything after the first character: for abc, Substring(1, 2) gives bc. A
        /// one-character input gives an empty string without error, and an empty input throws and
        /// also yields an empty string.
        /// </summary>
        public string minusLeftMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "minusLeftMostChar";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                int numCount = stringToProcess.Length;
            returnValue = stringToProcess.Substring(1, (numCount - 1));
        }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

        return returnValue;
        }


    }
}
