using System;

using Microsoft.VisualBasic;

namespace Begin
{
    /// <summary>
    /// Builds JSON text by plain string concatenation into stringStore; names and values are never
    /// escaped, so a quote or backslash inside them yields invalid JSON.
    /// </summary>
    class GB_Json
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Json";
        const string quote = "\"";

        public string stringStore = "";
        /// <summary>
        /// Counts pairs since the last reset and decides whether a comma goes before the next pair;
        /// surroundAsObject, surroundAsArray, addComma and clear set it back to zero.
        /// </summary>
        int name_valuePairCount = 0;

        public void add_name_valuePair(string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // The count goes up before the check, so the first pair after a reset gets no
                // leading comma and every later one does.
                name_valuePairCount = name_valuePairCount + 1;
                if (name_valuePairCount > 1) { stringStore = stringStore + ","; }
                // Writes "name":"value", for example fieldName a and fieldValue 1 give "a":"1".
                stringStore = stringStore + quote + fieldName + quote + ":" + quote + fieldValue + quote;
                return;
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Same as add_name_valuePair, but the value goes in as given, so numbers, true/false or an
        /// already built object or array can be embedded; the caller must pass valid JSON text.
        /// </summary>
        public void add_name_valuePair_noQuotesOnValue(string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                name_valuePairCount = name_valuePairCount + 1;
                if (name_valuePairCount > 1) { stringStore = stringStore + ","; }
                stringStore = stringStore + quote + fieldName + quote + ":" + fieldValue;
                return;
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Wraps everything stored so far in braces and resets the pair count, so the next pair
        /// starts a new comma sequence.
        /// </summary>
        public void surroundAsObject(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                name_valuePairCount = 0;
                stringStore = "{" + stringStore + "}";
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Wraps everything stored so far in brackets; with two objects joined by addComma this
        /// gives [{...}, {...}].
        /// </summary>
        public void surroundAsArray(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                name_valuePairCount = 0;
                stringStore = "[" + stringStore + "]";
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Joins two finished objects or arrays; the count reset stops the next pair from adding a
        /// second comma.
        /// </summary>
        public void addComma(bool debugMode)
        {
            string procedureName = "addComma";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                name_valuePairCount = 0;
                stringStore = stringStore + ", ";
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Empties the store and resets the count so the builder can be reused.
        /// </summary>
        public void clear(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                stringStore = "";
                name_valuePairCount = 0;
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
        /// <summary>
        /// Returns the text between one outer pair of braces, for example {"a":"1"} gives "a":"1";
        /// returns an empty string when the input does not start with { and end with }, or has
        /// fewer than two characters.
        /// </summary>
        public string removeCurlyBraces(bool debugMode, string stringToProcess)
        {
            string returnValue = "";
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                GB_Strings gB_Strings = new GB_Strings();
                // The length check keeps a lone "{" from matching as both the first and the last
                // character.
                if (stringToProcess.Length > 1)
                {
                    if (gB_Strings.leftMostChar(debugMode, stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length.ToString()) == "{" && gB_Strings.rightMostChar(debugMode, stringToProcess) == "}")
                    {
                        stringToProcess = gB_Strings.minusLeftMostChar(debugMode, stringToProcess);
                        returnValue = gB_Strings.minusRightMostChar(debugMode, stringToProcess);
                    }
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
        /// <summary>
        /// Strips one pair of surrounding double quotes; anything not quoted on both ends comes
        /// back as an empty string, not unchanged.
        /// </summary>
        public string removeQuotes(bool debugMode, string stringToProcess)
        {
            string returnValue = "";
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                GB_Strings gB_Strings = new GB_Strings();
                // With no length check, a single " matches both ends and gives an empty result; an
                // empty or null input makes the helpers log an error and the result stays empty.
                if (gB_Strings.leftMostChar(debugMode, stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length.ToString()) == "\"" && gB_Strings.rightMostChar(debugMode, stringToProcess) == "\"")
                {
                    stringToProcess = gB_Strings.minusLeftMostChar(debugMode, stringToProcess);
                    returnValue = gB_Strings.minusRightMostChar(debugMode, stringToProcess);
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
    }
}
