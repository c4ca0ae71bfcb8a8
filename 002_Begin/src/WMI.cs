using System;
using System.Windows.Forms;
using System.Management;

namespace Begin
{
    class WMI
    {
        private readonly ErrorTrappper errorTrappper = new ErrorTrappper();
        private readonly string moduleName = "WMI";
        private readonly InternalConfig internalConfig = new InternalConfig();

        public string getMotherBoardID()
        {
            string mbID = "";
            const string procedureName = "getMotherBoardID";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");
                scope.Connect();
                ManagementObject wmiClass = new ManagementObject(scope, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());
                foreach (PropertyData propData in wmiClass.Properties)
                {
                    if (propData.Name == "SerialNumber")
                    {
                        mbID = Convert.ToString(propData.Value).Trim();
                    }
                }
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }

            return mbID;
        }

        public string information()
        {
            // Outputs ALL information return in the pair array
            string information = "";
            const string procedureName = "information";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {

                GB_Json gB_Json = new GB_Json();
                string strJSON = "item_not_found";
                int lineCounter = 0;
                try
                {
                    ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");
                    scope.Connect();
                    ManagementObject wmiClass = new ManagementObject(scope, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());
                    if (wmiClass == null)
                    {
                        strJSON = singlePairStringStore("Trapped Null", "Object is null");
                    }
                    else
                    {
                        if (wmiClass.Properties == null)
                        {
                            strJSON = singlePairStringStore("Trapped Null", "Second tier is null");

                        }
                        else
                        {

                            foreach (PropertyData propData in wmiClass.Properties)
                            {
                                lineCounter++;
                                gB_Json.add_name_valuePair(propData.Name, Convert.ToString(propData.Value).Trim());
                            }
                            gB_Json.surroundAsObject(InternalConfig.icTestMode);

                            if (lineCounter > 0)
                            {
                                strJSON = gB_Json.stringStore;
                            }
                            else
                            {
                                strJSON = singlePairStringStore("No Errors", "No items found");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    strJSON = singlePairStringStore("Local Error", e.Message);
                }
                information = "[" + strJSON + "]";
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }

            return information;
        }

        #region
        private string singlePairStringStore(string fieldName, string fieldValue)
        {

            GB_Json gB_Json = new GB_Json();
            const string procedureName = "singlePairStringStore";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                gB_Json.add_name_valuePair(fieldName, fieldValue);
                gB_Json.surroundAsObject(InternalConfig.icTestMode);
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return gB_Json.stringStore;
        }
        #endregion

    }
}
