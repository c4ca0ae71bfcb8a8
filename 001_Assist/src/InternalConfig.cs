namespace Assist
{
    /// <summary>
    /// Build-time switches shared through static fields.
    /// </summary>
    static class InternalConfig
    {
        public enum DebugMode
        {
            DoNothing, DisplayMessage, SendToFile, DisplayMessageAndSendToFile, SendToEventViewer, SendToEventViewerAndSendToFile
        }

        /// <summary>
        /// Getter only, so the debug mode can be changed only by editing this initializer.
        /// </summary>
        public static DebugMode icDebugMode { get; } = DebugMode.DoNothing;

        /// <summary>
        /// Assist runs without administrator rights, so its error trapper (and sendReport) write
        /// under the current user.
        /// </summary>
        public static string errTrap_HkeyType = "HKEY_CURRENT_USER";
        public static string errTrap_regSubkey = "Software\\gbassist";

        public static bool onShutdownDisplayMsg = false;
        public static bool allProcessesToTextFile = false;
        public static bool allOpenWindowsToTextFile = false;
        public static bool toTextFile_foundInDisallow = false;
    }
}
