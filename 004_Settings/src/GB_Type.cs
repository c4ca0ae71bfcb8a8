/*
 * Reads an integer from entry t of HKEY_CLASSES_ROOT\.nyx through GB_Registry.entryValue,
 * returning 0 when no usable number is stored.
 */
using System;

namespace Settings
{
    class GB_Type
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Version";
        private InternalConfig internalConfig = new InternalConfig();

        public int getGB_Type(bool debugMode)
        {
            int returnValue = 0;
            string procedureName = "getGB_Type";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                GB_Registry gb_registry = new GB_Registry();
               
                string regValue = gb_registry.entryValue(debugMode, "t");
                // A missing or blank entry leaves the result at 0. int.Parse accepts surrounding
                // spaces, so 3 with spaces around it gives 3. Non-numeric or out-of-range text
                // throws and also leaves 0.
                if (!regValue.Trim().Equals(""))
                {
                    returnValue = int.Parse(regValue);
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }

    }
}
