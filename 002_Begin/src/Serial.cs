using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace Begin
{
    class Serial
    {
        private readonly ErrorTrappper errorTrappper = new ErrorTrappper();
        private readonly string moduleName = "Serial";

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

        public string environGetDrives(bool debugMode)
        {
            const string procedureName = "environGetDrives";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Json gB_Json = new GB_Json();
                int lineCounter = 0;
                string strJSON = "item_not_found";
                errorLine = "1";
                DriveInfo[] drives = DriveInfo.GetDrives();

                foreach (DriveInfo drvInfo in drives)
                {
                    gB_Json.clear(debugMode);
                    errorLine = "2";
                    if (drvInfo.IsReady)
                    {
                        errorLine = "3";
                        gB_Json.add_name_valuePair("DriveType", drvInfo.DriveType.ToString());
                        gB_Json.add_name_valuePair("Name", drvInfo.Name.Replace("\\", ""));
                        gB_Json.add_name_valuePair("DriveFormat", drvInfo.DriveFormat);
                        gB_Json.add_name_valuePair("VolumeLabel", drvInfo.VolumeLabel);
                        gB_Json.add_name_valuePair("IsReady", drvInfo.IsReady.ToString());
                        gB_Json.add_name_valuePair("RootDirectory", drvInfo.RootDirectory.ToString().Replace("\\", ""));
                        gB_Json.add_name_valuePair("TotalSize", drvInfo.TotalSize.ToString());
                        gB_Json.add_name_valuePair("AvailableFreeSpace", drvInfo.AvailableFreeSpace.ToString());
                        gB_Json.add_name_valuePair("TotalFreeSpace", drvInfo.TotalFreeSpace.ToString());
                    }
                    else
                    {
                        gB_Json.add_name_valuePair("Status", "Not Ready");
                    }
                    gB_Json.surroundAsObject(debugMode);
                    lineCounter++;
                    if (lineCounter.Equals(1))
                    {
                        strJSON = gB_Json.stringStore;
                    }
                    else
                    {
                        strJSON += ", " + gB_Json.stringStore;
                    }
                }
                return "[" + strJSON + "]";
            }
            catch (Exception e)
            {
                string theResult = "[{\"Error Line\":\"" + errorLine
                    + "\",\"Error Message\":\"" + e.Message.Trim() + "\"}]";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }
        }

        public string getLogicalDiskInfo(bool debugMode)
        {
            const string procedureName = "getLogicalDiskInfo";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Json gB_Json = new GB_Json();
                int lineCounter = 0;
                string strJSON = "item_not_found";
                errorLine = "1";
                gB_Json.add_name_valuePair("Drive Letter", "value_not_found");
                gB_Json.add_name_valuePair("Logical Serial Number", "value_not_found");
                gB_Json.surroundAsObject(debugMode);
                strJSON = gB_Json.stringStore;
                errorLine = "2";
                ManagementObjectSearcher query = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
                if (query == null)
                {
                    errorLine = "3";
                    gB_Json.clear(debugMode);
                    gB_Json.add_name_valuePair("Trapped Null", "query not found");
                    gB_Json.surroundAsObject(debugMode);
                    strJSON = gB_Json.stringStore;
                }
                else
                {
                    errorLine = "4";
                    if (query.Get() == null)
                    {
                        errorLine = "4a";
                        gB_Json.clear(debugMode);
                        gB_Json.add_name_valuePair("Trapped Null", "query.Get() not found");
                        gB_Json.surroundAsObject(debugMode);
                        strJSON = gB_Json.stringStore;
                    }
                    else
                    {
                        errorLine = "4_1";
                        foreach (ManagementObject mo in query.Get())
                        {
                            lineCounter++;
                            errorLine = "4_2";
                            gB_Json.clear(debugMode);
                            if (mo["Name"] == null)
                            {
                                gB_Json.add_name_valuePair("Drive Letter", "Trapped Null");
                            }
                            else
                            {
                                gB_Json.add_name_valuePair("Drive Letter", mo["Name"].ToString().Trim());
                            }
                            if (mo["VolumeSerialNumber"] == null)
                            {
                                gB_Json.add_name_valuePair("Logical Serial Number", "Trapped Null");
                            }
                            else
                            {
                                gB_Json.add_name_valuePair("Logical Serial Number", mo["VolumeSerialNumber"].ToString().Trim());
                            }
                            gB_Json.surroundAsObject(debugMode);
                            errorLine = "4_3";
                            if (lineCounter.Equals(1))
                            {
                                strJSON = gB_Json.stringStore;
                            }
                            else
                            {
                                strJSON += ", " + gB_Json.stringStore;
                            }
                        }
                    }

                }

                errorLine = "5";
                string theResult = "[" + strJSON + "]";
                return theResult;
            }
            catch (Exception e)
            {
                string theResult = "[{\"Error Line\":\"" + errorLine
                    + "\",\"Error Message\":\"" + e.Message
                    + "\"}]";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }
        }

        public string getLogicalDiskInfoXML(bool debugMode)
        {
            const string procedureName = "getLogicalDiskInfoXML";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                string tempValue = "";
                tempValue = "<LogicalDiskInfo>";
                errorLine = "2";
                ManagementObjectSearcher query = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
                if (query == null)
                {
                    errorLine = "3";
                    tempValue += "<TrappedNull>tempValue = \"<TrappedNull>query.Get() not found</TrappedNull>\";</TrappedNull>";
                }
                else
                {
                    errorLine = "4";
                    if (query.Get() == null)
                    {
                        errorLine = "4a";
                        tempValue += "<TrappedNull>query.Get() not found</TrappedNull>";
                    }
                    else
                    {
                        errorLine = "4_1";
                        foreach (ManagementObject mo in query.Get())
                        {
                            errorLine = "4_2";
                            if (mo["Name"] == null)
                            {
                                tempValue += "<DriveLetter>Trapped Null</DriveLetter>";
                            }
                            else
                            {
                                tempValue += "<DriveLetter>" + mo["Name"].ToString().Trim() + "</DriveLetter>";
                            }

                            if (mo["VolumeSerialNumber"] == null)
                            {
                                tempValue += "<LogicalSerialNumber>Trapped Null</LogicalSerialNumber>";
                            }
                            else
                            {
                                tempValue += "<LogicalSerialNumber>" + mo["VolumeSerialNumber"].ToString().Trim() + "</LogicalSerialNumber>";
                            }
                        }
                    }
                }
                errorLine = "5";
                tempValue += "</LogicalDiskInfo>";
                return tempValue;

            }
            catch (Exception e)
            {
                string theResult = "<LogicalDiskInfo>" + "Error Line" + errorLine
                                    + " - Error Message" + e.Message + "</ LogicalDiskInfo >";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }
        }

        public string getWin32_DiskdriveInfo(bool debugMode)
        {
            const string procedureName = "getWin32_DiskdriveInfo";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Json gB_Json = new GB_Json();
                int lineCounter = 0;
                string strJSON = "item_not_found";
                gB_Json.add_name_valuePair("Volume Name", "value_not_found");
                gB_Json.add_name_valuePair("Volume Letter", "value_not_found");
                gB_Json.add_name_valuePair("Volume Serial Number", "value_not_found");
                gB_Json.surroundAsObject(debugMode);
                strJSON = gB_Json.stringStore;
                ManagementClass managementClass = new ManagementClass("Win32_Diskdrive");
                errorLine = "1";
                if (managementClass == null)
                {
                    gB_Json.clear(debugMode);
                    gB_Json.add_name_valuePair("Trapped Null", "managementClass not found");
                    gB_Json.surroundAsObject(debugMode);
                    strJSON = gB_Json.stringStore;
                }
                else
                {
                    errorLine = "2";
                    ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                    if (managementObjectCollection == null)
                    {
                        errorLine = "2a";
                        gB_Json.clear(debugMode);
                        gB_Json.add_name_valuePair("Trapped Null", "managementObjectCollection not found");
                        gB_Json.surroundAsObject(debugMode);
                        strJSON = gB_Json.stringStore;
                    }
                    else
                    {
                        errorLine = "2b";
                        foreach (ManagementObject managementObject in managementObjectCollection)
                        {
                            errorLine = "2c";
                            string serialNumber = "Not Found";
                            if (managementObject["SerialNumber"] == null)
                            {
                                serialNumber = "Trapped Null";
                            }
                            else
                            {
                                serialNumber = (string)managementObject["SerialNumber"];
                            }
                            errorLine = "2d";
                            foreach (ManagementObject part in managementObject.GetRelated("Win32_DiskPartition"))
                            {
                                errorLine = "2e";
                                foreach (ManagementBaseObject mLogical in part.GetRelated("Win32_LogicalDisk"))
                                {
                                    lineCounter++;
                                    gB_Json.clear(debugMode);
                                    errorLine = "2f";
                                    string volName = "";
                                    errorLine = "2f_2";
                                    if (mLogical["VolumeName"] != null)
                                    {
                                        errorLine = "2f_3";
                                        volName = mLogical["VolumeName"].ToString();
                                    }
                                    errorLine = "2g";
                                    if (volName.Equals(""))
                                    {
                                        errorLine = "2g_2";
                                        volName = "NoNameBlankEmptyString";
                                    }
                                    gB_Json.add_name_valuePair("Volume Name", volName);
                                    if (mLogical["DeviceID"] == null)
                                    {
                                        gB_Json.add_name_valuePair("Volume Letter", "Trapped Null");
                                    }
                                    else
                                    {
                                        gB_Json.add_name_valuePair("Volume Letter", mLogical["DeviceID"].ToString().Trim());
                                    }
                                    gB_Json.add_name_valuePair("Volume Serial Number", serialNumber.Trim());
                                    gB_Json.surroundAsObject(debugMode);
                                    if (lineCounter.Equals(1))
                                    {
                                        strJSON = gB_Json.stringStore;
                                    }
                                    else
                                    {
                                        strJSON += ", " + gB_Json.stringStore;
                                    }
                                }
                            }
                        }
                    }
                }
                errorLine = "3";
                string theResult = "[" + strJSON + "]";
                return theResult;
            }
            catch (Exception e)
            {
                string theResult = "[{\"Error Line\":\"" + errorLine
                    + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }
        }

        public bool foundVolumeNameLCaseMatch(bool debugMode, string volumeName)
        {
            bool foundMatch = false;
            const string procedureName = "getWin32_DiskdriveInfo";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Json gB_Json = new GB_Json();
                int lineCounter = 0;
                string strJSON = "item_not_found";
                gB_Json.add_name_valuePair("Volume Name", "value_not_found");
                gB_Json.add_name_valuePair("Volume Letter", "value_not_found");
                gB_Json.add_name_valuePair("Volume Serial Number", "value_not_found");
                gB_Json.surroundAsObject(debugMode);
                strJSON = gB_Json.stringStore;
                ManagementClass managementClass = new ManagementClass("Win32_Diskdrive");
                errorLine = "1";
                if (managementClass == null)
                {
                    gB_Json.clear(debugMode);
                    gB_Json.add_name_valuePair("Trapped Null", "managementClass not found");
                    gB_Json.surroundAsObject(debugMode);
                    strJSON = gB_Json.stringStore;
                }
                else
                {
                    errorLine = "2";
                    ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                    if (managementObjectCollection == null)
                    {
                        errorLine = "2a";
                        gB_Json.clear(debugMode);
                        gB_Json.add_name_valuePair("Trapped Null", "managementObjectCollection not found");
                        gB_Json.surroundAsObject(debugMode);
                        strJSON = gB_Json.stringStore;
                    }
                    else
                    {
                        errorLine = "2b";
                        foreach (ManagementObject managementObject in managementObjectCollection)
                        {
                            errorLine = "2c";
                            string serialNumber = "Not Found";
                            if (managementObject["SerialNumber"] == null)
                            {
                                serialNumber = "Trapped Null";
                            }
                            else
                            {
                                serialNumber = (string)managementObject["SerialNumber"];
                            }
                            errorLine = "2d";
                            foreach (ManagementObject part in managementObject.GetRelated("Win32_DiskPartition"))
                            {
                                errorLine = "2e";
                                foreach (ManagementBaseObject mLogical in part.GetRelated("Win32_LogicalDisk"))
                                {
                                    lineCounter++;
                                    gB_Json.clear(debugMode);
                                    errorLine = "2f";
                                    string volName = "";
                                    errorLine = "2f_2";
                                    if (mLogical["VolumeName"] != null)
                                    {
                                        errorLine = "2f_3";
                                        volName = mLogical["VolumeName"].ToString();
                                        if (volName.Trim().ToLower().Equals(volumeName.ToLower()))
                                        {
                                            foundMatch = true;
                                        }
                                    }
                                    errorLine = "2g";
                                    if (volName.Equals(""))
                                    {
                                        errorLine = "2g_2";
                                        volName = "NoNameBlankEmptyString";
                                    }
                                    gB_Json.add_name_valuePair("Volume Name", volName);
                                    if (mLogical["DeviceID"] == null)
                                    {
                                        gB_Json.add_name_valuePair("Volume Letter", "Trapped Null");
                                    }
                                    else
                                    {
                                        gB_Json.add_name_valuePair("Volume Letter", mLogical["DeviceID"].ToString().Trim());
                                    }
                                    gB_Json.add_name_valuePair("Volume Serial Number", serialNumber.Trim());
                                    gB_Json.surroundAsObject(debugMode);
                                    if (lineCounter.Equals(1))
                                    {
                                        strJSON = gB_Json.stringStore;
                                    }
                                    else
                                    {
                                        strJSON += ", " + gB_Json.stringStore;
                                    }
                                }
                            }
                        }
                    }
                }
                errorLine = "3";
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return foundMatch;
        }

        public string getWin32_HardDriveNames(bool debugMode)
        {
            const string procedureName = "getWin32_HardDriveName";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                int lineCounter = 0;
                string strJSON = "item_not_found";
                GB_Json gB_Json = new GB_Json();
                gB_Json.add_name_valuePair("VolumeName", "value_not_found");
                strJSON = gB_Json.stringStore;

                ManagementClass managementClass = new ManagementClass("Win32_Diskdrive");
                ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                foreach (ManagementObject managementObject
                    in managementObjectCollection)
                {
                    foreach (ManagementObject part in
                        managementObject.GetRelated("Win32_DiskPartition"))
                    {
                        foreach (ManagementBaseObject mLogical in part.GetRelated("Win32_LogicalDisk"))
                        {
                            lineCounter++;
                            string volName = mLogical["VolumeName"].ToString().Trim();
                            if (volName.Equals(""))
                            {
                                volName = "EmptyStringOrSpace";
                            }

                            if (lineCounter.Equals(1))
                            {
                                strJSON = "\"" + volName + "\"";
                            }
                            else
                            {
                                strJSON += ",\"" + volName + "\"";
                            }
                        }
                    }
                }

                string theResult = "[" + strJSON + "]";
                return theResult;
            }
            catch (Exception e)
            {
                string theResult = "[{\"Error Line\":\"" + errorLine
                    + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }
        }

        public string mcVolumeSerialNumber(bool debugMode)
        {
            string gSerial = "";
            const string procedureName = "firstVolumeSerialNumber";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_Diskdrive");
                ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                foreach (ManagementObject part in managementObjectCollection)
                {
                    if (gSerial.Equals(""))
                    {
                        gSerial = (string)part["SerialNumber"];
                    }
                }

            }
            catch (Exception e)
            {
                string theResult = "[{\"Error Line\":\"" + errorLine
                    + "\",\"Error Message\":\"" + e.Message + "\"}]";
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                return theResult;
            }

            return gSerial;
        }

        public string getDriveInfo(bool debugMode)
        {
            string driveInfo = "";
            const string procedureName = "getDriveInfo";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                DriveInfo[] allDrives = DriveInfo.GetDrives();

                foreach (DriveInfo d in allDrives)
                {
                    ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\""
                        + d.Name.Substring(0, 1) + ":\"");
                    disk.Get();

                    driveInfo = driveInfo + "Name-" + d.Name.Substring(0, 1) + "_LogicalSerialNumber:-"
                            + disk["VolumeSerialNumber"].ToString() + "_";

                }
            }
            catch (Exception e)
            {
                driveInfo = "error: " + e.Message;
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return driveInfo;
        }

        // Clone of the registry entry for the active ffsn value
        public string vb6FirstFixedLogicalSerial(bool debugMode)
        {
            string activeKeyValue = "";
            const string procedureName = "vb6FirstFixedLogicalSerial";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Registry gB_Registry = new GB_Registry();
                activeKeyValue = gB_Registry.getHkcrDecryptedEntryValue(debugMode, ".nyx", "ffsn");
                if (activeKeyValue.Equals(""))
                {
                    activeKeyValue = "not_found";
                }
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return activeKeyValue;
        }

        public string fsoFirstFixedSerialNumber(bool debugMode)
        {
            string sNumFirstFixedDrive = "NotFound"; 
            const string procedureName = "fsoFirstFixedSerialNumber";
            const string subProcedureName = "fsoFirstFixedSerialNumber";
            string errorLine = "0";
            try
            {
                Type typeFSO = Type.GetTypeFromProgID("Scripting.FileSystemObject");
                errorLine = "1";
                if (typeFSO == null) {
                    sNumFirstFixedDrive = "Trapped Null - typeFSO not found";
                } else {
                    object fso = Activator.CreateInstance(typeFSO);
                    errorLine = "2";
                    if (fso == null)
                    {
                        sNumFirstFixedDrive = "Trapped Null - fso not found";
                    }
                    else
                    {
                        errorLine = "3";
                        object drives = typeFSO.InvokeMember("Drives", System.Reflection.BindingFlags.GetProperty, null, fso, null);
                        if (drives == null)
                        {
                            sNumFirstFixedDrive = "Trapped Null - drives not found";
                        } else
                        { 
                            Type typeDrives = drives.GetType();
                            System.Collections.IEnumerator enDrives = (System.Collections.IEnumerator)typeDrives.InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod |
                                System.Reflection.BindingFlags.IgnoreCase, null, drives, null);
                            int count = (int)typeDrives.InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, drives, null);

                            while (enDrives.MoveNext())
                            {
                                object currentDrive = enDrives.Current;

                                Type typeCurrentDrive = currentDrive.GetType();
                                sNumFirstFixedDrive = ((int)typeCurrentDrive.InvokeMember("SerialNumber", System.Reflection.BindingFlags.GetProperty, null, currentDrive, null)).ToString().Trim();
                                break;
                            }
                        }
                    }
                }
                if (sNumFirstFixedDrive.Equals(""))
                {
                    sNumFirstFixedDrive = "NotFound";
                }
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return sNumFirstFixedDrive;
        }
    }
}
