using System;
using System.IO;
using System.Diagnostics;

namespace Begin
{
    class GlobalFunctions
    {
        ///<summary>
        ///Error trapper and logger
        ///</summary>
        ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GlobalFunctions";

        /// <summary>
        ///Gets the application path
        ///</summary>
        public string appPath()
        {
            string returnValue = "";

            string procedureName = "appPath";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Includes a trailing backslash, so a file name can be appended directly.
                returnValue = AppDomain.CurrentDomain.BaseDirectory;
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Gets the common application data path
        ///</summary>
        public string getCommonAppDataPath()
        {
            string returnValue = "";

            string procedureName = "getCommonAppDataPath";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Usually C:\ProgramData, shared by all users.
                returnValue = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Compares file version one with file version two
        ///</summary>
        public int compareFileVersion(string file1, string file2)
        {
            int returnValue = 0;

            string procedureName = "rightMostChar";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                FileVersionInfo v1 = FileVersionInfo.GetVersionInfo(file1);
                FileVersionInfo v2 = FileVersionInfo.GetVersionInfo(file2);

                Version version1;
                Version version2;
                if (Version.TryParse(v1.ProductVersion, out version1) && Version.TryParse(v2.ProductVersion, out version2))
                {
                    // A numeric comparison, so 1.10 counts as newer than 1.9.
                    returnValue = version1.CompareTo(version2);
                }
                else
                {
                    // Falls back to an ordinal string comparison when either version will not
                    // parse; here 1.10 sorts before 1.9. A null ProductVersion on file1 throws and
                    // gives 0.
                    returnValue = v1.ProductVersion.CompareTo(v2.ProductVersion);
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Sets file attributes to hidden
        ///</summary>
        public void setFileAttributesSystemHidden(string destination)
        {
            string procedureName = "setFileAttributesSystemHidden";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Replaces all existing attributes, so read-only and others are cleared rather
                // than kept.
                FileAttributes attribs = FileAttributes.Hidden | FileAttributes.System;
                File.SetAttributes(destination, attribs);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }

        ///<summary>
        ///Sets the file attributes to normal
        ///</summary>
        public void setFileAttributesNormal(string destination)
        {
            string procedureName = "setFileAttributesSystemHidden";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Normal is valid only on its own and clears hidden, system and read-only, which
                // lets a hidden file be overwritten or deleted.
                FileAttributes attribs = FileAttributes.Normal;
                File.SetAttributes(destination, attribs);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }
    }
}
