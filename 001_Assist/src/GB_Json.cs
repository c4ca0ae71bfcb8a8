using System;
using System.Linq;

namespace Assist
{
    /// <summary>
    /// Builds JSON text by string concatenation in stringStore. Names and values are not escaped.
    /// </summary>
    class GB_Json
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Json";
        public String stringStore = "";
        private int name_valuePairCount = 0;
        private const string quote = "\"";

        //used when you wish to return a key value pair ( "Message": "ok" )
        public void add_name_valuePair(string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                // The counter decides whether a separating comma is needed. Any method that wraps
                // or appends to the text resets it, so the next pair starts without a comma.
                name_valuePairCount++;
                if(name_valuePairCount> 1)
                {
                    stringStore = stringStore + @",";
                }
                stringStore = stringStore + @"""" + fieldName + @""":""" + fieldValue + @"""";
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        public void add_name_valuePair_noQuotesOnValue(string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                name_valuePairCount++;
                if (name_valuePairCount > 1)
                {
                    stringStore = stringStore + @",";
                }
                // The value is inserted as is, so it must already be valid JSON such as a number,
                // true, or a nested object.
                stringStore = stringStore + @"""" + fieldName + @""":" + fieldValue;
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        // name is intentional to subtype from java..
        public void surroundAsObject( )
        {
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                name_valuePairCount = 0;
                // For example, "a":"1","b":"2" becomes {"a":"1","b":"2"}, and an empty store
                // becomes {}.
                stringStore = @"{" + stringStore + @"}";
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        // name is intentional to subtype from java..
        public void surroundAsArray(bool debugMode)
        {
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                name_valuePairCount = 0;
                stringStore = @"[" + stringStore + @"]";
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        public void addComma(bool debugMode)
        {
            string procedureName = "addComma";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                name_valuePairCount = 0;
                // Used between wrapped objects. The counter reset stops the next pair from adding
                // a second comma.
                stringStore = stringStore + @", ";
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        public void clear(bool debugMode)
        {
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                stringStore = "";
                name_valuePairCount = 0;
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        /// <summary>
        /// Returns the text without its outer braces. Returns "" when the text is shorter than two
        /// characters or is not wrapped in braces.
        /// </summary>
        public String removeCurlyBraces(string stringToProcess)
        {
            string returnString = "";
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                GB_Strings strings = new GB_Strings();
                if (stringToProcess.Length > 1)
                {
                    if (strings.leftMostChar(stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length).Equals(@"{") && strings.rightMostChar(stringToProcess).Equals(@"}"))
                    {
                        stringToProcess = strings.minusLeftMostChar(stringToProcess);
                        returnString = strings.minusRightMostChar(stringToProcess);
                    }
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnString;
        }

        public String removeQuotes(string stringToProcess)
        {
            string returnString = "";
            string procedureName = "procedureName";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                GB_Strings strings = new GB_Strings();
                // Unlike removeCurlyBraces there is no length check. What happens on an empty or
                // one-character input depends on GB_Strings. Unquoted text gives "".
                if (strings.leftMostChar(stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length).Equals(@"""") && strings.rightMostChar(stringToProcess).Equals(@""""))
                {
                    stringToProcess = strings.minusLeftMostChar(stringToProcess);
                    returnString = strings.minusRightMostChar(stringToProcess);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnString;
        }
    }
}
