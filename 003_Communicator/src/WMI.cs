using System;
using System.Management;

namespace Communicator
{
    class WMI
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "WMI";

        InternalConfig internalConfig = new InternalConfig();

        public string getMotherBoardID()
        {
            string result = "";
            string procedureName = "getMotherBoardID";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");
                scope.Connect();
                ManagementObject wmiClass = new ManagementObject(scope, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());
                foreach (PropertyData propertyData in wmiClass.Properties)
                {
                    if (propertyData.Name == "SerialNumber")
                        result = Convert.ToString(propertyData.Value).Trim();
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string information()
        {
            string result = "";
            string procedureName = "information";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Json gbJson = new GB_Json();

                string strReturn = "item_not_found"; // This initial value can be used for testing to see where we are handling notFound status.

                int valuesReturned = 0;

                try
                {
                    ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");
                    scope.Connect();
                    ManagementObject wmiClass = new ManagementObject(scope, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());


                    if (wmiClass == null)
                    {
                        strReturn = singlePairStringStore("Trapped Null", "Object is null");
                    } else
                    {
                        if(wmiClass.Properties == null)
                        {
                            strReturn = singlePairStringStore("Trapped Null", "Second tier is null");
                        }
                        else
                        {
                            foreach (PropertyData propertyData in wmiClass.Properties)
                            {
                                valuesReturned = valuesReturned + 1;

                                gbJson.add_name_valuePair(internalConfig.get_icDebugMode(), propertyData.Name, Convert.ToString(propertyData.Value).Trim());
                            }
                            gbJson.surroundAsObject(internalConfig.get_icDebugMode());
                        

                            if(valuesReturned > 0)
                            {
                                strReturn = gbJson.stringStore;
                            }   else
                            {
                                strReturn = singlePairStringStore("No Errors", "No items found");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    strReturn = singlePairStringStore("Local Error", e.Message);
                }

                result = "[" + strReturn + "]";
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        private string singlePairStringStore(string fieldName, string fieldValue)
        {
            GB_Json gbJson = new GB_Json();
            string procedureName = "singlePairStringStore";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                gbJson.add_name_valuePair(internalConfig.get_icDebugMode(), fieldName, fieldValue);
                gbJson.surroundAsObject(internalConfig.get_icDebugMode());
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return gbJson.stringStore;
        }
    }
}
