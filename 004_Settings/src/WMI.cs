using System;
using System.Management;

namespace Settings
{
    class WMI
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "WMI";
        InternalConfig internalConfig = new InternalConfig();

        public String getMotherBoardID()
        {
            String returnValue = "";

            String procedureName = "getMotherBoardID";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                // Create management scope to connect

                ManagementScope msc = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");

                msc.Connect();

                // Query root\CIMV2 namespace for Win32_Baseboard

                ManagementPath path = new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\"");
                ObjectGetOptions options = new ObjectGetOptions();

                ManagementObject base_board = new ManagementObject(msc, path, options);

                // enumarate the properties

                foreach (PropertyData pd in base_board.Properties)
                {
                    if (pd.Name == "SerialNumber")
                    {
                        returnValue = Convert.ToString(pd.Value).Trim();
                    }
                 }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        public String information()
        {
            String returnValue = "";

            String procedureName = "information";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                GB_Json gb_Json = new GB_Json();

                String validResponse = "item_not_found";
                int arrayItems = 0;

                try
                {
                    // Create management scope to connect

                    ManagementScope msc = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");

                    msc.Connect();

                    // Query root\CIMV2 namespace for Win32_Baseboard
                    ManagementPath path = new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\"");
                    ObjectGetOptions options = new ObjectGetOptions();

                    ManagementObject base_board = new ManagementObject(msc, path, options);

                    if(base_board == null)
                    {
                        validResponse = singlePairStringStore("Trapped Null", "Object is null");
                    }
                    else
                    {
                        if(base_board.Properties == null)
                        {
                            validResponse = singlePairStringStore("Trapped Null", "Second tier is null");
                        }
                        else
                        {
                            // enumarate the properties
                            foreach (PropertyData pd in base_board.Properties)
                            {
                                arrayItems += 1;
                                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), pd.Name, Convert.ToString(pd.Value).Trim());
                            }

                            gb_Json.surroundAsObject(internalConfig.get_icDebugMode());

                            if (arrayItems > 0)
                            {
                                validResponse = gb_Json.stringStore;
                            }
                            else
                            {
                                validResponse = singlePairStringStore("No Errors", "No items found");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    validResponse = singlePairStringStore("Local Error", ex.Message);
                }

                returnValue = "[" + validResponse + "]";
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private String singlePairStringStore(String fieldName, String fieldValue)
        {
            GB_Json gb_Json = new GB_Json();

            String procedureName = "singlePairStringStore";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), fieldName, fieldValue);
                gb_Json.surroundAsObject(internalConfig.get_icDebugMode());
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return gb_Json.stringStore;
        }
    }
}
