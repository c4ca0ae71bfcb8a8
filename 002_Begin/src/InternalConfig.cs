namespace Begin
{
    class InternalConfig
    {
        //very important to ensure this is false on deployment:
        public static bool icTestMode = false;

        /// <summary>
        /// Test mode is on whenever the error trapper finds its live report file, even when
        /// icTestMode is false.
        /// </summary>
        public static bool get_icTestMode()
        {
            //This provides for a back door to put the program in testmode
            ErrorTrappper errTrappper = new ErrorTrappper();
            if (errTrappper.liveReportFileExists())
            {
                return true;
            }
            else
            {
                return icTestMode;
            }
        }
        public enum DebugMode
        { 
            DoNothing, DisplayMessage, SendToFile, DisplayMessageAndSendToFile, SendToEventViewer, SendToEventViewerAndSendToFile
        }

        /// <summary>
        /// Getter only, so the debug mode can be changed only by editing this initializer.
        /// </summary>
        public static DebugMode icDebugMode { get; } = DebugMode.DoNothing;

        public static bool createError = false;
        public static bool testURL = false;
        public static bool messageMode = false;
        public static string testUrlAddress = "http://192.168.20.4";

        /// <summary>
        /// Error trapper settings are read from this machine-wide key; writing there needs
        /// administrator rights.
        /// </summary>
        public static string errTrap_HkeyType = "HKEY_LOCAL_MACHINE";
        public static string errTrap_regSubkey = "Software\\gbbegin";

        public static bool dontShutDown = false;

        public static string winbegin_djangoAppName = "winbegin";

        public static bool winbegin_displayServerResponse = false;
        public static bool winbegin_displayResponseItems = false;
        public static bool winbegin_valuesToFiles = false;
        public static bool winbegin_displayPostStatus = false;
        public static bool winbegin_displayJsonErr = false;
        public static string winbegin_HkeyType = "HKEY_LOCAL_MACHINE";
        public static string winbegin_regSubkey = "Software\\gbbegin";
        public static bool winbegin_createError = false;
        public static bool winbegin_createJsonError = false;
        public static bool winbegin_testValues = false;
    }
}
