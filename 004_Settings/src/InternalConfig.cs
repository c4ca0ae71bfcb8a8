/*
 * Holds the program's fixed configuration in static fields. These are a debug flag with an
 * instance getter, two values loaded from Properties.Settings.Default, and two parallel groups of
 * switches, app names and registry locations.
 */
namespace Settings
{
    class InternalConfig
    {
        /// <summary>
        /// Because the field is static, every InternalConfig instance reports the same value
        /// through get_icDebugMode.
        /// </summary>
        static bool icDebugMode = false;

        public bool get_icDebugMode()
        {
            return icDebugMode;
        }

        /// <summary>
        /// Send LmsUpdate and LmsCeaseProtectionMsg to testUrlAddress instead of the vendor's
        /// servers; both are set in settings.exe.config (Properties.Settings).
        /// </summary>
        public static bool testURL = Properties.Settings.Default.testURL;
        /// <summary>
        /// These initializers read Properties.Settings.Default once, when the class is initialized,
        /// so later changes to those settings are not seen here.
        /// </summary>
        public static string testUrlAddress = Properties.Settings.Default.testUrlAddress;
        public static bool newSkin = false;
        public static bool bypassPassword = false;


        public static string wingbsettings_djangoAppName = "wingbsettings";
        public static bool wingbsettings_displayServerResponse = false;
        public static bool wingbsettings_displayResponseItems = false;
        public static bool wingbsettings_valuesToFiles = false;

        public static bool wingbsettings_displayPostStatus = false;
        public static bool wingbsettings_displayJsonErr = false;

        /// <summary>
        /// Passed as hkeyType and subkey to GB_Registry, these two combine into
        /// HKEY_LOCAL_MACHINE\Software\gbsettings.
        /// </summary>
        public static string wingbsettings_HkeyType = "HKEY_LOCAL_MACHINE";
        public static string wingbsettings_regSubkey = @"Software\gbsettings";
        public static bool wingbsettings_createError = false;
        public static bool wingbsettings_createJsonError = false;
        public static bool wingbsettings_testValues = false;

        public static string winvcupdate_djangoAppName = "winvcupdate";
        public static bool winvcupdate_displayServerResponse = false;
        public static bool winvcupdate_displayResponseItems = false;
        public static bool winvcupdate_valuesToFiles = false;

        public static bool winvcupdate_displayPostStatus = false;
        public static bool winvcupdate_displayJsonErr = false;

        /// <summary>
        /// Same layout as the wingbsettings group, pointing at Software\gbupdate under
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        public static string winvcupdate_HkeyType = "HKEY_LOCAL_MACHINE";
        public static string winvcupdate_regSubkey = @"Software\gbupdate";
        public static bool winvcupdate_createError = false;
        public static bool winvcupdate_createJsonError = false;
        public static bool winvcupdate_testValues = false;

    }



}
