using System;
using System.IO;
using System.Windows.Forms;

namespace Communicator
{
    class InternalConfig
    {
        static Boolean icDebugMode;
        static Boolean serverMode;
        static Boolean testValues;
        public static Boolean winprotectstatus2_createError;

        Test test = new Test();

        public Boolean get_icDebugMode()
        {
            return icDebugMode;
        }

        public Boolean get_serverMode()
        {
            string executablePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

            if (File.Exists(executablePath + "allowDebugModes.txt"))
            {
                return serverMode;
            } else
            {
                return false;
            }
        }

        public Boolean get_testValues()
        {
            if (test.allowDebugModes(get_serverMode(), "InternalConfig->get_testValues"))
            {
                return testValues;
            } else
            {
                return false;
            }
        }
    }
}
