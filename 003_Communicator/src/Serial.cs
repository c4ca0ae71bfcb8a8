using System;
using System.IO;
using System.Management;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.VisualBasic;

namespace Communicator
{
    class Serial
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "Serial";

        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        public string environGetDrives(Boolean debugMode)
        {
            string result = "\"not_found\"";
            string procedureName = "environGetDrives";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Json gbJson = new GB_Json();
                int i = 0;
                string strReturn = "item_not_found";

                errorLine = "1";
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    gbJson.clear(debugMode);

                    errorLine = "2";
                    if (d.IsReady == true)
                    {
                        errorLine = "3";
                        gbJson.add_name_valuePair(debugMode, "DriveType", d.DriveType.ToString());
                        gbJson.add_name_valuePair(debugMode, "Name", d.Name.Replace("\\", ""));
                        gbJson.add_name_valuePair(debugMode, "DriveFormat", d.DriveFormat);
                        gbJson.add_name_valuePair(debugMode, "VolumeLabel", d.VolumeLabel);
                        gbJson.add_name_valuePair(debugMode, "IsReady", d.IsReady.ToString());
                        gbJson.add_name_valuePair(debugMode, "RootDirectory", d.RootDirectory.ToString().Replace("\\", ""));
                        gbJson.add_name_valuePair(debugMode, "TotalSize", d.TotalSize.ToString());
                        gbJson.add_name_valuePair(debugMode, "AvailableFreeSpace", d.AvailableFreeSpace.ToString());
                        gbJson.add_name_valuePair(debugMode, "TotalFreeSpace", d.TotalFreeSpace.ToString());
                    }
                    else
                    {
                        gbJson.add_name_valuePair(debugMode, "Status", "Not Ready");
                    }
                    gbJson.surroundAsObject(debugMode);
                    i = i + 1;

                    if (i.Equals(1))
                    {
                        strReturn = gbJson.stringStore;
                    } else
                    {
                        strReturn = strReturn + ", " + gbJson.stringStore;
                    }
                }
                result = "[" + strReturn + "]";                
            }
            catch (Exception e)
            {
                result = "[{\"Error Line\":\"" + errorLine + "\",\"Error Message\":\"" + e.Message.Trim() + "\"}]";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string getLogicalDiskInfo(Boolean debugMode)
        {
            string result = "\"not_found\"";
            string procedureName = "getLogicalDiskInfo";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Json gbJson = new GB_Json();
                int i = 0;
                string strReturn = "item_not_found";

                errorLine = "1";
                gbJson.add_name_valuePair(debugMode, "Drive Letter", "value_not_found");
                gbJson.add_name_valuePair(debugMode, "Logical Serial Number", "value_not_found");
                gbJson.surroundAsObject(debugMode);
                strReturn = gbJson.stringStore;

                errorLine = "2";
                ManagementObjectSearcher query = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
                if (query == null)
                {
                    errorLine = "3";
                    gbJson.clear(debugMode);
                    gbJson.add_name_valuePair(debugMode, "Trapped Null", "query not found");
                    gbJson.surroundAsObject(debugMode);
                    strReturn = gbJson.stringStore;

                } else
                {
                    errorLine = "4";
                    if (query.Get() == null)
                    {
                        errorLine = "4a";
                        gbJson.clear(debugMode);
                        gbJson.add_name_valuePair(debugMode, "Trapped Null", "query.Get() not found");
                        gbJson.surroundAsObject(debugMode);
                        strReturn = gbJson.stringStore;

                    } else
                    {
                        errorLine = "4_1";
                        foreach (ManagementObject obj in query.Get())
                        {
                            i = i + 1;
                            errorLine = "4_2";
                            gbJson.clear(debugMode);
                            if (obj["Name"] == null)
                            {
                                gbJson.add_name_valuePair(debugMode, "Drive Letter", "Trapped Null");
                            } else
                            {
                                gbJson.add_name_valuePair(debugMode, "Drive Letter", obj["Name"].ToString().Trim());
                            }

                            if (obj["VolumeSerialNumber"] == null)
                            {
                                gbJson.add_name_valuePair(debugMode, "Logical Serial Number", "Trapped Null");
                            } else
                            {
                                gbJson.add_name_valuePair(debugMode, "Logical Serial Number", obj["VolumeSerialNumber"].ToString().Trim());
                            }

                            gbJson.surroundAsObject(debugMode);

                            errorLine = "4_3";

                            if (i.Equals(1))
                            {
                                strReturn = gbJson.stringStore;
                            } else
                            {
                                strReturn = strReturn + ", " + gbJson.stringStore;
                            }
                        }
                    }
                }

                errorLine = "5";
                result = "[" + strReturn + "]";
            }
            catch (Exception e)
            {
                result = "[{\"Error Line\":\"" + errorLine + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string getLogicalDiskInfoXML(Boolean debugMode)
        {
            string result = "";
            string procedureName = "getLogicalDiskInfoXML";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                result = "<LogicalDiskInfo>";

                errorLine = "2";
                ManagementObjectSearcher query = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
                if (query == null)
                {
                    errorLine = "3";
                    result = result + "<TrappedNull>tempValue = \"<TrappedNull>query.Get() not found</TrappedNull>\";</TrappedNull>";
                }
                else
                {
                    errorLine = "4";
                    if (query.Get() == null)
                    {
                        errorLine = "4a";
                        result = result + "<TrappedNull>query.Get() not found</TrappedNull>";
                    }
                    else
                    {
                        errorLine = "4_1";
                        foreach (ManagementObject obj in query.Get())
                        {
                            errorLine = "4_2";
                            if (obj["Name"] == null)
                            {
                                result = result + "<DriveLetter>Trapped Null</DriveLetter>";

                            }
                            else
                            {
                                result = result + "<DriveLetter>" + obj["Name"].ToString().Trim() + "</DriveLetter>";
                            }

                            if (obj["VolumeSerialNumber"] == null)
                            {
                                result = result + "<LogicalSerialNumber>Trapped Null</LogicalSerialNumber>";
                            }
                            else
                            {
                                result = result + "<LogicalSerialNumber>" + obj["VolumeSerialNumber"].ToString().Trim() + "</LogicalSerialNumber>";
                            }
                        }
                    }
                }
                errorLine = "5";
                result = result + "</LogicalDiskInfo>";
            }
            catch (Exception e)
            {
                result = "<LogicalDiskInfo>Error Line" + errorLine + " - Error Message" + e.Message + "</ LogicalDiskInfo >";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string getWin32_DiskdriveInfo(Boolean debugMode)
        {
            string result = "\"not_found\"";
            string procedureName = "getWin32_DiskdriveInfo";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Json gbJson = new GB_Json();
                int i = 0;
                string strReturn = "item_not_found";

                gbJson.add_name_valuePair(debugMode, "Volume Name", "value_not_found");
                gbJson.add_name_valuePair(debugMode, "Volume Letter", "value_not_found");
                gbJson.add_name_valuePair(debugMode, "Volume Serial Number", "value_not_found");
                gbJson.surroundAsObject(debugMode);
                strReturn = gbJson.stringStore;

                ManagementClass mc = new ManagementClass("Win32_Diskdrive");

                errorLine = "1";
                if (mc == null)
                {
                    gbJson.clear(debugMode);
                    gbJson.add_name_valuePair(debugMode, "Trapped Null", "managementClass not found");
                    gbJson.surroundAsObject(debugMode);
                    strReturn = gbJson.stringStore;

                } else
                {
                    errorLine = "2";
                    ManagementObjectCollection moc = mc.GetInstances();

                    if (moc == null)
                    {
                        errorLine = "2a";
                        gbJson.clear(debugMode);
                        gbJson.add_name_valuePair(debugMode, "Trapped Null", "managementObjectCollection not found");
                        gbJson.surroundAsObject(debugMode);
                        strReturn = gbJson.stringStore;

                    } else
                    {
                        errorLine = "2b";
                        foreach (ManagementObject mo in moc)
                        {
                            errorLine = "2c";
                            string mySerial = "Not Found";
                            if (mo["SerialNumber"] == null)
                            {
                                mySerial = "Trapped Null";
                            }
                            else
                            {
                                mySerial = (string)mo["SerialNumber"];
                            }
                            errorLine = "2d";
                            foreach (ManagementObject b in mo.GetRelated("Win32_DiskPartition"))
                            {
                                errorLine = "2e";
                                foreach (ManagementObject c in b.GetRelated("Win32_LogicalDisk"))
                                {
                                    i = i + 1;
                                    gbJson.clear(debugMode);

                                    errorLine = "2f";
                                    string volumeName = "";
                                    errorLine = "2f_2";
                                    if (c["VolumeName"] != null)
                                    {
                                        errorLine = "2f_3";
                                        volumeName = c["VolumeName"].ToString();
                                    }

                                    errorLine = "2g";
                                    if (volumeName.Equals(""))
                                    {
                                        errorLine = "2g_2";
                                        volumeName = "NoNameBlankEmptyString";
                                    }

                                    gbJson.add_name_valuePair(debugMode, "Volume Name", volumeName);

                                    if (c["DeviceID"] == null)
                                    {
                                        gbJson.add_name_valuePair(debugMode, "Volume Letter", "Trapped Null");
                                    } else
                                    {
                                        gbJson.add_name_valuePair(debugMode, "Volume Letter", c["DeviceID"].ToString().Trim());
                                    }

                                    gbJson.add_name_valuePair(debugMode, "Volume Serial Number", mySerial.Trim());

                                    gbJson.surroundAsObject(debugMode);

                                    if (i.Equals(1))
                                    {
                                        strReturn = gbJson.stringStore;
                                    }
                                    else
                                    {
                                        strReturn = strReturn + ", " + gbJson.stringStore;
                                    }
                                }
                            }
                        }
                    }
                }
                errorLine = "3";
                result = "[" + strReturn + "]";
            }
            catch (Exception e)
            {
                result = "[{\"Error Line\":\"" + errorLine + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string getWin32_HardDriveNames(Boolean debugMode)
        {
            string result = "\"not_found\"";
            string procedureName = "getWin32_HardDriveName";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                int i = 0;
                string strReturn = "item_not_found";

                GB_Json gbJson = new GB_Json();
                gbJson.add_name_valuePair(debugMode, "VolumeName", "value_not_found");
                strReturn = gbJson.stringStore;

                ManagementClass mc = new ManagementClass("Win32_Diskdrive");
                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    foreach (ManagementObject b in mo.GetRelated("Win32_DiskPartition"))
                    {                        
                        foreach (ManagementObject c in b.GetRelated("Win32_LogicalDisk"))
                        {
                            i = i + 1;
                            string volumeName = c["VolumeName"].ToString().Trim();
                            if (volumeName.Equals(""))
                            {
                                volumeName = "EmptyStringOrSpace";
                            }

                            if (i.Equals(1))
                            {
                                strReturn = "\"" + volumeName + "\"";
                            }
                            else
                            {
                                strReturn = strReturn + ",\"" + volumeName + "\"";
                            }                  
                        }
                    }
                }
                result = "[" + strReturn + "]";
            }
            catch (Exception e)
            {
                result = "[{\"Error Line\":\"" + errorLine + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string mcFirstVolumeSerialNumber(Boolean debugMode)
        {
            string result = "notFound";
            string procedureName = "firstVolumeSerialNumber";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                string mySerial = "";

                errorLine = "1";
                ManagementClass mc = new ManagementClass("Win32_Diskdrive");

                errorLine = "2";
                ManagementObjectCollection moc = mc.GetInstances();

                errorLine = "3";
                foreach (ManagementObject mo in moc)
                {
                    errorLine = "4";
                    if (mo["SerialNumber"] == null)
                    {
                        mySerial = "Trapped Null";
                    }
                    else
                    {
                        mySerial = (string)mo["SerialNumber"];
                    }

                    errorLine = "5";
                    if (!mySerial.Equals(""))
                    {
                        errorLine = "6";
                        result = mySerial;
                        break;
                    }
                    errorLine = "7";
                }
                errorLine = "8";

            }
            catch (Exception e)
            {
                result = "[{\"Error Line\":\"" + errorLine + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string getDriveInfo(Boolean debugMode)
        {
            String result = "";
            string procedureName = "getDriveInfo";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                DriveInfo[] drivesInfo;
                drivesInfo = System.IO.DriveInfo.GetDrives();

                foreach (DriveInfo drive in drivesInfo)
                {
                    ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive.Name.Substring(0, 1) + @":""");
                    disk.Get();
                    result = result + "Name-" + drive.Name.Substring(0, 1) + "_LogicalSerialNumber:-" + disk["VolumeSerialNumber"].ToString() + "_";
                }
            }
            catch (Exception e)
            {
                result = "error: " + e.Message;
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string vb6FirstFixedLogicalSerial(Boolean debugMode)
        {
            string result = "";
            string procedureName = "vb6FirstFixedLogicalSerial";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Registry gbRegistry = new GB_Registry();

                result = gbRegistry.getHkcrDecryptedEntryValue(debugMode, ".nyx", "ffsn");
                if (result.Equals(""))
                {
                    result = "not_found";
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return result;
        }

        public string fsoFirstFixedSerialNumber(Boolean debugMode)
        {
            string result = "NotFound";

            string procedureName = "fsoFirstFixedSerialNumber";
            string subProcedureName = "fsoFirstFixedSerialNumber";
            string errorLine = "0";
            try
            {
                Type typeFSO = Type.GetTypeFromProgID("Scripting.FileSystemObject");
                errorLine = "1";
                if (typeFSO == null)
                {
                    result = "Trapped Null - typeFSO not found";
                }
                else
                {
                    object fso = Activator.CreateInstance(typeFSO);
                    errorLine = "2";
                    if (fso == null)
                    {
                        result = "Trapped Null - fso not found";
                    }
                    else
                    {
                        errorLine = "3";
                        //get drives in collection
                        object drivesInCollection = typeFSO.InvokeMember("Drives",
                            BindingFlags.GetProperty, null, fso, null);
                        if (drivesInCollection == null)
                        {
                            result = "Trapped Null - drives not found";
                        }
                        else
                        {
                            Type drivesObj = drivesInCollection.GetType();
                            // Get drive collection
                            IEnumerator driveCol =
                                (IEnumerator)drivesObj.InvokeMember("GetEnumerator",
                                BindingFlags.InvokeMethod | BindingFlags.IgnoreCase,
                                null, drivesInCollection, null);
                            int driveCount = (Int32)
                                drivesObj.InvokeMember("Count",
                                BindingFlags.GetProperty, null, drivesInCollection, null);

                            //Iterate drive collection
                            while (driveCol.MoveNext())
                            {
                                object drive = driveCol.Current;
                                Type driveObj = drive.GetType();
                                result = ((Int32)driveObj.InvokeMember("SerialNumber",
                                    BindingFlags.GetProperty, null, drive, null)).ToString().Trim();
                                break;
                            }
                        }
                    }
                }
                if (result.Equals(""))
                {
                    result = "NotFound";
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }

            return result;
        }
    }
}
