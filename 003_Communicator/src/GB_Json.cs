using System;

namespace Communicator
{
    /// <summary>
    /// Builds JSON text by plain concatenation into stringStore. Names and values are inserted as
    /// given, without escaping.
    /// </summary>
    class GB_Json
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "GB_Json";
        public string stringStore = "";

        int name_valuePairCount = 0;

        /// <summary>
        /// Appends "name":"value", with a comma before every pair but the first.
        /// </summary>
        public void add_name_valuePair(bool debugMode, string fieldName, string fieldValue)
        {
            string procedureName = "add_name_valuePair";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                name_valuePairCount++;
                if (name_valuePairCount > 1)
                {
                    stringStore = stringStore + ",";
                }

                stringStore = stringStore + @"""" + fieldName + @""":""" + fieldValue + @"""";
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Wraps everything built so far in braces and resets the pair count.
        /// </summary>
        public void surroundAsObject(bool debugMode)
        {
            string procedureName = "surroundAsObject";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                name_valuePairCount = 0;
                stringStore = "{" + stringStore + "}";
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Resets both the text and the pair count.
        /// </summary>
        public void clear(bool debugMode)
        {
            string procedureName = "clear";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                stringStore = "";
                name_valuePairCount = 0;
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
        }
    }
}
