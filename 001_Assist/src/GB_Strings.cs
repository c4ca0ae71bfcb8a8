using System;

namespace Assist
{
    /// <summary>
    /// Single-character helpers; an empty or null string is logged and gives "".
    /// </summary>
    class GB_Strings
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Strings";

        public string rightMostChar(string stringToProcess)
        {
            string returnValue = "";
            string procedureName = "rightMostChar";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                returnValue = stringToProcess.Substring(stringToProcess.Length - 1, 1);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnValue;
        }

        public string minusRightMostChar(string stringToProcess)
        {
            string returnValue = "";
            string procedureName = "minusRightMostChar";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                returnValue = stringToProcess.Substring(0, stringToProcess.Length - 1);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// calledBy and extraInfo go into the error report.
        /// </summary>
        public string leftMostChar(string stringToProcess, string calledBy, string extraInfo)
        {
            string returnValue = "";
            string procedureName = "leftMostChar";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                returnValue = stringToProcess.Substring(0, 1);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), calledBy + " - " + extraInfo);
            }
            return returnValue;
        }

        public string minusLeftMostChar(string stringToProcess)
        {
            string returnValue = "";
            string procedureName = "minusLeftMostChar";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                returnValue = stringToProcess.Substring(1, stringToProcess.Length - 1);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnValue;
        }
    }
}
