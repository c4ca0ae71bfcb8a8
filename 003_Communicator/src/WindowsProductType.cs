using System;

namespace Communicator
{
    class WindowsProductType
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "GB_WinInfo";

        InternalConfig internalConfig = new InternalConfig();
        public string getProdType(string workingPathDoubleBackSlash)
        {
            string procedureName = "getProdType";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            string result = "Not Found";
            try
            {
                GB_Registry gbRegistry = new GB_Registry();

                string value = gbRegistry.getString(internalConfig.get_icDebugMode(),
                    internalConfig.get_serverMode(), workingPathDoubleBackSlash, "HKEY_CLASSES_ROOT",
                    ".nyx", "t",
                    false, "Form1_Load->prepareToPostJson->Live->winProdType").Trim();
                if (value.Equals("4"))
                {
                    result = "Titanium";
                } else if (value.Equals("3"))
                {
                    result = "Platinum";
                } else if (value.Equals("2"))
                {
                    result = "Gold";
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }
    }
}
