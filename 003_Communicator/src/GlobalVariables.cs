namespace Communicator
{
    /// <summary>
    /// Values shared by the whole program.
    /// </summary>
    class GlobalVariables
    {
        /// <summary>
        /// The program's folder with a trailing backslash, set by GlobalVariableUpdater when the
        /// program starts; ErrorTrappper hands it to GB_Registry.
        /// </summary>
        public static string workPathDoubleBS = "";
    }
}
