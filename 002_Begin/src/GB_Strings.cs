using System;

namespace Begin
{
    /// <summary>
    /// Substring helpers; an out-of-range count or a null string is logged and gives an empty
    /// string instead of throwing.
    /// </summary>
    class GB_Strings
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Strings";

        public string rightMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "rightMostChar";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // An empty string makes the start index -1, so the error is logged and an empty
                // string is returned.
                returnValue = stringToProcess.Substring(len - 1, 1);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
        public string minusRightMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "minusRightMostChar";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // For example abc gives ab; an empty input is logged and gives an empty string.
                returnValue = stringToProcess.Substring(0, len - 1);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
        public string minusRightMostChars(bool debugMode, string stringToProcess, int noOfCharsToRemove)
        {
            string returnValue = "";

            string procedureName = "minusRightMostChars";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // noOfCharsToRemove must be between 0 and the length; for example abcde with 2
                // gives abc.
                returnValue = stringToProcess.Substring(0, len - noOfCharsToRemove);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        public string leftMostChar(bool debugMode, string stringToProcess, string calledBy, string extraInfo)
        {
            string returnValue = "";

            string procedureName = "leftMostChar";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // An empty string throws here and gives an empty result, so it cannot be told
                // apart from a failed comparison.
                returnValue = stringToProcess.Substring(0, 1);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
        public string minusLeftMostChar(bool debugMode, string stringToProcess)
        {
            string returnValue = "";

            string procedureName = "minusLeftMostChar";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // For example abc gives bc; a one-character string gives an empty string without
                // an error.
                returnValue = stringToProcess.Substring(1, len - 1);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
        public string minusLeftMostChars(bool debugMode, string stringToProcess, int noOfCharsToRemove)
        {
            string returnValue = "";

            string procedureName = "minusLeftMostChars";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // For example abcde with 2 gives cde.
                returnValue = stringToProcess.Substring(noOfCharsToRemove, len - noOfCharsToRemove);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        public string right(bool debugMode, string stringToProcess, int noOfChars)
        {
            string returnValue = "";

            string procedureName = "right";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                // For example abcde with 2 gives de; asking for more characters than the string
                // holds is logged and gives an empty string.
                returnValue = stringToProcess.Substring(len - noOfChars, noOfChars);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        public string left(bool debugMode, string stringToProcess, int noOfChars)
        {
            string returnValue = "";

            string procedureName = "left";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // For example abcde with 2 gives ab.
                returnValue = stringToProcess.Substring(0, noOfChars);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        public string rightMostChars_RemovingFromLeft(bool debugMode, string stringToProcess, int noOfCharsToRemoveFromLeft)
        {
            string returnValue = "";

            string procedureName = "right";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                int noOfCharsRemaining = len - noOfCharsToRemoveFromLeft;
                // len - noOfCharsRemaining equals noOfCharsToRemoveFromLeft, so this matches
                // minusLeftMostChars; for example abcde with 2 gives cde.
                returnValue = stringToProcess.Substring(len - noOfCharsRemaining, noOfCharsRemaining);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        public string rightMostCharsStartingAt(bool debugMode, string stringToProcess, int startingAt)
        {
            string returnValue = "";

            string procedureName = "right";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                int len = stringToProcess.Length;
                int noOfCharsRemaining = len - startingAt;
                // startingAt is zero-based; for example abcde with 1 gives bcde.
                returnValue = stringToProcess.Substring(startingAt, noOfCharsRemaining);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
    }
}
