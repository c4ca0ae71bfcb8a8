using System;
using System.Management;
using System.Reflection;

namespace Settings
{
    class Serial
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "WMI";
        InternalConfig internalConfig = new InternalConfig();

        public String fsoFirstFixedSerialNumber(Boolean debugMode)
        {
            String returnValue = "NotFound";

            String procedureName = "fsoFirstFixedSerialNumber";
            String subProcedureName = "fsoFirstFixedSerialNumber";
            String errorLine = "0";

            try
            {
                Type typeFSO = Type.GetTypeFromProgID("Scripting.FileSystemObject");
                errorLine = "1";

                if (typeFSO == null)
                {
                    returnValue = "Trapped Null - typeFSO not found";
                }
                else
                {
                    object fso = Activator.CreateInstance(typeFSO);
                    errorLine = "2";

                    if(fso == null)
                    {
                        returnValue = "Trapped Null - fso not found";
                    }
                    else // Not null.
                    {
                        errorLine = "3";
                        object drivesObject = typeFSO.InvokeMember("Drives", BindingFlags.GetProperty, null, fso, null);

                        if (drivesObject == null)
                        {
                            returnValue = "Trapped Null - drives not found";
                        }
                        else
                        {
                            Type typedDrives = drivesObject.GetType();

                            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)typedDrives.InvokeMember("GetEnumerator", BindingFlags.IgnoreCase | BindingFlags.InvokeMethod, null, drivesObject, null);

                            int value = (int)typedDrives.InvokeMember("Count", BindingFlags.GetProperty, null, drivesObject, null);

                            while (enumerator.MoveNext())
                            {
                                object itemObject = enumerator.Current;

                                Type typedDrive = itemObject.GetType();

                                returnValue = ((int)typedDrive.InvokeMember("SerialNumber", BindingFlags.GetProperty, null, itemObject, null)).ToString().Trim();

                                break;
                            }
                        }
                    }
                }

                if(returnValue.Equals(""))
                {
                    returnValue = "NotFound";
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
