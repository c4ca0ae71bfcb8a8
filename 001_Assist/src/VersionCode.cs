using System;

namespace Assist
{
    class VersionCode
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "VersionCode";

        /// <summary>
        /// Stores this build's version code as csdv under HKEY_CLASSES_ROOT\.nyx, the installed
        /// version that Settings shows and compares with the update server's.
        /// </summary>
        public void setVersionCode(bool debugMode, string versionCode)
        {
            string procedureName = "setVersionCode";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Registry gB_Registry = new GB_Registry();
                gB_Registry.saveString("HKEY_CLASSES_ROOT", ".nyx", "csdv", versionCode);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }
    }
}
