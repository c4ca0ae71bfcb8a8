using System;
using System.Security.Principal;


namespace Settings
{
    class Security
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "Security";
        InternalConfig internalConfig = new InternalConfig();


        public bool correctPassword(bool debugMode, String pText)
        {
            Boolean returnValue = false;

            String procedureName = "correctPassword";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                GB_Registry gb_Registry = new GB_Registry();
                String els = gb_Registry.decryptedEntryValue(debugMode, "els");

                if(els.Equals(pText))
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }
    }
}
