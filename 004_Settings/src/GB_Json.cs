/*
 * Builds a JSON text step by step in the public stringStore field. Each add call appends a
 * "name":value pair and puts a comma before every pair after the first. surroundAsObject and
 * surroundAsArray wrap everything gathered so far in braces or brackets. name_valuePairCount is
 * the shared state that decides whether a comma is needed, and surroundAsObject, surroundAsArray,
 * addComma and clear all set it back to zero. For example, adding a=1 and b=2 and then calling
 * surroundAsObject gives {"a":"1","b":"2"}. Each method catches its own exceptions and hands them
 * to errorTrappper instead of throwing.
 */
using System;

namespace Settings
{
    class GB_Json
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Json";
        private InternalConfig internalConfig = new InternalConfig();
        /// <summary>
        /// Holds the text built so far, and callers read the finished JSON straight from it;
        /// assigning to it directly leaves name_valuePairCount unchanged.
        /// </summary>
        public string stringStore = "";

        /// <summary>
        /// Counts the pairs added since the last reset. Only a value above 1 adds the separating
        /// comma, so the first pair after any reset never gets one.
        /// </summary>
        private int name_valuePairCount = 0;
        private const string quote = "\"";

        public void add_name_valuePair(bool debugMode, string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                name_valuePairCount++;
                if (name_valuePairCount > 1)
                {
                    stringStore = stringStore + ",";
                }

                // Name and value go in exactly as given, with no escaping, so name x with value 5
                // appends "x":"5".
                stringStore = stringStore + @"""" + fieldName + @""":""" + fieldValue + @"""";

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }


        /// <summary>
        /// Same as add_name_valuePair except that the value is left unquoted, so a number, true,
        /// false or text already built as JSON can be passed. Name n with value 5 appends "n":5.
        /// </summary>
        public void add_name_valuePair_noQuotesOnValue(string fieldName, string fieldValue)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                name_valuePairCount++;
                if (name_valuePairCount > 1)
                {
                    stringStore = stringStore + ",";
                }

                stringStore = stringStore + @"""" + fieldName + @""":" + fieldValue;

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }



        public void surroundAsObject(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                // After this reset, the next pair gets no comma and lands right after the closing
                // brace. Callers must call addComma first if they want another element.
                name_valuePairCount = 0;
                stringStore = "{" + stringStore + "}";

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }

        public void surroundAsArray(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                name_valuePairCount = 0;
                stringStore = "[" + stringStore + "]";

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }

        public void addComma(bool debugMode)
        {
            string procedureName = "addComma";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                // The reset keeps the next pair from adding its own comma on top of this one.
                // Starting from {"a":"1"} and then adding b gives {"a":"1"}, "b":"2".
                name_valuePairCount = 0;
                stringStore += ", ";

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }

        public void clear(bool debugMode)
        {
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                stringStore = "";
                name_valuePairCount = 0;

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }


        /// <summary>
        /// Strips one leading { and one trailing } when both are present and the string has at
        /// least two characters, so {"a":"1"} gives "a":"1". In every other case, including null,
        /// the result is an empty string rather than the input.
        /// </summary>
        public string removeCurlyBraces(bool debugMode, string stringToProcess)
        {
            string buildNbr = "";
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                GB_Strings gb_strings = new GB_Strings();
                if (stringToProcess.Length > 1)
                {
                    if (gb_strings.leftMostChar(debugMode, stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length.ToString()).Equals("{") && gb_strings.rightMostChar(debugMode, stringToProcess).Equals("}"))
                    {
                        stringToProcess = gb_strings.minusLeftMostChar(debugMode, stringToProcess);
                        buildNbr = gb_strings.minusRightMostChar(debugMode, stringToProcess);

                    }
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return buildNbr;
        }


        /// <summary>
        /// Strips a surrounding pair of double quotes, so "abc" gives abc. There is no length
        /// check, so a lone quote character or an empty string falls through to GB_Strings, whose
        /// own catch turns the out-of-range substring into an empty result.
        /// </summary>
        public string removeQuotes(bool debugMode, string stringToProcess)
        {
            string buildNbr = "";
            string procedureName = "procedureName";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                GB_Strings gb_strings = new GB_Strings();
                if (gb_strings.leftMostChar(debugMode, stringToProcess, "removeCurlyBraces", "stringToProcess.Length: " + stringToProcess.Length.ToString()).Equals("\"") && gb_strings.rightMostChar(debugMode, stringToProcess).Equals("\""))
                {
                    stringToProcess = gb_strings.minusLeftMostChar(debugMode, stringToProcess);
                    buildNbr = gb_strings.minusRightMostChar(debugMode, stringToProcess);

                }


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return buildNbr;
        }




    }
}
